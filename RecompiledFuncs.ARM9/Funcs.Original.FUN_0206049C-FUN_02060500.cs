/*
 * Translated guest routines that work on shared guest registers in a RecompContext, on guest
 * memory, and on the running Scheduler.Cycles count, which each block adds to. FUN_0206049C tests
 * bit 14 of the word at 0x219c078 + 0x74. If that bit is clear, it uses the sign of its R0
 * argument to choose between two paths, each of which calls FUN_020CCC78, FUN_020CCC6C,
 * FUN_020CCC54 or FUN_020CCC84 and may store a value at 0x20ff90c + 0x68. Each call is wrapped in
 * PushActiveCall and PopActiveCall so that an unwind can re-enter at a resume label. FUN_020604F4
 * writes the word at 0x20ff90c + 0x4c, and FUN_02060500 reads the same word.
 */
using LibRecomp;
using LibRecomp.ARM9;

using NTRModern.ARM9;

using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Guest routine that takes its argument in R0 and keeps it in R4. It saves R3, R4, R5 and
        /// LR on the guest stack and returns through the saved LR. Every normal path ends in one of
        /// the two pop-and-return sequences below.
        /// </summary>
        public static void FUN_0206049C(RecompContext ctx) {
            Recomp.NoteEntry(0x206049cu);
            // The caller's return address with the Thumb bit cleared. At each return the popped
            // address is compared with it, and only a mismatch reaches the label dispatch or the
            // indirect jump.
            uint nextLr = ctx.R14 & ~1u;
            // When a resume is pending, execution re-enters at the recorded address instead of the
            // start. Each checked address matches a label below, so the prologue, the push and the
            // event check are skipped.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20604b0u))
                    goto L_020604b0;
                if (Recomp.TakePendingResume(0x20604b2u))
                    goto L_020604b2;
                if (Recomp.TakePendingResume(0x20604c2u))
                    goto guestResume_00020604c2;
                if (Recomp.TakePendingResume(0x20604cau))
                    goto L_020604ca;
                if (Recomp.TakePendingResume(0x20604ceu))
                    goto guestResume_00020604ce;
                if (Recomp.TakePendingResume(0x20604e2u))
                    goto guestResume_00020604e2;
                if (Recomp.TakePendingResume(0x20604eau))
                    goto L_020604ea;
            }
            // Charges the entry block's fetch cycles, then runs due scheduler events before any
            // guest state is touched.
            Scheduler.Cycles += FetchCycles(0x02060480u, 2, true) + FetchCycles(0x020604a0u, 6, true);
            Recomp.NoteBlock(ctx, 0x206049cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x206049cu);
            // Pushes R3, R4, R5 and LR as four words, with the lowest register at the lowest
            // address, and lowers R13 by 16. Both epilogues read this layout back.
            uint old_sp = ctx.R13;
            uint sp = old_sp - 0x10u;
            Memory.Write32(sp + 0x0u, ctx.R3);
            Memory.Write32(sp + 0x4u, ctx.R4);
            Memory.Write32(sp + 0x8u, ctx.R5);
            Memory.Write32(sp + 0xcu, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(sp, 4, true);
            ctx.R13 = old_sp - 0x10u;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x020604ecu);
            ctx.R0 = 0x219c078u;
            // Loads the word at 0x219c078 + 0x74 = 0x219c0ec and tests bit 14, since 1 << 14 =
            // 0x4000.
            ctx.R1 = Word(ctx.R0 + 0x74u);
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 << 14;
            uint r0 = ctx.R0 & ctx.R1;
            ctx.Z = r0 == 0x0u;
            // Turns the bit into an inverted boolean in R0: set gives 0 and clear gives 1. For
            // example, a loaded value of 0x4000 makes R0 = 0.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020604b0u, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x020604a0u, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += JumpCycles(0x020604b2u, true);
                goto L_020604b2;
            }
            L_020604b0: ;
            Scheduler.Cycles += FetchCycles(0x020604a0u, 1, true);
            ctx.R0 = 0u;
            L_020604b2: ;
            Scheduler.Cycles += FetchCycles(0x020604a0u, 2, true);
            uint r0_1 = ctx.R0;
            uint r1 = 0u;
            // R0 == 0, meaning bit 14 was set, skips all work and goes straight to the shared
            // epilogue.
            uint r1_1 = r0_1 - r1;
            ctx.N = (int)r1_1 < 0;
            ctx.Z = r1_1 == 0x0u;
            ctx.C = r0_1 >= r1;
            ctx.V = (int)((r0_1 ^ r1) & (r0_1 ^ r1_1)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020604eau, true);
                goto L_020604ea;
            } else {
                Scheduler.Cycles += FetchCycles(0x020604a0u, 2, true);
            }
            uint r4 = ctx.R4;
            uint r1_2 = 0u;
            uint r3 = r4 - r1_2;
            ctx.N = (int)r3 < 0;
            ctx.Z = r3 == 0x0u;
            ctx.C = r4 >= r1_2;
            ctx.V = (int)((r4 ^ r1_2) & (r4 ^ r3)) < 0;
            // After subtracting zero, N == V is a signed greater-or-equal test. A non-negative
            // argument goes to L_020604ca, and a negative one such as 0xFFFFFFFF (-1) stays on
            // this path.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x020604cau, true);
                goto L_020604ca;
            } else {
                Scheduler.Cycles += FetchCycles(0x020604a0u, 3, true) + FetchCycles(0x020604c0u, 1, true);
            }
            // Negative-argument path: R0 and R4 are both zeroed before FUN_020CCC78 is called.
            ctx.R0 = 0u;
            uint r4_1 = 0u;
            ctx.N = (int)r4_1 < 0;
            ctx.Z = r4_1 == 0x0u;
            ctx.R4 = r4_1;
            Scheduler.Cycles += JumpCycles(0x020ccc78u, true);
            // The odd return address marks a Thumb return. PushActiveCall records the call site
            // that guestResume_00020604c2 re-enters at.
            ctx.R14 = 0x020604c3u;
            Recomp.PushActiveCall(0x20604c2u);
            Funcs.FUN_020CCC78(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind that does not resume here, the routine returns without
            // popping, so R13 stays 16 below its entry value.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20604c2u))
                return;
            guestResume_00020604c2: ;
            Scheduler.Cycles += 1 + FetchCycles(0x020604c0u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x020604f0u);
            ctx.R0 = 0x20ff90cu;
            uint r4_2 = ctx.R4;
            uint r1_3 = 1u;
            // Stores R4 - 1 at 0x20ff90c + 0x68. If the callee left R4 at zero, the stored value
            // is 0xFFFFFFFF.
            uint r4_3 = r4_2 - r1_3;
            ctx.N = (int)r4_3 < 0;
            ctx.Z = r4_3 == 0x0u;
            ctx.C = r4_2 >= r1_3;
            ctx.V = (int)((r4_2 ^ r1_3) & (r4_2 ^ r4_3)) < 0;
            ctx.R1 = r4_3;
            Memory.Write32(ctx.R0 + 0x68u, ctx.R1);
            uint old_sp_1 = ctx.R13;
            uint pop_sp = old_sp_1;
            ctx.R3 = Memory.Read32(pop_sp);
            ctx.R4 = Memory.Read32(pop_sp + 0x4u);
            ctx.R5 = Memory.Read32(pop_sp + 0x8u);
            uint r14_1 = Memory.Read32(pop_sp + 0xcu);
            Scheduler.Cycles -= SequentialSaving(pop_sp, 4, false);
            ctx.R13 = old_sp_1 + 0x10u;
            Scheduler.Cycles += JumpCycles(r14_1, (r14_1 & 1u) != 0u);
            // Only a return address that differs from the caller's link needs handling. Labels in
            // this routine jump back in, any other address inside the routine throws, and outside
            // addresses go through IndirectJump and TailJump.
            if ((r14_1 & ~1u) != nextLr) {
                switch (r14_1 & ~1u) {
                    case 0x20604b0u: goto L_020604b0;
                    case 0x20604b2u: goto L_020604b2;
                    case 0x20604cau: goto L_020604ca;
                    case 0x20604eau: goto L_020604ea;
                    default: {
                        // Unsigned subtraction lets one compare cover the whole routine: 0x206049E
                        // + 0x56 = 0x20604F4, the start of FUN_020604F4. Addresses below 0x206049E
                        // wrap to large values and fail the test.
                        if (((r14_1 & ~1u) - 0x206049eu) < 0x56u) {
                            throw Recomp.JumpError("FUN_0206049C", 0x20604c8u, r14_1);
                        } else {
                            uint target = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_1);
                            Recomp.TailJump(ctx, target, nextLr);
                        }
                        break;
                    }
                }
            }
            // Bit 5 of CPSR is the Thumb flag. Copying it from bit 0 of the return address matches
            // how a BX return selects the instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((r14_1 & 1u) << 5), 0xff);
            return;
            // Non-negative-argument path: FUN_020CCC6C is called with the R0 left by the check
            // above, which is 1 when arriving from that check.
            L_020604ca: ;
            Scheduler.Cycles += FetchCycles(0x020604c0u, 2, true);
            Scheduler.Cycles += JumpCycles(0x020ccc6cu, true);
            ctx.R14 = 0x20604cfu;
            Recomp.PushActiveCall(0x20604ceu);
            Funcs.FUN_020CCC6C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20604ceu))
                return;
            guestResume_00020604ce: ;
            Scheduler.Cycles += FetchCycles(0x020604c0u, 2, true);
            uint r0_2 = ctx.R0;
            uint r1_4 = 0u;
            uint r0_3 = r0_2 - r1_4;
            ctx.N = (int)r0_3 < 0;
            ctx.Z = r0_3 == 0x0u;
            ctx.C = r0_2 >= r1_4;
            ctx.V = (int)((r0_2 ^ r1_4) & (r0_2 ^ r0_3)) < 0;
            // A non-zero result from FUN_020CCC6C sends the routine to the epilogue without
            // storing anything.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020604eau, true);
                goto L_020604ea;
            } else {
                Scheduler.Cycles += FetchCycles(0x020604c0u, 7, true) + FetchCycles(0x020604e0u, 1, true);
            }
            Scheduler.Cycles += ReadWordCycles(0x020604f0u);
            // R5 holds the base 0x20ff90c across the next call, so offset 0x48 is read after it
            // returns; this relies on the callee preserving R5.
            ctx.R5 = 0x20ff90cu;
            ctx.R1 = 0u;
            // Stores the argument at 0x20ff90c + 0x68, then calls FUN_020CCC54 with R0 = argument
            // + 0x4A, R1 = 0 and R2 = 0x10. For an argument of 2, R0 is 0x4C.
            Memory.Write32(ctx.R5 + 0x68u, ctx.R4);
            ctx.R4 = ctx.R4 + 0x4au;
            uint r4_4 = ctx.R4;
            uint r1_5 = 0u;
            uint r1_6 = r4_4 + r1_5;
            ctx.C = r1_6 < r4_4;
            ctx.V = (int)((r4_4 ^ r1_6) & (r1_5 ^ r1_6)) < 0;
            ctx.R0 = r1_6;
            uint r2 = 0x10u;
            ctx.N = (int)r2 < 0;
            ctx.Z = r2 == 0x0u;
            ctx.R2 = r2;
            Scheduler.Cycles += JumpCycles(0x020ccc54u, true);
            ctx.R14 = 0x020604e3u;
            Recomp.PushActiveCall(0x20604e2u);
            Funcs.FUN_020CCC54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20604e2u))
                return;
            guestResume_00020604e2: ;
            Scheduler.Cycles += FetchCycles(0x020604e0u, 4, true);
            // Passes the word at 0x20ff90c + 0x48 in R0 and zero in R1 to FUN_020CCC84, then falls
            // into the shared epilogue.
            ctx.R0 = Word(ctx.R5 + 0x48u);
            uint r1_7 = 0u;
            ctx.N = (int)r1_7 < 0;
            ctx.Z = r1_7 == 0x0u;
            ctx.R1 = r1_7;
            Scheduler.Cycles += JumpCycles(0x020ccc84u, true);
            ctx.R14 = 0x020604ebu;
            Recomp.PushActiveCall(0x20604eau);
            Funcs.FUN_020CCC84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20604eau))
                return;
            // Shared epilogue, reached by the early exits and by the end of the non-negative path.
            // It pops R3, R4, R5 and the return address pushed by the prologue. The loop only lets
            // a popped address of 0x20604EA restart the epilogue through continue.
            L_020604ea: ;
            while (true) {
                Scheduler.Cycles += 1 + FetchCycles(0x020604e0u, 1, true);
                uint old_sp_2 = ctx.R13;
                uint pop_sp_1 = old_sp_2;
                ctx.R3 = Memory.Read32(pop_sp_1);
                ctx.R4 = Memory.Read32(pop_sp_1 + 0x4u);
                ctx.R5 = Memory.Read32(pop_sp_1 + 0x8u);
                uint r14_2 = Memory.Read32(pop_sp_1 + 0xcu);
                Scheduler.Cycles -= SequentialSaving(pop_sp_1, 4, false);
                ctx.R13 = old_sp_2 + 0x10u;
                Scheduler.Cycles += JumpCycles(r14_2, (r14_2 & 1u) != 0u);
                if ((r14_2 & ~1u) != nextLr) {
                    switch (r14_2 & ~1u) {
                        case 0x20604b0u: goto L_020604b0;
                        case 0x20604b2u: goto L_020604b2;
                        case 0x20604cau: goto L_020604ca;
                        case 0x20604eau: continue;
                        default: {
                            if (((r14_2 & ~1u) - 0x206049eu) < 0x56u) {
                                throw Recomp.JumpError("FUN_0206049C", 0x20604eau, r14_2);
                            } else {
                                uint target_1 = ctx.R14;
                                Recomp.IndirectJump(ctx, r14_2);
                                Recomp.TailJump(ctx, target_1, nextLr);
                            }
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((r14_2 & 1u) << 5), 0xff);
                return;
            }
        }
        /// <summary>
        /// Stores R0 at 0x20ff90c + 0x4c and returns without touching the stack. FUN_02060500 reads
        /// the same word back.
        /// </summary>
        public static void FUN_020604F4(RecompContext ctx) {
            Recomp.NoteEntry(0x20604f4u);
            uint nextLr = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x020604e0u, 3, true);
            Recomp.NoteBlock(ctx, 0x20604f4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20604f4u);
            Scheduler.Cycles += ReadWordCycles(0x20604fcu);
            ctx.R1 = 0x20ff90cu;
            Memory.Write32(ctx.R1 + 0x4cu, ctx.R0);
            uint r14 = ctx.R14;
            Scheduler.Cycles += JumpCycles(r14, (r14 & 1u) != 0u);
            if ((r14 & ~1u) != nextLr) {
                // 0x20604F6 + 0xA = 0x2060500, so a return to any other address within this
                // routine's bytes raises JumpError.
                if (((r14 & ~1u) - 0x20604f6u) < 0xau) {
                    throw Recomp.JumpError("FUN_020604F4", 0x20604f8u, r14);
                } else {
                    uint target = ctx.R14;
                    Recomp.IndirectJump(ctx, r14);
                    Recomp.TailJump(ctx, target, nextLr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xff);
        }
        /// <summary>
        /// Returns in R0 the word at 0x20ff90c + 0x4c, which is the value last stored there, for
        /// example by FUN_020604F4.
        /// </summary>
        public static void FUN_02060500(RecompContext ctx) {
            Recomp.NoteEntry(0x2060500u);
            uint nextLr = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02060500u, 3, true);
            Recomp.NoteBlock(ctx, 0x2060500u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2060500u);
            Scheduler.Cycles += ReadWordCycles(0x2060508u);
            ctx.R0 = 0x20ff90cu;
            ctx.R0 = Word(ctx.R0 + 0x4cu);
            uint r14 = ctx.R14;
            Scheduler.Cycles += JumpCycles(r14, (r14 & 1u) != 0u);
            if ((r14 & ~1u) != nextLr) {
                // 0x2060502 + 0xA = 0x206050C bounds the range treated as a jump back into this
                // routine's own body.
                if (((r14 & ~1u) - 0x2060502u) < 0xau) {
                    throw Recomp.JumpError("FUN_02060500", 0x2060504u, r14);
                } else {
                    uint target = ctx.R14;
                    Recomp.IndirectJump(ctx, r14);
                    Recomp.TailJump(ctx, target, nextLr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
