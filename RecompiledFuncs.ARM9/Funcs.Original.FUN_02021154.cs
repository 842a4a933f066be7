/*
 * Runs the ARM9 Thumb routine at 0x2021154 on the shared register context ctx, adding to
 * Scheduler.Cycles as it goes. It saves R3–R7 and the return address, keeps the incoming R0 in R5
 * as a base address and R1 in R4 as an index, and returns 1 at once if FUN_02005F04 returns
 * nonzero. Otherwise it reads entry R4 of a word table inside the base to get a start value (R7)
 * and a length (R6). If the caller's R3 is nonzero, it then passes these through FUN_02020A60,
 * FUN_02020860, FUN_02003B9C and FUN_02005EE4 in that order. A zero result or a length mismatch
 * returns 0, and reaching the end returns 1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes R0 (base), R1 (index) and R2/R3 (kept on the stack), and returns 0 or 1 in R0.
            /// R4–R7 are restored from the frame before any exit.
            /// </summary>
            public static void FUN_02021154(RecompContext ctx) {
                Recomp.NoteEntry(0x2021154);
                // Bit 0 marks a Thumb return address. It is cleared so it can be compared with the
                // masked return address popped at each exit.
                uint lr = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, control jumps past the prologue to the matching label,
                // so the frame already in guest memory is reused. Every listed address is a label
                // inside this routine.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x2021164)) goto L_2021164;
                    if (Recomp.TakePendingResume(0x202116e)) goto L_202116e;
                    if (Recomp.TakePendingResume(0x2021174)) goto L_2021174;
                    if (Recomp.TakePendingResume(0x2021188)) goto L_2021188;
                    if (Recomp.TakePendingResume(0x202118a)) goto L_202118a;
                    if (Recomp.TakePendingResume(0x2021198)) goto L_2021198;
                    if (Recomp.TakePendingResume(0x20211a6)) goto L_20211a6;
                    if (Recomp.TakePendingResume(0x20211b2)) goto L_20211b2;
                    if (Recomp.TakePendingResume(0x20211be)) goto L_20211be;
                    if (Recomp.TakePendingResume(0x20211c8)) goto L_20211c8;
                    if (Recomp.TakePendingResume(0x20211d0)) goto L_20211d0;
                    if (Recomp.TakePendingResume(0x20211da)) goto L_20211da;
                }
                // Charges the instruction fetches of the entry block. Pending events are handled
                // only here at entry, not between later blocks.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2021140, 6, true) + CPUTiming.FetchCycles(0x2021160, 2, true);
                Recomp.NoteBlock(ctx, 0x2021154);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2021154);
                uint sp = ctx.R13;
                // Six words are pushed downward: R3 lands at sp-24 and R14 at sp-4. Every exit
                // pops this same 24-byte block.
                uint t0 = (uint)(sp - 24u);
                Memory.Write32(t0, ctx.R3);
                Memory.Write32((uint)(t0 + 4u), ctx.R4);
                Memory.Write32((uint)(t0 + 8u), ctx.R5);
                Memory.Write32((uint)(t0 + 12u), ctx.R6);
                Memory.Write32((uint)(t0 + 16u), ctx.R7);
                Memory.Write32((uint)(t0 + 20u), ctx.R14);
                // The burst of six stores is charged less than six separate accesses, so the
                // saving is taken off here.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 6, true);
                ctx.R13 = (uint)(sp - 24u);
                // This 16-byte local area holds four words. [sp] is the outgoing stack argument,
                // sp+4 the caller's R2, sp+8 the caller's R3, and sp+12 the result of
                // FUN_02020A60.
                ctx.R13 = (uint)(ctx.R13 - 16u);
                ctx.R5 = ctx.R0;
                // Adding zero is a flag-setting move. N and Z follow R1, while C and V always come
                // out clear; the same pattern recurs below.
                uint lhs = ctx.R1;
                uint rhs = 0;
                uint res = (uint)(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R4 = res;
                Memory.Write32((uint)(ctx.R13 + 4u), ctx.R2);
                Memory.Write32((uint)(ctx.R13 + 8u), ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005f04, true);
                // R14 gets the return address with bit 0 set for Thumb state. PushActiveCall
                // records the call site while the callee runs.
                ctx.R14 = 0x2021165;
                Recomp.PushActiveCall(0x2021164);
                RecompiledFuncs.ARM9.Funcs.FUN_02005F04(ctx);
                Recomp.PopActiveCall();
                // If the callee began an unwind, TryResumeAt decides whether this frame carries on
                // at the label below. If it does not, the method returns without touching guest
                // state further.
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x2021164)) return; }
                L_2021164:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2021160, 2, true);
                uint lhs0 = ctx.R0;
                uint rhs0 = 0u;
                uint res0 = (uint)(lhs0 - rhs0);
                ctx.Z = res0 == 0u;
                ctx.C = lhs0 >= rhs0;
                ctx.V = (((int)((lhs0 ^ rhs0) & (lhs0 ^ res0))) < 0);
                // A zero from FUN_02005F04 continues with the table lookup. Any other value takes
                // the early exit that returns 1.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202116e, true);
                    goto L_202116e;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2021160, 3, true);
                // Epilogue: the 16 local bytes are dropped first so that R13 points at the saved
                // R3, then the 24-byte block is popped.
                ctx.R13 = (uint)(ctx.R13 + 16u);
                uint res1 = 1u;
                ctx.N = (int)res1 < 0;
                ctx.Z = res1 == 0u;
                ctx.R0 = res1;
                uint t12 = ctx.R13;
                uint t14 = t12;
                ctx.R3 = Memory.Read32(t14);
                ctx.R4 = Memory.Read32((uint)(t14 + 4u));
                ctx.R5 = Memory.Read32((uint)(t14 + 8u));
                ctx.R6 = Memory.Read32((uint)(t14 + 12u));
                ctx.R7 = Memory.Read32((uint)(t14 + 16u));
                uint rval0 = Memory.Read32((uint)(t14 + 20u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t14, 6, false);
                ctx.R13 = (uint)(t12 + 24u);
                Scheduler.Cycles += CPUTiming.JumpCycles(rval0, (rval0 & 0x1) != 0);
                // A popped address that differs from the entry lr is treated as a jump. Listed
                // labels are taken locally, other addresses inside this routine raise JumpError,
                // and anything else goes to IndirectJump and then TailJump.
                if ((rval0 & 0xFFFFFFFE) != lr) {
                    switch (rval0 & 0xFFFFFFFE) {
                        case 0x202116e: goto L_202116e;
                        case 0x2021188: goto L_2021188;
                        case 0x202118a: goto L_202118a;
                        case 0x2021198: goto L_2021198;
                        case 0x20211b2: goto L_20211b2;
                        case 0x20211c8: goto L_20211c8;
                    }
                    // The unsigned subtraction turns a range test into one compare: targets from
                    // 0x2021156 up to 0x20211E3 pass. A target below 0x2021156 wraps to a huge
                    // value and fails the test.
                    if ((rval0 & 0xFFFFFFFE) - 0x2021156u < 0x8Eu) throw Recomp.JumpError("FUN_02021154", 0x202116c, rval0);
                    uint targetLR1 = ctx.R14;
                    Recomp.IndirectJump(ctx, rval0);
                    Recomp.TailJump(ctx, targetLR1, lr);
                }
                // Only bit 5 of CPSR is replaced, taken from bit 0 of the return address. The other
                // CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rval0 & 0x1u) << 5), 0xff);
                return;
                L_202116e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2021160, 3, true);
                uint lhs1 = ctx.R5;
                uint rhs1 = 0u;
                uint res2 = (uint)(lhs1 + rhs1);
                ctx.N = (int)res2 < 0;
                ctx.Z = res2 == 0u;
                ctx.C = res2 < lhs1;
                ctx.V = (((int)((lhs1 ^ res2) & (rhs1 ^ res2))) < 0);
                // R0 is the base for FUN_02005EE0. Its result, reduced by one, becomes the limit
                // for the index test below.
                ctx.R0 = res2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005ee0, true);
                ctx.R14 = 0x2021175;
                Recomp.PushActiveCall(0x2021174);
                RecompiledFuncs.ARM9.Funcs.FUN_02005EE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x2021174)) return; }
                L_2021174:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2021160, 6, true) + CPUTiming.FetchCycles(0x2021180, 2, true);
                // The table element index is the word at base+0x38 plus R4, and R7 is the word at
                // base+0x3C+4*index. For example, a word of 2 at 0x38 with R4=1 gives index 3, so
                // R7 comes from base+0x48.
                ctx.R1 = Loads.Word(ctx.R5 + 0x38u);
                ctx.R0 = ctx.R0 - 1;
                ctx.R1 = ctx.R1 + ctx.R4;
                ctx.R1 = ctx.R1 << 2;
                ctx.R1 = ctx.R5 + ctx.R1;
                ctx.R7 = Loads.Word(ctx.R1 + 0x3cu);
                uint lhs2 = ctx.R4;
                uint rhs2 = ctx.R0;
                // This unsigned test picks the end value. When R4 is at or past the last index
                // (count-1), the end comes from base+8. When the count is 0, count-1 wraps to
                // 0xFFFFFFFF and the next-entry load is taken instead.
                ctx.C = lhs2 >= rhs2;
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2021188, true);
                    goto L_2021188;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2021180, 2, true);
                // For a non-last entry, the end is the following table word. In the example above
                // that is base+0x4C.
                ctx.R0 = Loads.Word(ctx.R1 + 0x40u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202118a, true);
                goto L_202118a;
                L_2021188:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2021180, 1, true);
                ctx.R0 = Loads.Word(ctx.R5 + 0x8u);
                L_202118a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2021180, 4, true);
                // R6 is the end minus the start, computed unsigned. For instance, an end of 0x300
                // and a start of 0x280 gives a length of 0x80.
                ctx.R6 = (uint)(ctx.R0 - ctx.R7);
                // The caller's R3, saved at sp+8, gates the remaining work. When it is zero the
                // routine returns 0 without calling any of the later functions.
                ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
                uint lhs3 = ctx.R0;
                uint rhs3 = 0u;
                uint res3 = (uint)(lhs3 - rhs3);
                ctx.Z = res3 == 0u;
                ctx.C = lhs3 >= rhs3;
                ctx.V = (((int)((lhs3 ^ rhs3) & (lhs3 ^ res3))) < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2021198, true);
                    goto L_2021198;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2021180, 3, true);
                ctx.R13 = (uint)(ctx.R13 + 16u);
                uint res5 = 0u;
                ctx.N = (int)res5 < 0;
                ctx.Z = res5 == 0u;
                ctx.R0 = res5;
                uint t16 = ctx.R13;
                uint t18 = t16;
                ctx.R3 = Memory.Read32(t18);
                ctx.R4 = Memory.Read32((uint)(t18 + 4u));
                ctx.R5 = Memory.Read32((uint)(t18 + 8u));
                ctx.R6 = Memory.Read32((uint)(t18 + 12u));
                ctx.R7 = Memory.Read32((uint)(t18 + 16u));
                uint rval3 = Memory.Read32((uint)(t18 + 20u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t18, 6, false);
                ctx.R13 = (uint)(t16 + 24u);
                Scheduler.Cycles += CPUTiming.JumpCycles(rval3, (rval3 & 0x1) != 0);
                if ((rval3 & 0xFFFFFFFE) != lr) {
                    switch (rval3 & 0xFFFFFFFE) {
                        case 0x202116e: goto L_202116e;
                        case 0x2021188: goto L_2021188;
                        case 0x202118a: goto L_202118a;
                        case 0x2021198: goto L_2021198;
                        case 0x20211b2: goto L_20211b2;
                        case 0x20211c8: goto L_20211c8;
                    }
                    // This exit dispatches its return address the same way as the first one,
                    // reporting its own site address if it raises JumpError.
                    if ((rval3 & 0xFFFFFFFE) - 0x2021156u < 0x8Eu) throw Recomp.JumpError("FUN_02021154", 0x2021196, rval3);
                    uint targetLR2 = ctx.R14;
                    Recomp.IndirectJump(ctx, rval3);
                    Recomp.TailJump(ctx, targetLR2, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rval3 & 0x1u) << 5), 0xff);
                return;
                L_2021198:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2021180, 4, true) + CPUTiming.FetchCycles(0x20211a0, 3, true);
                ctx.R1 = ctx.R6;
                // The constant placed in R2 is charged as a word read from address 0x20211E0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20211e0);
                ctx.R2 = 0x2021129u;
                // The length plus 0x20 is passed to FUN_02020A60 in R1. R0 still holds the
                // caller's R3 and R3 holds the base.
                ctx.R1 = ctx.R1 + 0x20;
                uint lhs4 = ctx.R5;
                uint rhs4 = 0u;
                uint res6 = (uint)(lhs4 + rhs4);
                ctx.N = (int)res6 < 0;
                ctx.Z = res6 == 0u;
                ctx.C = res6 < lhs4;
                ctx.V = (((int)((lhs4 ^ res6) & (rhs4 ^ res6))) < 0);
                ctx.R3 = res6;
                // The index R4 goes to [sp] as the fifth, stack-passed argument of FUN_02020A60.
                Memory.Write32(ctx.R13, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020a60, true);
                ctx.R14 = 0x20211a7;
                Recomp.PushActiveCall(0x20211a6);
                RecompiledFuncs.ARM9.Funcs.FUN_02020A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x20211a6)) return; }
                L_20211a6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20211a0, 3, true);
                // The result is kept at sp+12 because R0 is overwritten by later calls. A zero
                // result returns 0 before FUN_02020860 is reached.
                Memory.Write32((uint)(ctx.R13 + 12u), ctx.R0);
                uint lhs5 = ctx.R0;
                uint rhs5 = 0u;
                uint res7 = (uint)(lhs5 - rhs5);
                ctx.Z = res7 == 0u;
                ctx.C = lhs5 >= rhs5;
                ctx.V = (((int)((lhs5 ^ rhs5) & (lhs5 ^ res7))) < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20211b2, true);
                    goto L_20211b2;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20211a0, 3, true);
                ctx.R13 = (uint)(ctx.R13 + 16u);
                uint res9 = 0u;
                ctx.N = (int)res9 < 0;
                ctx.Z = res9 == 0u;
                ctx.R0 = res9;
                uint t20 = ctx.R13;
                uint t22 = t20;
                ctx.R3 = Memory.Read32(t22);
                ctx.R4 = Memory.Read32((uint)(t22 + 4u));
                ctx.R5 = Memory.Read32((uint)(t22 + 8u));
                ctx.R6 = Memory.Read32((uint)(t22 + 12u));
                ctx.R7 = Memory.Read32((uint)(t22 + 16u));
                uint rval6 = Memory.Read32((uint)(t22 + 20u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t22, 6, false);
                ctx.R13 = (uint)(t20 + 24u);
                Scheduler.Cycles += CPUTiming.JumpCycles(rval6, (rval6 & 0x1) != 0);
                if ((rval6 & 0xFFFFFFFE) != lr) {
                    switch (rval6 & 0xFFFFFFFE) {
                        case 0x202116e: goto L_202116e;
                        case 0x2021188: goto L_2021188;
                        case 0x202118a: goto L_202118a;
                        case 0x2021198: goto L_2021198;
                        case 0x20211b2: goto L_20211b2;
                        case 0x20211c8: goto L_20211c8;
                    }
                    // This exit dispatches its return address the same way as the first one, with
                    // its own site address for JumpError.
                    if ((rval6 & 0xFFFFFFFE) - 0x2021156u < 0x8Eu) throw Recomp.JumpError("FUN_02021154", 0x20211b0, rval6);
                    uint targetLR3 = ctx.R14;
                    Recomp.IndirectJump(ctx, rval6);
                    Recomp.TailJump(ctx, targetLR3, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rval6 & 0x1u) << 5), 0xff);
                return;
                L_20211b2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20211a0, 6, true);
                // FUN_02020860 receives four arguments: the caller's R2 from sp+4, the saved
                // FUN_02020A60 result, the length R6 and the start value R7.
                ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
                ctx.R1 = Loads.Word(ctx.R13 + 0xcu);
                ctx.R2 = ctx.R6;
                uint lhs6 = ctx.R7;
                uint rhs6 = 0u;
                uint res10 = (uint)(lhs6 + rhs6);
                ctx.N = (int)res10 < 0;
                ctx.Z = res10 == 0u;
                ctx.C = res10 < lhs6;
                ctx.V = (((int)((lhs6 ^ res10) & (rhs6 ^ res10))) < 0);
                ctx.R3 = res10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020860, true);
                ctx.R14 = 0x20211bf;
                Recomp.PushActiveCall(0x20211be);
                RecompiledFuncs.ARM9.Funcs.FUN_02020860(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x20211be)) return; }
                L_20211be:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20211a0, 1, true) + CPUTiming.FetchCycles(0x20211c0, 1, true);
                // Only a returned value exactly equal to the length R6 continues. Any other value,
                // whether smaller or larger, returns 0.
                uint lhs7 = ctx.R6;
                uint rhs7 = ctx.R0;
                uint res11 = (uint)(lhs7 - rhs7);
                ctx.Z = res11 == 0u;
                ctx.C = lhs7 >= rhs7;
                ctx.V = (((int)((lhs7 ^ rhs7) & (lhs7 ^ res11))) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20211c8, true);
                    goto L_20211c8;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20211c0, 3, true);
                ctx.R13 = (uint)(ctx.R13 + 16u);
                uint res13 = 0u;
                ctx.N = (int)res13 < 0;
                ctx.Z = res13 == 0u;
                ctx.R0 = res13;
                uint t24 = ctx.R13;
                uint t26 = t24;
                ctx.R3 = Memory.Read32(t26);
                ctx.R4 = Memory.Read32((uint)(t26 + 4u));
                ctx.R5 = Memory.Read32((uint)(t26 + 8u));
                ctx.R6 = Memory.Read32((uint)(t26 + 12u));
                ctx.R7 = Memory.Read32((uint)(t26 + 16u));
                uint rval9 = Memory.Read32((uint)(t26 + 20u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t26, 6, false);
                ctx.R13 = (uint)(t24 + 24u);
                Scheduler.Cycles += CPUTiming.JumpCycles(rval9, (rval9 & 0x1) != 0);
                if ((rval9 & 0xFFFFFFFE) != lr) {
                    switch (rval9 & 0xFFFFFFFE) {
                        case 0x202116e: goto L_202116e;
                        case 0x2021188: goto L_2021188;
                        case 0x202118a: goto L_202118a;
                        case 0x2021198: goto L_2021198;
                        case 0x20211b2: goto L_20211b2;
                        case 0x20211c8: goto L_20211c8;
                    }
                    // This exit dispatches its return address the same way as the first one, with
                    // its own site address for JumpError.
                    if ((rval9 & 0xFFFFFFFE) - 0x2021156u < 0x8Eu) throw Recomp.JumpError("FUN_02021154", 0x20211c6, rval9);
                    uint targetLR4 = ctx.R14;
                    Recomp.IndirectJump(ctx, rval9);
                    Recomp.TailJump(ctx, targetLR4, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rval9 & 0x1u) << 5), 0xff);
                return;
                L_20211c8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20211c0, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0xcu);
                uint lhs8 = ctx.R6;
                uint rhs8 = 0u;
                uint res14 = (uint)(lhs8 + rhs8);
                ctx.N = (int)res14 < 0;
                ctx.Z = res14 == 0u;
                ctx.C = res14 < lhs8;
                ctx.V = (((int)((lhs8 ^ res14) & (rhs8 ^ res14))) < 0);
                ctx.R1 = res14;
                // This is the only call charged with a false state flag, unlike the other call
                // sites. It receives the saved FUN_02020A60 result in R0 and the length in R1.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2003b9c, false);
                ctx.R14 = 0x20211d1;
                Recomp.PushActiveCall(0x20211d0);
                RecompiledFuncs.ARM9.Funcs.FUN_02003B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x20211d0)) return; }
                L_20211d0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20211c0, 5, true);
                // FUN_02005EE4 gets the base in R0, the index in R1 and the saved FUN_02020A60
                // result in R2. It runs after FUN_02003B9C has used that same saved result.
                ctx.R2 = Loads.Word(ctx.R13 + 0xcu);
                ctx.R0 = ctx.R5;
                uint lhs9 = ctx.R4;
                uint rhs9 = 0u;
                uint res15 = (uint)(lhs9 + rhs9);
                ctx.N = (int)res15 < 0;
                ctx.Z = res15 == 0u;
                ctx.C = res15 < lhs9;
                ctx.V = (((int)((lhs9 ^ res15) & (rhs9 ^ res15))) < 0);
                ctx.R1 = res15;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005ee4, true);
                ctx.R14 = 0x20211db;
                Recomp.PushActiveCall(0x20211da);
                RecompiledFuncs.ARM9.Funcs.FUN_02005EE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x20211da)) return; }
                L_20211da:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20211c0, 3, true);
                // Reaching this point means every step succeeded, so R0 is set to 1. The local
                // area is freed first so the pop reads the saved registers.
                uint res17 = 1u;
                ctx.N = (int)res17 < 0;
                ctx.Z = res17 == 0u;
                ctx.R0 = res17;
                ctx.R13 = (uint)(ctx.R13 + 16u);
                uint t28 = ctx.R13;
                uint t30 = t28;
                ctx.R3 = Memory.Read32(t30);
                ctx.R4 = Memory.Read32((uint)(t30 + 4u));
                ctx.R5 = Memory.Read32((uint)(t30 + 8u));
                ctx.R6 = Memory.Read32((uint)(t30 + 12u));
                ctx.R7 = Memory.Read32((uint)(t30 + 16u));
                uint rval12 = Memory.Read32((uint)(t30 + 20u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t30, 6, false);
                ctx.R13 = (uint)(t28 + 24u);
                Scheduler.Cycles += CPUTiming.JumpCycles(rval12, (rval12 & 0x1) != 0);
                if ((rval12 & 0xFFFFFFFE) != lr) {
                    switch (rval12 & 0xFFFFFFFE) {
                        case 0x202116e: goto L_202116e;
                        case 0x2021188: goto L_2021188;
                        case 0x202118a: goto L_202118a;
                        case 0x2021198: goto L_2021198;
                        case 0x20211b2: goto L_20211b2;
                        case 0x20211c8: goto L_20211c8;
                    }
                    // This final exit dispatches its return address the same way as the first one,
                    // with its own site address for JumpError.
                    if ((rval12 & 0xFFFFFFFE) - 0x2021156u < 0x8Eu) throw Recomp.JumpError("FUN_02021154", 0x20211de, rval12);
                    uint targetLR5 = ctx.R14;
                    Recomp.IndirectJump(ctx, rval12);
                    Recomp.TailJump(ctx, targetLR5, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rval12 & 0x1u) << 5), 0xff);
            }
        }
    }
}
