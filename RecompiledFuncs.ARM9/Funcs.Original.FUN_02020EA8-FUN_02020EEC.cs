/*
 * Two Thumb routines run the same steps and differ only in their addresses. Each one pushes R3–R7
 * and LR onto the emulated stack, keeps the incoming R0, R1 and R2 in R7, R6 and R5, and then
 * calls FUN_02020918, returning at once if that call gives a nonzero result. Otherwise R2 becomes
 * zero or the result of FUN_020205BC, depending on whether the incoming R2 was zero, and
 * FUN_02020E44 is called. FUN_02020938 runs only when both the incoming R2 and FUN_02020E44's
 * result are nonzero. R4 is copied to R0 as the return value, and every call is bracketed by
 * active-call bookkeeping so a suspended run can re-enter at the label after that call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Emulates the routine entered at 33689256, reading and writing registers and flags
            /// only through ctx and memory only through Read32 and Write32.
            /// </summary>
            public static void FUN_02020EA8(RecompContext ctx)
            {
                NoteEntry(33689256);
                // Keeps the caller's return address with the Thumb bit cleared, so the epilogue
                // can tell a normal return from a changed stacked LR.
                var __return_addr = ctx.R14 & 0xFFFFFFFE;
                // On resume, each recorded address is tried in order and control jumps to its
                // label, so the prologue push is not repeated.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33689268)) goto resume_33689268;
                    if (TakePendingResume(33689280)) goto resume_33689280;
                    if (TakePendingResume(33689284)) goto L_33689284;
                    if (TakePendingResume(33689286)) goto L_33689286;
                    if (TakePendingResume(33689298)) goto resume_33689298;
                    if (TakePendingResume(33689316)) goto L_33689316;
                }
                // The first argument is the 32-byte-aligned address holding the block (33689248
                // for code at 33689256) and the second is the number of instructions fetched.
                Cycles += FetchCycles(33689248, 6, true);
                NoteBlock(ctx, 33689256);
                // Scheduled events are serviced before any stores once the cycle counter has
                // reached the next event time.
                if (Cycles >= NextEvent) { HandleEvents(ctx, 33689256); }
                // Six words are stored upward from SP-24, lowest register first, and SP is lowered
                // only after the stores, matching a push of R3–R7 and LR.
                var sp = unchecked(ctx.R13 - 24);
                Write32(sp + 0, ctx.R3); Write32(sp + 4, ctx.R4); Write32(sp + 8, ctx.R5); Write32(sp + 12, ctx.R6); Write32(sp + 16, ctx.R7); Write32(sp + 20, ctx.R14);
                Cycles -= SequentialSaving(sp, 6, true);
                ctx.R13 = unchecked(ctx.R13 - 24);
                ctx.R7 = ctx.R0;
                ctx.R6 = ctx.R1;
                var r0 = ctx.R2;
                var r1 = unchecked((uint)(0x00));
                var r5 = r0 + r1;
                // Adding zero copies R2 with flags, so N and Z follow the value while C and V
                // always come out false; for example, 0x80000000 gives N true and Z, C and V
                // false.
                ctx.N = (int)r5 < 0; ctx.Z = r5 == 0; ctx.C = r5 < r0; ctx.V = (int)((r0 ^ r5) & (r1 ^ r5)) < 0;
                ctx.R5 = r5;
                Cycles += JumpCycles(33687832, true);
                // The return address is the resume point plus 1, so bit 0 marks a Thumb return.
                ctx.R14 = 33689269;
                PushActiveCall(33689268);
                Funcs.FUN_02020918(ctx);
                PopActiveCall();
                // If a stack unwind is in progress and this call site does not take the resume,
                // the method returns at once so the unwind carries on to its caller.
                if (IsUnwinding && !TryResumeAt(33689268)) return;
                resume_33689268:
                Cycles += FetchCycles(33689248, 2, true);
                var r4 = ctx.R0;
                ctx.Z = r4 == 0; ctx.R4 = r4;
                // A nonzero result from FUN_02020918 skips every later call and becomes the return
                // value through R4.
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(33689316, true);
                    goto L_33689316;
                }
                Cycles += FetchCycles(33689248, 2, true);
                var r5_2 = ctx.R5;
                var r0_4 = unchecked((uint)(0x00));
                var r1_3 = r5_2 - r0_4;
                // Comparing with zero always leaves C true and V false, so only Z decides the
                // branch below.
                ctx.N = (int)r1_3 < 0; ctx.Z = r1_3 == 0; ctx.C = r5_2 >= r0_4; ctx.V = (int)((r5_2 ^ r0_4) & (r5_2 ^ r1_3)) < 0;
                // If the incoming R2 was zero, FUN_020205BC is not called and R2 is cleared at
                // L_33689284 instead.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33689284, true);
                    goto L_33689284;
                }
                Cycles += FetchCycles(33689248, 2, true);
                Cycles += JumpCycles(33686972, true);
                ctx.R14 = 33689281;
                PushActiveCall(33689280);
                Funcs.FUN_020205BC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33689280)) return;
                resume_33689280:
                Cycles += FetchCycles(33689280, 2, true);
                // The FUN_020205BC result becomes R2 for FUN_02020E44, and the branch skips the
                // zeroing at L_33689284.
                ctx.R2 = ctx.R0;
                Cycles += JumpCycles(33689286, true);
                goto L_33689286;
                L_33689284:
                Cycles += FetchCycles(33689280, 1, true);
                ctx.R2 = unchecked((uint)(0x00));
                L_33689286:
                Cycles += FetchCycles(33689280, 6, true);
                // The cost of reading the literal word at 33689320 is charged, and the constant
                // loaded from it goes into R1.
                Cycles += ReadWordCycles(33689320);
                ctx.R1 = unchecked((uint)(33689789));
                ctx.R0 = ctx.R7;
                var r0_2 = ctx.R7;
                var r1_2 = unchecked((uint)(0x00));
                var r3 = r0_2 + r1_2;
                ctx.N = (int)r3 < 0; ctx.Z = r3 == 0; ctx.C = r3 < r0_2; ctx.V = (int)((r0_2 ^ r3) & (r1_2 ^ r3)) < 0;
                ctx.R3 = r3;
                // This store overwrites the stack slot that held the caller's R3, handing the
                // incoming R1 to FUN_02020E44 at the top of the stack; the epilogue then reloads
                // R3 with this value, not with the caller's R3.
                Write32(ctx.R13, ctx.R6);
                Cycles += JumpCycles(33689156, true);
                ctx.R14 = 33689299;
                PushActiveCall(33689298);
                Funcs.FUN_02020E44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33689298)) return;
                resume_33689298:
                Cycles += FetchCycles(33689280, 3, true);
                // From here R4 holds FUN_02020E44's result, which is the value returned unless
                // FUN_02020938 is reached and changes R4.
                ctx.R4 = ctx.R0;
                var r0_3 = ctx.R5;
                ctx.Z = r0_3 == 0;
                // A zero incoming R2 skips FUN_02020938 even if FUN_02020E44 returned nonzero.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33689316, true);
                    goto L_33689316;
                }
                Cycles += FetchCycles(33689280, 2, true);
                var r0_5 = ctx.R4;
                ctx.Z = r0_5 == 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33689316, true);
                    goto L_33689316;
                }
                Cycles += FetchCycles(33689280, 2, true);
                // The fetch count is split between two 32-byte-aligned addresses because this
                // block crosses from the line at 33689280 into the one at 33689312.
                Cycles += FetchCycles(33689312, 2, true);
                // FUN_02020938 receives the incoming R0 and the nonzero FUN_02020E44 result; its
                // own return value is not used.
                ctx.R0 = ctx.R7;
                var r4_3 = ctx.R4;
                var r1_5 = unchecked((uint)(0x00));
                var r1_4 = r4_3 + r1_5;
                ctx.N = (int)r1_4 < 0; ctx.Z = r1_4 == 0; ctx.C = r1_4 < r4_3; ctx.V = (int)((r4_3 ^ r1_4) & (r1_5 ^ r1_4)) < 0;
                ctx.R1 = r1_4;
                Cycles += JumpCycles(33687864, true);
                ctx.R14 = 33689317;
                PushActiveCall(33689316);
                Funcs.FUN_02020938(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33689316)) return;
                L_33689316:
                Cycles += 1 + FetchCycles(33689312, 2, true);
                var r4_4 = ctx.R4;
                var r0_6 = unchecked((uint)(0x00));
                var r0_7 = r4_4 + r0_6;
                ctx.N = (int)r0_7 < 0; ctx.Z = r0_7 == 0; ctx.C = r0_7 < r4_4; ctx.V = (int)((r4_4 ^ r0_7) & (r0_6 ^ r0_7)) < 0;
                // R4 goes to R0 with flags, as in the prologue, so C and V come out false.
                ctx.R0 = r0_7;
                uint sp_3 = ctx.R13;
                var r13 = sp_3;
                // The pop reads the six words in push order, restores R3–R7 and takes the saved LR
                // as the return target.
                ctx.R3 = Read32(r13 + 0); ctx.R4 = Read32(r13 + 4); ctx.R5 = Read32(r13 + 8); ctx.R6 = Read32(r13 + 12); ctx.R7 = Read32(r13 + 16);
                var r14 = Read32(r13 + 20);
                Cycles -= SequentialSaving(r13, 6, false);
                ctx.R13 = unchecked(sp_3 + 24);
                Cycles += JumpCycles(r14, (r14 & 1) != 0);
                // If the popped address differs from the one saved at entry, addresses of labels
                // in this method re-enter there, other targets from 33689258 to 33689322 raise
                // JumpError, and anything else is dispatched through IndirectJump and then
                // TailJump toward the original return address.
                if ((r14 & ~1u) != __return_addr) { var target = (r14 & ~1u); switch (target) { case 33689284u: goto L_33689284; case 33689286u: goto L_33689286; case 33689316u: goto L_33689316; }; if ((target & ~1u) >= 33689258u && (target & ~1u) <= 33689322u) throw JumpError("FUN_02020EA8", 33689318, r14); var temp = ctx.R14; IndirectJump(ctx, r14); TailJump(ctx, temp, __return_addr); }
                // The mask 0xFFFFFFDF clears only bit 5 of CPSR, the Thumb bit, which is then set
                // from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((r14 & 1) << 5), 255);
                return;
            }

            /// <summary>
            /// Same steps as FUN_02020EA8 for the routine at 33689324; only the resume labels, the
            /// cycle-charging addresses and the JumpError range differ.
            /// </summary>
            public static void FUN_02020EEC(RecompContext ctx)
            {
                NoteEntry(33689324);
                var __return_addr = ctx.R14 & 0xFFFFFFFE;
                // Resume targets are checked in the same order as in FUN_02020EA8, each one offset
                // by this routine's own addresses.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33689336)) goto resume_33689336;
                    if (TakePendingResume(33689348)) goto resume_33689348;
                    if (TakePendingResume(33689352)) goto L_33689352;
                    if (TakePendingResume(33689354)) goto L_33689354;
                    if (TakePendingResume(33689366)) goto resume_33689366;
                    if (TakePendingResume(33689384)) goto L_33689384;
                }
                Cycles += FetchCycles(33689312, 6, true);
                NoteBlock(ctx, 33689324);
                if (Cycles >= NextEvent) { HandleEvents(ctx, 33689324); }
                var sp = unchecked(ctx.R13 - 24);
                Write32(sp + 0, ctx.R3); Write32(sp + 4, ctx.R4); Write32(sp + 8, ctx.R5); Write32(sp + 12, ctx.R6); Write32(sp + 16, ctx.R7); Write32(sp + 20, ctx.R14);
                Cycles -= SequentialSaving(sp, 6, true);
                ctx.R13 = unchecked(ctx.R13 - 24);
                ctx.R7 = ctx.R0;
                ctx.R6 = ctx.R1;
                var r0 = ctx.R2;
                var r1 = unchecked((uint)(0x00));
                var r5 = r0 + r1;
                ctx.N = (int)r5 < 0; ctx.Z = r5 == 0; ctx.C = r5 < r0; ctx.V = (int)((r0 ^ r5) & (r1 ^ r5)) < 0;
                ctx.R5 = r5;
                Cycles += JumpCycles(33687832, true);
                ctx.R14 = 33689337;
                PushActiveCall(33689336);
                Funcs.FUN_02020918(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33689336)) return;
                resume_33689336:
                Cycles += FetchCycles(33689312, 2, true);
                var r4 = ctx.R0;
                ctx.Z = r4 == 0; ctx.R4 = r4;
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(33689384, true);
                    goto L_33689384;
                }
                Cycles += FetchCycles(33689312, 2, true);
                var r5_2 = ctx.R5;
                var r0_4 = unchecked((uint)(0x00));
                var r1_3 = r5_2 - r0_4;
                ctx.N = (int)r1_3 < 0; ctx.Z = r1_3 == 0; ctx.C = r5_2 >= r0_4; ctx.V = (int)((r5_2 ^ r0_4) & (r5_2 ^ r1_3)) < 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33689352, true);
                    goto L_33689352;
                }
                Cycles += FetchCycles(33689344, 2, true);
                Cycles += JumpCycles(33686972, true);
                ctx.R14 = 33689349;
                PushActiveCall(33689348);
                Funcs.FUN_020205BC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33689348)) return;
                resume_33689348:
                Cycles += FetchCycles(33689344, 2, true);
                ctx.R2 = ctx.R0;
                Cycles += JumpCycles(33689354, true);
                goto L_33689354;
                L_33689352:
                Cycles += FetchCycles(33689344, 1, true);
                ctx.R2 = unchecked((uint)(0x00));
                L_33689354:
                Cycles += FetchCycles(33689344, 6, true);
                Cycles += ReadWordCycles(33689388);
                // The same constant is loaded into R1 as in FUN_02020EA8, although here it is read
                // from the literal word at 33689388.
                ctx.R1 = unchecked((uint)(33689789));
                ctx.R0 = ctx.R7;
                var r0_2 = ctx.R7;
                var r1_2 = unchecked((uint)(0x00));
                var r3 = r0_2 + r1_2;
                ctx.N = (int)r3 < 0; ctx.Z = r3 == 0; ctx.C = r3 < r0_2; ctx.V = (int)((r0_2 ^ r3) & (r1_2 ^ r3)) < 0;
                ctx.R3 = r3;
                // As in FUN_02020EA8, the incoming R1 replaces the saved R3 slot at the top of the
                // stack, so it comes back in R3 on return.
                Write32(ctx.R13, ctx.R6);
                Cycles += JumpCycles(33689156, true);
                ctx.R14 = 33689367;
                PushActiveCall(33689366);
                Funcs.FUN_02020E44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33689366)) return;
                resume_33689366:
                Cycles += FetchCycles(33689344, 3, true);
                ctx.R4 = ctx.R0;
                var r0_3 = ctx.R5;
                ctx.Z = r0_3 == 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33689384, true);
                    goto L_33689384;
                }
                Cycles += FetchCycles(33689344, 2, true);
                var r0_5 = ctx.R4;
                ctx.Z = r0_5 == 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33689384, true);
                    goto L_33689384;
                }
                // Unlike the matching block in FUN_02020EA8, these four instructions lie within
                // one 32-byte line at 33689376, so a single fetch charge covers them.
                Cycles += FetchCycles(33689376, 4, true);
                ctx.R0 = ctx.R7;
                var r4_3 = ctx.R4;
                var r1_5 = unchecked((uint)(0x00));
                var r1_4 = r4_3 + r1_5;
                ctx.N = (int)r1_4 < 0; ctx.Z = r1_4 == 0; ctx.C = r1_4 < r4_3; ctx.V = (int)((r4_3 ^ r1_4) & (r1_5 ^ r1_4)) < 0;
                ctx.R1 = r1_4;
                Cycles += JumpCycles(33687864, true);
                ctx.R14 = 33689385;
                PushActiveCall(33689384);
                Funcs.FUN_02020938(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33689384)) return;
                L_33689384:
                Cycles += 1 + FetchCycles(33689376, 2, true);
                var r4_4 = ctx.R4;
                var r0_6 = unchecked((uint)(0x00));
                var r0_7 = r4_4 + r0_6;
                ctx.N = (int)r0_7 < 0; ctx.Z = r0_7 == 0; ctx.C = r0_7 < r4_4; ctx.V = (int)((r4_4 ^ r0_7) & (r0_6 ^ r0_7)) < 0;
                ctx.R0 = r0_7;
                uint sp_3 = ctx.R13;
                var r13 = sp_3;
                ctx.R3 = Read32(r13 + 0); ctx.R4 = Read32(r13 + 4); ctx.R5 = Read32(r13 + 8); ctx.R6 = Read32(r13 + 12); ctx.R7 = Read32(r13 + 16);
                var r14 = Read32(r13 + 20);
                Cycles -= SequentialSaving(r13, 6, false);
                ctx.R13 = unchecked(sp_3 + 24);
                Cycles += JumpCycles(r14, (r14 & 1) != 0);
                // This performs the same return-address check as FUN_02020EA8, using this method's
                // labels and a JumpError range of 33689326 to 33689390.
                if ((r14 & ~1u) != __return_addr) { var target = (r14 & ~1u); switch (target) { case 33689352u: goto L_33689352; case 33689354u: goto L_33689354; case 33689384u: goto L_33689384; }; if ((target & ~1u) >= 33689326u && (target & ~1u) <= 33689390u) throw JumpError("FUN_02020EEC", 33689386, r14); var temp = ctx.R14; IndirectJump(ctx, r14); TailJump(ctx, temp, __return_addr); }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((r14 & 1) << 5), 255);
                return;
            }
        }
    }
}
