/*
 * Runs a stretch of guest Thumb code against the registers, flags and stack held in a
 * RecompContext, and charges its fetch and jump cycles to the Scheduler. The four methods chain by
 * direct calls, so entering at OV3_FUN_0228207E runs them in order down to the epilogue in
 * OV3_FUN_02282148. The main body stores a value at R5+4, makes a few setup calls, then walks 33
 * objects from a stack array. For each one it calls a function pointer on every element of a
 * counted, strided list. It then walks two more lists the same way and returns a word read from
 * R5+0xE70.
 */
using System;
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Entry one instruction before 0x2282080: stores R0 into the word at R5+4, then falls
            /// into OV3_FUN_02282080.
            /// </summary>
            public static void OV3_FUN_0228207E(RecompContext ctx) {
                Recomp.NoteEntry(0x228207E);
                // The fetch cost is charged for one instruction in the 32-byte region based at
                // 0x2282060, which holds 0x228207E.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282060, 1, true);
                Recomp.NoteBlock(ctx, 0x228207E);
                // Once the cycle count reaches the next scheduled event, pending events are
                // handled before any guest state changes in this block.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x228207E);
                }
                // OV3_FUN_02282084 reloads this word and compares it with 11.
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                Funcs.OV3_FUN_02282080(ctx);
            }

            /// <summary>
            /// Calls FUN_020249A8 and then continues into OV3_FUN_02282084, which is also where a
            /// resume aimed at 0x2282084 lands.
            /// </summary>
            public static void OV3_FUN_02282080(RecompContext ctx) {
                Recomp.NoteEntry(0x2282080);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282080, 2, true);
                Recomp.NoteBlock(ctx, 0x2282080);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2282080);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20249A8, true);
                // The link register gets the return address 0x2282084 with bit 0 set, so a return
                // through it stays in Thumb state.
                ctx.R14 = 0x2282085;
                // The return address is recorded while the callee runs and removed once it comes
                // back.
                Recomp.PushActiveCall(0x2282084);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this return address cannot take up the resume,
                // the unwind is passed on to the caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2282084)) {
                    return;
                }

                Funcs.OV3_FUN_02282084(ctx);
            }

            /// <summary>
            /// Holds the main body. On entry with a pending resume, it jumps straight to the label
            /// that matches the return address. Otherwise it runs from the top.
            /// </summary>
            public static void OV3_FUN_02282084(RecompContext ctx) {
                Recomp.NoteEntry(0x2282084);
                // Each address checked here is the return address of one call below, so a resumed
                // call picks up just after its own call site.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x228208E)) goto L0;
                    if (Recomp.TakePendingResume(0x2282094)) goto L1;
                    if (Recomp.TakePendingResume(0x22820A0)) goto L2;
                    if (Recomp.TakePendingResume(0x22820AA)) goto L3;
                    if (Recomp.TakePendingResume(0x22820B4)) goto L4;
                    if (Recomp.TakePendingResume(0x22820BE)) goto L5;
                    if (Recomp.TakePendingResume(0x22820C8)) goto L6;
                    if (Recomp.TakePendingResume(0x22820D0)) goto L7;
                    if (Recomp.TakePendingResume(0x22820D6)) goto L8;
                    if (Recomp.TakePendingResume(0x22820E0)) goto L9;
                    if (Recomp.TakePendingResume(0x22820F8)) goto L10;
                    if (Recomp.TakePendingResume(0x2282100)) goto L11;
                    if (Recomp.TakePendingResume(0x2282108)) goto L12;
                    if (Recomp.TakePendingResume(0x228210C)) goto L13;
                    if (Recomp.TakePendingResume(0x2282116)) goto L14;
                    if (Recomp.TakePendingResume(0x228211C)) goto L15;
                    if (Recomp.TakePendingResume(0x2282122)) goto L16;
                    if (Recomp.TakePendingResume(0x2282128)) goto L17;
                    if (Recomp.TakePendingResume(0x2282130)) goto L18;
                    if (Recomp.TakePendingResume(0x2282138)) goto L19;
                    if (Recomp.TakePendingResume(0x228213C)) goto L20;
                    if (Recomp.TakePendingResume(0x2282146)) goto L21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282080, 3, true);
                Recomp.NoteBlock(ctx, 0x2282084);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2282084);
                }
                // Signed compare of the word at R5+4 with 0xB. N equal to V means the value is at
                // least 11. For example, 5 gives 5-11 = -6, so N is set and V is clear, and
                // OV3_FUN_0228141A is called. For 11, the result is 0, N and V are both clear, and
                // the call is skipped.
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                uint lhs0 = ctx.R0;
                uint rhs0 = 0xB;
                uint res0 = lhs0 - rhs0;
                ctx.N = (int)res0 < 0;
                ctx.Z = res0 == 0;
                ctx.C = lhs0 >= rhs0;
                ctx.V = (int)((lhs0 ^ rhs0) & (lhs0 ^ res0)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x228208E, true);
                    goto L0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282080, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x228141A, true);
                ctx.R14 = 0x228208F;
                Recomp.PushActiveCall(0x228208E);
                Funcs.OV3_FUN_0228141A(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x228208E)) {
                    return;
                }
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282080, 3, true);
                // Moves 8 into R0 and sets N and Z as a flag-setting move would (Z clear, N
                // clear).
                uint lhs10 = 8;
                ctx.N = (int)lhs10 < 0;
                ctx.Z = lhs10 == 0;
                ctx.R0 = lhs10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCD44, true);
                ctx.R14 = 0x2282095;
                Recomp.PushActiveCall(0x2282094);
                Funcs.FUN_020CCD44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2282094)) {
                    return;
                }
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282080, 6, true);
                // Arguments for FUN_02024700. R6 is set to 0 here, and from L3 on it serves as the
                // index into the 33-entry stack array.
                ctx.R0 = 8;
                ctx.R1 = 3;
                ctx.R2 = 0;
                uint lhs1 = 0;
                ctx.N = (int)lhs1 < 0;
                ctx.Z = lhs1 == 0;
                ctx.R6 = lhs1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024700, true);
                ctx.R14 = 0x22820A1;
                Recomp.PushActiveCall(0x22820A0);
                Funcs.FUN_02024700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22820A0)) {
                    return;
                }
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820A0, 5, true);
                // The word at 0x0228216C is used as an offset from R5. The pointer found there is
                // the object for the indirect call below.
                ctx.R0 = Loads.Word(0x0228216C);
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.Word(ctx.R0);
                // Calls through the function pointer at offset 12 of the table that the object's
                // first word points to. R0 still holds the object.
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint targetinterworking = ctx.R1;
                ctx.R14 = 0x22820AB;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetinterworking, (targetinterworking & 1) != 0);
                ctx.R14 = 0x22820AB;
                // The target is found at run time, so it is called without the active-call record
                // used for direct calls. The unwind check below still applies.
                Recomp.LookupFunc(targetinterworking)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22820AA)) {
                    return;
                }
