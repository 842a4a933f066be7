/*
 * Emulates one ARM7 routine on the shared RecompContext registers and emulated memory. It saves
 * R3–R7 and R14, reserves a 512-byte stack buffer, and passes that buffer with three 16-bit fields
 * of the structure at R0 to FUN_027E34F4. A nonzero halfword at offset 4 of the pointer returned
 * in R0 leads to halfwords written after FUN_038050B8. Otherwise it stores a 64-bit value derived
 * from another 16-bit field, fills a 16-entry table, and writes two halfwords after FUN_038050B8.
 * Both paths end with FUN_0380506C, and each call return is a label the pending-resume dispatch
 * can re-enter.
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
        public static void FUN_027E63A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027e63a8);
            // pc keeps the entry return address without the Thumb bit; the epilogue compares the
            // popped R14 against it to choose between a plain return and a redirected jump.
            uint pc = ctx.R14 & ~1u;
            // When a pending resume is queued, execution jumps straight to the recorded label and
            // does not rerun the prologue, so registers come from the context as they stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027e63f0)) goto L_027e63f0;
                if (Recomp.TakePendingResume(0x027e6400)) goto L_027e6400;
                if (Recomp.TakePendingResume(0x027e6420)) goto L_027e6420;
                if (Recomp.TakePendingResume(0x027e6464)) goto L_027e6464;
                if (Recomp.TakePendingResume(0x027e6470)) goto L_027e6470;
                if (Recomp.TakePendingResume(0x027e6478)) goto L_027e6478;
                if (Recomp.TakePendingResume(0x027e647c)) goto L_027e647c;
                if (Recomp.TakePendingResume(0x027e6488)) goto L_027e6488;
                if (Recomp.TakePendingResume(0x027e64a4)) goto L_027e64a4;
                if (Recomp.TakePendingResume(0x027e64b0)) goto L_027e64b0;
                if (Recomp.TakePendingResume(0x027e64b4)) goto L_027e64b4;
            }
            Scheduler.Cycles += 0x60;
            Recomp.NoteBlock(ctx, 0x027e63a8);
            // Scheduler events run once accumulated cycles reach the next event time; the loop
            // head at 0x027e6488 repeats this check on every iteration.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027e63a8);
            uint old_R13 = ctx.R13;
            uint t0 = old_R13 - 24;
            uint t1 = t0;
            // Descending push: R3 goes to the lowest address and R14 to the highest, matching the
            // offsets the epilogue reads back.
            Memory.Write32(t1, ctx.R3);
            Memory.Write32(t1 + 4, ctx.R4);
            Memory.Write32(t1 + 8, ctx.R5);
            Memory.Write32(t1 + 12, ctx.R6);
            Memory.Write32(t1 + 16, ctx.R7);
            Memory.Write32(t1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 6);
            ctx.R13 = old_R13 - 24;
            // The 512-byte buffer sits below the saved registers; R0 points at it for the first
            // call, and the epilogue releases it before popping.
            ctx.R13 = ctx.R13 - 512;
            ctx.R3 = Loads.Word(ctx.R0 + 12);
            uint t6 = ctx.R0 + 4;
            ctx.R1 = Memory.Read32(t6);
            ctx.R2 = Memory.Read32(t6 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t6, 2);
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            // Shifting left 16 and then logically right 16 keeps only the low halfword; for
            // example 0x12345678 becomes 0x5678. R6 keeps the field at offset 16 this way for the
            // branches after the call.
            ctx.R1 = ctx.R1 << (int)(16 & 31);
            ctx.R4 = ctx.R0 << (int)(16 & 31);
            ctx.R2 = ctx.R2 << (int)(16 & 31);
            ctx.R3 = ctx.R3 << (int)(16 & 31);
            ctx.R12 = Loads.Word(0x027e64c0);
            ctx.R6 = ctx.R4 >> (int)(16 & 31);
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R1 >> (int)(16 & 31);
            ctx.R2 = ctx.R2 >> (int)(16 & 31);
            ctx.R3 = ctx.R3 >> (int)(16 & 31);
            // R4 is the base for the stores at offsets 0x738 through 0x7bc. R5 stays zero as the
            // source for zero stores and the unused multiply term.
            ctx.R4 = Loads.Word(ctx.R12 + 0x550);
            ctx.R5 = 0;
            Scheduler.Cycles += 0x16;
            // Each call sets R14 to its resume label, records it as an active call, and returns
            // early if unwinding is in progress and cannot resume here.
            ctx.R14 = 0x027e63f0;
            Recomp.PushActiveCall(0x027e63f0);
            FUN_027E34F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e63f0)) return;
        L_027e63f0:
            Scheduler.Cycles += 0xe;
            // A zero halfword at offset 4 of the returned pointer selects the path at L_027e6420.
            ctx.R7 = Loads.Halfword(ctx.R0 + 4);
            uint t2 = ctx.R7;
            uint t3 = 0;
            uint t4 = t2 - t3;
            ctx.N = (int)t4 < 0;
            ctx.Z = t4 == 0;
            ctx.C = t2 >= t3;
            ctx.V = (int)((t2 ^ t3) & (t2 ^ t4)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 0x16;
                goto L_027e6420;
            }
            Scheduler.Cycles += 0x4;
            Scheduler.Cycles += 0x4;
            ctx.R14 = 0x027e6400;
            Recomp.PushActiveCall(0x027e6400);
            FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e6400)) return;
        L_027e6400:
            Scheduler.Cycles += 0x58;
            ctx.R2 = 29;
            ctx.R1 = 1;
            // Four halfwords go to the pointer FUN_038050B8 left in R0: 29, 1, 529 (1 + 528) and
            // the nonzero halfword held in R7.
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            ctx.R1 = ctx.R1 + 528;
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R7);
            Scheduler.Cycles += 0x16;
            goto L_027e64b0;
        L_027e6420:
            Scheduler.Cycles += 0xe;
            // If R6 equals the literal at 0x027e64c4, both words at 0x7b8 and 0x7bc become zero.
            // If R6 is zero, they get 1 and 0. Any other R6 gets the scaled product computed
            // below.
            ctx.R0 = Loads.Word(0x027e64c4);
            uint t8 = ctx.R6;
            uint t9 = ctx.R0;
            uint t10 = t8 - t9;
            ctx.N = (int)t10 < 0;
            ctx.Z = t10 == 0;
            ctx.C = t8 >= t9;
            ctx.V = (int)((t8 ^ t9) & (t8 ^ t10)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 0x16;
                goto L_027e6470;
            }
            Scheduler.Cycles += 0x10;
            uint t11 = ctx.R6;
            uint t12 = 0;
            uint t13 = t11 - t12;
            ctx.N = (int)t13 < 0;
            ctx.Z = t13 == 0;
            ctx.C = t11 >= t12;
            ctx.V = (int)((t11 ^ t12) & (t11 ^ t13)) < 0;
            // All three conditional steps test the same Z flag, set by comparing R6 with zero, so
            // they act together.
            if (ctx.Z)
            {
                ctx.R1 = 1;
            }
            if (ctx.Z)
            {
                ctx.R0 = ctx.R5;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 0x16;
                goto L_027e6464;
            }
            Scheduler.Cycles += 0x2a;
            ctx.R0 = 100;
            Scheduler.Cycles += CPUTiming.Multiply((uint)ctx.R0);
            // R6 is at most 0xFFFF, so R6 * 100 is at most 6,553,500 and fits in 32 bits.
            uint t14 = ctx.R6 * ctx.R0;
            ctx.R1 = t14;
            ctx.R0 = Loads.Word(0x027e64c8);
            Scheduler.Cycles += 2 + CPUTiming.UnsignedMultiply((uint)ctx.R0);
            // Full unsigned 64-bit product of R1 and the literal at 0x027e64c8: the low word goes
            // to R3 and the high word to R2.
            ulong t16 = (ulong)ctx.R1 * (ulong)ctx.R0;
            ctx.R3 = (uint)t16;
            ctx.R2 = (uint)(t16 >> 32);
            Scheduler.Cycles += 2 + CPUTiming.Multiply((uint)ctx.R5);
            // R5 is zero, so this adds nothing. R1 is below 2^31, so the arithmetic shift gives 0
            // and the next multiply-accumulate also leaves R2 unchanged.
            uint t17 = ctx.R1 * ctx.R5 + ctx.R2;
            ctx.R2 = t17;
            ctx.R1 = (uint)((int)(ctx.R1) >> 31);
            Scheduler.Cycles += 2 + CPUTiming.Multiply((uint)ctx.R0);
            uint t18 = ctx.R1 * ctx.R0 + ctx.R2;
            ctx.R2 = t18;
            // Shifts the 64-bit R2:R3 right by 6. The low word in R1 joins R3's upper 26 bits with
            // R2's low 6 bits, and the high word goes to R0.
            ctx.R1 = ctx.R3 >> (int)(6 & 31);
            ctx.R0 = ctx.R2 >> (int)(6 & 31);
            ctx.R1 = ctx.R1 | (ctx.R2 << 26);
        L_027e6464:
            Scheduler.Cycles += 0x28;
            // The low word goes to 0x7b8 and the high word to 0x7bc of the block at R4.
            Memory.Write32(ctx.R4 + 0x7b8, ctx.R1);
            Memory.Write32(ctx.R4 + 0x7bc, ctx.R0);
            Scheduler.Cycles += 0x16;
            goto L_027e6478;
        L_027e6470:
            Scheduler.Cycles += 0x24;
            Memory.Write32(ctx.R4 + 0x7b8, ctx.R5);
            Memory.Write32(ctx.R4 + 0x7bc, ctx.R5);
        L_027e6478:
            Scheduler.Cycles += 0x4;
            Scheduler.Cycles += 0x4;
            ctx.R14 = 0x027e647c;
            Recomp.PushActiveCall(0x027e647c);
            FUN_037FDADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e647c)) return;
        L_027e647c:
            Scheduler.Cycles += 0xc;
            // After FUN_037FDADC, every table entry gets R0 with bit 0 set as its first word and
            // R1 unchanged as its second.
            ctx.R1 = ctx.R1 | 0;
            ctx.R2 = ctx.R0 | 1;
            ctx.R3 = 0;
        L_027e6488:
            Scheduler.Cycles += 0x34;
            Recomp.NoteBlock(ctx, 0x027e6488);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027e6488);
            // Entry i takes 8 bytes at R4 + 0x738 + 8*i. The signed less-than test (N != V)
            // against 16 runs i from 0 to 15, so the last entry ends at 0x7b8.
            ctx.R0 = ctx.R4 + (ctx.R3 << 3);
            Memory.Write32(ctx.R0 + 0x738, ctx.R2);
            ctx.R3 = ctx.R3 + 1;
            Memory.Write32(ctx.R0 + 0x73c, ctx.R1);
            uint t23 = ctx.R3;
            uint t24 = 16;
            uint t25 = t23 - t24;
            ctx.N = (int)t25 < 0;
            ctx.Z = t25 == 0;
            ctx.C = t23 >= t24;
            ctx.V = (int)((t23 ^ t24) & (t23 ^ t25)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 0x16;
                goto L_027e6488;
            }
            Scheduler.Cycles += 0x4;
            Scheduler.Cycles += 0x4;
            ctx.R14 = 0x027e64a4;
            Recomp.PushActiveCall(0x027e64a4);
            // R0 still holds R4 + 0x778 from the last iteration when this call is made.
            FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e64a4)) return;
        L_027e64a4:
            Scheduler.Cycles += 0x28;
            ctx.R1 = 29;
            // Writes halfwords 29 and 0, taken from R5, to the pointer in R0 after the call.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R5);
        L_027e64b0:
            Scheduler.Cycles += 0x4;
            Scheduler.Cycles += 0x4;
            ctx.R14 = 0x027e64b4;
            Recomp.PushActiveCall(0x027e64b4);
            FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e64b4)) return;
        L_027e64b4:
            Scheduler.Cycles += 0xe;
            // Releases the 512-byte buffer, then pops R3–R7 and R14 from the offsets used by the
            // push.
            ctx.R13 = ctx.R13 + 512;
            uint t26 = ctx.R13;
            uint t27 = t26;
            ctx.R3 = Memory.Read32(t27);
            ctx.R4 = Memory.Read32(t27 + 4);
            ctx.R5 = Memory.Read32(t27 + 8);
            ctx.R6 = Memory.Read32(t27 + 12);
            ctx.R7 = Memory.Read32(t27 + 16);
            ctx.R14 = Memory.Read32(t27 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t27, 6);
            ctx.R13 = t26 + 24;
            uint t28 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t28, (t28 & 1) != 0);
            // A return address different from the entry one means control was redirected. Known
            // labels are jumped to directly, other addresses from 0x027e63aa to 0x027e64bf raise a
            // jump error, and anything else goes through an indirect jump and then a tail jump
            // toward pc.
            if ((t28 & ~1u) != pc)
            {
                switch (t28 & ~1u)
                {
                    case 0x027e6420: goto L_027e6420;
                    case 0x027e6464: goto L_027e6464;
                    case 0x027e6470: goto L_027e6470;
                    case 0x027e6478: goto L_027e6478;
                    case 0x027e6488: goto L_027e6488;
                    case 0x027e64b0: goto L_027e64b0;
                }
                if ((t28 & ~1u) - 0x027e63aa < 0x116)
                {
                    throw Recomp.JumpError("FUN_027E63A8", 0x027e64bc, t28);
                }
                uint t29 = ctx.R14;
                Recomp.IndirectJump(ctx, t28);
                Recomp.TailJump(ctx, t29, pc);
            }
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb bit, so an odd return address resumes
            // in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
