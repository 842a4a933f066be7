/*
 * Two Thumb routines run on the emulated ARM9 register state in RecompContext, and each fills six
 * 48-byte records and reports how many of them got data. Each saves R1–R7 and LR in a 32-byte
 * frame and keeps the entry R0 and R3 in the frame's first two slots. It then calls FUN_0206BF90
 * to get the record array and walks indices 0 to 5, marking each record and filling those whose
 * table index is below a limit read through entry R3. The filled count goes to offset 32 of the
 * entry R0 structure, and the count minus one comes back in R0. Cycles is charged for fetches,
 * reads and jumps, scheduled events run at block starts, and the pending-resume labels let
 * execution continue mid-routine after an unwind.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static RecompiledFuncs.ARM9.Funcs.Original;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry R0 points at a structure whose word at offset 32 receives the filled count. R1 is
        /// the first table index. R3 points at a structure whose word 0 selects the table slice and
        /// whose word at offset 4 is the exclusive limit.
        /// </summary>
        public static void FUN_0203F878(RecompContext ctx)
        {
            NoteEntry(33814648);
            // LR with its Thumb bit cleared, kept so the final pop can tell a plain return to the
            // caller from any other target.
            uint r14 = ctx.R14 & ~1U;
            // When resuming after an unwind, jump to the label whose address matches the saved
            // resume point (33814670 is 0x0203F88E, and so on) instead of rerunning the prologue.
            if (HasPendingResume)
            {
                if (TakePendingResume(33814670u))
                {
                    goto pending_resume_0203F88E;
                }

                if (TakePendingResume(33814682u))
                {
                    goto pending_resume_0203F89A;
                }

                if (TakePendingResume(33814730u))
                {
                    goto pending_resume_0203F8CA;
                }
            }

            Cycles += (long)(CPUTiming.FetchCycles(33814624, 4, thumb: true) + CPUTiming.FetchCycles(33814656, 7, thumb: true));
            NoteBlock(ctx, 33814648);
            // Scheduled events run once the cycle count reaches NextEvent, before the block body
            // executes.
            if (Cycles >= (long)NextEvent)
            {
                HandleEvents(ctx, 33814648);
            }

            {
                // The pop at the end reads these same eight slots back in the same order, so both
                // layouts must stay in step.
                uint _sp_base = ctx.R13;
                uint _sp_new = _sp_base - 32;
                Memory.Write32(_sp_new, ctx.R1);
                Memory.Write32(_sp_new + 4, ctx.R2);
                Memory.Write32(_sp_new + 8, ctx.R3);
                Memory.Write32(_sp_new + 12, ctx.R4);
                Memory.Write32(_sp_new + 16, ctx.R5);
                Memory.Write32(_sp_new + 20, ctx.R6);
                Memory.Write32(_sp_new + 24, ctx.R7);
                Memory.Write32(_sp_new + 28, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_sp_new, 8, true);
                ctx.R13 = _sp_base - 32;
            }

            ctx.R4 = ctx.R1;
            ctx.R1 = ctx.R3;
            // R1 becomes word 0 of the entry R3 structure, scaled by 4. R5 becomes 34594664 plus
            // that byte offset, the start of the word table used in the loop. The flags from this
            // add are set but not read before the call.
            ctx.R1 = Loads.Word(ctx.R1);
            Cycles += CPUTiming.ReadWordCycles(33814748u);
            ctx.R2 = 34594664u;
            ctx.R1 = ctx.R1 << (int)(2 & 0x1FU);
            // The first two frame slots are reused to hold entry R0 and entry R3, which are read
            // back in the loop and after it.
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            uint _lhs_add = ctx.R2;
            uint _rhs_add = ctx.R1;
            ulong _wideres_add = (ulong)_lhs_add + _rhs_add;
            uint _res_add = (uint)_wideres_add;
            ctx.N = (int)_res_add < 0;
            ctx.Z = (_res_add == 0);
            ctx.C = ((ulong)_res_add != _wideres_add);
            ctx.V = ((_lhs_add ^ _res_add) & (_rhs_add ^ _res_add) & 0x80000000U) != 0;
            ctx.R5 = _res_add;
            Cycles += CPUTiming.JumpCycles(33996688u, thumb: true);
            // LR gets the return address with bit 0 set for Thumb, and PushActiveCall records the
            // resume address used if the callee unwinds.
            ctx.R14 = 33814671u;
            PushActiveCall(33814670u);
            Funcs.FUN_0206BF90(ctx);
            PopActiveCall();
            // If an unwind is in progress and cannot resume here, leave at once without popping
            // the frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33814670u))
            {
                return;
            }

            // Reached after the call returns, or directly from a pending resume. Here R7 gets the
            // callee's result, the base of six 48-byte records. R2 becomes a -1 counter and R1 a
            // loop index of 0. R3 = R5 + 4 * entry R1, so loop element i is table entry (entry R1
            // + i).
            pending_resume_0203F88E:;
            Cycles += (long)CPUTiming.FetchCycles(33814656, 6, thumb: true);
            ctx.R7 = ctx.R0;
            ctx.R2 = 0;
            ctx.R0 = ctx.R4 << (int)(2 & 0x1FU);
            ctx.R2 = ~ctx.R2;
            ctx.R1 = 0u;
            ctx.R3 = (uint)((ulong)ctx.R5 + ctx.R0);
            pending_resume_0203F89A:;
            Cycles += (long)(CPUTiming.FetchCycles(33814656, 3, thumb: true) + CPUTiming.FetchCycles(33814688, 7, thumb: true));
            NoteBlock(ctx, 33814682);
            if (Cycles >= (long)NextEvent)
            {
                HandleEvents(ctx, 33814682);
            }

            ctx.R0 = 48u;
            // Record address = R7 + index * 48, so index 2 gives R7 + 96. The flag at offset 16 is
            // set to 1 first and stays 1 for records beyond the limit.
            ctx.R0 = (uint)((long)(int)ctx.R1 * (int)ctx.R0);
            ctx.R0 = (uint)((ulong)ctx.R7 + ctx.R0);
            ctx.R5 = 1u;
            Memory.Write32(ctx.R0 + 16, ctx.R5);
            ctx.R6 = Loads.Word(ctx.R13 + 4);
            ctx.R5 = (uint)((ulong)ctx.R4 + ctx.R1);
            // The limit is the word at offset 4 of the entry R3 structure. N == V after the
            // subtraction is a signed R5 >= limit test, which skips filling.
            ctx.R6 = Loads.Word(ctx.R6 + 4);
            uint _lhs_0 = ctx.R5;
            uint _rhs_0 = ctx.R6;
            uint _res_0 = (uint)((ulong)_lhs_0 - (ulong)_rhs_0);
            ctx.N = (int)_res_0 < 0;
            ctx.V = ((_lhs_0 ^ _rhs_0) & (_lhs_0 ^ _res_0) & 0x80000000U) != 0;
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(33814730u, thumb: true);
                goto pending_resume_0203F8CA;
            }
            else
            {
                Cycles += (long)(CPUTiming.FetchCycles(33814688, 9, thumb: true) + CPUTiming.FetchCycles(33814720, 5, thumb: true));
                ctx.R5 = ctx.R1 << (int)(2 & 0x1FU);
                // Filling takes value v from the word table. Offset 32 gets 6, offset 36 gets v,
                // and offset 40 gets the word at 34595476 + v*12 + 4, so v = 3 reads 34595476 +
                // 40. The counter R2 rises and the flag at offset 16 is cleared.
                ctx.R6 = Loads.Word(ctx.R3 + ctx.R5);
                ctx.R5 = 6u;
                Memory.Write32(ctx.R0 + 32, ctx.R5);
                ctx.R5 = 12u;
                Memory.Write32(ctx.R0 + 36, ctx.R6);
                ctx.R5 = (uint)((long)(int)ctx.R6 * (int)ctx.R5);
                Cycles += CPUTiming.ReadWordCycles(33814752u);
                ctx.R6 = 34595476u;
                ctx.R2 = (uint)((ulong)ctx.R2 + 1uL);
                ctx.R5 = (uint)((ulong)ctx.R6 + ctx.R5);
                ctx.R5 = Loads.Word(ctx.R5 + 4);
                Memory.Write32(ctx.R0 + 40, ctx.R5);
                ctx.R5 = 0u;
                Memory.Write32(ctx.R0 + 16, ctx.R5);
            }

            pending_resume_0203F8CA:;
            while (true)
            {
                Cycles += CPUTiming.FetchCycles(33814720, 3, thumb: true);
                ctx.R1 = (uint)((ulong)ctx.R1 + 1uL);
                uint _lhs_1 = ctx.R1;
                uint _rhs_1 = 6u;
                uint _res_1 = (uint)((ulong)_lhs_1 - (ulong)_rhs_1);
                ctx.N = (int)_res_1 < 0;
                ctx.V = ((_lhs_1 ^ _rhs_1) & (_lhs_1 ^ _res_1) & 0x80000000U) != 0;
                // N != V is a signed R1 < 6 test, so the body runs for indices 0 through 5 before
                // falling out.
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(33814682u, thumb: true);
                    goto pending_resume_0203F89A;
                }

                Cycles += 1 + CPUTiming.FetchCycles(33814720, 5, thumb: true);
                // Store R2 + 1, the number of filled records, at offset 32 of entry R0 and return
                // R2 in R0. Example: entry R1 = 2 with limit 5 fills indices 0–2, so R2 goes from
                // -1 to 2, 3 is stored and R0 = 2.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = (uint)((ulong)ctx.R2 + 1uL);
                Memory.Write32(ctx.R0 + 32, ctx.R1);
                uint _lhs_2 = ctx.R2;
                uint _rhs_2 = 0;
                ulong _wideres_2 = (ulong)_lhs_2 + _rhs_2;
                uint _res_2 = (uint)_wideres_2;
                ctx.N = (int)_res_2 < 0;
                ctx.Z = (_res_2 == 0);
                ctx.C = ((ulong)_res_2 != _wideres_2);
                ctx.V = ((_lhs_2 ^ _res_2) & (_rhs_2 ^ _res_2) & 0x80000000U) != 0;
                ctx.R0 = _res_2;
                uint _target_0;
                {
                    // The popped target decides the exit. A target equal to the entry LR returns
                    // normally, and the two loop labels are followed as local jumps. Any other
                    // address inside this routine raises a jump error, and anything else goes
                    // through IndirectJump, then TailJump.
                    uint _sp = ctx.R13;
                    ctx.R1 = Memory.Read32(_sp);
                    ctx.R2 = Memory.Read32(_sp + 4);
                    ctx.R3 = Memory.Read32(_sp + 8);
                    ctx.R4 = Memory.Read32(_sp + 12);
                    ctx.R5 = Memory.Read32(_sp + 16);
                    ctx.R6 = Memory.Read32(_sp + 20);
                    ctx.R7 = Memory.Read32(_sp + 24);
                    _target_0 = Memory.Read32(_sp + 28); Cycles -= CPUTiming.SequentialSaving(_sp, 8, false);
                    ctx.R13 = _sp + 32;
                    Cycles += CPUTiming.JumpCycles(_target_0, (_target_0 & 1) != 0);
                    if ((_target_0 & ~1UL) == r14) goto pop_pc_0_return;
                    var _tgt_0_0 = _target_0 & ~1UL;
                    if (_tgt_0_0 == 33814682UL) goto pending_resume_0203F89A; // Internal Jump (revert)
                    if (_tgt_0_0 == 33814730UL) goto pending_resume_0203F8CA; // Internal Jump (revert)
                    if ((_target_0 & ~1UL) >= 33814650 && (_target_0 & ~1UL) <= 33814754)
                        throw Recomp.JumpError("FUN_0203F878", 33814744, _target_0);
                    var _ret_0_0 = ctx.R14;
                    IndirectJump(ctx, _target_0);
                    TailJump(ctx, _ret_0_0, r14);
                    pop_pc_0_return:;
                }
                // The T bit (0x20) follows bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target_0 & 1) << 5), 255);
                return;
            }
        }

        /// <summary>
        /// Same record-filling loop with halfword inputs. Halfword 0 of the entry R3 structure
        /// selects the slice of the word table at 34594904, and its halfword at offset 2 is the
        /// limit. Each filled record takes two halfwords from the 4-byte pair at 34484232 + v*4.
        /// </summary>
        public static void FUN_0203F8E4(RecompContext ctx)
        {
            NoteEntry(33814756);
            uint r14 = ctx.R14 & ~1U;
            if (HasPendingResume)
            {
                if (TakePendingResume(33814778u))
                {
                    goto pending_resume_0203F8FA;
                }

                if (TakePendingResume(33814790u))
                {
                    goto pending_resume_0203F906;
                }

                if (TakePendingResume(33814842u))
                {
                    goto pending_resume_0203F93A;
                }
            }

            Cycles += (long)CPUTiming.FetchCycles(33814752, 11, thumb: true);
            NoteBlock(ctx, 33814756);
            if (Cycles >= (long)NextEvent)
            {
                HandleEvents(ctx, 33814756);
            }

            {
                uint _sp_base = ctx.R13;
                uint _sp_new = _sp_base - 32;
                Memory.Write32(_sp_new, ctx.R1);
                Memory.Write32(_sp_new + 4, ctx.R2);
                Memory.Write32(_sp_new + 8, ctx.R3);
                Memory.Write32(_sp_new + 12, ctx.R4);
                Memory.Write32(_sp_new + 16, ctx.R5);
                Memory.Write32(_sp_new + 20, ctx.R6);
                Memory.Write32(_sp_new + 24, ctx.R7);
                Memory.Write32(_sp_new + 28, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_sp_new, 8, true);
                ctx.R13 = _sp_base - 32;
            }

            ctx.R7 = ctx.R1;
            ctx.R1 = ctx.R3;
            // R1 is the halfword at entry R3, scaled by 4 and added to 34594904 to give R5, while
            // entry R1 is kept in R7.
            ctx.R1 = Loads.Halfword(ctx.R1);
            Cycles += CPUTiming.ReadWordCycles(33814860u);
            ctx.R2 = 34594904u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = ctx.R1 << (int)(2 & 0x1FU);
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            uint _lhs_add = ctx.R2;
            uint _rhs_add = ctx.R1;
            ulong _wideres_add = (ulong)_lhs_add + _rhs_add;
            uint _res_add = (uint)_wideres_add;
            ctx.N = (int)_res_add < 0;
            ctx.Z = (_res_add == 0);
            ctx.C = ((ulong)_res_add != _wideres_add);
            ctx.V = ((_lhs_add ^ _res_add) & (_rhs_add ^ _res_add) & 0x80000000U) != 0;
            ctx.R5 = _res_add;
            Cycles += CPUTiming.JumpCycles(33996688u, thumb: true);
            ctx.R14 = 33814779u;
            PushActiveCall(33814778u);
            Funcs.FUN_0206BF90(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33814778u))
            {
                return;
            }

            // R12 gets the records base from the callee, R4 a -1 counter and R3 the index. R5
            // moves on by 4 * entry R1, so element i is table entry (entry R1 + i).
            pending_resume_0203F8FA:;
            Cycles += (long)(CPUTiming.FetchCycles(33814752, 3, thumb: true) + CPUTiming.FetchCycles(33814784, 3, thumb: true));
            ctx.R12 = ctx.R0;
            ctx.R4 = 0;
            ctx.R0 = ctx.R7 << (int)(2 & 0x1FU);
            ctx.R4 = ~ctx.R4;
            ctx.R3 = 0u;
            ctx.R5 = (uint)((ulong)ctx.R5 + ctx.R0);
            pending_resume_0203F906:;
            Cycles += (long)CPUTiming.FetchCycles(33814784, 12, thumb: true);
            NoteBlock(ctx, 33814790);
            if (Cycles >= (long)NextEvent)
            {
                HandleEvents(ctx, 33814790);
            }

            ctx.R0 = 48u;
            ctx.R1 = ctx.R3;
            // R2 = R12 + index * 48, so index 5 gives R12 + 240, and its flag at offset 16 is set
            // to 1.
            ctx.R1 = (uint)((long)(int)ctx.R0 * (int)ctx.R1);
            ctx.R0 = ctx.R12;
            ctx.R2 = (uint)((ulong)ctx.R0 + ctx.R1);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R2 + 16, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = (uint)((ulong)ctx.R7 + ctx.R3);
            ctx.R1 = Loads.Halfword(ctx.R1 + 2);
            uint _lhs_0 = ctx.R0;
            uint _rhs_0 = ctx.R1;
            uint _res_0 = (uint)((ulong)_lhs_0 - (ulong)_rhs_0);
            ctx.N = (int)_res_0 < 0;
            ctx.V = ((_lhs_0 ^ _rhs_0) & (_lhs_0 ^ _res_0) & 0x80000000U) != 0;
            // A signed test of entry R1 + index against the halfword limit. At or above the limit
            // the record keeps flag 1 and gets no data.
            if (ctx.N == ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(33814842u, thumb: true);
                goto pending_resume_0203F93A;
            }
            else
            {
                Cycles += (long)(CPUTiming.FetchCycles(33814784, 1, thumb: true) + CPUTiming.FetchCycles(33814816, 13, thumb: true));
                ctx.R0 = ctx.R3 << (int)(2 & 0x1FU);
                // v is the table word. Offsets 36 and 40 receive the halfwords at 34484232 + v*4
                // and two bytes further, so v = 2 reads 34484240 and 34484242.
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R0 = 6u;
                Memory.Write32(ctx.R2 + 32, ctx.R0);
                Cycles += CPUTiming.ReadWordCycles(33814864u);
                ctx.R0 = 34484232u;
                ctx.R6 = ctx.R1 << (int)(2 & 0x1FU);
                ctx.R1 = (uint)((ulong)ctx.R0 + ctx.R6);
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R6);
                ctx.R4 = (uint)((ulong)ctx.R4 + 1uL);
                Memory.Write32(ctx.R2 + 36, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R1 + 2);
                Memory.Write32(ctx.R2 + 40, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R2 + 16, ctx.R0);
            }

            pending_resume_0203F93A:;
            while (true)
            {
                Cycles += CPUTiming.FetchCycles(33814816, 3, thumb: true);
                ctx.R3 = (uint)((ulong)ctx.R3 + 1uL);
                uint _lhs_1 = ctx.R3;
                uint _rhs_1 = 6u;
                uint _res_1 = (uint)((ulong)_lhs_1 - (ulong)_rhs_1);
                ctx.N = (int)_res_1 < 0;
                ctx.V = ((_lhs_1 ^ _rhs_1) & (_lhs_1 ^ _res_1) & 0x80000000U) != 0;
                // Loop while R3 < 6 (signed), covering indices 0 to 5.
                if (ctx.N != ctx.V)
                {
                    Cycles += CPUTiming.JumpCycles(33814790u, thumb: true);
                    goto pending_resume_0203F906;
                }

                Cycles += 1 + CPUTiming.FetchCycles(33814848, 5, thumb: true);
                // The count R4 + 1 goes to offset 32 of the entry R0 structure, and R4 itself is
                // returned in R0.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = (uint)((ulong)ctx.R4 + 1uL);
                Memory.Write32(ctx.R0 + 32, ctx.R1);
                uint _lhs_2 = ctx.R4;
                uint _rhs_2 = 0;
                ulong _wideres_2 = (ulong)_lhs_2 + _rhs_2;
                uint _res_2 = (uint)_wideres_2;
                ctx.N = (int)_res_2 < 0;
                ctx.Z = (_res_2 == 0);
                ctx.C = ((ulong)_res_2 != _wideres_2);
                ctx.V = ((_lhs_2 ^ _res_2) & (_rhs_2 ^ _res_2) & 0x80000000U) != 0;
                ctx.R0 = _res_2;
                uint _target_0;
                {
                    // Same pop and return-target dispatch as the first routine, checked against
                    // this routine's own address range and labels.
                    uint _sp = ctx.R13;
                    ctx.R1 = Memory.Read32(_sp);
                    ctx.R2 = Memory.Read32(_sp + 4);
                    ctx.R3 = Memory.Read32(_sp + 8);
                    ctx.R4 = Memory.Read32(_sp + 12);
                    ctx.R5 = Memory.Read32(_sp + 16);
                    ctx.R6 = Memory.Read32(_sp + 20);
                    ctx.R7 = Memory.Read32(_sp + 24);
                    _target_0 = Memory.Read32(_sp + 28); Cycles -= CPUTiming.SequentialSaving(_sp, 8, false);
                    ctx.R13 = _sp + 32;
                    Cycles += CPUTiming.JumpCycles(_target_0, (_target_0 & 1) != 0);
                    if ((_target_0 & ~1UL) == r14) goto pop_pc_0_return;
                    var _tgt_0_0 = _target_0 & ~1UL;
                    if (_tgt_0_0 == 33814790UL) goto pending_resume_0203F906; // Internal Jump (revert)
                    if (_tgt_0_0 == 33814842UL) goto pending_resume_0203F93A; // Internal Jump (revert)
                    if ((_target_0 & ~1UL) >= 33814758 && (_target_0 & ~1UL) <= 33814866)
                        throw Recomp.JumpError("FUN_0203F8E4", 33814856, _target_0);
                    var _ret_0_0 = ctx.R14;
                    IndirectJump(ctx, _target_0);
                    TailJump(ctx, _ret_0_0, r14);
                    pop_pc_0_return:;
                }
                // The T bit follows bit 0 of the popped target, as in the first routine.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target_0 & 1) << 5), 255);
                return;
            }
        }
    }
}
