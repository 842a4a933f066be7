/*
 * Runs one guest routine on RecompContext registers and guest memory. It takes an object base in
 * R0, a bit index in R1 and a value in R2, and turns the index into a one-bit 16-bit mask. If that
 * bit is set in the halfword at base+0x80E, it picks a slot of 0x200 bytes whose first halfword
 * also has the bit, and calls four helpers. It then moves the bit from that halfword to the
 * halfword two bytes further on. Each block adds its timing cost to Scheduler.Cycles. Each call
 * sits between PushActiveCall and PopActiveCall, so an unwind can leave the routine and later
 * re-enter it at a resume label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200C1D0(RecompContext ctx)
        {
            Recomp.NoteEntry(33604048);
            // The caller's return address with bit 0 cleared. At the exit it is compared with the
            // popped return address to detect a plain return.
            uint bx0 = ctx.R14 & 0xFFFFFFFE;
            // Resume keys are guest addresses just after a call or at a branch target. For
            // example, 33604126 is 0x200C21E, which is the R14 value 0x200C21F set before the
            // first call with bit 0 cleared. A matching key jumps straight to its label, skipping
            // the prologue because the stack frame is already in place.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33604112)) goto resume_bb_80;
                if (Recomp.TakePendingResume(33604126)) goto resume_bb_81;
                if (Recomp.TakePendingResume(33604144)) goto resume_bb_82;
                if (Recomp.TakePendingResume(33604146)) goto resume_bb_83;
                if (Recomp.TakePendingResume(33604158)) goto resume_bb_84;
                if (Recomp.TakePendingResume(33604162)) goto resume_bb_85;
                if (Recomp.TakePendingResume(33604186)) goto resume_bb_86;
            }
            Scheduler.Cycles += 1
                + CPUTiming.FetchCycles(0x200C1C0, 8, true)
                + CPUTiming.FetchCycles(0x200C1E0, 5, true)
                ;
            Recomp.NoteBlock(ctx, 33604048);
            // Runs due scheduler events once the accumulated cycles reach the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33604048);
            uint sp1 = ctx.R13;
            uint addr2 = sp1 - 0x18;
            // Pushes R3–R7 and R14 as six words. R3 sits at the lowest address, and SP drops by
            // 0x18 only after the stores.
            Memory.Write32(addr2, ctx.R3);
            Memory.Write32(addr2 + 4, ctx.R4);
            Memory.Write32(addr2 + 8, ctx.R5);
            Memory.Write32(addr2 + 12, ctx.R6);
            Memory.Write32(addr2 + 16, ctx.R7);
            Memory.Write32(addr2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 6, true);
            ctx.R13 = sp1 - 0x18;
            ctx.R4 = ctx.R0;
            uint tmp3 = ctx.R1;
            uint imm1_4 = 0;
            {
                // Adding zero copies R1 into R3 with C and V cleared. R3 is used only as the shift
                // amount.
                uint result5 = (uint)((long)tmp3 + (long)imm1_4);
                ctx.C = result5 < tmp3;
                ctx.V = (int)(~(tmp3 ^ imm1_4) & (tmp3 ^ (uint)result5)) < 0;
                ctx.R3 = (uint)result5;
            }
            ctx.R0 = 1;
            // LSL r0, r3.
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R3 & 0xFF);
            // Shifting left and then right by 16 keeps only the low 16 bits, so R5 is the bit
            // mask. For example, R1 = 3 gives R5 = 8, while an index from 16 to 31 gives R5 = 0
            // and the routine exits at the first test.
            ctx.R0 = (uint)((long)ctx.R0 << 0x10);
            uint tmp6 = (uint)((long)ctx.R0 >> 0x10);
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R5 = tmp6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200C25C);
            ctx.R0 = 0x80E;
            // The R2 argument overwrites the saved-R3 slot at [SP] because R2 is reused before the
            // argument is needed. The exit reloads R3 from this slot, so R3 returns holding the
            // argument.
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R0);
            // R12 keeps the base+0x80E halfword so it can later be passed to FUN_0200C390 in R1.
            ctx.R12 = ctx.R1;
            uint tmp7 = ctx.R1 & ctx.R5;
            ctx.N = (int)tmp7 < 0;
            ctx.Z = tmp7 == 0;
            // If the bit is clear in the base+0x80E halfword, the routine exits without calls or
            // writes.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200C25A, true);
                goto resume_bb_86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C1E0, 6, true);
            ctx.R1 = ctx.R0 - 6;
            // The slot index is read from base+0x808, which is 0x80E - 6. Shifting it left by 9
            // gives the slot offset, so index 2 addresses base+0x400.
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R1);
            // LSL r2, r1.
            ctx.R2 = (uint)((long)ctx.R1 << 9);
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R2);
            uint tmp8 = ctx.R2 & ctx.R5;
            ctx.Z = tmp8 == 0;
            // If the bit is set in the current slot's first halfword, that slot is used directly.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200C210, true);
                goto resume_bb_80;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C1E0, 4, true);
            ctx.R0 = ctx.R0 + 0xA;
            // Reads the halfword at base+0x818, which is 0x80E + 0xA. Only the value 1 allows
            // trying the next slot.
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
            {
                uint op1_9 = ctx.R0;
                uint op2_9 = 1;
                uint result10 = op1_9 - op2_9;
                ctx.N = (int)result10 < 0;
                ctx.Z = result10 == 0;
                ctx.C = op1_9 >= op2_9;
                ctx.V = (int)((op1_9 ^ op2_9) & (op1_9 ^ result10)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200C25A, true);
                goto resume_bb_86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C1E0, 1, true)
                + CPUTiming.FetchCycles(0x200C200, 8, true);
            uint tmp11 = ctx.R1;
            uint op2_12 = 1;
            {
                uint result13 = (uint)((long)tmp11 + (long)op2_12);
                ctx.V = (int)((tmp11 ^ result13) & (op2_12 ^ result13)) < 0;
                ctx.R1 = (uint)result13;
            }
            ctx.R0 = 3;
            // The next index is (index + 1) & 3, so 3 wraps to 0. The 16-bit trim that follows
            // leaves the result unchanged.
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = (uint)((long)ctx.R0 << 0x10);
            ctx.R1 = (uint)((long)ctx.R0 >> 0x10);
            // LSL r0, r1.
            ctx.R0 = (uint)((long)ctx.R1 << 9);
            ctx.C = (ctx.R1 & 0x800000) != 0;
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
            uint tmp14 = ctx.R0 & ctx.R5;
            ctx.N = (int)tmp14 < 0;
            ctx.Z = tmp14 == 0;
            // If the next slot lacks the bit as well, the routine exits.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200C25A, true);
                goto resume_bb_86;
            }
            // Reached with R1 holding the chosen slot index from either path.
            resume_bb_80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C200, 7, true);
            // LSL r7, r1.
            ctx.R7 = (uint)((long)ctx.R1 << 9);
            // R6 is the slot start and R7 the slot offset; both are reused after the helper calls.
            // The call receives R0 = base, R1 = the 0x80E mask and R2 = slot start + 4.
            ctx.R6 = ctx.R4 + ctx.R7;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R12;
            uint op1_15 = ctx.R6;
            uint op2_15 = 4;
            {
                uint result16 = (uint)((long)op1_15 + (long)op2_15);
                ctx.N = (int)result16 < 0;
                ctx.Z = result16 == 0;
                ctx.C = result16 < op1_15;
                ctx.V = (int)((op1_15 ^ result16) & (op2_15 ^ result16)) < 0;
                ctx.R2 = (uint)result16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200C390, true);
            ctx.R14 = 0x200C21F;
            Recomp.PushActiveCall(33604126);
            Funcs.FUN_0200C390(ctx);
            Recomp.PopActiveCall();
            // During an unwind that does not resume here, the routine returns at once and leaves
            // its frame on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33604126)) return;
            resume_bb_81:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C200, 1, true)
                + CPUTiming.FetchCycles(0x200C220, 3, true);
            // The callee's result moves to R1. The argument saved at [SP] selects the next helper:
            // zero leads to FUN_01FF979C with R0 = 0, and nonzero leads to FUN_01FF97B4 with R0 =
            // the argument.
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13);
            uint op1_18 = ctx.R0;
            uint op2_18 = 0;
            {
                uint result19 = op1_18 - op2_18;
                ctx.Z = result19 == 0;
                ctx.V = (int)((op1_18 ^ op2_18) & (op1_18 ^ result19)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200C232, true);
                goto resume_bb_83;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C220, 5, true);
            ctx.R2 = 0x81;
            // 0x81 << 4 is 0x810, so R2 receives the halfword at base+0x810.
            ctx.R2 = (uint)((long)ctx.R2 << 0x4);
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = (ctx.R2 & 0x10000000) != 0;
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R2);
            Scheduler.Cycles += 2;
            ctx.R14 = 0x200C231;
            Recomp.PushActiveCall(33604144);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33604144)) return;
            resume_bb_82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C220, 1, true);
            // After FUN_01FF97B4 the routine skips the FUN_01FF979C branch and continues at the
            // shared FUN_02004984 call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200C23E, true);
            goto resume_bb_84;
            resume_bb_83:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C220, 6, true);
            ctx.R2 = 0x81;
            ctx.R2 = (uint)((long)ctx.R2 << 0x4);
            ctx.C = (ctx.R2 & 0x10000000) != 0;
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R2);
            ctx.R0 = 0;
            ctx.N = (ushort)((long)ctx.R0 - (long)0) < 0;
            ctx.Z = (ctx.R0 - 0) == 0;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x200C23F;
            Recomp.PushActiveCall(33604158);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33604158)) return;
            resume_bb_84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C220, 1, true)
                + CPUTiming.FetchCycles(0x200C240, 1, true);
            // Nothing writes R0 between this call and FUN_02004998, so the R0 result of
            // FUN_02004984 is passed to FUN_02004998 unchanged.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004984, false);
            ctx.R14 = 0x200C243;
            Recomp.PushActiveCall(33604162);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33604162)) return;
            resume_bb_85:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200C240, 12, true);
            // The inverted mask trimmed to 16 bits clears the bit: R5 = 8 gives 0xFFF7.
            ctx.R2 = ~ctx.R5;
            ctx.R2 = (uint)((long)ctx.R2 << 0x10);
            ctx.R1 = Loads.Halfword(ctx.R6);
            ctx.R2 = (uint)((long)ctx.R2 >> 0x10);
            // Clears the bit in the halfword at the slot start.
            ctx.R1 = ctx.R1 & ctx.R2;
            uint op1_20 = ctx.R4;
            uint op2_20 = 2;
            {
                uint result21 = (uint)((long)op1_20 + (long)op2_20);
                ctx.C = result21 < op1_20;
                ctx.V = (int)((op1_20 ^ result21) & (op2_20 ^ result21)) < 0;
                ctx.R2 = (uint)result21;
            }
            Memory.Write16(ctx.R6, (ushort)ctx.R1);
            // R2 + R7 is base + 2 + offset, the halfword two bytes after the slot start, where the
            // bit is set.
            ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R7);
            uint tmp22 = ctx.R1 | ctx.R5;
            ctx.N = (int)tmp22 < 0;
            ctx.Z = tmp22 == 0;
            ctx.R1 = tmp22;
            Memory.Write16(ctx.R2 + ctx.R7, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2004998, false);
            ctx.R14 = 0x200C25B;
            Recomp.PushActiveCall(33604186);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33604186)) return;
            // Every path, early exit or not, ends here. It restores R3–R7 and takes the saved R14
            // as the return target.
            resume_bb_86:
            uint tmp23;
            {
                Scheduler.Cycles += 1
                    + CPUTiming.FetchCycles(0x200C240, 1, true)
                    ;
                {
                    uint srcAddr24 = ctx.R13;
                    uint sr_addr_19 = srcAddr24;
                    ctx.R3 = Memory.Read32(sr_addr_19);
                    ctx.R4 = Memory.Read32(sr_addr_19 + 4);
                    ctx.R5 = Memory.Read32(sr_addr_19 + 8);
                    ctx.R6 = Memory.Read32(sr_addr_19 + 12);
                    ctx.R7 = Memory.Read32(sr_addr_19 + 16);
                    tmp23 = Memory.Read32(sr_addr_19 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sr_addr_19, 6, false);
                    ctx.R13 = srcAddr24 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp23, (tmp23 & 1) != 0);
                    // A popped address equal to the entry R14, ignoring bit 0, is a plain return.
                    if ((tmp23 & 0xFFFFFFFE) == bx0)
                        goto block_1;
                    {
                        uint var0_0 = tmp23 & 0xFFFFFFFE;
                        // A changed return target that names a resume label jumps to that label.
                        if (var0_0 <= 33604146u)
                        {
                            switch (var0_0)
                            {
                                case 33604112u: goto resume_bb_80;
                                case 33604146u: goto resume_bb_83;
                            }
                        }
                        else if (var0_0 == 33604158u) goto resume_bb_84;
                        else if (var0_0 == 33604186u) goto resume_bb_86;
                        // Any other target from 33604050 to 33604191 lies inside the routine and
                        // raises JumpError. Targets outside that range run through IndirectJump
                        // and then TailJump back to the caller's return address.
                        if (var0_0 - 33604050 < 142) throw Recomp.JumpError("FUN_0200C1D0", 33604186, tmp23);
                        uint returnAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, tmp23);
                        Recomp.TailJump(ctx, returnAddr, bx0);
                    }
                }
            }
            block_1:
            {
                // The CPSR Thumb bit (bit 5) follows bit 0 of the return address.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | ((tmp23 & 1) << 5)), 0xFF);
            }
        }
    }
}
