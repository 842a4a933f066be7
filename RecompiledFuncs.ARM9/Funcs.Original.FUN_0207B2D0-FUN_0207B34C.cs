/*
 * Three emulated routines that each run on a RecompContext and follow the same frame. Each can
 * re-enter at a saved label when a resume is pending, pushes registers on the emulated stack, adds
 * cycle costs to Scheduler.Cycles, calls HandleEvents once that count reaches NextEvent, and
 * returns through the popped link value. FUN_0207B2D0 walks a chain of records and calls
 * FUN_02022D44, FUN_02022C0C or FUN_02022BA8 for each one, depending on its fields and on R1.
 * FUN_0207B324 calls a function-table entry for each element of a counted, strided run.
 * FUN_0207B34C passes +1000 or -1000 to FUN_02026998 and fills a block returned by FUN_02026E04.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Walks a chain of records whose head is the word at R0+40 and whose next link is each
            /// record's word at +20, stopping at a zero link; R1 stays in R5 for the whole walk. A
            /// record whose word at +36 is -1 goes to FUN_02022C0C. Otherwise it goes to
            /// FUN_02022D44 when R5 is nonzero or when the signed byte at offset 2 of the buffer at
            /// +28 is zero. Any record whose word at +32 is nonzero then also goes to FUN_02022BA8.
            /// </summary>
            public static void FUN_0207B2D0(RecompContext ctx)
            {
                NoteEntry(34058960u);
                // The caller's return address without its Thumb bit; the epilogue compares the
                // popped link value with it to tell a plain return from a redirected one.
                uint storedRet = ctx.R14 & 0xfffffffeU;
// With a resume pending, execution re-enters at the label recorded for that address instead of
// running the prologue.
if (HasPendingResume) {
if (TakePendingResume(34058972u)) goto L_NE_355C;
if (TakePendingResume(34058994u)) goto L_NE_3572;
if (TakePendingResume(34058996u)) goto L_NE_3574;
if (TakePendingResume(34059000u)) goto L_NE_3578;
if (TakePendingResume(34059010u)) goto L_NE_3582;
if (TakePendingResume(34059012u)) goto L_NE_3584;
if (TakePendingResume(34059022u)) goto L_NE_358E;
if (TakePendingResume(34059036u)) goto L_NE_359C;
if (TakePendingResume(34059038u)) goto L_NE_359E;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34058944u, 6, true);
NoteBlock(ctx, 34058960u);
// Due events are handled before the entry block runs, so none is pending while registers are
// pushed.
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34058960u);
// Pushes R3-R7 and R14 as six words below R13, lowest register at the lowest address, then lowers
// R13 by 24; the epilogue reads them back in the same order.
uint __dst_0_289 = ctx.R13;
uint _a_0_289 = __dst_0_289 - 24u;
Memory.Write32(_a_0_289, ctx.R3);
Memory.Write32(_a_0_289 + 4u, ctx.R4);
Memory.Write32(_a_0_289 + 8u, ctx.R5);
Memory.Write32(_a_0_289 + 12u, ctx.R6);
Memory.Write32(_a_0_289 + 16u, ctx.R7);
Memory.Write32(_a_0_289 + 20u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_0_289, 6, true);
ctx.R13 = __dst_0_289 - 24u;
ctx.R7 = 2u;
ctx.R5 = ctx.R1;
ctx.R4 = (Loads.Word((ctx.R0 + 40u)));
// 2 - 3 wraps to 0xFFFFFFFF, the -1 marker each record's word at +36 is compared with; R7 = 2 is
// the byte offset read later.
ctx.R6 = ctx.R7 - 3u;
Scheduler.Cycles += CPUTiming.JumpCycles(34059038u, true);
// Entering at the loop test means a zero head word makes no call at all.
goto L_NE_359E;
L_NE_355C:
Scheduler.Cycles += CPUTiming.FetchCycles(34058944u, 2, true) + CPUTiming.FetchCycles(34058976u, 1, true);
NoteBlock(ctx, 34058972u);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34058972u);
ctx.R2 = (Loads.Word((ctx.R4 + 36u)));
uint _a_1_291 = ctx.R2;
uint _b_1_291 = ctx.R6;
uint _r_1_291 = _a_1_291 - _b_1_291;
ctx.Z = _r_1_291 == 0u;
// A word at +36 equal to -1 selects the FUN_02022C0C path.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34059012u, true);
goto L_NE_3584;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34058976u, 2, true);
// Subtracting zero always leaves C set and V clear; only Z is used, and a nonzero R5 goes straight
// to the FUN_02022D44 call.
uint _a_2_293 = ctx.R5;
uint _b_2_293 = 0u;
uint _r_2_293 = _a_2_293 - _b_2_293;
ctx.N = (int)_r_2_293 < 0;
ctx.Z = _r_2_293 == 0u;
ctx.C = _a_2_293 >= _b_2_293;
ctx.V = (int)((_a_2_293 ^ _b_2_293) & (_a_2_293 ^ _r_2_293)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34059000u, true);
goto L_NE_3578;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34058976u, 4, true);
ctx.R0 = (Loads.Word((ctx.R4 + 28u)));
// Byte at offset 2 of the buffer addressed by the word at +28, sign-extended to 32 bits.
ctx.R0 = (uint)(sbyte)(Memory.Read8((ctx.R0 + ctx.R7)));
uint _a_3_295 = ctx.R0;
ctx.Z = _a_3_295 == 0u;
// R0 becomes the logical inverse of that byte: a nonzero byte gives 0 and a zero byte gives 1.
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34058994u, true);
goto L_NE_3572;
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34058976u, 2, true);
ctx.R0 = 1u;
Scheduler.Cycles += CPUTiming.JumpCycles(34058996u, true);
goto L_NE_3574;
}
L_NE_3572:
Scheduler.Cycles += CPUTiming.FetchCycles(34058976u, 1, true);
ctx.R0 = 0u;
L_NE_3574:
Scheduler.Cycles += CPUTiming.FetchCycles(34058976u, 2, true);
uint _a_4_297 = ctx.R0;
uint _b_4_297 = 0u;
uint _r_4_297 = _a_4_297 - _b_4_297;
ctx.N = (int)_r_4_297 < 0;
ctx.Z = _r_4_297 == 0u;
ctx.C = _a_4_297 >= _b_4_297;
ctx.V = (int)((_a_4_297 ^ _b_4_297) & (_a_4_297 ^ _r_4_297)) < 0;
// R0 = 0 here means the byte was nonzero, so FUN_02022D44 is skipped and only the +32 check runs.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34059022u, true);
goto L_NE_358E;
}
L_NE_3578:
Scheduler.Cycles += CPUTiming.FetchCycles(34058976u, 4, true) + CPUTiming.FetchCycles(34059008u, 1, true);
// Arguments for FUN_02022D44: R0 and R1 from +24 and +28, R2 still holding the word at +36 loaded
// at the loop top, and R3 from +40.
ctx.R0 = (Loads.Word((ctx.R4 + 24u)));
ctx.R1 = (Loads.Word((ctx.R4 + 28u)));
ctx.R3 = (Loads.Word((ctx.R4 + 40u)));
Scheduler.Cycles += CPUTiming.JumpCycles(33697092u, true);
// The link value is the address after the call with bit 0 set, marking Thumb state for the return.
ctx.R14 = 34059011u;
                PushActiveCall(34059010u);
FUN_02022D44(ctx);
                PopActiveCall();
                // If the callee leaves IsUnwinding set, this function continues only when
                // TryResumeAt accepts this return address; otherwise it returns at once.
                if (IsUnwinding && !TryResumeAt(34059010u)) return;
L_NE_3582:
Scheduler.Cycles += CPUTiming.FetchCycles(34059008u, 1, true);
// Both call paths rejoin at the +32 check.
Scheduler.Cycles += CPUTiming.JumpCycles(34059022u, true);
goto L_NE_358E;
L_NE_3584:
Scheduler.Cycles += CPUTiming.FetchCycles(34059008u, 5, true);
ctx.R0 = (Loads.Word((ctx.R4 + 24u)));
ctx.R1 = (Loads.Word((ctx.R4 + 28u)));
// R2 for FUN_02022C0C is a copy of R5, made by adding zero, which sets N and Z from R5 and always
// clears C and V.
uint _a_5_299 = ctx.R5;
uint _b_5_299 = 0u;
uint _r_5_299 = _a_5_299 + _b_5_299;
ctx.N = (int)_r_5_299 < 0;
ctx.Z = _r_5_299 == 0u;
ctx.C = _r_5_299 < _a_5_299;
ctx.V = (int)((_a_5_299 ^ _r_5_299) & (_b_5_299 ^ _r_5_299)) < 0;
ctx.R2 = _r_5_299;
Scheduler.Cycles += CPUTiming.JumpCycles(33696780u, true);
ctx.R14 = 34059023u;
                PushActiveCall(34059022u);
FUN_02022C0C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34059022u)) return;
L_NE_358E:
Scheduler.Cycles += CPUTiming.FetchCycles(34059008u, 3, true);
// The word at +32 both gates FUN_02022BA8 and stays in R1 as its second argument.
ctx.R1 = (Loads.Word((ctx.R4 + 32u)));
uint _a_6_301 = ctx.R1;
ctx.Z = _a_6_301 == 0u;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34059036u, true);
goto L_NE_359C;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34059008u, 4, true);
// R0 comes from +24 and R2 is a copy of R5, as for FUN_02022C0C.
ctx.R0 = (Loads.Word((ctx.R4 + 24u)));
uint _a_7_303 = ctx.R5;
uint _b_7_303 = 0u;
uint _r_7_303 = _a_7_303 + _b_7_303;
ctx.N = (int)_r_7_303 < 0;
ctx.Z = _r_7_303 == 0u;
ctx.C = _r_7_303 < _a_7_303;
ctx.V = (int)((_a_7_303 ^ _r_7_303) & (_b_7_303 ^ _r_7_303)) < 0;
ctx.R2 = _r_7_303;
Scheduler.Cycles += CPUTiming.JumpCycles(33696680u, true);
ctx.R14 = 34059037u;
                PushActiveCall(34059036u);
FUN_02022BA8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34059036u)) return;
L_NE_359C:
Scheduler.Cycles += CPUTiming.FetchCycles(34059008u, 1, true);
// Moves to the next record; the loop relies on R4-R7 surviving the calls, as the ARM procedure
// call standard requires of callees.
ctx.R4 = (Loads.Word((ctx.R4 + 20u)));
L_NE_359E:
Scheduler.Cycles += CPUTiming.FetchCycles(34059008u, 1, true) + CPUTiming.FetchCycles(34059040u, 1, true);
// The loop continues while R4 is nonzero. Example: head A with A+20 = B and B+20 = 0 runs the body
// twice.
uint _a_8_305 = ctx.R4;
uint _b_8_305 = 0u;
uint _r_8_305 = _a_8_305 - _b_8_305;
ctx.N = (int)_r_8_305 < 0;
ctx.Z = _r_8_305 == 0u;
ctx.C = _a_8_305 >= _b_8_305;
ctx.V = (int)((_a_8_305 ^ _b_8_305) & (_a_8_305 ^ _r_8_305)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34058972u, true);
goto L_NE_355C;
}
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34059040u, 1, true);
// Pops the six pushed words; the saved R14 is kept aside as the return target and is not written
// back to R14.
uint __src_0_307 = ctx.R13;
uint __a_0_307 = __src_0_307;
ctx.R3 = Memory.Read32(__a_0_307);
ctx.R4 = Memory.Read32(__a_0_307 + 4u);
ctx.R5 = Memory.Read32(__a_0_307 + 8u);
ctx.R6 = Memory.Read32(__a_0_307 + 12u);
ctx.R7 = Memory.Read32(__a_0_307 + 16u);
uint __r14_307 = Memory.Read32(__a_0_307 + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__a_0_307, 6, false);
ctx.R13 = __src_0_307 + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(__r14_307, (__r14_307 & 1u) != 0);
                // Otherwise the target is matched against this function's labels. An address
                // inside its range with no label raises JumpError. Any other address runs through
                // IndirectJump, then TailJump with the current R14 and the entry return address.
                if ((__r14_307 & ~1u) != storedRet) {
                    switch (__r14_307 & ~1u) {
                        case 34058972u: goto L_NE_355C;
                        case 34058994u: goto L_NE_3572;
                        case 34058996u: goto L_NE_3574;
                        case 34059000u: goto L_NE_3578;
                        case 34059012u: goto L_NE_3584;
                        case 34059022u: goto L_NE_358E;
                        case 34059036u: goto L_NE_359C;
                        case 34059038u: goto L_NE_359E;
                    }
                    if ((__r14_307 & ~1u) >= 34058962u && (__r14_307 & ~1u) < 34059044u) throw JumpError("FUN_0207B2D0", 34059042u, __r14_307);
                    uint __saved_lr = ctx.R14;
                    IndirectJump(ctx, __r14_307);
                    TailJump(ctx, __saved_lr, storedRet);
                }
                // Bit 5 of CPSR is the Thumb bit and is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__r14_307 & 1u) << 5), 0xff);
            }

            /// <summary>
            /// Calls FUN_02026E04 with the incoming R0 and reads a stride from the first word of
            /// the returned block and a count from its second. Starting at the original R0, it
            /// steps over that many elements. For each element it calls the function addressed by
            /// the first word of the table that the element's own first word points to. The
            /// original R0 is then passed to FUN_02026CE8.
            /// </summary>
            public static void FUN_0207B324(RecompContext ctx)
            {
                NoteEntry(34059044u);
                uint storedRet = ctx.R14 & 0xfffffffeU;
if (HasPendingResume) {
if (TakePendingResume(34059052u)) goto L_NE_3634;
if (TakePendingResume(34059060u)) goto L_NE_3644;
if (TakePendingResume(34059068u)) goto L_NE_364C;
if (TakePendingResume(34059072u)) goto L_NE_3650;
if (TakePendingResume(34059082u)) goto L_NE_365A;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34059040u, 4, true);
NoteBlock(ctx, 34059044u);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34059044u);
uint __dst_0_309 = ctx.R13;
uint _a_0_309 = __dst_0_309 - 24u;
Memory.Write32(_a_0_309, ctx.R3);
Memory.Write32(_a_0_309 + 4u, ctx.R4);
Memory.Write32(_a_0_309 + 8u, ctx.R5);
Memory.Write32(_a_0_309 + 12u, ctx.R6);
Memory.Write32(_a_0_309 + 16u, ctx.R7);
Memory.Write32(_a_0_309 + 20u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_0_309, 6, true);
ctx.R13 = __dst_0_309 - 24u;
// R7 keeps the incoming R0 across all three calls; the add of zero copies it and sets N and Z from
// it.
uint _a_9_308 = ctx.R0;
uint _b_9_308 = 0u;
uint _r_9_308 = _a_9_308 + _b_9_308;
ctx.N = (int)_r_9_308 < 0;
ctx.Z = _r_9_308 == 0u;
ctx.C = _r_9_308 < _a_9_308;
ctx.V = (int)((_a_9_308 ^ _r_9_308) & (_b_9_308 ^ _r_9_308)) < 0;
ctx.R7 = _r_9_308;
Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
ctx.R14 = 34059053u;
                PushActiveCall(34059052u);
FUN_02026E04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34059052u)) return;
L_NE_3634:
Scheduler.Cycles += CPUTiming.FetchCycles(34059040u, 4, true);
// R0 is FUN_02026E04's return value: R6 takes the stride from its first word, R5 the count from
// its second, and R4 starts at the saved pointer.
ctx.R4 = ctx.R7;
ctx.R6 = (Loads.Word((ctx.R0)));
ctx.R5 = (Loads.Word((ctx.R0 + 4u)));
Scheduler.Cycles += CPUTiming.JumpCycles(34059072u, true);
// Entering at the test means a count of zero makes no indirect call.
goto L_NE_3650;
L_NE_3644:
Scheduler.Cycles += CPUTiming.FetchCycles(34059040u, 4, true);
// Each pass records the block and polls for due events, so a long element run still lets scheduled
// events fire.
NoteBlock(ctx, 34059060u);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34059060u);
uint _a_10_312 = ctx.R4;
uint _b_10_312 = 0u;
uint _r_10_312 = _a_10_312 + _b_10_312;
ctx.N = (int)_r_10_312 < 0;
ctx.Z = _r_10_312 == 0u;
ctx.C = _r_10_312 < _a_10_312;
ctx.V = (int)((_a_10_312 ^ _r_10_312) & (_b_10_312 ^ _r_10_312)) < 0;
ctx.R0 = _r_10_312;
// Double indirection: R1 is the element's first word, then the word that address holds, which is
// the call target; bit 0 of the target picks Thumb or ARM timing.
ctx.R1 = (Loads.Word((ctx.R0)));
ctx.R1 = (Loads.Word((ctx.R1)));
uint _a_11_314 = ctx.R1;
Scheduler.Cycles += CPUTiming.JumpCycles(_a_11_314, (_a_11_314 & 1u) != 0);
ctx.R14 = 34059069u;
                // The target is resolved at run time through LookupFunc and called with R0 set to
                // the element address.
                LookupFunc(_a_11_314).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(34059068u)) return;
L_NE_364C:
Scheduler.Cycles += CPUTiming.FetchCycles(34059040u, 2, true);
// Advances by the stride and counts down. Example: stride 12 and count 3 visit P, P+12 and P+24,
// then R5 reaches 0.
ctx.R4 = ctx.R4 + ctx.R6;
ctx.R5 = ctx.R5 - 1u;
L_NE_3650:
Scheduler.Cycles += CPUTiming.FetchCycles(34059072u, 2, true);
uint _a_12_316 = ctx.R5;
ctx.Z = _a_12_316 == 0u;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34059060u, true);
goto L_NE_3644;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34059072u, 3, true);
uint _a_13_318 = ctx.R7;
uint _b_13_318 = 0u;
uint _r_13_318 = _a_13_318 + _b_13_318;
ctx.N = (int)_r_13_318 < 0;
ctx.Z = _r_13_318 == 0u;
ctx.C = _r_13_318 < _a_13_318;
ctx.V = (int)((_a_13_318 ^ _r_13_318) & (_b_13_318 ^ _r_13_318)) < 0;
// FUN_02026CE8 gets the original R0 back from R7.
ctx.R0 = _r_13_318;
Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
ctx.R14 = 34059083u;
                PushActiveCall(34059082u);
FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34059082u)) return;
L_NE_365A:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34059072u, 1, true);
uint __src_0_320 = ctx.R13;
uint __a_0_320 = __src_0_320;
ctx.R3 = Memory.Read32(__a_0_320);
ctx.R4 = Memory.Read32(__a_0_320 + 4u);
ctx.R5 = Memory.Read32(__a_0_320 + 8u);
ctx.R6 = Memory.Read32(__a_0_320 + 12u);
ctx.R7 = Memory.Read32(__a_0_320 + 16u);
uint __r14_320 = Memory.Read32(__a_0_320 + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__a_0_320, 6, false);
ctx.R13 = __src_0_320 + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(__r14_320, (__r14_320 & 1u) != 0);
                // As in FUN_0207B2D0; only the three loop labels are accepted as redirected return
                // targets.
                if ((__r14_320 & ~1u) != storedRet) {
                    switch (__r14_320 & ~1u) {
                        case 34059060u: goto L_NE_3644;
                        case 34059068u: goto L_NE_364C;
                        case 34059072u: goto L_NE_3650;
                    }
                    if ((__r14_320 & ~1u) >= 34059046u && (__r14_320 & ~1u) < 34059084u) throw JumpError("FUN_0207B324", 34059082u, __r14_320);
                    uint __saved_lr = ctx.R14;
                    IndirectJump(ctx, __r14_320);
                    TailJump(ctx, __saved_lr, storedRet);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__r14_320 & 1u) << 5), 0xff);
            }

            /// <summary>
            /// Selects 1000 when R1 is zero and -1000 otherwise, and passes it in R0 to
            /// FUN_02026998. It keeps that call's result in R4 and calls FUN_02026E04 with it. It
            /// then stores 1000 and 1 in the first two words of the block FUN_02026E04 returns, and
            /// returns the FUN_02026998 result in R0.
            /// </summary>
            public static void FUN_0207B34C(RecompContext ctx)
            {
                NoteEntry(34059084u);
                uint storedRet = ctx.R14 & 0xfffffffeU;
if (HasPendingResume) {
if (TakePendingResume(34059094u)) goto L_NE_3666;
if (TakePendingResume(34059098u)) goto L_NE_366A;
if (TakePendingResume(34059102u)) goto L_NE_3676;
if (TakePendingResume(34059108u)) goto L_NE_367C;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34059072u, 3, true);
NoteBlock(ctx, 34059084u);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34059084u);
// Only R4 and R14 are pushed, since R4 is the one callee-saved register used here.
uint __dst_0_322 = ctx.R13;
uint _a_0_322 = __dst_0_322 - 8u;
Memory.Write32(_a_0_322, ctx.R4);
Memory.Write32(_a_0_322 + 4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_a_0_322, 2, true);
ctx.R13 = __dst_0_322 - 8u;
uint _a_14_321 = ctx.R1;
uint _b_14_321 = 0u;
uint _r_14_321 = _a_14_321 - _b_14_321;
ctx.N = (int)_r_14_321 < 0;
ctx.Z = _r_14_321 == 0u;
ctx.C = _a_14_321 >= _b_14_321;
ctx.V = (int)((_a_14_321 ^ _b_14_321) & (_a_14_321 ^ _r_14_321)) < 0;
// R1 == 0 chooses the value built from 250 shifted left by 2; any other R1 takes a literal-pool
// word, whose load cost ReadWordCycles adds.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34059094u, true);
goto L_NE_3666;
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34059072u, 2, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34059124u);
// 4294966296 is 0xFFFFFC18, which is -1000 as a signed 32-bit value.
ctx.R0 = 4294966296u;
Scheduler.Cycles += CPUTiming.JumpCycles(34059098u, true);
goto L_NE_366A;
}
L_NE_3666:
Scheduler.Cycles += CPUTiming.FetchCycles(34059072u, 2, true);
ctx.R0 = 250u;
uint _a_15_323 = ctx.R0;
// 250 << 2 = 1000; C takes bit 30 of the original value, the last bit shifted out, which is 0
// here, and V is left unchanged.
uint _r_15_323 = _a_15_323 << 2;
ctx.N = (int)_r_15_323 < 0;
ctx.Z = _r_15_323 == 0u;
ctx.C = (ctx.R0 & 1073741824u) != 0u;
ctx.R0 = _r_15_323;
L_NE_366A:
Scheduler.Cycles += CPUTiming.FetchCycles(34059072u, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
ctx.R14 = 34059103u;
                PushActiveCall(34059102u);
FUN_02026998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34059102u)) return;
L_NE_3676:
Scheduler.Cycles += CPUTiming.FetchCycles(34059072u, 1, true) + CPUTiming.FetchCycles(34059104u, 2, true);
// FUN_02026998's result is kept in R4 and stays in R0 as the argument to FUN_02026E04.
uint _a_16_325 = ctx.R0;
uint _b_16_325 = 0u;
uint _r_16_325 = _a_16_325 + _b_16_325;
ctx.N = (int)_r_16_325 < 0;
ctx.Z = _r_16_325 == 0u;
ctx.C = _r_16_325 < _a_16_325;
ctx.V = (int)((_a_16_325 ^ _r_16_325) & (_b_16_325 ^ _r_16_325)) < 0;
ctx.R4 = _r_16_325;
Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
ctx.R14 = 34059109u;
                PushActiveCall(34059108u);
FUN_02026E04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34059108u)) return;
L_NE_367C:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34059104u, 7, true);
// R0 is FUN_02026E04's return value here; it receives 1000 at offset 0 and 1 at offset 4.
ctx.R1 = 250u;
ctx.R1 = ctx.R1 << 2;
Memory.Write32(ctx.R0, ctx.R1);
ctx.R1 = 1u;
Memory.Write32(ctx.R0 + 4u, ctx.R1);
uint _a_17_327 = ctx.R4;
uint _b_17_327 = 0u;
uint _r_17_327 = _a_17_327 + _b_17_327;
ctx.N = (int)_r_17_327 < 0;
ctx.Z = _r_17_327 == 0u;
ctx.C = _r_17_327 < _a_17_327;
ctx.V = (int)((_a_17_327 ^ _r_17_327) & (_b_17_327 ^ _r_17_327)) < 0;
// The FUN_02026998 result goes back into R0 as the return value before R4 is popped.
ctx.R0 = _r_17_327;
uint __src_0_329 = ctx.R13;
uint __a_0_329 = __src_0_329;
ctx.R4 = Memory.Read32(__a_0_329);
uint __r14_329 = Memory.Read32(__a_0_329 + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__a_0_329, 2, false);
ctx.R13 = __src_0_329 + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(__r14_329, (__r14_329 & 1u) != 0);
                // Only the two labels after the R1 test are accepted as redirected return targets;
                // other addresses inside this function raise JumpError.
                if ((__r14_329 & ~1u) != storedRet) {
                    switch (__r14_329 & ~1u) {
                        case 34059094u: goto L_NE_3666;
                        case 34059098u: goto L_NE_366A;
                    }
                    if ((__r14_329 & ~1u) >= 34059086u && (__r14_329 & ~1u) < 34059128u) throw JumpError("FUN_0207B34C", 34059120u, __r14_329);
                    uint __saved_lr = ctx.R14;
                    IndirectJump(ctx, __r14_329);
                    TailJump(ctx, __saved_lr, storedRet);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__r14_329 & 1u) << 5), 0xff);
            }
        }
    }
}
