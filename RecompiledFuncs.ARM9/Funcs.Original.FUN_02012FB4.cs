/*
 * Emulates a short Thumb routine on the ARM9 context. It saves R3, R4 and LR on the emulated
 * stack, reserves a 4-byte slot and passes that slot's address in R2 to FUN_02016E2C. It then adds
 * the incoming R2 to the word left in the slot and calls FUN_02016EAC. Cycles are charged to
 * Scheduler around each block. A pending resume or an unwinding callee enters or leaves at the
 * labels after each call.
 */
using System;

namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02012FB4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02012FB4);
            // Bit 0 is cleared so the popped return address can be compared with it in either
            // instruction state.
            uint _rf_savedLr = (uint)(ctx.R14 & ~(uint)1);
            if (Recomp.HasPendingResume)
            {
                // Resuming skips the prologue and jumps past the matching call, so the stack frame
                // is expected to already be in place.
                if (Recomp.TakePendingResume(0x02012FC0))
                {
                    goto L_02012FC0;
                }
                if (Recomp.TakePendingResume(0x02012FCA))
                {
                    goto L_02012FCA;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02012FA0, 6, true);
            Recomp.NoteBlock(ctx,0x02012FB4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02012FB4);
            }
            uint current_sp = ctx.R13;
            uint sp_base = current_sp - 12;
            Write32(sp_base, (UInt32)ctx.R3); // STMDB
            Write32(sp_base + 4, (UInt32)ctx.R4); // STMDB
            Write32(sp_base + 8, (UInt32)ctx.R14); // STMDB
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_base, 3, true);
            ctx.R13 = current_sp - 12;
            // Reserves the 4-byte slot whose address FUN_02016E2C receives in R2.
            ctx.R13 = ctx.R13 - 4;
            // Copies R2 into R4 by adding zero so the value survives the call; C and V always end
            // up clear.
            uint _add_a = (uint)ctx.R2;
            uint _add_b = (uint)0;
            uint _add_r = _add_a + _add_b;
            ctx.N = ((int)_add_r < 0);
            ctx.Z = (_add_r == 0);
            ctx.C = (_add_r < _add_a);
            ctx.V = (((( _add_a ^ _add_r) & ( _add_b ^ _add_r)) >> 31) != 0);
            ctx.R4 = _add_r;
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x02016E2C, true);
            ctx.R14 = 0x02012FC1;
            Recomp.PushActiveCall(0x02012FC0);
            Funcs.FUN_02016E2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                // When TryResumeAt rejects this address, the function returns without popping its
                // frame.
                if (!Recomp.TryResumeAt(0x02012FC0))
                {
                    return;
                }
            }
L_02012FC0:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)0x02012FC0, 5, true);
            // Adds the saved R2 to the word left in the slot; e.g. a slot value of 0x10 plus an R4
            // of 0x20 writes 0x30 back to the slot.
            ctx.R2 = Loads.Word(ctx.R13);
            uint _add_a_2 = (uint)ctx.R2;
            uint _add_b_2 = (uint)ctx.R4;
            uint _add_r_2 = _add_a_2 + _add_b_2;
            ctx.N = ((int)_add_r_2 < 0);
            ctx.Z = (_add_r_2 == 0);
            ctx.C = (_add_r_2 < _add_a_2);
            ctx.V = (((( _add_a_2 ^ _add_r_2) & ( _add_b_2 ^ _add_r_2)) >> 31) != 0);
            ctx.R2 = _add_r_2;
            Write32(ctx.R13, (UInt32)ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)0x02016EAC, true);
            ctx.R14 = 0x02012FCB;
            Recomp.PushActiveCall(0x02012FCA);
            Funcs.FUN_02016EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x02012FCA))
                {
                    return;
                }
            }
L_02012FCA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)0x02012FC0, 2, true);
            // Drops the slot first, so the three pops start at the saved R3.
            ctx.R13 = ctx.R13 + 4;
            uint _rfPs4_0 = ctx.R13;
            ctx.R3 = Read32(_rfPs4_0);
            ctx.R4 = Read32(_rfPs4_0 + 0x4);
            uint _rfPs4_1 = Read32(_rfPs4_0 + 0x8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_rfPs4_0, 3, false);
            ctx.R13 = ctx.R13 + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(_rfPs4_1, (_rfPs4_1 & 1) != 0);
            if ((_rfPs4_1 & ~(uint)1) != _rf_savedLr)
            {
                // One unsigned compare covers 0x02012FB6 to 0x02012FCD: 0x02012FC1 gives 0xA and
                // throws, while lower addresses wrap to huge values and pass.
                if ((uint)((_rfPs4_1 & ~(uint)1) - 0x02012FB6) < 0x18u) throw Recomp.JumpError("FUN_02012FB4", 0x02012FCC, _rfPs4_1);
                // The LR is captured before IndirectJump so TailJump gets the value held when the
                // jump began.
                uint _externalLr = ctx.R14;
                Recomp.IndirectJump(ctx, _rfPs4_1);
                Recomp.TailJump(ctx, _externalLr, _rf_savedLr);
            }
            // CPSR bit 5 (Thumb state) is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_rfPs4_1 & 1) << 5), 0xFF);
        }


    }

}
