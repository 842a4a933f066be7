/*
 * Each routine runs a short guest code sequence against one shared RecompContext. Registers and
 * flags live in ctx, memory goes through Memory and Loads, and every step adds cycles to
 * Scheduler.Cycles, with Recomp.HandleEvents called once the count reaches Scheduler.NextEvent.
 * FUN_02005EE4 and FUN_02005F04 each call FUN_020056EC, then store or read a 32-bit slot in a
 * table that starts 60 bytes past R0 and is indexed by R1, then call FUN_020056FC. Every call is
 * wrapped in PushActiveCall/PopActiveCall, so an unwinding run can re-enter at the block after
 * that call through TakePendingResume. Exits compare the target address with the caller's return
 * address and tail-jump when they differ.
 */
using System.Numerics;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Writes R2 into slot R1 of the table at R0+60, then calls FUN_02003B9C with R0 set to
        /// that slot's address and R1 set to 4. For example, with R0=0x02100000 and R1=3, the slot
        /// is at 0x02100000+60+12 = 0x02100048.
        /// </summary>
        public static void FUN_02005EE4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02005EE4u);
            // The caller's return address with bit 0 cleared. The exit code compares against it to
            // choose between a plain return and a tail jump.
            uint _frame = (ctx.R14 & ~1u);
            // On resume, control jumps straight to the block after the call that was active. This
            // skips the push and the entry fetch charge, which already ran on the first pass.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02005EF0)) goto block_1;
                if (Recomp.TakePendingResume(0x02005EFE)) goto block_2;
                if (Recomp.TakePendingResume(0x02005F02)) goto block_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005EE0, 0x06, true);
            block_0:

            Recomp.NoteBlock(ctx, 0x02005EE4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02005EE4u);
            uint _sp = ctx.R13;
            // Pushes R4, R5, R6 and LR in a descending block, with R4 at the lowest address.
            // block_3 pops them in the same order at the same offsets.
            uint _addr = (_sp - 16);
                Memory.Write32(_addr + 0, ctx.R4);
                Memory.Write32(_addr + 4, ctx.R5);
                Memory.Write32(_addr + 8, ctx.R6);
                Memory.Write32(_addr + 12, ctx.R14);

            // Takes off the saving for four consecutive word accesses, after the per-access costs
            // have been charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
            ctx.R13 = _sp - 16;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            // Moving R2 into R6 is modelled as adding zero. The result equals the operand, so C
            // and V always come out false, and N and Z follow R2's value.
            uint _op0 = ctx.R2;
            uint _op1 = 0;
            uint _result = _op0 + _op1;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = (_result < _op0);
            ctx.V = (((_op0 ^ _result) & (_op1 ^ _result)) >> 31) != 0;
            ctx.R6 = _result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020056EC, true);
            // Bit 0 is set on the return address so the callee returns in Thumb state and its own
            // _frame check matches 0x02005EF0.
            ctx.R14 = 0x02005EF1;

            Recomp.PushActiveCall(0x02005EF0);
            Funcs.FUN_020056EC(ctx);
            Recomp.PopActiveCall();
            // While unwinding, this returns up the chain unless the resume target is this call
            // site. If it is, execution falls into block_1.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005EF0)) return;

            block_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005EE0, 0x07, true);
            // R5 becomes the table base and R0 becomes the byte offset, so index 3 gives 12.
            ctx.R5 = (ctx.R5 + 60);
            ctx.R0 = (ctx.R4 << 2);
                Memory.Write32((ctx.R5 + ctx.R0), ctx.R6);

            // Recomputes the slot address into R0 for the next call. Only C and V come from this
            // add, because the move of 4 below overwrites N and Z.
            _result = (ctx.R5 + ctx.R0);
            ctx.C = (_result < ctx.R5);
            ctx.V = (((ctx.R5 ^ _result) & (ctx.R0 ^ _result)) >> 31) != 0;
            ctx.R0 = _result;
            _result = 0x00000004;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.R1 = _result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B9C, false);
            ctx.R14 = 0x02005EFF;

            Recomp.PushActiveCall(0x02005EFE);
            Funcs.FUN_02003B9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005EFE)) return;

            block_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005EE0, 0x01, true) + CPUTiming.FetchCycles(0x02005F00, 0x01, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020056FC, true);
            ctx.R14 = 0x02005F03;

            Recomp.PushActiveCall(0x02005F02);
            Funcs.FUN_020056FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005F02)) return;

            block_3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005F00, 0x01, true);
            {
                uint _expanded_sp = ctx.R13;
                uint _pop_addr = _expanded_sp;
                ctx.R4 = Memory.Read32(_pop_addr + 0);
                    ctx.R5 = Memory.Read32(_pop_addr + 4);
                    ctx.R6 = Memory.Read32(_pop_addr + 8);
                    uint _expanded_pc = Memory.Read32(_pop_addr + 12);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr, 4, false);
            ctx.R13 = _expanded_sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_expanded_pc, (_expanded_pc & 1) != 0);
            // Taken when the popped address is not the caller's return address.
            if ((_expanded_pc & ~1u) != _frame)
            {
                // Unsigned range test for 0x02005EE6 to 0x02005F03. Addresses below the start wrap
                // to a large value, so 0x02005EE0 gives 0xFFFFFFFA and does not throw. A target
                // inside the body throws because no block here can be entered from that address.
                if ((_expanded_pc & ~1u) - 0x02005EE6 < 0x1E)
{                    throw Recomp.JumpError("FUN_02005EE4", 0x02005F02, _expanded_pc);
                }

                // LR is read before IndirectJump runs, so TailJump gets the caller's link value
                // together with _frame.
                uint _caller_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _expanded_pc);
                Recomp.TailJump(ctx, _caller_lr, _frame);
            }

            // Sets the CPSR T bit from bit 0 of the return address, so the caller continues in the
            // matching instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_expanded_pc & 1u) << 5), 0xFF);
            return;
            }
        }

        /// <summary>
        /// Reads slot R1 of the table at R0+60 and returns a value in R0. Zero stays 0, and a value
        /// at or above 0x02000000 is returned unchanged. Any other nonzero value has the base R0
        /// added. With base 0x02100000, an entry of 0x40 returns 0x02100040, while 0x02200000 comes
        /// back as is.
        /// </summary>
        public static void FUN_02005F04(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02005F04u);
            uint _frame = (ctx.R14 & ~1u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02005F0E)) goto block_1;
                if (Recomp.TakePendingResume(0x02005F24)) goto block_2;
                if (Recomp.TakePendingResume(0x02005F26)) goto block_3;
                if (Recomp.TakePendingResume(0x02005F2A)) goto block_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005F00, 0x05, true);
            block_0:

            Recomp.NoteBlock(ctx, 0x02005F04u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02005F04u);
            uint _sp = ctx.R13;
            uint _addr = (_sp - 16);
                // R3 is pushed along with R4, R5 and LR, so the caller's R3 is restored at exit.
                Memory.Write32(_addr + 0, ctx.R3);
                Memory.Write32(_addr + 4, ctx.R4);
                Memory.Write32(_addr + 8, ctx.R5);
                Memory.Write32(_addr + 12, ctx.R14);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
            ctx.R13 = _sp - 16;
            ctx.R4 = ctx.R1;
            uint _op0 = ctx.R0;
            uint _op1 = 0;
            uint _result = _op0 + _op1;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = (_result < _op0);
            ctx.V = (((_op0 ^ _result) & (_op1 ^ _result)) >> 31) != 0;
            ctx.R5 = _result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020056EC, true);
            ctx.R14 = 0x02005F0F;

            Recomp.PushActiveCall(0x02005F0E);
            Funcs.FUN_020056EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005F0E)) return;

            block_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005F00, 0x05, true);
            ctx.R0 = (ctx.R4 << 2);
            ctx.R0 = (ctx.R5 + ctx.R0);
            // R0 already holds base + index*4, so this reads the slot at offset 60 from it.
            ctx.R4 = Loads.Word((ctx.R0 + 60));
            _op0 = ctx.R4;
            _op1 = 0x00000000;
            _result = (_op0 - _op1);
            ctx.Z = _result == 0;
            ctx.C = _op0 >= _op1;
            ctx.V = (((_op0 ^ _op1) & (_op0 ^ _result)) >> 31) != 0;
            // A zero entry only charges the jump here and then falls through to block_2, which
            // sets R4 to 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005F24, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005F00, 0x04, true);
                ctx.R0 = 0x00000002;
                // 2 shifted left by 24 gives the threshold 0x02000000.
                ctx.R0 = (ctx.R0 << 0x00000018);
                _op0 = ctx.R4;
                _op1 = ctx.R0;
                _result = (_op0 - _op1);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _op0 >= _op1;
                ctx.V = (((_op0 ^ _op1) & (_op0 ^ _result)) >> 31) != 0;
                // C is set when the entry is at or above 0x02000000 as an unsigned value. In that
                // case it skips the addition and keeps the entry as is.
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005F26, true);
                    goto block_3;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005F20, 0x02, true);
                // Below the threshold, the entry is treated as an offset from the base that R5
                // kept from R0.
                _op0 = ctx.R5;
                _op1 = ctx.R4;
                _result = (_op0 + _op1);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = (_result < _op0);
                ctx.V = (((_op0 ^ _result) & (_op1 ^ _result)) >> 31) != 0;
                ctx.R4 = _result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005F26, true);
                goto block_3;
            }

            block_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005F20, 0x01, true);
            // Reached only for a zero entry or on resume at 0x02005F24.
            _result = 0x00000000;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.R4 = _result;

            block_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005F20, 0x02, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020056FC, true);
            ctx.R14 = 0x02005F2B;

            Recomp.PushActiveCall(0x02005F2A);
            Funcs.FUN_020056FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005F2A)) return;

            block_4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005F20, 0x02, true);
            // The result is copied to R0 after FUN_020056FC, so that call cannot overwrite the
            // value being returned.
            _op0 = ctx.R4;
            _op1 = 0x00000000;
            _result = _op0 + _op1;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = (_result < _op0);
            ctx.V = (((_op0 ^ _result) & (_op1 ^ _result)) >> 31) != 0;
            ctx.R0 = _result;
            {
                uint _expanded_sp = ctx.R13;
                uint _pop_addr = _expanded_sp;
                ctx.R3 = Memory.Read32(_pop_addr + 0);
                    ctx.R4 = Memory.Read32(_pop_addr + 4);
                    ctx.R5 = Memory.Read32(_pop_addr + 8);
                    uint _expanded_pc = Memory.Read32(_pop_addr + 12);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr, 4, false);
            ctx.R13 = _expanded_sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_expanded_pc, (_expanded_pc & 1) != 0);
            if ((_expanded_pc & ~1u) != _frame)
            {
                // A popped address that is one of this routine's own block starts continues inside
                // the routine rather than leaving it.
                switch (_expanded_pc & ~1u)
                {
                    case 0x02005F24:
                        goto block_2;
                    case 0x02005F26:
                        goto block_3;
                }

                // Covers 0x02005F06 to 0x02005F2D. Any other address in the body cannot be entered
                // and throws.
                if ((_expanded_pc & ~1u) - 0x02005F06 < 0x28)
{                    throw Recomp.JumpError("FUN_02005F04", 0x02005F2C, _expanded_pc);
                }

                uint _caller_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _expanded_pc);
                Recomp.TailJump(ctx, _caller_lr, _frame);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_expanded_pc & 1u) << 5), 0xFF);
            return;
            }
        }

        /// <summary>
        /// Loads 0x02005F39 into R3 and branches to it. Bit 0 is set, so the target runs in Thumb
        /// state at 0x02005F38. The word read charged at 0x02005F34 accounts for that constant.
        /// </summary>
        public static void FUN_02005F30(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02005F30u);
            uint _frame = (ctx.R14 & ~1u);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005F20, 0x02, true);
            block_0:

            Recomp.NoteBlock(ctx, 0x02005F30u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02005F30u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005F34);
            ctx.R3 = 0x02005F39;
            uint _branch_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_branch_target, (_branch_target & 1) != 0);
            if ((_branch_target & ~1u) != _frame)
            {
                // Covers 0x02005F32 to 0x02005F37. 0x02005F38 minus 0x02005F32 is 6, which is not
                // less than 6, so the usual target passes this test and is dispatched by
                // IndirectJump.
                if ((_branch_target & ~1u) - 0x02005F32 < 0x06)
{                    throw Recomp.JumpError("FUN_02005F30", 0x02005F32, _branch_target);
                }

                uint _caller_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _branch_target);
                Recomp.TailJump(ctx, _caller_lr, _frame);
            }

            // Reached only when the branch target equals the caller's return address. The T bit is
            // taken from R14, which agrees with the target in bit position once bit 0 is cleared.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
