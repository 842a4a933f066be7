/*
 * Saves R4–R7 and the return address, reserves 0x6c more bytes of stack, and calls FUN_0203C8C0 on
 * SP+0x5c with the halfword at offset 20 of R0's structure. An index in R1 from 0 to 5 picks a
 * 6-byte record at SP+24, filled by FUN_02075FE4, and that record's halfword at offset 4 becomes
 * R4. With R2 and R4 nonzero, it runs FUN_0203C8C0 and FUN_02075EAC and then FUN_0205B0F8. With R2
 * zero or the index out of range, it calls FUN_0205B0F8 with R2 and R3 zero. With R2 nonzero and
 * R4 zero, it skips every call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;

using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0207AEB4(RecompContext ctx) {
            NoteEntry(0x207aeb4u);
            // The epilogue compares the popped return address with low to recognise an ordinary
            // return.
            uint low = ctx.R14 & 0xfffffffeU;
            // While an unwind is resumed, the first listed address that TakePendingResume accepts
            // jumps straight to its label and skips the prologue. The code after each label
            // addresses the stack frame built by the earlier entry through R13.
            if (HasPendingResume) {
                if (TakePendingResume(0x207aec8u)) goto return_0x207aec8;
                if (TakePendingResume(0x207aedeu)) goto return_0x207aede;
                if (TakePendingResume(0x207aee8u)) goto return_0x207aee8;
                if (TakePendingResume(0x207aeeau)) goto return_0x207aeea;
                if (TakePendingResume(0x207aefcu)) goto return_0x207aefc;
                if (TakePendingResume(0x207af06u)) goto return_0x207af06;
                if (TakePendingResume(0x207af12u)) goto return_0x207af12;
                if (TakePendingResume(0x207af1cu)) goto return_0x207af1c;
                if (TakePendingResume(0x207af20u)) goto return_0x207af20;
            }
            Cycles += FetchCycles(0x207aea0u, 6, true) + FetchCycles(0x207aec0u, 4, true);
            NoteBlock(ctx, (0x207aeb4u));
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, (0x207aeb4u));
            }
            uint tmp_1 = ctx.R13;
            // The push stores five words upward from SP−0x14, so the return address sits at SP−4.
            uint tmp_2 = tmp_1 - 0x14u;
            Write32(tmp_2 + 0u,ctx.R4);
            Write32(tmp_2 + 4u,ctx.R5);
            Write32(tmp_2 + 8u,ctx.R6);
            Write32(tmp_2 + 12u,ctx.R7);
            Write32(tmp_2 + 16u,ctx.R14);
            Cycles -= SequentialSaving(tmp_2, 5, true);
            ctx.R13 = tmp_1 - 0x14u;
            // Together with the push, the frame is 0x80 bytes. SP+0 holds the caller's R3, and
            // SP+4, SP+24, SP+0x4c and SP+0x5c are the areas handed to the calls below.
            ctx.R13 = ctx.R13 - 0x6cu;
            // R5 keeps the incoming R1 as the record index. R7 is later reused as a stack address,
            // so R0's structure is read only here.
            ctx.R7 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R1 = Halfword(ctx.R7 + 20u);
            ctx.R0 = ctx.R13 + 0x5cu;
            uint tmp_7 = ctx.R2;
            uint tmp_8 = 0U;
            // Adding zero copies R2 into R6 and sets the flags from it; the other add-zero
            // sequences below are moves in the same way.
            uint tmp_9 = tmp_7 + tmp_8;
            ctx.N = (int)(tmp_9) < 0;
            ctx.Z = (tmp_9) == 0;
            ctx.C = tmp_9 < tmp_7;
            ctx.V = (int)((tmp_7 ^ tmp_9) & (tmp_8 ^ tmp_9)) < 0;
            ctx.R6 = tmp_9;
            Write32(ctx.R13 + 0u,ctx.R3);
            Cycles += JumpCycles((0x203c8c0u),true);
            // Bit 0 set in R14 marks a Thumb return. The same address without that bit is pushed
            // as the active call and is where TryResumeAt is asked to resume.
            ctx.R14 = 0x207aec9u;
            PushActiveCall(0x207aec8u);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C8C0(ctx);
            PopActiveCall();
            // During an unwind, execution passes this point only when TryResumeAt accepts this
            // address. Otherwise the routine returns at once, without its epilogue.
            if (IsUnwinding && !TryResumeAt(0x207aec8u)) return;
            return_0x207aec8:
            Cycles += FetchCycles(0x207aec0u, 4, true);
            ctx.R0 = 0u;
            Write32(ctx.R13 + 0x58u,ctx.R0);
            uint tmp_15 = ctx.R5;
            uint tmp_16 = 0U;
            uint tmp_17 = tmp_15 - tmp_16;
            ctx.N = (int)(tmp_17) < 0;
            ctx.V = (int)((tmp_15 ^ tmp_16) & (tmp_15 ^ tmp_17)) < 0;
            // N differing from V means R5 is negative as a signed value, so the lookup is skipped
            // and R6 is zeroed.
            if (ctx.N != ctx.V) {
                Cycles += JumpCycles((0x207aee8u),true);
                goto return_0x207aee8;
            }
            Cycles += FetchCycles(0x207aec0u, 2, true);
            uint tmp_20 = ctx.R5;
            uint tmp_21 = 5U;
            uint tmp_22 = tmp_20 - tmp_21;
            ctx.N = (int)(tmp_22) < 0;
            ctx.Z = (tmp_22) == 0;
            ctx.V = (int)((tmp_20 ^ tmp_21) & (tmp_20 ^ tmp_22)) < 0;
            // This is a signed greater-than test against 5. For example, R5 = 7 gives 2 with Z, N
            // and V clear, so it branches, and only indices 0 to 5 reach the lookup.
            if (!ctx.Z && ctx.N == ctx.V) {
                Cycles += JumpCycles((0x207aee8u),true);
                goto return_0x207aee8;
            }
            Cycles += FetchCycles(0x207aec0u, 5, true);
            ctx.R4 = ctx.R13 + 24u;
            uint tmp_25 = ctx.R4;
            uint tmp_26 = 0U;
            uint tmp_27 = tmp_25 + tmp_26;
            ctx.N = (int)(tmp_27) < 0;
            ctx.Z = (tmp_27) == 0;
            ctx.C = tmp_27 < tmp_25;
            ctx.V = (int)((tmp_25 ^ tmp_27) & (tmp_26 ^ tmp_27)) < 0;
            ctx.R0 = tmp_27;
            ctx.R1 = ctx.R13 + 0x5cu;
            Cycles += JumpCycles((0x2075fe4u),true);
            ctx.R14 = 0x207aedfu;
            PushActiveCall(0x207aedeu);
            RecompiledFuncs.ARM9.Funcs.FUN_02075FE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207aedeu)) return;
            return_0x207aede:
            Cycles += FetchCycles(0x207aec0u, 1, true) + FetchCycles(0x207aee0u, 4, true);
            ctx.R0 = 6u;
            // R4 takes the halfword at offset 4 of a 6-byte record. For index 2, that is
            // SP+24+12+4, the halfword at SP+40.
            uint tmp_30 = ctx.R5 * ctx.R0;
            ctx.R0 = tmp_30;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R4 = Halfword(ctx.R0 + 4u);
            Cycles += JumpCycles((0x207aeeau),true);
            goto return_0x207aeea;
            return_0x207aee8:
            Cycles += FetchCycles(0x207aee0u, 1, true);
            // A zero R6 always sends the test at 0x207aeea to 0x207af12, so R4 is never checked on
            // this route.
            ctx.R6 = 0u;
            return_0x207aeea:
            Cycles += FetchCycles(0x207aee0u, 2, true);
            uint tmp_34 = ctx.R6;
            ctx.Z = (tmp_34) == 0;
            if (ctx.Z) {
                Cycles += JumpCycles((0x207af12u),true);
                goto return_0x207af12;
            }
            Cycles += FetchCycles(0x207aee0u, 2, true);
            uint tmp_35 = ctx.R4;
            uint tmp_36 = 0U;
            uint tmp_37 = tmp_35 - tmp_36;
            ctx.N = (int)(tmp_37) < 0;
            ctx.Z = (tmp_37) == 0;
            ctx.C = tmp_35 >= tmp_36;
            ctx.V = (int)((tmp_35 ^ tmp_36) & (tmp_35 ^ tmp_37)) < 0;
            // A zero record halfword goes straight to the epilogue.
            if (ctx.Z) {
                Cycles += JumpCycles((0x207af20u),true);
                goto return_0x207af20;
            }
            Cycles += FetchCycles(0x207aee0u, 5, true);
            // R7 keeps SP+0x4c so that this first call's area is passed as R1 to FUN_02075EAC,
            // which gets SP+4 in R0.
            ctx.R7 = ctx.R13 + 76u;
            ctx.R0 = ctx.R7;
            uint tmp_38 = ctx.R6;
            uint tmp_39 = 0U;
            uint tmp_40 = tmp_38 + tmp_39;
            ctx.N = (int)(tmp_40) < 0;
            ctx.Z = (tmp_40) == 0;
            ctx.C = tmp_40 < tmp_38;
            ctx.V = (int)((tmp_38 ^ tmp_40) & (tmp_39 ^ tmp_40)) < 0;
            ctx.R1 = tmp_40;
            Cycles += JumpCycles((0x203c8c0u),true);
            ctx.R14 = 0x207aefdu;
            PushActiveCall(0x207aefcu);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C8C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207aefcu)) return;
            return_0x207aefc:
            Cycles += FetchCycles(0x207aee0u, 2, true) + FetchCycles(0x207af00u, 3, true);
            ctx.R5 = ctx.R13 + 4u;
            ctx.R0 = ctx.R5;
            uint tmp_43 = ctx.R7;
            uint tmp_44 = 0U;
            uint tmp_45 = tmp_43 + tmp_44;
            ctx.N = (int)(tmp_45) < 0;
            ctx.Z = (tmp_45) == 0;
            ctx.C = tmp_45 < tmp_43;
            ctx.V = (int)((tmp_43 ^ tmp_45) & (tmp_44 ^ tmp_45)) < 0;
            ctx.R1 = tmp_45;
            Cycles += JumpCycles((0x2075eacu),true);
            ctx.R14 = 0x207af07u;
            PushActiveCall(0x207af06u);
            RecompiledFuncs.ARM9.Funcs.FUN_02075EAC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207af06u)) return;
            return_0x207af06:
            Cycles += FetchCycles(0x207af00u, 6, true);
            Cycles += ReadWordCycles(0x207af24u);
            // For FUN_0205B0F8, R0 is the word at offset 0x74 of this fixed address and R1 is the
            // record halfword. R2 is the byte at SP+19, offset 15 of the SP+4 area, and R3 is the
            // caller's R3 saved at SP+0.
            ctx.R0 = 0x21a47f0u;
            uint tmp_51 = ctx.R4;
            uint tmp_52 = 0U;
            uint tmp_53 = tmp_51 + tmp_52;
            ctx.N = (int)(tmp_53) < 0;
            ctx.Z = (tmp_53) == 0;
            ctx.C = tmp_53 < tmp_51;
            ctx.V = (int)((tmp_51 ^ tmp_53) & (tmp_52 ^ tmp_53)) < 0;
            ctx.R1 = tmp_53;
            ctx.R0 = Word(ctx.R0 + 0x74u);
            ctx.R2 = Read8(ctx.R5 + 15u);
            ctx.R3 = Word(ctx.R13 + 0u);
            Cycles += JumpCycles((0x207af1cu),true);
            goto return_0x207af1c;
            return_0x207af12:
            Cycles += FetchCycles(0x207af00u, 5, true);
            Cycles += ReadWordCycles(0x207af24u);
            // R0 and R1 are set as on the other route, but R2 and R3 are zero. On the out-of-range
            // route, R4 still holds the caller's R4.
            ctx.R0 = 0x21a47f0u;
            uint tmp_57 = ctx.R4;
            uint tmp_58 = 0U;
            uint tmp_59 = tmp_57 + tmp_58;
            ctx.C = tmp_59 < tmp_57;
            ctx.V = (int)((tmp_57 ^ tmp_59) & (tmp_58 ^ tmp_59)) < 0;
            ctx.R1 = tmp_59;
            ctx.R0 = Word(ctx.R0 + 0x74u);
            ctx.R2 = 0u;
            uint tmp_60 = 0U;
            ctx.N = (int)(tmp_60) < 0;
            ctx.Z = (tmp_60) == 0;
            ctx.R3 = tmp_60;
            return_0x207af1c:
            Cycles += FetchCycles(0x207af00u, 2, true);
            Cycles += JumpCycles((0x205b0f8u),true);
            ctx.R14 = 0x207af21u;
            PushActiveCall(0x207af20u);
            RecompiledFuncs.ARM9.Funcs.FUN_0205B0F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207af20u)) return;
            return_0x207af20:
            uint tmp_3;
            // The loop runs once. It frees the 0x6c-byte area, pops R4–R7 and the return address,
            // then steps past the 0x14 saved bytes.
            do {
                Cycles += 1 + FetchCycles(0x207af20u, 2, true);
                ctx.R13 = ctx.R13 + 0x6cu;
                uint tmp_1_0207af20 = ctx.R13;
                uint tmp_2_0207af20 = tmp_1_0207af20;
                ctx.R4 = Read32(tmp_2_0207af20 + 0u);
                ctx.R5 = Read32(tmp_2_0207af20 + 4u);
                ctx.R6 = Read32(tmp_2_0207af20 + 8u);
                ctx.R7 = Read32(tmp_2_0207af20 + 12u);
                tmp_3 = Read32(tmp_2_0207af20 + 16u);
                Cycles -= SequentialSaving(tmp_2_0207af20, 5, false);
                ctx.R13 = tmp_1_0207af20 + 0x14u;
                Cycles += JumpCycles((tmp_3),(tmp_3 & 1U) != 0);
                // A popped address equal to one of this routine's labels re-enters there instead
                // of leaving.
                if ((tmp_3 & 0xfffffffeU) == low) goto do_end;
                switch (tmp_3 & 0xfffffffeU) {
                    case 0x207aee8u:
                        goto return_0x207aee8;
                    case 0x207aeeau:
                        goto return_0x207aeea;
                    case 0x207af12u:
                        goto return_0x207af12;
                    case 0x207af1cu:
                        goto return_0x207af1c;
                    case 0x207af20u:
                        goto return_0x207af20;
                }
                // Any other target from 0x207aeb6 through 0x207af27 (0x207aeb6 + 114 = 0x207af28)
                // lies inside the routine without a label and throws.
                if ((tmp_3 & 0xfffffffeU) - 0x207aeb6u < 114u) {
                    throw JumpError("FUN_0207AEB4", 0x207af22u, tmp_3);
                }
                uint tmp_1_0207af50 = ctx.R14;
                IndirectJump(ctx, tmp_3);
                TailJump(ctx, tmp_1_0207af50, low);
            } while (false);
            // The Thumb flag comes from bit 0 of the popped return address, not from R14.
            do_end:
            ctx.WriteCPSR((ctx.CPSR & ~32U) | ((tmp_3 & 1) << 5), 255);
        }
    }
}
