/*
 * Runs a fixed series of calls on the value passed in R0, which R5 keeps for every call, and
 * returns either a word read through a stack slot or 0. The six-word frame saves R3–R7 and the
 * return address. Its bottom word also serves as an out-slot: it is zeroed, passed by address to
 * FUN_020A52C4, and then read as a pointer whose word at offset 16 is the result. Three checks
 * send a negative result to the L_020B0930 path, which calls FUN_020A5334 with R5 and
 * FUN_020A532C's result (kept in R7) and returns 0. Each call is followed by a label, so a pending
 * resume can re-enter right after that call.
 */
using System;
using System.Runtime;
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in R0 and R1 and the result leaves in R0. R14 holds the return address,
        /// and its bit 0 selects Thumb state on return.
        /// </summary>
        public static void FUN_020B08B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B08B4);
            // __RET is the caller's return address with the Thumb bit cleared. Each epilogue
            // compares the popped address against it to tell a plain return from a jump elsewhere.
            var __RET = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the first return point that TakePendingResume accepts
            // skips the prologue and continues just after the matching call. If none matches,
            // execution falls through and runs from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B08BE))
                    goto L_020B08BE;
                if (Recomp.TakePendingResume(0x020B08C6))
                    goto L_020B08C6;
                if (Recomp.TakePendingResume(0x020B08D2))
                    goto L_020B08D2;
                if (Recomp.TakePendingResume(0x020B08E0))
                    goto L_020B08E0;
                if (Recomp.TakePendingResume(0x020B08EC))
                    goto L_020B08EC;
                if (Recomp.TakePendingResume(0x020B08F4))
                    goto L_020B08F4;
                if (Recomp.TakePendingResume(0x020B08FC))
                    goto L_020B08FC;
                if (Recomp.TakePendingResume(0x020B090C))
                    goto L_020B090C;
                if (Recomp.TakePendingResume(0x020B091E))
                    goto L_020B091E;
                if (Recomp.TakePendingResume(0x020B092A))
                    goto L_020B092A;
                if (Recomp.TakePendingResume(0x020B0930))
                    goto L_020B0930;
                if (Recomp.TakePendingResume(0x020B0938))
                    goto L_020B0938;
            }
            // This block's cycles are charged before the event check, so the comparison with
            // NextEvent already includes its cost.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B08A0, 5, true);
            Recomp.NoteBlock(ctx, 0x020B08B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B08B4); }
            var r13_23 = ctx.R13;
            // Reserves 0x18 bytes, six words: R3 through R7 at offsets 0–16 and R14 at offset 20.
            // Both epilogues read them back in the same layout.
            var r13_24 = r13_23 - 0x18u;
            Memory.Write32(r13_24 + 0, ctx.R3);
            Memory.Write32(r13_24 + 4, ctx.R4);
            Memory.Write32(r13_24 + 8, ctx.R5);
            Memory.Write32(r13_24 + 12, ctx.R6);
            Memory.Write32(r13_24 + 16, ctx.R7);
            Memory.Write32(r13_24 + 20, ctx.R14);
            // Subtracts CPUTiming's saving for six consecutive words starting at the new stack
            // pointer, after charging nothing per store here.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_24, 6, true);
            var value1 = r13_24;
            ctx.R13 = value1;
            // R5 keeps the first argument for every later call. R6 keeps the second argument until
            // FUN_020A4490 needs it.
            ctx.R5 = ctx.R0;
            var value = ctx.R1;
            var value2 = 0u;
            var __ir0_291 = value + value2;
            // Adding zero leaves the value unchanged, so C and V always end false here and only N
            // and Z reflect the value. The same pattern sets up arguments before the later calls.
            ctx.N = (__ir0_291 & 0x80000000u) != 0U;
            ctx.Z = (__ir0_291) == 0U;
            ctx.C = __ir0_291 < value;
            ctx.V = (int)((value ^ __ir0_291) & (value2 ^ __ir0_291)) < 0;
            ctx.R6 = __ir0_291;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            // The return address has bit 0 set (0x020B08BE + 1) to mark Thumb. The active-call
            // record and the resume label use the even address.
            ctx.R14 = 0x020B08BFu;
            Recomp.PushActiveCall(0x020B08BEu);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // During unwinding, execution continues only if TryResumeAt accepts this return point.
            // Otherwise the method returns at once, leaving the rest undone, including the
            // epilogue that restores R13.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B08BEu)) return;
        L_020B08BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B08A0, 1, true) + CPUTiming.FetchCycles(0x020B08C0, 3, true);
            // R7 keeps FUN_020A532C's result. Only the failure path at L_020B0930 reads it.
            ctx.R7 = ctx.R0;
            var value3 = ctx.R5;
            var value4 = 0u;
            var __ir0_310 = value3 + value4;
            ctx.N = (__ir0_310 & 0x80000000u) != 0U;
            ctx.Z = (__ir0_310) == 0U;
            ctx.C = __ir0_310 < value3;
            ctx.V = (int)((value3 ^ __ir0_310) & (value4 ^ __ir0_310)) < 0;
            ctx.R0 = __ir0_310;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4F60u, true);
            ctx.R14 = 0x020B08C7u;
            Recomp.PushActiveCall(0x020B08C6u);
            Funcs.FUN_020A4F60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B08C6u)) return;
        L_020B08C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B08C0, 6, true);
            ctx.R2 = 0u; // mov r2, #0
            // The constant is charged as a word read from 0x020B093C, so loading it costs a memory
            // access.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B093C);
            ctx.R1 = 0x0210A832u;
            var value5 = ctx.R5;
            var value6 = 0u;
            var __ir0_332 = value5 + value6;
            ctx.C = __ir0_332 < value5;
            ctx.V = (int)((value5 ^ __ir0_332) & (value6 ^ __ir0_332)) < 0;
            ctx.R0 = __ir0_332;
            // Bitwise NOT of 0 gives R2 = 0xFFFFFFFF as the third argument, alongside R1 =
            // 0x0210A832 and R0 = R5.
            var value7 = ~ctx.R2;
            ctx.N = (value7 & 0x80000000u) != 0U;
            ctx.Z = (value7) == 0U;
            ctx.R2 = value7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458u, true);
            ctx.R14 = 0x020B08D3u;
            Recomp.PushActiveCall(0x020B08D2u);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B08D2u)) return;
        L_020B08D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B08C0, 7, true);
            ctx.R1 = 0u; // mov r1, #0
            ctx.R1 = ~ctx.R1;
            // Worked example: R1 = ~0 = 0xFFFFFFFF, so R4 = 0xFFFFFFFE. R4 becomes the second
            // argument to FUN_020A5858 and to both calls of FUN_020A53CC.
            ctx.R4 = ctx.R1 - 1u; // sub r4, r1, #1
            ctx.R0 = ctx.R5;
            var value8 = ctx.R4;
            var value9 = 0u;
            var __ir0_352 = value8 + value9;
            ctx.N = (__ir0_352 & 0x80000000u) != 0U;
            ctx.Z = (__ir0_352) == 0U;
            ctx.C = __ir0_352 < value8;
            ctx.V = (int)((value8 ^ __ir0_352) & (value9 ^ __ir0_352)) < 0;
            ctx.R1 = __ir0_352;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5858u, true);
            ctx.R14 = 0x020B08E1u;
            Recomp.PushActiveCall(0x020B08E0u);
            Funcs.FUN_020A5858(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B08E0u)) return;
        L_020B08E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B08E0, 2, true);
            var value10 = ctx.R0;
            // This compares R0 with zero. V comes out false because R0 ^ R0 is 0, so the signed
            // less-than branch below (N != V) is taken exactly when bit 31 of R0 is set. For
            // example, R0 = 0xFFFFFFFF (-1) goes to L_020B0930, while R0 = 0 or 5 continues.
            var __ir0_373 = value10 - 0u;
            ctx.N = (__ir0_373 & 0x80000000u) != 0U;
            ctx.V = (int)((value10 ^ 0u) & (value10 ^ __ir0_373)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0930u, true);
                goto L_020B0930;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B08E0, 4, true);
            ctx.R0 = ctx.R5;
            var value11 = ctx.R4;
            var value12 = 0u;
            var __ir0_385 = value11 + value12;
            ctx.N = (__ir0_385 & 0x80000000u) != 0U;
            ctx.Z = (__ir0_385) == 0U;
            ctx.C = __ir0_385 < value11;
            ctx.V = (int)((value11 ^ __ir0_385) & (value12 ^ __ir0_385)) < 0;
            ctx.R1 = __ir0_385;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53CCu, true);
            ctx.R14 = 0x020B08EDu;
            Recomp.PushActiveCall(0x020B08ECu);
            Funcs.FUN_020A53CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B08ECu)) return;
        L_020B08EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B08E0, 4, true);
            var value13 = ctx.R5;
            var value14 = 0u;
            var __ir0_397 = value13 + value14;
            ctx.C = __ir0_397 < value13;
            ctx.V = (int)((value13 ^ __ir0_397) & (value14 ^ __ir0_397)) < 0;
            ctx.R0 = __ir0_397;
            // FUN_020A5000 gets R5 and 1.
            var value15 = 1u;
            ctx.N = (value15 & 0x80000000u) != 0U;
            ctx.Z = (value15) == 0U;
            ctx.R1 = value15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5000u, true);
            ctx.R14 = 0x020B08F5u;
            Recomp.PushActiveCall(0x020B08F4u);
            Funcs.FUN_020A5000(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B08F4u)) return;
        L_020B08F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B08E0, 4, true);
            ctx.R0 = ctx.R5;
            // The second argument, saved in R6 at entry, is passed here.
            var value16 = ctx.R6;
            var value17 = 0u;
            var __ir0_411 = value16 + value17;
            ctx.N = (__ir0_411 & 0x80000000u) != 0U;
            ctx.Z = (__ir0_411) == 0U;
            ctx.C = __ir0_411 < value16;
            ctx.V = (int)((value16 ^ __ir0_411) & (value17 ^ __ir0_411)) < 0;
            ctx.R1 = __ir0_411;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490u, true);
            ctx.R14 = 0x020B08FDu;
            Recomp.PushActiveCall(0x020B08FCu);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B08FCu)) return;
        L_020B08FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B08E0, 2, true) + CPUTiming.FetchCycles(0x020B0900, 6, true);
            ctx.R0 = 0u; // mov r0, #0
            // Zeroes the frame's bottom word, the slot that held R3. Its address later goes to
            // FUN_020A52C4, and whatever it holds at the end is what the epilogue restores into
            // R3.
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            var value18 = ctx.R5;
            var value19 = 0u;
            var __ir0_436 = value18 + value19;
            ctx.C = __ir0_436 < value18;
            ctx.V = (int)((value18 ^ __ir0_436) & (value19 ^ __ir0_436)) < 0;
            ctx.R0 = __ir0_436;
            // FUN_020A5BA0 gets R5, 2, 1 and 0. A negative result goes to the failure path by the
            // same sign test as before.
            ctx.R1 = 2u; // mov r1, #2
            ctx.R2 = 1u; // mov r2, #1
            var value20 = 0u;
            ctx.N = (value20 & 0x80000000u) != 0U;
            ctx.Z = (value20) == 0U;
            ctx.R3 = value20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5BA0u, true);
            ctx.R14 = 0x020B090Du;
            Recomp.PushActiveCall(0x020B090Cu);
            Funcs.FUN_020A5BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B090Cu)) return;
        L_020B090C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0900, 2, true);
            var value21 = ctx.R0;
            var __ir0_467 = value21 - 0u;
            ctx.N = (__ir0_467 & 0x80000000u) != 0U;
            ctx.V = (int)((value21 ^ 0u) & (value21 ^ __ir0_467)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0930u, true);
                goto L_020B0930;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0900, 7, true);
            ctx.R1 = 0u; // mov r1, #0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0940);
            // Arguments are R0 = R5, R1 = ~0 = 0xFFFFFFFF, R2 = the stack pointer (the address of
            // the zeroed slot) and R3 = the word 0x80000002.
            ctx.R3 = 0x80000002u;
            var value22 = ctx.R5;
            var value23 = 0u;
            var __ir0_487 = value22 + value23;
            ctx.C = __ir0_487 < value22;
            ctx.V = (int)((value22 ^ __ir0_487) & (value23 ^ __ir0_487)) < 0;
            ctx.R0 = __ir0_487;
            var value24 = ~ctx.R1;
            ctx.N = (value24 & 0x80000000u) != 0U;
            ctx.Z = (value24) == 0U;
            ctx.R1 = value24;
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A52C4u, true);
            ctx.R14 = 0x020B091Fu;
            Recomp.PushActiveCall(0x020B091Eu);
            Funcs.FUN_020A52C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B091Eu)) return;
        L_020B091E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0900, 1, true) + CPUTiming.FetchCycles(0x020B0920, 1, true);
            var value25 = ctx.R0;
            var __ir0_506 = value25 - 0u; // cmp r0, #0
            ctx.N = (__ir0_506 & 0x80000000u) != 0U;
            ctx.V = (int)((value25 ^ 0u) & (value25 ^ __ir0_506)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0930u, true);
                goto L_020B0930;
            }
            // All three sign checks passed, so FUN_020A53CC runs again with R5 and 0xFFFFFFFE
            // before the result is read.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0920, 4, true);
            ctx.R0 = ctx.R5;
            var value26 = ctx.R4;
            var value27 = 0u;
            var __ir0_512 = value26 + value27;
            ctx.N = (__ir0_512 & 0x80000000u) != 0U;
            ctx.Z = (__ir0_512) == 0U;
            ctx.C = __ir0_512 < value26;
            ctx.V = (int)((value26 ^ __ir0_512) & (value27 ^ __ir0_512)) < 0;
            ctx.R1 = __ir0_512;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53CCu, true);
            ctx.R14 = 0x020B092Bu;
            Recomp.PushActiveCall(0x020B092Au);
            Funcs.FUN_020A53CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B092Au)) return;
        L_020B092A:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B0920, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0); // ldr r0, [sp]
            // The word left in the stack slot is used as a base address, and the word at offset 16
            // from it becomes the return value.
            ctx.R0 = Loads.Word(ctx.R0 + 16); // ldr r0, [r0, #16]
            var r13_514 = ctx.R13;
            var r13_515 = r13_514;
            ctx.R3 = Memory.Read32(r13_515 + 0);
            ctx.R4 = Memory.Read32(r13_515 + 4);
            ctx.R5 = Memory.Read32(r13_515 + 8);
            ctx.R6 = Memory.Read32(r13_515 + 12);
            ctx.R7 = Memory.Read32(r13_515 + 16);
            // value28 is the saved return address. R13 is raised by 0x18 only after all six reads,
            // which undoes the prologue.
            var value28 = Memory.Read32(r13_515 + 20);
            // Takes back CPUTiming's saving for six consecutive reads, mirroring the prologue's
            // six writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_515, 6, false);
            var value29 = r13_514 + 0x18u;
            ctx.R13 = value29;
            Scheduler.Cycles += CPUTiming.JumpCycles(value28, (value28 & 1u) != 0u);
            // A popped address equal to __RET is a plain return and skips this block. Any other
            // address is checked against this function's own range before leaving.
            if ((value28 & 0xFFFFFFFEu) != __RET)
            {
                if ((value28 & 0xFFFFFFFEu) == 0x020B0930u) goto L_020B0930;
                // Worked example: 0x020B08B6 + 0x8E = 0x020B0944, so any address from 0x020B08B6
                // to 0x020B0943 other than 0x020B0930 throws. Addresses below 0x020B08B6 wrap to
                // large unsigned values, fail the test and are dispatched.
                if ((value28 & 0xFFFFFFFEu) - 0x020B08B6u < 0x8Eu) throw Recomp.JumpError("FUN_020B08B4", 0x020B092Eu, value28);
                var terminateTarget = ctx.R14;
                // terminateTarget captures R14 before IndirectJump runs, and TailJump receives it
                // together with __RET.
                Recomp.IndirectJump(ctx, value28);
                Recomp.TailJump(ctx, terminateTarget, __RET);
            }
            // Rewrites CPSR bit 5 (0x20, the Thumb bit) from the return address's low bit and keeps
            // the other bits.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((value28 & 1u) << 5), 0xFF);

            return;

        L_020B0930:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0920, 4, true);
            // On the failure path, FUN_020A5334 gets R5 and R7, the value FUN_020A532C returned at
            // the start.
            ctx.R0 = ctx.R5;
            var value30 = ctx.R7;
            var value31 = 0u;
            var __ir0_521 = value30 + value31;
            ctx.N = (__ir0_521 & 0x80000000u) != 0U;
            ctx.Z = (__ir0_521) == 0U;
            ctx.C = __ir0_521 < value30;
            ctx.V = (int)((value30 ^ __ir0_521) & (value31 ^ __ir0_521)) < 0;
            ctx.R1 = __ir0_521;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5334u, true);
            ctx.R14 = 0x020B0939u;
            Recomp.PushActiveCall(0x020B0938u);
            Funcs.FUN_020A5334(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0938u)) return;
        L_020B0938:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B0920, 2, true);
            var value32 = 0u;
            // Returning 0 clears N and sets Z, as a flag-setting move of zero does.
            ctx.N = (0 & 0x80000000u) != 0U;
            ctx.Z = (0) == 0U;
            ctx.R0 = value32;
            var r13_587 = ctx.R13;
            var r13_588 = r13_587;
            ctx.R3 = Memory.Read32(r13_588 + 0);
            ctx.R4 = Memory.Read32(r13_588 + 4);
            ctx.R5 = Memory.Read32(r13_588 + 8);
            ctx.R6 = Memory.Read32(r13_588 + 12);
            ctx.R7 = Memory.Read32(r13_588 + 16);
            var value33 = Memory.Read32(r13_588 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_588, 6, false);
            var value34 = r13_587 + 0x18u;
            ctx.R13 = value34;
            Scheduler.Cycles += CPUTiming.JumpCycles(value33, (value33 & 1u) != 0u);
            // Same dispatch as the first epilogue, with 0x020B093A reported as the site if an
            // in-range address throws.
            if ((value33 & 0xFFFFFFFEu) != __RET)
            {
                if ((value33 & 0xFFFFFFFEu) == 0x020B0930u) goto L_020B0930;
                if ((value33 & 0xFFFFFFFEu) - 0x020B08B6u < 0x8Eu) throw Recomp.JumpError("FUN_020B08B4", 0x020B093Au, value33);
                var terminateTarget = ctx.R14;
                Recomp.IndirectJump(ctx, value33);
                Recomp.TailJump(ctx, terminateTarget, __RET);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((value33 & 1u) << 5), 0xFF);

            return;
        }
    }
}
