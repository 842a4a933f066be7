/*
 * Runs an ARM9 Thumb routine under cycle accounting that turns the result of two calls into a
 * count stored in a fixed block. After pushing r3–r7 and the link register, it clears the word at
 * offset 16 of the block at 34809040. It then calls FUN_020185E8 with the word at offset 4 of the
 * structure in r1 and with 6, and stores r0 minus one, floored at zero, at offset 20. A second
 * call on the reloaded word decides whether that count is raised by one: this happens only when
 * the call leaves r1 nonzero and the word is signed-greater than 6. Finally it writes 89, 16 and 0
 * to three fixed addresses, pops the saved registers and leaves by the popped link value, with
 * resume labels letting a suspended call re-enter mid-function.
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
    /// <summary>Function address: 0x0203EBD8 - 0x0203EC30 (88 bytes)</summary>
    /// <remarks>Used functions: FUN_020185E8</remarks>
    public static partial class Original {
        public static void FUN_0203EBD8(RecompContext ctx) {
            Recomp.NoteEntry(33811416); // Entry: FUN_0203EBD8 @ 0x0203EBD8
            // Entry link value with bit 0, the Thumb marker, cleared; the exit path compares the
            // popped return target with this to recognise an ordinary return to the caller.
            uint returnAddr = ctx.R14 & ~1u;
            uint exitTarget;
            // While the runtime is resuming a suspended call chain, each TakePendingResume checks
            // one recorded address and jumps to the matching label, skipping the prologue so the
            // stack frame saved earlier is reused.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33811434)) goto rc_1fda91f4_B0;
                if (Recomp.TakePendingResume(33811444)) goto rc_1fda91f4_Switch_1;
                if (Recomp.TakePendingResume(33811454)) goto rc_1fda91f4_Cross_1;
                if (Recomp.TakePendingResume(33811468)) goto rc_1fda91f4_B3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33811392, 4, true) + CPUTiming.FetchCycles(33811424, 5, true);
            Recomp.NoteBlock(ctx, 33811416); // Block: FUN_0203EBD8_block_0203EBD8 @ 0x0203EBD8
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33811416);
            {
                // PUSH {r3-r7, lr}: six words are stored upward from sp minus 24, so the saved
                // link value sits at offset 20, where the exit path reads it back.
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
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33811488);
            // Base of the block whose words at offsets 16 and 20 this routine writes.
            ctx.R6 = 34809040;
            ctx.R7 = 0;
            {
                // Copies r1 into r5 by adding zero; such an add can never carry or overflow, so C
                // and V both end up false.
                uint __val = ctx.R1;
                uint __shift = 0;
                uint __sum = __val + __shift;
                ctx.C = __sum < __val;
                ctx.V = ((__val ^ __sum) & (__shift ^ __sum)) >> 31 != 0;
                ctx.R5 = __sum;
            }
            Write32((ctx.R6 + 16), (ctx.R7));
            ctx.R0 = Loads.Word((ctx.R5 + 4));
            uint raw_1 = 6;
            ctx.N = (int)raw_1 < 0;
            ctx.Z = raw_1 == 0;
            ctx.R1 = raw_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            // The link value is the address after this call plus 1 for Thumb state; the same
            // address without the 1 is what PushActiveCall, TryResumeAt and the resume check use
            // for label rc_1fda91f4_B0.
            ctx.R14 = 33811435;
            Recomp.PushActiveCall(33811434);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            // If the callee left the runtime unwinding and this address is not accepted for
            // resumption, the method returns at once and leaves the rest of its work to a later
            // resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33811434)) return;
        rc_1fda91f4_B0:;
            // Block block_0203EBD8_B0 (0x0203EBD8)
            Scheduler.Cycles += CPUTiming.FetchCycles(33811424, 3, true);
            {
                // SUBS r4, r0, #1 on the call result keeps only N, which is all the following BMI
                // tests. Example: r0 = 0 gives 0xFFFFFFFF with N set, so B1 rewrites offset 20 as
                // 0; r0 = 5 stores 4.
                uint __a = ctx.R0;
                uint __b = 1;
                uint __res = __a - __b;
                ctx.N = (int)__res < 0;
                ctx.R4 = __res;
            }
            Write32((ctx.R6 + 20), (ctx.R4));
            if (ctx.N) goto rc_1fda91f4_B1; // BMI
            Scheduler.Cycles += CPUTiming.JumpCycles(33811444, true);
            goto rc_1fda91f4_Switch_1;
        rc_1fda91f4_B1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33811424, 2, true);
            ctx.R4 = ctx.R7;
            Write32((ctx.R6 + 20), (ctx.R7));
        rc_1fda91f4_Switch_1:
            // Block block_0203EBF4 (0x0203EBF4)
            Scheduler.Cycles += CPUTiming.FetchCycles(33811424, 5, true);
            // Reloads the same offset-4 word through r5, which still holds the structure address;
            // from here on r5 is that word's value and is compared with 6 after the call.
            ctx.R5 = Loads.Word((ctx.R5 + 4));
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
            ctx.R14 = 33811455;
            Recomp.PushActiveCall(33811454);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33811454)) return;
        rc_1fda91f4_Cross_1:;
            // Block block_0203EBFE (0x0203EBFE)
            Scheduler.Cycles += CPUTiming.FetchCycles(33811424, 1, true)
                          + CPUTiming.FetchCycles(33811456, 1, true);
            // CMP r1, #0x00000000
            {
                uint __a = ctx.R1;
                uint __b = 0;
                uint __res = __a - __b;
                ctx.Z = __res == 0;
                ctx.C = __a >= __b;
                ctx.V = ((__a ^ __b) & (__a ^ __res)) >> 31 != 0;
            }
            if (!ctx.Z) goto rc_1fda91f4_Switch_2; // BNE
            Scheduler.Cycles += CPUTiming.JumpCycles(33811468, true);
            goto rc_1fda91f4_B3;
        rc_1fda91f4_Switch_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33811456, 2, true);
            // CMP r5, #0x00000006
            {
                // Signed compare, since BLE is taken when Z is set or N differs from V. Example:
                // r5 = 7 gives 1 with N = V = 0, so the increment runs; r5 = 6 sets Z and skips;
                // r5 = 0x80000000 gives N = 0 and V = 1, so it counts as negative and also skips.
                uint __a = ctx.R5;
                uint __b = 6;
                uint __res = __a - __b;
                ctx.Z = __res == 0;
                ctx.C = __a >= __b;
                ctx.N = (int)__res < 0;
                ctx.V = ((__a ^ __b) & (__a ^ __res)) >> 31 != 0;
            }
            if (ctx.Z || ctx.N != ctx.V) { // BLE
                Scheduler.Cycles += CPUTiming.JumpCycles(33811468, true);
                goto rc_1fda91f4_B3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33811456, 3, true)
                          + CPUTiming.ReadWordCycles(33811488);
            ctx.R0 = 34809040;
            {
                uint __a = ctx.R4;
                uint __b = 1;
                uint __res = __a + __b;
                ctx.C = __res < __a;
                ctx.V = ((__a ^ __res) & (__b ^ __res)) >> 31 != 0;
                ctx.R4 = __res;
            }
            Write32((ctx.R0 + 20), (ctx.R4));
        rc_1fda91f4_B3:;
            // Block block_0203EC0C (0x0203EC0C) - Back-edge to self (loop)
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33811456, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33811492);
                ctx.R0 = 35276904;
                ctx.R1 = 89;
                Write32((ctx.R0), (ctx.R1));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33811496);
                ctx.R0 = 35276856;
                ctx.R1 = 16;
                Write32((ctx.R0), (ctx.R1));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33811500);
                ctx.R1 = 35276832;
                // MOVS r0, #0x00000000
                {
                    uint __result = 0;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.R0 = __result;
                }
                Write32((ctx.R1), (ctx.R0));
                // POP {r3-r7, pc}: reloads the six words the prologue stored and moves sp back up
                // by 24; the popped link value decides where control goes next.
                uint raw_sp = ctx.R13;
                uint save_base = raw_sp;
                ctx.R3 = Read32(save_base);
                ctx.R4 = Read32(save_base + 4);
                ctx.R5 = Read32(save_base + 8);
                ctx.R6 = Read32(save_base + 12);
                ctx.R7 = Read32(save_base + 16);
                uint restore_target = Read32(save_base + 20);
                exitTarget = restore_target;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(save_base, 6, false);
                ctx.R13 = raw_sp + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(restore_target, (restore_target & 1u) != 0);
                if ((restore_target & ~1u) == returnAddr) goto rc_1fda91f4_block_exit;
                {
                    // A popped target equal to one of this method's own branch targets continues
                    // at that label instead of leaving.
                    uint libEntryBaseV = restore_target & ~1u;
                    if (libEntryBaseV == 33811444) goto rc_1fda91f4_Switch_1;
                    if (libEntryBaseV == 33811468) goto rc_1fda91f4_B3;
                }
                {
                    uint __tgt = (restore_target & ~1u);
                    // Any other target inside this function's own address range has no label to
                    // land on, so it raises a jump error; targets outside the range go through
                    // IndirectJump and then TailJump with the entry return address.
                    if (__tgt >= 33811418 && __tgt < 33811504)
                        throw Recomp.JumpError("FUN_0203EBD8", 33811486, restore_target);
                    uint returnAddrV = ctx.R14;
                    Recomp.IndirectJump(ctx, restore_target); // Far jump
                    Recomp.TailJump(ctx, returnAddrV, returnAddr); // Arg-probe tail
                }
            rc_1fda91f4_block_exit:;
            } while (false);
            // Sets the CPSR T bit (bit 5) from bit 0 of the popped return target, so the processor
            // state matches the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (exitTarget & 1) << 5, 255);
        }
    }
}
