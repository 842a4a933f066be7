/*
 * Two Thumb routines, held as C# on a RecompContext, that share a record pointer kept in the word
 * at 34694112 + 8. FUN_0200A5F0 takes a record in R0 and stores it there. It passes FUN_0200A58C's
 * entry address and the value 524288 to FUN_02002B40 and runs further helpers. It then makes an
 * indirect call through a table reached from 34693792 + 12 and ends with FUN_0200A374. Each run of
 * FUN_0200A58C moves the record's +12 and +16 words up by 512 and lowers +20 by 512; when +20 hits
 * zero it runs a finishing sequence and clears the shared pointer. Both charge estimated cycles to
 * the Scheduler and can be re-entered mid-body through pending resume addresses.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// With a null shared pointer this only saves and restores R4–R6 and LR. Otherwise it
        /// updates the record and either hands +12 to FUN_0200A374 and returns, or goes to the
        /// finishing path at L33596854 once +20 lands exactly on zero. Example: +20 holding 1024
        /// finishes on the second call. Since each step is 512, only a value that is a multiple of
        /// 512 ever reaches zero.
        /// </summary>
        public static void FUN_0200A58C(RecompContext ctx) {
            Recomp.NoteEntry(33596812u);
            // The caller's return address with bit 0 cleared; the epilogues compare the popped LR
            // against it to choose between a plain return and a jump elsewhere.
            uint returnAddress = ctx.R14 & 4294967294u;
            // On a pending resume, control skips the prologue and the work before that call and
            // goes straight to the label just after the matching call site.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33596852u)) {
                    goto L33596852;
                }
                if (Recomp.TakePendingResume(33596854u)) {
                    goto L33596854;
                }
                if (Recomp.TakePendingResume(33596864u)) {
                    goto L33596864;
                }
                if (Recomp.TakePendingResume(33596872u)) {
                    goto L33596872;
                }
                if (Recomp.TakePendingResume(33596878u)) {
                    goto L33596878;
                }
                if (Recomp.TakePendingResume(33596886u)) {
                    goto L33596886;
                }
                if (Recomp.TakePendingResume(33596890u)) {
                    goto L33596890;
                }
                if (Recomp.TakePendingResume(33596900u)) {
                    goto L33596900;
                }
            }
            // Charges the prologue block; scheduler events due by now are serviced once here at
            // entry, before any memory is touched.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596800u, 5, true);
            Recomp.NoteBlock(ctx, 33596812u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33596812u);
            }
            // Pushes R4, R5, R6 and LR as a 16-byte frame at SP−16, lowest register at the lowest
            // address; both epilogues read it back in that layout.
            uint r13_3 = ctx.R13;
            uint r13_5 = r13_3 - 16u;
            Memory.Write32(r13_5, ctx.R4);
            Memory.Write32(r13_5 + 4u, ctx.R5);
            Memory.Write32(r13_5 + 8u, ctx.R6);
            Memory.Write32(r13_5 + 12u, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_5, 4, true);
            ctx.R13 = r13_3 - 16u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33596904u);
            ctx.R6 = 34694112u;
            // R6 keeps the base address for the whole body so the finishing path can clear +8
            // later; R4 holds the record pointer read from it.
            ctx.R4 = Loads.Word(ctx.R6 + 8u);
            uint r0_14 = ctx.R4;
            uint r1;
            // A compare with zero: Z is set only for a null record, which skips all work and goes
            // straight to the epilogue.
            uint tmp_6 = 0u;
            r1 = r0_14 - tmp_6;
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0u;
            ctx.C = r0_14 >= tmp_6;
            ctx.V = (int)((r0_14 ^ tmp_6) & (r0_14 ^ r1)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33596900u, true);
                goto L33596900;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596800u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33596832u, 7, true);
            // R5 becomes 2 << 8 = 512, the step added to +12 and +16 and taken from +20; R5 is
            // shifted again later on the finishing path.
            ctx.R5 = 2u;
            ctx.R0 = Loads.Word(ctx.R4 + 12u);
            ctx.R5 = ctx.R5 << 8;
            ctx.R0 = ctx.R0 + ctx.R5;
            Memory.Write32(ctx.R4 + 12u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 16u);
            ctx.R0 = ctx.R0 + ctx.R5;
            Memory.Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 20u);
            uint r0_34 = ctx.R0;
            uint tmp_7 = ctx.R5;
            uint r4;
            // These flags are the ones tested below: Z means +20 has just reached zero. The
            // lowered value is stored back before the branch either way.
            r4 = r0_34 - tmp_7;
            ctx.N = (int)r4 < 0;
            ctx.Z = r4 == 0u;
            ctx.C = r0_34 >= tmp_7;
            ctx.V = (int)((r0_34 ^ tmp_7) & (r0_34 ^ r4)) < 0;
            ctx.R0 = r4;
            Memory.Write32(ctx.R4 + 20u, ctx.R0);
            if (ctx.Z) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33596854u, true);
                goto L33596854;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596832u, 3, true);
            // Unfinished path: the already advanced +12 word goes to FUN_0200A374 in R0, and
            // control then falls through to restore-and-return at L33596852.
            ctx.R0 = Loads.Word(ctx.R4 + 12u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33596276u, true);
            // LR is set to the address after the call with bit 0 set, so the callee returns as if
            // to a Thumb call site.
            ctx.R14 = 33596853u;
            Recomp.PushActiveCall(33596852u);
            Funcs.FUN_0200A374(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind and this site does not take it, the method returns at
            // once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596852u)) {
                return;
            }
        L33596852:
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33596832u, 1, true);
            uint r13_21 = ctx.R13;
            uint r13_22 = r13_21;
            // Pops the frame in push order; the fourth word, the saved LR, decides where control
            // goes next.
            ctx.R4 = Memory.Read32(r13_22);
            ctx.R5 = Memory.Read32(r13_22 + 4u);
            ctx.R6 = Memory.Read32(r13_22 + 8u);
            uint r10_2 = Memory.Read32(r13_22 + 12u);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_22, 4, false);
            ctx.R13 = r13_21 + 16u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r10_2, (r10_2 & 1u) != 0u);
            // A popped address other than the caller's is treated as a jump. Known labels in this
            // body are re-entered, other addresses inside the body throw, and anything else is
            // dispatched indirectly.
            if ((r10_2 & 4294967294u) != returnAddress) {
                uint pc = r10_2 & 4294967294u;
                if (pc == 33596854u) {
                    goto L33596854;
                } if (pc == 33596864u) {
                    goto L33596864;
                } if (pc == 33596900u) {
                    goto L33596900;
                }

                // 33596814 + 98 = 33596912, the entry of FUN_0200A5F0, so the test covers this
                // body after its first halfword; lower addresses wrap to large unsigned values and
                // fail it.
                if ((r10_2 & 4294967294u) - 33596814u < 98u) { throw Recomp.JumpError("FUN_0200A58C", 33596852u, r10_2);
                } uint indirectReturnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, r10_2);
                Recomp.TailJump(ctx, indirectReturnAddress, returnAddress);
            }
            // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address and leaves the other
            // bits unchanged.
            ctx.WriteCPSR(ctx.CPSR & ~(32u) | (r10_2 & 1u) << 5, 0x000000FF);
            return;
        L33596854:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596832u, 5, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33596908u);
            // Finishing path: R0 gets the word at 34693792 + 8, and the call target is offset 4 of
            // the table whose address sits at 34693792 + 12; FUN_0200A5F0 calls offset 0 of the
            // same table.
            ctx.R1 = 34693792u;
            ctx.R0 = Loads.Word(ctx.R1 + 8u);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            ctx.R1 = Loads.Word(ctx.R1 + 4u);
            uint r12_4 = ctx.R1;
            ctx.R14 = 33596865u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r12_4, (r12_4 & 1u) != 0u);
            ctx.R14 = 33596865u;
            // The target is only known from memory, so it is resolved from the loaded address at
            // run time.
            Recomp.LookupFunc(r12_4).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596864u)) {
                return;
            }
        L33596864:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596864u, 4, true);
            // Coming from the entry path, R5 is 512, so 512 << 10 = 524288, the same value
            // FUN_0200A5F0 builds as 2 << 18 and hands to FUN_02002C68.
            ctx.R5 = ctx.R5 << 10;
            uint addend = ctx.R5;
            // Adding zero copies R5 into R0 and sets N and Z from it; C and V always come out
            // clear.
            uint tmp = 0u;
            uint r5_4 = addend + tmp;
            ctx.N = (int)r5_4 < 0;
            ctx.Z = r5_4 == 0u;
            ctx.C = r5_4 < addend;
            ctx.V = (int)((addend ^ r5_4) & (tmp ^ r5_4)) < 0;
            ctx.R0 = r5_4;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33565764u, true);
            ctx.R14 = 33596873u;
            Recomp.PushActiveCall(33596872u);
            Funcs.FUN_02002C44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596872u)) {
                return;
            }
        L33596872:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596864u, 3, true);
            uint r0_50 = ctx.R5;
            uint tmp_1 = 0u;
            uint r5_14 = r0_50 + tmp_1;
            ctx.N = (int)r5_14 < 0;
            ctx.Z = r5_14 == 0u;
            ctx.C = r5_14 < r0_50;
            ctx.V = (int)((r0_50 ^ r5_14) & (tmp_1 ^ r5_14)) < 0;
            ctx.R0 = r5_14;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33565800u, true);
            ctx.R14 = 33596879u;
            Recomp.PushActiveCall(33596878u);
            Funcs.FUN_02002C68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596878u)) {
                return;
            }
        L33596878:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596864u, 4, true);
            // Clearing the shared pointer sends later calls down the null early exit until
            // FUN_0200A5F0 stores a new record.
            uint r0_59 = 0u;
            ctx.N = (int)r0_59 < 0;
            ctx.Z = r0_59 == 0u;
            ctx.R0 = r0_59;
            Memory.Write32(ctx.R6 + 8u, ctx.R0);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33596320u, true);
            ctx.R14 = 33596887u;
            Recomp.PushActiveCall(33596886u);
            Funcs.FUN_0200A3A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596886u)) {
                return;
            }
        L33596886:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596864u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597796u, true);
            ctx.R14 = 33596891u;
            Recomp.PushActiveCall(33596890u);
            Funcs.FUN_0200A964(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596890u)) {
                return;
            }
        L33596890:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596864u, 3, true);
            // The record's +4 word is an optional callback: zero skips it, otherwise it is called
            // with the record's +8 word in R0.
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            uint r0_76 = ctx.R1;
            uint tmp_2 = 0u;
            uint r1_7;
            r1_7 = r0_76 - tmp_2;
            ctx.N = (int)r1_7 < 0;
            ctx.Z = r1_7 == 0u;
            ctx.C = r0_76 >= tmp_2;
            ctx.V = (int)((r0_76 ^ tmp_2) & (r0_76 ^ r1_7)) < 0;
            if (ctx.Z) {
                // Null callback: only the branch cost is charged before the epilogue.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33596900u, true);

            } else {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596896u, 2, true);
                ctx.R0 = Loads.Word(ctx.R4 + 8u);
                uint r3 = ctx.R1;
                ctx.R14 = 33596901u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r3, (r3 & 1u) != 0u);
                ctx.R14 = 33596901u;
                Recomp.LookupFunc(r3).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596900u)) {
                    return;
                }
            }
        L33596900:
            uint r10_4;
            uint target;
            // A loop, so a popped LR that points back at L33596900 pops another frame; popped
            // addresses naming L33596854 or L33596864 leave the loop into those paths.
            do {
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33596896u, 1, true);
                uint r13_39 = ctx.R13;
                uint r13_40 = r13_39;
                ctx.R4 = Memory.Read32(r13_40);
                ctx.R5 = Memory.Read32(r13_40 + 4u);
                ctx.R6 = Memory.Read32(r13_40 + 8u);
                r10_4 = Memory.Read32(r13_40 + 12u);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_40, 4, false);
                ctx.R13 = r13_39 + 16u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r10_4, (r10_4 & 1u) != 0u);
                if ((r10_4 & 4294967294u) == returnAddress) {
                    goto LReturn;
                }
                target = r10_4 & 4294967294u;
                if (target == 33596854u) {
                    goto L33596854;
                } if (target == 33596864u) {
                    goto L33596864;
                }

            } while (target == 33596900u);
            // Same in-body range test as the first epilogue, with the same bounds.
            if ((r10_4 & 4294967294u) - 33596814u < 98u) { throw Recomp.JumpError("FUN_0200A58C", 33596900u, r10_4);
            } uint tailReturnAddress = ctx.R14;
            Recomp.IndirectJump(ctx, r10_4);
            // TailJump receives the LR as it stood before the indirect jump and this method's own
            // caller address.
            Recomp.TailJump(ctx, tailReturnAddress, returnAddress);
        LReturn:
            ctx.WriteCPSR(ctx.CPSR & ~(32u) | (r10_4 & 1u) << 5, 0x000000FF);
        }

        /// <summary>
        /// Takes a record pointer in R0 and keeps it in R5 for the whole body, so the later reads
        /// of +16 and +12 come from that record.
        /// </summary>
        public static void FUN_0200A5F0(RecompContext ctx) {
            Recomp.NoteEntry(33596912u);
            uint returnAddress = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33596920u)) {
                    goto L33596920;
                }
                if (Recomp.TakePendingResume(33596938u)) {
                    goto L33596938;
                }
                if (Recomp.TakePendingResume(33596944u)) {
                    goto L33596944;
                }
                if (Recomp.TakePendingResume(33596950u)) {
                    goto L33596950;
                }
                if (Recomp.TakePendingResume(33596956u)) {
                    goto L33596956;
                }
                if (Recomp.TakePendingResume(33596972u)) {
                    goto L33596972;
                }
                if (Recomp.TakePendingResume(33596978u)) {
                    goto L33596978;
                }
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596896u, 4, true);
            Recomp.NoteBlock(ctx, 33596912u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33596912u);
            }
            // Same 16-byte frame layout as FUN_0200A58C.
            uint r13_3 = ctx.R13;
            uint r13_5 = r13_3 - 16u;
            Memory.Write32(r13_5, ctx.R4);
            Memory.Write32(r13_5 + 4u, ctx.R5);
            Memory.Write32(r13_5 + 8u, ctx.R6);
            Memory.Write32(r13_5 + 12u, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_5, 4, true);
            ctx.R13 = r13_3 - 16u;
            // Copies the argument into R5 before FUN_02004984; that call's result is kept in R4
            // and later passed to FUN_02004998.
            uint r0_2 = ctx.R0;
            uint tmp = 0u;
            uint r5;
            r5 = r0_2 + tmp;
            ctx.N = (int)r5 < 0;
            ctx.Z = r5 == 0u;
            ctx.C = r5 < r0_2;
            ctx.V = (int)((r0_2 ^ r5) & (tmp ^ r5)) < 0;
            ctx.R5 = r5;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33573252u, false);
            ctx.R14 = 33596921u;
            Recomp.PushActiveCall(33596920u);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596920u)) {
                return;
            }
        L33596920:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596896u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33596928u, 5, true);
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33596980u);
            // Stores the record at 34694112 + 8, the pointer FUN_0200A58C reads, advances and
            // finally clears.
            ctx.R0 = 34694112u;
            ctx.R6 = 2u;
            // 2 << 18 = 524288, passed in R0 to FUN_02002B40, FUN_02002C68 and FUN_02002C20.
            ctx.R6 = ctx.R6 << 18;
            Memory.Write32(ctx.R0 + 8u, ctx.R5);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33596984u);
            // 33596813 is FUN_0200A58C's entry 33596812 with bit 0 set, so R1 hands FUN_02002B40
            // that method as a Thumb code address.
            ctx.R1 = 33596813u;
            uint r0_39 = ctx.R6;
            uint tmp_1 = 0u;
            uint r1_9;
            r1_9 = r0_39 + tmp_1;
            ctx.N = (int)r1_9 < 0;
            ctx.Z = r1_9 == 0u;
            ctx.C = r1_9 < r0_39;
            ctx.V = (int)((r0_39 ^ r1_9) & (tmp_1 ^ r1_9)) < 0;
            ctx.R0 = r1_9;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33565504u, true);
            ctx.R14 = 33596939u;
            Recomp.PushActiveCall(33596938u);
            Funcs.FUN_02002B40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596938u)) {
                return;
            }
        L33596938:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596928u, 3, true);
            uint r0_44 = ctx.R6;
            uint tmp_2 = 0u;
            uint r1_14 = r0_44 + tmp_2;
            ctx.N = (int)r1_14 < 0;
            ctx.Z = r1_14 == 0u;
            ctx.C = r1_14 < r0_44;
            ctx.V = (int)((r0_44 ^ r1_14) & (tmp_2 ^ r1_14)) < 0;
            ctx.R0 = r1_14;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33565800u, true);
            ctx.R14 = 33596945u;
            Recomp.PushActiveCall(33596944u);
            Funcs.FUN_02002C68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596944u)) {
                return;
            }
        L33596944:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596928u, 3, true);
            uint r0_49 = ctx.R6;
            uint tmp_3 = 0u;
            uint r5_15 = r0_49 + tmp_3;
            ctx.N = (int)r5_15 < 0;
            ctx.Z = r5_15 == 0u;
            ctx.C = r5_15 < r0_49;
            ctx.V = (int)((r0_49 ^ r5_15) & (tmp_3 ^ r5_15)) < 0;
            ctx.R0 = r5_15;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33565728u, true);
            ctx.R14 = 33596951u;
            Recomp.PushActiveCall(33596950u);
            Funcs.FUN_02002C20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596950u)) {
                return;
            }
        L33596950:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596928u, 3, true);
            uint r0_54 = ctx.R4;
            uint tmp_4 = 0u;
            uint r5_24 = r0_54 + tmp_4;
            ctx.N = (int)r5_24 < 0;
            ctx.Z = r5_24 == 0u;
            ctx.C = r5_24 < r0_54;
            ctx.V = (int)((r0_54 ^ r5_24) & (tmp_4 ^ r5_24)) < 0;
            ctx.R0 = r5_24;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33573272u, false);
            ctx.R14 = 33596957u;
            Recomp.PushActiveCall(33596956u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596956u)) {
                return;
            }
        L33596956:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596928u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33596960u, 6, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33596988u);
            ctx.R4 = 34693792u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33596992u);
            // Arguments for the indirect call: R1 a fixed constant, R0 the word at 34693792 + 8,
            // R2 the record's +16 word, R3 the shifted value computed below.
            ctx.R1 = 68157456u;
            ctx.R0 = Loads.Word(ctx.R4 + 8u);
            ctx.R4 = Loads.Word(ctx.R4 + 12u);
            ctx.R2 = Loads.Word(ctx.R5 + 16u);
            ctx.R4 = Loads.Word(ctx.R4);
            // 524288 >> 10 = 512, the same step FUN_0200A58C adds each run.
            uint r0_72 = ctx.R6 >> 10;
            ctx.N = (int)r0_72 < 0;
            ctx.Z = r0_72 == 0u;
            // For a right shift, C takes the last bit shifted out, bit 9; 524288 has bit 9 clear,
            // so C is false here.
            ctx.C = (ctx.R6 & 512u) != 0u;
            ctx.R3 = r0_72;
            uint r12_5 = ctx.R4;
            ctx.R14 = 33596973u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r12_5, (r12_5 & 1u) != 0u);
            ctx.R14 = 33596973u;
            Recomp.LookupFunc(r12_5).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596972u)) {
                return;
            }
        L33596972:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596960u, 3, true);
            // Same call as FUN_0200A58C's unfinished path: FUN_0200A374 receives the record's +12
            // word.
            ctx.R0 = Loads.Word(ctx.R5 + 12u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33596276u, true);
            ctx.R14 = 33596979u;
            Recomp.PushActiveCall(33596978u);
            Funcs.FUN_0200A374(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33596978u)) {
                return;
            }
        L33596978:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596960u, 1, true) + 1L;
            // Restores R4–R6 and takes the saved LR; L33596972 is the only re-entry label this
            // epilogue knows.
            uint r13_31 = ctx.R13;
            uint r13_32 = r13_31;
            ctx.R4 = Memory.Read32(r13_32);
            ctx.R5 = Memory.Read32(r13_32 + 4u);
            ctx.R6 = Memory.Read32(r13_32 + 8u);
            uint r10_2 = Memory.Read32(r13_32 + 12u);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_32, 4, false);
            ctx.R13 = r13_31 + 16u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r10_2, (r10_2 & 1u) != 0u);
            if ((r10_2 & 4294967294u) != returnAddress) {
                uint pc = r10_2 & 4294967294u;
                if (pc == 33596972u) {
                    goto L33596972;
                }

                // 33596914 + 82 = 33596996, so popped addresses from this body's second halfword
                // up to 33596995 throw instead of being dispatched.
                if ((r10_2 & 4294967294u) - 33596914u < 82u) { throw Recomp.JumpError("FUN_0200A5F0", 33596978u, r10_2);
                } uint indirectReturnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, r10_2);
                Recomp.TailJump(ctx, indirectReturnAddress, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(32u) | (r10_2 & 1u) << 5, 0x000000FF);
        }
    }
}
