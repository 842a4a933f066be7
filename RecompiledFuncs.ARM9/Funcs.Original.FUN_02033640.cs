/*
 * Emulates the ARM9 Thumb routine entered at 0x02033640 on a RecompContext register file, and
 * charges fetch, jump and memory cycles to the Scheduler as it goes. It saves R4–R7 and LR and
 * reserves a 20-byte local block. It fills that block from the incoming R0 and the FUN_020A532C
 * result, then uses FUN_02032CE4 and FUN_02032D04 to build arguments for an indirect call reached
 * through a pointer chain rooted at 0x0219C0D0. A zero result from that call ends the routine;
 * otherwise a second FUN_02032D04 result picks one of four paths, each calling FUN_02033404 and
 * storing 0 or 1 at offset 24 of the object the indirect call returned. Every call is followed by
 * an unwinding check, and a shared epilogue restores registers, returns 0 in R0 and dispatches on
 * the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    using static NTRModern.ARM9.Memory;
    using static LibRecomp.ARM9.Loads;

    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02033640(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0203_3640);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // each popped LR against it to tell a normal return from a jump elsewhere.
                var returnTarget = ctx.R14 & ~1u;
                // When a resume is pending, control re-enters at the label for the matching
                // address instead of rerunning the prologue. The probes cover each labelled
                // address, and if none matches, execution falls through to the normal entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203_364a)) goto L0;
                    if (Recomp.TakePendingResume(0x0203_365c)) goto L1;
                    if (Recomp.TakePendingResume(0x0203_366a)) goto L2;
                    if (Recomp.TakePendingResume(0x0203_3686)) goto L3;
                    if (Recomp.TakePendingResume(0x0203_3694)) goto L4;
                    if (Recomp.TakePendingResume(0x0203_36a2)) goto L5;
                    if (Recomp.TakePendingResume(0x0203_36a6)) goto L6;
                    if (Recomp.TakePendingResume(0x0203_36b4)) goto L7;
                    if (Recomp.TakePendingResume(0x0203_36b8)) goto L8;
                    if (Recomp.TakePendingResume(0x0203_36ce)) goto L9;
                    if (Recomp.TakePendingResume(0x0203_36d8)) goto L10;
                    if (Recomp.TakePendingResume(0x0203_36da)) goto L11;
                    if (Recomp.TakePendingResume(0x0203_36de)) goto L12;
                    if (Recomp.TakePendingResume(0x0203_36e4)) goto L13;
                    if (Recomp.TakePendingResume(0x0203_36f4)) goto L14;
                    if (Recomp.TakePendingResume(0x0203_36f8)) goto L15;
                    if (Recomp.TakePendingResume(0x0203_3708)) goto L16;
                    if (Recomp.TakePendingResume(0x0203_3712)) goto L17;
                    if (Recomp.TakePendingResume(0x0203_3714)) goto L18;
                    if (Recomp.TakePendingResume(0x0203_3718)) goto L19;
                    if (Recomp.TakePendingResume(0x0203_371e)) goto L20;
                    if (Recomp.TakePendingResume(0x0203_372c)) goto L21;
                    if (Recomp.TakePendingResume(0x0203_372e)) goto L22;
                    if (Recomp.TakePendingResume(0x0203_3730)) goto L23;
                }
                // Charges the fetch cost of the first five instructions, then lets pending
                // scheduler events run once the cycle counter has reached the next event deadline.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3640, 5, true);
                Recomp.NoteBlock(ctx, 0x0203_3640);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0203_3640);
                // Pushes R4–R7 and LR as a 20-byte block below the incoming stack pointer, lowest
                // register at the lowest address, so the epilogue can reload them in the same
                // order.
                var R5_4 = ctx.R13;
                var R13_5 = R5_4 - 20;
                Write32(R13_5, ctx.R4);
                Write32(R13_5+4, ctx.R5);
                Write32(R13_5+8, ctx.R6);
                Write32(R13_5+12, ctx.R7);
                Write32(R13_5+16, ctx.R14);
                // Subtracts from the cycle count the saving CPUTiming reports for five consecutive
                // stores starting at the new stack pointer.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_5, 5, true);
                R5_4 -= 20;
                ctx.R13 = R5_4;
                // Reserves a second 20 bytes, so the frame is 40 bytes in all. R13+0 later holds a
                // stack argument, and R13+4 to R13+16 form the local block passed by address
                // below.
                ctx.R13 = ctx.R13 - 20U;
                // A flag-setting move of the incoming R0 into R4. Adding zero leaves the value
                // unchanged and sets N and Z from it, while C and V always come out false. R4
                // keeps this argument across the first call.
                var R0_9 = ctx.R0;
                var R1_14 = 0U;
                var R36_16 = R0_9 + R1_14;
                ctx.N = (int)R36_16 < 0;
                ctx.Z = R36_16 == 0;
                ctx.C = R36_16 < R0_9;
                ctx.V = (int)((R0_9 ^ R36_16) & (R1_14 ^ R36_16)) < 0;
                ctx.R4 = R36_16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a_532c, true);
                // The return address has bit 0 set to mark a Thumb return. PushActiveCall and
                // PopActiveCall bracket the direct call, and if unwinding cannot resume at this
                // site, the routine returns at once.
                ctx.R14 = 0x0203_364b;
                Recomp.PushActiveCall(0x0203_364a);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_364a)) return;
// Fills the local block at R6 = R13+4: words +4 and +12 get the FUN_020A532C result, and words +8
// and +16 get the original argument. FUN_02032CE4 is then called with R0 = that block and R1 = 0.
L0:             Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3640, 9, true);
                ctx.R6 = ctx.R13 + 4U;
                Write32(ctx.R13 + 12, ctx.R0);
                Write32(ctx.R13 + 4, ctx.R0);
                var R0_23 = ctx.R6;
                var R1_29 = 0U;
                var R38_30 = R0_23 + R1_29;
                ctx.C = R38_30 < R0_23;
                ctx.V = (int)((R0_23 ^ R38_30) & (R1_29 ^ R38_30)) < 0;
                ctx.R0 = R38_30;
                var R1_35 = 0;
                ctx.N = R1_35 < 0;
                ctx.Z = R1_35 == 0;
                ctx.R1 = (uint)R1_35;
                Write32(ctx.R13 + 16, ctx.R4);
                Write32(ctx.R13 + 8, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2ce4, true);
                ctx.R14 = 0x0203_365d;
                Recomp.PushActiveCall(0x0203_365c);
                Funcs.FUN_02032CE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_365c)) return;
// R4 now holds the pointer FUN_02032CE4 returned. R7 = 1 is kept for the rest of the routine, both
// as an argument and as the value one path stores at offset 24. R5 gets the byte at R4+1,
// sign-extended, so 0xF0 becomes 0xFFFFFFF0.
L1:             Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3640, 2, true) + CPUTiming.FetchCycles(0x0203_3660, 5, true);
                ctx.R4 = ctx.R0;
                ctx.R7 = 1;
                var R0_68 = ctx.R6;
                var R1_74 = 0U;
                var R39_75 = R0_68 + R1_74;
                ctx.C = R39_75 < R0_68;
                ctx.V = (int)((R0_68 ^ R39_75) & (R1_74 ^ R39_75)) < 0;
                ctx.R0 = R39_75;
                var R1_80 = 1U;
                ctx.N = (int)R1_80 < 0;
                ctx.Z = R1_80 == 0;
                ctx.R1 = R1_80;
                ctx.R5 = (uint)(sbyte)Read8(ctx.R4 + ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2d04, true);
                ctx.R14 = 0x0203_366b;
                Recomp.PushActiveCall(0x0203_366a);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_366a)) return;
// Joins the low half of FUN_02032D04's result with the sign-extended byte at R4+3 shifted left by
// 8, and truncates the result to 16 bits in R2. Example: R0 = 0x1234_0056 and byte 0x12 give
// 0x0056 | 0x1200 = 0x1256. Byte 0x80 gives 0xFFFF8056 before the final shifts, which leave
// 0x8056.
L2:             Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3660, 11, true) + CPUTiming.FetchCycles(0x0203_3680, 3, true);
                ctx.R1 = 3;
                ctx.R1 = (uint)(sbyte)Read8(ctx.R4 + ctx.R1);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                ctx.R1 = ctx.R1 << 8;
                ctx.R0 = ctx.R0 | ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R2 = ctx.R0 >> 16;
                // Charges a literal-pool word read, then follows a pointer chain: R0 = word at
                // 0x0219C0D0, R3 = word at R0, then the function pointer at R3+40. The call
                // receives R0 = that first pointer, R1 = R5 and R2 = the 16-bit value built above.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203_3738);
                ctx.R0 = 0x0219_c0d0;
                var R0_118 = ctx.R5;
                var R1_124 = 0U;
                var R40_125 = R0_118 + R1_124;
                ctx.N = (int)R40_125 < 0;
                ctx.Z = R40_125 == 0;
                ctx.C = R40_125 < R0_118;
                ctx.V = (int)((R0_118 ^ R40_125) & (R1_124 ^ R40_125)) < 0;
                ctx.R1 = R40_125;
                ctx.R0 = Word(ctx.R0);
                ctx.R3 = Word(ctx.R0);
                ctx.R3 = Word(ctx.R3 + 40);
                var R0_136 = ctx.R3;
                ctx.R14 = 0x0203_3687;
                // Bit 0 of the target selects Thumb or ARM timing. LookupFunc resolves the address
                // to a handler at run time.
                Scheduler.Cycles += CPUTiming.JumpCycles(R0_136, (R0_136 & 1) != 0);
                ctx.R14 = 0x0203_3687;
                Recomp.LookupFunc(R0_136)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_3686)) return;
// The result is moved into R4 with flags, so Z reflects it. A zero result skips straight to the
// epilogue.
L3:             Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3680, 2, true);
                var R0_147 = ctx.R0;
                var R1_151 = 0U;
                var R41_152 = R0_147 + R1_151;
                ctx.Z = R41_152 == 0;
                ctx.C = R41_152 < R0_147;
                ctx.V = (int)((R0_147 ^ R41_152) & (R1_151 ^ R41_152)) < 0;
                ctx.R4 = R41_152;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3730, true);
                    goto L23;
                }
                // Calls FUN_02032D04 again on the same local block, this time with R1 = 2. R5 = 2
                // is kept as a later argument.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3680, 5, true);
                var R0_161 = ctx.R6;
                var R1_166 = 0U;
                var R42_167 = R0_161 + R1_166;
                ctx.C = R42_167 < R0_161;
                ctx.V = (int)((R0_161 ^ R42_167) & (R1_166 ^ R42_167)) < 0;
                ctx.R0 = R42_167;
                ctx.R1 = 2;
                var R5_172 = 2U;
                ctx.N = (int)R5_172 < 0;
                ctx.Z = R5_172 == 0;
                ctx.R5 = R5_172;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2d04, true);
                ctx.R14 = 0x0203_3695;
                Recomp.PushActiveCall(0x0203_3694);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_3694)) return;
// Result 1 takes this path: it calls FUN_02033404(R4, 2, 0), then stores R7, which is 1, at R4+24
// and leaves.
L4:             Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3680, 2, true);
                var R0_179 = ctx.R0 - 1U;
                ctx.Z = R0_179 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_36a6, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3680, 4, true) + CPUTiming.FetchCycles(0x0203_36a0, 1, true);
                ctx.R0 = ctx.R4;
                var R0_188 = ctx.R5;
                var R1_194 = 0U;
                var R43_195 = R0_188 + R1_194;
                ctx.C = R43_195 < R0_188;
                ctx.V = (int)((R0_188 ^ R43_195) & (R1_194 ^ R43_195)) < 0;
                ctx.R1 = R43_195;
                var R2_202 = 0;
                ctx.N = R2_202 < 0;
                ctx.Z = R2_202 == 0;
                ctx.R2 = (uint)R2_202;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3404, true);
                ctx.R14 = 0x0203_36a3;
                Recomp.PushActiveCall(0x0203_36a2);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_36a2)) return;
L5:             Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36a0, 2, true);
                Write32(ctx.R4 + 24, ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3730, true);
                goto L23;
// Result 2 takes this path: it calls FUN_02033404(R4, 0, 0) and sets R0 = 0, which the shared
// store at L22 writes to R4+24.
L6:             Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36a0, 2, true);
                var R0_214 = ctx.R0 - 2U;
                ctx.Z = R0_214 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_36b8, true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36a0, 5, true);
                var R0_226 = ctx.R4;
                var R1_232 = 0U;
                var R44_233 = R0_226 + R1_232;
                ctx.C = R44_233 < R0_226;
                ctx.V = (int)((R0_226 ^ R44_233) & (R1_232 ^ R44_233)) < 0;
                ctx.R0 = R44_233;
                var R1_240 = 0;
                ctx.N = R1_240 < 0;
                ctx.Z = R1_240 == 0;
                ctx.R1 = (uint)R1_240;
                ctx.R2 = (uint)R1_240;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3404, true);
                ctx.R14 = 0x0203_36b5;
                Recomp.PushActiveCall(0x0203_36b4);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_36b4)) return;
L7:             Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36a0, 2, true);
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_372e, true);
                goto L22;
// Any other result branches on the word at R4+24: non-zero continues here, and zero takes L15.
// Both paths call FUN_020CCAA0 with R0–R3 = 151, 0, 0, 16 and a fifth argument of 0 in the slot at
// R13+0, since the ARM procedure call standard passes arguments beyond four on the stack.
L8:             Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36a0, 3, true);
                ctx.R0 = Word(ctx.R4 + 24);
                var R0_257 = ctx.R0;
                var R1_261 = 0U;
                var R45_262 = R0_257 - R1_261;
                ctx.Z = R45_262 == 0;
                ctx.C = R0_257 >= R1_261;
                ctx.V = (int)((R0_257 ^ R1_261) & (R0_257 ^ R45_262)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_36f8, true);
                    goto L15;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36a0, 1, true) + CPUTiming.FetchCycles(0x0203_36c0, 7, true);
                ctx.R0 = 0;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = 151;
                ctx.R1 = 0;
                ctx.R2 = 0;
                var R3_289 = 16;
                ctx.N = R3_289 < 0;
                ctx.Z = R3_289 == 0;
                ctx.R3 = (uint)R3_289;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c_caa0, true);
                ctx.R14 = 0x0203_36cf;
                Recomp.PushActiveCall(0x0203_36ce);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_36ce)) return;
// Calls FUN_02033404(R4, 1, 1). R2 is copied from R7 by a flag-setting add of zero, which leaves C
// and V false.
L9:             Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36c0, 5, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R7;
                var R0_296 = ctx.R7;
                var R1_299 = 0U;
                var R46_300 = R0_296 + R1_299;
                ctx.N = (int)R46_300 < 0;
                ctx.Z = R46_300 == 0;
                ctx.C = R46_300 < R0_296;
                ctx.V = (int)((R0_296 ^ R46_300) & (R1_299 ^ R46_300)) < 0;
                ctx.R2 = R46_300;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3404, true);
                ctx.R14 = 0x0203_36d9;
                Recomp.PushActiveCall(0x0203_36d8);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_36d8)) return;
// Skips the first FUN_020249A8 call and goes straight to the test, so the wait loop checks before
// it waits.
L10:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36c0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_36de, true);
                goto L12;
// Loop body: it gives the scheduler a chance to run events, then calls FUN_020249A8 before
// re-testing. Events are checked here because this block repeats for as long as the test keeps
// returning zero.
L11:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36c0, 2, true);
                Recomp.NoteBlock(ctx, 0x0203_36da);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0203_36da);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_49a8, true);
                ctx.R14 = 0x0203_36df;
                Recomp.PushActiveCall(0x0203_36de);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_36de)) return;
// Loop test: passes the word at R4+8 to FUN_0203356C and returns to L11 while the result is zero.
L12:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36c0, 1, true) + CPUTiming.FetchCycles(0x0203_36e0, 2, true);
                ctx.R0 = Word(ctx.R4 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_356c, true);
                ctx.R14 = 0x0203_36e5;
                Recomp.PushActiveCall(0x0203_36e4);
                Funcs.FUN_0203356C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_36e4)) return;
L13:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36e0, 2, true);
                var R0_332 = ctx.R0;
                var R1_336 = 0U;
                var R48_337 = R0_332 - R1_336;
                ctx.N = (int)R48_337 < 0;
                ctx.Z = R48_337 == 0;
                ctx.C = R0_332 >= R1_336;
                ctx.V = (int)((R0_332 ^ R1_336) & (R0_332 ^ R48_337)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_36da, true);
                    goto L11;
                }
                // Once FUN_0203356C returns non-zero, calls FUN_02033404(R4, 0, 0) and stores R5 =
                // 0 at R4+24. This path leaves the field cleared after finding it non-zero.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36e0, 6, true);
                var R0_345 = ctx.R4;
                var R1_351 = 0U;
                var R49_352 = R0_345 + R1_351;
                ctx.C = R49_352 < R0_345;
                ctx.V = (int)((R0_345 ^ R49_352) & (R1_351 ^ R49_352)) < 0;
                ctx.R0 = R49_352;
                ctx.R1 = 0;
                ctx.R2 = 0;
                var R5_364 = 0;
                ctx.N = R5_364 < 0;
                ctx.Z = R5_364 == 0;
                ctx.R5 = (uint)R5_364;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3404, true);
                ctx.R14 = 0x0203_36f5;
                Recomp.PushActiveCall(0x0203_36f4);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_36f4)) return;
L14:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36e0, 2, true);
                Write32(ctx.R4 + 24, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3730, true);
                goto L23;
// Reached when the word at R4+24 is zero. It makes the same FUN_020CCAA0 call as L8, then calls
// FUN_02033404(R4, 1, 0).
L15:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_36e0, 4, true) + CPUTiming.FetchCycles(0x0203_3700, 4, true);
                ctx.R0 = 0;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = 151;
                ctx.R1 = 0;
                ctx.R2 = 0;
                var R3_378 = 16;
                ctx.N = R3_378 < 0;
                ctx.Z = R3_378 == 0;
                ctx.R3 = (uint)R3_378;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c_caa0, true);
                ctx.R14 = 0x0203_3709;
                Recomp.PushActiveCall(0x0203_3708);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_3708)) return;
L16:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3700, 5, true);
                ctx.R0 = ctx.R4;
                var R0_385 = ctx.R7;
                var R1_391 = 0U;
                var R50_392 = R0_385 + R1_391;
                ctx.C = R50_392 < R0_385;
                ctx.V = (int)((R0_385 ^ R50_392) & (R1_391 ^ R50_392)) < 0;
                ctx.R1 = R50_392;
                var R2_399 = 0;
                ctx.N = R2_399 < 0;
                ctx.Z = R2_399 == 0;
                ctx.R2 = (uint)R2_399;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3404, true);
                ctx.R14 = 0x0203_3713;
                Recomp.PushActiveCall(0x0203_3712);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_3712)) return;
L17:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3700, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3718, true);
                goto L19;
// Same wait loop as L10–L13: it polls FUN_0203356C with the word at R4+8 and calls FUN_020249A8
// between polls, checking scheduler events on each pass.
L18:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3700, 2, true);
                Recomp.NoteBlock(ctx, 0x0203_3714);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0203_3714);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_49a8, true);
                ctx.R14 = 0x0203_3719;
                Recomp.PushActiveCall(0x0203_3718);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_3718)) return;
L19:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3700, 3, true);
                ctx.R0 = Word(ctx.R4 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_356c, true);
                ctx.R14 = 0x0203_371f;
                Recomp.PushActiveCall(0x0203_371e);
                Funcs.FUN_0203356C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_371e)) return;
L20:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3700, 1, true) + CPUTiming.FetchCycles(0x0203_3720, 1, true);
                var R0_460 = ctx.R0;
                var R1_464 = 0U;
                var R52_465 = R0_460 - R1_464;
                ctx.N = (int)R52_465 < 0;
                ctx.Z = R52_465 == 0;
                ctx.C = R0_460 >= R1_464;
                ctx.V = (int)((R0_460 ^ R1_464) & (R0_460 ^ R52_465)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3714, true);
                    goto L18;
                }
                // Then calls FUN_02033404(R4, 2, 0) and sets R0 = 1. This path therefore sets the
                // field at R4+24 to 1, the opposite of the L8 path.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3720, 5, true);
                var R0_473 = ctx.R4;
                var R1_479 = 0U;
                var R53_480 = R0_473 + R1_479;
                ctx.C = R53_480 < R0_473;
                ctx.V = (int)((R0_473 ^ R53_480) & (R1_479 ^ R53_480)) < 0;
                ctx.R0 = R53_480;
                ctx.R1 = 2;
                var R2_486 = 0U;
                ctx.N = (int)R2_486 < 0;
                ctx.Z = R2_486 == 0;
                ctx.R2 = R2_486;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_3404, true);
                ctx.R14 = 0x0203_372d;
                Recomp.PushActiveCall(0x0203_372c);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_372c)) return;
L21:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3720, 1, true);
                ctx.R0 = 1;
// Shared store of R0 into R4+24, reached from the result-2 path with 0 and from the L15 path with
// 1.
L22:            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3720, 1, true);
                Write32(ctx.R4 + 24, ctx.R0);
// Epilogue: R0 is cleared before every exit, so the routine returns 0 whatever was stored at
// R4+24. R13 first moves past the 20-byte local block, R4–R7 and the return address are reloaded,
// and R13 then moves past them, which restores the caller's value.
L23:            uint R14_515, jumpSwitch;
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_3720, 3, true) + 1;
                    ctx.R0 = 0;
                    ctx.N = 0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    ctx.R13 = ctx.R13 + 20;
                    var R0_508 = ctx.R13;
                    var R1_511 = R0_508;
                    ctx.R4 = Read32(R1_511);
                    ctx.R5 = Read32(R1_511+4);
                    ctx.R6 = Read32(R1_511+8);
                    ctx.R7 = Read32(R1_511+12);
                    R14_515 = Read32(R1_511+16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(R1_511, 5, false);
                    ctx.R13 = R0_508 + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(R14_515, (R14_515 & 0x1) != 0);
                    // A popped address equal to the caller's return target is a normal return.
                    // Otherwise the switch maps addresses inside this routine back to their
                    // labels, and the epilogue's own address reruns the loop.
                    if ((R14_515 & ~1U) == returnTarget) goto @return;
                    jumpSwitch = R14_515 & ~1U;
                    switch (jumpSwitch)
                    {
                        case 0x0203_3686: goto L3;
                        case 0x0203_36a6: goto L6;
                        case 0x0203_36b8: goto L8;
                        case 0x0203_36da: goto L11;
                        case 0x0203_36de: goto L12;
                        case 0x0203_36f8: goto L15;
                        case 0x0203_3714: goto L18;
                        case 0x0203_3718: goto L19;
                        case 0x0203_372e: goto L22;
                    }
                } while (jumpSwitch == 0x0203_3730);
                // Addresses inside the routine's span with no matching label raise an error. The
                // unsigned subtraction makes the test cover 0x02033642 through 0x0203373B
                // (0x02033642 + 250 = 0x0203373C, exclusive), while addresses below the start wrap
                // to large values and pass.
                if ((R14_515 & ~1U) - 0x0203_3642 < 250)
                    throw Recomp.JumpError("FUN_02033640", 0x0203_3734, R14_515);
                // Any other address is a jump out of the routine: IndirectJump runs the target,
                // and TailJump receives the R14 captured beforehand together with the entry return
                // target.
                var lr = ctx.R14;
                Recomp.IndirectJump(ctx, R14_515);
                Recomp.TailJump(ctx, lr, returnTarget);
// Set the CPSR Thumb bit (bit 5, 0x20) from bit 0 of the popped return address, the same
// low-bit convention used for return addresses.
@return:        ctx.WriteCPSR(ctx.CPSR & ~0x20U | (R14_515 & 1) << 5, 0xFF);
                return;
            }
        }
    }
}
