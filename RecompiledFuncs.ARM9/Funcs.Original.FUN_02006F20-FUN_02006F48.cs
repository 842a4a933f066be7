/*
 * Executes two guest ARM9 Thumb routines against a shared RecompContext, with registers, flags,
 * stack memory and the cycle counter all held in that context. FUN_02006F20 saves R4–R6 and LR,
 * reads three words from the structure at R0, makes three calls, then restores the registers and
 * returns. FUN_02006F48 copies a word from a fixed address and a word from R1+24 into the two
 * words at R0. Each method checks at its end whether the saved return address still matches the
 * caller's LR, and if not it leaves through Recomp's indirect and tail jump path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02006F20(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02006f20u);
            // The entry LR with its Thumb bit cleared, so it can be compared at exit with the
            // popped return address, whose bit 0 may be set.
            uint r14Thumb_33582880 = ctx.R14 & ~1u;
            // When resuming after an unwind, control skips straight to the point just after the
            // matching call site and does not run the prologue again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02006f32u)) goto pendingLabel_33582898;
                if (Recomp.TakePendingResume(0x02006f3au)) goto pendingLabel_33582906;
                if (Recomp.TakePendingResume(0x02006f44u)) goto pendingLabel_33582916;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006f20u, 9, true);
            Recomp.NoteBlock(ctx, 0x02006f20u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006f20u);
            uint r13_33582880 = ctx.R13;
            uint r13_33582910 = r13_33582880 - 16;
            Memory.Write32(r13_33582910, ctx.R4);
            Memory.Write32(r13_33582910 + 4, ctx.R5);
            Memory.Write32(r13_33582910 + 8, ctx.R6);
            Memory.Write32(r13_33582910 + 12, ctx.R14);
            // The four stores are one multi-word push, so the cycles saved by sequential access
            // are taken back off.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_33582910, 4, true);
            ctx.R13 = r13_33582880 - 16;
            ctx.R4 = Word(ctx.R0 + 4);
            ctx.R5 = Word(ctx.R0 + 8);
            ctx.R0 = Word(ctx.R0 + 12);
            // R6 holds the words at R0+8 and R0+12 added together. For 0x20 and 0x40, R6 is 0x60.
            ctx.R6 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R4;
            uint rn_33582900 = ctx.R6;
            uint op2_33582900 = 0;
            uint rd_33582900 = rn_33582900 + op2_33582900;
            // Adding zero copies R6 into R1. N and Z follow that value, and C and V always end up
            // cleared.
            ctx.N = (int)rd_33582900 < 0;
            ctx.Z = rd_33582900 == 0;
            ctx.C = rd_33582900 < rn_33582900;
            ctx.V = (int)((rn_33582900 ^ rd_33582900) & (op2_33582900 ^ rd_33582900)) < 0;
            ctx.R1 = rd_33582900;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003bf4u, false);
            // The return address has bit 0 set so the callee returns in Thumb state.
            ctx.R14 = 0x02006f33u;
            Recomp.PushActiveCall(0x02006f32u);
            Funcs.FUN_02003BF4(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it does not target this call site, this frame
            // returns and the unwind goes on to outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006f32u)) return;
        pendingLabel_33582898:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006f20u, 4, true);
            ctx.R0 = ctx.R4;
            uint rn_33582910 = ctx.R6;
            uint op2_33582910 = 0;
            uint rd_33582910 = rn_33582910 + op2_33582910;
            ctx.N = (int)rd_33582910 < 0;
            ctx.Z = rd_33582910 == 0;
            ctx.C = rd_33582910 < rn_33582910;
            ctx.V = (int)((rn_33582910 ^ rd_33582910) & (op2_33582910 ^ rd_33582910)) < 0;
            ctx.R1 = rd_33582910;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003b80u, false);
            ctx.R14 = 0x02006f3bu;
            Recomp.PushActiveCall(0x02006f3au);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006f3au)) return;
        pendingLabel_33582906:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006f20u, 3, true) + CPUTiming.FetchCycles(0x02006f40u, 2, true);
            // The arguments for the third call are R0 = word at +4 plus word at +8, R1 = 0, and R2
            // = R6 − R5, which is the word loaded from R0+12. With 0x1000, 0x20 and 0x40 this
            // gives R0=0x1020 and R2=0x40.
            ctx.R0 = ctx.R4 + ctx.R5;
            ctx.R1 = 0;
            uint rn_33582920 = ctx.R6;
            uint op2_33582920 = ctx.R5;
            uint rd_33582920 = rn_33582920 - op2_33582920;
            ctx.N = (int)rd_33582920 < 0;
            ctx.Z = rd_33582920 == 0;
            // For subtraction, C is set when no borrow happens, meaning R6 ≥ R5.
            ctx.C = rn_33582920 >= op2_33582920;
            ctx.V = (int)((rn_33582920 ^ op2_33582920) & (rn_33582920 ^ rd_33582920)) < 0;
            ctx.R2 = rd_33582920;
            // This call adds a fixed 2 cycles and does not use JumpCycles.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02006f45u;
            Recomp.PushActiveCall(0x02006f44u);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006f44u)) return;
        pendingLabel_33582916:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02006f40u, 1, true);
            uint r13_33582920 = ctx.R13;
            uint r13_33582928 = r13_33582920;
            ctx.R4 = Memory.Read32(r13_33582928);
            ctx.R5 = Memory.Read32(r13_33582928 + 4);
            ctx.R6 = Memory.Read32(r13_33582928 + 8);
            uint r14_33582920 = Memory.Read32(r13_33582928 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_33582928, 4, false);
            // Undoes the 16-byte reservation from the prologue.
            ctx.R13 = r13_33582920 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_33582920, (r14_33582920 & 1) != 0);
            uint jmp_r14_33582920 = r14_33582920 & ~1u;
            if (jmp_r14_33582920 != r14Thumb_33582880)
            {
                // A changed return address that lands inside this routine's own range cannot be
                // handled and raises an error.
                if (jmp_r14_33582920 is >= 0x02006f22u and <= 0x02006f44u)
                {
                    throw Recomp.JumpError("FUN_02006F20", 0x02006f44u, r14_33582920);
                }
                // LR is saved before the indirect jump so that TailJump can continue from the
                // caller's original frame.
                uint tailJmp_33582920SavedLR = ctx.R14;
                Recomp.IndirectJump(ctx, r14_33582920);
                Recomp.TailJump(ctx, tailJmp_33582920SavedLR, r14Thumb_33582880);
            }
            // Bit 5 (T) of CPSR is taken from bit 0 of the return address, and the 0xFF mask limits
            // the write to the control byte.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((r14_33582920 & 1u) << 5), 0xFFu);
        }

        /// <summary>
        /// R13 drops by 8 and later rises by 8, so the stack pointer is balanced on exit.
        /// </summary>
        public static void FUN_02006F48(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02006f48u);
            uint r14Thumb_33582920 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006f40u, 10, true);
            Recomp.NoteBlock(ctx, 0x02006f48u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006f48u);
            ctx.R13 = ctx.R13 - 8;
            // The constant address load is charged as a word read.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02006f5cu);
            ctx.R2 = 0x02115bfcu;
            ctx.R1 = Word(ctx.R1 + 24);
            // R2 now holds the contents of the fixed address, not the address itself.
            ctx.R2 = Word(ctx.R2);
            // The pair is first written to the scratch stack slots, with R2 at SP and R1 at SP+4,
            // and then to [R0] and [R0+4] in the same order.
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Memory.Write32(ctx.R13, ctx.R2);
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            ctx.R13 = ctx.R13 + 8;
            uint r14_33582920 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_33582920, (r14_33582920 & 1) != 0);
            uint jmp_r14_33582920 = r14_33582920 & ~1u;
            if (jmp_r14_33582920 != r14Thumb_33582920)
            {
                if (jmp_r14_33582920 is >= 0x02006f4au and <= 0x02006f5eu)
                {
                    throw Recomp.JumpError("FUN_02006F48", 0x02006f5au, r14_33582920);
                }
                uint tailJmp_33582928SavedLR = ctx.R14;
                Recomp.IndirectJump(ctx, r14_33582920);
                Recomp.TailJump(ctx, tailJmp_33582928SavedLR, r14Thumb_33582920);
            }
            // Unlike FUN_02006F20, the Thumb bit here comes from ctx.R14, which may have been
            // changed by the tail-jump path.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 0xFFu);
        }
    }
}