L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820A0, 5, true);
                // Loop head for the outer walk. Events are checked on every pass, so a long walk
                // still lets scheduled events run.
                Recomp.NoteBlock(ctx, 0x22820AA);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x22820AA);
                }
                // R4 is R6*4, the byte offset of entry R6. C takes bit 30 of R6, the last bit
                // shifted out by a shift left of 2.
                ctx.R4 = ctx.R6 << 2;
                uint lhs12 = ctx.R4;
                ctx.N = (int)lhs12 < 0;
                ctx.Z = lhs12 == 0;
                ctx.C = (ctx.R6 & 0x40000000) != 0;
                // The array of words begins at SP+620. Entry R6 is passed to FUN_0202FAE4.
                ctx.R0 = ctx.R13 + 620;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202FAE4, true);
                ctx.R14 = 0x22820B5;
                Recomp.PushActiveCall(0x22820B4);
                Funcs.FUN_0202FAE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22820B4)) {
                    return;
                }
L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820A0, 5, true);
                // The same entry is reloaded and kept at SP+72, because R0 is replaced by the
                // result of FUN_02026E04. The saved entry later serves as the element cursor and
                // as the argument to FUN_02026CE8.
                ctx.R0 = ctx.R13 + 620;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R4);
                Memory.Write32(ctx.R13 + 72, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04, true);
                ctx.R14 = 0x22820BF;
                Recomp.PushActiveCall(0x22820BE);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22820BE)) {
                    return;
                }
