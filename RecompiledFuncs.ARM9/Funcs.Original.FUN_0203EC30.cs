/*
 * Runs an ARM9 Thumb routine under cycle accounting that derives a clamped count from a 16-bit
 * field and stores it in a fixed block. After pushing r3–r7 and the link register, it clears the
 * word at offset 16 of the block at 34809040. It then calls FUN_020185E8 with the halfword at
 * offset 2 of the structure in r1 and with 6, and stores r0 minus one, floored at zero, at offset
 * 20. A second call on the reloaded halfword decides whether the count is raised by one: this
 * happens only when the call leaves r1 nonzero and the halfword is unsigned-above 6. Finally it
 * writes 89, 16 and 0 to three fixed addresses, pops the saved registers and returns by the popped
 * link value, with resume labels letting a suspended call re-enter mid-function.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    /// <summary>Function address: 0x0203EC30 - 0x0203EC88 (88 bytes)</summary>
    /// <remarks>Used functions: FUN_020185E8</remarks>
    public static partial class Original {
        public static void FUN_0203EC30(RecompContext ctx) {
            Recomp.NoteEntry(33811504); // Entry: FUN_0203EC30 @ 0x0203EC30
            // Entry link value with the Thumb bit cleared; an ordinary return is recognised when
            // the popped target equals this.
            uint returnAddr = ctx.R14 & ~1u;
            // On resume, control jumps to the label recorded for the interrupted point, bypassing
            // the prologue because the registers were already pushed on the first pass.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33811522)) goto rc_94c647bc_B0;
                if (Recomp.TakePendingResume(33811532)) goto rc_94c647bc_Switch_1;
                if (Recomp.TakePendingResume(33811542)) goto rc_94c647bc_Cross_1;
                if (Recomp.TakePendingResume(33811556)) goto rc_94c647bc_B3;
            }
            // Fetch cycles are charged first, and HandleEvents then runs pending scheduler events
            // once Cycles reaches NextEvent, before any guest register or memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(33811488, 8, true)
                          + CPUTiming.FetchCycles(33811520, 1, true);
            Recomp.NoteBlock(ctx, 33811504); // Block: FUN_0203EC30_block_0203EC30 @ 0x0203EC30
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33811504);
            {
                // PUSH {r3-r7, lr}: six words go upward from sp minus 24, and the saved link value
                // lands at offset 20, where the exit path reads it.
                uint raw_sp = ctx.R13;
                uint sp = raw_sp - 0x18;
                Write32(sp, (ctx.R3));
                Write32(sp + 4, (ctx.R4));
                Write32(sp + 8, (ctx.R5));
                Write32(sp + 12, (ctx.R6));
                Write32(sp + 16, (ctx.R7));
                Write32(sp + 20, (ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
                ctx.R13 = raw_sp - 0x18;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33811576);
            ctx.R6 = 34809040;
            ctx.R7 = 0;
            {
                // Copies r1 into r5 by adding zero, which clears C and V and keeps the structure
                // address for the reload below.
                uint __val = ctx.R1;
                uint __shift = 0;
                uint __sum = __val + __shift;
                ctx.C = __sum < __val;
                ctx.V = ((__val ^ __sum) & (__shift ^ __sum)) >> 31 != 0;
                ctx.R5 = __sum;
            }
            Write32((ctx.R6 + 16), (ctx.R7));
            // LDRH r0, [r5, #0x00000002]
            ctx.R0 = Loads.Halfword((ctx.R5 + 2));
            // The halfword from offset 2 is the first argument, and 6 in r1 is the second.
            uint raw_1 = 6;
            ctx.N = (int)raw_1 < 0;
            ctx.Z = raw_1 == 0;
            ctx.R1 = raw_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            // The odd link value marks a Thumb return; the even address is the key used by
            // PushActiveCall, TryResumeAt and the resume check for label rc_94c647bc_B0.
            ctx.R14 = 33811523;
            Recomp.PushActiveCall(33811522);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            // When unwinding is in progress and this point is not accepted for resumption, the
            // method returns immediately and its saved frame stays on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33811522)) return;
        rc_94c647bc_B0:;
            // Block block_0203EC30_B0 (0x0203EC30)
            Scheduler.Cycles += CPUTiming.FetchCycles(33811520, 3, true);
            {
                // Example: r0 = 0 gives 0xFFFFFFFF with N set, so B1 clamps the stored count to 0;
                // r0 = 3 stores 2.
                uint __a = ctx.R0;
                uint __b = 1;
                uint __res = __a - __b;
                ctx.N = (int)__res < 0;
                ctx.R4 = __res;
            }
            Write32((ctx.R6 + 20), (ctx.R4));
            if (ctx.N) goto rc_94c647bc_B1; // BMI
            Scheduler.Cycles += CPUTiming.JumpCycles(33811532, true);
            goto rc_94c647bc_Switch_1;
        rc_94c647bc_B1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33811520, 2, true);
            ctx.R4 = ctx.R7;
            Write32((ctx.R6 + 20), (ctx.R7));
        rc_94c647bc_Switch_1:
            // Block block_0203EC4C (0x0203EC4C)
            Scheduler.Cycles += CPUTiming.FetchCycles(33811520, 5, true);
            // LDRH r5, [r5, #0x00000002]
            ctx.R5 = Loads.Halfword((ctx.R5 + 2));
            // The reloaded halfword is zero-extended, so r5 lies in 0..65535 before it is passed
            // to the call and later compared with 6.
            ctx.R1 = 6;
            {
                uint __val = ctx.R5;
                uint __shift = 0;
                uint __sum = __val + __shift;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __val;
                ctx.V = ((__val ^ __sum) & (__shift ^ __sum)) >> 31 != 0;
                ctx.R0 = __sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            ctx.R14 = 33811543;
            Recomp.PushActiveCall(33811542);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33811542)) return;
        rc_94c647bc_Cross_1:;
            // Block block_0203EC56 (0x0203EC56)
            Scheduler.Cycles += CPUTiming.FetchCycles(33811520, 2, true);
            // CMP r1, #0x00000000
            {
                // Tests r1 as left by the second call; zero skips the increment.
                uint __a = ctx.R1;
                uint __b = 0;
                uint __res = __a - __b;
                ctx.Z = __res == 0;
                ctx.C = __a >= __b;
                ctx.V = ((__a ^ __b) & (__a ^ __res)) >> 31 != 0;
            }
            if (!ctx.Z) goto rc_94c647bc_Switch_2; // BNE
            Scheduler.Cycles += CPUTiming.JumpCycles(33811556, true);
            goto rc_94c647bc_B3;
        rc_94c647bc_Switch_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33811520, 2, true);
            // CMP r5, #0x00000006
            {
                // Unsigned compare: BHI needs C set and Z clear, so N is not computed here.
                // Example: r5 = 7 gives C = 1 and Z = 0, so the increment runs; r5 = 6 sets Z and
                // skips; r5 = 2 clears C and skips.
                uint __a = ctx.R5;
                uint __b = 6;
                uint __res = __a - __b;
                ctx.Z = __res == 0;
                ctx.C = __a >= __b;
                ctx.V = ((__a ^ __b) & (__a ^ __res)) >> 31 != 0;
            }
            if (ctx.C && !ctx.Z) goto rc_94c647bc_Switch_3; // BHI
            Scheduler.Cycles += CPUTiming.JumpCycles(33811556, true);
            goto rc_94c647bc_B3;
        rc_94c647bc_Switch_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33811520, 1, true)
                          + CPUTiming.FetchCycles(33811552, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33811576);
            ctx.R0 = 34809040;
            {
                // Raises the clamped count in r4 by one and stores it at offset 20 of the block,
                // whose base is reloaded into r0.
                uint __a = ctx.R4;
                uint __b = 1;
                uint __res = __a + __b;
                ctx.C = __res < __a;
                ctx.V = ((__a ^ __res) & (__b ^ __res)) >> 31 != 0;
                ctx.R4 = __res;
            }
            Write32((ctx.R0 + 20), (ctx.R4));
        rc_94c647bc_B3:;
            // Block block_0203EC64 (0x0203EC64) - Back-edge to self (loop)
            uint restore_target;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33811552, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33811580);
                ctx.R0 = 35276904;
                ctx.R1 = 89;
                Write32((ctx.R0), (ctx.R1));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33811584);
                ctx.R0 = 35276856;
                ctx.R1 = 16;
                Write32((ctx.R0), (ctx.R1));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33811588);
                ctx.R1 = 35276832;
                // MOVS r0, #0x00000000
                {
                    uint __result = 0;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.R0 = __result;
                }
                Write32((ctx.R1), (ctx.R0));
                // POP {r3-r7, pc}: restores the pushed registers and moves sp up by 24; the popped
                // link value picks the exit route.
                uint raw_sp = ctx.R13;
                uint save_base = raw_sp;
                ctx.R3 = Read32(save_base);
                ctx.R4 = Read32(save_base + 4);
                ctx.R5 = Read32(save_base + 8);
                ctx.R6 = Read32(save_base + 12);
                ctx.R7 = Read32(save_base + 16);
                restore_target = Read32(save_base + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(save_base, 6, false);
                ctx.R13 = raw_sp + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(restore_target, (restore_target & 1u) != 0);
                if ((restore_target & ~1u) == returnAddr) goto rc_94c647bc_block_exit;
                {
                    // A popped target equal to one of this method's own branch targets continues
                    // at that label.
                    uint libEntryBaseV = restore_target & ~1u;
                    if (libEntryBaseV == 33811532) goto rc_94c647bc_Switch_1;
                    if (libEntryBaseV == 33811556) goto rc_94c647bc_B3;
                }
                {
                    uint __tgt = (restore_target & ~1u);
                    // Other targets inside this function's range raise a jump error; targets
                    // outside it go through IndirectJump, then TailJump with R14 as read before
                    // the jump and with the entry return address.
                    if (__tgt >= 33811506 && __tgt < 33811592)
                        throw Recomp.JumpError("FUN_0203EC30", 33811574, restore_target);
                    uint returnAddrV = ctx.R14;
                    Recomp.IndirectJump(ctx, restore_target); // Far jump
                    Recomp.TailJump(ctx, returnAddrV, returnAddr); // Arg-probe tail
                }
            rc_94c647bc_block_exit:;
            } while (false);
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the processor state
            // matches the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (restore_target & 1) << 5, 255);
        }
    }
}
