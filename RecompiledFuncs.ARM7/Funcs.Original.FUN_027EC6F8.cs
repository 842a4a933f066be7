/*
 * Decrements the 16-bit counter at offset 22 of a 28-byte record chosen by the halfword at R0+2.
 * Before the decrement it calls FUN_027ECCE0 with the index, but only when the halfword at
 * base+848 is 1 and the counter is exactly 1, that is, just before it reaches 0. The decrement
 * sits between FUN_037FBE0C(0x1000000) and FUN_037FBDD4, which receives the value the first call
 * returned. Unlike the increment routine, it does no bit test afterwards.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EC6F8(RecompContext ctx)
        {
            Recomp.NoteEntry(41862904);
            uint _LR_ = ctx.R14 & ~1u;
            // A pending resume enters just after the matching call and skips the prologue and
            // frame push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41862940)) goto lbl_L0;
                if (Recomp.TakePendingResume(41862980)) goto lbl_L1;
                if (Recomp.TakePendingResume(41863000)) goto lbl_L2;
            }
            Scheduler.Cycles += 58L;
            Recomp.NoteBlock(ctx, 41862904);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41862904);
            // Saves R4, R5, R6 and R14 in a 16-byte frame that the epilogue pops from the same
            // offsets.
            uint oldSp = ctx.R13, sp = oldSp - 16u;
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4, ctx.R5);
            Memory.Write32(sp + 8, ctx.R6);
            Memory.Write32(sp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4);
            ctx.R13 = oldSp - 16u;
            // R4 is the pointer at a fixed address, and the word it points to is the base for
            // every offset here.
            ctx.R4 = Loads.Word(41863008);
            ctx.R5 = Loads.Halfword(ctx.R0 + 2u);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 28u;
            ctx.R2 = Loads.Word(ctx.R0 + 796u);
            ctx.R0 = 0x1000000u;
            {
                Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R1);
                // Record address = index * 28 + table pointer at base+796. For example, index 2
                // gives table+56.
                uint _MRES_ = (uint)((int)ctx.R5 * (int)ctx.R1 + (int)ctx.R2);
                ctx.R6 = _MRES_;
            }
            Scheduler.Cycles += 4L;
            // If unwinding stays set and this return address is not accepted, the method returns
            // immediately without popping its frame.
            ctx.R14 = 41862940u; Recomp.PushActiveCall(41862940u); Funcs.FUN_037FBE0C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862940)) return;
        lbl_L0: Scheduler.Cycles += 36L;
            ctx.R1 = Loads.Word(ctx.R4);
            // The returned value is parked in R4 for FUN_037FBDD4, after base has been read
            // through the old pointer.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R1 + 768u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 80u);
            {
                // Z ends set only when the halfword at base+848 equals 1 and, checked second, the
                // counter equals 1.
                uint _A_ = ctx.R0, _B_ = 1u, _R_ = _A_ - _B_;
                ctx.N = (int)_R_ < 0; ctx.Z = _R_ == 0u; ctx.C = _A_ >= _B_; ctx.V = (int)((_A_ ^ _B_) & (_A_ ^ _R_)) < 0;
            }
            uint v_R0, v_C0;
            if (ctx.Z)
            {
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Halfword(ctx.R6 + 22u);
                }
            }
            if (ctx.Z)
            {
                v_R0 = ctx.R0;
                v_C0 = 1u;
                uint _R_ = (uint)v_R0 - (uint)v_C0;
                ctx.N = (int)_R_ < 0;
                ctx.Z = _R_ == 0u;
                ctx.C = v_R0 >= v_C0;
                ctx.V = (int)((v_R0 ^ v_C0) & (v_R0 ^ _R_)) < 0;
            }
            // Any other combination skips FUN_027ECCE0 and just decrements.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto lbl_L1;
            }
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41862980u; Recomp.PushActiveCall(41862980u); Funcs.FUN_027ECCE0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862980)) return;
        lbl_L1: Scheduler.Cycles += 36L;
            // The ushort store wraps, so a counter at 0 becomes 0xFFFF. Example: flag 1 and
            // counter 1 calls FUN_027ECCE0(index) and leaves 0.
            ctx.R1 = Loads.Halfword(ctx.R6 + 22u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R1 - 1u;
            Memory.Write16(ctx.R6 + 22u, (ushort)ctx.R1);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41863000u; Recomp.PushActiveCall(41863000u); Funcs.FUN_037FBDD4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41863000)) return;
        lbl_L2: Scheduler.Cycles += 10L;
            // Restores the saved registers and releases the frame.
            uint frameSp = ctx.R13, spp = frameSp;
            ctx.R4 = Memory.Read32(spp);
            ctx.R5 = Memory.Read32(spp + 4);
            ctx.R6 = Memory.Read32(spp + 8);
            ctx.R14 = Memory.Read32(spp + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spp, 4);
            ctx.R13 = frameSp + 16;
            uint _dest_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_dest_, (_dest_ & 1u) == 1u);
            // A mismatched return address re-enters at the decrement if it is the address after
            // FUN_027ECCE0. Any other address 2 to 103 past the entry value throws JumpError.
            // Everything else is dispatched through IndirectJump and TailJump.
            if ((_dest_ & ~1u) != _LR_)
            {
                if ((_dest_ & ~1u) == 41862980u) goto lbl_L1;
                if (((_dest_ & ~1u) - 41862906u) < 102u) throw Recomp.JumpError("FUN_027EC6F8", 41863004u, _dest_);
                uint _tr_ = ctx.R14;
                Recomp.IndirectJump(ctx, _dest_);
                Recomp.TailJump(ctx, _tr_, _LR_);
            }
            // CPSR bit 5 follows bit 0 of R14, selecting Thumb or ARM state for the caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
