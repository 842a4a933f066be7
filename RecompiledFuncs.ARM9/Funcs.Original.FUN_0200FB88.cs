/*
 * Writes into a caller's buffer through FUN_0200F4D4, then zero-terminates the buffer within a
 * size limit. On entry R0 holds the buffer address and R1 its size, while R2 and R3 pass through
 * untouched to FUN_0200F4D4. That callee gets the code address 0x0200FAB1 in R0 and, in R1, a
 * pointer to three stack words: the buffer address, the size and a zero. The count it returns in
 * R0 decides where the zero byte goes: at that index when the count is below the size, otherwise
 * at the last byte, and nowhere when the buffer address or the size is zero. That count is then
 * returned unchanged in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200FB88(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200FB88);
            // The caller's return address with bit 0 cleared. Each exit compares the popped return
            // address against it to choose between a plain return and a dispatched jump.
            var retTarget = ctx.R14 & ~(1u);
            // When an unwind is being resumed, execution re-enters at the label whose address is
            // pending instead of running the prologue again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200FBA2))
                    goto L_0200FBA2;
                if (Recomp.TakePendingResume(0x0200FBB0))
                    goto L_0200FBB0;
                if (Recomp.TakePendingResume(0x0200FBBA))
                    goto L_0200FBBA;
            }
            // Fetch cycles are charged first, so the scheduler can run any due events before any
            // register or memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FB80, 12, true) + CPUTiming.FetchCycles(0x0200FBA0, 1, true);
            Recomp.NoteBlock(ctx, 0x0200FB88);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0200FB88); }
            var tmpu0 = ctx.R13;
            // Push R4, R5, R6 and the link register as a 16-byte block, lowest address first. Both
            // epilogues pop them in the same order.
            ctx.R13 = tmpu0 - 16u;
            tmpu0 -= 16u;
            Memory.Write32(tmpu0, ctx.R4);
            Memory.Write32(tmpu0 + 4u, ctx.R5);
            Memory.Write32(tmpu0 + 8u, ctx.R6);
            Memory.Write32(tmpu0 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpu0, 4, true);
            // Reserve 16 more bytes for the argument block passed to FUN_0200F4D4. Both exits
            // release it before popping the saved registers.
            ctx.R13 -= 16u;
            // R5 keeps the buffer address and R4 the size across the call. Adding zero only
            // refreshes C and V.
            ctx.R5 = ctx.R0;
            uint tmpu1;
            tmpu1 = ctx.R1;
            var tmp2_1 = 0u;
            var tmp3_7 = tmpu1 + tmp2_1;
            ctx.C = tmp3_7 < tmpu1;
            ctx.V = (int)((tmpu1 ^ tmp3_7) & (tmp2_1 ^ tmp3_7)) < 0;
            ctx.R4 = tmp3_7;
            // R6 becomes zero. It supplies the block's zero words and, later, the terminating
            // byte.
            var tmp4_3 = 0u;
            ctx.N = (int)tmp4_3 < 0;
            ctx.Z = tmp4_3 == 0;
            ctx.R6 = tmp4_3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FBC0);
            ctx.R0 = 0x0200FAB1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R5);
            Memory.Write32(ctx.R13 + 8u, ctx.R4);
            Memory.Write32(ctx.R13 + 12u, ctx.R6);
            // R1 points at the words at SP+4: buffer, size, zero. The word at SP is also zeroed.
            ctx.R1 = ctx.R13 + 4u;
            Memory.Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200F4D4, true);
            // The return address is set with bit 0 kept, and the active-call record lets an unwind
            // resume at L_0200FBA2.
            ctx.R14 = 0x0200FBA3;
            Recomp.PushActiveCall(0x0200FBA2);
            Funcs.FUN_0200F4D4(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame cannot resume here, the function leaves at
            // once without touching the buffer.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200FBA2))
                return;
            L_0200FBA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FBA0, 2, true);
            uint tmpu2;
            tmpu2 = ctx.R5;
            var tmp6_10 = 0u;
            var tmp7_8 = tmpu2 - tmp6_10;
            ctx.N = (int)tmp7_8 < 0;
            ctx.Z = tmp7_8 == 0;
            ctx.C = tmpu2 >= tmp6_10;
            ctx.V = (int)((tmpu2 ^ tmp6_10) & (tmpu2 ^ tmp7_8)) < 0;
            // A zero buffer address skips termination entirely.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBBA, true);
                goto L_0200FBBA;
                
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FBA0, 2, true);
            uint tmpu3;
            tmpu3 = ctx.R0;
            uint tmpu4;
            tmpu4 = ctx.R4;
            var tmp10_5 = tmpu3 - tmpu4;
            ctx.N = (int)tmp10_5 < 0;
            ctx.Z = tmp10_5 == 0;
            ctx.C = tmpu3 >= tmpu4;
            ctx.V = (int)((tmpu3 ^ tmpu4) & (tmpu3 ^ tmp10_5)) < 0;
            // Unsigned compare of the returned count with the size. For size 10, a count of 4
            // falls through and terminates at buffer+4, while a count of 15 branches to
            // L_0200FBB0.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBB0, true);
                goto L_0200FBB0;
                
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FBA0, 3, true);
            // The local block is dropped before the store, so R13 again points at the saved
            // registers.
            ctx.R13 += 16u;
            // Example: buffer 0x02100000 and count 4 put the zero byte at 0x02100004.
            Memory.Write8(ctx.R5 + ctx.R0, (byte)ctx.R6);
            tmpu0 = ctx.R13;
            var tmpu5 = tmpu0;
            ctx.R4 = Memory.Read32(tmpu5);
            ctx.R5 = Memory.Read32(tmpu5 + 4u);
            ctx.R6 = Memory.Read32(tmpu5 + 8u);
            tmpu4 = Memory.Read32(tmpu5 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpu5, 4, false);
            ctx.R13 = tmpu0 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpu4, (tmpu4 & 1u) != 0);
            // A return address other than the one seen on entry is dispatched. Labels inside this
            // function are jumped to, and other addresses from 0x0200FB8A to 0x0200FBC3 raise a
            // jump error. Anything else goes through IndirectJump and then TailJump back to the
            // original target.
            if ((tmpu4 & ~1u) != retTarget)
            {
                tmpu3 = tmpu4 & ~(1u);
                switch (tmpu3)
                {
                    case 0x0200FBB0:
                        goto L_0200FBB0;
                    case 0x0200FBBA:
                        goto L_0200FBBA;
                    default:
                        if ((tmpu4 & ~1u) - 0x0200FB8Au < 0x3a)
                            throw Recomp.JumpError(nameof(FUN_0200FB88), 0x0200FBAE, tmpu4);
                        var tmpLR = ctx.R14;
                        Recomp.IndirectJump(ctx, tmpu4);
                        Recomp.TailJump(ctx, tmpLR, retTarget);
                        break;
                }
            }
            // Bit 5 of CPSR is rewritten from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u) | (tmpu4 & 0x1u) << 5, 0xFF);
            return;
            // Reached when the count is at least the size.
            L_0200FBB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FBA0, 2, true);
            uint tmpu6;
            tmpu6 = ctx.R4;
            var tmp32_3 = 0u;
            var tmp33_4 = tmpu6 - tmp32_3;
            ctx.N = (int)tmp33_4 < 0;
            ctx.Z = tmp33_4 == 0;
            ctx.C = tmpu6 >= tmp32_3;
            ctx.V = (int)((tmpu6 ^ tmp32_3) & (tmpu6 ^ tmp33_4)) < 0;
            // A zero size writes nothing; otherwise buffer+size-1 would address the byte before
            // the buffer.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBBA, true);
                goto L_0200FBBA;
                
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FBA0, 3, true);
            // For buffer 0x02100000 and size 10, the zero byte goes to 0x02100009, the last byte
            // within the size.
            ctx.R1 = ctx.R5 + ctx.R4;
            uint tmpu7;
            tmpu7 = ctx.R1;
            var tmp37_4 = 0x1u;
            var tmp38_3 = tmpu7 - tmp37_4;
            ctx.N = (int)tmp38_3 < 0;
            ctx.Z = tmp38_3 == 0;
            ctx.C = tmpu7 >= tmp37_4;
            ctx.V = (int)((tmpu7 ^ tmp37_4) & (tmpu7 ^ tmp38_3)) < 0;
            ctx.R1 = tmp38_3;
            Memory.Write8(ctx.R1, (byte)ctx.R6);
            // Shared exit for a zero buffer, a zero size or a count at or above the size. It frees
            // the local block and pops the same four words as the other exit.
            L_0200FBBA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FBA0, 2, true);
            ctx.R13 += 16u;
            tmpu0 = ctx.R13;
            var tmpu8 = tmpu0;
            ctx.R4 = Memory.Read32(tmpu8);
            ctx.R5 = Memory.Read32(tmpu8 + 4u);
            ctx.R6 = Memory.Read32(tmpu8 + 8u);
            var tmpu9 = Memory.Read32(tmpu8 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpu8, 4, false);
            ctx.R13 = tmpu0 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpu9, (tmpu9 & 1u) != 0);
            // Same dispatch as the first exit, except that a jump error here reports 0x0200FBBC as
            // its origin.
            if ((tmpu9 & ~1u) != retTarget)
            {
                tmpu3 = tmpu9 & ~(1u);
                switch (tmpu3)
                {
                    case 0x0200FBB0:
                        goto L_0200FBB0;
                    case 0x0200FBBA:
                        goto L_0200FBBA;
                    default:
                        if ((tmpu9 & ~1u) - 0x0200FB8Au < 0x3a)
                            throw Recomp.JumpError(nameof(FUN_0200FB88), 0x0200FBBC, tmpu9);
                        var tmpLR_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, tmpu9);
                        Recomp.TailJump(ctx, tmpLR_2, retTarget);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u) | (tmpu9 & 0x1u) << 5, 0xFF);
        }

    }
}
