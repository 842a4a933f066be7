/*
 * Emulates five short guest routines on a RecompContext, each updating the emulated registers,
 * condition flags and memory while charging fetch, load and branch cycles to Scheduler.Cycles and
 * calling Recomp.HandleEvents whenever the count reaches Scheduler.NextEvent. FUN_02064680 returns
 * zero in R0; FUN_02064684 and FUN_02064690 store a halfword at offset 10 of the block at
 * 35242104. FUN_0206469C and FUN_020646F4 share the word at offset 32 of that block as a
 * countdown. The first reads and clamps it, runs a loop of calls to FUN_020272A4 and FUN_020249A8,
 * then sets it to 1800 and stores 307 at offset 12 of the block at 35244588. The second decrements
 * it once per call and makes at most one FUN_020272A4 call, depending on the new value. Both keep
 * labels at each call's return point so Recomp can resume inside them, and every routine ends by
 * checking the return address against the link register seen on entry.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Sets R0 to zero with N cleared and Z set, then returns without touching memory.
        /// </summary>
        public static void FUN_02064680(RecompContext ctx) {
            Recomp.NoteEntry(33965696u);
            // Entry link register with bit 0 cleared, used by the return check; R14 is not changed
            // here, so the plain return path is the one taken.
            uint expectedTarget_1417 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33965696u, 2, true);
            Recomp.NoteBlock(ctx, 33965696u);
            // Runs pending scheduler events before the body once the cycle count has reached the
            // next event deadline.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33965696u);
            }
            uint v0_914 = 0u;
            ctx.N = (int)v0_914 < 0;
            ctx.Z = v0_914 == 0;
            ctx.R0 = v0_914;
            uint new_lr_1416 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(new_lr_1416, (new_lr_1416 & 1u) != 0);
            // If R14 no longer matches the entry value, a target in the two bytes from 33965698
            // throws, because the unsigned subtraction wraps lower targets to large values and
            // fails the test; any other target is followed as an indirect jump and then a tail
            // jump.
            if ((new_lr_1416 & ~1u) != expectedTarget_1417) {
                if ((new_lr_1416 & ~1u) - 33965698u < 2u) {
                    throw Recomp.JumpError("FUN_02064680", 33965698u, new_lr_1416);
                }
                uint returnAddr_1416 = ctx.R14;
                Recomp.IndirectJump(ctx, new_lr_1416);
                Recomp.TailJump(ctx, returnAddr_1416, expectedTarget_1417);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the ARM Thumb state bit, so an
            // odd return address continues in Thumb state and an even one in ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255u);
        }

        /// <summary>
        /// Stores R0 + 5 as a halfword at offset 10 of the block at 35242104, keeping only the low
        /// 16 bits; for R0 = 3 the halfword becomes 8. On return R1 holds the sum and R0 holds the
        /// base.
        /// </summary>
        public static void FUN_02064684(RecompContext ctx) {
            Recomp.NoteEntry(33965700u);
            uint expectedTarget_1419 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33965696u, 4, true);
            Recomp.NoteBlock(ctx, 33965700u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33965700u);
            }
            uint oldReg_1418 = ctx.R0;
            uint addend_1418 = 5u;
            uint sum_1418 = oldReg_1418 + addend_1418;
            ctx.N = (int)sum_1418 < 0;
            ctx.Z = sum_1418 == 0;
            // Carry is the unsigned wrap of the add; V is set only when both operands share a sign
            // the sum lacks, as for 0x7FFFFFFE + 5.
            ctx.C = sum_1418 < oldReg_1418;
            ctx.V = (int)((oldReg_1418 ^ sum_1418) & (addend_1418 ^ sum_1418)) < 0;
            ctx.R1 = sum_1418;
            // Charges a word read for the literal that supplies the base address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33965708u);
            ctx.R0 = 35242104u;
            Memory.Write16(ctx.R0 + 10u, (ushort)ctx.R1);
            uint new_lr_1418 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(new_lr_1418, (new_lr_1418 & 1u) != 0);
            if ((new_lr_1418 & ~1u) != expectedTarget_1419) {
                // Targets in the ten bytes from 33965702 lie inside this routine and throw; others
                // are followed as an indirect jump.
                if ((new_lr_1418 & ~1u) - 33965702u < 10u) {
                    throw Recomp.JumpError("FUN_02064684", 33965706u, new_lr_1418);
                }
                uint returnAddr_1418 = ctx.R14;
                Recomp.IndirectJump(ctx, new_lr_1418);
                Recomp.TailJump(ctx, returnAddr_1418, expectedTarget_1419);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255u);
        }

        /// <summary>
        /// Stores the constant 7 as a halfword at offset 10 of the block at 35242104, leaving R0
        /// holding the base and R1 holding 7.
        /// </summary>
        public static void FUN_02064690(RecompContext ctx) {
            Recomp.NoteEntry(33965712u);
            uint expectedTarget_1421 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33965696u, 4, true);
            Recomp.NoteBlock(ctx, 33965712u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33965712u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33965720u);
            ctx.R0 = 35242104u;
            uint v7_955 = 7u;
            ctx.N = (int)v7_955 < 0;
            ctx.Z = v7_955 == 0;
            ctx.R1 = v7_955;
            Memory.Write16(ctx.R0 + 10u, (ushort)ctx.R1);
            uint new_lr_1420 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(new_lr_1420, (new_lr_1420 & 1u) != 0);
            if ((new_lr_1420 & ~1u) != expectedTarget_1421) {
                if ((new_lr_1420 & ~1u) - 33965714u < 10u) {
                    throw Recomp.JumpError("FUN_02064690", 33965718u, new_lr_1420);
                }
                uint returnAddr_1420 = ctx.R14;
                Recomp.IndirectJump(ctx, new_lr_1420);
                Recomp.TailJump(ctx, returnAddr_1420, expectedTarget_1421);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255u);
        }

        /// <summary>
        /// Reads the signed word at offset 32 of the block at 35242104, clamps it to at most 12,
        /// halves it toward zero and sets R4 = 14 - half. While R4 &gt;= 8 it calls FUN_020272A4
        /// with R0 = word at offset 100 and R1 = low 16 bits of R4, then calls FUN_020249A8 twice
        /// and decrements R4. It then stores 1800 at offset 32 and 307 at offset 12 of the block at
        /// 35244588. A word of 20 clamps to 12, gives R4 = 8 and one pass; a word of 0 gives R4 =
        /// 14 and seven passes.
        /// </summary>
        public static void FUN_0206469C(RecompContext ctx) {
            Recomp.NoteEntry(33965724u);
            uint expectedTarget_1422 = ctx.R14 & ~1u;
            // A pending resume for one of the call-site or loop labels jumps straight there,
            // skipping the prologue and the register push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33965736u)) {
                    goto resume_33965736;
                }
                if (Recomp.TakePendingResume(33965752u)) {
                    goto resume_33965752;
                }
                if (Recomp.TakePendingResume(33965762u)) {
                    goto resume_33965762;
                }
                if (Recomp.TakePendingResume(33965764u)) {
                    goto resume_33965764;
                }
                if (Recomp.TakePendingResume(33965768u)) {
                    goto resume_33965768;
                }
                if (Recomp.TakePendingResume(33965776u)) {
                    goto resume_33965776;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33965696u, 2, true) + CPUTiming.FetchCycles(33965728u, 3, true);
            Recomp.NoteBlock(ctx, 33965724u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33965724u);
            }
            // Pushes R3-R7 and R14 as 24 bytes below SP, lowest register at the lowest address;
            // the epilogue pops six words from the current SP, so the calls in between must leave
            // SP where this push put it.
            uint spAddr_1422 = ctx.R13;
            uint newSp_1422 = spAddr_1422 - 24u;
            Memory.Write32(newSp_1422, ctx.R3);
            Memory.Write32(newSp_1422 + 4u, ctx.R4);
            Memory.Write32(newSp_1422 + 8u, ctx.R5);
            Memory.Write32(newSp_1422 + 12u, ctx.R6);
            Memory.Write32(newSp_1422 + 16u, ctx.R7);
            Memory.Write32(newSp_1422 + 20u, ctx.R14);
            // The sequential saving for this six-word store is deducted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp_1422, 6, true);
            ctx.R13 = spAddr_1422 - 24u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33965796u);
            ctx.R0 = 35242104u;
            ctx.R1 = Loads.Word(ctx.R0 + 32u);
            uint oldReg_1423 = ctx.R1;
            uint val12_12 = 12u;
            uint t_1423 = oldReg_1423 - val12_12;
            ctx.N = (int)t_1423 < 0;
            ctx.Z = t_1423 == 0;
            // Compares R1 with 12: signed less-than-or-equal (Z set, or N differing from V) takes
            // the branch and keeps R1; larger values are clamped to 12.
            ctx.V = (int)((oldReg_1423 ^ val12_12) & (oldReg_1423 ^ t_1423)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33965736u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33965728u, 1, true);
                ctx.R1 = 12u;
            }
        resume_33965736:
            Scheduler.Cycles += CPUTiming.FetchCycles(33965728u, 8, true);
            // Adding the sign bit before the arithmetic shift makes the halving round toward zero:
            // -3 becomes -1 rather than -2, and 7 becomes 3.
            ctx.R0 = ctx.R1 >> 31;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = (uint)((int)ctx.R0 >> 1);
            ctx.R0 = 14u;
            // R4 = 14 - half is the outer counter, run down to 8; R7 = 2 sets the inner-loop count
            // and R6 keeps the base for the loads at offset 100.
            ctx.R4 = ctx.R0 - ctx.R1;
            ctx.R7 = 2u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33965796u);
            ctx.R6 = 35242104u;
            // Enters the loop at its test, so a starting R4 below 8 makes no calls and goes
            // straight to the stores.
            Scheduler.Cycles += CPUTiming.JumpCycles(33965776u, true);
            goto resume_33965776;
        resume_33965752:
            Scheduler.Cycles += CPUTiming.FetchCycles(33965728u, 4, true) + CPUTiming.FetchCycles(33965760u, 1, true);
            Recomp.NoteBlock(ctx, 33965752u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33965752u);
            }
            // Shifting left then logically right by 16 zero-extends the low halfword of R4 into
            // R1; carry takes bit 15, the last bit shifted out.
            ctx.R1 = ctx.R4 << 16;
            ctx.R0 = Loads.Word(ctx.R6 + 100u);
            uint v1_917 = ctx.R1 >> 16;
            ctx.N = (int)v1_917 < 0;
            ctx.Z = v1_917 == 0;
            ctx.C = (ctx.R1 & 32768u) != 0;
            ctx.R1 = v1_917;
            Scheduler.Cycles += CPUTiming.JumpCycles(33714852u, true);
            // Return address for the call with bit 0 set to mark a Thumb return; PushActiveCall
            // records this call site while the callee runs.
            ctx.R14 = 33965763u;
            Recomp.PushActiveCall(33965762u);
            Funcs.FUN_020272A4(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves Recomp unwinding and this call site does not accept the resume,
            // the routine returns at once with the rest of its body, epilogue included, unrun.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33965762u)) {
                return;
            }
        resume_33965762:
            Scheduler.Cycles += CPUTiming.FetchCycles(33965760u, 1, true);
            // Adding zero copies R7 (2) into R5 with flags, so each outer pass makes two
            // FUN_020249A8 calls.
            uint oldReg_1424 = ctx.R7;
            uint add_23 = 0u;
            uint t_1424 = oldReg_1424 + add_23;
            ctx.N = (int)t_1424 < 0;
            ctx.Z = t_1424 == 0;
            ctx.C = t_1424 < oldReg_1424;
            ctx.V = (int)((oldReg_1424 ^ t_1424) & (add_23 ^ t_1424)) < 0;
            ctx.R5 = t_1424;
        resume_33965764:
            Scheduler.Cycles += CPUTiming.FetchCycles(33965760u, 2, true);
            Recomp.NoteBlock(ctx, 33965764u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33965764u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33965769u;
            Recomp.PushActiveCall(33965768u);
            // R0 and R1 are not set before this call; they hold whatever FUN_020272A4 or the
            // previous FUN_020249A8 call left in them.
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33965768u)) {
                return;
            }
        resume_33965768:
            Scheduler.Cycles += CPUTiming.FetchCycles(33965760u, 3, true);
            ctx.R5 = ctx.R5 - 1u;
            uint subOp1_803 = ctx.R5;
            uint v1_918 = 0u;
            uint diff_96 = subOp1_803 - v1_918;
            ctx.N = (int)diff_96 < 0;
            ctx.Z = diff_96 == 0;
            ctx.C = subOp1_803 >= v1_918;
            ctx.V = (int)((subOp1_803 ^ v1_918) & (subOp1_803 ^ diff_96)) < 0;
            // Loops while R5 > 0 signed (Z clear and N equal to V); starting from 2 the body runs
            // twice.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33965764u, true);
                goto resume_33965764;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33965760u, 1, true);
            ctx.R4 = ctx.R4 - 1u;
        resume_33965776:
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33965760u, 2, true);
                uint subOp1_804 = ctx.R4;
                uint v1_919 = 8u;
                uint diff_97 = subOp1_804 - v1_919;
                ctx.N = (int)diff_97 < 0;
                ctx.Z = diff_97 == 0;
                ctx.C = subOp1_804 >= v1_919;
                ctx.V = (int)((subOp1_804 ^ v1_919) & (subOp1_804 ^ diff_97)) < 0;
                // Signed R4 >= 8 (N equal to V) goes round again; falling through ends the loop.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33965752u, true);
                    goto resume_33965752;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33965760u, 6, true) + CPUTiming.FetchCycles(33965792u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33965800u);
                // Sets the shared word at offset 32 to 1800, the value FUN_020646F4 counts down.
                ctx.R1 = 1800u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33965796u);
                ctx.R0 = 35242104u;
                Memory.Write32(ctx.R0 + 32u, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33965804u);
                ctx.R1 = 307u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33965808u);
                // Writes 307 to offset 12 of a second block; FUN_020646F4 writes 256 to the same
                // word when the count reaches zero.
                ctx.R0 = 35244588u;
                Memory.Write32(ctx.R0 + 12u, ctx.R1);
                uint spAddr_1424 = ctx.R13;
                uint spAddr_1425 = spAddr_1424;
                ctx.R3 = Memory.Read32(spAddr_1425);
                ctx.R4 = Memory.Read32(spAddr_1425 + 4u);
                ctx.R5 = Memory.Read32(spAddr_1425 + 8u);
                ctx.R6 = Memory.Read32(spAddr_1425 + 12u);
                ctx.R7 = Memory.Read32(spAddr_1425 + 16u);
                uint new_lr_1422 = Memory.Read32(spAddr_1425 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr_1425, 6, false);
                ctx.R13 = spAddr_1424 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(new_lr_1422, (new_lr_1422 & 1u) != 0);
                // A popped address that differs from the entry link register is matched against
                // this routine's own labels first and continues there. Other targets in the 86
                // bytes from 33965726 throw, and the rest are followed as an indirect jump and
                // then a tail jump.
                if ((new_lr_1422 & ~1u) != expectedTarget_1422) {
                    uint v7_956 = new_lr_1422 & ~1u;
                    switch (v7_956) {
                        case 33965736u: goto resume_33965736;
                        case 33965752u: goto resume_33965752;
                        case 33965764u: goto resume_33965764;
                        case 33965776u: goto resume_33965776;
                    }
                    if ((new_lr_1422 & ~1u) - 33965726u < 86u) {
                        throw Recomp.JumpError("FUN_0206469C", 33965792u, new_lr_1422);
                    }
                    uint returnAddr_1422 = ctx.R14;
                    Recomp.IndirectJump(ctx, new_lr_1422);
                    Recomp.TailJump(ctx, returnAddr_1422, expectedTarget_1422);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((new_lr_1422 & 1u) << 5), 255u);
                break;
            }
        }

        /// <summary>
        /// Decrements the signed word at offset 32 of the block at 35242104 when it is non-zero and
        /// writes the result back. At zero it stores 256 at offset 12 of the block at 35244588 and
        /// calls FUN_020272A4 with R1 = 14. Below 12 it calls FUN_020272A4 with R1 = 14 - count/2,
        /// halved toward zero and cut to 16 bits; otherwise it makes no call. Both calls pass R0 =
        /// word at offset 100. A count of 5 becomes 4 and gives R1 = 12; a count of 1 becomes 0 and
        /// takes the store-and-call path; a count of 0 returns without writing.
        /// </summary>
        public static void FUN_020646F4(RecompContext ctx) {
            Recomp.NoteEntry(33965812u);
            uint expectedTarget_1426 = ctx.R14 & ~1u;
            // A pending resume for one of the three labels jumps straight there, skipping the
            // prologue and the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33965844u)) {
                    goto resume_33965844;
                }
                if (Recomp.TakePendingResume(33965846u)) {
                    goto resume_33965846;
                }
                if (Recomp.TakePendingResume(33965870u)) {
                    goto resume_33965870;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33965792u, 5, true);
            Recomp.NoteBlock(ctx, 33965812u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33965812u);
            }
            // Pushes R3 and R14 as 8 bytes; each exit pops both words and raises SP by 8.
            uint spAddr_1426 = ctx.R13;
            uint newSp_1426 = spAddr_1426 - 8u;
            Memory.Write32(newSp_1426, ctx.R3);
            Memory.Write32(newSp_1426 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp_1426, 2, true);
            ctx.R13 = spAddr_1426 - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33965872u);
            ctx.R1 = 35242104u;
            ctx.R0 = Loads.Word(ctx.R1 + 32u);
            uint oldReg_1427 = ctx.R0;
            uint val0_1373 = 0u;
            uint t_1428 = oldReg_1427 - val0_1373;
            ctx.N = (int)t_1428 < 0;
            ctx.Z = t_1428 == 0;
            ctx.C = oldReg_1427 >= val0_1373;
            ctx.V = (int)((oldReg_1427 ^ val0_1373) & (oldReg_1427 ^ t_1428)) < 0;
            // A zero count branches straight to the epilogue, so the word stays zero and no call
            // is made.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33965870u, true);
                goto resume_33965870;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33965792u, 1, true) + CPUTiming.FetchCycles(33965824u, 2, true);
            uint oldReg_1428 = ctx.R0;
            uint val1_1374 = 1u;
            uint t_1429 = oldReg_1428 - val1_1374;
            // Z from this subtract decides whether the count has just reached zero; the
            // decremented value is stored in either case.
            ctx.Z = t_1429 == 0;
            ctx.V = (int)((oldReg_1428 ^ val1_1374) & (oldReg_1428 ^ t_1429)) < 0;
            ctx.R2 = t_1429;
            Memory.Write32(ctx.R1 + 32u, ctx.R2);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33965846u, true);
                goto resume_33965846;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33965824u, 8, true);
            ctx.R2 = 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33965876u);
            ctx.R0 = 35244588u;
            // Shifting 1 left by 8 gives 256; carry takes bit 24 of the source, the last bit
            // shifted out, which is clear here.
            uint and_18 = ctx.R2 << 8;
            ctx.C = (ctx.R2 & 16777216u) != 0u;
            ctx.R2 = and_18;
            Memory.Write32(ctx.R0 + 12u, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R1 + 100u);
            uint v1_923 = 14u;
            ctx.N = (int)v1_923 < 0;
            ctx.Z = v1_923 == 0;
            ctx.R1 = v1_923;
            Scheduler.Cycles += CPUTiming.JumpCycles(33714852u, true);
            // Thumb-marked return address for the call at the zero-count path.
            ctx.R14 = 33965845u;
            Recomp.PushActiveCall(33965844u);
            Funcs.FUN_020272A4(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves Recomp unwinding and this call site does not accept the resume,
            // the routine returns without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33965844u)) {
                return;
            }
        resume_33965844:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33965824u, 1, true);
            uint spAddr_1428 = ctx.R13;
            uint spAddr_1429 = spAddr_1428;
            ctx.R3 = Memory.Read32(spAddr_1429);
            uint new_lr_1424 = Memory.Read32(spAddr_1429 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr_1429, 2, false);
            ctx.R13 = spAddr_1428 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(new_lr_1424, (new_lr_1424 & 1u) != 0);
            // A mismatched return address is matched against this routine's labels first; other
            // targets in the 66 bytes from 33965814 throw, and the rest are followed as an
            // indirect jump.
            if ((new_lr_1424 & ~1u) != expectedTarget_1426) {
                uint v7_957 = new_lr_1424 & ~1u;
                switch (v7_957) {
                    case 33965846u: goto resume_33965846;
                    case 33965870u: goto resume_33965870;
                }
                if ((new_lr_1424 & ~1u) - 33965814u < 66u) {
                    throw Recomp.JumpError("FUN_020646F4", 33965844u, new_lr_1424);
                }
                uint returnAddr_1424 = ctx.R14;
                Recomp.IndirectJump(ctx, new_lr_1424);
                Recomp.TailJump(ctx, returnAddr_1424, expectedTarget_1426);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((new_lr_1424 & 1u) << 5), 255u);
            return;
        resume_33965846:
            Scheduler.Cycles += CPUTiming.FetchCycles(33965824u, 2, true);
            uint oldReg_1430 = ctx.R2;
            uint val12_13 = 12u;
            uint t_1430 = oldReg_1430 - val12_13;
            ctx.N = (int)t_1430 < 0;
            ctx.Z = t_1430 == 0;
            ctx.C = oldReg_1430 >= val12_13;
            ctx.V = (int)((oldReg_1430 ^ val12_13) & (oldReg_1430 ^ t_1430)) < 0;
            // Counts of 12 or more (signed) skip the call and go to the epilogue.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33965870u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33965824u, 3, true) + CPUTiming.FetchCycles(33965856u, 7, true);
                // On the path from the decrement, R1 still holds the base 35242104, so R0 gets the
                // word at offset 100 before R1 is reused.
                ctx.R0 = Loads.Word(ctx.R1 + 100u);
                // Halves the count toward zero as FUN_0206469C does and subtracts it from 14: a
                // count of 11 gives 5 and R1 = 9, and a count of 4 gives R1 = 12.
                ctx.R1 = ctx.R2 >> 31;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R2 = (uint)((int)ctx.R1 >> 1);
                ctx.R1 = 14u;
                uint subOp1_805 = ctx.R1;
                uint subOp2_597 = ctx.R2;
                uint t_1431 = subOp1_805 - subOp2_597;
                ctx.V = (int)((subOp1_805 ^ subOp2_597) & (subOp1_805 ^ t_1431)) < 0;
                ctx.R1 = t_1431;
                // The shift pair zero-extends the low halfword of the difference into R1, with
                // carry from bit 15.
                ctx.R1 = ctx.R1 << 16;
                uint v1_926 = ctx.R1 >> 16;
                ctx.N = (int)v1_926 < 0;
                ctx.Z = v1_926 == 0;
                ctx.C = (ctx.R1 & 32768u) != 0;
                ctx.R1 = v1_926;
                Scheduler.Cycles += CPUTiming.JumpCycles(33714852u, true);
                ctx.R14 = 33965871u;
                Recomp.PushActiveCall(33965870u);
                Funcs.FUN_020272A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33965870u)) {
                    return;
                }
            }
        // Epilogue shared by the skip paths and the path after the call.
        resume_33965870:
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33965856u, 1, true);
                uint spAddr_1430 = ctx.R13;
                uint spAddr_1431 = spAddr_1430;
                ctx.R3 = Memory.Read32(spAddr_1431);
                uint new_lr_1426 = Memory.Read32(spAddr_1431 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr_1431, 2, false);
                ctx.R13 = spAddr_1430 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(new_lr_1426, (new_lr_1426 & 1u) != 0);
                if ((new_lr_1426 & ~1u) != expectedTarget_1426) {
                    uint v7_958 = new_lr_1426 & ~1u;
                    switch (v7_958) {
                        case 33965846u: goto resume_33965846;
                        case 33965870u: goto resume_33965870;
                    }
                    if ((new_lr_1426 & ~1u) - 33965814u < 66u) {
                        throw Recomp.JumpError("FUN_020646F4", 33965870u, new_lr_1426);
                    }
                    uint returnAddr_1426 = ctx.R14;
                    Recomp.IndirectJump(ctx, new_lr_1426);
                    Recomp.TailJump(ctx, returnAddr_1426, expectedTarget_1426);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((new_lr_1426 & 1u) << 5), 255u);
                break;
            }
        }
    }
}