L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820A0, 1, true) + CPUTiming.FetchCycles(0x22820C0, 4, true);
                // FUN_02026E04 returned a pointer to two words. The word at +0 is the element
                // stride, kept at SP+68. The word at +4 is the element count in R4. R7 starts at
                // the entry's address, and control enters the loop at its test.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R7 = Loads.Word(ctx.R13 + 72);
                Memory.Write32(ctx.R13 + 68, ctx.R1);
                ctx.R4 = Loads.Word(ctx.R0 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x22820D6, true);
                goto L8;
L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820C0, 4, true);
                Recomp.NoteBlock(ctx, 0x22820C8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x22820C8);
                }
                // Adding zero copies the current element pointer into R0, setting flags as the
                // guest add does.
                uint lhs4 = ctx.R7;
                uint rhs4 = 0;
                uint res4 = lhs4 + rhs4;
                ctx.N = (int)res4 < 0;
                ctx.Z = res4 == 0;
                ctx.C = res4 < lhs4;
                ctx.V = (int)((lhs4 ^ res4) & (rhs4 ^ res4)) < 0;
                ctx.R0 = res4;
                // Loads the first word of the table that the element's first word points to, and
                // calls it with the element in R0.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                uint targetinterworking1 = ctx.R1;
                ctx.R14 = 0x22820D1;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetinterworking1, (targetinterworking1 & 1) != 0);
                ctx.R14 = 0x22820D1;
                Recomp.LookupFunc(targetinterworking1)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22820D0)) {
                    return;
                }
L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820C0, 3, true);
                // Moves R7 forward by the stride and counts R4 down. For example, a stride of 16
                // and a count of 3 call elements at R7, R7+16 and R7+32.
                ctx.R0 = Loads.Word(ctx.R13 + 68);
                ctx.R4 = ctx.R4 - 1;
                ctx.R7 = ctx.R7 + ctx.R0;
L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820C0, 2, true);
                // The loop ends only when R4 reaches exactly zero, so a count of 0 calls no
                // element.
                uint lhs2 = ctx.R4;
                uint rhs2 = 0;
                uint res2 = lhs2 - rhs2;
                ctx.N = (int)res2 < 0;
                ctx.Z = res2 == 0;
                ctx.C = lhs2 >= rhs2;
                ctx.V = (int)((lhs2 ^ rhs2) & (lhs2 ^ res2)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x22820C8, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820C0, 3, true);
                // After the elements are walked, the saved entry from SP+72 is passed to
                // FUN_02026CE8, pairing with the earlier FUN_02026E04 call on it.
                ctx.R0 = Loads.Word(ctx.R13 + 72);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
                ctx.R14 = 0x22820E1;
                Recomp.PushActiveCall(0x22820E0);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22820E0)) {
                    return;
                }
L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820E0, 3, true);
                // Signed compare of the new index with 0x21. The loop runs while R6 < 33. After
                // index 32, R6 becomes 33, giving 33-33 = 0 with N and V clear, so control falls
                // through.
                ctx.R6 = ctx.R6 + 1;
                uint lhs3 = ctx.R6;
                uint rhs3 = 0x21;
                uint res3 = lhs3 - rhs3;
                ctx.N = (int)res3 < 0;
                ctx.V = (int)((lhs3 ^ rhs3) & (lhs3 ^ res3)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x22820AA, true);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820E0, 9, true);
                // 0xE7 shifted left 4 gives 0xE70. The word at R5+0xE70 is kept at SP+100 and
                // becomes the return value in R0 at the end.
                ctx.R1 = 0xE7;
                ctx.R1 = ctx.R1 << 4;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R1);
                Memory.Write32(ctx.R13 + 100, ctx.R0);
                // 0xE74 is the word just after it. Its pointer is kept at SP+64 and walked with
                // the same stride-and-count scheme.
                uint lhs = ctx.R1;
                uint rhs = 4;
                uint res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                Memory.Write32(ctx.R13 + 64, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04, true);
                ctx.R14 = 0x22820F9;
                Recomp.PushActiveCall(0x22820F8);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22820F8)) {
                    return;
                }
