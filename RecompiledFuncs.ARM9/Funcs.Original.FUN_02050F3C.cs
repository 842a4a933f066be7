/*
 * Runs one emulated ARM routine against the register state in ctx, charging CPU cycles to
 * Scheduler as it goes. It saves R4–R7 and R14, reserves a 0x24-byte frame, and passes the
 * incoming R0 through a chain of helper calls. Results kept in R4, R6 and R7 choose one of three
 * paths: two load a fixed word and call FUN_0203C0D8, and the third works on a 0x70-byte table
 * entry. All paths finish with FUN_020A4490 and return R5 in R0. Each call can unwind, and a later
 * entry can resume right after that call through the labels.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02050F3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02050F3C);
            // _fn is the caller's return address with bit 0 cleared. The epilogue compares the
            // popped return address with it to tell an ordinary return from a jump elsewhere.
            uint _fn = ctx.R14 & ~1u;
            // When a resume is pending, the matching TakePendingResume jumps straight to the point
            // after the call that was in progress. This skips the prologue and every step before
            // that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02050F46)) goto _resume_02050F46;
                if (Recomp.TakePendingResume(0x02050F58)) goto _resume_02050F58;
                if (Recomp.TakePendingResume(0x02050F64)) goto _resume_02050F64;
                if (Recomp.TakePendingResume(0x02050F6A)) goto _resume_02050F6A;
                // Some resume addresses are block starts rather than points after a call, so they
                // map to _block labels reached by branches too.
                if (Recomp.TakePendingResume(0x02050F76)) goto _block_02050F76;
                if (Recomp.TakePendingResume(0x02050F7A)) goto _resume_02050F7A;
                if (Recomp.TakePendingResume(0x02050F80)) goto _block_02050F80;
                if (Recomp.TakePendingResume(0x02050F84)) goto _resume_02050F84;
                if (Recomp.TakePendingResume(0x02050F8A)) goto _block_02050F8A;
                if (Recomp.TakePendingResume(0x02050F92)) goto _resume_02050F92;
                if (Recomp.TakePendingResume(0x02050FA6)) goto _resume_02050FA6;
                if (Recomp.TakePendingResume(0x02050FB0)) goto _resume_02050FB0;
                if (Recomp.TakePendingResume(0x02050FBC)) goto _resume_02050FBC;
                if (Recomp.TakePendingResume(0x02050FC4)) goto _resume_02050FC4;
                if (Recomp.TakePendingResume(0x02050FCC)) goto _resume_02050FCC;
                if (Recomp.TakePendingResume(0x02050FCE)) goto _block_02050FCE;
                // The call in the 0x02050FCE block returns straight into the 0x02050FD8 block, so
                // its resume point is that block's label.
                if (Recomp.TakePendingResume(0x02050FD8)) goto _block_02050FD8;
                if (Recomp.TakePendingResume(0x02050FDE)) goto _resume_02050FDE;
                if (Recomp.TakePendingResume(0x02050FE4)) goto _resume_02050FE4;
                if (Recomp.TakePendingResume(0x02050FEA)) goto _block_02050FEA;
                if (Recomp.TakePendingResume(0x02050FEE)) goto _resume_02050FEE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F20, 2, true)
                + CPUTiming.FetchCycles(0x02050F40, 3, true);

            Recomp.NoteBlock(ctx, 0x02050F3C);
            // Once the cycle count reaches the next scheduled event, events are handled before any
            // register is stored.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02050F3C);
            uint r13_0 = ctx.R13;
            // Pushes R4–R7 and R14 as five words starting 0x14 below the stack pointer, lowest
            // register at the lowest address. The epilogue reads them back in the same layout.
            uint ea_0 = r13_0 - 0x14u;
            Memory.Write32(ea_0, ctx.R4);
            Memory.Write32(ea_0 + 4u, ctx.R5);
            Memory.Write32(ea_0 + 8u, ctx.R6);
            Memory.Write32(ea_0 + 12u, ctx.R7);
            Memory.Write32(ea_0 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0, 5, true);
            ctx.R13 = r13_0 - 0x14u;
            // The 0x24-byte frame holds the first call's result at sp+0 and sp+8, and the argument
            // at sp+4 and sp+12. From sp+16 on, it is a buffer passed to several calls.
            ctx.R13 = ctx.R13 - 0x24u;
            uint lv_0 = ctx.R0;
            // flags: mov
            uint lv_1 = 0x0;
            // Adding zero copies R0 the way a flag-setting move does. N and Z follow the value,
            // while C and V always come out false.
            uint result_0 = lv_0 + lv_1;
            ctx.N = (int)result_0 < 0;
            ctx.Z = result_0 == 0;
            ctx.C = result_0 < lv_0;
            ctx.V = (int)((lv_0 ^ result_0) & (lv_1 ^ result_0)) < 0;
            ctx.R5 = result_0;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // R14 gets the address after the call with bit 0 set, so the callee returns in Thumb
            // state. If the stack is unwinding and TryResumeAt refuses this address, the routine
            // returns at once and runs nothing more.
            ctx.R14 = 0x02050F47;
            Recomp.PushActiveCall(0x02050F46);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050F46)) return;
            _resume_02050F46:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F40, 9, true);
            // R4 keeps the frame base so it can be passed as R0 to both FUN_02032D04 calls.
            ctx.R4 = ctx.R13;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint lv_2 = ctx.R4;
            // flags: mov
            uint lv_3 = 0x0;
            uint result_1 = lv_2 + lv_3;
            ctx.C = result_1 < lv_2;
            ctx.V = (int)((lv_2 ^ result_1) & (lv_3 ^ result_1)) < 0;
            ctx.R0 = result_1;
            // flags: mov
            uint result_2 = 0x0;
            ctx.N = (int)result_2 < 0;
            ctx.Z = result_2 == 0;
            ctx.R1 = result_2;

            Memory.Write32(ctx.R13 + 12u, ctx.R5);
            Memory.Write32(ctx.R13 + 4u, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02050F59;
            Recomp.PushActiveCall(0x02050F58);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050F58)) return;
            _resume_02050F58:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F40, 4, true)
                + CPUTiming.FetchCycles(0x02050F60, 2, true);

            // R6 keeps the first FUN_02032D04 result, which is later passed as R1 to FUN_02076E28.
            ctx.R6 = ctx.R0;
            uint lv_4 = ctx.R4;
            // flags: mov
            uint lv_5 = 0x0;
            uint result_3 = lv_4 + lv_5;
            ctx.C = result_3 < lv_4;
            ctx.V = (int)((lv_4 ^ result_3) & (lv_5 ^ result_3)) < 0;
            ctx.R0 = result_3;
            ctx.R5 = 0x1;
            // flags: mov
            uint result_4 = 0x1;
            ctx.N = (int)result_4 < 0;
            ctx.Z = result_4 == 0;
            ctx.R1 = result_4;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02050F65;
            Recomp.PushActiveCall(0x02050F64);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050F64)) return;
            _resume_02050F64:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F60, 3, true);
            uint lv_6 = ctx.R0;
            // flags: mov
            uint lv_7 = 0x0;
            uint result_5 = lv_6 + lv_7;
            ctx.N = (int)result_5 < 0;
            ctx.Z = result_5 == 0;
            ctx.C = result_5 < lv_6;
            ctx.V = (int)((lv_6 ^ result_5) & (lv_7 ^ result_5)) < 0;
            ctx.R7 = result_5;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D89C, true);
            ctx.R14 = 0x02050F6B;
            Recomp.PushActiveCall(0x02050F6A);
            Funcs.FUN_0203D89C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050F6A)) return;
            _resume_02050F6A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F60, 4, true);
            ctx.R4 = ctx.R0;
            // With R5 at 1, R0 becomes 0xFFFFFFFF. The compare therefore matches only when
            // FUN_0203D89C returned 0xFFFFFFFF, which is -1 when read as signed.
            ctx.R0 = ctx.R5 - 2u;
            // flags: cmp
            uint lv_9 = ctx.R4;
            uint lv_10 = ctx.R0;
            uint result_6 = lv_9 - lv_10;
            ctx.N = (int)result_6 < 0;
            ctx.Z = result_6 == 0;
            ctx.C = lv_9 >= lv_10;
            ctx.V = (int)((lv_9 ^ lv_10) & (lv_9 ^ result_6)) < 0;
            // Any other result continues at 0x02050F76. A match loads a fixed word into R0 and
            // joins the 0x02050F80 path.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02050F76, true); goto _block_02050F76; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F60, 2, true)
                + CPUTiming.ReadWordCycles(0x02050FF4);

            ctx.R0 = 0xB2674Cu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02050F80, true);
            goto _block_02050F80;
            _block_02050F76:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D0AC, true);
            ctx.R14 = 0x02050F7B;
            Recomp.PushActiveCall(0x02050F7A);
            Funcs.FUN_0203D0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050F7A)) return;
            _resume_02050F7A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F60, 2, true);
            // flags: cmp
            uint lv_11 = ctx.R0;
            uint lv_12 = 0x4;
            uint result_7 = lv_11 - lv_12;
            ctx.N = (int)result_7 < 0;
            ctx.Z = result_7 == 0;
            ctx.C = lv_11 >= lv_12;
            ctx.V = (int)((lv_11 ^ lv_12) & (lv_11 ^ result_7)) < 0;
            // A FUN_0203D0AC result of exactly 4 loads a different fixed word and falls into
            // 0x02050F80; every other value goes on to 0x02050F8A.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02050F8A, true); goto _block_02050F8A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F60, 1, true)
                + CPUTiming.ReadWordCycles(0x02050FF8);

            ctx.R0 = 0x99BB36F6u;
            // Passes the word chosen above to FUN_0203C0D8. It then reloads the saved argument and
            // sets R1 to 0 for the shared exit at 0x02050FEA, skipping the table work.
            _block_02050F80:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F80, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02050F85;
            Recomp.PushActiveCall(0x02050F84);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050F84)) return;
            _resume_02050F84:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F80, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            // flags: mov
            uint lv_14 = 0x0;
            ctx.N = (int)lv_14 < 0;
            ctx.Z = lv_14 == 0;
            ctx.R1 = lv_14;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02050FEA, true);
            goto _block_02050FEA;
            _block_02050F8A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F80, 4, true);
            // The FUN_0203D89C result in R4 and the first FUN_02032D04 result in R6 go to
            // FUN_02076E28 as R0 and R1.
            ctx.R0 = ctx.R4;
            uint lv_15 = ctx.R6;
            // flags: mov
            uint lv_16 = 0x0;
            uint result_8 = lv_15 + lv_16;
            ctx.N = (int)result_8 < 0;
            ctx.Z = result_8 == 0;
            ctx.C = result_8 < lv_15;
            ctx.V = (int)((lv_15 ^ result_8) & (lv_16 ^ result_8)) < 0;
            ctx.R1 = result_8;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076E28, true);
            ctx.R14 = 0x02050F93;
            Recomp.PushActiveCall(0x02050F92);
            Funcs.FUN_02076E28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050F92)) return;
            _resume_02050F92:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050F80, 7, true);
            ctx.R0 = 0x70u;
            ctx.R5 = ctx.R4;
            uint lv_19 = ctx.R0;
            uint lv_20 = ctx.R5;
            // R5 becomes a byte offset into a table of 0x70-byte entries indexed by R4. For
            // example, R4 = 3 gives 3 × 0x70 = 0x150.
            uint result_9 = lv_19 * lv_20;
            ctx.R5 = result_9;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050FFC);
            ctx.R0 = 0x021A0BD9u;
            // flags: cmp
            uint lv_24 = ctx.R7;
            uint lv_25 = 0x0;
            uint result_10 = lv_24 - lv_25;
            ctx.N = (int)result_10 < 0;
            ctx.Z = result_10 == 0;
            ctx.C = lv_24 >= lv_25;
            ctx.V = (int)((lv_24 ^ lv_25) & (lv_24 ^ result_10)) < 0;
            // 0x021A0BD9 is 13 bytes past the table base 0x021A0BCC used later, so R6 is the byte
            // at offset 13 of the entry. With R4 = 3 it reads 0x021A0D29. The read comes before
            // the branch, but only the R7 == 0 path uses R6.
            ctx.R6 = Memory.Read8(ctx.R0 + ctx.R5);
            // A nonzero second FUN_02032D04 result skips the buffer work and goes to 0x02050FCE.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02050FCE, true); goto _block_02050FCE; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FA0, 3, true)
                + CPUTiming.ReadWordCycles(0x02051000);

            ctx.R0 = 0xEEBC0660u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02050FA7;
            Recomp.PushActiveCall(0x02050FA6);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050FA6)) return;
            _resume_02050FA6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FA0, 5, true)
                + CPUTiming.ReadWordCycles(0x02051004);

            ctx.R7 = 0x021A0BCCu;
            // FUN_0203C1A0 gets the frame buffer at sp+16 in R0 and the entry address, base plus
            // R5, in R1.
            ctx.R0 = ctx.R13 + 16u;
            // flags: add
            uint lv_27 = ctx.R7;
            uint lv_28 = ctx.R5;
            uint result_11 = lv_27 + lv_28;
            ctx.N = (int)result_11 < 0;
            ctx.Z = result_11 == 0;
            ctx.C = result_11 < lv_27;
            ctx.V = (int)((lv_27 ^ result_11) & (lv_28 ^ result_11)) < 0;
            ctx.R1 = result_11;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0, true);
            ctx.R14 = 0x02050FB1;
            Recomp.PushActiveCall(0x02050FB0);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050FB0)) return;
            _resume_02050FB0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FA0, 6, true);
            // Shifting left and then arithmetically right by 16 sign-extends R4's low halfword.
            // For example, 0x0001FFFE becomes 0xFFFE0000 and then 0xFFFFFFFE.
            ctx.R2 = ctx.R4 << 16;

            uint lv_32 = ctx.R6;
            // flags: mov
            uint lv_33 = 0x0;
            uint result_13 = lv_32 + lv_33;
            ctx.V = (int)((lv_32 ^ result_13) & (lv_33 ^ result_13)) < 0;
            ctx.R0 = result_13;
            ctx.R1 = ctx.R13 + 16u;
            // flags: asr
            uint lv_36 = ctx.R2;
            // The shift amount is fixed at 16, so the 32-or-more branch never runs.
            uint sh_37 = 16 & 255u;
            uint result_14;
            if (sh_37 >= 32) result_14 = ((int)lv_36 < 0) ? 0xFFFFFFFFu : 0u;
            else result_14 = (uint)((int)lv_36 >> (int)sh_37);
            // C takes bit 15 of R2, which the left shift made zero, so C ends up cleared.
            if (sh_37 != 0) ctx.C = (lv_36 >> (int)(sh_37 - 1) & 1u) != 0;
            ctx.N = (int)result_14 < 0;
            ctx.Z = result_14 == 0;
            ctx.R2 = result_14;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02041A00, true);
            ctx.R14 = 0x02050FBD;
            Recomp.PushActiveCall(0x02050FBC);
            // FUN_02041A00 gets the entry's byte in R0, the buffer in R1 and the sign-extended R4
            // in R2.
            Funcs.FUN_02041A00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050FBC)) return;
            _resume_02050FBC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FA0, 2, true)
                + CPUTiming.FetchCycles(0x02050FC0, 2, true);

            // flags: mov
            uint result_15 = 0x0;
            ctx.N = (int)result_15 < 0;
            ctx.Z = result_15 == 0;
            ctx.R0 = result_15;
            ctx.R1 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x02050FC5;
            Recomp.PushActiveCall(0x02050FC4);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050FC4)) return;
            _resume_02050FC4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FC0, 4, true);
            // The second FUN_0203C1A0 call swaps the argument order of the first: the entry
            // address goes in R0 and the buffer in R1.
            uint lv_40 = ctx.R7;
            uint lv_41 = ctx.R5;
            uint result_16 = lv_40 + lv_41;
            ctx.N = (int)result_16 < 0;
            ctx.Z = result_16 == 0;
            ctx.C = result_16 < lv_40;
            ctx.V = (int)((lv_40 ^ result_16) & (lv_41 ^ result_16)) < 0;
            ctx.R0 = result_16;
            ctx.R1 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0, true);
            ctx.R14 = 0x02050FCD;
            Recomp.PushActiveCall(0x02050FCC);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050FCC)) return;
            _resume_02050FCC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FC0, 1, true)
                + CPUTiming.JumpCycles(0x02050FD8, true);

            goto _block_02050FD8;
            // On the path where R7 is nonzero, FUN_02025A28 gets 0 in R0 and the entry address
            // itself in R1. The other path passes the buffer at sp+16 instead.
            _block_02050FCE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FC0, 5, true)
                + CPUTiming.ReadWordCycles(0x02051004);

            ctx.R1 = 0x021A0BCCu;
            ctx.R0 = 0x0;
            uint lv_44 = ctx.R1;
            uint lv_45 = ctx.R5;
            uint result_17 = lv_44 + lv_45;
            ctx.N = (int)result_17 < 0;
            ctx.Z = result_17 == 0;
            ctx.C = result_17 < lv_44;
            ctx.V = (int)((lv_44 ^ result_17) & (lv_45 ^ result_17)) < 0;
            ctx.R1 = result_17;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x02050FD9;
            Recomp.PushActiveCall(0x02050FD8);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050FD8)) return;
            // Both table paths meet here. They pass a fixed word to FUN_0203C0D8 and then the
            // FUN_0203D89C result to FUN_0203D848.
            _block_02050FD8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FC0, 3, true)
                + CPUTiming.ReadWordCycles(0x02051008);

            ctx.R0 = 0x70D893C3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02050FDF;
            Recomp.PushActiveCall(0x02050FDE);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050FDE)) return;
            _resume_02050FDE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FC0, 1, true)
                + CPUTiming.FetchCycles(0x02050FE0, 2, true);

            uint lv_47 = ctx.R4;
            // flags: mov
            uint lv_48 = 0x0;
            uint result_18 = lv_47 + lv_48;
            ctx.N = (int)result_18 < 0;
            ctx.Z = result_18 == 0;
            ctx.C = result_18 < lv_47;
            ctx.V = (int)((lv_47 ^ result_18) & (lv_48 ^ result_18)) < 0;
            ctx.R0 = result_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D848, true);
            ctx.R14 = 0x02050FE5;
            Recomp.PushActiveCall(0x02050FE4);
            Funcs.FUN_0203D848(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050FE4)) return;
            _resume_02050FE4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FE0, 3, true);
            // Reloads the saved argument for the exit call. R5 and R1 are both set to 1, so this
            // path passes R1 = 1 where the 0x02050F80 path passes 0.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R5 = 0x1;
            // flags: mov
            uint result_20 = 0x1;
            ctx.N = (int)result_20 < 0;
            ctx.Z = result_20 == 0;
            ctx.R1 = result_20;

            // Every path ends here, calling FUN_020A4490 with the saved argument in R0 and the
            // path's 0 or 1 in R1.
            _block_02050FEA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050FE0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x02050FEF;
            Recomp.PushActiveCall(0x02050FEE);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050FEE)) return;
            _resume_02050FEE:;
            Scheduler.Cycles += 1
                + CPUTiming.FetchCycles(0x02050FE0, 3, true);

            uint lv_50 = ctx.R5;
            // flags: mov
            uint lv_51 = 0x0;
            uint result_22 = lv_50 + lv_51;
            ctx.N = (int)result_22 < 0;
            ctx.Z = result_22 == 0;
            ctx.C = result_22 < lv_50;
            ctx.V = (int)((lv_50 ^ result_22) & (lv_51 ^ result_22)) < 0;
            // The routine's result is R5, copied to R0 with flags set as a move sets them.
            ctx.R0 = result_22;

            // Releases the 0x24-byte frame before popping the five saved words, so ea_1 points at
            // the saved R4.
            ctx.R13 = ctx.R13 + 0x24u;
            uint r13_1 = ctx.R13;
            uint ea_1 = r13_1;
            ctx.R4 = Memory.Read32(ea_1);
            ctx.R5 = Memory.Read32(ea_1 + 4u);
            ctx.R6 = Memory.Read32(ea_1 + 8u);
            ctx.R7 = Memory.Read32(ea_1 + 12u);
            uint lr_1 = Memory.Read32(ea_1 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_1, 5, false);
            ctx.R13 = r13_1 + 0x14u;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_1, (lr_1 & 1u) != 0);
            // A popped address other than the entry R14 is not an ordinary return. Block starts in
            // this routine are reached through the local labels below.
            if ((lr_1 & ~1u) != _fn)
            {
                switch (lr_1 & ~1u)
                {
                    case 0x02050F76: goto _block_02050F76;
                    case 0x02050F80: goto _block_02050F80;
                    case 0x02050F8A: goto _block_02050F8A;
                    case 0x02050FCE: goto _block_02050FCE;
                    case 0x02050FD8: goto _block_02050FD8;
                    case 0x02050FEA: goto _block_02050FEA;
                }
                // 0x02050F3E + 0xCE = 0x0205100C. Any other address from 0x02050F3E to 0x0205100B
                // throws JumpError because it has no label. Addresses outside that range go to
                // IndirectJump, then TailJump with the current R14 and _fn.
                if ((lr_1 & ~1u) - 0x02050F3Eu < 0xCEu) throw Recomp.JumpError("FUN_02050F3C", 0x02050FF2, lr_1);
                uint _ret = ctx.R14;
                Recomp.IndirectJump(ctx, lr_1);
                Recomp.TailJump(ctx, _ret, _fn);
            }
            // Bit 0 of the popped return address selects the instruction set. Shifting it to bit 5
            // sets or clears the T flag. Example: 0x02000001 gives CPSR | 0x20.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((lr_1 & 1u) << 5), 0xFF);
        }
    }
}
