/*
 * Runs one guest Thumb routine against the emulated CPU state in ctx, keeping guest registers,
 * flags, guest memory and scheduler cycle counts in step block by block. It takes a value in R0,
 * queries FUN_020A532C and then FUN_02032D04 up to three times, and uses the answers to index a
 * signed byte array and a block of halfwords at fixed guest addresses. On its side branches it
 * fills one of four 256-byte stack regions through FUN_0200FD34, FUN_0200FD20 and FUN_0200FBC4,
 * then passes that region and the input to FUN_020A5B64, returning whatever R0 that call leaves.
 * On the main branch it may rewrite one halfword, calls FUN_02077170 and returns 0. Every call
 * site has a label just after it, so an unwinding callee can make this method return early, and a
 * later entry with a pending resume jumps straight back to that label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;


namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020CAE3C(RecompContext ctx) {
                NoteEntry(0x020CAE3Cu);
                // Keeps the caller's return address with its Thumb bit cleared, so the epilogue
                // can tell a normal return from a jump elsewhere.
                uint r14_masked = ctx.R14 & ~1u;
                // With a pending resume, control skips the prologue and enters at the label after
                // the call being resumed, so the guest stack frame and the registers in ctx must
                // already be as they were at that call. Each address is the LR value set before
                // that call with bit 0 cleared.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020CAE4Au)) goto L_020CAE4A;
                    if (TakePendingResume(0x020CAE62u)) goto L_020CAE62;
                    if (TakePendingResume(0x020CAE68u)) goto L_020CAE68;
                    if (TakePendingResume(0x020CAE6Eu)) goto L_020CAE6E;
                    if (TakePendingResume(0x020CAE78u)) goto L_020CAE78;
                    if (TakePendingResume(0x020CAE82u)) goto L_020CAE82;
                    if (TakePendingResume(0x020CAE94u)) goto L_020CAE94;
                    if (TakePendingResume(0x020CAE96u)) goto L_020CAE96;
                    if (TakePendingResume(0x020CAEAAu)) goto L_020CAEAA;
                    if (TakePendingResume(0x020CAEB0u)) goto L_020CAEB0;
                    if (TakePendingResume(0x020CAEB8u)) goto L_020CAEB8;
                    if (TakePendingResume(0x020CAEC8u)) goto L_020CAEC8;
                    if (TakePendingResume(0x020CAED6u)) goto L_020CAED6;
                    if (TakePendingResume(0x020CAEDCu)) goto L_020CAEDC;
                    if (TakePendingResume(0x020CAEE2u)) goto L_020CAEE2;
                    if (TakePendingResume(0x020CAEF8u)) goto L_020CAEF8;
                    if (TakePendingResume(0x020CAF14u)) goto L_020CAF14;
                    if (TakePendingResume(0x020CAF18u)) goto L_020CAF18;
                    if (TakePendingResume(0x020CAF1Cu)) goto L_020CAF1C;
                    if (TakePendingResume(0x020CAF20u)) goto L_020CAF20;
                    if (TakePendingResume(0x020CAF24u)) goto L_020CAF24;
                    if (TakePendingResume(0x020CAF28u)) goto L_020CAF28;
                    if (TakePendingResume(0x020CAF2Au)) goto L_020CAF2A;
                    if (TakePendingResume(0x020CAF4Au)) goto L_020CAF4A;
                    if (TakePendingResume(0x020CAF52u)) goto L_020CAF52;
                    if (TakePendingResume(0x020CAF5Au)) goto L_020CAF5A;
                    if (TakePendingResume(0x020CAF66u)) goto L_020CAF66;
                    if (TakePendingResume(0x020CAF68u)) goto L_020CAF68;
                    if (TakePendingResume(0x020CAF72u)) goto L_020CAF72;
                    if (TakePendingResume(0x020CAF74u)) goto L_020CAF74;
                    if (TakePendingResume(0x020CAF7Eu)) goto L_020CAF7E;
                    if (TakePendingResume(0x020CAF84u)) goto L_020CAF84;
                    if (TakePendingResume(0x020CAF88u)) goto L_020CAF88;
                    if (TakePendingResume(0x020CAF8Au)) goto L_020CAF8A;
                    if (TakePendingResume(0x020CAF8Eu)) goto L_020CAF8E;
                    if (TakePendingResume(0x020CAF96u)) goto L_020CAF96;
                    if (TakePendingResume(0x020CAF98u)) goto L_020CAF98;
                    if (TakePendingResume(0x020CAF9Au)) goto L_020CAF9A;
                }
                // Cycle costs are added for each block before it runs. This routine checks for due
                // scheduler events only once, here at entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE20u, 2, true) + CPUTiming.FetchCycles(0x020CAE40u, 5, true);
                NoteBlock(ctx, 0x020CAE3Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x020CAE3Cu); }
                // Pushes R4 to R7 and LR as five words just below the incoming SP, lowest register
                // at the lowest address. The epilogue pops the same layout in the same order.
                uint _sp_base = ctx.R13;
                uint _sp = _sp_base - 20u;
                Memory.Write32(_sp, ctx.R4);
                Memory.Write32(_sp + 4u, ctx.R5);
                Memory.Write32(_sp + 8u, ctx.R6);
                Memory.Write32(_sp + 12u, ctx.R7);
                Memory.Write32(_sp + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 5, true);
                ctx.R13 = _sp_base - 20u;
                // Reserves 1060 bytes of locals in three steps (508 + 508 + 44), because the Thumb
                // SP-adjust immediate reaches at most 508. Offsets used below: [sp] holds a scaled
                // index, sp+4 to sp+19 form a block passed to FUN_02032D04, sp+20 goes to
                // FUN_02035AE4, and 256-byte regions start at sp+36, sp+292, sp+548 and sp+804,
                // the last ending exactly at 1060.
                ctx.R13 = ctx.R13 - 508u;
                ctx.R13 = ctx.R13 - 508u;
                ctx.R13 = ctx.R13 - 44u;
                // Adding zero copies the input R0 into R4 and sets N and Z from it. C and V always
                // come out clear. FUN_020A532C is called with the same R0.
                uint r0_1 = ctx.R0;
                uint r1_2 = 0u;
                uint r4 = unchecked(r0_1 + r1_2);
                ctx.N = (int)r4 < 0;
                ctx.Z = r4 == 0;
                ctx.C = r4 < r0_1;
                ctx.V = (int)((r0_1 ^ r4) & (r1_2 ^ r4)) < 0;
                ctx.R4 = r4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
                // LR gets the return point with bit 0 set, so the callee comes back in Thumb
                // state. PushActiveCall and PopActiveCall bracket the call with the address of the
                // label that follows it.
                ctx.R14 = 0x020CAE4Bu;
                PushActiveCall(0x020CAE4Au);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                // If an unwind is under way and TryResumeAt does not accept this return point, the
                // method exits at once without running its epilogue. The same check follows every
                // call below.
                if (IsUnwinding && !TryResumeAt(0x020CAE4Au)) { return; }
            // Stores the FUN_020A532C result at sp+4 and sp+12 and the input at sp+8 and sp+16, so
            // the block at sp+4 reads result, input, result, input. The input stays at sp+8 for
            // the final FUN_020A5B64 call.
            L_020CAE4A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE40u, 7, true);
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = ctx.R0 - 1u;
                Memory.Write32(ctx.R13 + 16u, ctx.R4);
                Memory.Write32(ctx.R13 + 8u, ctx.R4);
                // Compares result − 1 with 2 as signed values (GE: N equals V). Z is not set
                // because GE ignores it. Example: a result of 3 gives 2 − 2 = 0 with N and V
                // clear, so the branch is taken. A result of 2 gives −1 with N set, so control
                // falls through. int.MinValue wraps to int.MaxValue when decremented and also
                // branches.
                uint r0_3 = ctx.R0;
                uint r1_3 = 2u;
                uint r0_4 = unchecked(r0_3 - r1_3);
                ctx.N = (int)r0_4 < 0;
                ctx.C = r0_3 >= r1_3;
                ctx.V = (int)((r0_3 ^ r1_3) & (r0_3 ^ r0_4)) < 0;
                if ((!ctx.N == !ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAE6Eu, true);
                    goto L_020CAE6E;
                }
                // Small-result path. R4 holds the first region at sp+36 across the calls. R1 gets
                // the word from the literal pool at 0x020CAFA4, passed unchanged to FUN_0200FD34.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE40u, 4, true) + CPUTiming.FetchCycles(0x020CAE60u, 1, true);
                ctx.R4 = ctx.R13 + 36u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFA4u);
                ctx.R1 = 34658579u;
                uint r4_2 = ctx.R4;
                uint r0_5 = 0u;
                uint r4_3 = unchecked(r4_2 + r0_5);
                ctx.N = (int)r4_3 < 0;
                ctx.Z = r4_3 == 0;
                ctx.C = r4_3 < r4_2;
                ctx.V = (int)((r4_2 ^ r4_3) & (r0_5 ^ r4_3)) < 0;
                ctx.R0 = r4_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
                ctx.R14 = 0x020CAE63u;
                PushActiveCall(0x020CAE62u);
                Funcs.FUN_0200FD34(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAE62u)) { return; }
            // FUN_0200FD20 gets the same region address again in R0.
            L_020CAE62:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE60u, 3, true);
                uint r4_4 = ctx.R4;
                uint r0_6 = 0u;
                uint r4_5 = unchecked(r4_4 + r0_6);
                ctx.N = (int)r4_5 < 0;
                ctx.Z = r4_5 == 0;
                ctx.C = r4_5 < r4_4;
                ctx.V = (int)((r4_4 ^ r4_5) & (r0_6 ^ r4_5)) < 0;
                ctx.R0 = r4_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20u, true);
                ctx.R14 = 0x020CAE69u;
                PushActiveCall(0x020CAE68u);
                Funcs.FUN_0200FD20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAE68u)) { return; }
            // R0 becomes the region address plus FUN_0200FD20's result, so the next call works
            // from that offset into the region. For example, a result of 10 with the region at
            // sp+36 gives sp+46. R1 takes the literal at 0x020CAFA8 before control joins the
            // shared tail.
            L_020CAE68:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE60u, 3, true);
                uint r4_6 = ctx.R4;
                uint r0_7 = ctx.R0;
                uint r0_8 = unchecked(r4_6 + r0_7);
                ctx.N = (int)r0_8 < 0;
                ctx.Z = r0_8 == 0;
                ctx.C = r0_8 < r4_6;
                ctx.V = (int)((r4_6 ^ r0_8) & (r0_7 ^ r0_8)) < 0;
                ctx.R0 = r0_8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFA8u);
                ctx.R1 = 34658621u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF8Au, true);
                goto L_020CAF8A;
            // Result-3-or-more path. R5 is cleared here and changes only if the third FUN_02032D04
            // query below runs. R5 later chooses between branches. The first query passes the
            // block at sp+4 with index 0, and its answer goes to R7.
            L_020CAE6E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE60u, 5, true);
                ctx.R0 = ctx.R13 + 4u;
                ctx.R1 = 0u;
                uint r5 = 0u;
                ctx.N = (int)r5 < 0;
                ctx.Z = r5 == 0;
                ctx.R5 = r5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020CAE79u;
                PushActiveCall(0x020CAE78u);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAE78u)) { return; }
            // R7 keeps the index-0 answer. The index-1 query's answer goes to R6, which later
            // feeds FUN_02075CCC, FUN_02035AE4 and FUN_02075C50, and supplies the halfword store.
            L_020CAE78:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE60u, 4, true) + CPUTiming.FetchCycles(0x020CAE80u, 1, true);
                uint r0_9 = ctx.R0;
                uint r1_4 = 0u;
                uint r7 = unchecked(r0_9 + r1_4);
                ctx.C = r7 < r0_9;
                ctx.V = (int)((r0_9 ^ r7) & (r1_4 ^ r7)) < 0;
                ctx.R7 = r7;
                ctx.R0 = ctx.R13 + 4u;
                uint r1_5 = 1u;
                ctx.N = (int)r1_5 < 0;
                ctx.Z = r1_5 == 0;
                ctx.R1 = r1_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020CAE83u;
                PushActiveCall(0x020CAE82u);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAE82u)) { return; }
            // Re-reads the word at sp+4 and tests value − 1 ≤ 2 as signed values (LE: Z set, or N
            // differing from V). A value of 3 skips the index-2 query and leaves R5 at 0. A value
            // of 4 gives 3 − 2 = 1, so the query runs and its answer lands in R5.
            L_020CAE82:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE80u, 5, true);
                ctx.R6 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                ctx.R0 = ctx.R0 - 1u;
                uint r0_10 = ctx.R0;
                uint r1_6 = 2u;
                uint r0_11 = unchecked(r0_10 - r1_6);
                ctx.N = (int)r0_11 < 0;
                ctx.Z = r0_11 == 0;
                ctx.C = r0_10 >= r1_6;
                ctx.V = (int)((r0_10 ^ r1_6) & (r0_10 ^ r0_11)) < 0;
                if ((ctx.Z || !(!ctx.N == !ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAE96u, true);
                    goto L_020CAE96;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE80u, 4, true);
                ctx.R0 = ctx.R13 + 4u;
                uint r1_7 = 2u;
                ctx.N = (int)r1_7 < 0;
                ctx.Z = r1_7 == 0;
                ctx.R1 = r1_7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020CAE95u;
                PushActiveCall(0x020CAE94u);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAE94u)) { return; }
            L_020CAE94:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE80u, 1, true);
                ctx.R5 = ctx.R0;
            // The index-0 answer in R7 is a byte offset from the address loaded from 0x020CAFAC.
            // R4 keeps the element's address for L_020CAEE2. Only a negative element takes the
            // second-region branch. Zero and positive elements go on to L_020CAEB8.
            L_020CAE96:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAE80u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFACu);
                ctx.R0 = 35256308u;
                ctx.R4 = ctx.R0 + ctx.R7;
                // The sbyte cast sign-extends, so a stored 0xFF reads as 0xFFFFFFFF (−1) and
                // counts as negative.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R7);
                uint r0_13 = ctx.R0;
                uint r1_8 = 0u;
                uint r0_14 = unchecked(r0_13 - r1_8);
                ctx.N = (int)r0_14 < 0;
                ctx.V = (int)((r0_13 ^ r1_8) & (r0_13 ^ r0_14)) < 0;
                if ((!ctx.N == !ctx.V)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAEB8u, true);
                    goto L_020CAEB8;
                }
                // Negative-element path. This runs the same region sequence on the second region
                // at sp+292, with R1 from the literal at 0x020CAFB0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEA0u, 5, true);
                ctx.R4 = ctx.R13 + 292u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFB0u);
                ctx.R1 = 34658640u;
                uint r4_7 = ctx.R4;
                uint r0_15 = 0u;
                uint r4_8 = unchecked(r4_7 + r0_15);
                ctx.N = (int)r4_8 < 0;
                ctx.Z = r4_8 == 0;
                ctx.C = r4_8 < r4_7;
                ctx.V = (int)((r4_7 ^ r4_8) & (r0_15 ^ r4_8)) < 0;
                ctx.R0 = r4_8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
                ctx.R14 = 0x020CAEABu;
                PushActiveCall(0x020CAEAAu);
                Funcs.FUN_0200FD34(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAEAAu)) { return; }
            L_020CAEAA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEA0u, 3, true);
                uint r4_9 = ctx.R4;
                uint r0_16 = 0u;
                uint r4_10 = unchecked(r4_9 + r0_16);
                ctx.N = (int)r4_10 < 0;
                ctx.Z = r4_10 == 0;
                ctx.C = r4_10 < r4_9;
                ctx.V = (int)((r4_9 ^ r4_10) & (r0_16 ^ r4_10)) < 0;
                ctx.R0 = r4_10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20u, true);
                ctx.R14 = 0x020CAEB1u;
                PushActiveCall(0x020CAEB0u);
                Funcs.FUN_0200FD20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAEB0u)) { return; }
            // R0 becomes the region plus FUN_0200FD20's offset, R1 comes from the literal at
            // 0x020CAFB4, and R2 gets the index-0 answer from R7 before joining the shared tail at
            // L_020CAF8A.
            L_020CAEB0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEA0u, 4, true);
                ctx.R0 = ctx.R4 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFB4u);
                ctx.R1 = 34658673u;
                uint r2_1 = ctx.R7;
                uint r0_17 = 0u;
                uint r2_2 = unchecked(r2_1 + r0_17);
                ctx.N = (int)r2_2 < 0;
                ctx.Z = r2_2 == 0;
                ctx.C = r2_2 < r2_1;
                ctx.V = (int)((r2_1 ^ r2_2) & (r0_17 ^ r2_2)) < 0;
                ctx.R2 = r2_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF8Au, true);
                goto L_020CAF8A;
            // A nonzero R5 goes straight to L_020CAEE2. With R5 zero, FUN_02075CCC is called with
            // R6 and three zero arguments. Only a signed result above zero (GT: Z clear and N
            // equal to V) also reaches L_020CAEE2.
            L_020CAEB8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEA0u, 2, true);
                uint r5_1 = ctx.R5;
                ctx.Z = (r5_1 == 0);
                if ((!ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAEE2u, true);
                    goto L_020CAEE2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEA0u, 2, true) + CPUTiming.FetchCycles(0x020CAEC0u, 4, true);
                uint r6 = ctx.R6;
                uint r0_18 = 0u;
                uint r0_19 = unchecked(r6 + r0_18);
                ctx.C = r0_19 < r6;
                ctx.V = (int)((r6 ^ r0_19) & (r0_18 ^ r0_19)) < 0;
                ctx.R0 = r0_19;
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                uint r3 = 0u;
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0;
                ctx.R3 = r3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075CCCu, true);
                ctx.R14 = 0x020CAEC9u;
                PushActiveCall(0x020CAEC8u);
                Funcs.FUN_02075CCC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAEC8u)) { return; }
            L_020CAEC8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEC0u, 2, true);
                uint r0_20 = ctx.R0;
                uint r1_15 = 0u;
                uint r0_21 = unchecked(r0_20 - r1_15);
                ctx.N = (int)r0_21 < 0;
                ctx.Z = r0_21 == 0;
                ctx.V = (int)((r0_20 ^ r1_15) & (r0_20 ^ r0_21)) < 0;
                if ((!ctx.Z && (!ctx.N == !ctx.V))) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAEE2u, true);
                    goto L_020CAEE2;
                }
                // A zero or negative FUN_02075CCC result runs the region sequence on the third
                // region at sp+548, with R1 from 0x020CAFB8. Entering the tail at L_020CAF88 means
                // R2 also receives R6.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEC0u, 5, true);
                ctx.R4 = ctx.R13 + 548u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFB8u);
                ctx.R1 = 34658711u;
                uint r4_12 = ctx.R4;
                uint r0_22 = 0u;
                uint r4_13 = unchecked(r4_12 + r0_22);
                ctx.N = (int)r4_13 < 0;
                ctx.Z = r4_13 == 0;
                ctx.C = r4_13 < r4_12;
                ctx.V = (int)((r4_12 ^ r4_13) & (r0_22 ^ r4_13)) < 0;
                ctx.R0 = r4_13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
                ctx.R14 = 0x020CAED7u;
                PushActiveCall(0x020CAED6u);
                Funcs.FUN_0200FD34(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAED6u)) { return; }
            L_020CAED6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEC0u, 3, true);
                uint r4_14 = ctx.R4;
                uint r0_23 = 0u;
                uint r4_15 = unchecked(r4_14 + r0_23);
                ctx.N = (int)r4_15 < 0;
                ctx.Z = r4_15 == 0;
                ctx.C = r4_15 < r4_14;
                ctx.V = (int)((r4_14 ^ r4_15) & (r0_23 ^ r4_15)) < 0;
                ctx.R0 = r4_15;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20u, true);
                ctx.R14 = 0x020CAEDDu;
                PushActiveCall(0x020CAEDCu);
                Funcs.FUN_0200FD20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAEDCu)) { return; }
            // R0 becomes the region plus the returned offset, and R1 comes from the literal at
            // 0x020CAFBC.
            L_020CAEDC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEC0u, 2, true) + CPUTiming.FetchCycles(0x020CAEE0u, 1, true);
                ctx.R0 = ctx.R4 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFBCu);
                ctx.R1 = 34658780u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF88u, true);
                goto L_020CAF88;
            // R4 still addresses the element read at L_020CAE96. Its sign-extended value times 112
            // is stored at [sp]: an element of 2 gives 224, and an element of −1 gives 0xFFFFFF90.
            // The subtraction then leaves R4 = 112 − 113 = 0xFFFFFFFF, the value L_020CAF2A tests
            // for. FUN_02035AE4 gets sp+20 in R0 and R6 in R1. R7 is zeroed so that the L_020CAF14
            // case yields 0.
            L_020CAEE2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEE0u, 11, true);
                ctx.R7 = 0u;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R7);
                ctx.R4 = 112u;
                ctx.R0 = ctx.R1;
                uint r0_24 = ctx.R4 * ctx.R0;
                ctx.R0 = r0_24;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 20u;
                ctx.R1 = ctx.R6;
                uint r4_16 = ctx.R4;
                uint r1_17 = 113u;
                uint r4_17 = unchecked(r4_16 - r1_17);
                ctx.N = (int)r4_17 < 0;
                ctx.Z = r4_17 == 0;
                ctx.C = r4_16 >= r1_17;
                ctx.V = (int)((r4_16 ^ r1_17) & (r4_16 ^ r4_17)) < 0;
                ctx.R4 = r4_17;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4u, true);
                ctx.R14 = 0x020CAEF9u;
                PushActiveCall(0x020CAEF8u);
                Funcs.FUN_02035AE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAEF8u)) { return; }
            // Reads the byte at sp+22, which is sp+4 plus 18 and lies inside the area handed to
            // FUN_02035AE4 at sp+20. Unsigned values above 6 (HI: C set and Z clear) skip the
            // table and reach L_020CAF2A with R4 as it was set before the call.
            L_020CAEF8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAEE0u, 4, true);
                ctx.R0 = ctx.R13 + 4u;
                ctx.R0 = Memory.Read8(ctx.R0 + 18u);
                uint r0_25 = ctx.R0;
                uint r1_18 = 6u;
                uint r0_26 = unchecked(r0_25 - r1_18);
                ctx.Z = (r0_26 == 0);
                ctx.C = r0_25 >= r1_18;
                if ((ctx.C && !ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF2Au, true);
                    goto L_020CAF2A;
                }
                // Values 0 to 6 index a byte table in guest memory at 0x020CAF0C (value +
                // 0x020CAF06 + 6). The byte is added to 0x020CAF0E, and the sum, with bit 0
                // ignored, must hit one of the seven labels below, or SwitchError is thrown.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF00u, 6, true);
                ctx.R0 = ctx.R0 + 0x020CAF06u;
                ctx.R0 = Memory.Read8(ctx.R0 + 6u);
                ctx.R0 = ctx.R0 << 16;
                // The shift pair sign-extends from bit 15. A loaded byte never sets that bit, so
                // its value passes through unchanged.
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                uint table_target = 0x020CAF0Eu + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(table_target, true);
                switch (table_target & ~1u) {
                    case 0x020CAF14u: goto L_020CAF14;
                    case 0x020CAF18u: goto L_020CAF18;
                    case 0x020CAF1Cu: goto L_020CAF1C;
                    case 0x020CAF20u: goto L_020CAF20;
                    case 0x020CAF24u: goto L_020CAF24;
                    case 0x020CAF28u: goto L_020CAF28;
                    case 0x020CAF2Au: goto L_020CAF2A;
                    default: throw SwitchError("FUN_020CAE3C", 0x020CAF0Au, table_target);
                }
            // Each case sets R4 to the selector used at L_020CAF2A. L_020CAF14 copies R7, which is
            // 0. The next five cases load 3, 4, 6, 5 and 7. Landing directly on L_020CAF2A keeps
            // 0xFFFFFFFF.
            L_020CAF14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF00u, 2, true);
                ctx.R4 = ctx.R7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF2Au, true);
                goto L_020CAF2A;
            L_020CAF18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF00u, 2, true);
                ctx.R4 = 3u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF2Au, true);
                goto L_020CAF2A;
            L_020CAF1C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF00u, 2, true);
                ctx.R4 = 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF2Au, true);
                goto L_020CAF2A;
            L_020CAF20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF20u, 2, true);
                ctx.R4 = 6u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF2Au, true);
                goto L_020CAF2A;
            L_020CAF24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF20u, 2, true);
                ctx.R4 = 5u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF2Au, true);
                goto L_020CAF2A;
            L_020CAF28:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF20u, 1, true);
                ctx.R4 = 7u;
            // A selector of 0xFFFFFFFF sends control to the fourth region at L_020CAF74. Otherwise
            // R7 becomes the base from 0x020CAFC0 plus [sp] plus 42, and R4 is doubled into a
            // halfword offset. For example, [sp] = 224 and R4 = 3 read the halfword at base + 224
            // + 42 + 6 = base + 272.
            L_020CAF2A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF20u, 4, true);
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                uint r4_19 = ctx.R4;
                uint r0_27 = ctx.R0;
                uint r0_28 = unchecked(r4_19 - r0_27);
                ctx.Z = (r0_28 == 0);
                if ((ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF74u, true);
                    goto L_020CAF74;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF20u, 7, true) + CPUTiming.FetchCycles(0x020CAF40u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFC0u);
                ctx.R1 = 35261388u;
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R4 = ctx.R4 << 1;
                ctx.R7 = ctx.R1 + ctx.R0;
                ctx.R7 = ctx.R7 + 42u;
                ctx.R0 = Loads.Halfword(ctx.R7 + ctx.R4);
                // A nonzero halfword is passed to FUN_02075C14 with R1 = 1 and R2 = 0. A zero
                // halfword skips the call. Both cases meet at L_020CAF4A.
                uint r0_29 = ctx.R0;
                uint r1_19 = 0u;
                uint r0_30 = unchecked(r0_29 - r1_19);
                ctx.Z = (r0_30 == 0);
                ctx.C = r0_29 >= r1_19;
                ctx.V = (int)((r0_29 ^ r1_19) & (r0_29 ^ r0_30)) < 0;
                if ((ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF4Au, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF40u, 4, true);
                    ctx.R1 = 1u;
                    uint r2_3 = 0u;
                    ctx.N = (int)r2_3 < 0;
                    ctx.Z = r2_3 == 0;
                    ctx.R2 = r2_3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075C14u, true);
                    ctx.R14 = 0x020CAF4Bu;
                    PushActiveCall(0x020CAF4Au);
                    Funcs.FUN_02075C14(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020CAF4Au)) { return; }
                }
            // With R5 nonzero, R0 is set to 0 and the store at L_020CAF66 always happens. With R5
            // zero, FUN_02075C50 is called with R6 and 1, and its result decides the store.
            L_020CAF4A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF40u, 2, true);
                uint r5_2 = ctx.R5;
                ctx.Z = (r5_2 == 0);
                if ((ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF52u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF40u, 2, true);
                    ctx.R0 = 0u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF5Au, true);
                    goto L_020CAF5A;
                }
            L_020CAF52:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF40u, 4, true);
                uint r6_1 = ctx.R6;
                uint r0_31 = 0u;
                uint r0_32 = unchecked(r6_1 + r0_31);
                ctx.C = r0_32 < r6_1;
                ctx.V = (int)((r6_1 ^ r0_32) & (r0_31 ^ r0_32)) < 0;
                ctx.R0 = r0_32;
                uint r1_20 = 1u;
                ctx.N = (int)r1_20 < 0;
                ctx.Z = r1_20 == 0;
                ctx.R1 = r1_20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075C50u, true);
                ctx.R14 = 0x020CAF5Bu;
                PushActiveCall(0x020CAF5Au);
                Funcs.FUN_02075C50(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAF5Au)) { return; }
            // With R5 zero, a FUN_02075C50 result of 0xFFFFFFFF skips the store. Every other
            // combination writes to the same halfword slot at R7 + R4 that was read above, so R4
            // and R7 must survive the calls in between.
            L_020CAF5A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF40u, 2, true);
                uint r5_3 = ctx.R5;
                ctx.Z = (r5_3 == 0);
                if ((!ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF66u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF40u, 1, true) + CPUTiming.FetchCycles(0x020CAF60u, 3, true);
                    ctx.R1 = 0u;
                    ctx.R1 = ~ctx.R1;
                    uint r0_33 = ctx.R0;
                    uint r1_21 = ctx.R1;
                    uint r0_34 = unchecked(r0_33 - r1_21);
                    ctx.Z = (r0_34 == 0);
                    if ((ctx.Z)) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF68u, true);
                        goto L_020CAF68;
                    }
                }
            L_020CAF66:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF60u, 1, true);
                // The ushort cast keeps only R6's low 16 bits, so 0x00012345 stores 0x2345.
                Memory.Write16(ctx.R7 + ctx.R4, (ushort)ctx.R6);
            // Recomputes base plus [sp] from the same literal, passes it to FUN_02077170, and then
            // returns 0 through L_020CAF98.
            L_020CAF68:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF60u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFC0u);
                ctx.R1 = 35261388u;
                ctx.R0 = Loads.Word(ctx.R13);
                uint r1_22 = ctx.R1;
                uint r0_35 = ctx.R0;
                uint r0_36 = unchecked(r1_22 + r0_35);
                ctx.N = (int)r0_36 < 0;
                ctx.Z = r0_36 == 0;
                ctx.C = r0_36 < r1_22;
                ctx.V = (int)((r1_22 ^ r0_36) & (r0_35 ^ r0_36)) < 0;
                ctx.R0 = r0_36;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02077170u, true);
                ctx.R14 = 0x020CAF73u;
                PushActiveCall(0x020CAF72u);
                Funcs.FUN_02077170(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAF72u)) { return; }
            L_020CAF72:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF60u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF98u, true);
                goto L_020CAF98;
            // Selector-0xFFFFFFFF path. This runs the same region sequence on the fourth region at
            // sp+804, with R1 from 0x020CAFC4 before FUN_0200FD34 and from 0x020CAFC8 before the
            // tail.
            L_020CAF74:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF60u, 5, true);
                ctx.R4 = ctx.R13 + 804u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFC4u);
                ctx.R1 = 34658807u;
                uint r4_20 = ctx.R4;
                uint r0_37 = 0u;
                uint r4_21 = unchecked(r4_20 + r0_37);
                ctx.N = (int)r4_21 < 0;
                ctx.Z = r4_21 == 0;
                ctx.C = r4_21 < r4_20;
                ctx.V = (int)((r4_20 ^ r4_21) & (r0_37 ^ r4_21)) < 0;
                ctx.R0 = r4_21;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
                ctx.R14 = 0x020CAF7Fu;
                PushActiveCall(0x020CAF7Eu);
                Funcs.FUN_0200FD34(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAF7Eu)) { return; }
            L_020CAF7E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF60u, 1, true) + CPUTiming.FetchCycles(0x020CAF80u, 2, true);
                uint r4_22 = ctx.R4;
                uint r0_38 = 0u;
                uint r4_23 = unchecked(r4_22 + r0_38);
                ctx.N = (int)r4_23 < 0;
                ctx.Z = r4_23 == 0;
                ctx.C = r4_23 < r4_22;
                ctx.V = (int)((r4_22 ^ r4_23) & (r0_38 ^ r4_23)) < 0;
                ctx.R0 = r4_23;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20u, true);
                ctx.R14 = 0x020CAF85u;
                PushActiveCall(0x020CAF84u);
                Funcs.FUN_0200FD20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAF84u)) { return; }
            // R0 becomes the region plus the returned offset, and control falls into the shared
            // tail with R2 set from R6.
            L_020CAF84:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF80u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAFC8u);
                ctx.R1 = 34658829u;
                ctx.R0 = ctx.R4 + ctx.R0;
            // The shared tail has two entries. Entering at L_020CAF88 copies R6 into R2 through an
            // add of zero. Entering at L_020CAF8A keeps R2 as set on the way in, which is R7 on
            // the negative-element path. FUN_0200FBC4 then runs with R0 at the region offset and
            // R1 from the literal pool.
            L_020CAF88:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF80u, 1, true);
                uint r6_2 = ctx.R6;
                uint r0_39 = 0u;
                uint r0_40 = unchecked(r6_2 + r0_39);
                ctx.N = (int)r0_40 < 0;
                ctx.Z = r0_40 == 0;
                ctx.C = r0_40 < r6_2;
                ctx.V = (int)((r6_2 ^ r0_40) & (r0_39 ^ r0_40)) < 0;
                ctx.R2 = r0_40;
            L_020CAF8A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF80u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4u, true);
                ctx.R14 = 0x020CAF8Fu;
                PushActiveCall(0x020CAF8Eu);
                Funcs.FUN_0200FBC4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAF8Eu)) { return; }
            // FUN_020A5B64 gets the input saved at sp+8 in R0 and the start of whichever region R4
            // holds in R1. This path skips L_020CAF98, so the R0 that call returns becomes this
            // routine's result.
            L_020CAF8E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF80u, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                uint r4_24 = ctx.R4;
                uint r0_41 = 0u;
                uint r4_25 = unchecked(r4_24 + r0_41);
                ctx.N = (int)r4_25 < 0;
                ctx.Z = r4_25 == 0;
                ctx.C = r4_25 < r4_24;
                ctx.V = (int)((r4_24 ^ r4_25) & (r0_41 ^ r4_25)) < 0;
                ctx.R1 = r4_25;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64u, true);
                ctx.R14 = 0x020CAF97u;
                PushActiveCall(0x020CAF96u);
                Funcs.FUN_020A5B64(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020CAF96u)) { return; }
            L_020CAF96:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF80u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAF9Au, true);
                goto L_020CAF9A;
            // The FUN_02077170 path arrives here and returns 0 in R0, with N and Z set to match.
            L_020CAF98:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAF80u, 1, true);
                uint r0_42 = 0u;
                ctx.N = (int)r0_42 < 0;
                ctx.Z = r0_42 == 0;
                ctx.R0 = r0_42;
            // Releases the 1060 bytes of locals in the same three steps, then pops R4 to R7 and
            // the return address from the five-word block pushed at entry. SP ends 20 above that
            // block, which is its value on entry.
            L_020CAF9A:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CAF80u, 3, true) + CPUTiming.FetchCycles(0x020CAFA0u, 1, true);
                ctx.R13 = ctx.R13 + 508u;
                ctx.R13 = ctx.R13 + 508u;
                ctx.R13 = ctx.R13 + 44u;
                uint _pop_base = ctx.R13;
                uint _pop = _pop_base;
                ctx.R4 = Memory.Read32(_pop);
                ctx.R5 = Memory.Read32(_pop + 4u);
                ctx.R6 = Memory.Read32(_pop + 8u);
                ctx.R7 = Memory.Read32(_pop + 12u);
                uint ret = Memory.Read32(_pop + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop, 5, false);
                ctx.R13 = _pop_base + 20u;
                // The popped return address decides where control goes. The caller's own LR means
                // a normal return. An address matching a label here resumes inside this routine.
                // Any other address from 0x020CAE3E to 0x020CAFCB throws JumpError. Anything
                // outside that range runs through IndirectJump, then TailJump with the LR saved
                // just before it.
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0u);
                switch (ret & ~1u) {
                    case var value when value == r14_masked:
                        break;
                    case 0x020CAE6Eu: goto L_020CAE6E;
                    case 0x020CAE96u: goto L_020CAE96;
                    case 0x020CAEB8u: goto L_020CAEB8;
                    case 0x020CAEE2u: goto L_020CAEE2;
                    case 0x020CAF14u: goto L_020CAF14;
                    case 0x020CAF18u: goto L_020CAF18;
                    case 0x020CAF1Cu: goto L_020CAF1C;
                    case 0x020CAF20u: goto L_020CAF20;
                    case 0x020CAF24u: goto L_020CAF24;
                    case 0x020CAF28u: goto L_020CAF28;
                    case 0x020CAF2Au: goto L_020CAF2A;
                    case 0x020CAF4Au: goto L_020CAF4A;
                    case 0x020CAF52u: goto L_020CAF52;
                    case 0x020CAF5Au: goto L_020CAF5A;
                    case 0x020CAF66u: goto L_020CAF66;
                    case 0x020CAF68u: goto L_020CAF68;
                    case 0x020CAF74u: goto L_020CAF74;
                    case 0x020CAF88u: goto L_020CAF88;
                    case 0x020CAF8Au: goto L_020CAF8A;
                    case 0x020CAF98u: goto L_020CAF98;
                    case 0x020CAF9Au: goto L_020CAF9A;
                    default:
                        if ((ret & ~1u) is >= 0x020CAE3Eu and <= 0x020CAFCBu) { throw JumpError("FUN_020CAE3C", 0x020CAFA0u, ret); }
                        uint saved_lr = ctx.R14;
                        IndirectJump(ctx, ret);
                        TailJump(ctx, saved_lr, r14_masked);
                        break;
                }
                // CPSR bit 5 is the Thumb state bit. It is replaced by bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 0x1u) << 5), 0xFF);
            }
        }
    }
}
