/*
 * Stores the value in R1 as the first halfword of the 28-byte record indexed by R0, and uses that
 * value's size to update per-index bits first. A value below 64 sets bit R0 in the halfwords at
 * base+1332 and base+1334. If base+848 is 1, it then calls FUN_027ECBF0 with the index, and
 * FUN_027ECA84 as well when that call returns nonzero. A value of 64 or more clears the bit only
 * in base+1334, and calls FUN_027EC8C0 when the same bit is set in base+1330. All of this runs
 * between FUN_037FBE0C(0x1000000) and FUN_037FBDD4, which receives the first call's result.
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
        public static void FUN_027EC764(RecompContext ctx)
        {
            Recomp.NoteEntry(41863012);
            uint _LR_ = ctx.R14 & ~1u;
            // Each pending resume address maps to the label just after one call or branch target,
            // so the prologue is skipped on resume.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41863036)) goto lbl_L0;
                if (Recomp.TakePendingResume(41863128)) goto lbl_L1;
                if (Recomp.TakePendingResume(41863144)) goto lbl_L2;
                if (Recomp.TakePendingResume(41863148)) goto lbl_L3;
                if (Recomp.TakePendingResume(41863200)) goto lbl_L4;
                if (Recomp.TakePendingResume(41863228)) goto lbl_L5;
            }
            Scheduler.Cycles += 40L;
            Recomp.NoteBlock(ctx, 41863012);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41863012);
            // Six registers, R3 to R7 and R14, go into a 24-byte frame, and the epilogue reads
            // them back from matching offsets.
            uint oldSp = ctx.R13, sp = oldSp - 24u;
            Memory.Write32(sp, ctx.R3);
            Memory.Write32(sp + 4, ctx.R4);
            Memory.Write32(sp + 8, ctx.R5);
            Memory.Write32(sp + 12, ctx.R6);
            Memory.Write32(sp + 16, ctx.R7);
            Memory.Write32(sp + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6);
            ctx.R13 = oldSp - 24u;
            ctx.R4 = Loads.Word(41863236);
            // R7 keeps the index and R6 keeps the value, since R0 and R1 are overwritten for the
            // calls.
            ctx.R7 = ctx.R0;
            ctx.R0 = 0x1000000u;
            ctx.R6 = ctx.R1;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41863036u; Recomp.PushActiveCall(41863036u); Funcs.FUN_037FBE0C(ctx); Recomp.PopActiveCall();
            // An unaccepted unwind returns at once and leaves the 24-byte frame on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41863036)) return;
        lbl_L0: Scheduler.Cycles += 26L;
            ctx.R1 = Loads.Word(ctx.R4);
            // R5 holds the result of FUN_037FBE0C until it is passed to FUN_037FBDD4 at the end.
            ctx.R5 = ctx.R0;
            {
                // Only C and V are set. C means R6 >= 64 unsigned, which selects the clearing path
                // at lbl_L3.
                uint _A_ = ctx.R6, _B_ = 64u, _R_ = _A_ - _B_;
                ctx.C = _A_ >= _B_; ctx.V = (int)((_A_ ^ _B_) & (_A_ ^ _R_)) < 0;
            }
            // R0 = 1 and R1 = base+1280 are set before the branch, and both paths use them as the
            // bit seed and block address.
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 + 1280u;
            if (ctx.C)
            {
                Scheduler.Cycles += 22L;
                goto lbl_L3;
            }
            Scheduler.Cycles += 100L;
            ctx.R2 = Loads.Halfword(ctx.R1 + 52u);
            {
                // Shifting 1 by the index, then moving it up 16 and back down, keeps only the low
                // 16 bits of the mask. Index 2 gives 4, while index 16 or more gives 0 and leaves
                // the halfwords unchanged.
                uint _v_ = Shifter.LSL(ctx.R0, (uint)(ctx.R7 & 0xFF));
                ctx.R0 = _v_;
            }
            {
                uint _v_ = (uint)(((uint)ctx.R0 & 0xFFFF) << 16);
                ctx.R0 = _v_;
            }
            ctx.R2 = ctx.R2 | (uint)(((uint)ctx.R0) >> 16);
            Memory.Write16(ctx.R1 + 52u, (ushort)ctx.R2);
            // Base is reloaded before the second OR, and the same 16-bit mask is applied to
            // base+1334.
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R1 + 1280u;
            ctx.R2 = Loads.Halfword(ctx.R1 + 54u);
            ctx.R0 = ctx.R2 | (uint)(((uint)ctx.R0) >> 16);
            Memory.Write16(ctx.R1 + 54u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 + 768u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 80u);
            {
                // The notification calls run only when the halfword at base+848 is exactly 1.
                // Otherwise control jumps to the record store.
                uint _A_ = ctx.R0, _B_ = 1u, _R_ = _A_ - _B_;
                ctx.N = (int)_R_ < 0; ctx.Z = _R_ == 0u; ctx.C = _A_ >= _B_; ctx.V = (int)((_A_ ^ _B_) & (_A_ ^ _R_)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto lbl_L4;
            }
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41863128u; Recomp.PushActiveCall(41863128u); Funcs.FUN_027ECBF0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41863128)) return;
        lbl_L1: Scheduler.Cycles += 8L;
            {
                // FUN_027ECBF0 returned 0 in R0, so FUN_027ECA84 is skipped.
                uint _A_ = ctx.R0, _B_ = 0u, _R_ = _A_ - _B_;
                ctx.N = (int)_R_ < 0; ctx.Z = _R_ == 0u; ctx.C = _A_ >= _B_; ctx.V = (int)((_A_ ^ _B_) & (_A_ ^ _R_)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto lbl_L4;
            }
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41863144u; Recomp.PushActiveCall(41863144u); Funcs.FUN_027ECA84(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41863144)) return;
        lbl_L2: Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            goto lbl_L4;
        // The clearing path inverts the 16-bit mask and ANDs it into base+1334. Example: index 2
        // with value 64 turns 0x0007 into 0x0003, and base+1332 is left untouched.
        lbl_L3: Scheduler.Cycles += 68L;
            ctx.R2 = Loads.Halfword(ctx.R1 + 54u);
            {
                uint _v_ = Shifter.LSL(ctx.R0, (uint)(ctx.R7 & 0xFF));
                ctx.R0 = _v_;
            }
            {
                uint _v_ = (uint)(~((uint)ctx.R0 & 0xFFFF));
                ctx.R0 = _v_;
            }
            {
                uint _v_ = (uint)(((uint)ctx.R0 & 0xFFFF) << 16);
                ctx.R0 = _v_;
            }
            ctx.R0 = ctx.R2 & (uint)(((uint)ctx.R0) >> 16);
            Memory.Write16(ctx.R1 + 54u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 + 1280u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 50u);
            {
                // Shifting the zero-extended halfword at base+1330 right by the index and masking
                // with 1 isolates bit R7. When that bit is set, FUN_027EC8C0 is called with the
                // index.
                uint _v_ = Shifter.ASR(ctx.R0, (uint)(ctx.R7 & 0xFF));
                ctx.R0 = _v_;
            }
            {
                uint _MRES_ = ctx.R0 & 1u;
                ctx.N = (int)_MRES_ < 0; ctx.Z = _MRES_ == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {
                Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R7;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41863200u; Recomp.PushActiveCall(41863200u); Funcs.FUN_027EC8C0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41863200)) return;
            }
        lbl_L4: Scheduler.Cycles += 46L;
            // Both paths meet here. The low 16 bits of the value are written at offset 0 of record
            // index*28 in the table at base+796.
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R0 = 28u;
            {
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                uint _MRES_ = (uint)((int)ctx.R7 * (int)ctx.R0);
                ctx.R1 = _MRES_;
            }
            ctx.R2 = Loads.Word(ctx.R2 + 796u);
            ctx.R0 = ctx.R5;
            Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R6);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41863228u; Recomp.PushActiveCall(41863228u); Funcs.FUN_037FBDD4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41863228)) return;
        lbl_L5: Scheduler.Cycles += 10L;
            uint frameSp = ctx.R13, spp = frameSp;
            ctx.R3 = Memory.Read32(spp);
            ctx.R4 = Memory.Read32(spp + 4);
            ctx.R5 = Memory.Read32(spp + 8);
            ctx.R6 = Memory.Read32(spp + 12);
            ctx.R7 = Memory.Read32(spp + 16);
            ctx.R14 = Memory.Read32(spp + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spp, 6);
            ctx.R13 = frameSp + 24;
            uint _dest_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_dest_, (_dest_ & 1u) == 1u);
            // Mismatched return addresses follow a fixed order. The address after FUN_027ECA84
            // re-enters the clearing path, and the address after FUN_027EC8C0 re-enters the record
            // store. Others 2 to 223 past the entry value throw JumpError, and the rest go through
            // IndirectJump and TailJump.
            if ((_dest_ & ~1u) != _LR_)
            {
                switch (_dest_ & ~1u)
                {
                    case 41863148: goto lbl_L3;
                    case 41863200: goto lbl_L4;
                }
                if (((_dest_ & ~1u) - 41863014u) < 222u) throw Recomp.JumpError("FUN_027EC764", 41863232u, _dest_);
                uint _tr_ = ctx.R14;
                Recomp.IndirectJump(ctx, _dest_);
                Recomp.TailJump(ctx, _tr_, _LR_);
            }
            // Bit 0 of R14 selects the Thumb flag in CPSR bit 5.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
