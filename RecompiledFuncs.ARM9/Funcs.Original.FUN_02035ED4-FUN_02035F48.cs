/*
 * Three Thumb routines run against a RecompContext register set, with emulated memory accessed
 * through Memory and Word, and cycle costs charged to Scheduler.Cycles. Each method pushes its
 * registers on the emulated stack and calls other routines in Funcs, bracketing direct calls with
 * PushActiveCall and PopActiveCall. After each call it checks Recomp.IsUnwinding, so a suspended
 * run can later re-enter at the matching __resume label through TakePendingResume. On exit the
 * popped PC is compared with the caller's return address. A match returns normally, an address
 * inside the body jumps to a label or throws JumpError, and any other address is followed by
 * IndirectJump and TailJump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Calls FUN_020A532C, FUN_02032D04 and FUN_020BDC98. If the FUN_020BDC98 result is
        /// nonzero, it reads a count and a byte step from the two words at the pointer FUN_02026E04
        /// returns. It then calls the function named by each entry, starting at that result, and
        /// passes the result to FUN_02026CE8. A zero result skips the loop and FUN_02026CE8. R0 is
        /// 0 on every normal return.
        /// </summary>
        public static void FUN_02035ED4(RecompContext ctx) {
            NoteEntry(0x02035ED4u);
            // Return address with bit 0, the Thumb flag, cleared; the exit path compares the
            // popped PC against it to tell a normal return from a jump elsewhere.
            uint savedReturnAddress = ctx.R14 & ~1u;
            // Each pending address is the return site of one call or the target of one branch;
            // jumping to the matching label skips the prologue and continues right after that
            // point.
            if (HasPendingResume)
                if (TakePendingResume(0x02035EDEu)) goto __resume_L0;
                else if (TakePendingResume(0x02035EF0u)) goto __resume_L1;
                else if (TakePendingResume(0x02035F00u)) goto __resume_L2;
                else if (TakePendingResume(0x02035F08u)) goto __resume_L3;
                else if (TakePendingResume(0x02035F10u)) goto __resume_L4;
                else if (TakePendingResume(0x02035F18u)) goto __resume_L5;
                else if (TakePendingResume(0x02035F1Cu)) goto __resume_L6;
                else if (TakePendingResume(0x02035F26u)) goto __resume_L7;
            // Charges the fetch cost of the first block and records it, then runs due scheduler
            // events once Cycles reaches NextEvent, all before any register or memory change.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035EC0u, 5, true);
            NoteBlock(ctx, 0x02035ED4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02035ED4u);
            // push {r3, r4, r5, r6, r7, r14}
            uint tmp = ctx.R13;
            ctx.R13 -= 24;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            // The six stores are sequential, so the saving from CPUTiming.SequentialSaving is
            // taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            ctx.R13 = tmp - 24;
            // sub sp, #0x10
            ctx.R13 -= 16;
            // adds r4, r0, #0x0
            {
                uint a = ctx.R0;
                // With an addend of zero the result equals a, so C and V are always cleared and
                // only N and Z depend on the value; the same holds for every adds with #0x0 in
                // this file.
                uint _add1o = 0u;
                uint _add1i = a + _add1o;
                ctx.N = (int)_add1i < 0;
                ctx.Z = _add1i == 0;
                ctx.C = _add1i < a;
                ctx.V = (int)((a ^ _add1i) & (_add1o ^ _add1i)) < 0;
                ctx.R4 = _add1i;
            }
            // bl 0x20a532c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            // Link value is the return site 0x02035EDE with bit 0 set to mark Thumb state;
            // PushActiveCall and TryResumeAt take the address without that bit.
            ctx.R14 = 0x02035EDFu;
            PushActiveCall(0x02035EDEu);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            // If the callee left unwinding set, TryResumeAt decides whether execution continues
            // here; when it returns false this method returns at once without running its
            // epilogue.
            if (Recomp.IsUnwinding)
                if (!TryResumeAt(0x02035EDEu)) return;
            __resume_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035EC0u, 1, true) + CPUTiming.FetchCycles(0x02035EE0u, 8, true);
            // add r1, sp, #0x0
            ctx.R1 = ctx.R13;
            // str r0, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // adds r0, r1, #0x0
            {
                // Once the stores around this step finish, the 16-byte frame at SP holds the
                // FUN_020A532C result at offsets 0 and 8 and the entry R0, kept in R4, at 4 and
                // 12; its address goes to FUN_02032D04 in R0 with R1 = 0.
                uint a = ctx.R1;
                uint _add2o = 0u;
                uint _add2i = a + _add2o;
                ctx.C = _add2i < a;
                ctx.V = (int)((a ^ _add2i) & (_add2o ^ _add2i)) < 0;
                ctx.R0 = _add2i;
            }
            // movs r1, #0x0
            ctx.R1 = 0u;
            // movs updates only N and Z here; C and V keep the values set by the adds above.
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            // str r4, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            // str r4, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // bl 0x2032d04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x02035EF1u;
            PushActiveCall(0x02035EF0u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding)
                if (!TryResumeAt(0x02035EF0u)) return;
            __resume_L1:
            // lsls r0, r0, #0x10
            // lsrs r2, r0, #0x10
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035EE0u, 8, true);
            // Shifting left then right by 16 keeps the low halfword, zero-extended: for example,
            // 0x12345678 becomes 0x56780000 in R0 and 0x5678 in R2, where it stays for
            // FUN_020BDC98.
            ctx.R0 = ctx.R0 << 16;
            ctx.R2 = ctx.R0 >> 16;
            // ldr r0, [pc]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035F2Cu);
            // Literal-pool word used as an address: the word stored there is loaded, 16 is added,
            // and the sum goes to FUN_020BDC98 in R0 with R1 = 4100.
            ctx.R0 = 35242192u;
            // ldr r1, [pc]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035F30u);
            ctx.R1 = 4100u;
            // ldr r0, [r0]
            ctx.R0 = Word(ctx.R0);
            // adds r0, #0x10
            {
                uint a = ctx.R0;
                uint _add3o = 16u;
                uint _add3i = a + _add3o;
                ctx.N = (int)_add3i < 0;
                ctx.Z = _add3i == 0;
                ctx.C = _add3i < a;
                ctx.V = (int)((a ^ _add3i) & (_add3o ^ _add3i)) < 0;
                ctx.R0 = _add3i;
            }
            // bl 0x20bdc98
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98u, true);
            ctx.R14 = 0x02035F01u;
            PushActiveCall(0x02035F00u);
            Funcs.FUN_020BDC98(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding)
                if (!TryResumeAt(0x02035F00u)) return;
            __resume_L2:
            // adds r7, r0, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F00u, 2, true);
            {
                // R7 keeps the FUN_020BDC98 result as the loop start and the later FUN_02026CE8
                // argument; the Z flag set here drives the beq below.
                uint a = ctx.R0;
                uint _add4o = 0u;
                uint _add4i = a + _add4o;
                ctx.N = (int)_add4i < 0;
                ctx.Z = _add4i == 0;
                ctx.C = _add4i < a;
                ctx.V = (int)((a ^ _add4i) & (_add4o ^ _add4i)) < 0;
                ctx.R7 = _add4i;
            }
            // beq 0x2035f26
            if (ctx.Z) {
                // A zero result skips both the loop and FUN_02026CE8 and goes straight to the
                // epilogue, which still returns 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035F26u, true);
                goto __resume_L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F00u, 2, true);
            // bl 0x2026e04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            // R0 still equals R7 at this call, since the adds above copied R0 without changing it.
            ctx.R14 = 0x02035F09u;
            PushActiveCall(0x02035F08u);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding)
                if (!TryResumeAt(0x02035F08u)) return;
            __resume_L3:
            // adds r4, r7, #0x0
            // ldm r0, {r5, r6}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F00u, 4, true);
            // R4 walks the entries from R7; R5 is the remaining count and R6 the byte step, read
            // from the first two words at the pointer FUN_02026E04 returned.
            ctx.R4 = ctx.R7;
            ctx.R5 = Word(ctx.R0 + 0);
            ctx.R6 = Word(ctx.R0 + 4);
            // b 0x2035f1c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035F1Cu, true);
            // The count is tested before the first pass, so a count of 0 makes no calls.
            goto __resume_L6;
            __resume_L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F00u, 4, true);
            // Scheduler events may run at the top of every pass of the loop.
            NoteBlock(ctx, 0x02035F10u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02035F10u);
            // adds r0, r4, #0x0
            {
                uint a = ctx.R4;
                uint _add5o = 0u;
                uint _add5i = a + _add5o;
                ctx.N = (int)_add5i < 0;
                ctx.Z = _add5i == 0;
                ctx.C = _add5i < a;
                ctx.V = (int)((a ^ _add5i) & (_add5o ^ _add5i)) < 0;
                ctx.R0 = _add5i;
            }
            // ldr r1, [r0]
            ctx.R1 = Word(ctx.R0);
            // ldr r1, [r1]
            ctx.R1 = Word(ctx.R1);
            // blx r1
            ctx.R14 = 0x02035F19u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 0x02035F19u;
            // LookupFunc resolves the target address at run time; unlike the direct calls, this
            // call is not bracketed by PushActiveCall and PopActiveCall.
            LookupFunc(ctx.R1)(ctx);
            if (Recomp.IsUnwinding)
                if (!TryResumeAt(0x02035F18u)) return;
            __resume_L5:
            // adds r4, r4, r6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F00u, 2, true);
            // Steps to the next entry and counts down. For example, with R7 = 0x1000, R5 = 3 and
            // R6 = 0x20, the calls receive 0x1000, 0x1020 and 0x1040 before R5 reaches 0.
            ctx.R4 = ctx.R4 + ctx.R6;
            // subs r5, #0x1
            ctx.R5 -= 1u;
            __resume_L6:
            // cmp r5, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F00u, 2, true);
            // The loop ends when R5 reaches 0, after which R7 is handed to FUN_02026CE8.
            ctx.Z = ctx.R5 == 0;
            // bne 0x2035f10
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035F10u, true);
                goto __resume_L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F20u, 3, true);
            // adds r0, r7, #0x0
            {
                uint a = ctx.R7;
                uint _add6o = 0u;
                uint _add6i = a + _add6o;
                ctx.N = (int)_add6i < 0;
                ctx.Z = _add6i == 0;
                ctx.C = _add6i < a;
                ctx.V = (int)((a ^ _add6i) & (_add6o ^ _add6i)) < 0;
                ctx.R0 = _add6i;
            }
            // bl 0x2026ce8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x02035F27u;
            PushActiveCall(0x02035F26u);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding)
                if (!TryResumeAt(0x02035F26u)) return;
            // Reached either after FUN_02026CE8 or directly from the zero test; both paths return
            // 0 and release the 16-byte frame before the pop.
            __resume_L7:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02035F20u, 3, true);
            // movs r0, #0x0
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // add sp, #0x10
            ctx.R13 += 16;
            // pop {r3, r4, r5, r6, r7, pc}
            uint tmp0 = ctx.R13;
            // Frame layout mirrors the push: R3 at offset 0 through R7 at 16, with the saved R14
            // at 20 read back as the new PC.
            ctx.R3 = Memory.Read32(tmp0 + 0);
            ctx.R4 = Memory.Read32(tmp0 + 4);
            ctx.R5 = Memory.Read32(tmp0 + 8);
            ctx.R6 = Memory.Read32(tmp0 + 12);
            ctx.R7 = Memory.Read32(tmp0 + 16);
            uint _pc0 = Memory.Read32(tmp0 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp0 + 0, 6, false);
            ctx.R13 = tmp0 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc0, (_pc0 & 1) != 0);
            // A popped PC that is not the caller's return address is matched against the in-body
            // labels; for example, 0x02035F1D masks to 0x02035F1C and resumes at the count test.
            if ((_pc0 & ~1u) != savedReturnAddress) {
                switch (_pc0 & ~1u) {
                    case 0x02035F10u: goto __resume_L4;
                    case 0x02035F18u: goto __resume_L5;
                    case 0x02035F1Cu: goto __resume_L6;
                    case 0x02035F26u: goto __resume_L7;
                }
                // Unsigned subtraction lets one comparison cover both bounds: masked addresses
                // from 0x02035ED6 to 0x02035F33 lie inside this routine, while any address below
                // the start wraps to a large value and fails the test.
                if ((_pc0 & ~1u) - 0x02035ED6u < 94u)
                    throw JumpError("FUN_02035ED4", 0x02035F2Au, _pc0);
                // R14 is read before IndirectJump runs the target and is then passed to TailJump
                // along with savedReturnAddress.
                uint _pc0Tail = ctx.R14;
                IndirectJump(ctx, _pc0);
                TailJump(ctx, _pc0Tail, savedReturnAddress);
            }
            // Bit 5 of CPSR, the Thumb state bit, is copied from bit 0 of the return address. All
            // other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (_pc0 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Stores the constant 34587700 into the first word at R0 and calls FUN_0203BF84 with the
        /// same R0. It returns the entry R0, which is kept across the call in R4.
        /// </summary>
        public static void FUN_02035F34(RecompContext ctx) {
            NoteEntry(0x02035F34u);
            uint savedReturnAddress = ctx.R14 & ~1u;
            // There is a single call site, so a pending resume at 0x02035F40 skips the whole
            // prologue and call block and continues after it.
            if (!HasPendingResume || !TakePendingResume(0x02035F40u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F20u, 6, true);
                NoteBlock(ctx, 0x02035F34u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02035F34u);
                // push {r4, r14}
                uint tmp = ctx.R13;
                ctx.R13 -= 8;
                Memory.Write32(ctx.R13, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                ctx.R13 = tmp - 8;
                // ldr r1, [pc]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035F44u);
                ctx.R1 = 34587700u;
                // adds r4, r0, #0x0
                {
                    uint a = ctx.R0;
                    uint _add1o = 0u;
                    uint _add1i = a + _add1o;
                    ctx.N = (int)_add1i < 0;
                    ctx.Z = _add1i == 0;
                    ctx.C = _add1i < a;
                    ctx.V = (int)((a ^ _add1i) & (_add1o ^ _add1i)) < 0;
                    ctx.R4 = _add1i;
                }
                // str r1, [r4]
                Memory.Write32(ctx.R4, ctx.R1);
                // bl 0x203bf84
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BF84u, true);
                ctx.R14 = 0x02035F41u;
                PushActiveCall(0x02035F40u);
                Funcs.FUN_0203BF84(ctx);
                PopActiveCall();
                if (Recomp.IsUnwinding)
                    if (!TryResumeAt(0x02035F40u)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02035F40u, 2, true);
            // adds r0, r4, #0x0
            {
                // R0 gets back the entry value saved in R4; N and Z follow that value, and C and V
                // are cleared.
                uint _addCmpo2 = 0u;
                uint _addCmpi2 = ctx.R4 + _addCmpo2;
                ctx.N = (int)_addCmpi2 < 0;
                ctx.Z = _addCmpi2 == 0;
                ctx.C = _addCmpi2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ _addCmpi2) & (_addCmpo2 ^ _addCmpi2)) < 0;
                ctx.R0 = _addCmpi2;
            }
            // pop {r4, pc}
            uint tmp0 = ctx.R13;
            ctx.R4 = Memory.Read32(tmp0);
            uint _pc0 = Memory.Read32(tmp0 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp0, 2, false);
            ctx.R13 = tmp0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc0, (_pc0 & 1) != 0);
            if ((_pc0 & ~1u) != savedReturnAddress) {
                // Masked PCs from 0x02035F36 to 0x02035F47 lie inside this routine with no label
                // to continue at, so they throw JumpError.
                if ((_pc0 & ~1u) - 0x02035F36u < 18u)
                    throw JumpError("FUN_02035F34", 0x02035F42u, _pc0);
                uint _pc0Tail = ctx.R14;
                IndirectJump(ctx, _pc0);
                TailJump(ctx, _pc0Tail, savedReturnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (_pc0 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Saves R0 in R4 and calls FUN_020A532C, then calls FUN_02032D04 twice on the same 16-byte
        /// stack frame, with R1 = 0 and then R1 = 1. It then calls FUN_02035F88 with the first
        /// result in R0, and with R1 set to 1 if the second result is nonzero and to 0 otherwise.
        /// It returns 0.
        /// </summary>
        public static void FUN_02035F48(RecompContext ctx) {
            NoteEntry(0x02035F48u);
            uint savedReturnAddress = ctx.R14 & ~1u;
            // Four pending addresses are the return sites of the four direct calls; 0x02035F78 is
            // instead the join point after the zero test.
            if (HasPendingResume)
                if (TakePendingResume(0x02035F52u)) goto __resume_L0;
                else if (TakePendingResume(0x02035F66u)) goto __resume_L1;
                else if (TakePendingResume(0x02035F72u)) goto __resume_L2;
                else if (TakePendingResume(0x02035F78u)) goto __resume_L3;
                else if (TakePendingResume(0x02035F80u)) goto __resume_L4;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F40u, 5, true);
            NoteBlock(ctx, 0x02035F48u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02035F48u);
            // push {r4, r5, r6, r14}
            uint tmp = ctx.R13;
            ctx.R13 -= 16;
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R5);
            Memory.Write32(ctx.R13 + 8, ctx.R6);
            Memory.Write32(ctx.R13 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            ctx.R13 = tmp - 16;
            // sub sp, #0x10
            ctx.R13 -= 16;
            // adds r4, r0, #0x0
            {
                uint a = ctx.R0;
                uint _add1o = 0u;
                uint _add1i = a + _add1o;
                ctx.N = (int)_add1i < 0;
                ctx.Z = _add1i == 0;
                ctx.C = _add1i < a;
                ctx.V = (int)((a ^ _add1i) & (_add1o ^ _add1i)) < 0;
                ctx.R4 = _add1i;
            }
            // bl 0x20a532c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            ctx.R14 = 0x02035F53u;
            PushActiveCall(0x02035F52u);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding)
                if (!TryResumeAt(0x02035F52u)) return;
            __resume_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F40u, 7, true) + CPUTiming.FetchCycles(0x02035F60u, 3, true);
            // add r5, sp, #0x0
            ctx.R5 = ctx.R13;
            // str r0, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // adds r0, r5, #0x0
            {
                // Only C and V are updated by this adds; the movs r6 below sets N and Z.
                uint a = ctx.R5;
                uint _add2o = 0u;
                uint _add2i = a + _add2o;
                ctx.C = _add2i < a;
                ctx.V = (int)((a ^ _add2i) & (_add2o ^ _add2i)) < 0;
                ctx.R0 = _add2i;
            }
            // movs r1, #0x0
            ctx.R1 = 0u;
            // str r4, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            // str r4, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // movs r6, #0x0
            {
                // R6 = 0 is the fallback flag copied into R5 when the second FUN_02032D04 call
                // returns 0.
                uint _mov2o = 0u;
                ctx.N = (int)_mov2o < 0;
                ctx.Z = _mov2o == 0;
                ctx.R6 = _mov2o;
            }
            // bl 0x2032d04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x02035F67u;
            PushActiveCall(0x02035F66u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding)
                if (!TryResumeAt(0x02035F66u)) return;
            __resume_L1:
            // adds r4, r0, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F60u, 6, true);
            // R4 now holds the first FUN_02032D04 result, which later becomes R0 for FUN_02035F88.
            ctx.R4 = ctx.R0;
            // adds r0, r5, #0x0
            {
                uint a = ctx.R5;
                uint _add3o = 0u;
                uint _add3i = a + _add3o;
                ctx.C = _add3i < a;
                ctx.V = (int)((a ^ _add3i) & (_add3o ^ _add3i)) < 0;
                ctx.R0 = _add3i;
            }
            // movs r1, #0x1
            ctx.R1 = 1u;
            // movs r5, #0x1
            {
                // R5 starts as 1 and stays 1 unless the second call returns 0.
                uint _mov3o = 1u;
                ctx.N = (int)_mov3o < 0;
                ctx.Z = _mov3o == 0;
                ctx.R5 = _mov3o;
            }
            // bl 0x2032d04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x02035F73u;
            PushActiveCall(0x02035F72u);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding)
                if (!TryResumeAt(0x02035F72u)) return;
            __resume_L2:
            // cmp r0, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F60u, 2, true);
            // For example, a second result of 7 takes the branch and leaves R5 = 1, while a result
            // of 0 falls through and copies R6, which is 0, into R5.
            ctx.Z = ctx.R0 == 0;
            // bne 0x2035f78
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035F78u, true);
                goto __resume_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F60u, 1, true);
            // adds r5, r6, #0x0
            ctx.R5 = ctx.R6;
            // Join point for both outcomes; R1 receives the 0-or-1 flag from R5.
            __resume_L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035F60u, 4, true);
            // adds r0, r4, #0x0
            ctx.R0 = ctx.R4;
            // adds r1, r5, #0x0
            {
                uint a = ctx.R5;
                uint _add4o = 0u;
                uint _add4i = a + _add4o;
                ctx.N = (int)_add4i < 0;
                ctx.Z = _add4i == 0;
                ctx.C = _add4i < a;
                ctx.V = (int)((a ^ _add4i) & (_add4o ^ _add4i)) < 0;
                ctx.R1 = _add4i;
            }
            // bl 0x2035f88
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035F88u, true);
            ctx.R14 = 0x02035F81u;
            PushActiveCall(0x02035F80u);
            Funcs.FUN_02035F88(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding)
                if (!TryResumeAt(0x02035F80u)) return;
            __resume_L4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02035F80u, 3, true);
            // movs r0, #0x0
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // add sp, #0x10
            ctx.R13 += 16;
            // pop {r4, r5, r6, pc}
            uint tmp0 = ctx.R13;
            ctx.R4 = Memory.Read32(tmp0 + 0);
            ctx.R5 = Memory.Read32(tmp0 + 4);
            ctx.R6 = Memory.Read32(tmp0 + 8);
            uint _pc0 = Memory.Read32(tmp0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp0 + 0, 4, false);
            ctx.R13 = tmp0 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc0, (_pc0 & 1) != 0);
            if ((_pc0 & ~1u) != savedReturnAddress) {
                // 0x02035F78 is the only in-body address this method can continue at; other masked
                // PCs from 0x02035F4A to 0x02035F85 throw JumpError.
                if ((_pc0 & ~1u) == 0x02035F78u) goto __resume_L3;
                if ((_pc0 & ~1u) - 0x02035F4Au < 60u)
                    throw JumpError("FUN_02035F48", 0x02035F84u, _pc0);
                uint _pc0Tail = ctx.R14;
                IndirectJump(ctx, _pc0);
                TailJump(ctx, _pc0Tail, savedReturnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (_pc0 & 1) << 5, 0xFF);
        }
    }
}
