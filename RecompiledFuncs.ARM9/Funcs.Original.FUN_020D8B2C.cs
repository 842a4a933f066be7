/*
 * Runs one routine over a structure whose pointer arrives in R0, and does its work only when the
 * word at offset 20 of that structure is zero; otherwise it goes straight to the epilogue. On the
 * working path it brackets everything with FUN_020DA004 and FUN_020DA084, both given R0 = 1. It
 * feeds a buffer at R13+16 through a chain of calls and passes FUN_020C98F0 the frame slots at
 * R13+28, +12, +8, +4 and +0. Three runtime-resolved calls are each compared against the
 * complement of a constant, and each outcome decides whether one of three OV0_ functions runs.
 * State is shared only through ctx registers and flags, Scheduler.Cycles and the stack frame. Each
 * call site records its return address so unwinding can stop or resume at the matching label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020D8B2C(RecompContext ctx) {
            Recomp.NoteEntry(34442028U);
            // Bit 0 of the incoming R14 holds the caller's state bit. Clearing it gives the
            // address the epilogue compares the popped return value against, which is how a normal
            // return is told apart from any other jump.
            uint callerReturn = ctx.R14 & 0xfffffffeU;
            // With a resume pending, each return address recorded at a call site below is tested
            // in call order, and a match jumps to the label after that call. This skips the
            // prologue, so R13 must already point at this method's 168-byte frame. With no match,
            // execution falls through to the normal entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34442048U)) {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34442062U)) {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34442072U)) {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34442084U)) {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34442096U)) {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34442104U)) {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34442112U)) {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34442126U)) {
                    goto L7;
                }
                if (Recomp.TakePendingResume(34442136U)) {
                    goto L8;
                }
                if (Recomp.TakePendingResume(34442142U)) {
                    goto L9;
                }
                if (Recomp.TakePendingResume(34442156U)) {
                    goto L10;
                }
                if (Recomp.TakePendingResume(34442164U)) {
                    goto L11;
                }
                if (Recomp.TakePendingResume(34442172U)) {
                    goto L12;
                }
                if (Recomp.TakePendingResume(34442184U)) {
                    goto L13;
                }
                if (Recomp.TakePendingResume(34442190U)) {
                    goto L14;
                }
                if (Recomp.TakePendingResume(34442200U)) {
                    goto L15;
                }
                if (Recomp.TakePendingResume(34442206U)) {
                    goto L16;
                }
                if (Recomp.TakePendingResume(34442220U)) {
                    goto L17;
                }
                if (Recomp.TakePendingResume(34442228U)) {
                    goto L18;
                }
                if (Recomp.TakePendingResume(34442236U)) {
                    goto L19;
                }
                if (Recomp.TakePendingResume(34442248U)) {
                    goto L20;
                }
                if (Recomp.TakePendingResume(34442254U)) {
                    goto L21;
                }
                if (Recomp.TakePendingResume(34442258U)) {
                    goto L22;
                }
                if (Recomp.TakePendingResume(34442264U)) {
                    goto L23;
                }
            }
            // Event handling is checked only at this entry point in this method. No later label
            // tests Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(34442016U, 6, true);
            Recomp.NoteBlock(ctx, 34442028U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34442028U);
            }
            // The prologue pushes R3–R7 and R14 as six words, lowest register at the lowest
            // address, in the same order the epilogue reads them back. It then reserves 144 bytes,
            // so locals span R13 to R13+143 and the saved words start at R13+144.
            ctx.R13 -= 24U;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4U, ctx.R4);
            Memory.Write32(ctx.R13 + 8U, ctx.R5);
            Memory.Write32(ctx.R13 + 12U, ctx.R6);
            Memory.Write32(ctx.R13 + 16U, ctx.R7);
            Memory.Write32(ctx.R13 + 20U, ctx.R14);
            // The count is reduced by the saving for six sequential writes starting at the new
            // stack pointer. The epilogue applies the same kind of adjustment for its six reads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            ctx.R13 -= 144U;
            // R4 keeps the structure pointer so its fields can still be read after R0 is reused
            // for call arguments and results.
            ctx.R4 = ctx.R0;
            // Only Z decides the branch: a nonzero word at offset 20 skips every call and goes
            // straight to the epilogue. N, C and V are simply set the way the flag-setting form
            // leaves them.
            ctx.R0 = Loads.Word(ctx.R4 + 20U);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442264U, true);
                goto L23;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34442016U, 4, true);
            ctx.R0 = 1U;
            ctx.N = false;
            ctx.Z = false;
            // R5 = 1 is the default outcome for the first result check at L4. That check
            // overwrites it only on a mismatch.
            ctx.R5 = 1U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34447364U, true);
            // R14 is the return address with bit 0 set, and the same address without that bit goes
            // to PushActiveCall and TryResumeAt; every later call site follows this pattern. If
            // Recomp is unwinding and cannot resume here, the method returns at once, skipping its
            // epilogue.
            ctx.R14 = 34442049U;
            Recomp.PushActiveCall(34442048U);
            Funcs.FUN_020DA004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442048U)) {
                return;
            }
        // R6 becomes the word at offset 12 shifted left by 3, so 5 becomes 40, and R4 takes the
        // word at offset 4. After this the structure itself is no longer held in any register. R7
        // keeps the buffer address R13+16 for the next call.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442048U, 7, true);
            ctx.R0 = Loads.Word(ctx.R4 + 12U);
            ctx.R4 = Loads.Word(ctx.R4 + 4U);
            ctx.R7 = ctx.R13 + 16U;
            ctx.R6 = ctx.R0 << 3;
            ctx.N = (int)ctx.R7 < 0;
            ctx.Z = ctx.R7 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R13 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34379952U, true);
            ctx.R14 = 34442063U;
            Recomp.PushActiveCall(34442062U);
            Funcs.FUN_020C98B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442062U)) {
                return;
            }
        // FUN_020C98BC receives the buffer in R0, the pointer read from offset 4 in R1, and the
        // shifted count in R2.
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442048U, 5, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R4;
            ctx.N = (int)ctx.R6 < 0;
            ctx.Z = ctx.R6 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R2 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34379964U, true);
            ctx.R14 = 34442073U;
            Recomp.PushActiveCall(34442072U);
            Funcs.FUN_020C98BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442072U)) {
                return;
            }
        // FUN_020C98C8 gets the buffer, 128 and 0. R4 is cleared here so that it can serve as the
        // mismatch value copied into R5 at L4.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442048U, 4, true) + CPUTiming.FetchCycles(34442080U, 2, true);
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R13 + 16U;
            ctx.R1 = 128U;
            ctx.R2 = 0U;
            ctx.N = false;
            ctx.Z = true;
            ctx.R4 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34379976U, true);
            ctx.R14 = 34442085U;
            Recomp.PushActiveCall(34442084U);
            Funcs.FUN_020C98C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442084U)) {
                return;
            }
        // Two word reads are charged, and their values go into R6 and R0 as constants. The callee
        // is resolved at run time through LookupFunc, and JumpCycles gets false as its second
        // argument, which the epilogue fills from bit 0 of the target.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442080U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442268U);
            ctx.R6 = 36177009U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442272U);
            ctx.R0 = 34441233U;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = ctx.R6;
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(36177960U, false);
            ctx.R14 = 34442097U;
            Recomp.PushActiveCall(34442096U);
            Recomp.LookupFunc(36177960U)(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442096U)) {
                return;
            }
        // Only Z is updated, and it is true exactly when the returned R0 equals the bitwise
        // complement of R6; N, C and V keep their values from before the call. On a match R5 keeps
        // its 1; on a mismatch it takes the 0 placed in R4.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442080U, 3, true);
            ctx.R1 = ~ctx.R6;
            ctx.Z = ctx.R1 - ctx.R0 == 0U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442104U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34442080U, 1, true);
                ctx.R5 = ctx.R4;
            }
        // OV0_FUN_02280460 runs only when R5 is zero, which on the path from entry means the first
        // result did not match. A nonzero R5 skips to L6. The epilogue's switch can also enter
        // here.
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442080U, 2, true);
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0U;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442112U, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34442080U, 2, true) + CPUTiming.JumpCycles(36176992U, true);
            ctx.R14 = 34442113U;
            Recomp.PushActiveCall(34442112U);
            Funcs.OV0_FUN_02280460(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442112U)) {
                return;
            }
        // R1 becomes 58 shifted left by 4, which is 928, and the flags follow that shift. C takes
        // bit 28 of 58, which is 0, so N, Z and C all come out false. FUN_020C98F0 gets the buffer
        // in R0, 928 in R1 and the frame slot R13+28 in R2.
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442112U, 7, true);
            ctx.R4 = ctx.R13 + 16U;
            ctx.R1 = 58U;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            ctx.N = (int)(ctx.R1 << 4) < 0;
            ctx.Z = (ctx.R1 << 4) == 0U;
            ctx.C = (ctx.R1 & 0x10000000U) != 0U;
            ctx.R1 = ctx.R1 << 4;
            ctx.R2 = ctx.R13 + 28U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016U, true);
            ctx.R14 = 34442127U;
            Recomp.PushActiveCall(34442126U);
            Funcs.FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442126U)) {
                return;
            }
        // FUN_020C98F0 is called again in the same form with 32 and slot R13+12. Later calls use
        // 32 with slots R13+8, R13+4 and R13 itself.
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442112U, 5, true);
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 32U;
            ctx.R2 = ctx.R13 + 12U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016U, true);
            ctx.R14 = 34442137U;
            Recomp.PushActiveCall(34442136U);
            Funcs.FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442136U)) {
                return;
            }
        // FUN_02077F90 gets the buffer address in R0, which R4 still holds.
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442112U, 3, true);
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34045840U, true);
            ctx.R14 = 34442143U;
            Recomp.PushActiveCall(34442142U);
            Funcs.FUN_02077F90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442142U)) {
                return;
            }
        // This second runtime-resolved check uses the same R0 constant as L3 and a different
        // constant in R5. R4 is cleared as the default outcome.
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442112U, 1, true) + CPUTiming.FetchCycles(34442144U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442276U);
            ctx.R5 = 36177017U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442272U);
            ctx.R0 = 34441233U;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = ctx.R5;
            ctx.R2 = 0U;
            ctx.N = false;
            ctx.Z = true;
            ctx.R4 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(36178080U, false);
            ctx.R14 = 34442157U;
            Recomp.PushActiveCall(34442156U);
            Recomp.LookupFunc(36178080U)(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442156U)) {
                return;
            }
        // The polarity is reversed from L4: R4 becomes 1 only when R0 equals the complement of R5,
        // and it stays 0 otherwise.
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442144U, 3, true);
            ctx.R1 = ~ctx.R5;
            ctx.Z = ctx.R1 - ctx.R0 == 0U;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442164U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34442144U, 1, true);
                ctx.R4 = 1U;
            }
        // OV0_FUN_02280478 runs only when R4 is nonzero, that is on a match, the reverse of the L5
        // test.
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442144U, 2, true);
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0U;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442172U, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34442144U, 2, true) + CPUTiming.JumpCycles(36177016U, true);
            ctx.R14 = 34442173U;
            Recomp.PushActiveCall(34442172U);
            Funcs.OV0_FUN_02280478(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442172U)) {
                return;
            }
        // R4 is pointed back at the buffer because the branch above left 0 or 1 in it.
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442144U, 2, true) + CPUTiming.FetchCycles(34442176U, 4, true);
            ctx.R4 = ctx.R13 + 16U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 32U;
            ctx.R2 = ctx.R13 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016U, true);
            ctx.R14 = 34442185U;
            Recomp.PushActiveCall(34442184U);
            Funcs.FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442184U)) {
                return;
            }
        // FUN_020C9D3C gets the buffer address in R0.
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442176U, 3, true);
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381116U, true);
            ctx.R14 = 34442191U;
            Recomp.PushActiveCall(34442190U);
            Funcs.FUN_020C9D3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442190U)) {
                return;
            }
        // This call uses 32 and slot R13+4.
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442176U, 5, true);
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 32U;
            ctx.R2 = ctx.R13 + 4U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016U, true);
            ctx.R14 = 34442201U;
            Recomp.PushActiveCall(34442200U);
            Funcs.FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442200U)) {
                return;
            }
        // FUN_02067C44 gets the buffer address in R0.
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442176U, 3, true);
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33979460U, true);
            ctx.R14 = 34442207U;
            Recomp.PushActiveCall(34442206U);
            Funcs.FUN_02067C44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442206U)) {
                return;
            }
        // This third runtime-resolved check is set up like L9: the same R0 constant, a new
        // constant in R5, and R4 cleared as the default.
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442176U, 1, true) + CPUTiming.FetchCycles(34442208U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442280U);
            ctx.R5 = 36177001U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442272U);
            ctx.R0 = 34441233U;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = ctx.R5;
            ctx.R2 = 0U;
            ctx.N = false;
            ctx.Z = true;
            ctx.R4 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(36178260U, false);
            ctx.R14 = 34442221U;
            Recomp.PushActiveCall(34442220U);
            Recomp.LookupFunc(36178260U)(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442220U)) {
                return;
            }
        // As at L10, R4 becomes 1 only when R0 equals the complement of R5.
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442208U, 3, true);
            ctx.R1 = ~ctx.R5;
            ctx.Z = ctx.R1 - ctx.R0 == 0U;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442228U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34442208U, 1, true);
                ctx.R4 = 1U;
            }
        // Like L5 and unlike L11, OV0_FUN_02280480 runs only when R4 is zero, so here the mismatch
        // case is the one that calls out.
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442208U, 2, true);
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0U;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442236U, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34442208U, 2, true) + CPUTiming.JumpCycles(36177024U, true);
            ctx.R14 = 34442237U;
            Recomp.PushActiveCall(34442236U);
            Funcs.OV0_FUN_02280480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442236U)) {
                return;
            }
        // This call uses 32 and the lowest word of the local area, R13 itself.
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442208U, 2, true) + CPUTiming.FetchCycles(34442240U, 4, true);
            ctx.R4 = ctx.R13 + 16U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 32U;
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016U, true);
            ctx.R14 = 34442249U;
            Recomp.PushActiveCall(34442248U);
            Funcs.FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442248U)) {
                return;
            }
        // FUN_020BD990 gets the buffer address in R0.
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442240U, 3, true);
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34331024U, true);
            ctx.R14 = 34442255U;
            Recomp.PushActiveCall(34442254U);
            Funcs.FUN_020BD990(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442254U)) {
                return;
            }
        // No argument register is set here, so FUN_020786B8 receives whatever FUN_020BD990 left in
        // R0 and the other registers.
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442240U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34047672U, true);
            ctx.R14 = 34442259U;
            Recomp.PushActiveCall(34442258U);
            Funcs.FUN_020786B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442258U)) {
                return;
            }
        // FUN_020DA084 gets R0 = 1, the same argument FUN_020DA004 received at entry. On the
        // normal path it is reached only when the word at offset 20 was zero.
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442240U, 3, true);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34447492U, true);
            ctx.R14 = 34442265U;
            Recomp.PushActiveCall(34442264U);
            Funcs.FUN_020DA084(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34442264U)) {
                return;
            }
        // The epilogue is reached directly when the offset-20 word was nonzero. It drops the
        // 144-byte local area, then reloads R3–R7 and the saved link value from the six words the
        // prologue pushed, so the caller gets its R3–R7 back.
        L23:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34442240U, 2, true);
            ctx.R13 += 144U;
            uint frame = ctx.R13;
            ctx.R3 = Memory.Read32(frame);
            ctx.R4 = Memory.Read32(frame + 4U);
            ctx.R5 = Memory.Read32(frame + 8U);
            ctx.R6 = Memory.Read32(frame + 12U);
            ctx.R7 = Memory.Read32(frame + 16U);
            uint poppedLr = Memory.Read32(frame + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
            ctx.R13 = frame + 24U;
            // The jump cost uses bit 0 of the popped value as the target's state, the same bit
            // later copied into the CPSR.
            Scheduler.Cycles += CPUTiming.JumpCycles(poppedLr, (poppedLr & 1U) != 0U);
            uint returnTarget = poppedLr & 0xfffffffeU;
            // A popped address that equals the entry R14, ignoring bit 0, is the normal return.
            if (returnTarget == callerReturn) {
                goto L24;
            }
            // A popped address equal to one of these block starts re-enters this method at that
            // label with the just-restored registers; for example, 34442104 continues at L5.
            switch (returnTarget) {
            case 34442104U:
                goto L5;
            case 34442112U:
                goto L6;
            case 34442164U:
                goto L11;
            case 34442172U:
                goto L12;
            case 34442228U:
                goto L18;
            case 34442236U:
                goto L19;
            case 34442264U:
                goto L23;
            }
            // Unsigned subtraction turns this into a range check. Any other target from 34442030
            // to 34442283 throws, while addresses below 34442030 wrap to large values and fall
            // through to the indirect jump.
            if (returnTarget - 34442030U < 254U) {
                throw Recomp.JumpError("FUN_020D8B2C", 34442266U, poppedLr);
            }
            // Any remaining target goes to IndirectJump with the full popped value, bit 0
            // included. TailJump then gets the current R14 and the caller's return address, after
            // which control falls into the CPSR update below.
            uint linkRegister = ctx.R14;
            Recomp.IndirectJump(ctx, poppedLr);
            Recomp.TailJump(ctx, linkRegister, callerReturn);
        // CPSR bit 5, the Thumb flag, takes bit 0 of the return address, and all other CPSR bits
        // are kept.
        L24:
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdfU | (poppedLr & 1U) << 5, 255);
        }
    }
}
