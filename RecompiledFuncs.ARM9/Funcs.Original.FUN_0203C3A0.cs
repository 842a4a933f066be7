/*
 * Runs a guest routine as host C#, with all of its state held in ctx registers and guest memory.
 * It takes an argument in R0 and gets a count from FUN_020A532C. It hands a 0x44-byte stack table
 * to FUN_02019D10, then walks indices from 0 up to count minus 2, classifying each index with
 * FUN_02032DFC. Two result codes fetch a value into the table, and the second of them also sets a
 * bit in a 16-bit mask. Any other code leaves the walk early through a path that fills a stack
 * buffer and returns whatever FUN_020A5B64 leaves in R0. A full walk passes the table and mask to
 * FUN_0203C204, sends that result with the argument to FUN_020A4490, and returns 1.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Frame after the prologue is 20 saved bytes plus 0x154 of locals. [sp] holds the
            /// count, [sp+4] holds the argument, and [sp+8] and [sp+0xc] hold copies of both.
            /// sp+0x10 is the 0x44-byte table, which ends exactly where the buffer at sp+0x54
            /// starts. In the loop R4 is the index, R5 the mask, R6 the table base and R7 the
            /// constant 1.
            /// </summary>
            public static void FUN_0203C3A0(RecompContext ctx) {
                // Entry: 0203c3a0
                Recomp.NoteEntry(0x0203c3a0);
                // Keeps the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped PC against it to tell an ordinary return from any other
                // target.
                uint resume = ctx.R14 & ~1u;
                // When a resume is pending, the first address that matches is consumed and control
                // jumps straight into the body, skipping the prologue. The list covers each call
                // return point and each branch target, so a resumed run continues with the
                // registers and stack already set up.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0203c3aa)) goto resume_0x0203c3aa;
                    if (Recomp.TakePendingResume(0x0203c3bc)) goto resume_0x0203c3bc;
                    if (Recomp.TakePendingResume(0x0203c3c4)) goto L_0203c3c4;
                    if (Recomp.TakePendingResume(0x0203c3cc)) goto resume_0x0203c3cc;
                    if (Recomp.TakePendingResume(0x0203c3da)) goto resume_0x0203c3da;
                    if (Recomp.TakePendingResume(0x0203c3e0)) goto L_0203c3e0;
                    if (Recomp.TakePendingResume(0x0203c3e6)) goto resume_0x0203c3e6;
                    if (Recomp.TakePendingResume(0x0203c3f4)) goto resume_0x0203c3f4;
                    if (Recomp.TakePendingResume(0x0203c404)) goto L_0203c404;
                    if (Recomp.TakePendingResume(0x0203c40e)) goto resume_0x0203c40e;
                    if (Recomp.TakePendingResume(0x0203c414)) goto resume_0x0203c414;
                    if (Recomp.TakePendingResume(0x0203c41c)) goto resume_0x0203c41c;
                    if (Recomp.TakePendingResume(0x0203c424)) goto resume_0x0203c424;
                    if (Recomp.TakePendingResume(0x0203c426)) goto L_0203c426;
                    if (Recomp.TakePendingResume(0x0203c428)) goto L_0203c428;
                    if (Recomp.TakePendingResume(0x0203c43e)) goto resume_0x0203c43e;
                    if (Recomp.TakePendingResume(0x0203c446)) goto resume_0x0203c446;
                    if (Recomp.TakePendingResume(0x0203c448)) goto L_0203c448;
                }
                // Charges fetch time for the five instructions before the first call. It then lets
                // the scheduler run due events before any guest register or memory is changed.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c3a0, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x0203c3a0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203c3a0);
                // 0203c3a0: push {r4,r5,r6,r7,lr}
                uint r13_350 = ctx.R13;
                // The push stores R4-R7 and LR at rising addresses below the old SP, lowest
                // register first. The pop at the end reads them back from the same five offsets.
                uint r13_170 = r13_350 - 20u;
                Memory.Write32(r13_170, ctx.R4);
                Memory.Write32(r13_170 + 4u, ctx.R5);
                Memory.Write32(r13_170 + 8u, ctx.R6);
                Memory.Write32(r13_170 + 12u, ctx.R7);
                Memory.Write32(r13_170 + 16u, ctx.R14);
                // The amount CPUTiming gives for a five-word sequential burst is taken back off
                // the count charged for the stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_170, 5, true);
                ctx.R13 = r13_350 - 20u;
                // 0203c3a2: sub sp, #0x154
                ctx.R13 = ctx.R13 - 0x154u;
                // 0203c3a4: add r4, r0, #0
                uint shifterOperand_c3a4 = 0u;
                // Thumb "add rd, rn, #0" acts as a flagged copy. R4 gets R0 unchanged, N and Z
                // follow its value, and C and V always come out clear, because adding zero can
                // neither carry nor overflow.
                unchecked {
                    uint shifterOperand_c3a4_1 = ctx.R0;
                    uint shifterOperand_c3a4_2 = 0u;
                    uint shifterOperand_c3a4_adc = shifterOperand_c3a4_1 + shifterOperand_c3a4 + shifterOperand_c3a4_2;
                    ctx.N = (Int32)shifterOperand_c3a4_adc < 0;
                    ctx.Z = shifterOperand_c3a4_adc == 0u;
                    ctx.C = shifterOperand_c3a4_adc < shifterOperand_c3a4_1;
                    ctx.V = (Int32)((shifterOperand_c3a4_1 ^ shifterOperand_c3a4_adc) & (shifterOperand_c3a4_2 ^ shifterOperand_c3a4_adc)) < 0;
                    ctx.R4 = shifterOperand_c3a4_adc;
                }
                // 0203c3a6: bl FUN_020A532C
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, thumb: true);
                // LR gets the return address with bit 0 set to mark Thumb state. The active-call
                // record and the resume label use the even address.
                ctx.R14 = 0x0203c3ab;
                Recomp.PushActiveCall(0x0203c3aa);
                FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee began an unwind and this frame is not where it should resume,
                // return at once and leave guest state to the unwinder. Otherwise fall through to
                // the resume label just below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c3aa)) return;
            resume_0x0203c3aa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c3a0, 9, thumb: true);
                // 0203c3aa: add r6, sp, #0x10
                ctx.R6 = ctx.R13 + 0x10u;
                // 0203c3ac: str r0, [sp, #8]
                Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
                // 0203c3ae: str r0, [sp]
                Memory.Write32(ctx.R13, ctx.R0);
                // 0203c3b0: add r0, r6, #0
                uint shifterOperand_c3b0 = 0u;
                unchecked {
                    uint shifterOperand_c3b0_1 = ctx.R6;
                    uint shifterOperand_c3b0_2 = 0u;
                    uint shifterOperand_c3b0_adc = shifterOperand_c3b0_1 + shifterOperand_c3b0 + shifterOperand_c3b0_2;
                    ctx.C = shifterOperand_c3b0_adc < shifterOperand_c3b0_1;
                    ctx.V = (Int32)((shifterOperand_c3b0_1 ^ shifterOperand_c3b0_adc) & (shifterOperand_c3b0_2 ^ shifterOperand_c3b0_adc)) < 0;
                    ctx.R0 = shifterOperand_c3b0_adc;
                }
                // 0203c3b2: mov r1, #0x44
                uint shifterOperand_c3b2 = 68u;
                // The constant 0x44 is positive and non-zero, so this move leaves N and Z clear.
                ctx.N = (Int32)shifterOperand_c3b2 < 0;
                ctx.Z = shifterOperand_c3b2 == 0u;
                ctx.R1 = shifterOperand_c3b2;
                // 0203c3b4: str r4, [sp, #0xc]
                Memory.Write32(ctx.R13 + 0xcu, ctx.R4);
                // 0203c3b6: str r4, [sp, #4]
                Memory.Write32(ctx.R13 + 0x4u, ctx.R4);
                // 0203c3b8: bl FUN_02019D10
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019d10, thumb: true);
                ctx.R14 = 0x0203c3bd;
                Recomp.PushActiveCall(0x0203c3bc);
                // FUN_02019D10 gets R0 = sp+0x10 and R1 = 0x44. That size is the exact span from
                // the table up to the buffer at sp+0x54.
                FUN_02019D10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c3bc)) return;
            resume_0x0203c3bc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c3a0, 2, thumb: true) + CPUTiming.FetchCycles(0x0203c3c0, 2, thumb: true);
                // 0203c3bc: mov r5, #0
                ctx.R5 = 0u;
                // 0203c3be: mov r4, #0
                ctx.R4 = 0u;
                // 0203c3c0: mov r7, #1
                ctx.R7 = 1u;
                // 0203c3c2: b 0x0203c428
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c428, thumb: true);
                // Enters the loop at its bound test, so a count of 0 or 1 never runs the body. For
                // example, count 1 gives bound 0, and the signed test 0 < 0 fails.
                goto L_0203c428;
            L_0203c3c4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c3c0, 4, thumb: true);
                // Loop head: each pass records the block and gives the scheduler a chance to run
                // due events.
                Recomp.NoteBlock(ctx, 0x0203c3c4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203c3c4);
                // 0203c3c4: mov r0, sp
                ctx.R0 = ctx.R13;
                // 0203c3c6: add r1, r4, #0
                uint shifterOperand_c3c2 = 0u;
                unchecked {
                    uint shifterOperand_c3c2_1 = ctx.R4;
                    uint shifterOperand_c3c2_2 = 0u;
                    uint shifterOperand_c3c2_adc = shifterOperand_c3c2_1 + shifterOperand_c3c2 + shifterOperand_c3c2_2;
                    ctx.N = (Int32)shifterOperand_c3c2_adc < 0;
                    ctx.Z = shifterOperand_c3c2_adc == 0u;
                    ctx.C = shifterOperand_c3c2_adc < shifterOperand_c3c2_1;
                    ctx.V = (Int32)((shifterOperand_c3c2_1 ^ shifterOperand_c3c2_adc) & (shifterOperand_c3c2_2 ^ shifterOperand_c3c2_adc)) < 0;
                    ctx.R1 = shifterOperand_c3c2_adc;
                }
                // 0203c3c8: bl FUN_02032DFC
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032dfc, thumb: true);
                ctx.R14 = 0x0203c3cd;
                Recomp.PushActiveCall(0x0203c3cc);
                // FUN_02032DFC gets R0 = sp, the address of the stored count, and R1 = the current
                // index. Its R0 result is the code tested below.
                FUN_02032DFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c3cc)) return;
            resume_0x0203c3cc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c3c0, 4, thumb: true);
                // 0203c3cc: ldr r1, [pc, #0x7c]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203c44c);
                // The literal-pool word is folded to its constant, and only the read time of the
                // pool address is charged.
                ctx.R1 = 0x08000010u;
                // 0203c3ce: cmp r0, r1
                uint cmp_c3ce = ctx.R0 - ctx.R1;
                ctx.Z = cmp_c3ce == 0u;
                // 0203c3d0: mov r0, sp
                ctx.R0 = ctx.R13;
                // 0203c3d2: bne 0x0203c3e0
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c3e0, thumb: true);
                    goto L_0203c3e0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c3c0, 3, thumb: true);
                // 0203c3d4: add r1, r4, #0
                uint shifterOperand_c3d0 = 0u;
                unchecked {
                    uint shifterOperand_c3d0_1 = ctx.R4;
                    uint shifterOperand_c3d0_2 = 0u;
                    uint shifterOperand_c3d0_adc = shifterOperand_c3d0_1 + shifterOperand_c3d0 + shifterOperand_c3d0_2;
                    ctx.N = (Int32)shifterOperand_c3d0_adc < 0;
                    ctx.Z = shifterOperand_c3d0_adc == 0u;
                    ctx.C = shifterOperand_c3d0_adc < shifterOperand_c3d0_1;
                    ctx.V = (Int32)((shifterOperand_c3d0_1 ^ shifterOperand_c3d0_adc) & (shifterOperand_c3d0_2 ^ shifterOperand_c3d0_adc)) < 0;
                    ctx.R1 = shifterOperand_c3d0_adc;
                }
                // 0203c3d6: bl FUN_02032CE4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032ce4, thumb: true);
                ctx.R14 = 0x0203c3db;
                Recomp.PushActiveCall(0x0203c3da);
                // First matching code: FUN_02032CE4 is called with the same two arguments. Its
                // result goes into table slot index, so index 3 writes sp+0x10+12, which is
                // sp+0x1c.
                FUN_02032CE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c3da)) return;
            resume_0x0203c3da:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c3c0, 3, thumb: true);
                // 0203c3da: lsl r1, r4, #2
                ctx.R1 = ctx.R4 << 2;
                // 0203c3dc: str r0, [r6, r1]
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R0);
                // 0203c3de: b 0x0203c426
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c426, thumb: true);
                goto L_0203c426;
            // Second test: FUN_02032DFC is called again for the same index, and this time the
            // result is compared with 0x05000002.
            L_0203c3e0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c3e0, 3, thumb: true);
                // 0203c3e0: add r1, r4, #0
                uint shifterOperand_c400 = 0u;
                unchecked {
                    uint shifterOperand_c400_1 = ctx.R4;
                    uint shifterOperand_c400_2 = 0u;
                    uint shifterOperand_c400_adc = shifterOperand_c400_1 + shifterOperand_c400 + shifterOperand_c400_2;
                    ctx.N = (Int32)shifterOperand_c400_adc < 0;
                    ctx.Z = shifterOperand_c400_adc == 0u;
                    ctx.C = shifterOperand_c400_adc < shifterOperand_c400_1;
                    ctx.V = (Int32)((shifterOperand_c400_1 ^ shifterOperand_c400_adc) & (shifterOperand_c400_2 ^ shifterOperand_c400_adc)) < 0;
                    ctx.R1 = shifterOperand_c400_adc;
                }
                // 0203c3e2: bl FUN_02032DFC
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032dfc, thumb: true);
                ctx.R14 = 0x0203c3e7;
                Recomp.PushActiveCall(0x0203c3e6);
                FUN_02032DFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c3e6)) return;
            resume_0x0203c3e6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c3e0, 3, thumb: true);
                // 0203c3e6: ldr r1, [pc, #0x68]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203c450);
                ctx.R1 = 0x05000002u;
                // 0203c3e8: cmp r0, r1
                uint cmp_c3e8 = ctx.R0 - ctx.R1;
                ctx.Z = cmp_c3e8 == 0u;
                // 0203c3ea: bne 0x0203c404
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c404, thumb: true);
                    goto L_0203c404;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c3e0, 4, thumb: true);
                // 0203c3ec: mov r0, sp
                ctx.R0 = ctx.R13;
                // 0203c3ee: add r1, r4, #0
                uint shifterOperand_c412 = 0u;
                unchecked {
                    uint shifterOperand_c412_1 = ctx.R4;
                    uint shifterOperand_c412_2 = 0u;
                    uint shifterOperand_c412_adc = shifterOperand_c412_1 + shifterOperand_c412 + shifterOperand_c412_2;
                    ctx.N = (Int32)shifterOperand_c412_adc < 0;
                    ctx.Z = shifterOperand_c412_adc == 0u;
                    ctx.C = shifterOperand_c412_adc < shifterOperand_c412_1;
                    ctx.V = (Int32)((shifterOperand_c412_1 ^ shifterOperand_c412_adc) & (shifterOperand_c412_2 ^ shifterOperand_c412_adc)) < 0;
                    ctx.R1 = shifterOperand_c412_adc;
                }
                // 0203c3f0: bl FUN_02032D04
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, thumb: true);
                ctx.R14 = 0x0203c3f5;
                Recomp.PushActiveCall(0x0203c3f4);
                // Second matching code: FUN_02032D04 supplies the value, which is stored in the
                // same slot layout as the first path.
                FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c3f4)) return;
            resume_0x0203c3f4:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203c3e0, 6, thumb: true) + CPUTiming.FetchCycles(0x0203c400, 2, thumb: true);
                // 0203c3f4: lsl r1, r4, #2
                ctx.R1 = ctx.R4 << 2;
                // 0203c3f6: str r0, [r6, r1]
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R0);
                // 0203c3f8: add r0, r7, #0
                uint shifterOperand_c41c = 0u;
                // Builds the mask bit: 1 is shifted left by the index, cut to 16 bits by the shift
                // pair, then ORed into R5. Index 3 adds 0x0008. Index 16 or more shifts the bit
                // out, so R5 stays unchanged.
                unchecked {
                    uint shifterOperand_c41c_1 = ctx.R7;
                    uint shifterOperand_c41c_2 = 0u;
                    uint shifterOperand_c41c_adc = shifterOperand_c41c_1 + shifterOperand_c41c + shifterOperand_c41c_2;
                    ctx.C = shifterOperand_c41c_adc < shifterOperand_c41c_1;
                    ctx.R0 = shifterOperand_c41c_adc;
                }
                // 0203c3fa: lsl r0, r4
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 0xffu);
                // 0203c3fc: lsl r0, r0, #0x10
                ctx.R0 = unchecked((ctx.R0 << 16));
                // 0203c3fe: lsr r0, r0, #0x10
                ctx.R0 = unchecked((ctx.R0 >> 16));
                // 0203c400: orr r5, r0
                ctx.R5 = ctx.R5 | ctx.R0;
                // 0203c402: b 0x0203c426
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c426, thumb: true);
                // Both matching paths rejoin at the index step.
                goto L_0203c426;
            // Reached when neither code matched, and the walk stops here. R4 is reused as a
            // pointer to the buffer at sp+0x54, so the index is lost from this point on.
            L_0203c404:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c400, 5, thumb: true);
                // 0203c404: add r4, sp, #0x54
                ctx.R4 = ctx.R13 + 0x54u;
                // 0203c406: ldr r1, [pc, #0x4c]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203c454);
                ctx.R1 = 0x020fd9d4u;
                // 0203c408: add r0, r4, #0
                uint shifterOperand_c434 = 0u;
                unchecked {
                    uint shifterOperand_c434_1 = ctx.R4;
                    uint shifterOperand_c434_2 = 0u;
                    uint shifterOperand_c434_adc = shifterOperand_c434_1 + shifterOperand_c434 + shifterOperand_c434_2;
                    ctx.N = (Int32)shifterOperand_c434_adc < 0;
                    ctx.Z = shifterOperand_c434_adc == 0u;
                    ctx.C = shifterOperand_c434_adc < shifterOperand_c434_1;
                    ctx.V = (Int32)((shifterOperand_c434_1 ^ shifterOperand_c434_adc) & (shifterOperand_c434_2 ^ shifterOperand_c434_adc)) < 0;
                    ctx.R0 = shifterOperand_c434_adc;
                }
                // 0203c40a: bl FUN_0200FD34
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd34, thumb: true);
                ctx.R14 = 0x0203c40f;
                Recomp.PushActiveCall(0x0203c40e);
                // FUN_0200FD34 gets the buffer in R0 and the fixed address 0x020fd9d4 in R1.
                FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c40e)) return;
            resume_0x0203c40e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c400, 3, thumb: true);
                // 0203c40e: add r0, r4, #0
                uint shifterOperand_c438 = 0u;
                unchecked {
                    uint shifterOperand_c438_1 = ctx.R4;
                    uint shifterOperand_c438_2 = 0u;
                    uint shifterOperand_c438_adc = shifterOperand_c438_1 + shifterOperand_c438 + shifterOperand_c438_2;
                    ctx.N = (Int32)shifterOperand_c438_adc < 0;
                    ctx.Z = shifterOperand_c438_adc == 0u;
                    ctx.C = shifterOperand_c438_adc < shifterOperand_c438_1;
                    ctx.V = (Int32)((shifterOperand_c438_1 ^ shifterOperand_c438_adc) & (shifterOperand_c438_2 ^ shifterOperand_c438_adc)) < 0;
                    ctx.R0 = shifterOperand_c438_adc;
                }
                // 0203c410: bl FUN_0200FD20
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20, thumb: true);
                ctx.R14 = 0x0203c415;
                Recomp.PushActiveCall(0x0203c414);
                // FUN_0200FD20 is called on the buffer. Its R0 result is added to the buffer
                // address at the next step.
                FUN_0200FD20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c414)) return;
            resume_0x0203c414:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c400, 4, thumb: true);
                // 0203c414: ldr r1, [pc, #0x40]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203c458);
                ctx.R1 = 0x020fd9eau;
                // 0203c416: add r0, r4, r0
                uint r4_260 = ctx.R4;
                uint r0_278 = ctx.R0;
                // The register form of add sets all four flags. Carry is detected by unsigned
                // wrap, and overflow is detected when both operands differ in sign from the sum.
                // If FUN_0200FD20 returned 10, R0 becomes sp+0x5e.
                uint r0_279 = r4_260 + r0_278;
                ctx.N = (Int32)r0_279 < 0;
                ctx.Z = r0_279 == 0u;
                ctx.C = r0_279 < r4_260;
                ctx.V = (Int32)((r4_260 ^ r0_279) & (r0_278 ^ r0_279)) < 0;
                ctx.R0 = r0_279;
                // 0203c418: bl FUN_0200FBC4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4, thumb: true);
                ctx.R14 = 0x0203c41d;
                Recomp.PushActiveCall(0x0203c41c);
                // FUN_0200FBC4 gets that offset pointer and the fixed address 0x020fd9ea.
                FUN_0200FBC4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c41c)) return;
            resume_0x0203c41c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c400, 2, thumb: true) + CPUTiming.FetchCycles(0x0203c420, 2, thumb: true);
                // 0203c41c: ldr r0, [sp, #4]
                ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
                // 0203c41e: add r1, r4, #0
                uint shifterOperand_c444 = 0u;
                unchecked {
                    uint shifterOperand_c444_1 = ctx.R4;
                    uint shifterOperand_c444_2 = 0u;
                    uint shifterOperand_c444_adc = shifterOperand_c444_1 + shifterOperand_c444 + shifterOperand_c444_2;
                    ctx.N = (Int32)shifterOperand_c444_adc < 0;
                    ctx.Z = shifterOperand_c444_adc == 0u;
                    ctx.C = shifterOperand_c444_adc < shifterOperand_c444_1;
                    ctx.V = (Int32)((shifterOperand_c444_1 ^ shifterOperand_c444_adc) & (shifterOperand_c444_2 ^ shifterOperand_c444_adc)) < 0;
                    ctx.R1 = shifterOperand_c444_adc;
                }
                // 0203c420: bl FUN_020A5B64
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64, thumb: true);
                ctx.R14 = 0x0203c425;
                Recomp.PushActiveCall(0x0203c424);
                // FUN_020A5B64 gets the original argument reloaded from [sp+4] and the buffer
                // start in R1. The branch after it goes to the epilogue without setting R0, so
                // that callee's result becomes this function's return value.
                FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c424)) return;
            resume_0x0203c424:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c420, 1, thumb: true);
                // 0203c424: b 0x0203c448
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c448, thumb: true);
                goto L_0203c448;
            // The index grows only on the two matching paths; the other path never comes back to
            // the loop.
            L_0203c426:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c420, 1, thumb: true);
                // 0203c426: add r4, r4, #1
                ctx.R4 = ctx.R4 + 1u;
            // The bound is reloaded from [sp] and reduced by one on every pass. With count 4 the
            // bound is 3, so indices 0, 1 and 2 run, and then 3 < 3 ends the loop.
            L_0203c428:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c420, 4, thumb: true);
                // 0203c428: ldr r0, [sp]
                ctx.R0 = Loads.Word(ctx.R13);
                // 0203c42a: sub r0, #1
                ctx.R0 = ctx.R0 - 1u;
                // 0203c42c: cmp r4, r0
                uint cmp_r4 = ctx.R4;
                uint cmp_r0 = ctx.R0;
                uint cmp_result = cmp_r4 - cmp_r0;
                ctx.N = (Int32)cmp_result < 0;
                // blt reads only N and V, so only those two flags come from this compare.
                ctx.V = (Int32)((cmp_r4 ^ cmp_r0) & (cmp_r4 ^ cmp_result)) < 0;
                // 0203c42e: blt 0x0203c3c4
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c3c4, thumb: true);
                    goto L_0203c3c4;
                }
                // Loop finished: R0 points to the table, R1 = 0xFFFFFFFF (mvn of 0), R2 = 0 and R3
                // = the mask, all passed to FUN_0203C204.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c420, 7, thumb: true);
                // 0203c430: mov r1, #0
                ctx.R1 = 0u;
                // 0203c432: add r0, sp, #0x10
                ctx.R0 = ctx.R13 + 0x10u;
                // 0203c434: mvn r1, r1
                ctx.R1 = ~ctx.R1;
                // 0203c436: mov r2, #0
                ctx.R2 = 0u;
                // 0203c438: add r3, r5, #0
                uint shifterOperand_c466 = 0u;
                unchecked {
                    uint shifterOperand_c466_1 = ctx.R5;
                    uint shifterOperand_c466_2 = 0u;
                    uint shifterOperand_c466_adc = shifterOperand_c466_1 + shifterOperand_c466 + shifterOperand_c466_2;
                    ctx.N = (Int32)shifterOperand_c466_adc < 0;
                    ctx.Z = shifterOperand_c466_adc == 0u;
                    ctx.C = shifterOperand_c466_adc < shifterOperand_c466_1;
                    ctx.V = (Int32)((shifterOperand_c466_1 ^ shifterOperand_c466_adc) & (shifterOperand_c466_2 ^ shifterOperand_c466_adc)) < 0;
                    ctx.R3 = shifterOperand_c466_adc;
                }
                // 0203c43a: bl FUN_0203C204
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c204, thumb: true);
                ctx.R14 = 0x0203c43f;
                Recomp.PushActiveCall(0x0203c43e);
                FUN_0203C204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c43e)) return;
            resume_0x0203c43e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c420, 1, thumb: true) + CPUTiming.FetchCycles(0x0203c440, 3, thumb: true);
                // 0203c43e: add r1, r0, #0
                uint shifterOperand_c46a = 0u;
                unchecked {
                    uint shifterOperand_c46a_1 = ctx.R0;
                    uint shifterOperand_c46a_2 = 0u;
                    uint shifterOperand_c46a_adc = shifterOperand_c46a_1 + shifterOperand_c46a + shifterOperand_c46a_2;
                    ctx.N = (Int32)shifterOperand_c46a_adc < 0;
                    ctx.Z = shifterOperand_c46a_adc == 0u;
                    ctx.C = shifterOperand_c46a_adc < shifterOperand_c46a_1;
                    ctx.V = (Int32)((shifterOperand_c46a_1 ^ shifterOperand_c46a_adc) & (shifterOperand_c46a_2 ^ shifterOperand_c46a_adc)) < 0;
                    // The FUN_0203C204 result moves to R1, and R0 gets the original argument back
                    // from [sp+4] for FUN_020A4490.
                    ctx.R1 = shifterOperand_c46a_adc;
                }
                // 0203c440: ldr r0, [sp, #4]
                ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
                // 0203c442: bl FUN_020A4490
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490, thumb: true);
                ctx.R14 = 0x0203c447;
                Recomp.PushActiveCall(0x0203c446);
                FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203c446)) return;
            resume_0x0203c446:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203c440, 1, thumb: true);
                // 0203c446: mov r0, #1
                uint shifterOperand_c472 = 1u;
                // A completed walk returns 1 in R0. Because the move sets flags, N and Z end
                // clear.
                ctx.N = (Int32)shifterOperand_c472 < 0;
                ctx.Z = shifterOperand_c472 == 0u;
                ctx.R0 = shifterOperand_c472;
            // Shared epilogue for the completed walk and the early-exit path. It frees the 0x154
            // locals before the pop.
            L_0203c448:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203c440, 2, thumb: true);
                // 0203c448: add sp, #0x154
                ctx.R13 = ctx.R13 + 0x154u;
                // 0203c44a: pop {r4,r5,r6,r7,pc}
                uint r13_464 = ctx.R13;
                // Reads back the five slots the prologue wrote. The saved LR goes to a local so it
                // can be checked before control moves.
                ctx.R4 = Memory.Read32(r13_464 + 0x0u);
                ctx.R5 = Memory.Read32(r13_464 + 0x4u);
                ctx.R6 = Memory.Read32(r13_464 + 0x8u);
                ctx.R7 = Memory.Read32(r13_464 + 0xcu);
                uint r13_291 = Memory.Read32(r13_464 + 0x10u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_464, 5, false);
                ctx.R13 = r13_464 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r13_291, (r13_291 & 1u) != 0u);
                // An ordinary return to the caller's saved address skips all dispatch and only
                // restores the Thumb bit.
                if ((r13_291 & ~1u) == resume) goto L_exit;
                uint r13_175 = r13_291 & ~1u;
                // A popped address that names one of this function's labels re-enters the body
                // there. The labels are split at 0x0203c404 so that fewer addresses are tested.
                if (r13_175 <= 0x0203c404u) {
                    if (r13_175 == 0x0203c3c4u) goto L_0203c3c4;
                    if (r13_175 == 0x0203c3e0u) goto L_0203c3e0;
                    if (r13_175 == 0x0203c404u) goto L_0203c404;
                } else {
                    if (r13_175 == 0x0203c426u) goto L_0203c426;
                    if (r13_175 == 0x0203c428u) goto L_0203c428;
                    if (r13_175 == 0x0203c448u) goto L_0203c448;
                }
                // Any other address in 0x0203c3a2 to 0x0203c45b lies inside this body but has no
                // label to enter, so it raises a jump error that names the pop address.
                if (r13_175 - 0x0203c3a2u < 0xbau) {
                    throw Recomp.JumpError("FUN_0203C3A0", 0x0203c44a, r13_291);
                }
                // A target outside the body runs through IndirectJump. TailJump then gets the LR
                // held before that call and the caller's resume address.
                uint linkscratch = ctx.R14;
                Recomp.IndirectJump(ctx, r13_291);
                Recomp.TailJump(ctx, linkscratch, resume);
            // Sets CPSR bit 5, the Thumb bit, from bit 0 of the popped address, as an interworking
            // pop does. An odd target stays in Thumb state and an even one switches to ARM.
            L_exit:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r13_291 & 1u) << 5, 0xff);
            }
        }
    }
}
