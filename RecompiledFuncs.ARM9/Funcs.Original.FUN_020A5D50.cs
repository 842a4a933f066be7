/*
 * Runs a Thumb routine that takes a value in R0, a callable address in R1 and a second value in
 * R2, and leaves its result in R0. It saves R1–R7 and LR in a 32-byte frame and calls FUN_020A40B0
 * with R3 pointing at a zeroed frame slot. If that call yields zero, it returns at once with the
 * stack-top word. Otherwise it hands a two-byte 0xFAFA buffer to the function whose address
 * arrived in R1: a result of 2 leads to FUN_020A96C0 and a final 0 or 0xFFFFFFFF, and any other
 * result leads to FUN_020A5B64. Each exit pops the frame and checks the popped address against the
 * caller's LR, and pending resumes re-enter at the label after each call.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// The caller's R0, R1 and R2 are copied into R6, R5 and R7, which stay live across
            /// every call below; R4 carries the flag that the last exit turns into the result.
            /// </summary>
            public static void FUN_020A5D50(RecompContext ctx)
            {
                // Pool val = <none>
                Recomp.NoteEntry(0x020A5D50u);
                // The caller's return address with the Thumb bit cleared, for example R14 =
                // 0x02001235 gives 0x02001234. Each exit compares the popped PC with it, and a
                // match means a plain C# return is enough.
                uint RAR13 = ctx.R14 & 0xFFFFFFFEu;
                // prologue
        if (Recomp.HasPendingResume)
        {
            // Each resume address is the return site of a call or a jump target, so an interrupted
            // run re-enters just past the step it left from, skipping the prologue and frame
            // setup.
            if (Recomp.TakePendingResume(0x020A5D68u)) goto L0;
            if (Recomp.TakePendingResume(0x020A5D70u)) goto L1;
            if (Recomp.TakePendingResume(0x020A5D7Eu)) goto L2;
            if (Recomp.TakePendingResume(0x020A5D8Au)) goto L3;
            if (Recomp.TakePendingResume(0x020A5D8Cu)) goto L4;
            if (Recomp.TakePendingResume(0x020A5D9Au)) goto L5;
            if (Recomp.TakePendingResume(0x020A5DA0u)) goto L6;
        }
        Scheduler.Cycles += ((CPUTiming.FetchCycles(0x020A5D40u, /*cycles*/ 8, /*seq*/ true)) + (CPUTiming.FetchCycles(0x020A5D60u, /*cycles*/ 4, /*seq*/ true)));

                // Block pre-check: merged block body follows.
                Recomp.NoteBlock(ctx, 0x020A5D50u);
                // Service any event that became due (e.g. a DMA completing
                // during the last instruction).
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020A5D50u);

                /* stmdb r13!, {r1-r7, r14} */
                uint MEM0 = (uint)(ctx.R13);
                // The frame is 32 bytes: eight registers of 4 bytes each, with the lowest register
                // at the lowest address. For example, SP = 0x027E0000 puts R1 at 0x027DFFE0 and
                // R14 at 0x027DFFFC.
                uint RMEM0 = MEM0 - 0x20;
                Memory.Write32(RMEM0, ctx.R1);
                Memory.Write32(RMEM0 + 4, ctx.R2);
                Memory.Write32(RMEM0 + 8, ctx.R3);
                Memory.Write32(RMEM0 + 12, ctx.R4);
                Memory.Write32(RMEM0 + 16, ctx.R5);
                Memory.Write32(RMEM0 + 20, ctx.R6);
                Memory.Write32(RMEM0 + 24, ctx.R7);
                Memory.Write32(RMEM0 + 28, ctx.R14);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(RMEM0, /*count*/ 8, /*released*/ true));
                // SP is lowered only after all eight stores, so every store uses the pre-decrement
                // base as stmdb does.
                ctx.R13 = MEM0 - 0x20;

                /* mov r7, r2 */
                ctx.R7 = ctx.R2;

                /* mov r4, #0 */
                ctx.R4 = 0;

                /* mov r5, r1 */
                ctx.R5 = ctx.R1;

                /* mvn r1, #0 */
                ctx.R1 = ~(uint)(0);

                // Pool ldr hints: ctx.R2 <- 0x08000100 (ro=true)
                // Pool ldr hints: F0x020A5DA4=0x08000100 (ro=true), 
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5DA4u);
                /* ldr r2, =0x08000100 */
                ctx.R2 = 0x08000100u;

                /* add r3, r13, #8 */
                ctx.R3 = (ctx.R13 + 8);

                /* add r6, r0, #0 */
                uint RZ8 = ctx.R0;
                // Adding zero can't carry or overflow, so C and V always end clear, while N and Z
                // follow R0. For example, R0 = 0x80000000 sets N and clears Z.
                uint RZ9 = 0;
                uint RZ10 = (uint)((long)RZ8 + (long)RZ9);
                ctx.N = (int)RZ10 < 0;
                ctx.Z = RZ10 == 0;
                ctx.C = RZ10 < RZ8;
                ctx.V = (int)((RZ8 ^ RZ10) & (RZ9 ^ RZ10)) < 0;
                ctx.R6 = RZ10;

                /* str r4, [r13, #8] */
                Memory.Write32(ctx.R13 + 8, ctx.R4);

                /* str r1, [r13] */
                Memory.Write32(ctx.R13, ctx.R1);
                // At the call, R0 holds the caller's R0, R1 is all-ones, R2 is 0x08000100 and R3
                // is the address of the zeroed slot at SP+8. The slot at SP now holds all-ones in
                // place of the saved R1, so a later pop loads R1 from that slot.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A40B0u, /*released*/ true);
                // BL Thumb call to FUN_020A40B0 (0x020A40B0)
                ctx.R14 = 0x020A5D69u;
                // The return site is recorded around the call. If the callee unwinds and resuming
                // at 0x020A5D68 fails, the method returns with its frame still on the emulated
                // stack.
                Recomp.PushActiveCall(0x020A5D68u);
                Funcs.FUN_020A40B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5D68u))
                    return;

                L0:

                /* cmp r0, #0 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5D60u, /*cycles*/ 2, /*seq*/ true);
                // Comparing with zero always sets C and always clears V, and Z is set only when
                // FUN_020A40B0 returned 0.
                uint RZ11 = ctx.R0;
                uint RZ12 = 0;
                uint RZ13 = (uint)((long)RZ11 - (long)RZ12);
                ctx.N = (int)RZ13 < 0;
                ctx.Z = RZ13 == 0;
                ctx.C = RZ11 >= RZ12;
                ctx.V = (int)((RZ11 ^ RZ12) & (RZ11 ^ RZ13)) < 0;

                /* ldmeqia r13!, {r1-r7, pc} */
                if (!ctx.Z)
                {
                    // A nonzero result continues to the buffer step at L1, and a zero result falls
                    // through to the early exit.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5D70u, /*released*/ true);
                    goto L1;
                }

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5D60u, /*cycles*/ 2, /*seq*/ true);
                // R0 is read from the stack-top slot before the frame is popped from the same
                // address. That slot was filled with all-ones before the call.
                ctx.R0 = Loads.Word(ctx.R13);
                uint MEM1 = (uint)(ctx.R13);
                uint RMEM1 = MEM1;
                ctx.R1 = Memory.Read32(RMEM1);
                ctx.R2 = Memory.Read32(RMEM1 + 4);
                ctx.R3 = Memory.Read32(RMEM1 + 8);
                ctx.R4 = Memory.Read32(RMEM1 + 12);
                ctx.R5 = Memory.Read32(RMEM1 + 16);
                ctx.R6 = Memory.Read32(RMEM1 + 20);
                ctx.R7 = Memory.Read32(RMEM1 + 24);
                // The popped PC keeps its Thumb bit here; the bit is cleared only when it is
                // compared with RAR13 and the labels.
                uint RPC0 = Memory.Read32(RMEM1 + 28);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(RMEM1, /*count*/ 8, /*released*/ false));
                ctx.R13 = MEM1 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(RPC0, /*released*/ (RPC0 & 1) != 0);
                // Function tail return via link registers.
                if ((RPC0 & 0xFFFFFFFE) != RAR13)
                {
                    // Only the four label addresses of this method are mapped back into the
                    // method, so a return into the method's own body needs no outside dispatch.
                    switch (RPC0 & 0xFFFFFFFE)
                    {
                        case 0x020A5D70:
                            // Thumb jump -> 0x020A5D70
                            goto L1;
                        case 0x020A5D7E:
                            // Thumb jump -> 0x020A5D7E
                            goto L2;
                        case 0x020A5D8C:
                            // Thumb jump -> 0x020A5D8C
                            goto L4;
                        case 0x020A5DA0:
                            // Thumb jump -> 0x020A5DA0
                            goto L6;
                        default:
                            // The unsigned offset test covers 0x020A5D52 through 0x020A5DAF, since
                            // 0x52 + 94 = 0xB0; for example, 0x020A5D60 gives 14 and throws. The
                            // entry address 0x020A5D50 wraps to a huge offset and goes to the
                            // indirect jump.
                            if (((RPC0 & 0xFFFFFFFE) - 0x020A5D52) < 94) throw Recomp.JumpError(nameof(FUN_020A5D50), 0x020A5D6Eu, RPC0);
                            // R14 is captured before IndirectJump runs and is passed with RAR13 to
                            // TailJump.
                            var RT4 = ctx.R14;
                            Recomp.IndirectJump(ctx, RPC0);
                            Recomp.TailJump(ctx, RT4, RAR13);
                            break;
                    }
                }
                // Copies bit 0 of the return address into the CPSR T bit (0x20), so execution
                // resumes in the state the return address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20)) | ((RPC0 & 1) << 5), 0xFF);
                // Reached when the popped address equals the caller's LR, or when a tail jump
                // falls out of the default case.
                return;

                // L1 builds a two-byte buffer at SP+4 holding 0xFAFA, stored as a halfword.
                L1:

                /* ldr r1, =0xFAFA */
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x020A5D60u, /*cycles*/ 7, /*seq*/ true)) + (CPUTiming.ReadWordCycles(0x020A5DA8u));
                // Pool ldr hints: ctx.R1 <- 0x0000FAFA (ro=true)
                // Pool ldr hints: F0x020A5DA8=0x0000FAFA (ro=true), 
                ctx.R1 = 0x0000FAFAu;
                /* add r0, r13, #4 */
                ctx.R0 = ctx.R13 + 4;
                /* strh r1, [r0] */
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));

                /* add r0, r7, #0 */
                uint RZ14 = ctx.R7;
                // This add of zero updates only C and V, both left clear. N and Z come from the
                // mov of 2 just below.
                uint RZ15 = 0;
                uint RZ16 = (uint)((long)RZ14 + (long)RZ15);
                ctx.C = RZ16 < RZ14;
                ctx.V = (int)((RZ14 ^ RZ16) & (RZ15 ^ RZ16)) < 0;
                ctx.R0 = RZ16;

                /* add r1, r13, #4 */
                ctx.R1 = ctx.R13 + 4;

                /* mov r2, #2 */
                uint RZ17 = (uint)2;
                // The constant 2 leaves N and Z clear; it is the buffer length passed in R2.
                ctx.N = (int)RZ17 < 0;
                ctx.Z = RZ17 == 0;
                ctx.R2 = RZ17;

                /* blx r5 */
                uint RZ18 = ctx.R5;
                // R5 holds the caller's original R1, so that address is the function invoked, with
                // R0 = caller's R2, R1 = SP+4 and R2 = 2. Bit 0 of the address decides the
                // jump-cycle charge.
                ctx.R14 = 0x020A5D7Fu;
                Scheduler.Cycles += CPUTiming.JumpCycles(RZ18, /*released*/ (RZ18 & 1) != 0);
                ctx.R14 = 0x020A5D7Fu;
                Recomp.LookupFunc(RZ18)(ctx);
                // Unwinding out of the called function returns from this method unless execution
                // can resume at L2.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5D7Eu))
                    return;

                L2:

                /* cmp r0, #2 */
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x020A5D60u, /*cycles*/ 1, /*seq*/ true)) + (CPUTiming.FetchCycles(0x020A5D80u, /*cycles*/ 1, /*seq*/ true));
                // Only Z is updated here; N, C and V keep their values from the callee. A result
                // of exactly 2 branches to L4, and any other value goes to FUN_020A5B64.
                uint RZ19 = ctx.R0 - 2;
                ctx.Z = RZ19 == 0;

                /* beq */
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5D8Cu, /*released*/ true);
                    goto L4;
                }

                /* ldr r1, =0x02108EAC */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5D80u, /*cycles*/ 4, /*seq*/ true);
                // The pool word is charged as a read, but its value is used as a constant instead
                // of being loaded.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5DACu);
                // Pool ldr hints: ctx.R1 <- 0x02108EAC (ro=true)
                // Pool ldr hints: F0x020A5DAC=0x02108EAC (ro=true), 
                ctx.R1 = 0x02108EACu;

                /* add r0, r6, #0 */
                uint RZ20 = ctx.R6;
                // R0 = caller's R0 and R1 = 0x02108EAC are passed to FUN_020A5B64. Its R0 result
                // passes through the pop at L3 unchanged and becomes this method's result.
                uint RZ21 = 0;
                uint RZ22 = (uint)((long)RZ20 + (long)RZ21);
                ctx.N = (int)RZ22 < 0;
                ctx.Z = RZ22 == 0;
                ctx.C = RZ22 < RZ20;
                ctx.V = (int)((RZ20 ^ RZ22) & (RZ21 ^ RZ22)) < 0;
                ctx.R0 = RZ22;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, /*released*/ true);
                // BL Thumb call to FUN_020A5B64 (0x020A5B64)
                ctx.R14 = 0x020A5D8Bu;
                Recomp.PushActiveCall(0x020A5D8Au);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5D8Au))
                    return;

                // L3 is a resume target as well as the fall-through after FUN_020A5B64.
                L3:

                /* pop {r1-r7, pc} */
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5D80u, /*cycles*/ 1, /*seq*/ true);
                // This pop restores the same eight words as the first exit but leaves R0
                // untouched.
                uint RZ23 = ctx.R13;
                uint RZ24 = RZ23;
                ctx.R1 = Memory.Read32(RZ24);
                ctx.R2 = Memory.Read32(RZ24 + 4);
                ctx.R3 = Memory.Read32(RZ24 + 8);
                ctx.R4 = Memory.Read32(RZ24 + 12);
                ctx.R5 = Memory.Read32(RZ24 + 16);
                ctx.R6 = Memory.Read32(RZ24 + 20);
                ctx.R7 = Memory.Read32(RZ24 + 24);
                uint RPC1 = Memory.Read32(RZ24 + 28);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(RZ24, /*count*/ 8, /*released*/ false));
                ctx.R13 = RZ23 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(RPC1, /*released*/ (RPC1 & 1) != 0);
                // Function tail return via link registers.
                if ((RPC1 & 0xFFFFFFFE) != RAR13)
                {
                    switch (RPC1 & 0xFFFFFFFE)
                    {
                        case 0x020A5D70:
                            // Thumb jump -> 0x020A5D70
                            goto L1;
                        case 0x020A5D7E:
                            // Thumb jump -> 0x020A5D7E
                            goto L2;
                        case 0x020A5D8C:
                            // Thumb jump -> 0x020A5D8C
                            goto L4;
                        case 0x020A5DA0:
                            // Thumb jump -> 0x020A5DA0
                            goto L6;
                        default:
                            // The same in-method range test as the first exit, here reporting
                            // 0x020A5D8A as the jump site.
                            if (((RPC1 & 0xFFFFFFFE) - 0x020A5D52) < 94) throw Recomp.JumpError(nameof(FUN_020A5D50), 0x020A5D8Au, RPC1);
                            var RT5 = ctx.R14;
                            Recomp.IndirectJump(ctx, RPC1);
                            Recomp.TailJump(ctx, RT5, RAR13);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20)) | ((RPC1 & 1) << 5), 0xFF);
                return;

                // L4 is reached when the supplied function returned 2.
                L4:

                /* ldr r0, [r13, #8] */
                /* ldr r0, [r0, #4] */
                /* mov r1, r6 */

                /* mov r2, r7 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5D80u, /*cycles*/ 7, /*seq*/ true);
                // The slot at SP+8 was zeroed before the first call and its address passed in R3.
                // Here it is read as a pointer, and the word at offset 4 from it goes to R0.
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R1 = ctx.R6;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                // R1 = caller's R0, R2 = caller's R2 and R3 = the function address from the
                // caller's R1, so FUN_020A96C0 receives all three original inputs.
                ctx.R2 = ctx.R7;

                /* add r3, r5, #0 */
                uint RZ25 = ctx.R5;
                uint RZ26 = 0;
                uint RZ27 = (uint)((long)RZ25 + (long)RZ26);
                ctx.N = (int)RZ27 < 0;
                ctx.Z = RZ27 == 0;
                ctx.C = RZ27 < RZ25;
                ctx.V = (int)((RZ25 ^ RZ27) & (RZ26 ^ RZ27)) < 0;
                ctx.R3 = RZ27;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A96C0u, /*released*/ true);
                // BL Thumb call to FUN_020A96C0 (0x020A96C0)
                ctx.R14 = 0x020A5D9Bu;
                Recomp.PushActiveCall(0x020A5D9Au);
                Funcs.FUN_020A96C0(ctx);
                Recomp.PopActiveCall();
                // Unwinding out of FUN_020A96C0 returns from this method unless execution can
                // resume at L5.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5D9Au))
                    return;

                L5:

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5D80u, /*cycles*/ 2, /*seq*/ true);
                uint RZ28 = ctx.R0;

                /* cmp r0, #0 */

                /* movne r4, #1 */
                ctx.Z = RZ28 == 0;
                // A nonzero result skips to L6 with R4 still 0. A zero result falls through and
                // sets R4 to 1.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5DA0u, /*released*/ true);
                    goto L6;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5D80u, /*cycles*/ 1, /*seq*/ true);
                ctx.R4 = 1;

                // L6 is also entered directly by a resume or a switch jump, and then R4 is
                // whatever the context holds.
                L6:

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5DA0u, /*cycles*/ 2, /*seq*/ true);
                uint RZ29 = ctx.R4;

                /* rsb r0, r4, #0 */

                /* pop {r1-r7, pc} */
                uint RZ30 = 0;
                // rsb gives R0 = 0 − R4. With R4 = 0, R0 is 0 and Z and C are set; with R4 = 1, R0
                // is 0xFFFFFFFF, N is set and C is clear.
                uint RZ31 = (uint)((long)RZ30 - (long)RZ29);
                ctx.N = (int)RZ31 < 0;
                ctx.Z = RZ31 == 0;
                ctx.C = RZ30 >= (ulong)(RZ29);
                ctx.V = (int)((RZ30 ^ RZ29) & (RZ30 ^ RZ31)) < 0;
                ctx.R0 = RZ31;
                // R0 is computed before the pop, and the pop loads only R1–R7 and PC, so the 0 or
                // 0xFFFFFFFF survives to the caller.
                uint MEM2 = (uint)(ctx.R13);
                uint RMEM2 = MEM2;
                ctx.R1 = Memory.Read32(RMEM2);
                ctx.R2 = Memory.Read32(RMEM2 + 4);
                ctx.R3 = Memory.Read32(RMEM2 + 8);
                ctx.R4 = Memory.Read32(RMEM2 + 12);
                ctx.R5 = Memory.Read32(RMEM2 + 16);
                ctx.R6 = Memory.Read32(RMEM2 + 20);
                ctx.R7 = Memory.Read32(RMEM2 + 24);
                uint RPC2 = Memory.Read32(RMEM2 + 28);
                Scheduler.Cycles -= (CPUTiming.SequentialSaving(RMEM2, /*count*/ 8, /*released*/ false));
                ctx.R13 = MEM2 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(RPC2, /*released*/ (RPC2 & 1) != 0);
                // Function tail return via link registers.
                if ((RPC2 & 0xFFFFFFFE) != RAR13)
                {
                    switch (RPC2 & 0xFFFFFFFE)
                    {
                        case 0x020A5D70:
                            // Thumb jump -> 0x020A5D70
                            goto L1;
                        case 0x020A5D7E:
                            // Thumb jump -> 0x020A5D7E
                            goto L2;
                        case 0x020A5D8C:
                            // Thumb jump -> 0x020A5D8C
                            goto L4;
                        case 0x020A5DA0:
                            // Thumb jump -> 0x020A5DA0
                            goto L6;
                        default:
                            // The same in-method range test, here reporting 0x020A5DA2 as the jump
                            // site.
                            if (((RPC2 & 0xFFFFFFFE) - 0x020A5D52) < 94) throw Recomp.JumpError(nameof(FUN_020A5D50), 0x020A5DA2u, RPC2);
                            var RT6 = ctx.R14;
                            Recomp.IndirectJump(ctx, RPC2);
                            Recomp.TailJump(ctx, RT6, RAR13);
                            break;
                    }
                }
                // Bit 0 of the popped address is copied into the CPSR T bit (0x20), so the caller
                // resumes in Thumb or ARM state as that bit encodes.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(0x20)) | ((RPC2 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
