/*
 * Picks a 28-byte record by the halfword at R0+2 and increments that record's 16-bit counter at
 * offset 22. Before the increment it calls FUN_027ECC30 with the index, but only when the halfword
 * at base+848 is 1 and the counter is still 0. Here base is the word reached through the pointer
 * stored at a fixed address. The counter work runs between FUN_037FBE0C(0x1000000) and
 * FUN_037FBDD4, and the second call receives the value the first returned. Afterwards, if bit
 * (index & 0xFF) of the halfword at base+1336 is clear, the record's +26 halfword is copied to
 * +24.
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
        public static void FUN_027EC66C(RecompContext ctx)
        {
            Recomp.NoteEntry(41862764);
            uint _LR_ = ctx.R14 & ~1u;
            // A pending resume jumps straight past the matching call, so the prologue, the cycle
            // charge and the frame push are all skipped.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41862800)) goto lbl_L0;
                if (Recomp.TakePendingResume(41862840)) goto lbl_L1;
                if (Recomp.TakePendingResume(41862860)) goto lbl_L2;
            }
            // The entry block is charged up front. Once Cycles reaches NextEvent, scheduler events
            // are handled before any register is changed.
            Scheduler.Cycles += 58L;
            Recomp.NoteBlock(ctx, 41862764);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41862764);
            // Pushes R4, R5, R6 and R14 into a 16-byte frame, lowest address first. The epilogue
            // reads them back from the same offsets, and the saving for sequential access is
            // subtracted from Cycles.
            uint oldSp = ctx.R13, sp = oldSp - 16u;
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4, ctx.R5);
            Memory.Write32(sp + 8, ctx.R6);
            Memory.Write32(sp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4);
            ctx.R13 = oldSp - 16u;
            // R4 holds the pointer read from a fixed address. Base is reread through it, or
            // through the same fixed address, after each call rather than being kept.
            ctx.R4 = Loads.Word(41862900);
            // R5 keeps the 16-bit index across both calls because it is only restored in the
            // epilogue.
            ctx.R5 = Loads.Halfword(ctx.R0 + 2u);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 28u;
            ctx.R2 = Loads.Word(ctx.R0 + 796u);
            ctx.R0 = 0x1000000u;
            {
                // R6 = index * 28 + the table pointer at base+796, so index 3 lands 84 bytes into
                // the table.
                Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R1);
                uint _MRES_ = (uint)((int)ctx.R5 * (int)ctx.R1 + (int)ctx.R2);
                ctx.R6 = _MRES_;
            }
            Scheduler.Cycles += 4L;
            // R14 is set to the address after the call before invoking it. If the callee leaves
            // the unwinding flag set and TryResumeAt rejects this address, the method returns at
            // once with its frame still pushed.
            ctx.R14 = 41862800u; Recomp.PushActiveCall(41862800u); Funcs.FUN_037FBE0C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862800)) return;
        lbl_L0: Scheduler.Cycles += 36L;
            ctx.R1 = Loads.Word(ctx.R4);
            // The value FUN_037FBE0C returned replaces the pointer in R4, so it can be handed to
            // FUN_037FBDD4 later.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R1 + 768u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 80u);
            {
                // Compares the halfword at base+848 with 1. Only when they are equal is the
                // counter at record+22 loaded and compared with 0, so Z ends set only if both
                // tests pass.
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
                v_C0 = 0u;
                uint _R_ = (uint)v_R0 - (uint)v_C0;
                ctx.N = (int)_R_ < 0;
                ctx.Z = _R_ == 0u;
                ctx.C = v_R0 >= v_C0;
                ctx.V = (int)((v_R0 ^ v_C0) & (v_R0 ^ _R_)) < 0;
            }
            // If either test fails, FUN_027ECC30 is skipped and control goes straight to the
            // increment.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto lbl_L1;
            }
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41862840u; Recomp.PushActiveCall(41862840u); Funcs.FUN_027ECC30(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862840)) return;
        lbl_L1: Scheduler.Cycles += 36L;
            // The ushort store wraps 0xFFFF to 0. Example: with the flag at 1 and the counter at
            // 0, FUN_027ECC30(index) runs and the counter ends at 1.
            ctx.R1 = Loads.Halfword(ctx.R6 + 22u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R1 + 1u;
            Memory.Write16(ctx.R6 + 22u, (ushort)ctx.R1);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41862860u; Recomp.PushActiveCall(41862860u); Funcs.FUN_037FBDD4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862860)) return;
        lbl_L2: Scheduler.Cycles += 50L;
            // Base is read again through the fixed address because R4 now holds the returned
            // value. Shifting 1 left by the index low byte and ANDing tests a single bit, and the
            // shifter supplies the carry.
            ctx.R0 = Loads.Word(41862900);
            ctx.R1 = 1u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R0 + 1280u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 56u);
            {
                uint _type_ = ctx.R5 & 0xFF;
                bool _RS_ = Shifter.LSLCarry(ctx.R1, (uint)_type_, ctx.C);
                uint _RM_ = Shifter.LSL(ctx.R1, (uint)_type_);
                uint _MRES_ = (uint)((uint)ctx.R0 & (uint)_RM_);
                ctx.N = (int)_MRES_ < 0; ctx.Z = _MRES_ == 0u; ctx.C = _RS_;
            }
            // When that bit is clear, record+26 is copied to record+24. When it is set, nothing is
            // written.
            if (ctx.Z)
            {
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Halfword(ctx.R6 + 26u);
                }
            }
            if (ctx.Z)
            {
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R6 + 24u, (ushort)ctx.R0);
                }
            }
            uint frameSp = ctx.R13, spp = frameSp;
            ctx.R4 = Memory.Read32(spp);
            ctx.R5 = Memory.Read32(spp + 4);
            ctx.R6 = Memory.Read32(spp + 8);
            ctx.R14 = Memory.Read32(spp + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spp, 4);
            ctx.R13 = frameSp + 16;
            uint _dest_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_dest_, (_dest_ & 1u) == 1u);
            // A return address that differs from the one seen on entry is handled in three ways.
            // The address after the FUN_027ECC30 call re-enters at the increment. Any other
            // address 2 to 135 past the entry value throws JumpError. Everything else goes through
            // IndirectJump, then TailJump.
            if ((_dest_ & ~1u) != _LR_)
            {
                if ((_dest_ & ~1u) == 41862840u) goto lbl_L1;
                if (((_dest_ & ~1u) - 41862766u) < 134u) throw Recomp.JumpError("FUN_027EC66C", 41862896u, _dest_);
                uint _tr_ = ctx.R14;
                Recomp.IndirectJump(ctx, _dest_);
                Recomp.TailJump(ctx, _tr_, _LR_);
            }
            // Sets CPSR bit 5, the Thumb flag, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
