/*
 * Four routines that run ARM9 code against the shared RecompContext registers and flags and the
 * emulated Memory. Each adds estimated cycle costs to the shared Cycles counter and calls
 * HandleEvents once it reaches NextEvent. Each saves registers to the stack at R13 on entry and
 * restores them on return. A return address that differs from the caller's goes through
 * IndirectJump and TailJump, or throws JumpError if it points back inside the routine. Calls are
 * wrapped in PushActiveCall and PopActiveCall so an unwind can stop or resume at a recorded return
 * point; the last two routines copy a 28-byte block between R0's buffer and a fixed area near
 * 0x4000290.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using Memory = NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_02006D38 with R0 unchanged, R1 set to a fixed address, R2 set to the incoming
        /// R1 and R3 set to incoming R1 + R2, with 0xffff on the stack top. For example, R1 = 0x100
        /// and R2 = 0x20 reach the callee as R2 = 0x100 and R3 = 0x120.
        /// </summary>
        public static void FUN_020080F0(RecompContext ctx)
        {
            NoteEntry(0x20080f0);
            // The caller's return address with bit 0 cleared; the exit compares the popped address
            // against it to tell a plain return from a redirected one.
            uint lr0 = ctx.R14 & ~1u;
            // When resuming at 0x2008106, the prologue and call are skipped and only the epilogue
            // runs, which depends on the frame pushed earlier still being on the stack.
            if (!HasPendingResume || !TakePendingResume(0x2008106)) {
            Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x20080e0, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008100, 3, true);
            NoteBlock(ctx, 0x20080f0);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x20080f0);
            // Pushes R3, R4 and R14 as a 12-byte frame, lowest address first; SequentialSaving
            // takes back part of the cost already charged for the burst of sequential stores.
            uint sp_4 = ctx.R13;
            uint sp1 = sp_4 - 12u;
            Memory.Write32(sp1, ctx.R3);
            Memory.Write32(sp1 + 4u, ctx.R4);
            Memory.Write32(sp1 + 8u, ctx.R14);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(sp1, 3, true);
            ctx.R13 = sp_4 - 12u;
            // One more word below the frame holds 0xffff at the stack top for the duration of the
            // call.
            ctx.R13 -= 0x4u;
            ctx.R4 = ctx.R1;
            Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x200810c);
            ctx.R1 = 0xffffu;
            ctx.R3 = ctx.R2;
            Memory.Write32(ctx.R13, ctx.R1);
            Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2008110);
            ctx.R1 = 0x2115c20u;
            ctx.R2 = ctx.R4;
            uint v1 = ctx.R4;
            uint v2 = ctx.R3;
            // ADDS flags: C is set when the sum wraps below v1, and V when both operands share a
            // sign the sum lacks; 0x7fffffff + 1 gives N=1, V=1, C=0.
            uint rd1 = v1 + v2;
            ctx.N = (int)rd1 < 0;
            ctx.Z = rd1 == 0;
            ctx.C = rd1 < v1;
            ctx.V = (int)((v1 ^ rd1) & (v2 ^ rd1)) < 0;
            ctx.R3 = rd1;
            Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x2006d38, true);
            // Bit 0 set in the return address marks Thumb state for the callee's return.
            ctx.R14 = 0x2008107;
            PushActiveCall(0x2008106);
            Funcs.FUN_02006D38(ctx);
            PopActiveCall();
            // During an unwind that does not target this return point, the routine exits at once
            // and leaves its frame on the stack.
            if (IsUnwinding && !TryResumeAt(0x2008106)) return;
            }
            // Drops the extra word, then pops R3, R4 and the saved return address, releasing the
            // 12-byte frame.
            Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008100, 2, true);
            ctx.R13 += 0x4u;
            uint sp11 = ctx.R13;
            uint lr_opp_15_1 = sp11;
            ctx.R3 = Memory.Read32(lr_opp_15_1);
            ctx.R4 = Memory.Read32(lr_opp_15_1 + 4u);
            uint pc_opp_17_1 = Memory.Read32(lr_opp_15_1 + 8u);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(lr_opp_15_1, 3, false);
            ctx.R13 = sp11 + 0xcu;
            Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(pc_opp_17_1, (pc_opp_17_1 & 1u) != 0);
            // The unsigned subtraction makes addresses below 0x20080f2 wrap to large values, so
            // only 0x20080f2 through 0x2008113 count as a jump back into this routine.
            if ((pc_opp_17_1 & ~1u) != lr0) {
                if ((pc_opp_17_1 & ~1u) - 0x20080f2u < 0x22u) throw JumpError("FUN_020080F0", 0x2008108, pc_opp_17_1);
                uint tail_target = ctx.R14;
                IndirectJump(ctx, pc_opp_17_1);
                TailJump(ctx, tail_target, lr0);
            }
            // Sets CPSR bit 5 from bit 0 of the popped address: an odd address leaves Thumb state
            // on and an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc_opp_17_1 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Treats the word at 0x2115c7c as a guard. When it is zero, the routine writes 1 to it and
        /// calls FUN_02007FF0, then FUN_02006EC4; when it is nonzero, both calls are skipped.
        /// Because the guard is set before the calls, re-entering during them skips the work.
        /// </summary>
        public static void FUN_02008114(RecompContext ctx)
        {
            NoteEntry(0x2008114);
            uint lr0 = ctx.R14 & ~1u;
            // Each resume address is a return point after one of the two calls, so a resumed
            // unwind continues from there.
            if (HasPendingResume) {
                if (TakePendingResume(0x2008126)) goto L0;
                if (TakePendingResume(0x200812a)) goto L1;
            }
            Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008100, 5, true);
            NoteBlock(ctx, 0x2008114);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x2008114);
            uint sp_4 = ctx.R13;
            uint sp1 = sp_4 - 8u;
            Memory.Write32(sp1, ctx.R3);
            Memory.Write32(sp1 + 4u, ctx.R14);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(sp1, 2, true);
            ctx.R13 = sp_4 - 8u;
            Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x200812c);
            ctx.R1 = 0x2115c7cu;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            uint v1 = ctx.R2;
            uint v2 = 0x0u;
            // Compare with zero; only Z is consumed by the branch that follows.
            uint rd1 = v1 - v2;
            ctx.N = (int)rd1 < 0;
            ctx.Z = rd1 == 0;
            ctx.C = v1 >= v2;
            ctx.V = (int)((v1 ^ v2) & (v1 ^ rd1)) < 0;
            if (!(ctx.Z)) {
                Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x200812a, true);
                goto L1;
            }
            Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008100, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008120, 3, true);
            uint rd2 = 0x1u;
            ctx.N = (int)rd2 < 0;
            ctx.Z = rd2 == 0;
            ctx.R2 = rd2;
            // The guard is written before the first call, not after the second.
            Memory.Write32(ctx.R1, ctx.R2);
            Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x2007ff0, true);
            ctx.R14 = 0x2008127;
            PushActiveCall(0x2008126);
            Funcs.FUN_02007FF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2008126)) return;
            L0: ;
            Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008120, 2, true);
            Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2006ec4, true);
            ctx.R14 = 0x200812b;
            PushActiveCall(0x200812a);
            Funcs.FUN_02006EC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x200812a)) return;
            L1: ;
            uint pc_opp_17_1;
            // If the popped address equals 0x200812a, the epilogue runs again and pops the next 8
            // bytes as another frame of this routine.
            for (;;) {
            Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008120, 1, true);
            uint sp11 = ctx.R13;
            uint lr_opp_15_1 = sp11;
            ctx.R3 = Memory.Read32(lr_opp_15_1);
            pc_opp_17_1 = Memory.Read32(lr_opp_15_1 + 4u);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(lr_opp_15_1, 2, false);
            ctx.R13 = sp11 + 0x8u;
            Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(pc_opp_17_1, (pc_opp_17_1 & 1u) != 0);
            if ((pc_opp_17_1 & ~1u) != lr0) {
                if ((pc_opp_17_1 & ~1u) == 0x200812au) continue;
                // Addresses 0x2008116 through 0x200812f, other than the handled 0x200812a, are
                // treated as jumps back into this routine.
                if ((pc_opp_17_1 & ~1u) - 0x2008116u < 0x1au) throw JumpError("FUN_02008114", 0x200812a, pc_opp_17_1);
                uint tail_target = ctx.R14;
                IndirectJump(ctx, pc_opp_17_1);
                TailJump(ctx, tail_target, lr0);
            }
            break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc_opp_17_1 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Copies 16 bytes from 0x4000290 and 8 bytes from 0x40002b8 into the buffer at R0. It then
        /// appends bits 0-1 of the halfword at 0x4000280 and bit 0 of the halfword at 0x40002b0,
        /// giving 28 bytes: 16, then 8, then halfwords at +24 and +26.
        /// </summary>
        public static void FUN_02008130(RecompContext ctx)
        {
            NoteEntry(0x2008130);
            uint lr0 = ctx.R14 & ~1u;
            Cycles += (long)3 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008120, 4, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008140, 8, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008160, 3, false);
            NoteBlock(ctx, 0x2008130);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x2008130);
            Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x200816c);
            ctx.R1 = 0x4000290u;
            uint sp_4 = ctx.R13;
            // R4 is pushed because the four-word copy uses it as a transfer register; it is
            // reloaded just before return.
            Memory.Write32(sp_4 - 4u, ctx.R4);
            ctx.R13 = sp_4 - 4u;
            uint lr_opp_16_1 = ctx.R1;
            ctx.R2 = Memory.Read32(lr_opp_16_1);
            ctx.R3 = Memory.Read32(lr_opp_16_1 + 4u);
            ctx.R4 = Memory.Read32(lr_opp_16_1 + 8u);
            ctx.R12 = Memory.Read32(lr_opp_16_1 + 12u);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(lr_opp_16_1, 4, false);
            uint sp_10 = ctx.R0;
            uint sp2 = sp_10;
            Memory.Write32(sp2, ctx.R2);
            Memory.Write32(sp2 + 4u, ctx.R3);
            Memory.Write32(sp2 + 8u, ctx.R4);
            Memory.Write32(sp2 + 12u, ctx.R12);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(sp2, 4, true);
            // R0 advances past the stored words, as a writeback store would, so the next block is
            // appended.
            ctx.R0 = sp_10 + 0x10u;
            // R1 - 0x10 is 0x4000280, and R1 + 0x28 below is 0x40002b8.
            ctx.R12 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 - 0x10u);
            ctx.R1 = ctx.R1 + 0x28u;
            uint lr_opp_25_1 = ctx.R1;
            ctx.R2 = Memory.Read32(lr_opp_25_1);
            ctx.R3 = Memory.Read32(lr_opp_25_1 + 4u);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(lr_opp_25_1, 2, false);
            uint sp_32 = ctx.R0;
            uint lr_opp_28_1 = sp_32;
            Memory.Write32(lr_opp_28_1, ctx.R2);
            Memory.Write32(lr_opp_28_1 + 4u, ctx.R3);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(lr_opp_28_1, 2, true);
            ctx.R0 = sp_32 + 0x8u;
            // A halfword of 0x8002 read from 0x4000280 is stored as 2.
            ctx.R12 = ctx.R12 & 0x3u;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 - 0x8u);
            Memory.Write16(ctx.R0, (ushort)ctx.R12);
            ctx.R2 = ctx.R2 & 0x1u;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R2);
            uint sp_44 = ctx.R13;
            uint lr_opp_36_1 = sp_44;
            ctx.R4 = Memory.Read32(lr_opp_36_1);
            ctx.R13 = sp_44 + 0x4u;
            // The return target comes from R14 here, not from the stack.
            uint pc_opp_19_28 = ctx.R14;
            Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(pc_opp_19_28, (pc_opp_19_28 & 1u) != 0);
            if ((pc_opp_19_28 & ~1u) != lr0) {
                // Catches targets from 0x2008132 through 0x200816f.
                if ((pc_opp_19_28 & ~1u) - 0x2008132u < 0x3eu) throw JumpError("FUN_02008130", 0x2008168, pc_opp_19_28);
                uint tail_target = ctx.R14;
                IndirectJump(ctx, pc_opp_19_28);
                TailJump(ctx, tail_target, lr0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Writes the 28-byte layout at R0 back to the fixed area. The first 16 bytes go to
        /// 0x4000290, the halfwords at R0+0x18 and R0+0x1a go unmasked to 0x4000280 and 0x40002b0,
        /// and the 8 bytes at R0+0x10 go to 0x40002b8.
        /// </summary>
        public static void FUN_02008170(RecompContext ctx)
        {
            NoteEntry(0x2008170);
            uint lr0 = ctx.R14 & ~1u;
            Cycles += (long)3 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008160, 4, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2008180, 8, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20081a0, 2, false);
            NoteBlock(ctx, 0x2008170);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x2008170);
            uint sp_4 = ctx.R13;
            Memory.Write32(sp_4 - 4u, ctx.R4);
            ctx.R13 = sp_4 - 4u;
            Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20081a8);
            ctx.R1 = 0x4000290u;
            // The four-word read does not advance R0, so the halfword offsets below are still
            // measured from the buffer start.
            uint lr_opp_16_1 = ctx.R0;
            ctx.R2 = Memory.Read32(lr_opp_16_1);
            ctx.R3 = Memory.Read32(lr_opp_16_1 + 4u);
            ctx.R4 = Memory.Read32(lr_opp_16_1 + 8u);
            ctx.R12 = Memory.Read32(lr_opp_16_1 + 12u);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(lr_opp_16_1, 4, false);
            uint sp_10 = ctx.R1;
            uint sp2 = sp_10;
            Memory.Write32(sp2, ctx.R2);
            Memory.Write32(sp2 + 4u, ctx.R3);
            Memory.Write32(sp2 + 8u, ctx.R4);
            Memory.Write32(sp2 + 12u, ctx.R12);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(sp2, 4, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x18u);
            ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x1au);
            Memory.Write16(ctx.R1 - 0x10u, (ushort)ctx.R2);
            // R1 + 0x20 is 0x40002b0; these halfwords are written before the 8-byte block at
            // 0x40002b8.
            Memory.Write16(ctx.R1 + 0x20u, (ushort)ctx.R3);
            ctx.R0 = ctx.R0 + 0x10u;
            ctx.R1 = ctx.R1 + 0x28u;
            uint lr_opp_36_1 = ctx.R0;
            ctx.R2 = Memory.Read32(lr_opp_36_1);
            ctx.R3 = Memory.Read32(lr_opp_36_1 + 4u);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(lr_opp_36_1, 2, false);
            uint sp_52 = ctx.R1;
            uint lr_opp_40_1 = sp_52;
            Memory.Write32(lr_opp_40_1, ctx.R2);
            Memory.Write32(lr_opp_40_1 + 4u, ctx.R3);
            Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(lr_opp_40_1, 2, true);
            uint sp_64 = ctx.R13;
            uint lr_opp_43_1 = sp_64;
            ctx.R4 = Memory.Read32(lr_opp_43_1);
            ctx.R13 = sp_64 + 0x4u;
            uint pc_opp_25_43 = ctx.R14;
            Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(pc_opp_25_43, (pc_opp_25_43 & 1u) != 0);
            if ((pc_opp_25_43 & ~1u) != lr0) {
                // Catches targets from 0x2008172 through 0x20081ab.
                if ((pc_opp_25_43 & ~1u) - 0x2008172u < 0x3au) throw JumpError("FUN_02008170", 0x20081a4, pc_opp_25_43);
                uint tail_target = ctx.R14;
                IndirectJump(ctx, pc_opp_25_43);
                TailJump(ctx, tail_target, lr0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
