/*
 * Two ARM9 routines run as C# against a shared RecompContext. Each saves r3, r4, r5 and the return
 * address in a 16-byte stack frame, keeps its incoming r0 pointer in r4 and stores a fixed word at
 * that pointer. Each then makes a fixed series of calls to FUN_020D0924 and FUN_020D0038 with
 * small numeric arguments, partly inside a counted loop, and finally calls FUN_020CF3B4 (and, in
 * FUN_020B8100, FUN_0205799C) on the same pointer, returning it in r0. Every step adds cycles to
 * NTRModern.ARM9.Scheduler.Cycles, and at block starts pending scheduler events run once Cycles
 * reaches NextEvent. Each call is bracketed by PushActiveCall/PopActiveCall and followed by an
 * unwinding check, and both entry points accept a pending resume that jumps straight to the code
 * after a given call. On exit the popped return address decides between a normal return, a jump
 * back into the body, an error, or an indirect tail jump.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes a pointer in r0 and writes 0x0210bfe4 to its first word. It calls FUN_020D0924
        /// with r1 = 3 and then FUN_020D0038. Then, for r5 = 0, 1 and 2, it calls FUN_020D0924 with
        /// r1 = r5 + 14, r5 + 17 and r5 + 23, each followed by FUN_020D0038. It ends with
        /// FUN_020CF3B4 on the pointer and returns the pointer in r0. The loop reads r4 and r5
        /// after every call, so it depends on the callees leaving them unchanged.
        /// </summary>
        public static void FUN_020B80AC(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(34308268);
            // Entry return address with bit 0, the Thumb flag, cleared. The epilogue compares the
            // popped return address against it to tell a plain return from any other jump.
            var lr_0x020b80ac = ctx.R14 & 0xfffffffeu;
            // Each resume key is the decimal form of a return address pushed before one of the
            // calls below. For example, 34308282 is 0x020b80ba, the address pushed for the first
            // FUN_020D0924 call, so execution re-enters just after that call. 34308288
            // (0x020b80c0) re-enters at the loop head. If no key matches, the body runs from the
            // top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308282)) goto L_0x020b805a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308286)) goto L_0x020b805e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308288)) goto L_0x020b8060;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308298)) goto L_0x020b806a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308302)) goto L_0x020b806e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308312)) goto L_0x020b8078;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308316)) goto L_0x020b807c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308326)) goto L_0x020b8086;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308330)) goto L_0x020b808a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308342)) goto L_0x020b8096;
            }
            // Charges the fetch cost of the opening block before any work. NoteBlock then records
            // the block, and if the cycle count has reached the scheduler's next event,
            // HandleEvents runs before the block's effects.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b80a0, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020b80ac);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020b80ac);
            // Pushes r3, r4, r5 and r14 into a 16-byte frame below the current stack pointer,
            // lowest register at the lowest address. The epilogue reads them back at the same
            // offsets 0, 4, 8 and 12, and r13 is lowered only after all four stores.
            var var_r13_13 = ctx.R13;
            var var_r13_14 = var_r13_13 - 0x10u;
            NTRModern.ARM9.Memory.Write32(var_r13_14, ctx.R3);
            NTRModern.ARM9.Memory.Write32(var_r13_14 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(var_r13_14 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(var_r13_14 + 12, ctx.R14);
            // The four stores form one burst, so SequentialSaving's result is taken off the cycle
            // count rather than added.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(var_r13_14, 4, true);
            ctx.R13 = var_r13_13 - 0x10u;
            // Charges the literal-word read that supplies the constant loaded into r1 next.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020b80fc);
            ctx.R1 = 0x0210bfe4;
            // Adding 0 reproduces a flag-setting move of r0 into r4. C and V come out false for
            // every input, since x + 0 never wraps and both XOR terms of the overflow test are
            // zero.
            var var_R0_R4_R13_8 = ctx.R0;
            var var_R0_R4_R13_9 = 0u;
            var var_R0_R4_R13_10 = var_R0_R4_R13_8 + var_R0_R4_R13_9;
            ctx.C = var_R0_R4_R13_10 < var_R0_R4_R13_8;
            ctx.V = int.CreateTruncating((var_R0_R4_R13_8 ^ var_R0_R4_R13_10) & (var_R0_R4_R13_9 ^ var_R0_R4_R13_10)) < 0;
            ctx.R4 = var_R0_R4_R13_10;
            // Stores the constant into the first word at the incoming pointer. r4 keeps that
            // pointer for every later call and is the value returned in r0.
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
            // Loads 3 as the second argument; as a flag-setting move it leaves N and Z both false
            // here.
            var var_R1_R13_58 = 3u;
            ctx.N = int.CreateTruncating(var_R1_R13_58) < 0;
            ctx.Z = var_R1_R13_58 == 0;
            ctx.R1 = var_R1_R13_58;
            // Each call follows the same pattern. It charges jump cycles, sets r14 to the return
            // address with bit 0 set so the return lands in Thumb state, records the even
            // call-site address with PushActiveCall, runs the callee, and pops the record.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0924, true);
            ctx.R14 = 0x020b80bb;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b80ba);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left an unwind in progress, TryResumeAt is asked about this call's
            // return address (34308282 = 0x020b80ba). A false result returns at once, skipping the
            // rest of the body including the epilogue; a true one falls through to the code after
            // the call.
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308282)) return;
            }
            // FUN_020D0038 is called with whatever registers the previous call left, as no
            // argument is set up here.
            L_0x020b805a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308256, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0038, true);
            ctx.R14 = 0x020b80bf;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b80be);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308286)) return;
            }
            // Reached either by resume after the first FUN_020D0038 call or by fall-through, and
            // clears the loop counter.
            L_0x020b805e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308256, 1, true);
            // The loop below runs for r5 = 0, 1 and 2.
            ctx.R5 = 0;
            // Loop head and block boundary, so the event check runs once per pass. The epilogue
            // also jumps here when the popped return address is 0x020b80c0.
            L_0x020b8060:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b80c0, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020b80c0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020b80c0);
            // r0 is reloaded from r4 before each FUN_020D0924 call because earlier callees may
            // have changed it. r1 = r5 + 14 gives 14, 15 and 16 across the passes. The loop test
            // below recomputes N and V before reading them.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            var var_R1 = ctx.R1;
            var var_R1_R13_1 = 0xeu;
            var var_R1_R13_2 = var_R1 + var_R1_R13_1;
            ctx.N = int.CreateTruncating(var_R1_R13_2) < 0;
            ctx.Z = var_R1_R13_2 == 0;
            ctx.C = var_R1_R13_2 < var_R1;
            ctx.V = int.CreateTruncating((var_R1 ^ var_R1_R13_2) & (var_R1_R13_1 ^ var_R1_R13_2)) < 0;
            ctx.R1 = var_R1_R13_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0924, true);
            ctx.R14 = 0x020b80cb;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b80ca);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308298)) return;
            }
            // Each FUN_020D0924 call in the loop is paired with a FUN_020D0038 call that gets no
            // explicit arguments.
            L_0x020b806a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308288, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0038, true);
            ctx.R14 = 0x020b80cf;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b80ce);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308302)) return;
            }
            L_0x020b806e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308288, 5, true);
            // Second call pair of the pass: r1 = r5 + 17, giving 17, 18 and 19.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            var var_R1_1 = ctx.R1;
            var var_R1_R13_3 = 0x11u;
            var var_R1_R13_4 = var_R1_1 + var_R1_R13_3;
            ctx.N = int.CreateTruncating(var_R1_R13_4) < 0;
            ctx.Z = var_R1_R13_4 == 0;
            ctx.C = var_R1_R13_4 < var_R1_1;
            ctx.V = int.CreateTruncating((var_R1_1 ^ var_R1_R13_4) & (var_R1_R13_3 ^ var_R1_R13_4)) < 0;
            ctx.R1 = var_R1_R13_4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0924, true);
            ctx.R14 = 0x020b80d9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b80d8);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308312)) return;
            }
            L_0x020b8078:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308288, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0038, true);
            ctx.R14 = 0x020b80dd;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b80dc);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308316)) return;
            }
            L_0x020b807c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308288, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34308320, 3, true);
            // Third call pair of the pass: r1 = r5 + 23, giving 23, 24 and 25.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            var var_R1_2 = ctx.R1;
            var var_R1_R13_5 = 0x17u;
            var var_R1_R13_6 = var_R1_2 + var_R1_R13_5;
            ctx.N = int.CreateTruncating(var_R1_R13_6) < 0;
            ctx.Z = var_R1_R13_6 == 0;
            ctx.C = var_R1_R13_6 < var_R1_2;
            ctx.V = int.CreateTruncating((var_R1_2 ^ var_R1_R13_6) & (var_R1_R13_5 ^ var_R1_R13_6)) < 0;
            ctx.R1 = var_R1_R13_6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0924, true);
            ctx.R14 = 0x020b80e7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b80e6);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308326)) return;
            }
            L_0x020b8086:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b80e0, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0038, true);
            ctx.R14 = 0x020b80eb;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b80ea);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308330)) return;
            }
            L_0x020b808a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308320, 3, true);
            // Increments the counter and compares it with 3; only N and V are updated here. N != V
            // is the signed less-than test, so at r5 = 1 or 2 control returns to the loop head,
            // and at r5 = 3 it falls out after three passes.
            ctx.R5 = ctx.R5 + 1u;
            var var_R5 = ctx.R5;
            var var_R5_R13 = 3u;
            var var_R5_R13_1 = var_R5 - var_R5_R13;
            ctx.N = int.CreateTruncating(var_R5_R13_1) < 0;
            ctx.V = int.CreateTruncating((var_R5 ^ var_R5_R13) & (var_R5 ^ var_R5_R13_1)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34308288, true);
                goto L_0x020b8060;
            }
            // After the loop, FUN_020CF3B4 receives the saved pointer in r0 via the same
            // flag-setting move as at entry.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308320, 3, true);
            var var_R0_R4_R13_14 = ctx.R4;
            var var_R0_R4_R13_15 = 0u;
            var var_R0_R4_R13_16 = var_R0_R4_R13_14 + var_R0_R4_R13_15;
            ctx.N = int.CreateTruncating(var_R0_R4_R13_16) < 0;
            ctx.Z = var_R0_R4_R13_16 == 0;
            ctx.C = var_R0_R4_R13_16 < var_R0_R4_R13_14;
            ctx.V = int.CreateTruncating((var_R0_R4_R13_14 ^ var_R0_R4_R13_16) & (var_R0_R4_R13_15 ^ var_R0_R4_R13_16)) < 0;
            ctx.R0 = var_R0_R4_R13_16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020cf3b4, true);
            ctx.R14 = 0x020b80f7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b80f6);
            RecompiledFuncs.ARM9.Funcs.FUN_020CF3B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308342)) return;
            }
            L_0x020b8096:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34308320, 2, true);
            // Sets the pointer as the return value in r0. It then pops r3, r4, r5 and the saved
            // return address from the frame and raises r13 by 16.
            var var_R0_R4_R13_54 = ctx.R4;
            var var_R0_R4_R13_55 = 0u;
            var var_R0_R4_R13_56 = var_R0_R4_R13_54 + var_R0_R4_R13_55;
            ctx.N = int.CreateTruncating(var_R0_R4_R13_56) < 0;
            ctx.Z = var_R0_R4_R13_56 == 0;
            ctx.C = var_R0_R4_R13_56 < var_R0_R4_R13_54;
            ctx.V = int.CreateTruncating((var_R0_R4_R13_54 ^ var_R0_R4_R13_56) & (var_R0_R4_R13_55 ^ var_R0_R4_R13_56)) < 0;
            ctx.R0 = var_R0_R4_R13_56;
            var var_r13_362 = ctx.R13;
            var var_r13_memory_score_17 = var_r13_362;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(var_r13_memory_score_17);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(var_r13_memory_score_17 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(var_r13_memory_score_17 + 8);
            var var_r13_memory_score_18 = NTRModern.ARM9.Memory.Read32(var_r13_memory_score_17 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(var_r13_memory_score_17, 4, false);
            ctx.R13 = var_r13_362 + 0x10u;
            // The jump cost uses bit 0 of the popped address to choose the state being returned
            // to.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(var_r13_memory_score_18, (var_r13_memory_score_18 & 1) != 0);
            // A popped address equal to the entry return address is a normal return, skipping this
            // block. Otherwise 0x020b80c0 re-enters the loop head, and other addresses are
            // range-checked next.
            if ((var_r13_memory_score_18 & 0xfffffffeu) != lr_0x020b80ac) {
                if ((var_r13_memory_score_18 & 0xfffffffeu) == 34308288) goto L_0x020b8060;
                // The unsigned subtraction makes this a range test for 0x020b80ae to 0x020b80ff. A
                // popped 0x020b80d0 gives 0x22, below 0x52, and raises JumpError, while an address
                // below the base wraps to a large value and fails the test.
                if ((var_r13_memory_score_18 & 0xfffffffeu) - 0x020b80ae < 0x52u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B80AC", 34308344, var_r13_memory_score_18);
                // Addresses outside the function go through IndirectJump. TailJump then receives
                // the r14 value held before that jump and the entry return address.
                var originalLR_13 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, var_r13_memory_score_18);
                LibRecomp.ARM9.Recomp.TailJump(ctx, originalLR_13, lr_0x020b80ac);
            }
            // Clears CPSR bit 5, the Thumb state bit, and sets it again from bit 0 of the return
            // address.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | ((var_r13_memory_score_18 & 1) << 5), 255);
        }
        /// <summary>
        /// Uses the same frame and resume scheme as FUN_020B80AC. It writes 0x0210c05c to the first
        /// word at r0 and calls FUN_020D0924 with r1 = 4 and then 3, each followed by FUN_020D0038.
        /// It then calls FUN_020D0924 with r1 = 6 through 10, each followed by FUN_020D0038. It
        /// finishes with FUN_020CF3B4 and FUN_0205799C on the pointer and returns it in r0.
        /// </summary>
        public static void FUN_020B8100(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(34308352);
            var lr_0x020b8100 = ctx.R14 & 0xfffffffeu;
            // Resume keys are again return addresses in decimal: 34308366 is 0x020b810e, the first
            // call site. 34308404 (0x020b8134) lands where r5 is set to 6, and 34308406
            // (0x020b8136) lands at the loop head.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308366)) goto L_0x020b80b4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308370)) goto L_0x020b80b8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308378)) goto L_0x020b80c2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308382)) goto L_0x020b80c6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308400)) goto L_0x020b80d0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308404)) goto L_0x020b80d4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308406)) goto L_0x020b80d6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308414)) goto L_0x020b80de;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308418)) goto L_0x020b80e2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308430)) goto L_0x020b80ee;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34308436)) goto L_0x020b80f4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020b8100, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020b8100);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020b8100);
            // Same 16-byte frame of r3, r4, r5 and r14 as in FUN_020B80AC, stored in the same
            // order and charged as one burst.
            var var_r13_12 = ctx.R13;
            var var_r13_13 = var_r13_12 - 0x10u;
            NTRModern.ARM9.Memory.Write32(var_r13_13, ctx.R3);
            NTRModern.ARM9.Memory.Write32(var_r13_13 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(var_r13_13 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(var_r13_13 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(var_r13_13, 4, true);
            ctx.R13 = var_r13_12 - 0x10u;
            // Charges the literal-word read for the constant stored at the pointer just below.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020b8158);
            ctx.R1 = 0x0210c05c;
            var var_R0_R4_R13_8 = ctx.R0;
            var var_R0_R4_R13_9 = 0u;
            var var_R0_R4_R13_10 = var_R0_R4_R13_8 + var_R0_R4_R13_9;
            ctx.C = var_R0_R4_R13_10 < var_R0_R4_R13_8;
            ctx.V = int.CreateTruncating((var_R0_R4_R13_8 ^ var_R0_R4_R13_10) & (var_R0_R4_R13_9 ^ var_R0_R4_R13_10)) < 0;
            ctx.R4 = var_R0_R4_R13_10;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
            // r1 = 4 for the first FUN_020D0924 call; the next call pair uses 3.
            var var_R1_R13_56 = 4u;
            ctx.N = int.CreateTruncating(var_R1_R13_56) < 0;
            ctx.Z = var_R1_R13_56 == 0;
            ctx.R1 = var_R1_R13_56;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0924, true);
            ctx.R14 = 0x020b810f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b810e);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308366)) return;
            }
            L_0x020b80b4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308352, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0038, true);
            ctx.R14 = 0x020b8113;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b8112);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308370)) return;
            }
            L_0x020b80b8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308352, 4, true);
            // r0 is restored from r4 for the second FUN_020D0924 call. This copy sets only C and
            // V, both false, and the move of 3 that follows sets N and Z.
            var var_R0_R4_R13_61 = ctx.R4;
            var var_R0_R4_R13_62 = 0u;
            var var_R0_R4_R13_63 = var_R0_R4_R13_61 + var_R0_R4_R13_62;
            ctx.C = var_R0_R4_R13_63 < var_R0_R4_R13_61;
            ctx.V = int.CreateTruncating((var_R0_R4_R13_61 ^ var_R0_R4_R13_63) & (var_R0_R4_R13_62 ^ var_R0_R4_R13_63)) < 0;
            ctx.R0 = var_R0_R4_R13_63;
            var var_R1_R13_57 = 3u;
            ctx.N = int.CreateTruncating(var_R1_R13_57) < 0;
            ctx.Z = var_R1_R13_57 == 0;
            ctx.R1 = var_R1_R13_57;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0924, true);
            ctx.R14 = 0x020b811b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b811a);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308378)) return;
            }
            L_0x020b80c2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308352, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0038, true);
            ctx.R14 = 0x020b811f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b811e);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308382)) return;
            }
            L_0x020b80c6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308352, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34308384, 4, true);
            // Loads the word at offset 12 of the object, then the signed halfword 0x1e bytes past
            // that address. A zero halfword skips the FUN_020D0900 and FUN_020CFC74 pair and goes
            // straight to r5 = 6. Sign extension cannot change the result, since only zero versus
            // non-zero is tested.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12);
            ctx.R0 = 0x1eu;
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R0);
            var var_R0 = ctx.R0;
            ctx.Z = var_R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34308404, true);
                goto L_0x020b80d4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308384, 4, true);
            var var_R0_R4_R13_20 = ctx.R4;
            var var_R0_R4_R13_21 = 0u;
            var var_R0_R4_R13_22 = var_R0_R4_R13_20 + var_R0_R4_R13_21;
            ctx.C = var_R0_R4_R13_22 < var_R0_R4_R13_20;
            ctx.V = int.CreateTruncating((var_R0_R4_R13_20 ^ var_R0_R4_R13_22) & (var_R0_R4_R13_21 ^ var_R0_R4_R13_22)) < 0;
            ctx.R0 = var_R0_R4_R13_22;
            // r1 = 2 for FUN_020D0900. FUN_020CFC74 after it gets whatever registers that call
            // leaves.
            var var_R1_R13_58 = 2u;
            ctx.N = int.CreateTruncating(var_R1_R13_58) < 0;
            ctx.Z = var_R1_R13_58 == 0;
            ctx.R1 = var_R1_R13_58;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0900, true);
            ctx.R14 = 0x020b8131;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b8130);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0900(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308400)) return;
            }
            L_0x020b80d0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308384, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020cfc74, true);
            ctx.R14 = 0x020b8135;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b8134);
            RecompiledFuncs.ARM9.Funcs.FUN_020CFC74(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308404)) return;
            }
            // Joined by both the zero-halfword branch and the fall-through after FUN_020CFC74.
            // Setting r5 = 6 starts the loop counter.
            L_0x020b80d4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308384, 1, true);
            ctx.R5 = 6;
            // Loop head at 0x020b8136, with its own event check on each pass. r1 is a flag-setting
            // copy of r5 (r5 + 0), so the counter itself is the argument: 6, 7, 8, 9, 10.
            L_0x020b80d6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308384, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020b8136);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020b8136);
            ctx.R0 = ctx.R4;
            var var_R1_1 = ctx.R5;
            var var_R1_R13_33 = 0u;
            var var_R1_R13_34 = var_R1_1 + var_R1_R13_33;
            ctx.N = int.CreateTruncating(var_R1_R13_34) < 0;
            ctx.Z = var_R1_R13_34 == 0;
            ctx.C = var_R1_R13_34 < var_R1_1;
            ctx.V = int.CreateTruncating((var_R1_1 ^ var_R1_R13_34) & (var_R1_R13_33 ^ var_R1_R13_34)) < 0;
            ctx.R1 = var_R1_R13_34;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0924, true);
            ctx.R14 = 0x020b813f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b813e);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308414)) return;
            }
            L_0x020b80de:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308384, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34308416, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d0038, true);
            ctx.R14 = 0x020b8143;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b8142);
            RecompiledFuncs.ARM9.Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308418)) return;
            }
            L_0x020b80e2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308416, 3, true);
            // Z || N != V is the signed less-than-or-equal test against 10. After increments to 7
            // through 10 control loops back, and at 11 it falls out, so the body runs five times.
            ctx.R5 = ctx.R5 + 1u;
            var var_R5 = ctx.R5;
            var var_R5_R13 = 0xau;
            var var_R5_R13_1 = var_R5 - var_R5_R13;
            ctx.N = int.CreateTruncating(var_R5_R13_1) < 0;
            ctx.Z = var_R5_R13_1 == 0;
            ctx.V = int.CreateTruncating((var_R5 ^ var_R5_R13) & (var_R5 ^ var_R5_R13_1)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34308406, true);
                goto L_0x020b80d6;
            }
            // After the loop, FUN_020CF3B4 and then FUN_0205799C each get the saved pointer in r0,
            // reloaded before each call.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308416, 3, true);
            var var_R0_R4_R13_44 = ctx.R4;
            var var_R0_R4_R13_45 = 0u;
            var var_R0_R4_R13_46 = var_R0_R4_R13_44 + var_R0_R4_R13_45;
            ctx.N = int.CreateTruncating(var_R0_R4_R13_46) < 0;
            ctx.Z = var_R0_R4_R13_46 == 0;
            ctx.C = var_R0_R4_R13_46 < var_R0_R4_R13_44;
            ctx.V = int.CreateTruncating((var_R0_R4_R13_44 ^ var_R0_R4_R13_46) & (var_R0_R4_R13_45 ^ var_R0_R4_R13_46)) < 0;
            ctx.R0 = var_R0_R4_R13_46;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020cf3b4, true);
            ctx.R14 = 0x020b814f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b814e);
            RecompiledFuncs.ARM9.Funcs.FUN_020CF3B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308430)) return;
            }
            L_0x020b80ee:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34308416, 3, true);
            var var_R0_R4_R13_52 = ctx.R4;
            var var_R0_R4_R13_53 = 0u;
            var var_R0_R4_R13_54 = var_R0_R4_R13_52 + var_R0_R4_R13_53;
            ctx.N = int.CreateTruncating(var_R0_R4_R13_54) < 0;
            ctx.Z = var_R0_R4_R13_54 == 0;
            ctx.C = var_R0_R4_R13_54 < var_R0_R4_R13_52;
            ctx.V = int.CreateTruncating((var_R0_R4_R13_52 ^ var_R0_R4_R13_54) & (var_R0_R4_R13_53 ^ var_R0_R4_R13_54)) < 0;
            ctx.R0 = var_R0_R4_R13_54;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799c, true);
            ctx.R14 = 0x020b8155;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020b8154);
            RecompiledFuncs.ARM9.Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding) {
                if (!LibRecomp.ARM9.Recomp.TryResumeAt(34308436)) return;
            }
            L_0x020b80f4:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34308416, 2, true);
            // The pointer is set as the return value in r0 before the frame is popped, and r3, r4
            // and r5 get their saved values back.
            var var_R0_R4_R13_93 = ctx.R4;
            var var_R0_R4_R13_94 = 0u;
            var var_R0_R4_R13_95 = var_R0_R4_R13_93 + var_R0_R4_R13_94;
            ctx.N = int.CreateTruncating(var_R0_R4_R13_95) < 0;
            ctx.Z = var_R0_R4_R13_95 == 0;
            ctx.C = var_R0_R4_R13_95 < var_R0_R4_R13_93;
            ctx.V = int.CreateTruncating((var_R0_R4_R13_93 ^ var_R0_R4_R13_95) & (var_R0_R4_R13_94 ^ var_R0_R4_R13_95)) < 0;
            ctx.R0 = var_R0_R4_R13_95;
            var var_r13_473 = ctx.R13;
            var var_r13_memory_score_17 = var_r13_473;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(var_r13_memory_score_17);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(var_r13_memory_score_17 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(var_r13_memory_score_17 + 8);
            var var_r13_memory_score_18 = NTRModern.ARM9.Memory.Read32(var_r13_memory_score_17 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(var_r13_memory_score_17, 4, false);
            ctx.R13 = var_r13_473 + 0x10u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(var_r13_memory_score_18, (var_r13_memory_score_18 & 1) != 0);
            // Besides a normal return, two in-function addresses are accepted: 0x020b8134
            // re-enters where r5 is set to 6, and 0x020b8136 re-enters at the loop head.
            if ((var_r13_memory_score_18 & 0xfffffffeu) != lr_0x020b8100) {
                if ((var_r13_memory_score_18 & 0xfffffffeu) == 34308404) goto L_0x020b80d4;
                if ((var_r13_memory_score_18 & 0xfffffffeu) == 34308406) goto L_0x020b80d6;
                // Any other address from 0x020b8102 to 0x020b815b raises JumpError. For example, a
                // popped 0x020b8140 gives 0x3e, below 0x5a. Addresses outside this range go
                // through IndirectJump and then TailJump with the entry return address.
                if ((var_r13_memory_score_18 & 0xfffffffeu) - 0x020b8102 < 0x5au) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B8100", 34308438, var_r13_memory_score_18);
                var originalLR_14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, var_r13_memory_score_18);
                LibRecomp.ARM9.Recomp.TailJump(ctx, originalLR_14, lr_0x020b8100);
            }
            // CPSR bit 5 is rebuilt from bit 0 of the return address, while every other bit is
            // kept.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | ((var_r13_memory_score_18 & 1) << 5), 255);
        }
    }
}