L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22820E0, 4, true);
                // R6 is the element cursor here. The stride goes to R7 and the count to R4, which
                // reverses the register roles used in the first walk.
                ctx.R6 = Loads.Word(ctx.R13 + 64);
                ctx.R7 = Loads.Word(ctx.R0);
                ctx.R4 = Loads.Word(ctx.R0 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x228210C, true);
                goto L13;
L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282100, 4, true);
                Recomp.NoteBlock(ctx, 0x2282100);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2282100);
                }
                uint lhs5 = ctx.R6;
                uint rhs5 = 0;
                uint res5 = lhs5 + rhs5;
                ctx.N = (int)res5 < 0;
                ctx.Z = res5 == 0;
                ctx.C = res5 < lhs5;
                ctx.V = (int)((lhs5 ^ res5) & (rhs5 ^ res5)) < 0;
                ctx.R0 = res5;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                uint targetinterworking2 = ctx.R1;
                ctx.R14 = 0x2282109;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetinterworking2, (targetinterworking2 & 1) != 0);
                ctx.R14 = 0x2282109;
                Recomp.LookupFunc(targetinterworking2)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2282108)) {
                    return;
                }
L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282100, 2, true);
                // Steps the cursor by the stride in R7 and counts one element off.
                ctx.R6 = ctx.R6 + ctx.R7;
                ctx.R4 = ctx.R4 - 1;
L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282100, 2, true);
                uint lhs7 = ctx.R4;
                uint rhs7 = 0;
                uint res7 = lhs7 - rhs7;
                ctx.N = (int)res7 < 0;
                ctx.Z = res7 == 0;
                ctx.C = lhs7 >= rhs7;
                ctx.V = (int)((lhs7 ^ rhs7) & (lhs7 ^ res7)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2282100, true);
                    goto L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282100, 3, true);
                // Closes the second walk by passing its list pointer from SP+64 to FUN_02026CE8.
                ctx.R0 = Loads.Word(ctx.R13 + 64);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
                ctx.R14 = 0x2282117;
                Recomp.PushActiveCall(0x2282116);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2282116)) {
                    return;
                }
L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282100, 3, true);
                // R5 itself is passed to FUN_02026E04 and then straight to FUN_02026CE8, with no
                // element walk between them.
                uint lhs6 = ctx.R5;
                uint rhs6 = 0;
                uint res6 = lhs6 + rhs6;
                ctx.N = (int)res6 < 0;
                ctx.Z = res6 == 0;
                ctx.C = res6 < lhs6;
                ctx.V = (int)((lhs6 ^ res6) & (rhs6 ^ res6)) < 0;
                ctx.R0 = res6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04, true);
                ctx.R14 = 0x228211D;
                Recomp.PushActiveCall(0x228211C);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x228211C)) {
                    return;
                }
L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282100, 2, true) + CPUTiming.FetchCycles(0x2282120, 1, true);
                uint lhs8 = ctx.R5;
                uint rhs8 = 0;
                uint res8 = lhs8 + rhs8;
                ctx.N = (int)res8 < 0;
                ctx.Z = res8 == 0;
                ctx.C = res8 < lhs8;
                ctx.V = (int)((lhs8 ^ res8) & (rhs8 ^ res8)) < 0;
                ctx.R0 = res8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
                ctx.R14 = 0x2282123;
                Recomp.PushActiveCall(0x2282122);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2282122)) {
                    return;
                }
L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282120, 3, true);
                // The third list comes from the pointer held at SP+96. It is passed to
                // FUN_02026E04 to get its stride and count.
                ctx.R0 = Loads.Word(ctx.R13 + 96);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04, true);
                ctx.R14 = 0x2282129;
                Recomp.PushActiveCall(0x2282128);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2282128)) {
                    return;
                }
L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282120, 4, true);
                // R5 is overwritten here as the element cursor. Any use of the R5 object must
                // therefore come before this point.
                ctx.R5 = Loads.Word(ctx.R13 + 96);
                ctx.R6 = Loads.Word(ctx.R0);
                ctx.R4 = Loads.Word(ctx.R0 + 4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x228213C, true);
                goto L20;
