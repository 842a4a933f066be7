/*
 * Performs a multi-step update of the memory block at R8, choosing its path from the values in R5,
 * R10 and R6. If R5 is below 2 (signed), it hands off to static_2_027E52F0 at once. Otherwise it
 * stores 3 at the halfword at R8 and asks FUN_027E2CB0, then FUN_027E379C, for a result whose
 * halfword at offset 4 is nonzero; a nonzero result leads through FUN_027E57EC or FUN_027E57A8 to
 * FUN_027E5220. If both results are zero, it stores 2 there, clears fields, and either fills a
 * block from FUN_038050B8 for FUN_0380506C or calls FUN_027E56E4, before ending in
 * static_2_027E56C0. All arguments and results travel in ctx registers, and every call site
 * records a resume token so a suspended call can be re-entered in the middle of the function.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using static RecompiledFuncs.ARM7.Funcs;
using LibRecomp;
using NTRModern.ARM7;
using Recomp = LibRecomp.ARM7.Recomp;
using Loads = LibRecomp.ARM7.Loads;

// Recompiled ARM7 functions.

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027E5370(RecompContext ctx)
            {
                // Records entry under this function's own start token, which is also passed to
                // NoteBlock and HandleEvents for the first block.
                Recomp.NoteEntry(41833328U);
                uint returnAddress;
                uint linkValue;
                
                // Clears bit 0 of the incoming R14 so that the return address given to every
                // TailJump below has its low bit clear, whatever the caller left there.
                returnAddress = ctx.R14 & 0xfffffffe;
                // Handle suspended resume
                if (Recomp.HasPendingResume)
                {
                // When a suspended callee is being resumed, each token matches the value this
                // function wrote to R14 before one of its calls, so TakePendingResume jumps to the
                // label just after that call and skips work already done. If no token matches,
                // execution falls through to the start.
                if (Recomp.TakePendingResume(41833368U)) goto L_0x027e53ac;
                if (Recomp.TakePendingResume(41833404U)) goto L_0x027e53dc;
                if (Recomp.TakePendingResume(41833408U)) goto L_0x027e53e0;
                if (Recomp.TakePendingResume(41833412U)) goto L_0x027e53e4;
                if (Recomp.TakePendingResume(41833428U)) goto L_0x027e53f4;
                if (Recomp.TakePendingResume(41833432U)) goto L_0x027e53f8;
                if (Recomp.TakePendingResume(41833440U)) goto L_0x027e5400;
                if (Recomp.TakePendingResume(41833476U)) goto L_0x027e5424;
                if (Recomp.TakePendingResume(41833480U)) goto L_0x027e5428;
                if (Recomp.TakePendingResume(41833484U)) goto L_0x027e542c;
                if (Recomp.TakePendingResume(41833500U)) goto L_0x027e543c;
                if (Recomp.TakePendingResume(41833504U)) goto L_0x027e5440;
                if (Recomp.TakePendingResume(41833548U)) goto L_0x027e546c;
                if (Recomp.TakePendingResume(41833552U)) goto L_0x027e5470;
                if (Recomp.TakePendingResume(41833564U)) goto L_0x027e5488;
                if (Recomp.TakePendingResume(41833628U)) goto L_0x027e54c8;
                if (Recomp.TakePendingResume(41833652U)) goto L_0x027e54dc;
                if (Recomp.TakePendingResume(41833656U)) goto L_0x027e54e0;
                if (Recomp.TakePendingResume(41833672U)) goto L_0x027e54f0;
                if (Recomp.TakePendingResume(41833688U)) goto L_0x027e5508;
                }
                // Cycle budget
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 41833328U);
                // Events are polled only here, at the entry block; the later blocks add to Cycles
                // without checking NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41833328U);
                uint left1 = ctx.R5;
                uint right1 = 2;
                // Builds a signed compare of R5 with 2 as a subtraction. V is the signed overflow
                // bit, set when the operands differ in sign and the result's sign differs from
                // left1. For example, R5 = 0x80000000 gives diff 0x7FFFFFFE with N false and V
                // true, so the less-than test below still fires.
                uint diff1 = left1 - right1;
                ctx.N = (int)diff1 < 0;
                ctx.Z = diff1 == 0;
                ctx.C = left1 >= right1;
                ctx.V = (int)((left1 ^ right1) & (left1 ^ diff1)) < 0;
                // N != V means signed less-than. R5 = 1 gives diff 0xFFFFFFFF with N true and V
                // false, so it takes this early exit; any R5 of 2 or more continues.
                if (ctx.N != ctx.V) 
                {
                    Scheduler.Cycles += 22;
                    linkValue = (uint)ctx.R14;
                    Funcs.static_2_027E52F0(ctx);
                    // Leaves through TailJump with the caller's return address instead of a plain
                    // return, the same way every exit path of this function ends.
                    Recomp.TailJump(ctx, linkValue, returnAddress);
                    return;
                }
                // Cycle budget
                Scheduler.Cycles += 48 + 12;
                // Move
                ctx.R0 = 0;
                // Store
                Memory.Write16((uint)(ctx.R8 + 194), (ushort)ctx.R0);
                // Move
                ctx.R0 = 3;
                // Overwrites R5 with 1, which then serves as R1 for FUN_027E2CB0 and as R3 for the
                // FUN_027E57EC or FUN_027E57A8 calls on both later attempts.
                ctx.R5 = 1;
                // Store
                Memory.Write16(ctx.R8, (ushort)ctx.R0);
                // Add
                ctx.R0 = (uint)(ctx.R13 + 36);
                // Sets up the arguments for FUN_027E2CB0: R0 points at the stack slot 36 bytes
                // above R13, and R1 = 1.
                ctx.R1 = ctx.R5;
                // Cycle budget
                Scheduler.Cycles += 22;
                // Each call stores its resume token in R14 and pushes it as active. If the callee
                // starts unwinding and this frame cannot resume at that token, the function
                // returns at once, leaving ctx intact for a later resume through the table at the
                // top.
                ctx.R14 = 41833368U;
                Recomp.PushActiveCall(41833368U);
                Funcs.FUN_027E2CB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833368U)) return;
                L_0x027e53ac:;
                // Load
                // Cycle budget
                Scheduler.Cycles += 14;
                // R0 is whatever FUN_027E2CB0 returned, and the halfword at its offset 4 decides
                // the path. A zero value skips the R10 dispatch and goes to the FUN_027E379C
                // attempt at L_0x027e53f8.
                ctx.R1 = Loads.Halfword((uint)(ctx.R0 + 4));
                uint left2 = ctx.R1;
                uint right2 = 0;
                uint diff2 = left2 - right2;
                ctx.N = (int)diff2 < 0;
                ctx.Z = diff2 == 0;
                ctx.C = left2 >= right2;
                ctx.V = (int)((left2 ^ right2) & (left2 ^ diff2)) < 0;
                if (ctx.Z) 
                {
                    // Cycle budget
                    Scheduler.Cycles += 22;
                    goto L_0x027e53f8;
                }
                // Cycle budget
                Scheduler.Cycles += 20;
                uint left3 = (uint)ctx.R10;
                uint right3 = 0;
                uint diff3 = left3 - right3;
                ctx.N = (int)diff3 < 0;
                ctx.Z = diff3 == 0;
                ctx.C = left3 >= right3;
                ctx.V = (int)((left3 ^ right3) & (left3 ^ diff3)) < 0;
                // Move
                ctx.R0 = 0;
                // The R10 compare sets Z before these moves, and the moves do not touch the flags,
                // so the branch below still tests R10 == 0. R0 = 0, R2 = R9 and R3 = 1 are the
                // arguments shared by both callees.
                ctx.R2 = (uint)ctx.R9;
                ctx.R3 = (uint)ctx.R5;
                // R10 == 0 selects FUN_027E57A8, and any other value selects FUN_027E57EC; both
                // paths rejoin at L_0x027e53e4.
                if (ctx.Z) 
                {
                    // Cycle budget
                    Scheduler.Cycles += 22;
                    goto L_0x027e53e0;
                }
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                ctx.R14 = 41833404U;
                Recomp.PushActiveCall(41833404U);
                Funcs.FUN_027E57EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833404U)) return;
                L_0x027e53dc:;
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                goto L_0x027e53e4;
                L_0x027e53e0:;
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                ctx.R14 = 41833412U;
                Recomp.PushActiveCall(41833412U);
                Funcs.FUN_027E57A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833412U)) return;
                L_0x027e53e4:;
                // Test
                // Cycle budget
                Scheduler.Cycles += 8;
                uint left4 = (uint)ctx.R6;
                uint right4 = 0;
                uint diff4 = left4 - right4;
                ctx.N = (int)diff4 < 0;
                ctx.Z = diff4 == 0;
                ctx.C = left4 >= right4;
                ctx.V = (int)((left4 ^ right4) & (left4 ^ diff4)) < 0;
                // R6 works as a switch: a nonzero value adds a call to FUN_027E840C with R0 = 1
                // before the tail call, while zero skips it.
                if (ctx.Z) 
                {
                    // Cycle budget
                    Scheduler.Cycles += 22;
                }
                else 
                {
                    // Cycle budget
                    Scheduler.Cycles += 8;
                    ctx.R0 = 1;
                    // Cycle budget
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41833428U;
                    Recomp.PushActiveCall(41833428U);
                    Funcs.FUN_027E840C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833428U)) return;
                }
                L_0x027e53f4:;
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                // R14 has been overwritten with call tokens by this point, so the caller's entry
                // link reaches TailJump only through returnAddress.
                linkValue = (uint)ctx.R14;
                Funcs.FUN_027E5220(ctx);
                Recomp.TailJump(ctx, linkValue, returnAddress);
                return;
                L_0x027e53f8:;
                // Cycle budget
                Scheduler.Cycles += 8;
                // This is the second attempt: FUN_027E379C gets the same stack slot at R13 + 36
                // but no R1 argument, and its result is tested at offset 4 the same way.
                ctx.R0 = (uint)(ctx.R13 + 36);
                // Cycle budget
                Scheduler.Cycles += 22;
                ctx.R14 = 41833440U;
                Recomp.PushActiveCall(41833440U);
                Funcs.FUN_027E379C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833440U)) return;
                L_0x027e5400:;
                // Load
                // Cycle budget
                Scheduler.Cycles += 14;
                ctx.R1 = Loads.Halfword((uint)(ctx.R0 + 4));
                uint left5 = ctx.R1;
                uint right5 = 0;
                uint diff5 = left5 - right5;
                ctx.N = (int)diff5 < 0;
                ctx.Z = diff5 == 0;
                ctx.C = left5 >= right5;
                ctx.V = (int)((left5 ^ right5) & (left5 ^ diff5)) < 0;
                // If the second result also has a zero halfword at offset 4, both attempts have
                // failed and control moves to the reset path at L_0x027e5440.
                if (ctx.Z) 
                {
                    // Cycle budget
                    Scheduler.Cycles += 22;
                    goto L_0x027e5440;
                }
                // Cycle budget
                Scheduler.Cycles += 22;
                // Unlike the first attempt, which passes R0 = 0, this path passes a word read from
                // the fixed address 0x027E56E0 as R0 to the selected callee.
                ctx.R0 = Loads.Word((uint)0x027E56E0);
                uint left6 = (uint)ctx.R10;
                uint right6 = 0;
                uint diff6 = left6 - right6;
                ctx.N = (int)diff6 < 0;
                ctx.Z = diff6 == 0;
                ctx.C = left6 >= right6;
                ctx.V = (int)((left6 ^ right6) & (left6 ^ diff6)) < 0;
                // R2 = R9 and R3 = R5 (still 1) match the arguments of the first attempt.
                ctx.R2 = (uint)ctx.R9;
                ctx.R3 = (uint)ctx.R5;
                // Makes the same R10 == 0 choice as before: FUN_027E57A8 when R10 is zero,
                // FUN_027E57EC otherwise.
                if (ctx.Z) 
                {
                    // Cycle budget
                    Scheduler.Cycles += 22;
                    goto L_0x027e5428;
                }
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                ctx.R14 = 41833476U;
                Recomp.PushActiveCall(41833476U);
                Funcs.FUN_027E57EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833476U)) return;
                L_0x027e5424:;
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                goto L_0x027e542c;
                L_0x027e5428:;
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                ctx.R14 = 41833484U;
                Recomp.PushActiveCall(41833484U);
                Funcs.FUN_027E57A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833484U)) return;
                L_0x027e542c:;
                // Test
                // Cycle budget
                Scheduler.Cycles += 8;
                uint left7 = (uint)ctx.R6;
                uint right7 = 0;
                uint diff7 = left7 - right7;
                ctx.N = (int)diff7 < 0;
                ctx.Z = diff7 == 0;
                ctx.C = left7 >= right7;
                ctx.V = (int)((left7 ^ right7) & (left7 ^ diff7)) < 0;
                // Applies the same optional FUN_027E840C call as the first attempt, then joins the
                // shared FUN_027E5220 tail.
                if (ctx.Z) 
                {
                    // Cycle budget
                    Scheduler.Cycles += 22;
                }
                else 
                {
                    // Cycle budget
                    Scheduler.Cycles += 8;
                    ctx.R0 = 1;
                    // Cycle budget
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41833500U;
                    Recomp.PushActiveCall(41833500U);
                    Funcs.FUN_027E840C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833500U)) return;
                }
                L_0x027e543c:;
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                linkValue = (uint)ctx.R14;
                Funcs.FUN_027E5220(ctx);
                Recomp.TailJump(ctx, linkValue, returnAddress);
                return;
                L_0x027e5440:;
                // Cycle budget
                Scheduler.Cycles += 48 + 38;
                // Both attempts returned a zero halfword at offset 4, so the halfword at R8
                // becomes 2 in place of the 3 stored earlier.
                ctx.R0 = 2;
                // Store
                Memory.Write16((uint)ctx.R8, (ushort)ctx.R0);
                // Move
                ctx.R0 = 0;
                ctx.R1 = ctx.R0;
                // Store
                Memory.Write32((uint)(ctx.R8 + 408), ctx.R0);
                // Add
                ctx.R4 = (uint)(ctx.R8 + 256);
                // R4 = R8 + 256, so the halfword store at R4 + 150 lands at R8 + 406. R1 and R3
                // both hold the 0 moved into R0.
                ctx.R3 = ctx.R1;
                ctx.R0 = (uint)(ctx.R8 + 412);
                // FUN_037FE878 receives R0 = R8 + 412, R1 = 0 and R2 = 80, so its range starts
                // just past the word cleared at R8 + 408.
                ctx.R2 = 80;
                // Store
                Memory.Write16((uint)(ctx.R4 + 150), (ushort)ctx.R3);
                // Cycle budget
                Scheduler.Cycles += 4;
                ctx.R14 = 41833548U;
                Recomp.PushActiveCall(41833548U);
                Funcs.FUN_037FE878(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833548U)) return;
                L_0x027e546c:;
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                // FUN_027E1730 gets whatever registers FUN_037FE878 left, since no arguments are
                // set between the two calls.
                ctx.R14 = 41833552U;
                Recomp.PushActiveCall(41833552U);
                Funcs.FUN_027E1730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833552U)) return;
                L_0x027e5470:;
                // Test
                // Cycle budget
                Scheduler.Cycles += 8;
                uint left8 = (uint)ctx.R10;
                uint right8 = 1;
                uint diff8 = left8 - right8;
                ctx.N = (int)diff8 < 0;
                ctx.Z = diff8 == 0;
                ctx.C = left8 >= right8;
                ctx.V = (int)((left8 ^ right8) & (left8 ^ diff8)) < 0;
                // Only R10 == 1 builds the block below. Any other value, including 0, goes to
                // FUN_027E56E4 at L_0x027e54e0.
                if (!ctx.Z) 
                {
                    // Cycle budget
                    Scheduler.Cycles += 22;
                    goto L_0x027e54e0;
                }
                // Cycle budget
                Scheduler.Cycles += 4 + 4;
                ctx.R14 = 41833564U;
                Recomp.PushActiveCall(41833564U);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833564U)) return;
                L_0x027e5488:;
                // Cycle budget
                Scheduler.Cycles += 48 + 24 + 12 + 12 + 26 + 16;
                // Move
                ctx.R4 = (uint)ctx.R0;
                // R4 keeps the pointer returned by FUN_038050B8. The stores below fill its
                // halfwords at offsets 0, 2, 8, 12 and 10 with 12, 0, 9, the low half of the word
                // at R13 + 8, and the halfword at R8 + 392 (R8 + 256 + 136).
                ctx.R0 = 12;
                // Store
                Memory.Write16((uint)ctx.R4, (ushort)ctx.R0);
                // Move
                ctx.R0 = 0;
                // Store
                Memory.Write16((uint)(ctx.R4 + 2), (ushort)ctx.R0);
                // Move
                ctx.R0 = 9;
                // Store
                Memory.Write16((uint)(ctx.R4 + 8), (ushort)ctx.R0);
                // Load
                ctx.R0 = Loads.Word((uint)(ctx.R13 + 8));
                // R2 = 6 is set early and is not changed by the loads and stores before
                // FUN_037FE90C.
                ctx.R2 = 6;
                // Store
                Memory.Write16((uint)(ctx.R4 + 12), (ushort)ctx.R0);
                // Add
                ctx.R0 = (uint)(ctx.R8 + 256);
                // Load
                ctx.R1 = Loads.Halfword((uint)(ctx.R0 + 136));
                // FUN_037FE90C receives R0 = R13 + 30, R1 = R4 + 16 and R2 = 6. The same stack
                // address R13 + 30 is given to FUN_027E56E4 on the other branch.
                ctx.R0 = (uint)(ctx.R13 + 30);
                // Store
                Memory.Write16((uint)(ctx.R4 + 10), (ushort)ctx.R1);
                // Add
                ctx.R1 = (uint)(ctx.R4 + 16);
                // Cycle budget
                Scheduler.Cycles += 4;
                ctx.R14 = 41833628U;
                Recomp.PushActiveCall(41833628U);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833628U)) return;
                L_0x027e54c8:;
                // Load
                // Cycle budget
                Scheduler.Cycles += 12 + 10 + 8 + 12 + 14;
                // After FUN_037FE90C, the halfwords at R8 + 48 and R8 + 50 go to R4 + 22 and R4 +
                // 24, and R0 = R4 hands the filled block to FUN_0380506C.
                ctx.R1 = Loads.Halfword((uint)(ctx.R8 + 48));
                ctx.R0 = (uint)ctx.R4;
                // Store
                Memory.Write16((uint)(ctx.R4 + 22), (ushort)ctx.R1);
                // Load
                ctx.R1 = Loads.Halfword((uint)(ctx.R8 + 50));
                // Store
                Memory.Write16((uint)(ctx.R4 + 24), (ushort)ctx.R1);
                // Cycle budget
                Scheduler.Cycles += 4;
                ctx.R14 = 41833652U;
                Recomp.PushActiveCall(41833652U);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833652U)) return;
                L_0x027e54dc:;
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                // Skips the FUN_027E56E4 branch and rejoins the shared tail at L_0x027e54f0.
                goto L_0x027e54f0;
                L_0x027e54e0:;
                // Move
                // Cycle budget
                Scheduler.Cycles += 16;
                // When R10 is not 1, FUN_027E56E4 is called with R0 = 0, R1 = 0 and R2 = R13 + 30.
                ctx.R0 = 0;
                ctx.R2 = (uint)(ctx.R13 + 30);
                ctx.R1 = ctx.R0;
                // Cycle budget
                Scheduler.Cycles += 22;
                ctx.R14 = 41833672U;
                Recomp.PushActiveCall(41833672U);
                Funcs.FUN_027E56E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833672U)) return;
                L_0x027e54f0:;
                // Test
                // Cycle budget
                Scheduler.Cycles += 4 + 4;
                uint left9 = (uint)ctx.R6;
                uint right9 = 0;
                uint diff9 = left9 - right9;
                ctx.N = (int)diff9 < 0;
                ctx.Z = diff9 == 0;
                ctx.C = left9 >= right9;
                ctx.V = (int)((left9 ^ right9) & (left9 ^ diff9)) < 0;
                // Both sides end in static_2_027E56C0. A nonzero R6 only inserts FUN_027E840C with
                // R0 = 1 first, as on the paths that end in FUN_027E5220.
                if (ctx.Z)
                {
                    // Cycle budget
                    Scheduler.Cycles += 22;
                    linkValue = (uint)ctx.R14;
                    Funcs.static_2_027E56C0(ctx);
                    Recomp.TailJump(ctx, linkValue, returnAddress);
                    return;
                }
                // Cycle budget
                Scheduler.Cycles += 4 + 4;
                ctx.R0 = 1;
                // Cycle budget
                Scheduler.Cycles += 22;
                ctx.R14 = 41833688U;
                Recomp.PushActiveCall(41833688U);
                Funcs.FUN_027E840C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833688U)) return;
                // This resume label lets a suspended FUN_027E840C call finish here and continue
                // straight to the final tail call.
                L_0x027e5508:;
                // Cycle budget
                Scheduler.Cycles += 4 + 22;
                linkValue = (uint)ctx.R14;
                Funcs.static_2_027E56C0(ctx);
                Recomp.TailJump(ctx, linkValue, returnAddress);
                return;
            }
        }
    }
}
