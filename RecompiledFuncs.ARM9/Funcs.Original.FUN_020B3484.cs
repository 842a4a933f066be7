/*
 * Runs one emulated routine on the register context. It takes an index in R0, tests bit 0 of a
 * halfword in a table of 56-byte entries, and then sets or clears bit 10 of the word at offset 60
 * in a matching 192-byte record. The set path calls FUN_020187F4 and FUN_020B333C, then
 * FUN_020B346C, before the write. Both paths end with FUN_0202620C on the record. R4, R5, R6 and
 * R14 are saved on the guest stack and restored at the end, and every call site is also a point
 * where a suspended run can re-enter.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B3484(RecompContext ctx)
        {
            Recomp.NoteEntry(34288772u);
            // Return address with bit 0 cleared. Both exits compare the popped link value against
            // it to decide between a plain return and an indirect jump.
            uint result = (ctx.R14 & 4294967294u);
            // When a resume is pending, each check matches one call's return point and jumps to
            // the label just after that call, so the steps before it are not run again. No match
            // falls through to a normal start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34288810u))
                {
                    goto L_0;
                }
                if (Recomp.TakePendingResume(34288822u))
                {
                    goto L_1;
                }
                if (Recomp.TakePendingResume(34288842u))
                {
                    goto L_2;
                }
                if (Recomp.TakePendingResume(34288856u))
                {
                    goto L_3;
                }
                if (Recomp.TakePendingResume(34288858u))
                {
                    goto L_4;
                }
                if (Recomp.TakePendingResume(34288878u))
                {
                    goto L_5;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34288768u, 11, true);
            Recomp.NoteBlock(ctx, 34288772u);
            // Pending scheduler events run here once the charged cycles reach the next event time,
            // before any register or memory work.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34288772u);
            }
            uint old_r13 = ctx.R13;
            // Pushes R4, R5, R6 and R14 into 16 bytes below the stack pointer, lowest address
            // first. Both exit paths pop them from the same offsets.
            uint tmp_r13 = (old_r13-16u);
            Memory.Write32(tmp_r13, (uint)(ctx.R4));
            Memory.Write32((tmp_r13+4u), (uint)(ctx.R5));
            Memory.Write32((tmp_r13+8u), (uint)(ctx.R6));
            Memory.Write32((tmp_r13+12u), (uint)(ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_r13, 4, true);
            ctx.R13 = (old_r13-16u);
            ctx.R5 = (uint)(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34288880u);
            ctx.R2 = 35291208u;
            ctx.R0 = 56u;
            ctx.R1 = (uint)(ctx.R5);
            // Byte offset of entry R5 in a table of 56-byte entries. For index 2, R1 = 112 and R4
            // = 35291208 + 112. R1 keeps this offset for the two loads below.
            uint product = ctx.R0 * ctx.R1;
            ctx.R1 = product;
            ctx.R0 = (uint)(Loads.Halfword(ctx.R2 + ctx.R1));
            uint op1;
            op1 = ctx.R2;
            uint op2;
            op2 = ctx.R1;
            uint result_value1;
            result_value1 = op1 + op2;
            ctx.V = ((((uint)op1 ^ result_value1) & ((uint)op2 ^ result_value1)) >> 31) != 0;
            ctx.R4 = result_value1;
            // Shifting left then right by 31 keeps only bit 0 of the halfword. A clear bit sets Z
            // and takes the L_4 path.
            ctx.R0 = ctx.R0 << 31;
            uint result_value2 = ctx.R0 >> 31;
            ctx.Z = result_value2 == 0;
            ctx.C = (ctx.R0>>30 & 1) != 0;
            ctx.R0 = result_value2;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34288858u, true);
                goto L_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34288768u, 3, true) + CPUTiming.FetchCycles(34288800u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34288884u);
            ctx.R0 = 35291248u;
            // 35291248 is 40 bytes past the table base, so this reads the word at offset 40 of the
            // same entry. It is then multiplied by 50.
            ctx.R2 = (uint)(Loads.Word(ctx.R0 + ctx.R1));
            ctx.R0 = 50u;
            uint res = ctx.R2 * ctx.R0;
            ctx.R0 = res;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34288888u);
            ctx.R2 = 35291240u;
            // 35291240 is 32 bytes past the base, so R1 gets the word at offset 32 of the entry.
            // The call receives it together with the product in R0.
            ctx.R1 = (uint)(Loads.Word(ctx.R2 + ctx.R1));
            Scheduler.Cycles += CPUTiming.JumpCycles(33654772u, false);
            // The link value is the return point plus 1, with bit 0 set. The exit code reads that
            // bit back into the CPSR Thumb flag.
            ctx.R14 = 34288811u;
            Recomp.PushActiveCall(34288810u);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this return point cannot take over, the routine exits
            // at once, leaving its saved registers on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34288810u)) {
                return;
            }
            L_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34288800u, 6, true);
            // The previous call's result moves to R2, R0 gets the index back from R5, and R1 = 1.
            // R6 is also set to 1 and survives the calls, later becoming the bit-10 mask.
            ctx.R2 = ctx.R0;
            op1 = ctx.R5;
            op2 = 0u;
            result_value1 = op1 + op2;
            ctx.C = ((uint)op1 > (uint)result_value1);
            ctx.V = ((((uint)op1 ^ result_value1) & ((uint)op2 ^ result_value1)) >> 31) != 0;
            ctx.R0 = result_value1;
            ctx.R1 = 1u;
            result_value2 = 1;
            ctx.N = ((int)((uint)result_value2) < 0);
            ctx.Z = ((uint)result_value2) == 0;
            ctx.R6 = (uint)result_value2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34288444u, true);
            ctx.R14 = 34288823u;
            Recomp.PushActiveCall(34288822u);
            Funcs.FUN_020B333C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34288822u)) {
                return;
            }
            L_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34288800u, 5, true) + CPUTiming.FetchCycles(34288832u, 5, true);
            ctx.R0 = 192u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34288892u);
            ctx.R1 = 35291500u;
            product = ctx.R5 * ctx.R0;
            ctx.R0 = product;
            // R5 switches from the index to the address of record R5 in a table of 192-byte
            // entries. For index 2 that is 35291500 + 384.
            ctx.R5 = (uint)(ctx.R1 + ctx.R0);
            ctx.R1 = (uint)(Loads.Halfword(ctx.R4 + 2u));
            op1 = ctx.R5;
            op2 = 0u;
            result_value1 = op1 + op2;
            ctx.V = ((((uint)op1 ^ result_value1) & ((uint)op2 ^ result_value1)) >> 31) != 0;
            ctx.R0 = result_value1;
            // Shifting left then right by 22 keeps the low 10 bits of the halfword at offset 2 of
            // the 56-byte entry. For example, 65535 becomes 1023.
            ctx.R1 = ctx.R1 << 22;
            result_value2  = ctx.R1 >> 22;
            ctx.N = (int)result_value2 < 0;
            ctx.Z = result_value2 == 0;
            ctx.C = (ctx.R1>>21 & 1) != 0;
            ctx.R1 = result_value2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34288748u, true);
            ctx.R14 = 34288843u;
            Recomp.PushActiveCall(34288842u);
            Funcs.FUN_020B346C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34288842u)) {
                return;
            }
            L_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34288832u, 7, true);
            ctx.R1 = (uint)(Loads.Word(ctx.R5+60u));
            // R6 is 1, so 1 << 10 = 1024. OR-ing it into the word at offset 60 sets bit 10 and
            // keeps the other bits.
            ctx.R0 = ctx.R6 << 10;
            ctx.R0 = (uint)(ctx.R0 | ctx.R1);
            Memory.Write32(ctx.R5+60u, (uint)(ctx.R0));
            op1 = ctx.R5;
            op2 = 0u;
            result_value1 = op1 + op2;
            ctx.N = (int)result_value1 < 0;
            ctx.Z = result_value1 == 0;
            ctx.C = ((uint)op1 > (uint)result_value1);
            ctx.V = ((((uint)op1 ^ result_value1) & ((uint)op2 ^ result_value1)) >> 31) != 0;
            ctx.R0 = result_value1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33710604u, true);
            ctx.R14 = 34288857u;
            Recomp.PushActiveCall(34288856u);
            Funcs.FUN_0202620C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34288856u)) {
                return;
            }
            L_3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34288832u, 1, true);
            uint reg_old_r13 = ctx.R13;
            uint reg_tmp_r13 = reg_old_r13;
            ctx.R4 = Memory.Read32(reg_tmp_r13);
            ctx.R5 = Memory.Read32(reg_tmp_r13+4u);
            ctx.R6 = Memory.Read32(reg_tmp_r13+8u);
            uint reg_tmp_r14 = Memory.Read32(reg_tmp_r13+12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(reg_tmp_r13, 4, false);
            ctx.R13 = reg_old_r13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(reg_tmp_r14, (reg_tmp_r14 & 1) != 0);
            // When the popped address differs from the entry return address, the routine does not
            // return normally. A target equal to L_4's start continues there. Any other target in
            // the 126 bytes starting at 34288774 raises JumpError. All remaining targets go
            // through IndirectJump and TailJump.
            if ((reg_tmp_r14 & 4294967294u) != result)
            {
                if ((reg_tmp_r14 & 4294967294u) == 34288858u)
                {
                    goto L_4;
                }
                if (((reg_tmp_r14 & 4294967294u) - 34288774u) < 126u)
                {
                    throw Recomp.JumpError(nameof(FUN_020B3484), 34288856u, reg_tmp_r14);
                }
                uint old_lr = ctx.R14;
                Recomp.IndirectJump(ctx, reg_tmp_r14);
                Recomp.TailJump(ctx, old_lr, result);
            }
            // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the return address so the caller
            // runs in the state it called from.
            ctx.WriteCPSR((ctx.CPSR&4294967263u) | ((reg_tmp_r14 & 1u) << 5), 255);
            return;
            L_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34288832u, 3, true) + CPUTiming.FetchCycles(34288864u, 7, true);
            ctx.R0 = 192u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34288892u);
            ctx.R1 = 35291500u;
            product = ctx.R5 * ctx.R0;
            ctx.R0 = product;
            op1 = ctx.R1;
            op2 = ctx.R0;
            result_value1 = op1 + op2;
            ctx.C = ((uint)op1 > (uint)result_value1);
            ctx.V = ((((uint)op1 ^ result_value1) & ((uint)op2 ^ result_value1)) >> 31) != 0;
            ctx.R0 = result_value1;
            ctx.R2 = (uint)(Loads.Word(ctx.R0 + 60u));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34288896u);
            // The mask 4294966271 has every bit set except the one worth 1024. The AND therefore
            // clears only bit 10, which the other path sets.
            ctx.R1 = 4294966271u;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Memory.Write32(ctx.R0+60u, (uint)(ctx.R1));
            Scheduler.Cycles += CPUTiming.JumpCycles(33710604u, true);
            ctx.R14 = 34288879u;
            Recomp.PushActiveCall(34288878u);
            Funcs.FUN_0202620C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34288878u)) {
                return;
            }
            L_5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34288864u, 1, true);
            reg_old_r13 = ctx.R13;
            reg_tmp_r13 = reg_old_r13;
            ctx.R4 = Memory.Read32(reg_tmp_r13);
            ctx.R5 = Memory.Read32(reg_tmp_r13+4u);
            ctx.R6 = Memory.Read32(reg_tmp_r13+8u);
            reg_tmp_r14 = Memory.Read32(reg_tmp_r13+12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(reg_tmp_r13, 4, false);
            ctx.R13 = reg_old_r13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(reg_tmp_r14, (reg_tmp_r14 & 1) != 0);
            if ((reg_tmp_r14 & 4294967294u) != result)
            {
                if ((reg_tmp_r14 & 4294967294u) == 34288858u)
                {
                    goto L_4;
                }
                if (((reg_tmp_r14 & 4294967294u) - 34288774u) < 126u)
                {
                    throw Recomp.JumpError(nameof(FUN_020B3484), 34288878u, reg_tmp_r14);
                }
                uint old_lr = ctx.R14;
                Recomp.IndirectJump(ctx, reg_tmp_r14);
                Recomp.TailJump(ctx, old_lr, result);
            }
            // Returns with the CPSR Thumb flag taken from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR&4294967263u) | ((reg_tmp_r14 & 1u) << 5), 255);
        }

    }
}
