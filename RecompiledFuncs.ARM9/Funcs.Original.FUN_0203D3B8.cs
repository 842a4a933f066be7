/*
 * Runs one Thumb routine of the ARM9 program against the shared register context, the emulated
 * memory and the global cycle counter. It saves R4-R6 and the return address on the emulated
 * stack, computes R4 as a base plus R0 times 598, calls FUN_02076A8C, and subtracts the halfword
 * at R4+18 from the returned R0, clamping a negative result to zero. A nonzero incoming R1 returns
 * that clamped value; otherwise a zero value, or a byte at R4+26 of 20 or more, returns 0, and any
 * other case returns a count built from two calls to FUN_020185E8. Each block adds its cost to
 * Scheduler.Cycles, and pending resumes or an unwinding callee enter or leave through the numbered
 * labels.
 */
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Inputs arrive in ctx.R0 and ctx.R1 and the result leaves in ctx.R0; each pop path
        /// restores R4-R6 from the stack before returning.
        /// </summary>
        public static void FUN_0203D3B8(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33805240u);
            // Bit 0 is masked off so a popped return address can be compared with the caller's
            // address whatever state bit it carries.
            uint savedLR = ctx.R14 & ~1u;
            // With a resume pending, the first address that matches jumps straight to its label,
            // skipping the entry charge and the push; each address is either a point just after a
            // call or a branch target in this body.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33805258u)) goto L_4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33805270u)) goto L_1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33805282u)) goto L_2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33805292u)) goto L_3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33805300u)) goto L_5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33805310u)) goto L_6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33805316u)) goto L_7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33805318u)) goto L_8;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805216u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33805248u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33805240u);
            // Events run before the block's effects once the counter reaches NextEvent, so they
            // see the registers as they were on entry.
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33805240u);
            {
                // Pushes R4, R5, R6 and R14 in ascending order below R13, and R13 only moves down
                // after all four writes.
                uint t_49 = ctx.R13;
                uint t_50 = t_49 - 16u;
                global::NTRModern.ARM9.Memory.Write32(t_50, ctx.R4);
                global::NTRModern.ARM9.Memory.Write32(t_50 + 4u, ctx.R5);
                global::NTRModern.ARM9.Memory.Write32(t_50 + 8u, ctx.R6);
                global::NTRModern.ARM9.Memory.Write32(t_50 + 12u, ctx.R14);
                global::NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_50, 4, true);
                ctx.R13 = t_49 - 16u;
            }
            // R1 is overwritten below, so R5 keeps the incoming R1 for the test at L_1.
            ctx.R5 = ctx.R1;
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33805320u);
            ctx.R1 = 598u;
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33805324u);
            ctx.R2 = 35265420u;
            // Signed 64-bit product truncated to 32 bits; for example R0 = 3 gives R1 = 1794 and
            // R4 = 35265420 + 1794 = 35267214.
            uint tmp_51 = (uint)((long)((int)ctx.R0) * (long)((int)ctx.R1));
            ctx.R1 = tmp_51;
            uint tc_80 = ctx.R2;
            uint tc_81 = ctx.R1;
            uint tc_82 = tc_80 + tc_81;
            // C and V come from the add, while N and Z come from the move of 2 that follows, which
            // always clears both.
            ctx.C = tc_82 < tc_80;
            ctx.V = (int)((tc_80 ^ (tc_80 + tc_81)) & (tc_81 ^ (tc_80 + tc_81))) < 0;
            ctx.R4 = tc_82;
            uint tmp_52 = 2u;
            ctx.N = (((int)tmp_52) < 0);
            ctx.Z = (tmp_52 == 0u);
            ctx.R1 = tmp_52;
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34040460u, true);
            // The return address is the resume point plus one, so bit 0 marks Thumb state for the
            // callee's return; the same pattern holds for both later calls.
            ctx.R14 = 33805259u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33805258u);
            Funcs.FUN_02076A8C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, the method leaves at once
            // without popping the stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33805258u)) return;
        L_4: 
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805248u, 5, true);
            // R4 still holds the computed address because it is one of the registers the callee is
            // expected to preserve.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 18u);
            uint tmp_55 = ctx.R0 - ctx.R1;
            ctx.R0 = tmp_55;
            {
                // Comparing with zero leaves V false, so N == V holds exactly when bit 31 is
                // clear; for example R0 = 5 and a halfword of 8 give 0xFFFFFFFD, so N is set and
                // R0 becomes 0.
                uint tc_84 = tmp_55;
                uint tc_85 = 0u;
                uint tc_86 = tc_84 - tc_85;
                ctx.N = (((int)tc_86) < 0);
                ctx.V = ((tc_84 ^ tc_85) & (tc_84 ^ tc_86)) >> 31 != 0;
                // R6 keeps the unclamped difference even when R0 is cleared below.
                ctx.R6 = tmp_55;
            }
            uint tmp_56 = 0u;
            // Both arms fall through to L_1; only the negative case clears R0, and the taken arm
            // just charges the branch cost.
            if (ctx.N == ctx.V) {
                global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33805270u, true);
            } else {
                global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805248u, 1, true);
                ctx.R0 = tmp_56;
            }
        L_1: 
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805248u, 2, true);
            {
                // A nonzero saved R1 skips every later test and returns the clamped difference
                // through L_8.
                uint tc_87 = ctx.R5;
                uint tc_88 = 0u;
                uint tc_89 = tc_87 - tc_88;
                ctx.N = (((int)tc_89) < 0);
                ctx.Z = (tc_89 == 0u);
                ctx.C = tc_87 >= tc_88;
                ctx.V = ((tc_87 ^ tc_88) & (tc_87 ^ tc_89)) >> 31 != 0;
            }
            if (!ctx.Z) {
                global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33805318u, true);
                goto L_8;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805248u, 2, true);
            {                 uint tc_91 = ctx.R0;
                uint tc_92 = 0u;
                uint tc_93 = tc_91 - tc_92;
                ctx.Z = (tc_93 == 0u);
                ctx.C = tc_91 >= tc_92;
                ctx.V = ((tc_91 ^ tc_92) & (tc_91 ^ tc_93)) >> 31 != 0;
            }
            // A nonzero difference continues at L_2; a zero difference returns 0 below.
            if (!ctx.Z) {
                global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33805282u, true);
                goto L_2;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33805248u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33805280u, 1, true);
            {
                uint tmp_62 = 0u;
                ctx.N = (((int)tmp_62) < 0);
                ctx.Z = (tmp_62 == 0u);
                ctx.R0 = tmp_62;
            }
            {
                // Pops R4-R6 and the return address in the same order they were pushed, then
                // raises R13 by 16.
                uint t_63 = ctx.R13;
                uint t_64 = t_63;
                ctx.R4 = global::NTRModern.ARM9.Memory.Read32(t_64);
                ctx.R5 = global::NTRModern.ARM9.Memory.Read32(t_64 + 4u);
                ctx.R6 = global::NTRModern.ARM9.Memory.Read32(t_64 + 8u);
                uint t_65 = global::NTRModern.ARM9.Memory.Read32(t_64 + 12u);
                global::NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_64, 4, false);
                ctx.R13 = t_63 + 16u;
                global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t_65, (t_65 & 1u) != 0);
                // A popped address other than the caller's is treated as a jump: known labels in
                // this body continue there, and other addresses leave through the runtime.
                if ((t_65 & ~(uint)1) != savedLR) {
                    switch (t_65 & ~(uint)1) {
                        case 33805270: goto L_1;
                        case 33805282: goto L_2;
                        case 33805292: goto L_3;
                        case 33805316: goto L_7;
                        case 33805318: goto L_8;
                        default:
                            // The unsigned subtraction accepts only addresses 33805242 through
                            // 33805327; an unmatched target in that span throws instead of
                            // jumping.
                            if ((t_65 & ~(uint)1) - 33805242u < 86u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203D3B8", 33805280u, t_65);
                            // R14 is captured before IndirectJump runs so TailJump gets the value
                            // the link register held at the jump.
                            uint ra = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, t_65);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, ra, savedLR);
                            break;
                    }
                }
                // The Thumb bit (0x20) of CPSR is taken from bit 0 of the return address, the value
                // the return address holds on this path.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (t_65 & 1) << 5, 0xFF);
                return;
            }
        L_2: 
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805280u, 3, true);
            ctx.R0 = global::NTRModern.ARM9.Memory.Read8(ctx.R4 + 26u);
            {
                // An unsigned comparison with 20: C is clear only for byte values 0 to 19, which
                // go on to L_3.
                uint tc_94 = ctx.R0;
                uint tc_95 = 20u;
                uint tc_96 = tc_94 - tc_95;
                ctx.C = tc_94 >= tc_95;
                ctx.V = ((tc_94 ^ tc_95) & (tc_94 ^ tc_96)) >> 31 != 0;
            }
            if (!ctx.C) {
                global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33805292u, true);
                goto L_3;
            }
            // A byte value of 20 or more returns 0 through the same pop sequence as the zero case.
            global::NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33805280u, 2, true);
            {
                uint tmp_72 = 0u;
                ctx.N = (((int)tmp_72) < 0);
                ctx.Z = (tmp_72 == 0u);
                ctx.R0 = tmp_72;
            }
            {
                uint t_73 = ctx.R13;
                uint t_74 = t_73;
                ctx.R4 = global::NTRModern.ARM9.Memory.Read32(t_74);
                ctx.R5 = global::NTRModern.ARM9.Memory.Read32(t_74 + 4u);
                ctx.R6 = global::NTRModern.ARM9.Memory.Read32(t_74 + 8u);
                uint t_75 = global::NTRModern.ARM9.Memory.Read32(t_74 + 12u);
                global::NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_74, 4, false);
                ctx.R13 = t_73 + 16u;
                global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t_75, (t_75 & 1u) != 0);
                if ((t_75 & ~(uint)1) != savedLR) {
                    switch (t_75 & ~(uint)1) {
                        case 33805270: goto L_1;
                        case 33805282: goto L_2;
                        case 33805292: goto L_3;
                        case 33805316: goto L_7;
                        case 33805318: goto L_8;
                        default:
                            if ((t_75 & ~(uint)1) - 33805242u < 86u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203D3B8", 33805290u, t_75);
                            uint ra = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, t_75);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, ra, savedLR);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (t_75 & 1) << 5, 0xFF);
                return;
            }
        L_3: 
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805280u, 4, true);
            // On the straight path L_3 is reached only when the difference was positive, so R6
            // equals the unclamped value.
            uint tc_98 = ctx.R6;
            uint tc_99 = 0u;
            uint tc_100 = tc_98 + tc_99;
            ctx.C = tc_100 < tc_98;
            ctx.V = (int)((tc_98 ^ (tc_98 + tc_99)) & (tc_99 ^ (tc_98 + tc_99))) < 0;
            ctx.R0 = tc_100;
            uint tmp_77 = 10u;
            ctx.N = (((int)tmp_77) < 0);
            ctx.Z = (tmp_77 == 0u);
            ctx.R1 = tmp_77;
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33805301u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33805300u);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33805300u)) return;
        L_5: 
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805280u, 5, true);
            // R4 keeps the first call's R0; the second call takes the same R6 and 10 as arguments.
            ctx.R4 = ctx.R0;
            uint tc_102 = ctx.R6;
            uint tc_103 = 0u;
            uint tc_104 = tc_102 + tc_103;
            ctx.C = tc_104 < tc_102;
            ctx.V = (int)((tc_102 ^ (tc_102 + tc_103)) & (tc_103 ^ (tc_102 + tc_103))) < 0;
            ctx.R0 = tc_104;
            uint tmp_81 = 10u;
            ctx.N = (((int)tmp_81) < 0);
            ctx.Z = (tmp_81 == 0u);
            ctx.R1 = tmp_81;
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33805311u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33805310u);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33805310u)) return;
        L_6: 
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805280u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33805312u, 1, true);
            {
                // Only the Z flag is needed: a zero R1 from the second call skips the increment.
                uint tc_105 = ctx.R1;
                uint tc_106 = 0u;
                uint tc_107 = tc_105 - tc_106;
                ctx.Z = (tc_107 == 0u);
            }
            if (ctx.Z) {
                global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33805316u, true);
                goto L_7;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805312u, 1, true);
            // No flags are set here; for example R4 = 3 with a nonzero R1 returns 4.
            ctx.R4 = ctx.R4 + 1u;
        L_7: 
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33805312u, 1, true);
            {
                // Adding zero copies R4 into the return register R0 and sets the flags from it.
                uint tc_108 = ctx.R4;
                uint tc_109 = 0u;
                uint tc_110 = tc_108 + tc_109;
                ctx.N = (((int)tc_110) < 0);
                ctx.Z = (tc_110 == 0u);
                ctx.C = tc_110 < tc_108;
                ctx.V = ((tc_108 ^ tc_110) & (tc_109 ^ tc_110)) >> 31 != 0;
                ctx.R0 = tc_110;
            }
        L_8: 
            do {
                global::NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33805312u, 1, true);
                {
                    uint t_113 = ctx.R13;
                    uint t_114 = t_113;
                    ctx.R4 = global::NTRModern.ARM9.Memory.Read32(t_114);
                    ctx.R5 = global::NTRModern.ARM9.Memory.Read32(t_114 + 4u);
                    ctx.R6 = global::NTRModern.ARM9.Memory.Read32(t_114 + 8u);
                    uint t_115 = global::NTRModern.ARM9.Memory.Read32(t_114 + 12u);
                    global::NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_114, 4, false);
                    ctx.R13 = t_113 + 16u;
                    global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t_115, (t_115 & 1u) != 0);
                    if ((t_115 & ~(uint)1) != savedLR) {
                        switch (t_115 & ~(uint)1) {
                            case 33805270: goto L_1;
                            case 33805282: goto L_2;
                            case 33805292: goto L_3;
                            case 33805316: goto L_7;
                            // Continuing the loop pops again from the new stack top, as if control
                            // had arrived at L_8.
                            case 33805318:
                                continue;
                            default:
                                if ((t_115 & ~(uint)1) - 33805242u < 86u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203D3B8", 33805318u, t_115);
                                uint ra = ctx.R14;
                                LibRecomp.ARM9.Recomp.IndirectJump(ctx, t_115);
                                LibRecomp.ARM9.Recomp.TailJump(ctx, ra, savedLR);
                                break;
                        }
                    }
                    // Bit 0 of the popped address becomes the Thumb bit (0x20) of CPSR before
                    // returning.
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (t_115 & 1) << 5, 0xFF);
                    return;
                }
            } while (true);
        }
    }
}
