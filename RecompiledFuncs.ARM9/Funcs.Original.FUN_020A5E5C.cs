/*
 * Runs one Thumb routine over the emulated ARM9 state in ctx. It pushes R1–R7 and LR, then calls
 * FUN_020A40B0 with the incoming R0 and R1, R2 = 0x08004000 and R3 pointing at a zeroed stack
 * word, and returns -1 in R0 if that call yields zero. Otherwise it gets two values from
 * FUN_020B0028, compares the word at the first one against 0x01000001, and runs one of three call
 * chains, each ending in FUN_020A414C on the frame before popping. Every call is bracketed by
 * PushActiveCall and PopActiveCall and followed by an unwinding check, and each call-return
 * address is also a label that a pending resume can jump to. Cycle costs are added to
 * Scheduler.Cycles block by block.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_020A5E5C(RecompContext ctx) {
            Recomp.NoteEntry(0x020A5E5Cu);
            // Bit 0 (the Thumb flag) is stripped from the incoming link register so that it can be
            // compared with popped return addresses, which are masked the same way; for example
            // R14 = 0x02001235 gives 0x02001234.
            var entryReturn = ctx.R14 & 0xFFFFFFFEu;
            // While a resume is pending, execution restarts just after the call whose return
            // address is claimed, using the registers and frame the earlier run left behind. Only
            // the first address that TakePendingResume accepts is used; if none is accepted,
            // execution falls through to the normal entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A5E6Cu)) goto Block_020A5E6C;
                if (Recomp.TakePendingResume(0x020A5E74u)) goto Block_020A5E74;
                if (Recomp.TakePendingResume(0x020A5E7Cu)) goto Block_020A5E7C;
                if (Recomp.TakePendingResume(0x020A5E86u)) goto Block_020A5E86;
                if (Recomp.TakePendingResume(0x020A5EA2u)) goto Block_020A5EA2;
                if (Recomp.TakePendingResume(0x020A5EAEu)) goto Block_020A5EAE;
                if (Recomp.TakePendingResume(0x020A5EB6u)) goto Block_020A5EB6;
                if (Recomp.TakePendingResume(0x020A5EBEu)) goto Block_020A5EBE;
                if (Recomp.TakePendingResume(0x020A5EC4u)) goto Block_020A5EC4;
                if (Recomp.TakePendingResume(0x020A5EC8u)) goto Block_020A5EC8;
                if (Recomp.TakePendingResume(0x020A5ED4u)) goto Block_020A5ED4;
                if (Recomp.TakePendingResume(0x020A5EE4u)) goto Block_020A5EE4;
                if (Recomp.TakePendingResume(0x020A5EECu)) goto Block_020A5EEC;
                if (Recomp.TakePendingResume(0x020A5EF4u)) goto Block_020A5EF4;
                if (Recomp.TakePendingResume(0x020A5EFAu)) goto Block_020A5EFA;
                if (Recomp.TakePendingResume(0x020A5EFEu)) goto Block_020A5EFE;
                if (Recomp.TakePendingResume(0x020A5F06u)) goto Block_020A5F06;
                if (Recomp.TakePendingResume(0x020A5F0Eu)) goto Block_020A5F0E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5E40u, 2, true) + CPUTiming.FetchCycles(0x020A5E60u, 6, true);
            Recomp.NoteBlock(ctx, 0x020A5E5Cu);
            // Events due by now are handled once at the function boundary, before the push, under
            // the entry address.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020A5E5Cu);
            }
            // Push {R1–R7, LR}: eight words go below SP in ascending register order, with the
            // saved LR at the highest address (SP+28 after the update), and SequentialSaving is
            // subtracted from the charge for the burst. The slots for R1–R3 at SP, SP+4 and SP+8
            // are later reused as local storage.
            var t0 = ctx.R13;
            var spWrite = t0 - 32u;
            Memory.Write32(spWrite, ctx.R1);
            Memory.Write32(spWrite + 4u, ctx.R2);
            Memory.Write32(spWrite + 8u, ctx.R3);
            Memory.Write32(spWrite + 12u, ctx.R4);
            Memory.Write32(spWrite + 16u, ctx.R5);
            Memory.Write32(spWrite + 20u, ctx.R6);
            Memory.Write32(spWrite + 24u, ctx.R7);
            Memory.Write32(spWrite + 28u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spWrite, 8, true);
            ctx.R13 = t0 - 32u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5F14u);
            // R2 gets the word from the pool at 0x020A5F14, charged by ReadWordCycles above, and
            // R3 points at the frame slot SP+8, which is zeroed below before FUN_020A40B0 runs.
            ctx.R2 = 0x08004000u;
            ctx.R6 = 0u;
            ctx.R3 = ctx.R13 + 8u;
            // Adding zero only copies R0 into R5, which keeps the incoming argument across every
            // call, and sets N and Z from it. C and V always end up false because the result
            // equals lhs; the same pattern recurs for each register copy below.
            var lhs_0 = ctx.R0;
            var rhs_0 = 0u;
            var result_1 = lhs_0 + rhs_0;
            ctx.N = (Int32)result_1 < 0;
            ctx.Z = result_1 == 0;
            ctx.C = result_1 < lhs_0;
            ctx.V = (Int32)(((lhs_0 ^ result_1) & (rhs_0 ^ result_1))) < 0;
            ctx.R5 = result_1;
            // Later blocks load SP+8 and dereference it at offset 4, relying on whatever value the
            // slot holds after FUN_020A40B0 returns.
            Memory.Write32(ctx.R13 + 8u, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A40B0u, true);
            // R14 gets the return address with bit 0 set so the callee returns in Thumb state,
            // while PushActiveCall records it without that bit; that address is also the resume
            // label. If unwinding is in progress and TryResumeAt does not accept it, the method
            // returns at once without popping its frame.
            ctx.R14 = 0x020A5E6Du;
            Recomp.PushActiveCall(0x020A5E6Cu);
            Funcs.FUN_020A40B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5E6Cu)) {
                return;
            }
        Block_020A5E6C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5E60u, 2, true);
            var lhs_2 = ctx.R0;
            var rhs_1 = 0u;
            var result_3 = lhs_2 - rhs_1;
            ctx.Z = result_3 == 0;
            // A nonzero result from FUN_020A40B0 continues at 0x020A5E74; zero falls into the
            // early exit.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5E74u, true);
                goto Block_020A5E74;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5E60u, 2, true);
            // R0 = 0 - 1 = 0xFFFFFFFF, that is -1, as the return value for this path. Flags: N
            // true, Z false, C false because 0 < 1, and V false because (0 ^ 1) & (0 ^ 0xFFFFFFFF)
            // = 1 has no sign bit.
            var lhs_4 = ctx.R6;
            var rhs_2 = 1u;
            var result_5 = lhs_4 - rhs_2;
            ctx.N = (Int32)result_5 < 0;
            ctx.Z = result_5 == 0;
            ctx.C = lhs_4 >= rhs_2;
            ctx.V = (Int32)(((lhs_4 ^ rhs_2) & (lhs_4 ^ result_5))) < 0;
            ctx.R0 = result_5;
            // Pop {R1–R7, PC} restores the eight frame words, so R1–R3 receive whatever those
            // slots hold now, not necessarily the caller's values; the popped LR word becomes the
            // branch target.
            var t10 = ctx.R13;
            var sp13 = t10;
            ctx.R1 = Memory.Read32(sp13);
            ctx.R2 = Memory.Read32(sp13 + 4u);
            ctx.R3 = Memory.Read32(sp13 + 8u);
            ctx.R4 = Memory.Read32(sp13 + 12u);
            ctx.R5 = Memory.Read32(sp13 + 16u);
            ctx.R6 = Memory.Read32(sp13 + 20u);
            ctx.R7 = Memory.Read32(sp13 + 24u);
            var t12 = Memory.Read32(sp13 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp13, 8, false);
            ctx.R13 = t10 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(t12, (t12 & 1u) != 0u);
            // A popped address equal to the entry link register is a normal return. A match with
            // one of three labels here jumps straight to it. Any other address from 0x020A5E5E up
            // to 0x020A5F1F raises JumpError; for example 0x020A5E80 - 0x020A5E5E = 0x22 < 0xC2.
            // Addresses below the start wrap to a huge unsigned difference and fail the test, so
            // they go to IndirectJump and TailJump, as do addresses past the end.
            if ((t12 & ~1u) != entryReturn) {
                switch (t12 & ~1u) {
                    case 0x020A5E74u: goto Block_020A5E74;
                    case 0x020A5EC8u: goto Block_020A5EC8;
                    case 0x020A5EFEu: goto Block_020A5EFE;
                }
                if ((t12 & ~1u) - 0x020A5E5Eu < 0xC2u) {
                    throw Recomp.JumpError("FUN_020A5E5C", 0x020A5E72u, t12);
                }
                var tailReturnLr_6 = ctx.R14;
                Recomp.IndirectJump(ctx, t12);
                Recomp.TailJump(ctx, tailReturnLr_6, entryReturn);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is rebuilt from bit 0 of the return address
            // before the return.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((t12 & 0x00000001u) << 5)), 0xFFu);
            return;
        Block_020A5E74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5E60u, 4, true);
            // R0 = the saved argument and R1 = 0 - 2 = 0xFFFFFFFE, that is -2, for the first
            // FUN_020B0028 call, whose result is moved into R4 next.
            ctx.R0 = ctx.R5;
            var lhs_9 = ctx.R6;
            var rhs_7 = 2u;
            var result_10 = lhs_9 - rhs_7;
            ctx.N = (Int32)result_10 < 0;
            ctx.Z = result_10 == 0;
            ctx.C = lhs_9 >= rhs_7;
            ctx.V = (Int32)(((lhs_9 ^ rhs_7) & (lhs_9 ^ result_10))) < 0;
            ctx.R1 = result_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028u, true);
            ctx.R14 = 0x020A5E7Du;
            Recomp.PushActiveCall(0x020A5E7Cu);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5E7Cu)) {
                return;
            }
        Block_020A5E7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5E60u, 2, true) + CPUTiming.FetchCycles(0x020A5E80u, 3, true);
            // Second FUN_020B0028 call, with R1 = 0 - 1 = 0xFFFFFFFF; its result is kept in R7,
            // while R4 holds the first.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R5;
            var lhs_12 = ctx.R6;
            var rhs_11 = 1u;
            var result_13 = lhs_12 - rhs_11;
            ctx.N = (Int32)result_13 < 0;
            ctx.Z = result_13 == 0;
            ctx.C = lhs_12 >= rhs_11;
            ctx.V = (Int32)(((lhs_12 ^ rhs_11) & (lhs_12 ^ result_13))) < 0;
            ctx.R1 = result_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028u, true);
            ctx.R14 = 0x020A5E87u;
            Recomp.PushActiveCall(0x020A5E86u);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5E86u)) {
                return;
            }
        Block_020A5E86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5E80u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5F18u);
            // Builds two words at the frame base, overwriting the saved R1 and R2 slots: SP holds
            // 0x01000001, read from the pool at 0x020A5F18, and SP+4 holds 0.
            ctx.R1 = 0x01000001u;
            Memory.Write32(ctx.R13 + 4u, ctx.R6);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R7 = ctx.R0;
            // The word at the first FUN_020B0028 result is compared with 0x01000001. On a
            // mismatch, control goes to the FUN_020A8734 chain with R4 still holding that first
            // result.
            ctx.R0 = Loads.Word(ctx.R4);
            var lhs_15 = ctx.R0;
            var rhs_14 = ctx.R1;
            var result_16 = lhs_15 - rhs_14;
            ctx.Z = result_16 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5EC8u, true);
                goto Block_020A5EC8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5E80u, 6, true) + CPUTiming.FetchCycles(0x020A5EA0u, 1, true);
            // Equal case: the pointer stored at SP+8 is read at offset 4 and 0x44 is added, so a
            // word 0x02200000 there gives R1 = 0x02200044. FUN_020A4174 receives R0 = SP, the
            // two-word block just built. R4 becomes SP here, so later uses of R4 on this branch
            // mean the frame base.
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            ctx.R4 = ctx.R13;
            ctx.R1 = Loads.Word(ctx.R1 + 4u);
            ctx.R0 = ctx.R4;
            var lhs_17 = ctx.R1;
            var rhs_16 = 0x44u;
            var result_18 = lhs_17 + rhs_16;
            ctx.N = (Int32)result_18 < 0;
            ctx.Z = result_18 == 0;
            ctx.C = result_18 < lhs_17;
            ctx.V = (Int32)(((lhs_17 ^ result_18) & (rhs_16 ^ result_18))) < 0;
            ctx.R1 = result_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020A5EA3u;
            Recomp.PushActiveCall(0x020A5EA2u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5EA2u)) {
                return;
            }
        Block_020A5EA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EA0u, 6, true);
            // The same address is recomputed from SP+8 rather than kept in a register, this time
            // in R0, with R1 = the second FUN_020B0028 result from R7.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = ctx.R7;
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            var lhs_19 = ctx.R0;
            var rhs_20 = 0x44u;
            var result_21 = lhs_19 + rhs_20;
            ctx.N = (Int32)result_21 < 0;
            ctx.Z = result_21 == 0;
            ctx.C = result_21 < lhs_19;
            ctx.V = (Int32)(((lhs_19 ^ result_21) & (rhs_20 ^ result_21))) < 0;
            ctx.R0 = result_21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020A5EAFu;
            Recomp.PushActiveCall(0x020A5EAEu);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5EAEu)) {
                return;
            }
        Block_020A5EAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EA0u, 4, true);
            // C and V come from copying R5 into R0, and N and Z from loading the constant 2 into
            // R1, which is positive and nonzero, so both end false.
            var lhs_21 = ctx.R5;
            var rhs_22 = 0u;
            var result_23 = lhs_21 + rhs_22;
            ctx.C = result_23 < lhs_21;
            ctx.V = (Int32)(((lhs_21 ^ result_23) & (rhs_22 ^ result_23))) < 0;
            ctx.R0 = result_23;
            var lhs_24 = 2u;
            ctx.N = (Int32)lhs_24 < 0;
            ctx.Z = lhs_24 == 0;
            ctx.R1 = lhs_24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFE0u, true);
            ctx.R14 = 0x020A5EB7u;
            Recomp.PushActiveCall(0x020A5EB6u);
            Funcs.FUN_020AFFE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5EB6u)) {
                return;
            }
        Block_020A5EB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EA0u, 4, true);
            // FUN_020B0008 gets the saved argument and R1 = SP by way of R4.
            ctx.R0 = ctx.R5;
            var lhs_26 = ctx.R4;
            var rhs_26 = 0u;
            var result_27 = lhs_26 + rhs_26;
            ctx.N = (Int32)result_27 < 0;
            ctx.Z = result_27 == 0;
            ctx.C = result_27 < lhs_26;
            ctx.V = (Int32)(((lhs_26 ^ result_27) & (rhs_26 ^ result_27))) < 0;
            ctx.R1 = result_27;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020A5EBFu;
            Recomp.PushActiveCall(0x020A5EBEu);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5EBEu)) {
                return;
            }
        Block_020A5EBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EA0u, 1, true) + CPUTiming.FetchCycles(0x020A5EC0u, 2, true);
            // FUN_020A414C gets the frame base SP, again by way of R4.
            var lhs_29 = ctx.R4;
            var rhs_29 = 0u;
            var result_31 = lhs_29 + rhs_29;
            ctx.N = (Int32)result_31 < 0;
            ctx.Z = result_31 == 0;
            ctx.C = result_31 < lhs_29;
            ctx.V = (Int32)(((lhs_29 ^ result_31) & (rhs_29 ^ result_31))) < 0;
            ctx.R0 = result_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020A5EC5u;
            Recomp.PushActiveCall(0x020A5EC4u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5EC4u)) {
                return;
            }
        Block_020A5EC4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5EC0u, 2, true);
            // R0 = R6 = 0 is the return value on this branch. The pop and target dispatch match
            // the early exit, with 0x020A5EC6 reported on a jump error.
            var lhs_33 = ctx.R6;
            var rhs_32 = 0u;
            var result_34 = lhs_33 + rhs_32;
            ctx.N = (Int32)result_34 < 0;
            ctx.Z = result_34 == 0;
            ctx.C = result_34 < lhs_33;
            ctx.V = (Int32)(((lhs_33 ^ result_34) & (rhs_32 ^ result_34))) < 0;
            ctx.R0 = result_34;
            var t36 = ctx.R13;
            var sp37 = t36;
            ctx.R1 = Memory.Read32(sp37);
            ctx.R2 = Memory.Read32(sp37 + 4u);
            ctx.R3 = Memory.Read32(sp37 + 8u);
            ctx.R4 = Memory.Read32(sp37 + 12u);
            ctx.R5 = Memory.Read32(sp37 + 16u);
            ctx.R6 = Memory.Read32(sp37 + 20u);
            ctx.R7 = Memory.Read32(sp37 + 24u);
            var t38 = Memory.Read32(sp37 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp37, 8, false);
            ctx.R13 = t36 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(t38, (t38 & 1u) != 0u);
            if ((t38 & ~1u) != entryReturn) {
                switch (t38 & ~1u) {
                    case 0x020A5E74u: goto Block_020A5E74;
                    case 0x020A5EC8u: goto Block_020A5EC8;
                    case 0x020A5EFEu: goto Block_020A5EFE;
                }
                if ((t38 & ~1u) - 0x020A5E5Eu < 0xC2u) {
                    throw Recomp.JumpError("FUN_020A5E5C", 0x020A5EC6u, t38);
                }
                var tailReturnLr_39 = ctx.R14;
                Recomp.IndirectJump(ctx, t38);
                Recomp.TailJump(ctx, tailReturnLr_39, entryReturn);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((t38 & 0x00000001u) << 5)), 0xFFu);
            return;
        Block_020A5EC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EC0u, 6, true);
            // Mismatch case, also reached when a popped return address equals 0x020A5EC8.
            // FUN_020A8734 gets R0 = the word at offset 4 of the pointer in SP+8, R1 = R4 (the
            // first FUN_020B0028 result when arriving from the compare), and R2 = SP, the block
            // holding 0x01000001 and 0.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            var lhs_41 = ctx.R4;
            var rhs_40 = 0u;
            var result_42 = lhs_41 + rhs_40;
            ctx.N = (Int32)result_42 < 0;
            ctx.Z = result_42 == 0;
            ctx.C = result_42 < lhs_41;
            ctx.V = (Int32)(((lhs_41 ^ result_42) & (rhs_40 ^ result_42))) < 0;
            ctx.R1 = result_42;
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8734u, true);
            ctx.R14 = 0x020A5ED5u;
            Recomp.PushActiveCall(0x020A5ED4u);
            Funcs.FUN_020A8734(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5ED4u)) {
                return;
            }
        Block_020A5ED4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EC0u, 2, true);
            // Zero from FUN_020A8734 goes to the FUN_020A5B64 path. Nonzero continues with
            // FUN_020A86E0 on the same base pointer, with the first result in R1 and the second
            // (R7) in R2.
            var t48 = ctx.R0;
            ctx.Z = t48 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5EFEu, true);
                goto Block_020A5EFE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EC0u, 4, true) + CPUTiming.FetchCycles(0x020A5EE0u, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            var lhs_45 = ctx.R7;
            var rhs_44 = 0u;
            var result_46 = lhs_45 + rhs_44;
            ctx.N = (Int32)result_46 < 0;
            ctx.Z = result_46 == 0;
            ctx.C = result_46 < lhs_45;
            ctx.V = (Int32)(((lhs_45 ^ result_46) & (rhs_44 ^ result_46))) < 0;
            ctx.R2 = result_46;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A86E0u, true);
            ctx.R14 = 0x020A5EE5u;
            Recomp.PushActiveCall(0x020A5EE4u);
            Funcs.FUN_020A86E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5EE4u)) {
                return;
            }
        Block_020A5EE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EE0u, 4, true);
            // Same flag split as the earlier call with R1 = 2: C and V come from copying R5, and N
            // and Z end false from the constant.
            var lhs_48 = ctx.R5;
            var rhs_49 = 0u;
            var result_50 = lhs_48 + rhs_49;
            ctx.C = result_50 < lhs_48;
            ctx.V = (Int32)(((lhs_48 ^ result_50) & (rhs_49 ^ result_50))) < 0;
            ctx.R0 = result_50;
            var lhs_51 = 2u;
            ctx.N = (Int32)lhs_51 < 0;
            ctx.Z = lhs_51 == 0;
            ctx.R1 = lhs_51;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFE0u, true);
            ctx.R14 = 0x020A5EEDu;
            Recomp.PushActiveCall(0x020A5EECu);
            Funcs.FUN_020AFFE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5EECu)) {
                return;
            }
        Block_020A5EEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EE0u, 4, true);
            // SP is passed directly here instead of through R4 as on the other branch, since R4
            // still holds the first FUN_020B0028 result.
            var lhs_53 = ctx.R5;
            var rhs_54 = 0u;
            var result_55 = lhs_53 + rhs_54;
            ctx.N = (Int32)result_55 < 0;
            ctx.Z = result_55 == 0;
            ctx.C = result_55 < lhs_53;
            ctx.V = (Int32)(((lhs_53 ^ result_55) & (rhs_54 ^ result_55))) < 0;
            ctx.R0 = result_55;
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020A5EF5u;
            Recomp.PushActiveCall(0x020A5EF4u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5EF4u)) {
                return;
            }
        Block_020A5EF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EE0u, 3, true);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020A5EFBu;
            Recomp.PushActiveCall(0x020A5EFAu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5EFAu)) {
                return;
            }
        Block_020A5EFA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5EE0u, 2, true);
            // Returns 0 from R6 after the same pop and target dispatch, with 0x020A5EFC reported
            // on a jump error.
            var lhs_58 = ctx.R6;
            var rhs_58 = 0u;
            var result_59 = lhs_58 + rhs_58;
            ctx.N = (Int32)result_59 < 0;
            ctx.Z = result_59 == 0;
            ctx.C = result_59 < lhs_58;
            ctx.V = (Int32)(((lhs_58 ^ result_59) & (rhs_58 ^ result_59))) < 0;
            ctx.R0 = result_59;
            var t61 = ctx.R13;
            var sp62 = t61;
            ctx.R1 = Memory.Read32(sp62);
            ctx.R2 = Memory.Read32(sp62 + 4u);
            ctx.R3 = Memory.Read32(sp62 + 8u);
            ctx.R4 = Memory.Read32(sp62 + 12u);
            ctx.R5 = Memory.Read32(sp62 + 16u);
            ctx.R6 = Memory.Read32(sp62 + 20u);
            ctx.R7 = Memory.Read32(sp62 + 24u);
            var t63 = Memory.Read32(sp62 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp62, 8, false);
            ctx.R13 = t61 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(t63, (t63 & 1u) != 0u);
            if ((t63 & ~1u) != entryReturn) {
                switch (t63 & ~1u) {
                    case 0x020A5E74u: goto Block_020A5E74;
                    case 0x020A5EC8u: goto Block_020A5EC8;
                    case 0x020A5EFEu: goto Block_020A5EFE;
                }
                if ((t63 & ~1u) - 0x020A5E5Eu < 0xC2u) {
                    throw Recomp.JumpError("FUN_020A5E5C", 0x020A5EFCu, t63);
                }
                var tailReturnLr_64 = ctx.R14;
                Recomp.IndirectJump(ctx, t63);
                Recomp.TailJump(ctx, tailReturnLr_64, entryReturn);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((t63 & 0x00000001u) << 5)), 0xFFu);
            return;
        Block_020A5EFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5EE0u, 1, true) + CPUTiming.FetchCycles(0x020A5F00u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5F1Cu);
            // Reached when FUN_020A8734 returns zero or when a popped return address equals
            // 0x020A5EFE. FUN_020A5B64 gets the saved argument in R0 and the constant 0x02108EDB,
            // read from the pool at 0x020A5F1C, in R1.
            ctx.R1 = 0x02108EDBu; /* 34639579 */
            var lhs_66 = ctx.R5;
            var rhs_65 = 0u;
            var result_67 = lhs_66 + rhs_65;
            ctx.N = (Int32)result_67 < 0;
            ctx.Z = result_67 == 0;
            ctx.C = result_67 < lhs_66;
            ctx.V = (Int32)(((lhs_66 ^ result_67) & (rhs_65 ^ result_67))) < 0;
            ctx.R0 = result_67;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, true);
            ctx.R14 = 0x020A5F07u;
            Recomp.PushActiveCall(0x020A5F06u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5F06u)) {
                return;
            }
        Block_020A5F06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5F00u, 4, true);
            var lhs_69 = ctx.R0;
            var rhs_68 = 0u;
            var result_70 = lhs_69 + rhs_68;
            ctx.N = (Int32)result_70 < 0;
            ctx.Z = result_70 == 0;
            ctx.C = result_70 < lhs_69;
            ctx.V = (Int32)(((lhs_69 ^ result_70) & (rhs_68 ^ result_70))) < 0;
            // The FUN_020A5B64 result is kept in R4 across FUN_020A414C(SP) and becomes the return
            // value.
            ctx.R4 = result_70;
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020A5F0Fu;
            Recomp.PushActiveCall(0x020A5F0Eu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5F0Eu)) {
                return;
            }
        Block_020A5F0E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5F00u, 2, true);
            var lhs_72 = ctx.R4;
            var rhs_71 = 0u;
            var result_73 = lhs_72 + rhs_71;
            ctx.N = (Int32)result_73 < 0;
            ctx.Z = result_73 == 0;
            ctx.C = result_73 < lhs_72;
            ctx.V = (Int32)(((lhs_72 ^ result_73) & (rhs_71 ^ result_73))) < 0;
            ctx.R0 = result_73;
            // Final pop: R0 already holds the saved result, and a jump error here names
            // 0x020A5F10.
            var t75 = ctx.R13;
            var sp76 = t75;
            ctx.R1 = Memory.Read32(sp76);
            ctx.R2 = Memory.Read32(sp76 + 4u);
            ctx.R3 = Memory.Read32(sp76 + 8u);
            ctx.R4 = Memory.Read32(sp76 + 12u);
            ctx.R5 = Memory.Read32(sp76 + 16u);
            ctx.R6 = Memory.Read32(sp76 + 20u);
            ctx.R7 = Memory.Read32(sp76 + 24u);
            var t77 = Memory.Read32(sp76 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp76, 8, false);
            ctx.R13 = t75 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(t77, (t77 & 1u) != 0u);
            if ((t77 & ~1u) != entryReturn) {
                switch (t77 & ~1u) {
                    case 0x020A5E74u: goto Block_020A5E74;
                    case 0x020A5EC8u: goto Block_020A5EC8;
                    case 0x020A5EFEu: goto Block_020A5EFE;
                }
                if ((t77 & ~1u) - 0x020A5E5Eu < 0xC2u) {
                    throw Recomp.JumpError("FUN_020A5E5C", 0x020A5F10u, t77);
                }
                var tailReturnLr_78 = ctx.R14;
                Recomp.IndirectJump(ctx, t77);
                Recomp.TailJump(ctx, tailReturnLr_78, entryReturn);
            }
            // On every path here, including after TailJump returns, the T bit is set from bit 0 of
            // the popped address before the method ends.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((t77 & 0x00000001u) << 5)), 0xFFu);
        }
    }
}
