/*
 * Runs one guest Thumb routine against the CPU context. It saves R3, R4, R5 and LR in a 16-byte
 * frame on the guest stack, then reads the word at R0+4. If that word is at least 0x06000000, it
 * calls a function pointer taken from word 4 of the structure at R0+0x18, passing R0+4. Otherwise
 * it calls FUN_01FF9814 and then FUN_02058A74. Labels L0 to L3 mark each call's return point so a
 * pending resume can re-enter partway through, and every block adds its cycle cost to the
 * scheduler.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTR = NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020251DC(RecompContext ctx)
        {
            NoteEntry(0x20251dcu);
            // Bit 0 is cleared so the popped return address can be compared with the entry LR
            // whatever its Thumb bit.
            uint local_LR = (uint)ctx.R14 & ~1u;
            // A pending resume jumps straight to the label after the matching call site and skips
            // the prologue, so the frame pushed earlier must still be at R13.
            if (HasPendingResume) {
                if (TakePendingResume(0x20251f2u)) goto L0;
                if (TakePendingResume(0x20251f4u)) goto L1;
                if (TakePendingResume(0x2025210u)) goto L2;
                if (TakePendingResume(0x2025216u)) goto L3;
            }
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20251c0u, 2, true) + CPUTiming.FetchCycles(0x20251e0u, 5, true);
            NoteBlock(ctx, 0x20251dcu);
            // Pending scheduler events run once the accumulated cycles reach the next event time,
            // before any guest memory is written.
            if (NTR.Scheduler.Cycles >= NTR.Scheduler.NextEvent) HandleEvents(ctx, 0x20251dcu);
            
            uint stackPtr = (uint)ctx.R13;
            uint frameAddr = stackPtr - 16;
            // The frame holds R3 at R13-16, R4 at -12, R5 at -8 and LR at -4, and both epilogues
            // read it back in this order.
            NTR.Memory.Write32(frameAddr, (uint)ctx.R3);
            NTR.Memory.Write32(frameAddr + 4, (uint)ctx.R4);
            NTR.Memory.Write32(frameAddr + 8, (uint)ctx.R5);
            NTR.Memory.Write32(frameAddr + 12, (uint)ctx.R14);
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddr, 4, true);
            
            ctx.R13 = stackPtr - 16;
            // R4 keeps the incoming structure pointer across both calls because its old value is
            // saved in the frame.
            ctx.R4 = ctx.R0;
            ctx.R0 = 6;
            ctx.R2 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = ctx.R0 << 24;
            // The compare is unsigned: for example, 0x06000010 takes the indirect call and
            // 0x05FFFFFF takes the else path.
            ctx.C = ctx.R2 >= ctx.R0;
            if (ctx.C) {
                NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20251e0u, 4, true);
                ctx.R2 = Loads.Word(ctx.R4 + 0x18u);
                uint r4_val = (uint)ctx.R4;
                uint imm = 4;
                uint result = r4_val + imm;
                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < r4_val; ctx.V = (int)((r4_val ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
                ctx.R2 = Loads.Word(ctx.R2 + 4);
                uint addr_242 = (uint)ctx.R2;
                // The odd return address marks Thumb, and the callee returns to 0x20251F2, which
                // is label L0.
                ctx.R14 = 0x20251f3u;
                NTR.Scheduler.Cycles += CPUTiming.JumpCycles(addr_242, (addr_242 & 1u) != 0);
                ctx.R14 = 0x20251f3u;
                LookupFunc(addr_242)(ctx);
                // If the callee is unwinding and no resume point here matches, the routine leaves
                // at once without popping its frame.
                if (IsUnwinding && !TryResumeAt(0x20251f2u)) return;
            } else {
                NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x20251f4u, true);
                goto L1;
            }
            L0:;
            NTR.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20251e0u, 1, true);
            uint addr_28 = (uint)ctx.R13;
            ctx.R3 = NTR.Memory.Read32(addr_28);
            ctx.R4 = NTR.Memory.Read32(addr_28 + 4);
            ctx.R5 = NTR.Memory.Read32(addr_28 + 8);
            uint returnAddr = NTR.Memory.Read32(addr_28 + 12);
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_28, 4, false);
            ctx.R13 = addr_28 + 16;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0);
            uint v28;
            // A popped address equal to the entry LR is a plain return, and any other address is
            // handled as a jump.
            if ((returnAddr & ~1u) != local_LR) {
                switch (returnAddr & ~1u) {
                    case 0x20251f2u: goto L0;
                    case 0x20251f4u: goto L1;
                }
                // Unsigned wraparound makes this a range check for 0x20251DE to 0x2025217. For
                // example, 0x20251E0 gives 2 and throws, while 0x20251D0 wraps to a huge value and
                // goes to IndirectJump.
                if ((returnAddr & ~1u) - 0x20251deu < 0x3au)
                    throw JumpError(nameof(FUN_020251DC), 0x20251f2u, returnAddr);
                v28 = (uint)ctx.R14;
                IndirectJump(ctx, returnAddr);
                TailJump(ctx, v28, local_LR);
            }
            // The Thumb state bit is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((uint)returnAddr & 1u) << 5), 0xff);
            return;
            L1:;
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x20251e0u, 6, true) + CPUTiming.FetchCycles(0x2025200u, 8, true);
            ctx.R5 = Loads.Word(ctx.R4 + 0x8);
            ctx.R3 = Loads.Word(ctx.R4 + 0xc);
            // For FUN_01FF9814, R0 gets the caller's R1 and R1 gets the word at +4, which is still
            // in R2 from the compare.
            ctx.R0 = ctx.R1;
            ctx.R1 = ctx.R2;
            uint r3_val = ctx.R5 * ctx.R3;
            ctx.R3 = r3_val;
            ctx.R2 = NTR.Memory.Read8(ctx.R4 + 0x10);
            ctx.R3 = ctx.R3 << 6;
            uint r4_val_2 = ctx.R2 * ctx.R3;
            ctx.R3 = r4_val_2;
            // These steps divide the signed R3 by 8, rounding toward zero, because the shift pair
            // yields 7 only when R3 is negative. For R3 = -20, R2 = 7 and (-13) >> 3 = -2; for R3
            // = 40, R2 = 0 and the result is 5.
            ctx.R2 = (uint)((int)ctx.R3 >> 2);
            ctx.R2 = ctx.R2 >> 29;
            uint r3 = ctx.R3;
            uint r2 = ctx.R2;
            uint result_9 = r3 + r2;
            ctx.V = (int)((r3 ^ result_9) & (r2 ^ result_9)) < 0;
            ctx.R2 = result_9;
            uint shifted_res = (uint)((int)ctx.R2 >> 3);
            // C receives bit 2 of the sum, which is the last bit shifted out by the arithmetic
            // shift.
            ctx.N = (int)shifted_res < 0; ctx.Z = shifted_res == 0; ctx.C = (ctx.R2 & 4) != 0;
            ctx.R2 = shifted_res;
            NTR.Scheduler.Cycles += 1 + 1;
            ctx.R14 = 0x2025211u;
            // The return site is recorded only while FUN_01FF9814 runs and is removed before the
            // unwind check.
            PushActiveCall(0x2025210u);
             Funcs.FUN_01FF9814(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2025210u)) return;
            L2:;
            NTR.Scheduler.Cycles += CPUTiming.FetchCycles(0x2025200u, 3, true);
            uint r4_next = ctx.R4;
            uint imm_2 = 4;
            uint r4_offset = r4_next + imm_2;
            ctx.N = (int)r4_offset < 0; ctx.Z = r4_offset == 0; ctx.C = r4_offset < r4_next; ctx.V = (int)((r4_next ^ r4_offset) & (imm_2 ^ r4_offset)) < 0;
            // R0 is set to R4+4 again for FUN_02058A74, and the flags from this add stay in the
            // context.
            ctx.R0 = r4_offset;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(0x2058a74u, true);
            ctx.R14 = 0x2025217u;
            PushActiveCall(0x2025216u);
             Funcs.FUN_02058A74(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2025216u)) return;
            L3:;
            NTR.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2025200u, 1, true);
            uint stackPtr_next = ctx.R13;
            uint addr_10c = stackPtr_next;
            ctx.R3 = NTR.Memory.Read32(addr_10c);
            ctx.R4 = NTR.Memory.Read32(addr_10c + 4);
            ctx.R5 = NTR.Memory.Read32(addr_10c + 8);
            uint returnAddr_2 = NTR.Memory.Read32(addr_10c + 12);
            NTR.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_10c, 4, false);
            ctx.R13 = stackPtr_next + 16;
            NTR.Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr_2, (returnAddr_2 & 1u) != 0);
            // This works like the return after L0, except that an in-range bad target reports
            // 0x2025216 as its source.
            if ((returnAddr_2 & ~1u) != local_LR) {
                switch (returnAddr_2 & ~1u) {
                    case 0x20251f2u: goto L0;
                    case 0x20251f4u: goto L1;
                }
                if ((returnAddr_2 & ~1u) - 0x20251deu < 0x3au)
                    throw JumpError(nameof(FUN_020251DC), 0x2025216u, returnAddr_2);
                uint v152 = (uint)ctx.R14;
                IndirectJump(ctx, returnAddr_2);
                TailJump(ctx, v152, local_LR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((uint)returnAddr_2 & 1u) << 5), 0xff);
        }

    }

}