L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282120, 4, true);
                Recomp.NoteBlock(ctx, 0x2282130);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2282130);
                }
                uint lhs9 = ctx.R5;
                uint rhs9 = 0;
                uint res9 = lhs9 + rhs9;
                ctx.N = (int)res9 < 0;
                ctx.Z = res9 == 0;
                ctx.C = res9 < lhs9;
                ctx.V = (int)((lhs9 ^ res9) & (rhs9 ^ res9)) < 0;
                ctx.R0 = res9;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                uint targetinterworking3 = ctx.R1;
                ctx.R14 = 0x2282139;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetinterworking3, (targetinterworking3 & 1) != 0);
                ctx.R14 = 0x2282139;
                Recomp.LookupFunc(targetinterworking3)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2282138)) {
                    return;
                }
L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282120, 2, true);
                // Steps the third walk's cursor by the stride in R6 and counts R4 down.
                ctx.R5 = ctx.R5 + ctx.R6;
                ctx.R4 = ctx.R4 - 1;
L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282120, 2, true);
                uint lhs11 = ctx.R4;
                uint rhs11 = 0;
                uint res11 = lhs11 - rhs11;
                ctx.N = (int)res11 < 0;
                ctx.Z = res11 == 0;
                ctx.C = lhs11 >= rhs11;
                ctx.V = (int)((lhs11 ^ rhs11) & (lhs11 ^ res11)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2282130, true);
                    goto L18;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282140, 3, true);
                // Closes the third walk with the same pairing as the first two.
                ctx.R0 = Loads.Word(ctx.R13 + 96);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
                ctx.R14 = 0x2282147;
                Recomp.PushActiveCall(0x2282146);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2282146)) {
                    return;
                }
L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282140, 1, true);
                // Returns the word read earlier from R5+0xE70, then runs the shared epilogue.
                ctx.R0 = Loads.Word(ctx.R13 + 100);
                Funcs.OV3_FUN_02282148(ctx);
            }

            /// <summary>
            /// Releases the frame, restores R4 to R7, and pops a return address. If that address
            /// matches the link register, it returns normally. Otherwise it jumps there indirectly.
            /// The Thumb bit in CPSR is then set from bit 0 of R14.
            /// </summary>
            public static void OV3_FUN_02282148(RecompContext ctx) {
                Recomp.NoteEntry(0x2282148);
                // The link register without its Thumb bit is the address this method's caller
                // expects to get back to.
                uint targetthumb = ctx.R14 & ~1u;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2282140, 3, true);
                Recomp.NoteBlock(ctx, 0x2282148);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2282148);
                }
                // 508 + 328 frees 836 bytes of locals. This covers the stack array at SP+620 and
                // the saved words at SP+64 through SP+100.
                ctx.R13 = ctx.R13 + 508;
                ctx.R13 = ctx.R13 + 328;
                uint memaddr0 = ctx.R13;
                uint mem0 = memaddr0;
                // Five words are popped in ascending order: R4, R5, R6, R7, then the return
                // address. SP ends 20 bytes higher.
                ctx.R4 = Memory.Read32(mem0);
                ctx.R5 = Memory.Read32(mem0 + 4);
                ctx.R6 = Memory.Read32(mem0 + 8);
                ctx.R7 = Memory.Read32(mem0 + 12);
                uint targetinterworking4 = Memory.Read32(mem0 + 16);
                // The multi-word load is charged as one sequential access, so the saving over five
                // separate reads is taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(mem0, 5, false);
                ctx.R13 = memaddr0 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetinterworking4, (targetinterworking4 & 1) != 0);
                // A popped address that matches the link register can return through the normal
                // method return. Any other address needs an indirect jump.
                if ((targetinterworking4 & ~1u) != targetthumb) {
                    // A target inside this method's own range, 0x228214A to 0x2282170, cannot be
                    // entered from here, so it raises a jump error.
                    if ((targetinterworking4 & ~1u) >= 0x228214A && (targetinterworking4 & ~1u) < 0x2282170) {
                        throw Recomp.JumpError("OV3_FUN_02282148", 0x228214C, targetinterworking4);
                    }
                    // R14 is saved before the indirect jump so the tail jump can compare the saved
                    // value against the expected return address.
                    uint _tmp = ctx.R14;
                    Recomp.IndirectJump(ctx, targetinterworking4);
                    Recomp.TailJump(ctx, _tmp, targetthumb);
                }
                // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of R14. For example, R14 =
                // 0x2282085 sets it, so execution stays in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
