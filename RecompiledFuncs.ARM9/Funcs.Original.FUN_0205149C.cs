/*
 * Runs a Thumb routine against the emulated CPU state in ctx, with its registers and flags held
 * there and its stack in the emulated Memory. It saves R4–R7 and the return address on the
 * emulated stack, makes calls whose arguments come from R0–R3 and from fields read through the
 * pointer passed in R1, and branches on their results, so that R0 holds 0 or 1 when the epilogue
 * starts. Each call is wrapped in PushActiveCall/PopActiveCall and followed by an unwinding check,
 * and every call's return point has a label that a pending resume at entry can jump straight to.
 * Scheduler.Cycles is charged for fetches, jumps and literal-pool reads as it goes. The epilogue
 * pops the saved return address and then returns, branches inside the method or hands off to an
 * indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes its arguments in ctx as the ARM calling convention places them: R0 and R3 are
        /// tested as values, R1 points at a record whose halfword at offset 0 and byte at offset 6
        /// are used, and R2 is compared as a signed value against a call result.
        /// </summary>
        public static void FUN_0205149C(RecompContext ctx) {
            Recomp.NoteEntry(0x205149cu);
            // Bit 0 of R14 marks a Thumb return. It is cleared so that the address popped at the
            // epilogue, which is also masked, can be compared with it directly.
            uint __return_to = ctx.R14 & ~1u;
            // A pending resume re-enters partway through, at either a call's return point or a
            // block start. The matching label skips the prologue, so the code that resumes works
            // on the frame already pushed on the emulated stack and on the registers in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20514b0u)) goto __resume_020514b0;
                if (Recomp.TakePendingResume(0x20514b6u)) goto __resume_020514b6;
                if (Recomp.TakePendingResume(0x20514beu)) goto __resume_020514be;
                if (Recomp.TakePendingResume(0x20514c4u)) goto __resume_020514c4;
                if (Recomp.TakePendingResume(0x20514d2u)) goto __resume_020514d2;
                if (Recomp.TakePendingResume(0x20514d6u)) goto __block_020514d6;
                if (Recomp.TakePendingResume(0x20514e2u)) goto __block_020514e2;
                if (Recomp.TakePendingResume(0x20514e8u)) goto __resume_020514e8;
                if (Recomp.TakePendingResume(0x20514f4u)) goto __resume_020514f4;
                if (Recomp.TakePendingResume(0x20514fau)) goto __resume_020514fa;
                if (Recomp.TakePendingResume(0x20514fcu)) goto __block_020514fc;
                if (Recomp.TakePendingResume(0x2051502u)) goto __resume_02051502;
                if (Recomp.TakePendingResume(0x2051512u)) goto __resume_02051512;
                if (Recomp.TakePendingResume(0x2051518u)) goto __resume_02051518;
                if (Recomp.TakePendingResume(0x205151au)) goto __block_0205151a;
                if (Recomp.TakePendingResume(0x205151cu)) goto __block_0205151c;
            }
            // Charges fetch cost for the first straight run of instructions, split across two
            // address ranges, before any of them runs. Later blocks charge their own share the
            // same way.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2051480u, 2, true) + CPUTiming.FetchCycles(0x20514a0u, 8, true);
            Recomp.NoteBlock(ctx, 0x205149cu);
            // Due events are handled only here at entry. The blocks below add cycles without
            // checking NextEvent again.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x205149cu);
            }
            // Prologue: R4–R7 and R14 go to the five words just below SP, with the lowest register
            // at the lowest address. Then 20 more bytes are reserved for locals, so the frame
            // spans 40 bytes and the saved words sit at R13+20 through R13+36.
            uint sp = ctx.R13;
            uint lr_save_base = sp - 20;
            Memory.Write32(lr_save_base + 0, ctx.R4);
            Memory.Write32(lr_save_base + 4, ctx.R5);
            Memory.Write32(lr_save_base + 8, ctx.R6);
            Memory.Write32(lr_save_base + 12, ctx.R7);
            Memory.Write32(lr_save_base + 16, ctx.R14);
            // The five stores are timed as one sequential run, so CPUTiming's saving for five
            // words starting at lr_save_base is taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(lr_save_base + 0, 5, true);
            ctx.R13 = sp - 20;
            ctx.R13 = ctx.R13 - 20;
            // R1's pointer moves to R4 and R0 moves to R5 so that both survive the calls below,
            // which may clobber R0–R3. R2 and R3 are kept in R6 and R7 for the same reason.
            ctx.R4 = ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R4 + 0);
            ctx.R5 = ctx.R0;
            // The first call receives a pointer four bytes into the local area and the halfword
            // read from offset 0 of R1's record.
            ctx.R0 = ctx.R13 + 4;
            ctx.R6 = ctx.R2;
            // Adding zero copies R3 into R7 and sets flags from it. C and V always come out false,
            // and N and Z follow the value: R3 = 0x80000000 gives N true and Z false.
            bool C = false;
            uint __left_1 = ctx.R3;
            uint __right_1 = 0x0u;
            uint __result_1 = __left_1 + __right_1;
            C = __result_1 < __left_1;
            bool V = (int)((__left_1 ^ __result_1) & (__right_1 ^ __result_1)) < 0;
            ctx.N = (int)__result_1 < 0;
            ctx.Z = __result_1 == 0;
            ctx.C = C;
            ctx.V = V;
            ctx.R7 = __result_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
            // The return address has bit 0 set, marking Thumb state, as a BL from Thumb code would
            // leave it.
            ctx.R14 = 0x20514b1u;
            { Recomp.PushActiveCall(0x20514b0u);
            Funcs.FUN_0203C8C0(ctx); Recomp.PopActiveCall(); }
            // If the callee left the run unwinding, TryResumeAt says whether execution continues
            // at this call's return point. When it does not, the method returns at once without
            // running its epilogue, so the unwind carries on to the caller.
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20514b0u)) {
                    return;
                }
            }
            __resume_020514b0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514a0u, 3, true);
            // The second call is given the same local area as the first.
            ctx.R0 = ctx.R13 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
            ctx.R14 = 0x20514b7u;
            { Recomp.PushActiveCall(0x20514b6u);
            Funcs.FUN_020750A0(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20514b6u)) {
                    return;
                }
            }
            __resume_020514b6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514a0u, 4, true);
            // Adding zero moves the call's result into R1 and clears C and V. R0 is then set to 10
            // as the first argument to FUN_02025A28.
            uint __left_2 = ctx.R0;
            uint __right_2 = 0x0u;
            uint __result_2 = __left_2 + __right_2;
            ctx.C = __result_2 < __left_2;
            ctx.V = (int)((__left_2 ^ __result_2) & (__right_2 ^ __result_2)) < 0;
            ctx.R1 = __result_2;
            uint __result_3 = 0xau;
            ctx.N = (int)__result_3 < 0;
            ctx.Z = __result_3 == 0;
            ctx.R0 = __result_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = 0x20514bfu;
            { Recomp.PushActiveCall(0x20514beu);
            Funcs.FUN_02025A28(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20514beu)) {
                    return;
                }
            }
            __resume_020514be:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514a0u, 1, true) + CPUTiming.FetchCycles(0x20514c0u, 2, true);
            // R0 gets the byte at offset 6 of R1's record. The path at 0x2051502 later stores zero
            // back into this same byte.
            ctx.R0 = Memory.Read8(ctx.R4 + 6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203E4ACu, true);
            ctx.R14 = 0x20514c5u;
            { Recomp.PushActiveCall(0x20514c4u);
            Funcs.FUN_0203E4AC(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20514c4u)) {
                    return;
                }
            }
            __resume_020514c4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514c0u, 2, true);
            // Only Z is set here, from R0 - 3. The early-exit path is taken only when FUN_0203E4AC
            // returned exactly 3 and the R0 value the method was entered with, kept in R5, is
            // zero.
            ctx.Z = (ctx.R0 - 0x3u) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20514d6u, true);
                goto __block_020514d6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514c0u, 2, true);
            // Comparing R5 with zero always yields C true and V false, so only Z decides the
            // branch.
            ctx.N = (int)(ctx.R5 - 0x0u) < 0;
            ctx.Z = (ctx.R5 - 0x0u) == 0;
            ctx.C = ctx.R5 >= 0x0u;
            ctx.V = (int)((ctx.R5 ^ 0x0u) & (ctx.R5 ^ (ctx.R5 - 0x0u))) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20514d6u, true);
                goto __block_020514d6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514c0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2051520u);
            // The word is loaded from the literal pool at 0x2051520, which is charged as a word
            // read. It is passed to FUN_0203C0D8 as it is.
            ctx.R0 = 0xF2F7E488u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x20514d3u;
            { Recomp.PushActiveCall(0x20514d2u);
            Funcs.FUN_0203C0D8(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20514d2u)) {
                    return;
                }
            }
            __resume_020514d2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514c0u, 2, true);
            // This path returns 0: R0 is cleared and control skips the step at 0x205151a that
            // would set it to 1.
            uint __result_4 = 0x0u;
            ctx.N = (int)__result_4 < 0;
            ctx.Z = __result_4 == 0;
            ctx.R0 = __result_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205151cu, true);
            goto __block_0205151c;
            __block_020514d6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514c0u, 2, true);
            // Tests the R3 argument kept in R7. When it is zero, FUN_02075C50 is called with 0xDA
            // and 1; otherwise only the jump cost is charged. Both ways meet at 0x20514e2.
            ctx.Z = (ctx.R7 - 0x0u) == 0;
            ctx.C = ctx.R7 >= 0x0u;
            ctx.V = (int)((ctx.R7 ^ 0x0u) & (ctx.R7 ^ (ctx.R7 - 0x0u))) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20514c0u, 3, true) + CPUTiming.FetchCycles(0x20514e0u, 1, true);
                ctx.R0 = 0xDAu;
                uint __result_5 = 0x1u;
                ctx.N = (int)__result_5 < 0;
                ctx.Z = __result_5 == 0;
                ctx.R1 = __result_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2075C50u, true);
                ctx.R14 = 0x20514e3u;
                { Recomp.PushActiveCall(0x20514e2u);
                Funcs.FUN_02075C50(ctx); Recomp.PopActiveCall(); }
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(0x20514e2u)) {
                        return;
                    }
                }
            } else {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20514e2u, true);
            }
            __block_020514e2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514e0u, 3, true);
            // FUN_02034920 is called with 100, and its result is compared against the R2 argument
            // kept in R6.
            uint __result_6 = 0x64u;
            ctx.N = (int)__result_6 < 0;
            ctx.Z = __result_6 == 0;
            ctx.R0 = __result_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2034920u, true);
            ctx.R14 = 0x20514e9u;
            { Recomp.PushActiveCall(0x20514e8u);
            Funcs.FUN_02034920(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20514e8u)) {
                    return;
                }
            }
            __resume_020514e8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514e0u, 2, true);
            // Signed compare of R6 with R0, where N == V means R6 >= R0 as signed integers. For R6
            // = 50 and R0 = 100 the difference is negative with no overflow, so N is true, V is
            // false and the fall-through path runs. For R6 = 100 and R0 = 100 both flags are false
            // and control goes to 0x20514fc.
            ctx.N = (int)(ctx.R6 - ctx.R0) < 0;
            ctx.Z = (ctx.R6 - ctx.R0) == 0;
            ctx.C = ctx.R6 >= ctx.R0;
            ctx.V = (int)((ctx.R6 ^ ctx.R0) & (ctx.R6 ^ (ctx.R6 - ctx.R0))) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20514fcu, true);
                goto __block_020514fc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514e0u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2051524u);
            // Below that threshold, FUN_02025A28 gets 0 and the word from the pool at 0x2051524,
            // then FUN_0203C0D8 gets another pool word. The method then returns 1 without touching
            // the record.
            ctx.R1 = 0x20FEEC2u;
            uint __result_7 = 0x0u;
            ctx.N = (int)__result_7 < 0;
            ctx.Z = __result_7 == 0;
            ctx.R0 = __result_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
            ctx.R14 = 0x20514f5u;
            { Recomp.PushActiveCall(0x20514f4u);
            Funcs.FUN_02025A28(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20514f4u)) {
                    return;
                }
            }
            __resume_020514f4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514e0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2051528u);
            ctx.R0 = 0x68915586u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x20514fbu;
            { Recomp.PushActiveCall(0x20514fau);
            Funcs.FUN_0203C0D8(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x20514fau)) {
                    return;
                }
            }
            __resume_020514fa:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514e0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205151au, true);
            goto __block_0205151a;
            __block_020514fc:;
            // At or above the threshold, three calls run in turn and the byte at offset 6 is
            // cleared before the method returns 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20514e0u, 2, true) + CPUTiming.FetchCycles(0x2051500u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205152cu);
            ctx.R0 = 0x6C93712Bu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x2051503u;
            { Recomp.PushActiveCall(0x2051502u);
            Funcs.FUN_0203C0D8(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x2051502u)) {
                    return;
                }
            }
            __resume_02051502:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2051500u, 8, true);
            // R5 = 0 serves twice. It is stored at SP as the fifth argument, which the ARM calling
            // convention passes on the stack. After two more calls it is also written to the
            // record's byte, which relies on R5 being callee-saved.
            ctx.R5 = 0x0u;
            ctx.R0 = 0x43u;
            ctx.R1 = 0x0u;
            ctx.R2 = 0x0u;
            uint __result_8 = 0x10u;
            ctx.N = (int)__result_8 < 0;
            ctx.Z = __result_8 == 0;
            ctx.R3 = __result_8;
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCAA0u, true);
            ctx.R14 = 0x2051513u;
            { Recomp.PushActiveCall(0x2051512u);
            Funcs.FUN_020CCAA0(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x2051512u)) {
                    return;
                }
            }
            __resume_02051512:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2051500u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2051530u);
            ctx.R0 = 0x6BFEB532u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
            ctx.R14 = 0x2051519u;
            { Recomp.PushActiveCall(0x2051518u);
            Funcs.FUN_0203C0D8(ctx); Recomp.PopActiveCall(); }
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x2051518u)) {
                    return;
                }
            }
            __resume_02051518:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2051500u, 1, true);
            // Clears offset 6 of R1's record, the byte that was read earlier as the argument to
            // FUN_0203E4AC.
            Memory.Write8(ctx.R4 + 6, (byte)ctx.R5);
            __block_0205151a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2051500u, 1, true);
            // The below-threshold path and the byte-clearing path meet here, and both return 1.
            uint __result_9 = 0x1u;
            ctx.N = (int)__result_9 < 0;
            ctx.Z = __result_9 == 0;
            ctx.R0 = __result_9;
            __block_0205151c:;
            // Epilogue: release the 20 local bytes, reload R4–R7, take the saved R14 as the branch
            // target, then drop the 20 save bytes. The loop form lets a popped target equal to
            // this epilogue's own address run it again.
            uint target;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2051500u, 2, true);
                ctx.R13 += 20;
                uint lr_op_base = ctx.R13;
                ctx.R4 = Memory.Read32(lr_op_base + 0);
                ctx.R5 = Memory.Read32(lr_op_base + 4);
                ctx.R6 = Memory.Read32(lr_op_base + 8);
                ctx.R7 = Memory.Read32(lr_op_base + 12);
                target = Memory.Read32(lr_op_base + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(lr_op_base + 0, 5, false);
                ctx.R13 = ctx.R13 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // With bit 0 cleared, a target equal to the entry return address is an ordinary
                // return. A target at one of the labels inside the method continues there instead.
                if ((target & ~1u) == __return_to) {
                    goto __done__;
                }
                switch (target & ~1u) {
                    case 0x20514d6u: goto __block_020514d6;
                    case 0x20514e2u: goto __block_020514e2;
                    case 0x20514fcu: goto __block_020514fc;
                    case 0x205151au: goto __block_0205151a;
                default: break;
                }
            } while ((target & ~1u) == 0x205151cu);
            // The subtraction wraps for addresses below 0x205149E, so one unsigned compare tests
            // the method's range. For example, 0x20514A0 gives 2 < 150 and throws, since it is
            // inside the method but has no label, while 0x2000000 wraps to a huge value and goes
            // on to the indirect jump.
            if ((target & ~1u) - 0x205149Eu < 150u) { throw Recomp.JumpError("FUN_0205149C", 0x205151eu, target); }
            // R14 is captured before IndirectJump, so TailJump receives the value it held when the
            // jump began, along with the address this method was to return to.
            uint __ind = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, __ind, __return_to);
            __done__:;
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address, as an
            // interworking return would.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((target & 1u) != 0 ? 1u : 0u) << 5), 255);
        }
    }
}
