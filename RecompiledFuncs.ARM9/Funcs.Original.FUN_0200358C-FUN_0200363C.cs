/*
 * Five ARM routines run against a RecompContext register file. Each one charges Scheduler.Cycles
 * through CPUTiming as it goes and saves and restores registers on the emulated stack in R13.
 * Calls to other routines sit between PushActiveCall and PopActiveCall. After each call, an
 * unwinding state ends the routine unless TryResumeAt accepts that call site, and on entry a
 * pending resume jumps straight to the label after the matching call site. FUN_0200358C hands
 * FUN_020035FC's entry address plus 1 to FUN_02004594, then loops until a stack word becomes zero,
 * and FUN_020035FC zeroes the word its R0 points to. FUN_02003614 and FUN_0200363C update words at
 * offsets 40 and 4 from the fixed base 34683524 between a FUN_02004984 and FUN_02004998 pair, and
 * FUN_02003630 never returns by itself.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes one argument in R0, kept in R5 and later passed as R0 to FUN_020185C8. Uses a
        /// 52-byte local area above the saved registers, with an object word at SP+4 and a buffer
        /// starting at SP+8, and returns only after the word at SP+4 is seen as zero.
        /// </summary>
        public static void FUN_0200358C(RecompContext ctx) {
            Recomp.NoteEntry(33568140u);
            // Caller's LR with bit 0 cleared. At the end the popped return address is compared
            // with it, and any other value is treated as a jump rather than a plain return.
            uint ret_mode_0 = ctx.R14 & 4294967294u;
            // A pending resume re-enters at the label following the call site whose address
            // matches, skipping everything before it. The addresses tested are the call sites
            // themselves, not the LR values with bit 0 set.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33568154u)) {
                    goto L_L0;
                }
                if (Recomp.TakePendingResume(33568166u)) {
                    goto L_L1;
                }
                if (Recomp.TakePendingResume(33568186u)) {
                    goto L_L2;
                }
                if (Recomp.TakePendingResume(33568210u)) {
                    goto L_L3;
                }
                if (Recomp.TakePendingResume(33568218u)) {
                    goto L_L4;
                }
                if (Recomp.TakePendingResume(33568224u)) {
                    goto L_L5;
                }
                if (Recomp.TakePendingResume(33568230u)) {
                    goto L_L6;
                }
                if (Recomp.TakePendingResume(33568236u)) {
                    goto L_L7;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33568128u, 7, true);
            Recomp.NoteBlock(ctx, 33568140u);
            // Scheduled events run here once the cycle count reaches the next event time, before
            // any register is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33568140u);
            }
            uint r13_0 = ctx.R13;
            // Saves R3 to R6 and LR as five words below the old stack pointer, lowest register at
            // the lowest address, which is the order L_L7 reads them back.
            uint r13_1 = r13_0 - 20u;
            Memory.Write32(r13_1, ctx.R3);
            Memory.Write32(r13_1 + 4u, ctx.R4);
            Memory.Write32(r13_1 + 8u, ctx.R5);
            Memory.Write32(r13_1 + 12u, ctx.R6);
            Memory.Write32(r13_1 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 5, true);
            ctx.R13 = r13_0 - 20u;
            // Reserves a further 52 bytes of locals. R6 keeps the address SP+8 so the same buffer
            // can go to FUN_020044C4 and FUN_02004594 and be stored into the object.
            ctx.R13 = ctx.R13 - 52u;
            ctx.R6 = ctx.R13 + 8u;
            ctx.R5 = ctx.R0;
            uint tempResult = ctx.R6;
            uint tempOp = 0u;
            uint tempSum = tempResult + tempOp;
            // Adding zero copies R6 into R0 and sets N and Z from it. C and V always come out
            // false, because value plus 0 never reaches 2^32 and the overflow mask (r ^ 2^31) & (r
            // ^ r) is zero.
            ctx.N = (int)tempSum < 0;
            ctx.Z = tempSum == 0u;
            ctx.C = (ulong)tempResult + (ulong)tempOp >= (1UL << 32);
            ctx.V = (int)((tempResult ^ tempOp ^ (1u << 31)) & (tempResult ^ tempSum)) < 0;
            ctx.R0 = tempSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33572036u, true);
            // LR gets the call-site address plus 1, where the set bit 0 marks a Thumb return.
            // PushActiveCall and TryResumeAt use the plain call-site address.
            ctx.R14 = 33568155u;
            Recomp.PushActiveCall(33568154u);
            FUN_020044C4(ctx);
            Recomp.PopActiveCall();
            // While unwinding, execution continues here only if TryResumeAt matches this call
            // site. Otherwise the routine returns at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568154u)) {
                return;
            }
            L_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568128u, 3, true) + CPUTiming.FetchCycles(33568160u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33568240u);
            // Loads the pointer stored at offset 8 of the fixed base 34683524, then the word it
            // points to, and keeps that word at SP+4. The wait loop later rereads this slot.
            ctx.R0 = 34683524u;
            ctx.R0 = Loads.Word(ctx.R0 + 8u);
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33573252u, false);
            ctx.R14 = 33568167u;
            Recomp.PushActiveCall(33568166u);
            FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568166u)) {
                return;
            }
            L_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568160u, 10, true);
            // R4 holds FUN_02004984's return value until L_L6 passes it back to FUN_02004998.
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33568244u);
            ctx.R2 = 33514u;
            // Writes the buffer address R6 into offset 176 of the object kept at SP+4.
            // FUN_020035FC clears the same offset.
            ctx.R0 = ctx.R0 + 176u;
            Memory.Write32(ctx.R0, ctx.R6);
            ctx.R1 = 0u;
            // Sets up FUN_020185C8's arguments: R0 gets the caller's argument, R1 and R3 are 0 and
            // R2 is 33514. C and V come from this add of zero, while N and Z come from the zero
            // moved into R3, so Z ends set and N clear.
            uint tempResult0 = ctx.R5;
            uint tempOp0 = 0u;
            uint tempSum0 = tempResult0 + tempOp0;
            ctx.C = (ulong)tempResult0 + (ulong)tempOp0 >= (1UL << 32);
            ctx.V = (int)((tempResult0 ^ tempOp0 ^ (1u << 31)) & (tempResult0 ^ tempSum0)) < 0;
            ctx.R0 = tempSum0;
            uint val = 0u;
            ctx.N = (int)val < 0;
            ctx.Z = val == 0u;
            ctx.R3 = val;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216u, false);
            ctx.R14 = 33568187u;
            Recomp.PushActiveCall(33568186u);
            FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568186u)) {
                return;
            }
            L_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568160u, 3, true) + CPUTiming.FetchCycles(33568192u, 9, true);
            // FUN_020185C8's result in R1:R0 is shifted right by 6 as one 64-bit value, low word
            // to R1 and high word to R2. For example, R1=1 and R0=64 give R1 = (64>>6) | (1<<26) =
            // 67108865 and R2 = 0.
            ctx.R3 = ctx.R0;
            // The address SP+4 is stored at [SP], the first stack slot beyond R0 to R3, so
            // FUN_02004594 receives where the object word lives.
            ctx.R0 = ctx.R13 + 4u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R2 = ctx.R1 << 26;
            ctx.R3 = ctx.R3 >> 6;
            ctx.R3 = ctx.R3 | ctx.R2;
            ctx.R2 = ctx.R1 >> 6;
            ctx.R1 = ctx.R3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33568248u);
            // R3 carries FUN_020035FC's entry address plus 1, a Thumb code address, while R0 below
            // is the SP+8 buffer again.
            ctx.R3 = 33568253u;
            uint tempResult1 = ctx.R6;
            uint tempOp1 = 0u;
            uint tempSum1 = tempResult1 + tempOp1;
            ctx.N = (int)tempSum1 < 0;
            ctx.Z = tempSum1 == 0u;
            ctx.C = (ulong)tempResult1 + (ulong)tempOp1 >= (1UL << 32);
            ctx.V = (int)((tempResult1 ^ tempOp1 ^ (1u << 31)) & (tempResult1 ^ tempSum1)) < 0;
            ctx.R0 = tempSum1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33572244u, true);
            ctx.R14 = 33568211u;
            Recomp.PushActiveCall(33568210u);
            FUN_02004594(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568210u)) {
                return;
            }
            L_L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568192u, 3, true);
            // If the slot at SP+4 is already zero, the wait loop is skipped and control goes
            // straight to L_L6.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            uint tempZeroResult = ctx.R0;
            ctx.Z = tempZeroResult == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33568230u, true);
                goto L_L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33568192u, 1, true);
            // R5 is zeroed once here and passed as R0 to FUN_02003460 on every pass of the loop.
            ctx.R5 = 0u;
            L_L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568192u, 3, true);
            // The loop head records a block and checks events on each pass, so scheduled events
            // still get handled while this loop waits.
            Recomp.NoteBlock(ctx, 33568218u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33568218u);
            }
            uint tempResult2 = ctx.R5;
            uint tempOp2 = 0u;
            uint tempSum2 = tempResult2 + tempOp2;
            ctx.N = (int)tempSum2 < 0;
            ctx.Z = tempSum2 == 0u;
            ctx.C = (ulong)tempResult2 + (ulong)tempOp2 >= (1UL << 32);
            ctx.V = (int)((tempResult2 ^ tempOp2 ^ (1u << 31)) & (tempResult2 ^ tempSum2)) < 0;
            ctx.R0 = tempSum2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33567840u, true);
            ctx.R14 = 33568225u;
            Recomp.PushActiveCall(33568224u);
            FUN_02003460(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568224u)) {
                return;
            }
            L_L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568224u, 3, true);
            // Rereads the slot, and a nonzero value jumps back to L_L4. The loop ends only when
            // the word at SP+4 is zero.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            uint tempZeroResult0 = ctx.R0;
            ctx.Z = tempZeroResult0 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33568218u, true);
                goto L_L4;
            }
            L_L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568224u, 3, true);
            // Passes R4, FUN_02004984's earlier result, back as R0 to FUN_02004998.
            uint tempResult3 = ctx.R4;
            uint tempOp3 = 0u;
            uint tempSum3 = tempResult3 + tempOp3;
            ctx.N = (int)tempSum3 < 0;
            ctx.Z = tempSum3 == 0u;
            ctx.C = (ulong)tempResult3 + (ulong)tempOp3 >= (1UL << 32);
            ctx.V = (int)((tempResult3 ^ tempOp3 ^ (1u << 31)) & (tempResult3 ^ tempSum3)) < 0;
            ctx.R0 = tempSum3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33573272u, false);
            ctx.R14 = 33568237u;
            Recomp.PushActiveCall(33568236u);
            FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568236u)) {
                return;
            }
            L_L7:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33568224u, 2, true);
            // Frees the 52 local bytes, then reads the five saved words back in the order they
            // were written, the fifth being the return address.
            ctx.R13 = ctx.R13 + 52u;
            uint r13_2 = ctx.R13;
            uint ldmAddr = r13_2;
            ctx.R3 = Memory.Read32(ldmAddr);
            ctx.R4 = Memory.Read32(ldmAddr + 4u);
            ctx.R5 = Memory.Read32(ldmAddr + 8u);
            ctx.R6 = Memory.Read32(ldmAddr + 12u);
            uint retLoad = Memory.Read32(ldmAddr + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmAddr, 5, false);
            ctx.R13 = r13_2 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retLoad, (retLoad & 1u) != 0u);
            // A return address other than the entry LR is treated as a jump. The two in-routine
            // targets go to their labels, any address from 33568142 to 33568251 throws JumpError,
            // and anything else runs through IndirectJump and then TailJump.
            if ((retLoad & 4294967294u) != ret_mode_0) {
                switch (retLoad & 4294967294u) {
                    case 33568218: goto L_L4;
                    case 33568230: goto L_L6;
                }
                if ((retLoad & 4294967294u) - 33568142u < 110u) {
                    throw Recomp.JumpError("FUN_0200358C", 33568238u, retLoad);
                }
                uint jumpRetLr = ctx.R14;
                Recomp.IndirectJump(ctx, retLoad);
                Recomp.TailJump(ctx, jumpRetLr, ret_mode_0);
            }
            // A plain return sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped
            // address and keeps the other bits as read.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((retLoad & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Clears the word R0 points to and offset 176 of the object that word held, then continues
        /// at a fixed code address with that object in R0. For example, if [R0] holds X, then [R0]
        /// and [X+176] become 0 and R0 becomes X. It builds no stack frame and makes no call of its
        /// own.
        /// </summary>
        public static void FUN_020035FC(RecompContext ctx) {
            Recomp.NoteEntry(33568252u);
            uint ret_mode_0 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33568224u, 2, true) + CPUTiming.FetchCycles(33568256u, 7, true);
            Recomp.NoteBlock(ctx, 33568252u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33568252u);
            }
            // The slot contents are read first so the object can still be reached after the slot
            // is overwritten with zero.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = 0u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 176u;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33568272u);
            // R3 holds a code address with bit 0 set. The branch below goes there without
            // PushActiveCall, unlike the calls in the other routines.
            ctx.R3 = 33567965u;
            uint tempResult = ctx.R2;
            uint tempOp = 0u;
            uint tempSum = tempResult + tempOp;
            ctx.N = (int)tempSum < 0;
            ctx.Z = tempSum == 0u;
            ctx.C = (ulong)tempResult + (ulong)tempOp >= (1UL << 32);
            ctx.V = (int)((tempResult ^ tempOp ^ (1u << 31)) & (tempResult ^ tempSum)) < 0;
            ctx.R0 = tempSum;
            uint veneerTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(veneerTarget, (veneerTarget & 1u) != 0u);
            // Unless the target with bit 0 cleared equals the entry LR, the jump goes through
            // IndirectJump and TailJump. JumpError is thrown only for targets from 33568254 to
            // 33568275.
            if ((veneerTarget & 4294967294u) != ret_mode_0) {
                if ((veneerTarget & 4294967294u) - 33568254u < 22u) {
                    throw Recomp.JumpError("FUN_020035FC", 33568268u, veneerTarget);
                }
                uint jumpRetLr = ctx.R14;
                Recomp.IndirectJump(ctx, veneerTarget);
                Recomp.TailJump(ctx, jumpRetLr, ret_mode_0);
            }
            // When the target equals the caller's return address, this acts as a return, and the
            // Thumb bit is taken from LR's bit 0.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Stores the argument in R0 to the word at offset 40 from the fixed base and returns that
        /// word's previous value. For example, if the word held 7 and R0 is 9, it ends holding 9
        /// and 7 is returned. The exchange sits between FUN_02004984 and FUN_02004998.
        /// </summary>
        public static void FUN_02003614(RecompContext ctx) {
            Recomp.NoteEntry(33568276u);
            uint ret_mode_0 = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33568284u)) {
                    goto L_L0;
                }
                if (Recomp.TakePendingResume(33568294u)) {
                    goto L_L1;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33568256u, 4, true);
            Recomp.NoteBlock(ctx, 33568276u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33568276u);
            }
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 16u;
            Memory.Write32(r13_1, ctx.R3);
            Memory.Write32(r13_1 + 4u, ctx.R4);
            Memory.Write32(r13_1 + 8u, ctx.R5);
            Memory.Write32(r13_1 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4, true);
            ctx.R13 = r13_0 - 16u;
            // The argument is copied to R5 because R0 is overwritten by FUN_02004984's return
            // value.
            uint tempResult = ctx.R0;
            uint tempOp = 0u;
            uint tempSum = tempResult + tempOp;
            ctx.N = (int)tempSum < 0;
            ctx.Z = tempSum == 0u;
            ctx.C = (ulong)tempResult + (ulong)tempOp >= (1UL << 32);
            ctx.V = (int)((tempResult ^ tempOp ^ (1u << 31)) & (tempResult ^ tempSum)) < 0;
            ctx.R5 = tempSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33573252u, false);
            ctx.R14 = 33568285u;
            Recomp.PushActiveCall(33568284u);
            FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568284u)) {
                return;
            }
            L_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568256u, 2, true) + CPUTiming.FetchCycles(33568288u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33568300u);
            // The old word is read into R4 before being overwritten, so it is still available as
            // the return value.
            ctx.R1 = 34683524u;
            ctx.R4 = Loads.Word(ctx.R1 + 40u);
            Memory.Write32(ctx.R1 + 40u, ctx.R5);
            // Nothing since FUN_02004984 wrote R0, so FUN_02004998 receives that return value
            // unchanged.
            Scheduler.Cycles += CPUTiming.JumpCycles(33573272u, false);
            ctx.R14 = 33568295u;
            Recomp.PushActiveCall(33568294u);
            FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568294u)) {
                return;
            }
            L_L1:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33568288u, 2, true);
            // The old word becomes the result in R0 before the saved R3, R4 and R5 are restored.
            uint tempResult0 = ctx.R4;
            uint tempOp0 = 0u;
            uint tempSum0 = tempResult0 + tempOp0;
            ctx.N = (int)tempSum0 < 0;
            ctx.Z = tempSum0 == 0u;
            ctx.C = (ulong)tempResult0 + (ulong)tempOp0 >= (1UL << 32);
            ctx.V = (int)((tempResult0 ^ tempOp0 ^ (1u << 31)) & (tempResult0 ^ tempSum0)) < 0;
            ctx.R0 = tempSum0;
            uint r13_2 = ctx.R13;
            uint ldmAddr = r13_2;
            ctx.R3 = Memory.Read32(ldmAddr);
            ctx.R4 = Memory.Read32(ldmAddr + 4u);
            ctx.R5 = Memory.Read32(ldmAddr + 8u);
            uint retLoad = Memory.Read32(ldmAddr + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmAddr, 4, false);
            ctx.R13 = r13_2 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retLoad, (retLoad & 1u) != 0u);
            // The JumpError range covers 33568278 to 33568303. Other mismatched targets go through
            // IndirectJump and TailJump.
            if ((retLoad & 4294967294u) != ret_mode_0) {
                if ((retLoad & 4294967294u) - 33568278u < 26u) {
                    throw Recomp.JumpError("FUN_02003614", 33568296u, retLoad);
                }
                uint jumpRetLr = ctx.R14;
                Recomp.IndirectJump(ctx, retLoad);
                Recomp.TailJump(ctx, jumpRetLr, ret_mode_0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((retLoad & 1u) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Calls FUN_02004970 once, then calls FUN_02004CA4 in an endless loop. With no return
        /// path, it records no entry LR and leaves only when unwinding reaches a call site that
        /// TryResumeAt rejects.
        /// </summary>
        public static void FUN_02003630(RecompContext ctx) {
            Recomp.NoteEntry(33568304u);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33568310u)) {
                    goto L_L0;
                }
                if (Recomp.TakePendingResume(33568314u)) {
                    goto L_L1;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33568288u, 3, true);
            Recomp.NoteBlock(ctx, 33568304u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33568304u);
            }
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 8u;
            Memory.Write32(r13_1, ctx.R3);
            Memory.Write32(r13_1 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
            ctx.R13 = r13_0 - 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33573232u, false);
            ctx.R14 = 33568311u;
            Recomp.PushActiveCall(33568310u);
            FUN_02004970(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568310u)) {
                return;
            }
            L_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568288u, 2, true);
            // Each loop pass records a block and checks events before the call, so scheduled
            // events run between successive FUN_02004CA4 calls.
            Recomp.NoteBlock(ctx, 33568310u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33568310u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33574052u, false);
            ctx.R14 = 33568315u;
            Recomp.PushActiveCall(33568314u);
            FUN_02004CA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568314u)) {
                return;
            }
            L_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568288u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33568310u, true);
            goto L_L0;
        }
        /// <summary>
        /// Hands out the counter at offset 4 from the fixed base: it returns the current value in
        /// R0 and stores the value plus one, between FUN_02004984 and FUN_02004998. For example, a
        /// counter of 5 becomes 6 and 5 is returned.
        /// </summary>
        public static void FUN_0200363C(RecompContext ctx) {
            Recomp.NoteEntry(33568316u);
            uint ret_mode_0 = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33568322u)) {
                    goto L_L0;
                }
                if (Recomp.TakePendingResume(33568340u)) {
                    goto L_L1;
                }
                if (Recomp.TakePendingResume(33568344u)) {
                    goto L_L2;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33568288u, 2, true) + CPUTiming.FetchCycles(33568320u, 1, true);
            Recomp.NoteBlock(ctx, 33568316u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33568316u);
            }
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 8u;
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
            ctx.R13 = r13_0 - 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33573252u, false);
            ctx.R14 = 33568323u;
            Recomp.PushActiveCall(33568322u);
            FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568322u)) {
                return;
            }
            L_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568320u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33568348u);
            ctx.R2 = 34683524u;
            ctx.R1 = 0u;
            // Compares the counter with 4294967295, built as the complement of zero. As an
            // unsigned compare, C means R1 <= R3, so C is set only when the counter equals
            // 4294967295.
            ctx.R3 = Loads.Word(ctx.R2 + 4u);
            ctx.R1 = ~ctx.R1;
            uint tempResult = ctx.R3;
            uint tempOp = ctx.R1;
            uint tempDiff = tempResult - tempOp;
            ctx.N = (int)tempDiff < 0;
            ctx.Z = tempDiff == 0u;
            ctx.C = tempOp <= tempResult;
            ctx.V = (int)((tempResult ^ tempOp) & (tempResult ^ tempDiff)) < 0;
            uint tempResult0;
            uint tempOp0;
            uint tempSum;
            // At 4294967295 the increment is skipped, so the counter never wraps to zero, and R4
            // is not written on this path.
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33568340u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33568320u, 3, true);
                // Writes back the counter plus one and keeps the value before the increment in R4
                // as the result.
                ctx.R1 = ctx.R3 + 1u;
                Memory.Write32(ctx.R2 + 4u, ctx.R1);
                tempResult0 = ctx.R3;
                tempOp0 = 0u;
                tempSum = tempResult0 + tempOp0;
                ctx.N = (int)tempSum < 0;
                ctx.Z = tempSum == 0u;
                ctx.C = (ulong)tempResult0 + (ulong)tempOp0 >= (1UL << 32);
                ctx.V = (int)((tempResult0 ^ tempOp0 ^ (1u << 31)) & (tempResult0 ^ tempSum)) < 0;
                ctx.R4 = tempSum;
            }
            L_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33568320u, 2, true);
            // R0 is not written anywhere after FUN_02004984 returns, so its return value reaches
            // FUN_02004998 unchanged.
            Scheduler.Cycles += CPUTiming.JumpCycles(33573272u, false);
            ctx.R14 = 33568345u;
            Recomp.PushActiveCall(33568344u);
            FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568344u)) {
                return;
            }
            L_L2:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33568320u, 2, true);
            // R0 gets R4 before the saved R4 is restored from the stack, so the result survives
            // the pop.
            uint tempResult1 = ctx.R4;
            uint tempOp1 = 0u;
            uint tempSum0 = tempResult1 + tempOp1;
            ctx.N = (int)tempSum0 < 0;
            ctx.Z = tempSum0 == 0u;
            ctx.C = (ulong)tempResult1 + (ulong)tempOp1 >= (1UL << 32);
            ctx.V = (int)((tempResult1 ^ tempOp1 ^ (1u << 31)) & (tempResult1 ^ tempSum0)) < 0;
            ctx.R0 = tempSum0;
            uint r13_2 = ctx.R13;
            uint ldmAddr = r13_2;
            ctx.R4 = Memory.Read32(ldmAddr);
            uint retLoad = Memory.Read32(ldmAddr + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmAddr, 2, false);
            ctx.R13 = r13_2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retLoad, (retLoad & 1u) != 0u);
            // A popped target of 33568340 resumes at L_L1. Others from 33568318 to 33568351 throw
            // JumpError, and the rest go through IndirectJump and TailJump.
            if ((retLoad & 4294967294u) != ret_mode_0) {
                if ((retLoad & 4294967294u) == 33568340u) {
                    goto L_L1;
                }
                if ((retLoad & 4294967294u) - 33568318u < 34u) {
                    throw Recomp.JumpError("FUN_0200363C", 33568346u, retLoad);
                }
                uint jumpRetLr = ctx.R14;
                Recomp.IndirectJump(ctx, retLoad);
                Recomp.TailJump(ctx, jumpRetLr, ret_mode_0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((retLoad & 1u) << 5), 0xFF);
            return;
        }
    }
}
