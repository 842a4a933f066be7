/*
 * Two guest ARM routines run on a RecompContext that holds the emulated registers and flags. Both
 * charge cycles to the Scheduler and run pending events once the cycle count reaches the next
 * event. FUN_020D41B0 takes an object pointer in R0 and writes a fixed word to its first field. It
 * passes the object's field at offset 24 to FUN_020D41DC when that field is non-zero, makes three
 * more calls, and returns the same pointer in R0. FUN_020D41DC walks a run of elements and calls a
 * function reached through each element's first word. Both routines handle resumes the same way: a
 * pending resume jumps straight to the label after a call, and an unwinding callee either resumes
 * at its return site or makes the routine return at once.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves R4 and the return address, keeps the object pointer in R4 across every call, and
        /// restores both on exit. The caller gets back R0 equal to the incoming R0.
        /// </summary>
        public static void FUN_020D41B0(RecompContext ctx) {
            Recomp.NoteEntry(0x020d41b0u);
            // Caller's return address with the mode bit cleared. At exit the popped return address
            // is checked against it to detect a changed stack slot.
            uint arm_next = ctx.R14 & ~1u;
            // When a resume is pending for one of this routine's call sites, control skips the
            // prologue and enters directly after that call, using the registers already in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020d41c2u)) goto resume_0_41c2;
                if (Recomp.TakePendingResume(0x020d41c6u)) goto resume_1_41c6;
                if (Recomp.TakePendingResume(0x020d41ccu)) goto resume_2_41cc;
                if (Recomp.TakePendingResume(0x020d41d2u)) goto resume_3_41d2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34423200u, 7, true);
            Recomp.NoteBlock(ctx, 0x020d41b0u);
            // Events run before the block's work whenever the accumulated cycle count has reached
            // Scheduler.NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d41b0u);
            {
                // Pushes R4 then R14 below SP, lowest address first, which is the layout the
                // epilogue reads back. SP moves only after both writes: with SP 0x02100000, the
                // words go to 0x020FFFF8 and 0x020FFFFC.
                uint base_0000 = ctx.R13;
                uint spill_addr = base_0000 - 8;
                Memory.Write32(spill_addr, ctx.R4);
                Memory.Write32(spill_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spill_addr, 2, true);
                ctx.R13 = base_0000 - 8;
            }
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d41d8u);
            // The constant is stored as the object's first word before the field at offset 24 is
            // read.
            ctx.R0 = 0x021130E8u;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 =  Word(ctx.R4 + 24);
            {
                // Compare with zero: Z is set only when the word at R4+24 is zero, and C is always
                // set because any unsigned value is at least 0.
                uint lhs_0000 = ctx.R0;
                uint rhs_0000 = 0;
                uint result_0000 = lhs_0000 - rhs_0000;
                ctx.N = (((int)result_0000) < 0);
                ctx.Z = (result_0000 == 0);
                ctx.C = (lhs_0000 >= rhs_0000);
                ctx.V = ((int)((lhs_0000 ^ rhs_0000) & (lhs_0000 ^ result_0000))) < 0;
            }
            // A zero field skips FUN_020D41DC, so FUN_02068508 then receives R0 = 0. Otherwise it
            // receives whatever FUN_020D41DC leaves in R0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d41c2u, true);
                goto resume_0_41c2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34423200u, 1, true) + CPUTiming.FetchCycles(34423232u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d41dcu, true);
            // The return address 0x020d41c2 is stored with bit 0 set to mark a Thumb-mode return.
            // The resume label uses the address without that bit.
            ctx.R14 = 0x020d41c3u;
            Recomp.PushActiveCall(0x020d41c2u);
            Funcs.FUN_020D41DC(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this site cannot resume, the routine returns at once
            // and the rest of the body does not run. Otherwise execution continues at the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d41c2u)) return;
        resume_0_41c2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34423232u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33981704u, true);
            ctx.R14 = 0x020d41c7u;
            Recomp.PushActiveCall(0x020d41c6u);
            Funcs.FUN_02068508(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d41c6u)) return;
        resume_1_41c6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34423232u, 3, true);
            {
                // Adding zero copies R4 into R0 and sets N and Z from it, while C and V always end
                // false. For example, R4 = 0x80000000 gives N set and Z clear.
                uint lhs_0000 = ctx.R4;
                uint rhs_0000 = 0;
                uint result_0000 = lhs_0000 + rhs_0000;
                ctx.N = (((int)result_0000) < 0);
                ctx.Z = (result_0000 == 0);
                ctx.C = (result_0000 < lhs_0000);
                ctx.V = ((int)((lhs_0000 ^ result_0000) & (rhs_0000 ^ result_0000))) < 0;
                ctx.R0 = result_0000;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33706156u, true);
            ctx.R14 = 0x020d41cdu;
            Recomp.PushActiveCall(0x020d41ccu);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d41ccu)) return;
        resume_2_41cc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34423232u, 3, true);
            {
                uint lhs_0000 = ctx.R4;
                uint rhs_0000 = 0;
                uint result_0000 = lhs_0000 + rhs_0000;
                ctx.N = (((int)result_0000) < 0);
                ctx.Z = (result_0000 == 0);
                ctx.C = (result_0000 < lhs_0000);
                ctx.V = ((int)((lhs_0000 ^ result_0000) & (rhs_0000 ^ result_0000))) < 0;
                ctx.R0 = result_0000;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
            ctx.R14 = 0x020d41d3u;
            Recomp.PushActiveCall(0x020d41d2u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d41d2u)) return;
        resume_3_41d2:;
            Scheduler.Cycles += 1U + CPUTiming.FetchCycles(34423232u, 2, true);
            {
                // R0 is set back to the saved object pointer, which becomes the routine's result.
                uint lhs_0000 = ctx.R4;
                uint rhs_0000 = 0;
                uint result_0000 = lhs_0000 + rhs_0000;
                ctx.N = (((int)result_0000) < 0);
                ctx.Z = (result_0000 == 0);
                ctx.C = (result_0000 < lhs_0000);
                ctx.V = ((int)((lhs_0000 ^ result_0000) & (rhs_0000 ^ result_0000))) < 0;
                ctx.R0 = result_0000;
            }
            uint restored_0001;
            {
                uint spill_base = ctx.R13;
                uint spill_addr = spill_base;
                // Reads R4 and the return address from the slots the prologue filled, then
                // releases those 8 bytes.
                ctx.R4 =  Memory.Read32(spill_addr);
                restored_0001 =  Memory.Read32(spill_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spill_addr, 2, false);
                ctx.R13 = spill_base + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(restored_0001, ((restored_0001) & 1) != 0);
                // A popped address that differs from the caller's return address means the saved
                // slot was changed. A known resume site is jumped to directly. Any other address
                // inside this routine, 0x020d41b2 up to 0x020d41db, raises a jump error. An
                // address outside it goes through IndirectJump followed by TailJump with the
                // current R14 and arm_next.
                if ((restored_0001 & ~1u) != arm_next) {
                    if ((restored_0001 & ~1u) == 0x020d41c2u) goto resume_0_41c2;
                    if ((restored_0001 & ~1u) >= 0x020d41b2u && (restored_0001 & ~1u) < 0x020d41b2u + 42) throw Recomp.JumpError("FUN_020D41B0", 0x020d41d4u, restored_0001);
                    uint restored_lr_0001 = ctx.R14;
                    Recomp.IndirectJump(ctx, restored_0001);
                    Recomp.TailJump(ctx, restored_lr_0001, (uint)arm_next);
                }
            }
            // CPSR bit 5 is set from bit 0 of the return address, so the instruction set mode
            // follows the return address's mode bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((restored_0001 & 1) << 5), 0xff);
        }

        /// <summary>
        /// Saves R3 to R7 and the return address, and keeps the incoming R0 in R7, which is passed
        /// to FUN_02026E04 first and to FUN_02026CE8 at the end.
        /// </summary>
        public static void FUN_020D41DC(RecompContext ctx) {
            Recomp.NoteEntry(0x020d41dcu);
            uint arm_next = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020d41e4u)) goto resume_0_41e4;
                if (Recomp.TakePendingResume(0x020d41ecu)) goto resume_1_41ec;
                if (Recomp.TakePendingResume(0x020d41f4u)) goto resume_2_41f4;
                if (Recomp.TakePendingResume(0x020d41f8u)) goto resume_3_41f8;
                if (Recomp.TakePendingResume(0x020d4202u)) goto resume_4_4202;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34423232u, 2, true) + CPUTiming.FetchCycles(34423264u, 2, true);
            Recomp.NoteBlock(ctx, 0x020d41dcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d41dcu);
            {
                uint base_0000 = ctx.R13;
                // Six words are stored upward from SP-24 in register order, so R14 sits at SP-4
                // and the epilogue finds it at offset 20.
                uint spill_addr = base_0000 - 24;
                Memory.Write32(spill_addr, ctx.R3);
                Memory.Write32(spill_addr + 4, ctx.R4);
                Memory.Write32(spill_addr + 8, ctx.R5);
                Memory.Write32(spill_addr + 12, ctx.R6);
                Memory.Write32(spill_addr + 16, ctx.R7);
                Memory.Write32(spill_addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spill_addr, 6, true);
                ctx.R13 = base_0000 - 24;
            }
            {
                // A flag-setting copy of R0 into R7. R7 keeps the argument across the calls below.
                uint lhs_0000 = ctx.R0;
                uint rhs_0000 = 0;
                uint result_0000 = lhs_0000 + rhs_0000;
                ctx.N = (((int)result_0000) < 0);
                ctx.Z = (result_0000 == 0);
                ctx.C = (result_0000 < lhs_0000);
                ctx.V = ((int)((lhs_0000 ^ result_0000) & (rhs_0000 ^ result_0000))) < 0;
                ctx.R7 = result_0000;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 0x020d41e5u;
            Recomp.PushActiveCall(0x020d41e4u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d41e4u)) return;
        resume_0_41e4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34423264u, 4, true);
            // The R0 returned by FUN_02026E04 points to two words. The first becomes the step
            // added to R4 on each pass (R6) and the second the pass count (R5). R4 starts at the
            // argument.
            ctx.R4 = ctx.R7;
            ctx.R6 =  Word(ctx.R0);
            ctx.R5 =  Word(ctx.R0 + 4);
            // The loop is entered at its test, so a count of zero makes no calls.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d41f8u, true);
            goto resume_3_41f8;
        // Each pass of the loop body is a block of its own with its own event check.
        resume_1_41ec:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34423264u, 4, true);
            Recomp.NoteBlock(ctx, 0x020d41ecu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d41ecu);
            {
                uint lhs_0000 = ctx.R4;
                uint rhs_0000 = 0;
                uint result_0000 = lhs_0000 + rhs_0000;
                ctx.N = (((int)result_0000) < 0);
                ctx.Z = (result_0000 == 0);
                ctx.C = (result_0000 < lhs_0000);
                ctx.V = ((int)((lhs_0000 ^ result_0000) & (rhs_0000 ^ result_0000))) < 0;
                ctx.R0 = result_0000;
            }
            // R1 becomes the word found at the address held in the element's first word. That word
            // is the function called, with R0 holding the element pointer.
            ctx.R1 =  Word(ctx.R0);
            ctx.R1 =  Word(ctx.R1);
            {
                uint resolved_callee_0001 = ctx.R1;
                ctx.R14 = 0x020d41f5u;
                Scheduler.Cycles += CPUTiming.JumpCycles((resolved_callee_0001), ((resolved_callee_0001) & 1) != 0);
                ctx.R14 = 0x020d41f5u;
                // The indirect call is resolved by address through Recomp.LookupFunc and, unlike
                // the direct calls, is not wrapped in PushActiveCall and PopActiveCall.
                Recomp.LookupFunc(resolved_callee_0001).Invoke(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d41f4u)) return;
        resume_2_41f4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34423264u, 2, true);
            // Advances to the next element and counts down. With R7 = 0x1000, step 8 and count 3,
            // the function is called for 0x1000, 0x1008 and 0x1010, and the loop exits with R5 =
            // 0.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1;
        resume_3_41f8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34423264u, 2, true);
            // Only Z is updated before the branch, and the loop repeats while R5 is non-zero.
            ctx.Z = (ctx.R5 == 0);
            if (!(ctx.Z)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d41ecu, true);
                goto resume_1_41ec;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34423264u, 2, true) + CPUTiming.FetchCycles(34423296u, 1, true);
            {
                // R0 is set back to the argument kept in R7 for the closing call.
                uint lhs_0000 = ctx.R7;
                uint rhs_0000 = 0;
                uint result_0000 = lhs_0000 + rhs_0000;
                ctx.N = (((int)result_0000) < 0);
                ctx.Z = (result_0000 == 0);
                ctx.C = (result_0000 < lhs_0000);
                ctx.V = ((int)((lhs_0000 ^ result_0000) & (rhs_0000 ^ result_0000))) < 0;
                ctx.R0 = result_0000;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 0x020d4203u;
            Recomp.PushActiveCall(0x020d4202u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4202u)) return;
        resume_4_4202:;
            Scheduler.Cycles += 1U + CPUTiming.FetchCycles(34423296u, 1, true);
            uint restored_0001;
            {
                uint spill_base = ctx.R13;
                uint spill_addr = spill_base;
                // Restores R3 to R7 from the prologue's slots, so the loop's register use does not
                // reach the caller, then releases 24 bytes.
                ctx.R3 =  Memory.Read32(spill_addr);
                ctx.R4 =  Memory.Read32(spill_addr + 4);
                ctx.R5 =  Memory.Read32(spill_addr + 8);
                ctx.R6 =  Memory.Read32(spill_addr + 12);
                ctx.R7 =  Memory.Read32(spill_addr + 16);
                restored_0001 =  Memory.Read32(spill_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spill_addr, 6, false);
                ctx.R13 = spill_base + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(restored_0001, ((restored_0001) & 1) != 0);
                // A changed return slot is handled as in FUN_020D41B0. Here the known sites are
                // the loop's three labels, and the error range runs from 0x020d41de up to
                // 0x020d4203.
                if ((restored_0001 & ~1u) != arm_next) {
                    if ((restored_0001 & ~1u) == 0x020d41ecu) goto resume_1_41ec;
                    if ((restored_0001 & ~1u) == 0x020d41f4u) goto resume_2_41f4;
                    if ((restored_0001 & ~1u) == 0x020d41f8u) goto resume_3_41f8;
                    if ((restored_0001 & ~1u) >= 0x020d41deu && (restored_0001 & ~1u) < 0x020d41deu + 38) throw Recomp.JumpError("FUN_020D41DC", 0x020d4202u, restored_0001);
                    uint restored_lr_0001 = ctx.R14;
                    Recomp.IndirectJump(ctx, restored_0001);
                    Recomp.TailJump(ctx, restored_lr_0001, (uint)arm_next);
                }
            }
            // The state bit is again taken from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((restored_0001 & 1) << 5), 0xff);
        }

    }
}
