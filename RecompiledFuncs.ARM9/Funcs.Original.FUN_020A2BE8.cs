/*
 * Runs one Thumb routine on the emulated ARM9 context. It saves R3 and the return address on the
 * emulated stack, then reads fields at R0+0x78, R0+0x7A and R0+0x71 to choose between calling
 * FUN_020C4C10 and calling FUN_020C4174, and pops both words and returns after either call. A
 * halfword at 0x78 equal to 0xFFFF, or a signed halfword at 0x7A equal to -1, sends control to
 * FUN_020C4174; otherwise the byte at 0x71 is sorted by a chain of compares and a small jump
 * table. Each block and branch adds its modelled cost to Scheduler.Cycles, and events are handled
 * at entry once the count reaches NextEvent. A pending resume at entry, or an unwind after a call,
 * lets execution restart at one of the labelled addresses instead of at the top.
 */
using System;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// R0 must hold the base address of the structure whose fields are read. R13 is the
            /// emulated stack pointer; it drops by 8 for the saved pair and is raised by 8 again on
            /// either exit path.
            /// </summary>
            public static void FUN_020A2BE8(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020a2be8);
                // Bit 0 of R14 is the Thumb flag, so it is cleared here. The popped return address
                // is later compared against this value to tell a plain return from a jump
                // elsewhere.
                var lr = ctx.R14 & 0xFFFFFFFEu;
                // With a resume pending, TakePendingResume is tried against each restart address
                // in turn, and the first match jumps straight to that label, skipping the cycle
                // charge and the stack push. If none matches, the code runs from the top as usual.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2bfau)) {
                        goto L_020a2bfa;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2bfcu)) {
                        goto L_020a2bfc;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2c38u)) {
                        goto L_020a2c38;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2c3eu)) {
                        goto L_020a2c3e;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2c4au)) {
                        goto L_020a2c4a;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2c52u)) {
                        goto L_020a2c52;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2c60u)) {
                        goto L_020a2c60;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2c64u)) {
                        goto L_020a2c64;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2c66u)) {
                        goto L_020a2c66;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2c6au)) {
                        goto L_020a2c6a;
                    }
                }
                // Cycles for the entry block are charged first. If that reaches NextEvent,
                // HandleEvents runs before any register or memory is touched.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2be0, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a2be8);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a2be8);
                {
                    // Stores R3 at SP-8 and R14 at SP-4, then lowers R13, so the epilogues at
                    // L_020a2c64 and L_020a2c6a read the pair back in the same order.
                    var ea = ctx.R13 - 0x8;
                    NTRModern.ARM9.Memory.Write32(ea, (uint) (ctx.R3));
                    NTRModern.ARM9.Memory.Write32(ea + 0x4, (uint) (ctx.R14));
                    // The amount SequentialSaving gives for the two consecutive word stores is
                    // taken off the cycle count.
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 2, true);
                    ctx.R13 = ea;
                }
                ctx.R1 = ctx.R0;
                ctx.R1 = (ctx.R1 + 0x78);
                // Reads the halfword at R0+0x78; ReadWordCycles charges the load before R1 is
                // reused as the 0xFFFF constant.
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020a2c6c);
                ctx.R1 = 0xffff;
                {
                    var temp_r2_1 = ctx.R2;
                    var temp_r1_1 = ctx.R1;
                    var temp_r3_1 = temp_r2_1 - temp_r1_1;
                    // Only Z is computed because only the equality test matters. A value of 0xFFFF
                    // leaves R1 = 1, and any other value leaves R1 = 0.
                    ctx.Z = temp_r3_1 == 0;
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2bfa, true);
                        goto L_020a2bfa;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2be0, 2, true);
                ctx.R1 = 0x1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2bfc, true);
                goto L_020a2bfc;
                // Entered when the field at 0x78 differs from 0xFFFF, or directly on a resume or a
                // redirected return.
                L_020a2bfa:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2be0, 1, true);
                ctx.R1 = 0x0;
                L_020a2bfc:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2be0, 2, true);
                {
                    var temp_r0_5 = ctx.R1;
                    var temp_r1_2 = 0x0u;
                    var temp_r3_2 = temp_r0_5 - temp_r1_2;
                    ctx.N = (int) temp_r3_2 < 0;
                    ctx.Z = temp_r3_2 == 0;
                    ctx.C = temp_r0_5 >= temp_r1_2;
                    ctx.V = (int) ((temp_r0_5 ^ temp_r1_2) & (temp_r0_5 ^ temp_r3_2)) < 0;
                    // R1 holds the result of the test above, so a nonzero R1 (field at 0x78 equal
                    // to 0xFFFF) goes straight to the FUN_020C4174 call.
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c66, true);
                        goto L_020a2c66;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c00, 5, true);
                // R2 becomes 0x7A - 0x7B = 0xFFFFFFFF, that is -1. The signed halfword at R0+0x7A
                // is therefore tested against -1: a stored 0xFFFF sign-extends to -1 and also
                // takes the FUN_020C4174 path.
                ctx.R2 = 0x7a;
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R2);
                ctx.R2 = ctx.R2 - 0x7b;
                {
                    var temp_r0_6 = ctx.R1;
                    var temp_r2_3 = ctx.R2;
                    var temp_r1_3 = temp_r0_6 - temp_r2_3;
                    ctx.N = (int) temp_r1_3 < 0;
                    ctx.Z = temp_r1_3 == 0;
                    ctx.C = temp_r0_6 >= temp_r2_3;
                    ctx.V = (int) ((temp_r0_6 ^ temp_r2_3) & (temp_r0_6 ^ temp_r1_3)) < 0;
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c66, true);
                        goto L_020a2c66;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c00, 5, true);
                // From here the byte at R0+0x71 drives a chain of signed compares. The byte is 0
                // to 255 and the constants are small, so no compare overflows and signed order
                // matches plain numeric order.
                ctx.R2 = ctx.R0;
                ctx.R2 = (ctx.R2 + 0x71);
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2);
                {
                    var temp_r2_4 = ctx.R2;
                    var temp_r1_4 = 0x8du;
                    var temp_r3_3 = temp_r2_4 - temp_r1_4;
                    ctx.N = (int) temp_r3_3 < 0;
                    ctx.Z = temp_r3_3 == 0;
                    ctx.C = temp_r2_4 >= temp_r1_4;
                    ctx.V = (int) ((temp_r2_4 ^ temp_r1_4) & (temp_r2_4 ^ temp_r3_3)) < 0;
                    // Bytes above 0x8D continue at L_020a2c3e.
                    if (!ctx.Z && ctx.N == ctx.V) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c3e, true);
                        goto L_020a2c3e;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c00, 1, true);
                {
                    // Once the greater-than test has failed, N == V means equal, so exactly 0x8D
                    // goes to the FUN_020C4C10 call. For example, 0x8D - 0x8D = 0 sets Z and
                    // leaves N = V = false.
                    if (ctx.N == ctx.V) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c60, true);
                        goto L_020a2c60;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c00, 2, true);
                {
                    var temp_r2_5 = ctx.R2;
                    var temp_r1_5 = 0x89u;
                    var temp_r3_4 = temp_r2_5 - temp_r1_5;
                    ctx.N = (int) temp_r3_4 < 0;
                    ctx.Z = temp_r3_4 == 0;
                    ctx.C = temp_r2_5 >= temp_r1_5;
                    ctx.V = (int) ((temp_r2_5 ^ temp_r1_5) & (temp_r2_5 ^ temp_r3_4)) < 0;
                    // Bytes 0x8A to 0x8C go to L_020a2c38. A byte of 0x89 fails this test, passes
                    // the equality test below and calls FUN_020C4C10.
                    if (!ctx.Z && ctx.N == ctx.V) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c38, true);
                        goto L_020a2c38;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c00, 1, true);
                {
                    if (ctx.N == ctx.V) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c60, true);
                        goto L_020a2c60;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c00, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c20, 2, true);
                ctx.R3 = ctx.R2;
                // Subtracts 0x5F and then tests for unsigned higher than 6, so only bytes 0x5F to
                // 0x65 reach the jump table. A lower byte wraps around: for example, 0x50 - 0x5F =
                // 0xFFFFFFF1, which is higher than 6 and goes to FUN_020C4174.
                ctx.R3 = (ctx.R3 - 0x5f);
                {
                    var temp_r2_6 = ctx.R3;
                    var temp_r1_6 = 0x6u;
                    var temp_r3_5 = temp_r2_6 - temp_r1_6;
                    ctx.N = (int) temp_r3_5 < 0;
                    ctx.Z = temp_r3_5 == 0;
                    ctx.C = temp_r2_6 >= temp_r1_6;
                    ctx.V = (int) ((temp_r2_6 ^ temp_r1_6) & (temp_r2_6 ^ temp_r3_5)) < 0;
                    if (ctx.C && !ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c66, true);
                        goto L_020a2c66;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c20, 6, true);
                {
                    var temp_r2_7 = ctx.R3;
                    var temp_r1_7 = 0x0u;
                    var temp_r3_6 = temp_r2_7 + temp_r1_7;
                    // Adding zero leaves R3 unchanged and only rewrites V.
                    ctx.V = (int) ((temp_r2_7 ^ temp_r3_6) & (temp_r1_7 ^ temp_r3_6)) < 0;
                    ctx.R3 = temp_r3_6;
                }
                // The table index in R3 (0 to 6) picks one byte from emulated memory at 0x020a2c30
                // + R3.
                ctx.R3 = (ctx.R3 + 0x020a2c2a);
                ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R3 + 0x6);
                // Shifting left and then arithmetic-right by 16 sign-extends the low halfword, so
                // a byte from 0 to 255 keeps its value.
                ctx.R3 <<= 16;
                {
                    var temp_r3_7 = (uint) ((int) ctx.R3 >> 0x10);
                    ctx.N = (int) temp_r3_7 < 0;
                    ctx.Z = temp_r3_7 == 0;
                    ctx.C = (ctx.R3 & 0x8000u) != 0;
                    ctx.R3 = temp_r3_7;
                }
                {
                    // The target is 0x020a2c32 plus the table byte. Only a result of 0x020a2c60 is
                    // a known destination; that needs an offset of 0x2E, or 0x2F once bit 0 is
                    // ignored. Any other value raises SwitchError, naming the table branch
                    // address.
                    var temp_lr_1 = 0x020a2c32u;
                    var temp_r3_8 = ctx.R3;
                    var temp_r15_1 = temp_lr_1 + temp_r3_8;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r15_1, true);
                    if ((temp_r15_1 & 0xFFFFFFFEu) == 0x020a2c60) goto L_020a2c60;
                    throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020A2BE8", 0x020a2c2eu, temp_r15_1);
                }
                L_020a2c38:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c20, 2, true);
                {
                    // Reached for bytes 0x8A to 0x8C. Only 0x8A calls FUN_020C4C10; 0x8B and 0x8C
                    // call FUN_020C4174.
                    var temp_r2_8 = ctx.R2;
                    var temp_r1_8 = 0x8au;
                    var temp_r3_9 = temp_r2_8 - temp_r1_8;
                    ctx.N = (int) temp_r3_9 < 0;
                    ctx.Z = temp_r3_9 == 0;
                    ctx.C = temp_r2_8 >= temp_r1_8;
                    ctx.V = (int) ((temp_r2_8 ^ temp_r1_8) & (temp_r2_8 ^ temp_r3_9)) < 0;
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c60, true);
                        goto L_020a2c60;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c20, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c66, true);
                goto L_020a2c66;
                L_020a2c3e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c20, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 1, true);
                {
                    // Reached for bytes above 0x8D. Bytes above 0x8F continue at L_020a2c4a, while
                    // 0x8E and 0x8F both end at FUN_020C4C10.
                    var temp_r2_9 = ctx.R2;
                    var temp_r1_9 = 0x8fu;
                    var temp_r3_10 = temp_r2_9 - temp_r1_9;
                    ctx.N = (int) temp_r3_10 < 0;
                    ctx.Z = temp_r3_10 == 0;
                    ctx.C = temp_r2_9 >= temp_r1_9;
                    ctx.V = (int) ((temp_r2_9 ^ temp_r1_9) & (temp_r2_9 ^ temp_r3_10)) < 0;
                    if (!ctx.Z && ctx.N == ctx.V) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c4a, true);
                        goto L_020a2c4a;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 1, true);
                {
                    // After the greater-than test has failed, N == V leaves only equality, so 0x8F
                    // goes to FUN_020C4C10.
                    if (ctx.N == ctx.V) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c60, true);
                        goto L_020a2c60;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 2, true);
                {
                    var temp_r2_10 = ctx.R2;
                    var temp_r1_10 = 0x8eu;
                    var temp_r3_11 = temp_r2_10 - temp_r1_10;
                    ctx.N = (int) temp_r3_11 < 0;
                    ctx.Z = temp_r3_11 == 0;
                    ctx.C = temp_r2_10 >= temp_r1_10;
                    ctx.V = (int) ((temp_r2_10 ^ temp_r1_10) & (temp_r2_10 ^ temp_r3_11)) < 0;
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c60, true);
                        goto L_020a2c60;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c66, true);
                goto L_020a2c66;
                L_020a2c4a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 2, true);
                {
                    // Reached for bytes above 0x8F. A byte of 0x92 calls FUN_020C4C10, bytes above
                    // 0x92 move on to L_020a2c52, and 0x90 and 0x91 call FUN_020C4174.
                    var temp_r2_11 = ctx.R2;
                    var temp_r1_11 = 0x92u;
                    var temp_r3_12 = temp_r2_11 - temp_r1_11;
                    ctx.N = (int) temp_r3_12 < 0;
                    ctx.Z = temp_r3_12 == 0;
                    ctx.C = temp_r2_11 >= temp_r1_11;
                    ctx.V = (int) ((temp_r2_11 ^ temp_r1_11) & (temp_r2_11 ^ temp_r3_12)) < 0;
                    if (!ctx.Z && ctx.N == ctx.V) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c52, true);
                        goto L_020a2c52;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 1, true);
                {
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c60, true);
                        goto L_020a2c60;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c66, true);
                goto L_020a2c66;
                L_020a2c52:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 2, true);
                {
                    // Reached for bytes above 0x92. Bytes 0x93 and 0x94 reach FUN_020C4C10, and
                    // anything above 0x94 calls FUN_020C4174.
                    var temp_r2_12 = ctx.R2;
                    var temp_r1_12 = 0x94u;
                    var temp_r3_13 = temp_r2_12 - temp_r1_12;
                    ctx.N = (int) temp_r3_13 < 0;
                    ctx.Z = temp_r3_13 == 0;
                    ctx.C = temp_r2_12 >= temp_r1_12;
                    ctx.V = (int) ((temp_r2_12 ^ temp_r1_12) & (temp_r2_12 ^ temp_r3_13)) < 0;
                    if (!ctx.Z && ctx.N == ctx.V) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c66, true);
                        goto L_020a2c66;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 2, true);
                {
                    var temp_r2_13 = ctx.R2;
                    var temp_r1_13 = 0x93u;
                    var temp_r3_14 = temp_r2_13 - temp_r1_13;
                    ctx.N = (int) temp_r3_14 < 0;
                    ctx.Z = temp_r3_14 == 0;
                    ctx.C = temp_r2_13 >= temp_r1_13;
                    ctx.V = (int) ((temp_r2_13 ^ temp_r1_13) & (temp_r2_13 ^ temp_r3_14)) < 0;
                    if (ctx.N != ctx.V) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c66, true);
                        goto L_020a2c66;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 1, true);
                {
                    if (ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c60, true);
                        goto L_020a2c60;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c40, 2, true);
                {
                    var temp_r2_14 = ctx.R2;
                    var temp_r1_14 = 0x94u;
                    var temp_r3_15 = temp_r2_14 - temp_r1_14;
                    ctx.N = (int) temp_r3_15 < 0;
                    ctx.Z = temp_r3_15 == 0;
                    ctx.C = temp_r2_14 >= temp_r1_14;
                    ctx.V = (int) ((temp_r2_14 ^ temp_r1_14) & (temp_r2_14 ^ temp_r3_15)) < 0;
                    // A byte equal to 0x94 falls through into L_020a2c60 below.
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2c66, true);
                        goto L_020a2c66;
                    }
                }
                L_020a2c60:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c60, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4c10, true);
                ctx.R14 = 0x020a2c60 + 4 | 1;
                // Records 0x020a2c64 as the active call site for the duration of FUN_020C4C10, and
                // pops it as soon as the callee returns.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2c64);
                Funcs.FUN_020C4C10(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee has started an unwind, this function returns at once, unless
                // TryResumeAt accepts 0x020a2c64, in which case the epilogue below runs.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2c64)) return;
                L_020a2c64:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c60, 1, true);
                {
                    // Reads back R3 and the saved return address from the two words pushed at
                    // entry, then raises R13 by 8.
                    var ea = ctx.R13;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(ea);
                    var temp_r14_5 = NTRModern.ARM9.Memory.Read32(ea + 0x4);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 2, false);
                    ctx.R13 = ea + 8;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14_5, (temp_r14_5 & 1) != 0);
                    // A popped address equal to the entry lr is a normal return; any other address
                    // is matched against this function's own labels.
                    if ((temp_r14_5 & 0xFFFFFFFEu) != lr) {
                        switch (temp_r14_5 & 0xFFFFFFFEu) {
                            case 0x020a2bfa: goto L_020a2bfa;
                            case 0x020a2bfc: goto L_020a2bfc;
                            case 0x020a2c38: goto L_020a2c38;
                            case 0x020a2c3e: goto L_020a2c3e;
                            case 0x020a2c4a: goto L_020a2c4a;
                            case 0x020a2c52: goto L_020a2c52;
                            case 0x020a2c60: goto L_020a2c60;
                            case 0x020a2c66: goto L_020a2c66;
                        }
                        // The unsigned subtraction makes this a range check. An address from
                        // 0x020a2bea to 0x020a2c6f that is not a label throws JumpError; for
                        // example, 0x020a2c00 - 0x020a2bea = 0x16. Addresses outside the range
                        // wrap to large values and go on to IndirectJump.
                        if ((temp_r14_5 & 0xFFFFFFFEu) - 0x020a2bea < 0x86) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A2BE8", 0x020a2c64u, temp_r14_5);
                        // R14 is read before IndirectJump runs, and that value is passed to
                        // TailJump together with the entry lr.
                        var temp_r9_2 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14_5);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, temp_r9_2, lr);
                    }
                    // Only CPSR bit 5 changes, set from bit 0 of the return address, and all other
                    // bits are kept.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_r14_5 & 1) << 5), 0xff);
                    return;
                }
                L_020a2c66:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c60, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4174, true);
                ctx.R14 = 0x020a2c66 + 4 | 1;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2c6a);
                Funcs.FUN_020C4174(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2c6a)) return;
                L_020a2c6a:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2c60, 1, true);
                {
                    // Same epilogue as after the FUN_020C4C10 call: read back R3 and the return
                    // address, raise R13 by 8, then either return or redirect by the popped
                    // address.
                    var ea = ctx.R13;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(ea);
                    var temp_r14_6 = NTRModern.ARM9.Memory.Read32(ea + 0x4);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea, 2, false);
                    ctx.R13 = ea + 8;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14_6, (temp_r14_6 & 1) != 0);
                    if ((temp_r14_6 & 0xFFFFFFFEu) != lr) {
                        switch (temp_r14_6 & 0xFFFFFFFEu) {
                            case 0x020a2bfa: goto L_020a2bfa;
                            case 0x020a2bfc: goto L_020a2bfc;
                            case 0x020a2c38: goto L_020a2c38;
                            case 0x020a2c3e: goto L_020a2c3e;
                            case 0x020a2c4a: goto L_020a2c4a;
                            case 0x020a2c52: goto L_020a2c52;
                            case 0x020a2c60: goto L_020a2c60;
                            case 0x020a2c66: goto L_020a2c66;
                        }
                        if ((temp_r14_6 & 0xFFFFFFFEu) - 0x020a2bea < 0x86) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A2BE8", 0x020a2c6au, temp_r14_6);
                        var temp_r9_3 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14_6);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, temp_r9_3, lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((temp_r14_6 & 1) << 5), 0xff);
                    return;
                }
            }
        }
    }
}
