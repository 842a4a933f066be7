/*
 * Runs one ARM routine against a RecompContext: it turns a code in R1 into a small value in R5,
 * then makes a fixed series of calls. It saves R3–R7 and LR on the emulated stack and subtracts
 * 0x25 from R1. A result of 0..10 is looked up in a byte table in emulated memory, which selects
 * one of six labels; larger values go straight to a default block that calls FUN_0200DFC8. Two
 * checks on data reached through R2 follow, and if either fails the routine returns 0. Otherwise
 * it calls FUN_020B0008 twice and then FUN_020AFCAC. Every step charges cycles to Scheduler, and
 * after an unwind a pending resume re-enters at the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Arguments arrive in R0–R3 plus one word on the caller's stack. R0, R2 and R3 are kept in
        /// R6, R4 and R7 across the calls, and the result is left in R0.
        /// </summary>
        public static void FUN_020ACB58(RecompContext ctx) {
            NoteEntry(0x20acb58);
            // This is the caller's return address with the Thumb bit cleared. Each exit path
            // compares the popped return address against it to tell a plain return from a
            // redirected one.
            uint uVar2_1 = ctx.R14 & ~1U;
            uint uVar1_w;
            // When resuming after an unwind, control jumps to the label that TakePendingResume
            // claims, skipping the prologue because the stack frame is already in place.
            if (HasPendingResume) {
                {
                    if (TakePendingResume(0x20acb7e)) goto L_0x020acb7e;
                }
                {
                    if (TakePendingResume(0x20acb82)) goto L_0x020acb82;
                }
                {
                    if (TakePendingResume(0x20acb86)) goto L_0x020acb86;
                }
                {
                    if (TakePendingResume(0x20acb8a)) goto L_0x020acb8a;
                }
                {
                    if (TakePendingResume(0x20acb8e)) goto L_0x020acb8e;
                }
                {
                    if (TakePendingResume(0x20acb92)) goto L_0x020acb92;
                }
                {
                    if (TakePendingResume(0x20acba0)) goto L_0x020acba0;
                }
                {
                    if (TakePendingResume(0x20acbba)) goto L_0x020acbba;
                }
                {
                    if (TakePendingResume(0x20acbc2)) goto L_0x020acbc2;
                }
                {
                    if (TakePendingResume(0x20acbd2)) goto L_0x020acbd2;
                }
                {
                    if (TakePendingResume(0x20acbd4)) goto L_0x020acbd4;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acb40u, 4, true) + CPUTiming.FetchCycles(0x20acb60u, 3, true);
            NoteBlock(ctx, 0x20acb58u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x20acb58u);
            }
            uint uVar1 = ctx.R13;
            // Pushes six words in a 24-byte frame: the slots at SP+0 through SP+20 hold R3, R4,
            // R5, R6, R7 and LR in that order.
            uint uVar1_b = uVar1 - 24;
            Memory.Write32(uVar1_b, ctx.R3);
            Memory.Write32(uVar1_b + 4, ctx.R4);
            Memory.Write32(uVar1_b + 8, ctx.R5);
            Memory.Write32(uVar1_b + 12, ctx.R6);
            Memory.Write32(uVar1_b + 16, ctx.R7);
            Memory.Write32(uVar1_b + 20, ctx.R14);
            // Subtracts the saving that CPUTiming reports for the six sequential stores from the
            // cycles already charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar1_b, 6, true);
            ctx.R13 = uVar1 - 24;
            // Together with the unsigned compare against 10, this limits table indexing to
            // original R1 values 0x25 through 0x2F. For example, 0x2F gives 10 and is looked up,
            // 0x30 gives 11 and takes the default, and 0x24 wraps to 0xFFFFFFFF and also takes the
            // default.
            ctx.R1 = ctx.R1 - 0x25;
            ctx.R6 = ctx.R0;
            ctx.R4 = ctx.R2;
            ctx.R7 = ctx.R3;
            uint uVar4 = ctx.R1;
            uint uVar2_3 = 0xa;
            uint uVar3 = uVar4 - uVar2_3;
            ctx.Z = uVar3 == 0;
            ctx.C = uVar4 >= uVar2_3;
            ctx.V = ((int)(uVar4 ^ uVar2_3) & (int)(uVar4 ^ uVar3)) < 0;
            // C set with Z clear means an unsigned result above 10.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20acb92, true);
                goto L_0x020acb92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acb60u, 6, true);
            {
                uint uVar1_d = ctx.R1;
                uint uVar2_4 = 0;
                uint uVar1_e = uVar1_d + uVar2_4;
                ctx.V = ((int)(uVar1_d ^ uVar1_e) & (int)(uVar2_4 ^ uVar1_e)) < 0;
                ctx.R0 = uVar1_e;
            }
            ctx.R0 = ctx.R0 + 0x20acb6c;
            // Reads the table byte at 0x20acb72 plus the index.
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            // The shift pair sign-extends from bit 15, so a value below 0x100 passes through
            // unchanged.
            ctx.R0 = ctx.R0 << 16;
            uint uVar1_f = (uint)((int)ctx.R0 >> 16);
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = uVar1_f;
            // The byte is an offset from 0x20acb74. For example, an offset of 0x0a gives
            // 0x20acb7e, the block that sets R5 to 0.
            uint uVar2 = (uint)(0x20acb74 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar2, true);
            uint uVar2_5 = uVar2 & ~1U;
            if (uVar2_5 <= 0x20acb86) {
                switch (uVar2_5) {
                    case 0x20acb7e:
                        goto L_0x020acb7e;
                    case 0x20acb82:
                        goto L_0x020acb82;
                    case 0x20acb86:
                        goto L_0x020acb86;
                }
            } else {
                switch (uVar2_5) {
                    case 0x20acb8a:
                        goto L_0x020acb8a;
                    case 0x20acb8e:
                        goto L_0x020acb8e;
                    case 0x20acb92:
                        goto L_0x020acb92;
                }
            }
            // A table entry that lands on none of the six labels is reported through SwitchError.
            throw SwitchError("FUN_020ACB58", 0x20acb70U, uVar2);
            // Each of these five blocks only sets R5 and joins at 0x20acba0. R5 is later passed as
            // R2 to FUN_020AFCAC.
            L_0x020acb7e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acb60u, 1, true)
                + CPUTiming.FetchCycles(0x20acb80, 1, true);
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20acba0, true);
            goto L_0x020acba0;
            L_0x020acb82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acb80, 2, true);
            ctx.R5 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20acba0, true);
            goto L_0x020acba0;
            L_0x020acb86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acb80, 2, true);
            ctx.R5 = 3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20acba0, true);
            goto L_0x020acba0;
            L_0x020acb8a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acb80, 2, true);
            ctx.R5 = 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20acba0, true);
            goto L_0x020acba0;
            L_0x020acb8e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acb80, 2, true);
            ctx.R5 = 5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20acba0, true);
            goto L_0x020acba0;
            // Default block: it loads three address constants and 0x88 into R0–R3 for FUN_0200DFC8
            // and sets R5 to 0.
            L_0x020acb92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acb80, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20acbd8);
            ctx.R0 = 0x210a1d6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20acbdc);
            ctx.R1 = 0x210a1d8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20acbe0);
            ctx.R2 = 0x210a13c;
            ctx.R3 = 0x88;
            {
                uint uVar1_g = 0;
                ctx.N = (int)uVar1_g < 0;
                ctx.Z = uVar1_g == 0;
                ctx.R5 = uVar1_g;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200dfc8, true);
            // The return address carries bit 0 set, the same bit the exit paths copy into the CPSR
            // T bit.
            ctx.R14 = 0x20acba1;
            PushActiveCall(0x20acba0);
            Funcs.FUN_0200DFC8(ctx);
            PopActiveCall();
            // If an unwind is in progress and this return point does not take the resume, the
            // routine returns at once without popping its frame.
            if (IsUnwinding && !TryResumeAt(0x20acba0)) return;
            L_0x020acba0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acba0u, 5, true);
            // R0 becomes 2 << 24 = 0x02000000, so the test below checks bit 25 of the word at R4.
            // If that bit is clear, the routine returns 0.
            ctx.R0 = 2;
            ctx.R1 = Loads.Word(ctx.R4);
            {
                uint uVar1_h = ctx.R0 << 24;
                ctx.C = (ctx.R0 & 0x100) != 0;
                ctx.R0 = uVar1_h;
            }
            {
                uint uVar1_i = ctx.R0 & ctx.R1;
                ctx.Z = uVar1_i == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20acbd4, true);
                    goto L_0x020acbd4;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acba0u, 4, true);
            // Follows the pointer at R4+4 and reads the word at offset 24 of what it points to. A
            // zero word also sends the routine to the return-0 exit.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            {
                ctx.R0 = Loads.Word(ctx.R0 + 24);
                uint uVar1_j = ctx.R0;
                uint uVar2_6 = 0;
                uint uVar3_1 = uVar1_j - uVar2_6;
                ctx.Z = uVar3_1 == 0;
                ctx.C = uVar1_j >= uVar2_6;
                ctx.V = ((int)(uVar1_j ^ uVar2_6) & (int)(uVar1_j ^ uVar3_1)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20acbd4, true);
                goto L_0x020acbd4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acba0u, 4, true);
            // First call: R0 is the original R0 and R1 is the original R2.
            ctx.R0 = ctx.R6;
            {
                uint uVar1_k = ctx.R4;
                uint uVar2_7 = 0;
                uint uVar1_l = uVar1_k + uVar2_7;
                ctx.N = (int)uVar1_l < 0;
                ctx.Z = uVar1_l == 0;
                ctx.C = uVar1_l < uVar1_k;
                ctx.V = ((int)(uVar1_k ^ uVar1_l) & (int)(uVar2_7 ^ uVar1_l)) < 0;
                ctx.R1 = uVar1_l;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0008, true);
            ctx.R14 = 0x20acbbb;
            PushActiveCall(0x20acbba);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20acbba)) return;
            L_0x020acbba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acba0u, 3, true)
                + CPUTiming.FetchCycles(0x20acbc0, 1, true);
            // Second call: the same R0, with R1 taken from the original R3.
            ctx.R0 = ctx.R6;
            {
                uint uVar1_m = ctx.R7;
                uint uVar2_8 = 0;
                uint uVar1_n = uVar1_m + uVar2_8;
                ctx.N = (int)uVar1_n < 0;
                ctx.Z = uVar1_n == 0;
                ctx.C = uVar1_n < uVar1_m;
                ctx.V = ((int)(uVar1_m ^ uVar1_n) & (int)(uVar2_8 ^ uVar1_n)) < 0;
                ctx.R1 = uVar1_n;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0008, true);
            ctx.R14 = 0x20acbc3;
            PushActiveCall(0x20acbc2);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20acbc2)) return;
            L_0x020acbc2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20acbc0, 8, true);
            // SP+24 is the word just above this frame, which is the caller's first stacked
            // argument.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            // The argument is copied into the SP+0 slot, where saved R3 was, to act as
            // FUN_020AFCAC's stacked argument. The pop below therefore loads this value back into
            // R3.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R6;
            {
                uint uVar1_o = ctx.R5;
                uint uVar2_9 = 0;
                uint uVar1_p = uVar1_o + uVar2_9;
                ctx.C = uVar1_p < uVar1_o;
                ctx.V = ((int)(uVar1_o ^ uVar1_p) & (int)(uVar2_9 ^ uVar1_p)) < 0;
                ctx.R2 = uVar1_p;
            }
            {
                // FUN_020AFCAC receives R0 = original R0, R1 = word at R4+4, R2 = R5, R3 = 2, and
                // the stacked word.
                uint uVar1_q = 2;
                ctx.N = (int)uVar1_q < 0;
                ctx.Z = uVar1_q == 0;
                ctx.R3 = uVar1_q;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20afcac, true);
            ctx.R14 = 0x20acbd3;
            PushActiveCall(0x20acbd2);
            Funcs.FUN_020AFCAC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20acbd2)) return;
            // Epilogue after the final call. R0 keeps whatever FUN_020AFCAC returned.
            L_0x020acbd2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20acbc0, 1, true);
            uint uVar1_r = ctx.R13;
            uint uVar1_s = uVar1_r;
            ctx.R3 = Memory.Read32(uVar1_s);
            ctx.R4 = Memory.Read32(uVar1_s + 4);
            ctx.R5 = Memory.Read32(uVar1_s + 8);
            ctx.R6 = Memory.Read32(uVar1_s + 12);
            ctx.R7 = Memory.Read32(uVar1_s + 16);
            uint uVar5 = Memory.Read32(uVar1_s + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar1_s, 6, false);
            ctx.R13 = uVar1_r + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(uVar5, (uVar5 & 1) != 0);
            // A popped address that differs from the entry return address is dispatched instead of
            // returned to. If it matches one of this routine's labels, control jumps there.
            if ((uVar5 & ~1U) != uVar2_1) {
                uVar2_5 = uVar5 & ~1U;
                if (uVar2_5 <= 0x20acb8a) {
                    switch (uVar2_5) {
                        case 0x20acb7e:
                            goto L_0x020acb7e;
                        case 0x20acb82:
                            goto L_0x020acb82;
                        case 0x20acb86:
                            goto L_0x020acb86;
                        case 0x20acb8a:
                            goto L_0x020acb8a;
                    }
                } else if (uVar2_5 <= 0x20acb92) {
                    switch (uVar2_5) {
                        case 0x20acb8e:
                            goto L_0x020acb8e;
                        case 0x20acb92:
                            goto L_0x020acb92;
                    }
                } else {
                    switch (uVar2_5) {
                        case 0x20acba0:
                            goto L_0x020acba0;
                        case 0x20acbd4:
                            goto L_0x020acbd4;
                    }
                }
                // The check covers addresses 0x20acb5a up to 0x20acbe3. An address in that range
                // with no label raises JumpError; for example, 0x20acb60 minus 0x20acb5a is 6,
                // which is below 0x8a.
                if ((uVar5 & ~1U) - 0x20acb5a < 0x8a) {
                    throw JumpError("FUN_020ACB58", 0x20acbd2, uVar5);
                }
                // For a target outside that range, control goes through IndirectJump to the popped
                // address, then through TailJump with the R14 held before that jump and the entry
                // return address.
                uint uVar5_1 = ctx.R14;
                IndirectJump(ctx, uVar5);
                TailJump(ctx, uVar5_1, uVar2_1);
            }
            // Sets the CPSR T bit (0x20) from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (uVar5 & 1) << 5, 0xff);
            return;
            // Early exit path: sets R0 to 0 and unwinds the same 24-byte frame.
            L_0x020acbd4:
            {
                uint uVar1_t;
                uint uVar1_u;
                uint uVar1_v;
                // The loop repeats only when the popped address is 0x20acbd4 itself, which reruns
                // this exit. Label matches jump out, and any other address breaks to the range
                // check below.
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20acbc0, 2, true);
                    {
                        uVar1_t = 0;
                        ctx.N = (int)uVar1_t < 0;
                        ctx.Z = uVar1_t == 0;
                        ctx.R0 = uVar1_t;
                    }
                    uVar1_u = ctx.R13;
                    uVar1_v = uVar1_u;
                    ctx.R3 = Memory.Read32(uVar1_v);
                    ctx.R4 = Memory.Read32(uVar1_v + 4);
                    ctx.R5 = Memory.Read32(uVar1_v + 8);
                    ctx.R6 = Memory.Read32(uVar1_v + 12);
                    ctx.R7 = Memory.Read32(uVar1_v + 16);
                    uVar1_w = Memory.Read32(uVar1_v + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar1_v, 6, false);
                    ctx.R13 = uVar1_u + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(uVar1_w, (uVar1_w & 1) != 0);
                    // A popped address equal to the entry return address is a plain return, so
                    // control goes to L_exit.
                    if ((uVar1_w & ~1U) == uVar2_1) goto L_exit;
                    uVar2_5 = uVar1_w & ~1U;
                    if (uVar2_5 <= 0x20acb8a) {
                        if (uVar2_5 <= 0x20acb82) {
                            switch (uVar2_5) {
                                case 0x20acb7e:
                                    goto L_0x020acb7e;
                                case 0x20acb82:
                                    goto L_0x020acb82;
                            }
                            break;
                        }
                        switch (uVar2_5) {
                            case 0x20acb86:
                                goto L_0x020acb86;
                            case 0x20acb8a:
                                goto L_0x020acb8a;
                        }
                        break;
                    }
                    if (uVar2_5 <= 0x20acb92) {
                        switch (uVar2_5) {
                            case 0x20acb8e:
                                goto L_0x020acb8e;
                            case 0x20acb92:
                                goto L_0x020acb92;
                        }
                        break;
                    }
                    if (uVar2_5 == 0x20acba0) goto L_0x020acba0;
                } while (uVar2_5 == 0x20acbd4);
                // This is the same range check as the main epilogue, but it reports the error site
                // 0x20acbd6.
                if ((uVar1_w & ~1U) - 0x20acb5a < 0x8a) {
                    throw JumpError("FUN_020ACB58", 0x20acbd6, uVar1_w);
                }
                uint uVar5_2 = ctx.R14;
                IndirectJump(ctx, uVar1_w);
                TailJump(ctx, uVar5_2, uVar2_1);
            }
            // Shared return point for the early exit: the T bit comes from bit 0 of the popped
            // address.
            L_exit:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (uVar1_w & 1) << 5, 0xff);
        }
    }
}
