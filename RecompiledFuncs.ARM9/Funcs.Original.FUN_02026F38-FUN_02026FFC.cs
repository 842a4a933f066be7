/*
 * Eight small routines act on emulated ARM register state held in a RecompContext, and most of
 * them read or write fields of the memory block at 0x2128744. Some store 1 or 0 depending on
 * whether R0 is zero, some set or clear single bits of the halfword at offset 2, and some return a
 * bit or a word from that block. Two of them save R3 and R14 on the emulated stack around a call
 * to another routine. Every routine first adds fetch and memory-access cycles to Scheduler.Cycles
 * and lets HandleEvents run once the count reaches Scheduler.NextEvent, then runs its body and
 * jumps to R14 or to a popped link value. A jump to the caller's address ends the method, a jump
 * to one of the routine's own blocks re-enters its loop where it has one, a jump to any other
 * address inside the routine throws JumpError, and any other target is handed to IndirectJump and
 * TailJump. On normal exit, each routine copies bit 0 of R14 into CPSR bit 5.
 */
using RecompContext = LibRecomp.RecompContext;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
#region Original
    public static partial class Original {
        /// <summary>
        /// Stores 1 in the halfword at 0x2128744+0xA when R0 is nonzero and 0 when R0 is zero, and
        /// returns with R0 holding the base address 0x2128744. For example, R0 = 7 stores 1 and R0
        /// = 0 stores 0.
        /// </summary>
        public static void FUN_02026F38(RecompContext ctx) {
            NoteEntry(0x2026f38u);
            // This is the caller's return address with bit 0, the Thumb marker, cleared. A final
            // jump that matches it is an ordinary return, so the method finishes instead of
            // dispatching elsewhere.
            uint rawTarget_0 = ctx.R14 & ~(uint)1;
            // When a resume at 0x2026f40 is pending and TakePendingResume accepts it, the entry
            // block is skipped and the store loop runs with whatever R1 already holds.
            if (!HasPendingResume || !TakePendingResume(0x2026f40u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f20u, 3, true);
            NoteBlock(ctx, 0x2026f38u);
            // Cycles are charged before the body runs, so due scheduler events are handled before
            // this block changes any register or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x2026f38u);
            }
            // R1 starts at 1 and is replaced with 0 only in the zero branch, which turns R0 into a
            // 0-or-1 value.
            ctx.R1 = 1u;
            {
                uint cmp_a = ctx.R0;
                uint cmp_b = 0u;
                uint cmp_result = cmp_a - cmp_b;
                ctx.N = (cmp_result & 0x80000000u) != 0;
                ctx.Z = cmp_result == 0;
                // A comparison against zero always sets C and always clears V, because every
                // unsigned value is >= 0 and subtracting zero cannot overflow.
                ctx.C = cmp_a >= cmp_b;
                ctx.V = ((cmp_a ^ cmp_b) & (cmp_a ^ cmp_result) & 0x80000000u) != 0;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026f40u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f20u, 1, true);
            {
                uint mov_value = 0u;
                ctx.N = ((int)mov_value) < 0;
                ctx.Z = mov_value == 0;
                ctx.R1 = mov_value;
            }
            }
            }
            // If a return targets 0x2026f40, the store block inside this routine, the loop runs
            // the store again instead of leaving. Every other outcome breaks out of the loop or
            // leaves the method.
            while (true) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f40u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026f48u);
            ctx.R0 = 0x2128744u;
            // Only the low 16 bits of R1 are stored, which is exact for the 0 or 1 produced above.
            Write16(ctx.R0 + 0xAu, (ushort)ctx.R1);
            uint target_0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1) != 0);
            if ((target_0 & ~1u) != rawTarget_0) {
                if ((target_0 & ~1u) == 0x2026f40u) {
                    continue;
                }
                // Because the subtraction is unsigned, this is a single range test. Targets below
                // 0x2026f3a wrap around to large values, so only addresses from 0x2026f3a through
                // 0x2026f4b throw.
                if ((target_0 & ~1u) - 0x2026f3au < 0x12u) {
                    throw JumpError("FUN_02026F38", 0x2026f44u, target_0);
                }
                uint tailReturn_0 = ctx.R14;
                // A target that is neither the caller nor a block of this routine is passed to
                // IndirectJump. TailJump then receives the R14 captured just before, together with
                // the caller's address.
                IndirectJump(ctx, target_0);
                TailJump(ctx, tailReturn_0, rawTarget_0);
            }
            break;
            }
            {
                // Bit 0 of R14 is copied into CPSR bit 5, the Thumb state bit, and all other CPSR
                // bits are kept unchanged.
                uint value = ctx.CPSR & ~(uint)0x20 | (uint)((ctx.R14 & 1u) << 5);
                ctx.WriteCPSR(value, 0xFF);
            }
            return;
        }
        /// <summary>
        /// Returns bit 0 of the halfword at 0x2128744+2 in R0. A halfword of 0x0005 ANDs to 1, so
        /// R0 stays 1. A halfword of 0x0004 ANDs to 0, which sets Z and replaces R0 with 0.
        /// </summary>
        public static void FUN_02026F4C(RecompContext ctx) {
            NoteEntry(0x2026f4cu);
            uint rawTarget_1 = ctx.R14 & ~(uint)1;
            if (!HasPendingResume || !TakePendingResume(0x2026f58u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f40u, 5, true);
            NoteBlock(ctx, 0x2026f4cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x2026f4cu);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026f5cu);
            ctx.R0 = 0x2128744u;
            ctx.R1 = Halfword(ctx.R0 + 0x2u);
            // R0 serves as both mask and result: when the tested bit is set, the mask value 1 is
            // already the answer, so only the clear case needs a move.
            ctx.R0 = 1u;
            {
                uint and_a = ctx.R1;
                uint and_b = ctx.R0;
                uint and_result = and_a & and_b;
                ctx.N = (and_result & 0x80000000u) != 0;
                ctx.Z = and_result == 0;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026f58u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f40u, 1, true);
            {
                uint mov_value = 0u;
                ctx.N = ((int)mov_value) < 0;
                ctx.Z = mov_value == 0;
                ctx.R0 = mov_value;
            }
            }
            }
            // The loop body holds only the return, and a return to 0x2026f58 runs it again.
            while (true) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f40u, 1, true);
            uint target_1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_1, (target_1 & 1) != 0);
            if ((target_1 & ~1u) != rawTarget_1) {
                if ((target_1 & ~1u) == 0x2026f58u) {
                    continue;
                }
                // Only targets from 0x2026f4e through 0x2026f5f throw.
                if ((target_1 & ~1u) - 0x2026f4eu < 0x12u) {
                    throw JumpError("FUN_02026F4C", 0x2026f58u, target_1);
                }
                uint tailReturn_1 = ctx.R14;
                IndirectJump(ctx, target_1);
                TailJump(ctx, tailReturn_1, rawTarget_1);
            }
            break;
            }
            {
                uint value = ctx.CPSR & ~(uint)0x20 | (uint)((ctx.R14 & 1u) << 5);
                ctx.WriteCPSR(value, 0xFF);
            }
            return;
        }
        /// <summary>
        /// Sets or clears the bit with value 4 in the halfword at 0x2128744+2 according to R0. A
        /// nonzero R0 ORs in 4 and a zero R0 ANDs with 0xFFFB, and both paths end in one shared
        /// store block. For example, 0x0003 with R0 = 1 becomes 0x0007, and 0x0007 with R0 = 0
        /// becomes 0x0003.
        /// </summary>
        public static void FUN_02026F60(RecompContext ctx) {
            NoteEntry(0x2026f60u);
            uint rawTarget_2 = ctx.R14 & ~(uint)1;
            // nextBlock_2 chooses where the loop starts. A value of 0 means a fresh entry,
            // 0x2026f6e is the clearing block and 0x2026f76 is the shared store.
            uint nextBlock_2 = 0u;
            if (HasPendingResume) {
                if (TakePendingResume(0x2026f6eu)) {
                    nextBlock_2 = 0x2026f6eu;
                } else if (TakePendingResume(0x2026f76u)) {
                    nextBlock_2 = 0x2026f76u;
                }
            }
            // The zero test runs only on a fresh entry. A resumed call goes straight to the loop
            // at the block it took.
            if (nextBlock_2 == 0u) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f60u, 2, true);
            NoteBlock(ctx, 0x2026f60u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x2026f60u);
            }
            {
                uint cmp_a = ctx.R0;
                uint cmp_b = 0u;
                uint cmp_result = cmp_a - cmp_b;
                ctx.Z = cmp_result == 0;
                ctx.C = cmp_a >= cmp_b;
                ctx.V = ((cmp_a ^ cmp_b) & (cmp_a ^ cmp_result) & 0x80000000u) != 0;
            }
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026f6eu, true);
            nextBlock_2 = 0x2026f6eu;
            } else {
            // Nonzero path: it computes the new value here, then jumps past the clearing block to
            // the store.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f60u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026f7cu);
            ctx.R1 = 0x2128744u;
            ctx.R0 = 4u;
            ctx.R2 = Halfword(ctx.R1 + 0x2u);
            {
                uint value = ctx.R0 | ctx.R2;
                ctx.N = (value & 0x80000000u) != 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026f76u, true);
            nextBlock_2 = 0x2026f76u;
            }
            }
            while (true) {
            // When nextBlock_2 is 0x2026f76, this block is skipped and the store uses the R0 and
            // R1 left by the set path or the resumed state.
            if (nextBlock_2 == 0x2026f6eu) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f60u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026f7cu);
            ctx.R1 = 0x2128744u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026f80u);
            // 0xFFFB has every low-16 bit set except the one with value 4, so the AND clears only
            // that bit of the halfword.
            ctx.R0 = 0xFFFBu;
            ctx.R2 = Halfword(ctx.R1 + 0x2u);
            {
                uint and_result = ctx.R0 & ctx.R2;
                ctx.N = (and_result & 0x80000000u) != 0;
                ctx.Z = and_result == 0;
                ctx.R0 = and_result;
            }
            }
            // Every path that reaches this shared store must leave R1 = 0x2128744 and R0 = the new
            // value; Write16 keeps only R0's low 16 bits.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f60u, 2, true);
            Write16(ctx.R1 + 0x2u, (ushort)ctx.R0);
            uint target_2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_2, (target_2 & 1) != 0);
            if ((target_2 & ~1u) == rawTarget_2) {
                break;
            }
            // A return to either block address re-enters the loop at that block.
            nextBlock_2 = target_2 & ~1u;
            if (nextBlock_2 == 0x2026f6eu || nextBlock_2 == 0x2026f76u) {
                continue;
            }
            // Only targets from 0x2026f62 through 0x2026f83 throw.
            if (nextBlock_2 - 0x2026f62u < 0x22u) {
                throw JumpError("FUN_02026F60", 0x2026f78u, target_2);
            }
            uint tailReturn_2 = ctx.R14;
            IndirectJump(ctx, target_2);
            TailJump(ctx, tailReturn_2, rawTarget_2);
            break;
            }
            {
                uint value = ctx.CPSR & ~(uint)0x20 | (uint)((ctx.R14 & 1u) << 5);
                ctx.WriteCPSR(value, 0xFF);
            }
            return;
        }
        /// <summary>
        /// Works like FUN_02026F60 for the bit with value 2, but with the opposite sense. A zero R0
        /// ORs 2 into the halfword at 0x2128744+2, and a nonzero R0 ANDs it with 0xFFFD. For
        /// example, 0x0006 with R0 = 1 becomes 0x0004, and 0x0004 with R0 = 0 becomes 0x0006.
        /// </summary>
        public static void FUN_02026F84(RecompContext ctx) {
            NoteEntry(0x2026f84u);
            uint rawTarget_3 = ctx.R14 & ~(uint)1;
            // A value of 0 means a fresh entry, 0x2026f92 is the setting block and 0x2026f9a is
            // the shared store.
            uint nextBlock_3 = 0u;
            if (HasPendingResume) {
                if (TakePendingResume(0x2026f92u)) {
                    nextBlock_3 = 0x2026f92u;
                } else if (TakePendingResume(0x2026f9au)) {
                    nextBlock_3 = 0x2026f9au;
                }
            }
            if (nextBlock_3 == 0u) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f80u, 2, true);
            NoteBlock(ctx, 0x2026f84u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x2026f84u);
            }
            {
                uint cmp_a = ctx.R0;
                uint cmp_b = 0u;
                uint cmp_result = cmp_a - cmp_b;
                ctx.Z = cmp_result == 0;
                ctx.C = cmp_a >= cmp_b;
                ctx.V = ((cmp_a ^ cmp_b) & (cmp_a ^ cmp_result) & 0x80000000u) != 0;
            }
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026f92u, true);
            nextBlock_3 = 0x2026f92u;
            } else {
            // Nonzero path: the clearing AND is done here, then control jumps straight to the
            // store.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f80u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026fa0u);
            ctx.R1 = 0x2128744u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026fa4u);
            ctx.R0 = 0xFFFDu;
            ctx.R2 = Halfword(ctx.R1 + 0x2u);
            {
                uint and_result = ctx.R0 & ctx.R2;
                ctx.N = (and_result & 0x80000000u) != 0;
                ctx.Z = and_result == 0;
                ctx.R0 = and_result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026f9au, true);
            nextBlock_3 = 0x2026f9au;
            }
            }
            while (true) {
            // The setting block is reached when R0 was zero or when a resume at 0x2026f92 was
            // taken.
            if (nextBlock_3 == 0x2026f92u) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f80u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026fa0u);
            ctx.R1 = 0x2128744u;
            ctx.R0 = 2u;
            ctx.R2 = Halfword(ctx.R1 + 0x2u);
            {
                uint value = ctx.R0 | ctx.R2;
                ctx.N = (value & 0x80000000u) != 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026f80u, 2, true);
            Write16(ctx.R1 + 0x2u, (ushort)ctx.R0);
            uint target_3 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_3, (target_3 & 1) != 0);
            if ((target_3 & ~1u) == rawTarget_3) {
                break;
            }
            nextBlock_3 = target_3 & ~1u;
            if (nextBlock_3 == 0x2026f92u || nextBlock_3 == 0x2026f9au) {
                continue;
            }
            // Only targets from 0x2026f86 through 0x2026fa7 throw.
            if (nextBlock_3 - 0x2026f86u < 0x22u) {
                throw JumpError("FUN_02026F84", 0x2026f9cu, target_3);
            }
            uint tailReturn_3 = ctx.R14;
            IndirectJump(ctx, target_3);
            TailJump(ctx, tailReturn_3, rawTarget_3);
            break;
            }
            {
                uint value = ctx.CPSR & ~(uint)0x20 | (uint)((ctx.R14 & 1u) << 5);
                ctx.WriteCPSR(value, 0xFF);
            }
            return;
        }
        /// <summary>
        /// Calls FUN_02001B88 with R1 = 31, R2 = 0x7FFF, R3 = 63, a zero word at the top of the
        /// stack, and R0 cut to 16 bits by storing it at 0x2128744+0xC and reading it back. For
        /// example, R0 = 0x12345 reaches the callee as 0x2345. R3 and the link value are saved
        /// around the call.
        /// </summary>
        public static void FUN_02026FA8(RecompContext ctx) {
            NoteEntry(0x2026fa8u);
            uint rawTarget_4 = ctx.R14 & ~(uint)1;
            if (!HasPendingResume || !TakePendingResume(0x2026fbeu)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026fa0u, 11, true);
            NoteBlock(ctx, 0x2026fa8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x2026fa8u);
            }
            {
                // Pushes R3 at the lower address and R14 above it, then lowers SP by 8. The
                // SequentialSaving amount is subtracted from the cycle count for the two
                // back-to-back stores.
                uint push_addr = ctx.R13 - 0x00000008u;
                Write32(push_addr, ctx.R3);
                Write32(push_addr + 0x00000004u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_addr, 2, true);
                ctx.R13 = ctx.R13 - 0x00000008u;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026fc0u);
            ctx.R1 = 0x2128744u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026fc4u);
            ctx.R2 = 0x7FFFu;
            Write16(ctx.R1 + 0xCu, (ushort)ctx.R0);
            ctx.R0 = 0u;
            // The saved R3 slot at [SP] is overwritten with zero. The callee therefore sees 0
            // there, and the pop later restores R3 from this slot rather than from its value on
            // entry.
            Write32(ctx.R13 + 0x0u, ctx.R0);
            ctx.R0 = Halfword(ctx.R1 + 0xCu);
            ctx.R1 = 31u;
            {
                uint mov_value = 63u;
                ctx.N = ((int)mov_value) < 0;
                ctx.Z = mov_value == 0;
                ctx.R3 = mov_value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2001b88u, true);
            // Bit 0 is set in the link value 0x2026fbf, which marks a Thumb return to 0x2026fbe.
            ctx.R14 = 0x2026fbf;
            PushActiveCall(0x2026fbeu);
            Funcs.FUN_02001B88(ctx);
            PopActiveCall();
            // If unwinding is under way and TryResumeAt does not accept 0x2026fbe, the method
            // leaves at once without popping the stack.
            if (IsUnwinding && !TryResumeAt(0x2026fbeu)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2026fa0u, 1, true);
            {
                uint pop_addr = ctx.R13;
                // Reads R3 from [SP] and the return address from [SP+4], then raises SP by 8,
                // undoing the push.
                uint pop_r0 = pop_addr;
                ctx.R3 = Read32(pop_r0);
                {
                    uint pop_r1 = Read32(pop_r0 + 0x00000004u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_r0, 2, false);
                    ctx.R13 = ctx.R13 + 0x00000008u;
                    uint target_4 = pop_r1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_4, (target_4 & 1) != 0);
                    if ((target_4 & ~1u) != rawTarget_4) {
                        // Only targets from 0x2026faa through 0x2026fc7 throw.
                        if ((target_4 & ~1u) - 0x2026faau < 0x1eu) {
                            throw JumpError("FUN_02026FA8", 0x2026fbeu, target_4);
                        }
                        uint tailReturn_4 = ctx.R14;
                        IndirectJump(ctx, target_4);
                        TailJump(ctx, tailReturn_4, rawTarget_4);
                    }
                }
            }
            {
                uint value = ctx.CPSR & ~(uint)0x20 | (uint)((ctx.R14 & 1u) << 5);
                ctx.WriteCPSR(value, 0xFF);
            }
            return;
        }
        /// <summary>
        /// Stores a 32-bit value at 0x2128744+0x10: 1 when R0 is nonzero and 0 when R0 is zero. R0
        /// ends as the base address, and the shape matches FUN_02026F38 except for the word-sized
        /// store.
        /// </summary>
        public static void FUN_02026FC8(RecompContext ctx) {
            NoteEntry(0x2026fc8u);
            uint rawTarget_5 = ctx.R14 & ~(uint)1;
            if (!HasPendingResume || !TakePendingResume(0x2026fd0u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026fc0u, 3, true);
            NoteBlock(ctx, 0x2026fc8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x2026fc8u);
            }
            ctx.R1 = 1u;
            {
                uint cmp_a = ctx.R0;
                uint cmp_b = 0u;
                uint cmp_result = cmp_a - cmp_b;
                ctx.N = (cmp_result & 0x80000000u) != 0;
                ctx.Z = cmp_result == 0;
                ctx.C = cmp_a >= cmp_b;
                ctx.V = ((cmp_a ^ cmp_b) & (cmp_a ^ cmp_result) & 0x80000000u) != 0;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026fd0u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026fc0u, 1, true);
            {
                uint mov_value = 0u;
                ctx.N = ((int)mov_value) < 0;
                ctx.Z = mov_value == 0;
                ctx.R1 = mov_value;
            }
            }
            }
            while (true) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026fc0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026fd8u);
            ctx.R0 = 0x2128744u;
            Write32(ctx.R0 + 0x10u, ctx.R1);
            uint target_5 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_5, (target_5 & 1) != 0);
            if ((target_5 & ~1u) != rawTarget_5) {
                if ((target_5 & ~1u) == 0x2026fd0u) {
                    continue;
                }
                // Only targets from 0x2026fca through 0x2026fdb throw.
                if ((target_5 & ~1u) - 0x2026fcau < 0x12u) {
                    throw JumpError("FUN_02026FC8", 0x2026fd4u, target_5);
                }
                uint tailReturn_5 = ctx.R14;
                IndirectJump(ctx, target_5);
                TailJump(ctx, tailReturn_5, rawTarget_5);
            }
            break;
            }
            {
                uint value = ctx.CPSR & ~(uint)0x20 | (uint)((ctx.R14 & 1u) << 5);
                ctx.WriteCPSR(value, 0xFF);
            }
            return;
        }
        /// <summary>
        /// When the halfword at 0x2128744+8 is zero, takes an index from the word at
        /// 0x2128744+0x4C, loads a function address from a table at 0x20E2B40 with a 16-byte
        /// stride, and calls it. When the halfword is nonzero, it returns without calling. R3 and
        /// the link value are kept on the stack across the call.
        /// </summary>
        public static void FUN_02026FDC(RecompContext ctx) {
            NoteEntry(0x2026fdcu);
            uint rawTarget_6 = ctx.R14 & ~(uint)1;
            if (!HasPendingResume || !TakePendingResume(0x2026ff0u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026fc0u, 2, true) + CPUTiming.FetchCycles(0x2026fe0u, 3, true);
            NoteBlock(ctx, 0x2026fdcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x2026fdcu);
            }
            {
                uint push_addr = ctx.R13 - 0x00000008u;
                Write32(push_addr, ctx.R3);
                Write32(push_addr + 0x00000004u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_addr, 2, true);
                ctx.R13 = ctx.R13 - 0x00000008u;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026ff4u);
            ctx.R0 = 0x2128744u;
            ctx.R1 = Halfword(ctx.R0 + 0x8u);
            {
                uint cmp_a = ctx.R1;
                uint cmp_b = 0u;
                uint cmp_result = cmp_a - cmp_b;
                ctx.N = (cmp_result & 0x80000000u) != 0;
                ctx.Z = cmp_result == 0;
                ctx.C = cmp_a >= cmp_b;
                ctx.V = ((cmp_a ^ cmp_b) & (cmp_a ^ cmp_result) & 0x80000000u) != 0;
            }
            // A nonzero halfword skips the call and goes straight to the pop at 0x2026ff0.
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026ff0u, true);
            } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026fe0u, 5, true);
            ctx.R0 = Word(ctx.R0 + 0x4Cu);
            {
                // Shifting left by 4 multiplies the index by 16 and drops its top four bits, and C
                // receives bit 28, the last bit shifted out. For example, index 3 gives offset
                // 0x30, so the word at 0x20E2B70 is loaded.
                uint value = ctx.R0 << 4;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.C = ((ctx.R0 >> 28) & 1) != 0;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2026ff8u);
            ctx.R0 = 0x20E2B40u;
            ctx.R0 = Word(ctx.R0 + ctx.R1);
            ctx.R14 = 0x2026ff1;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R0, (ctx.R0 & 1) != 0);
            ctx.R14 = 0x2026ff1;
            // LookupFunc maps the loaded address to a method, which is invoked with the same
            // context. Its link value 0x2026ff1 gives a Thumb return to the pop block.
            LookupFunc(ctx.R0).Invoke(ctx);
            // If unwinding is under way and TryResumeAt does not accept 0x2026ff0, the method
            // leaves before popping.
            if (IsUnwinding && !TryResumeAt(0x2026ff0u)) return;
            }
            }
            // If the popped return address is 0x2026ff0, the loop runs the pop block again on the
            // next two stack words.
            while (true) {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2026fe0u, 1, true);
            {
                uint pop_addr = ctx.R13;
                uint pop_r0 = pop_addr;
                ctx.R3 = Read32(pop_r0);
                {
                    uint pop_r1 = Read32(pop_r0 + 0x00000004u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_r0, 2, false);
                    ctx.R13 = ctx.R13 + 0x00000008u;
                    uint target_6 = pop_r1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_6, (target_6 & 1) != 0);
                    if ((target_6 & ~1u) != rawTarget_6) {
                        if ((target_6 & ~1u) == 0x2026ff0u) {
                            continue;
                        }
                        // Only targets from 0x2026fde through 0x2026ffb throw.
                        if ((target_6 & ~1u) - 0x2026fdeu < 0x1eu) {
                            throw JumpError("FUN_02026FDC", 0x2026ff0u, target_6);
                        }
                        uint tailReturn_6 = ctx.R14;
                        IndirectJump(ctx, target_6);
                        TailJump(ctx, tailReturn_6, rawTarget_6);
                    }
                }
            }
            break;
            }
            {
                uint value = ctx.CPSR & ~(uint)0x20 | (uint)((ctx.R14 & 1u) << 5);
                ctx.WriteCPSR(value, 0xFF);
            }
            return;
        }
        /// <summary>
        /// Returns the word at 0x2128744+0x14 in R0. It uses no stack, no loop and no resume point.
        /// </summary>
        public static void FUN_02026FFC(RecompContext ctx) {
            NoteEntry(0x2026ffcu);
            uint rawTarget_7 = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2026fe0u, 2, true) + CPUTiming.FetchCycles(0x2027000u, 1, true);
            NoteBlock(ctx, 0x2026ffcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x2026ffcu);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2027004u);
            ctx.R0 = 0x2128744u;
            ctx.R0 = Word(ctx.R0 + 0x14u);
            {
                uint target_7 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_7, (target_7 & 1) != 0);
                if ((target_7 & ~1u) != rawTarget_7) {
                    // Only targets from 0x2026ffe through 0x2027007 throw.
                    if ((target_7 & ~1u) - 0x2026ffeu < 0xau) {
                        throw JumpError("FUN_02026FFC", 0x2027000u, target_7);
                    }
                    uint tailReturn_7 = ctx.R14;
                    IndirectJump(ctx, target_7);
                    TailJump(ctx, tailReturn_7, rawTarget_7);
                }
            }
            {
                uint value = ctx.CPSR & ~(uint)0x20 | (uint)((ctx.R14 & 1u) << 5);
                ctx.WriteCPSR(value, 0xFF);
            }
            return;
        }
    }
#endregion
}
