/*
 * Runs a guest routine on the register context ctx. R0 carries a structure pointer and R1 and R2
 * carry two values, and every fetch, jump and stack access is charged to Scheduler.Cycles. The
 * routine saves R4–R6 and LR on the guest stack, zeroes the word at offset 0x10, and asks a table
 * function at offset 0x20 for a yes or no answer. If the state word at offset 4 is 2, the first
 * word is non-zero and that call returns non-zero, it only calls the table function at offset 8.
 * Otherwise it rewrites the structure through a chain of helper calls before making that same
 * call. Pending-resume checks at the top let any call site be re-entered after an unwind, and both
 * exits route the popped return address to the caller, to a label inside the routine, or out
 * through an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0206BF14(RecompContext ctx) {
                Recomp.NoteEntry(0x206BF14);
                // returnTarget is LR with the Thumb bit cleared; each exit compares the popped
                // address against it to tell a plain return from a jump elsewhere.
                uint returnTarget = ctx.R14 & ~1u;
                // Keeps the raw popped value, bit 0 included, so return_0 can set the CPSR Thumb
                // bit from it.
                uint poppedAddr;
                // When an unwind is being resumed, control goes straight to the label for the
                // saved resume address; the checks run in address order and the first one
                // TakePendingResume accepts decides the label.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x206BF32)) goto resume_0x206BF32;
                    if (Recomp.TakePendingResume(0x206BF3A)) goto l_0x206BF3A;
                    if (Recomp.TakePendingResume(0x206BF3C)) goto l_0x206BF3C;
                    if (Recomp.TakePendingResume(0x206BF48)) goto resume_0x206BF48;
                    if (Recomp.TakePendingResume(0x206BF4A)) goto l_0x206BF4A;
                    if (Recomp.TakePendingResume(0x206BF52)) goto resume_0x206BF52;
                    if (Recomp.TakePendingResume(0x206BF5C)) goto resume_0x206BF5C;
                    if (Recomp.TakePendingResume(0x206BF6A)) goto resume_0x206BF6A;
                    if (Recomp.TakePendingResume(0x206BF70)) goto resume_0x206BF70;
                    if (Recomp.TakePendingResume(0x206BF84)) goto resume_0x206BF84;
                    if (Recomp.TakePendingResume(0x206BF8C)) goto resume_0x206BF8C;
                }
                // The entry block's fetch cost is charged first, and due scheduler events run once
                // Cycles reaches NextEvent, before any register or memory is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF00u, 6, true) + CPUTiming.FetchCycles(0x206BF20u, 3, true);
                Recomp.NoteBlock(ctx, 0x206BF14);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206BF14);
                uint r13 = ctx.R13;
                // Pushes R4, R5, R6 and LR as four ascending words at SP-0x10, the layout both
                // exits read back; the SequentialSaving result is taken off the cycle count for
                // the burst.
                uint r13_0x_10 = r13 - 0x10u;
                Memory.Write32(r13_0x_10, ctx.R4);
                Memory.Write32(r13_0x_10 + 0x4, ctx.R5);
                Memory.Write32(r13_0x_10 + 0x8, ctx.R6);
                Memory.Write32(r13_0x_10 + 0xC, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0x_10, 4, true);
                ctx.R13 = r13 - 0x10u;
                // R5 keeps the structure pointer across all later calls, since R0 is reused for
                // arguments and results; the word at offset 0x10 is zeroed on every entry,
                // whichever path follows.
                ctx.R5 = ctx.R0;
                ctx.R0 = 0;
                Memory.Write32(ctx.R5 + 0x10, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 0x4);
                // R4 and R6 keep the incoming R1 and R2 so the rewrite path can store them at
                // offsets 8 and 0xC.
                ctx.R4 = ctx.R1;
                ctx.R6 = ctx.R2;
                // Only Z is updated here. Any state word other than 2 leaves: for example, 1 gives
                // 1 - 2 = 0xFFFFFFFF, which is non-zero, so control reaches l_0x206BF3A and R0
                // becomes 0.
                uint node_5073_tmp = ctx.R0 - 0x2u;
                ctx.Z = node_5073_tmp == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BF3A, true);
                    goto l_0x206BF3A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF20u, 3, true);
                // R0 is now the structure's first word. Comparing with 0 always sets C and clears
                // V, so only Z matters: a zero pointer takes the same R0 = 0 route as a wrong
                // state word.
                ctx.R0 = Loads.Word(ctx.R5);
                uint node_5075_tmp = ctx.R0;
                uint node_5076_tmp = 0;
                uint node_5074_tmp = node_5075_tmp - node_5076_tmp;
                ctx.N = (int)node_5074_tmp < 0;
                ctx.Z = node_5074_tmp == 0;
                ctx.C = node_5075_tmp >= node_5076_tmp;
                ctx.V = (int)((node_5075_tmp ^ node_5076_tmp) & (node_5075_tmp ^ node_5074_tmp)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BF3A, true);
                    goto l_0x206BF3A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF20u, 3, true);
                // Two loads fetch the function pointer at offset 0x20 of the table whose address
                // is the first word of the structure at R0. R0 stays as the argument, and the
                // target is resolved at run time through LookupFunc.
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.R3 = Loads.Word(ctx.R3 + 0x20);
                uint node_3999_tmp = ctx.R3;
                ctx.R14 = 0x206BF33;
                // Bit 0 of the target selects Thumb or ARM timing for the jump.
                Scheduler.Cycles += CPUTiming.JumpCycles(node_3999_tmp, (node_3999_tmp & 1u) != 0);
                ctx.R14 = 0x206BF33;
                Recomp.LookupFunc(node_3999_tmp)(ctx);
                // If an unwind began inside the callee, this frame returns unless TryResumeAt
                // accepts this call site; if it does, execution continues below as though the call
                // had returned.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BF32)) return;
            resume_0x206BF32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF20u, 2, true);
                // A non-zero result is normalised to 1 and goes to l_0x206BF3C. A zero result
                // falls into l_0x206BF3A, which also sets R0 to 0, so on these paths R0 reaches
                // l_0x206BF3C as 0 or 1.
                uint node_4002_tmp = ctx.R0;
                ctx.Z = node_4002_tmp == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BF3A, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF20u, 2, true);
                    ctx.R0 = 0x1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BF3C, true);
                    goto l_0x206BF3C;
                }
            l_0x206BF3A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF20u, 1, true);
                ctx.R0 = 0;
            l_0x206BF3C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF20u, 2, true);
                // An R0 of 1 goes on to the offset-8 table call and the first exit; an R0 of 0
                // goes to l_0x206BF4A to rewrite the structure.
                uint node_4005_tmp = ctx.R0;
                uint node_4004_tmp = 0u;
                uint node_4003_tmp = node_4005_tmp - node_4004_tmp;
                ctx.N = (int)node_4003_tmp < 0;
                ctx.Z = node_4003_tmp == 0;
                ctx.C = node_4005_tmp >= node_4004_tmp;
                ctx.V = (int)((node_4005_tmp ^ node_4004_tmp) & (node_4005_tmp ^ node_4003_tmp)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BF4A, true);
                    goto l_0x206BF4A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF40u, 4, true);
                // Calls the function pointer at offset 8 of the same table, with R0 set to the
                // structure's first word. The following pop leaves R0 untouched, so the callee's
                // R0 becomes this routine's result.
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 0x8);
                uint node_5079_tmp = ctx.R1;
                ctx.R14 = 0x206BF49;
                Scheduler.Cycles += CPUTiming.JumpCycles(node_5079_tmp, (node_5079_tmp & 1u) != 0);
                ctx.R14 = 0x206BF49;
                Recomp.LookupFunc(node_5079_tmp)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BF48)) return;
            resume_0x206BF48:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206BF40u, 1, true);
                uint r13_0x_8 = ctx.R13;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0x_8, 4, false);
                ctx.R13 = r13_0x_8 + 0x10u;
                uint node_5084_tmp = Memory.Read32(r13_0x_8 + 0xC);
                poppedAddr = node_5084_tmp;
                uint node_5082_tmp = Memory.Read32(r13_0x_8 + 0x8);
                uint node_5080_tmp = Memory.Read32(r13_0x_8 + 0x4);
                uint node_5078_tmp = Memory.Read32(r13_0x_8 + 0x0);
                ctx.R4 = node_5078_tmp;
                ctx.R5 = node_5080_tmp;
                ctx.R6 = node_5082_tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(node_5084_tmp, (node_5084_tmp & 1u) != 0);
                // A popped address equal to the entry LR, ignoring bit 0, is a normal return;
                // otherwise an address matching a known label in this routine resumes there.
                if ((node_5084_tmp & ~1u) == returnTarget) goto return_0;
                switch (node_5084_tmp & ~1u) {
                    case 0x206BF32: goto resume_0x206BF32;
                    case 0x206BF3A: goto l_0x206BF3A;
                    case 0x206BF3C: goto l_0x206BF3C;
                    case 0x206BF48: goto resume_0x206BF48;
                    case 0x206BF4A: goto l_0x206BF4A;
                    case 0x206BF84: goto resume_0x206BF84;
                    case 0x206BF8C: goto resume_0x206BF8C;
                    default:
                        // The unsigned subtraction turns this into a range test for 0x206BF16
                        // through 0x206BF8D. For example, 0x206BF40 gives 0x2A, which is under
                        // 120, so a target inside the routine that is not a known label raises
                        // JumpError. Addresses below 0x206BF16 wrap to huge values and go on to
                        // the indirect jump.
                        if ((node_5084_tmp & ~1u) - 0x206BF16 < 120) {
                            throw Recomp.JumpError("FUN_0206BF14", 0x206BF48, node_5084_tmp);
                        }
                        // Targets outside the routine go through IndirectJump and then TailJump,
                        // with the current LR and the entry returnTarget.
                        uint returnAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, node_5084_tmp);
                        Recomp.TailJump(ctx, returnAddr, returnTarget);
                        break;
                }
            return_0:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (poppedAddr & 1u) << 5), 0xFF);
                return;
            l_0x206BF4A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF40u, 4, true);
                uint node_5090_tmp = ctx.R5;
                uint node_5092_tmp = 0x0;
                uint node_5091_tmp = node_5090_tmp + node_5092_tmp;
                ctx.C = node_5091_tmp < node_5090_tmp;
                ctx.V = (int)((node_5090_tmp ^ node_5091_tmp) & (node_5092_tmp ^ node_5091_tmp)) < 0;
                ctx.R0 = node_5091_tmp;
                uint node_5094_tmp = 0;
                ctx.N = (int)node_5094_tmp < 0;
                ctx.Z = node_5094_tmp == 0;
                ctx.R1 = node_5094_tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206A638, true);
                ctx.R14 = 0x206BF53;
                Recomp.PushActiveCall(0x206BF52);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BF52)) return;
            resume_0x206BF52:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF40u, 5, true);
                uint node_5112_tmp = ctx.R5;
                uint node_5114_tmp = 0x0;
                uint node_5113_tmp = node_5112_tmp + node_5114_tmp;
                ctx.C = node_5113_tmp < node_5112_tmp;
                ctx.V = (int)((node_5112_tmp ^ node_5113_tmp) & (node_5114_tmp ^ node_5113_tmp)) < 0;
                ctx.R0 = node_5113_tmp;
                ctx.R1 = 0x0;
                uint node_5116_tmp = 48;
                ctx.N = (int)node_5116_tmp < 0;
                ctx.Z = node_5116_tmp == 0;
                ctx.R2 = node_5116_tmp;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x206BF5D;
                Recomp.PushActiveCall(0x206BF5C);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BF5C)) return;
            resume_0x206BF5C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF40u, 2, true) + CPUTiming.FetchCycles(0x206BF60u, 5, true);
                // Storing state 2 at offset 4 means a later entry with a non-zero first word
                // passes the first test. The incoming R1 and R2, held in R4 and R6, go to offsets
                // 8 and 0xC.
                ctx.R0 = 0x2;
                Memory.Write32(ctx.R5 + 0x4, ctx.R0);
                uint node_5127_tmp = ctx.R0;
                uint node_5129_tmp = 0x56;
                // The R0 passed to FUN_02026998 is 2 - 0x56, which wraps to 0xFFFFFFAC; the flags
                // are those of this subtraction.
                uint node_5128_tmp = node_5127_tmp - node_5129_tmp;
                ctx.N = (int)node_5128_tmp < 0;
                ctx.Z = node_5128_tmp == 0;
                ctx.C = node_5127_tmp >= node_5129_tmp;
                ctx.V = (int)((node_5127_tmp ^ node_5129_tmp) & (node_5127_tmp ^ node_5128_tmp)) < 0;
                ctx.R0 = node_5128_tmp;
                Memory.Write32(ctx.R5 + 0x8, ctx.R4);
                Memory.Write32(ctx.R5 + 0xC, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
                ctx.R14 = 0x206BF6B;
                Recomp.PushActiveCall(0x206BF6A);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BF6A)) return;
            resume_0x206BF6A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF60u, 3, true);
                // The result of FUN_02026998 is kept in R4 for the test after FUN_02026E04; adding
                // 0 leaves it unchanged, and Z is set when it is zero.
                uint node_5132_tmp = ctx.R0;
                uint node_5134_tmp = 0x0;
                uint node_5133_tmp = node_5132_tmp + node_5134_tmp;
                ctx.N = (int)node_5133_tmp < 0;
                ctx.Z = node_5133_tmp == 0;
                ctx.C = node_5133_tmp < node_5132_tmp;
                ctx.V = (int)((node_5132_tmp ^ node_5133_tmp) & (node_5134_tmp ^ node_5133_tmp)) < 0;
                ctx.R4 = node_5133_tmp;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04, true);
                ctx.R14 = 0x206BF71;
                Recomp.PushActiveCall(0x206BF70);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BF70)) return;
            resume_0x206BF70:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF60u, 6, true);
                ctx.R1 = 0x54;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 0x1;
                Memory.Write32(ctx.R0 + 0x4, ctx.R1);
                // FUN_0206B68C runs only when the saved FUN_02026998 result is non-zero, with that
                // result in R0 and the structure pointer in R1; a zero result skips straight to
                // the final table call.
                uint node_5146_tmp = ctx.R4;
                uint node_5148_tmp = 0x0;
                uint node_5147_tmp = node_5146_tmp - node_5148_tmp;
                ctx.N = (int)node_5147_tmp < 0;
                ctx.Z = node_5147_tmp == 0;
                ctx.C = node_5146_tmp >= node_5148_tmp;
                ctx.V = (int)((node_5146_tmp ^ node_5148_tmp) & (node_5146_tmp ^ node_5147_tmp)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206BF84, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF60u, 2, true) + CPUTiming.FetchCycles(0x206BF80u, 2, true);
                    ctx.R0 = ctx.R4;
                    uint node_5150_tmp = ctx.R5;
                    uint node_5152_tmp = 0x0;
                    uint node_5151_tmp = node_5150_tmp + node_5152_tmp;
                    ctx.N = (int)node_5151_tmp < 0;
                    ctx.Z = node_5151_tmp == 0;
                    ctx.C = node_5151_tmp < node_5150_tmp;
                    ctx.V = (int)((node_5150_tmp ^ node_5151_tmp) & (node_5152_tmp ^ node_5151_tmp)) < 0;
                    ctx.R1 = node_5151_tmp;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206B68C, true);
                    ctx.R14 = 0x206BF85;
                    Recomp.PushActiveCall(0x206BF84);
                    Funcs.FUN_0206B68C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BF84)) return;
                }
            // Both outcomes of the test meet here and make the same offset-8 table call as the
            // first exit, with R0 reloaded from the structure's first word.
            resume_0x206BF84:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF80u, 4, true);
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 0x8);
                uint node_5155_tmp = ctx.R1;
                ctx.R14 = 0x206BF8D;
                Scheduler.Cycles += CPUTiming.JumpCycles(node_5155_tmp, (node_5155_tmp & 1u) != 0);
                ctx.R14 = 0x206BF8D;
                Recomp.LookupFunc(node_5155_tmp)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206BF8C)) return;
            resume_0x206BF8C:
                uint node_5160_tmp;
                // The second exit pops the same four saved words. It repeats while the popped
                // address is this block's own resume point 0x206BF8C, which the switch has no case
                // for; other in-routine labels are reached through the switch.
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206BF80u, 1, true);
                    uint r13_pop = ctx.R13;
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_pop, 4, false);
                    ctx.R13 = r13_pop + 0x10u;
                    node_5160_tmp = Memory.Read32(r13_pop + 0xC);
                    poppedAddr = node_5160_tmp;
                    uint node_5158_tmp = Memory.Read32(r13_pop + 0x8);
                    uint node_5156_tmp = Memory.Read32(r13_pop + 0x4);
                    uint node_5154_tmp = Memory.Read32(r13_pop + 0x0);
                    ctx.R4 = node_5154_tmp;
                    ctx.R5 = node_5156_tmp;
                    ctx.R6 = node_5158_tmp;
                    Scheduler.Cycles += CPUTiming.JumpCycles(node_5160_tmp, (node_5160_tmp & 1u) != 0);
                    if ((node_5160_tmp & ~1u) == returnTarget) {
                        goto return_0;
                    }
                    switch (node_5160_tmp & ~1u) {
                        case 0x206BF32: goto resume_0x206BF32;
                        case 0x206BF3A: goto l_0x206BF3A;
                        case 0x206BF3C: goto l_0x206BF3C;
                        case 0x206BF48: goto resume_0x206BF48;
                        case 0x206BF4A: goto l_0x206BF4A;
                        case 0x206BF84: goto resume_0x206BF84;
                    }
                } while ((node_5160_tmp & ~1u) == 0x206BF8C);
                // Same range test as the first exit, with 0x206BF8C reported as the jump site.
                if ((node_5160_tmp & ~1u) - 0x206BF16 < 120) {
                    throw Recomp.JumpError("FUN_0206BF14", 0x206BF8C, node_5160_tmp);
                }
                uint finalReturnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, node_5160_tmp);
                Recomp.TailJump(ctx, finalReturnAddr, returnTarget);
                // After the tail jump, control still passes through return_0, which sets the Thumb
                // bit from the last popped address.
                goto return_0;
            }
        }
    }
}
