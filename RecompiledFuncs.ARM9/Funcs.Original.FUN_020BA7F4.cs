/*
 * Recompiled Thumb routine that takes a pointer in R0 and makes a fixed series of calls, using
 * data from a record reached through the word at R0+0xc. Most steps first call FUN_020D0924,
 * FUN_020D090C or FUN_020D0918 with R0 and a number, then hand that call's result to a second
 * callee. After three setup steps and a table lookup that fills a 32-byte stack buffer, it loops
 * over nine slots. In each slot, halfwords at +0x22, +0x58 and +0x46 decide which numbered results
 * get argument 1 and which get 0. Each call is wrapped in cycle accounting, an active-call record
 * and an unwind check, and a label after each call lets a pending resume re-enter mid-body. The
 * epilogue restores the pushed registers and returns through the popped link value.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.Shifter;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Register use throughout: R5 holds the incoming R0 for the whole body, R4 is the loop
        /// index 0..8, R6 is twice the index, and R7 holds one slot's intermediate pointer. As
        /// callee-saved registers under the ARM calling convention, R4–R7 keep their values across
        /// the many calls. Because the body does not reload them after a call, a callee that
        /// clobbered them would break the later address arithmetic.
        /// </summary>
        public static void FUN_020BA7F4(RecompContext ctx) {
            NoteEntry(0x020BA7F4);
            // The caller's return address is captured before the resume dispatch, with the Thumb
            // bit cleared. The epilogue compares the popped link value with it to tell a plain
            // return from any other jump.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry with a resume pending, the first TakePendingResume that matches jumps
            // straight to its label and skips the prologue and stack push. The list has every
            // call-return address in the body plus the branch targets 0x020BA83E, 0x020BA8A0,
            // 0x020BA9A6, 0x020BA9DC, 0x020BAA42 and 0x020BAA54. If nothing matches, execution
            // falls through to the normal entry.
            if (HasPendingResume) {
                if (TakePendingResume(0x020BA800)) goto Resume_020BA800;
                if (TakePendingResume(0x020BA808)) goto Resume_020BA808;
                if (TakePendingResume(0x020BA810)) goto Resume_020BA810;
                if (TakePendingResume(0x020BA818)) goto Resume_020BA818;
                if (TakePendingResume(0x020BA82E)) goto Resume_020BA82E;
                if (TakePendingResume(0x020BA836)) goto Resume_020BA836;
                if (TakePendingResume(0x020BA83C)) goto Resume_020BA83C;
                if (TakePendingResume(0x020BA83E)) goto Resume_020BA83E;
                if (TakePendingResume(0x020BA854)) goto Resume_020BA854;
                if (TakePendingResume(0x020BA85A)) goto Resume_020BA85A;
                if (TakePendingResume(0x020BA864)) goto Resume_020BA864;
                if (TakePendingResume(0x020BA86A)) goto Resume_020BA86A;
                if (TakePendingResume(0x020BA874)) goto Resume_020BA874;
                if (TakePendingResume(0x020BA87A)) goto Resume_020BA87A;
                if (TakePendingResume(0x020BA882)) goto Resume_020BA882;
                if (TakePendingResume(0x020BA888)) goto Resume_020BA888;
                if (TakePendingResume(0x020BA892)) goto Resume_020BA892;
                if (TakePendingResume(0x020BA898)) goto Resume_020BA898;
                if (TakePendingResume(0x020BA8A0)) goto Resume_020BA8A0;
                if (TakePendingResume(0x020BA8B0)) goto Resume_020BA8B0;
                if (TakePendingResume(0x020BA8BC)) goto Resume_020BA8BC;
                if (TakePendingResume(0x020BA8CA)) goto Resume_020BA8CA;
                if (TakePendingResume(0x020BA8D4)) goto Resume_020BA8D4;
                if (TakePendingResume(0x020BA8DA)) goto Resume_020BA8DA;
                if (TakePendingResume(0x020BA8E4)) goto Resume_020BA8E4;
                if (TakePendingResume(0x020BA8F6)) goto Resume_020BA8F6;
                if (TakePendingResume(0x020BA900)) goto Resume_020BA900;
                if (TakePendingResume(0x020BA90C)) goto Resume_020BA90C;
                if (TakePendingResume(0x020BA92E)) goto Resume_020BA92E;
                if (TakePendingResume(0x020BA934)) goto Resume_020BA934;
                if (TakePendingResume(0x020BA93E)) goto Resume_020BA93E;
                if (TakePendingResume(0x020BA950)) goto Resume_020BA950;
                if (TakePendingResume(0x020BA95A)) goto Resume_020BA95A;
                if (TakePendingResume(0x020BA960)) goto Resume_020BA960;
                if (TakePendingResume(0x020BA96A)) goto Resume_020BA96A;
                if (TakePendingResume(0x020BA978)) goto Resume_020BA978;
                if (TakePendingResume(0x020BA982)) goto Resume_020BA982;
                if (TakePendingResume(0x020BA994)) goto Resume_020BA994;
                if (TakePendingResume(0x020BA99E)) goto Resume_020BA99E;
                if (TakePendingResume(0x020BA9A4)) goto Resume_020BA9A4;
                if (TakePendingResume(0x020BA9A6)) goto Resume_020BA9A6;
                if (TakePendingResume(0x020BA9B0)) goto Resume_020BA9B0;
                if (TakePendingResume(0x020BA9B6)) goto Resume_020BA9B6;
                if (TakePendingResume(0x020BA9C0)) goto Resume_020BA9C0;
                if (TakePendingResume(0x020BA9C6)) goto Resume_020BA9C6;
                if (TakePendingResume(0x020BA9CE)) goto Resume_020BA9CE;
                if (TakePendingResume(0x020BA9D4)) goto Resume_020BA9D4;
                if (TakePendingResume(0x020BA9DC)) goto Resume_020BA9DC;
                if (TakePendingResume(0x020BA9E4)) goto Resume_020BA9E4;
                if (TakePendingResume(0x020BA9EA)) goto Resume_020BA9EA;
                if (TakePendingResume(0x020BA9F4)) goto Resume_020BA9F4;
                if (TakePendingResume(0x020BAA00)) goto Resume_020BAA00;
                if (TakePendingResume(0x020BAA0A)) goto Resume_020BAA0A;
                if (TakePendingResume(0x020BAA1C)) goto Resume_020BAA1C;
                if (TakePendingResume(0x020BAA26)) goto Resume_020BAA26;
                if (TakePendingResume(0x020BAA2C)) goto Resume_020BAA2C;
                if (TakePendingResume(0x020BAA36)) goto Resume_020BAA36;
                if (TakePendingResume(0x020BAA3C)) goto Resume_020BAA3C;
                if (TakePendingResume(0x020BAA42)) goto Resume_020BAA42;
                if (TakePendingResume(0x020BAA46)) goto Resume_020BAA46;
                if (TakePendingResume(0x020BAA4C)) goto Resume_020BAA4C;
                if (TakePendingResume(0x020BAA54)) goto Resume_020BAA54;
                if (TakePendingResume(0x020BAA5A)) goto Resume_020BAA5A;
            }
            Scheduler.Cycles += FetchCycles(0x020BA7E0u, 6, true);
            NoteBlock(ctx, 0x020BA7F4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020BA7F4);
            }

            // This is the push of R3–R7 and the link register. Six words are stored at ascending
            // addresses below SP, lowest register lowest, so the link value ends up at
            // pushBase+0x14, where the epilogue reads it back.
            uint pushBase = ctx.R13 - 0x18u;
            Write32(pushBase, ctx.R3);
            Write32(pushBase + 0x4u, ctx.R4);
            Write32(pushBase + 0x8u, ctx.R5);
            Write32(pushBase + 0xcu, ctx.R6);
            Write32(pushBase + 0x10u, ctx.R7);
            Write32(pushBase + 0x14u, ctx.R14);
            // The six stores count as one sequential burst, so the SequentialSaving amount for
            // that block is taken back off the cycle count after the individual writes.
            Scheduler.Cycles -= SequentialSaving(pushBase, 6, true);
            ctx.R13 = pushBase;
            // Another 0x20 bytes are reserved below the saved registers. Its base, the new SP, is
            // the buffer handed to FUN_02044A64 and then to FUN_020CFF2C.
            ctx.R13 -= 0x20u;
            // The incoming pointer is copied to R5, where it stays for the whole routine. Every
            // later call that needs it reloads R0 from R5, because callees may overwrite R0 with
            // their results.
            ctx.R5 = AddS(ctx, ctx.R0, 0u);
            // First step: FUN_020D08F4 is called with R0 and 0x13. The next call does not reset
            // R0, so under the ARM calling convention it gets whatever FUN_020D08F4 returned in
            // R0.
            ctx.R1 = MovS(ctx, 0x13u);
            Scheduler.Cycles += JumpCycles(0x020D08F4u, true);
            // The link value is the return address with bit 0 set, marking a Thumb return under
            // ARM interworking. The active-call record uses the even address of the matching
            // resume label.
            ctx.R14 = 0x020BA801u;
            PushActiveCall(0x020BA800);
            ARM9.Funcs.FUN_020D08F4(ctx);
            PopActiveCall();
            // If a callee started an unwind and this frame cannot resume at the given address, the
            // function returns at once so the unwind keeps going outward. Otherwise execution
            // continues at the label right after the call. Every call site in the body repeats
            // this pattern.
            if (IsUnwinding && !TryResumeAt(0x020BA800)) { return; }
        Resume_020BA800:;
            Scheduler.Cycles += FetchCycles(0x020BA800u, 4, true);
            // The halfword at the start of the record pointed to by the word at R5+0xc becomes R1.
            // R0 still holds the result of FUN_020D08F4.
            ctx.R1 = Word(ctx.R5 + 0xc);
            ctx.R1 = Halfword(ctx.R1);
            Scheduler.Cycles += JumpCycles(0x020D0680u, true);
            ctx.R14 = 0x020BA809u;
            PushActiveCall(0x020BA808);
            ARM9.Funcs.FUN_020D0680(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA808)) { return; }
        Resume_020BA808:;
            Scheduler.Cycles += FetchCycles(0x020BA800u, 4, true);
            // FUN_020D0924 is called with R5 and a number. Here 0x14 is used; later steps use 0x15
            // and, inside the loop, 0x16 plus the index. Its R0 result feeds the following call.
            ctx.R0 = AddS(ctx, ctx.R5, 0u);
            ctx.R1 = MovS(ctx, 0x14u);
            Scheduler.Cycles += JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020BA811u;
            PushActiveCall(0x020BA810);
            ARM9.Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA810)) { return; }
        Resume_020BA810:;
            Scheduler.Cycles += FetchCycles(0x020BA800u, 4, true);
            // R1 is the record address plus 2, not a value loaded from it. FUN_020CFF2C gets this
            // address along with the result of FUN_020D0924(R5, 0x14).
            ctx.R1 = Word(ctx.R5 + 0xc);
            ctx.R1 = AddS(ctx, ctx.R1, 2u);
            Scheduler.Cycles += JumpCycles(0x020CFF2Cu, true);
            ctx.R14 = 0x020BA819u;
            PushActiveCall(0x020BA818);
            ARM9.Funcs.FUN_020CFF2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA818)) { return; }
        Resume_020BA818:;
            Scheduler.Cycles += FetchCycles(0x020BA800u, 4, true) + FetchCycles(0x020BA820u, 7, true);
            // The halfword at record+0xe indexes a halfword table at 0x020E5BB0. For example, a
            // value of 5 gives R2 = 10, so R1 is read from 0x020E5BBA. That value, R0 =
            // 0x0210B968, the stack buffer in R2 and R3 = 0x10 are the arguments to FUN_02044A64.
            ctx.R1 = Word(ctx.R5 + 0xc);
            // Each constant is assigned directly. Only the cost of reading the word at the given
            // address inside this function's range is charged, and the same pattern recurs at
            // every table base below.
            Scheduler.Cycles += ReadWordCycles(0x020BAA60u);
            ctx.R0 = 0x0210B968;
            ctx.R1 = Halfword(ctx.R1 + 0xe);
            ctx.R4 = ctx.R13 + 0;
            ctx.R3 = 0x10;
            ctx.R2 = ctx.R1 << 1;
            Scheduler.Cycles += ReadWordCycles(0x020BAA64u);
            ctx.R1 = 0x020E5BB0;
            ctx.R1 = Halfword(ctx.R1 + ctx.R2);
            ctx.R2 = AddS(ctx, ctx.R4, 0u);
            Scheduler.Cycles += JumpCycles(0x02044A64u, true);
            ctx.R14 = 0x020BA82Fu;
            PushActiveCall(0x020BA82E);
            ARM9.Funcs.FUN_02044A64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA82E)) { return; }
        Resume_020BA82E:;
            Scheduler.Cycles += FetchCycles(0x020BA820u, 4, true);
            ctx.R0 = AddS(ctx, ctx.R5, 0u);
            ctx.R1 = MovS(ctx, 0x15u);
            Scheduler.Cycles += JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020BA837u;
            PushActiveCall(0x020BA836);
            ARM9.Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA836)) { return; }
        Resume_020BA836:;
            Scheduler.Cycles += FetchCycles(0x020BA820u, 3, true);
            // The second FUN_020CFF2C call gets the result of FUN_020D0924(R5, 0x15) in R0 and the
            // stack buffer that FUN_02044A64 just filled in R1.
            ctx.R1 = AddS(ctx, ctx.R4, 0u);
            Scheduler.Cycles += JumpCycles(0x020CFF2Cu, true);
            ctx.R14 = 0x020BA83Du;
            PushActiveCall(0x020BA83C);
            ARM9.Funcs.FUN_020CFF2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA83C)) { return; }
        Resume_020BA83C:;
            Scheduler.Cycles += FetchCycles(0x020BA820u, 1, true);
            // The loop index starts at 0. It is compared with 9 only after each pass, so the body
            // always runs at least once.
            ctx.R4 = 0;
        Resume_020BA83E:;
            Scheduler.Cycles += FetchCycles(0x020BA820u, 1, true) + FetchCycles(0x020BA840u, 5, true);
            NoteBlock(ctx, 0x020BA83E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020BA83E);
            }
            // R6 = index*2 addresses the nine-halfword arrays in the record. For index 2, R6 = 4
            // and the slot value is the halfword at record+0x26. Zero takes the fall-through path;
            // nonzero branches to 0x020BA8A0 with the value still in R3.
            ctx.R0 = Word(ctx.R5 + 0xc);
            ctx.R6 = ctx.R4 << 1;
            ctx.R0 = ctx.R0 + ctx.R6;
            ctx.R3 = Halfword(ctx.R0 + 0x22);
            ctx.Z = ctx.R3 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020BA8A0u, true);
                goto Resume_020BA8A0;
            }
            Scheduler.Cycles += FetchCycles(0x020BA840u, 5, true);
            // This is the path for a slot value of zero. The results for numbers index+0x16 (via
            // FUN_020D0924), index+0x1F and index+0x28 (via FUN_020D090C), and index+1 and
            // index+0xA (via FUN_020D0918) each get argument 0 in the next call. It ends at the
            // shared step for index+0x31.
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x16u);
            Scheduler.Cycles += JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020BA855u;
            PushActiveCall(0x020BA854);
            ARM9.Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA854)) { return; }
        Resume_020BA854:;
            Scheduler.Cycles += FetchCycles(0x020BA840u, 3, true);
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020D0004u, true);
            ctx.R14 = 0x020BA85Bu;
            PushActiveCall(0x020BA85A);
            ARM9.Funcs.FUN_020D0004(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA85A)) { return; }
        Resume_020BA85A:;
            Scheduler.Cycles += FetchCycles(0x020BA840u, 3, true) + FetchCycles(0x020BA860u, 2, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            // The numbers passed to FUN_020D090C are grouped by index: 0x1F+i, 0x28+i and 0x31+i.
            // For index 2 these are 0x21, 0x2A and 0x33. FUN_020D051C then gets that result and a
            // 0 or 1.
            ctx.R1 = AddS(ctx, ctx.R1, 0x1fu);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA865u;
            PushActiveCall(0x020BA864);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA864)) { return; }
        Resume_020BA864:;
            Scheduler.Cycles += FetchCycles(0x020BA860u, 3, true);
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020D051Cu, true);
            ctx.R14 = 0x020BA86Bu;
            PushActiveCall(0x020BA86A);
            ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA86A)) { return; }
        Resume_020BA86A:;
            Scheduler.Cycles += FetchCycles(0x020BA860u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x28u);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA875u;
            PushActiveCall(0x020BA874);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA874)) { return; }
        Resume_020BA874:;
            Scheduler.Cycles += FetchCycles(0x020BA860u, 3, true);
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020D051Cu, true);
            ctx.R14 = 0x020BA87Bu;
            PushActiveCall(0x020BA87A);
            ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA87A)) { return; }
        Resume_020BA87A:;
            Scheduler.Cycles += FetchCycles(0x020BA860u, 3, true) + FetchCycles(0x020BA880u, 1, true);
            ctx.R0 = ctx.R5 + 0;
            // For FUN_020D0918 the numbers are index+1 and index+0xA. For index 0 these are 1 and
            // 0xA, and for index 8 they are 9 and 0x12. FUN_020CFDA4 then gets that result.
            ctx.R1 = AddS(ctx, ctx.R4, 1u);
            Scheduler.Cycles += JumpCycles(0x020D0918u, true);
            ctx.R14 = 0x020BA883u;
            PushActiveCall(0x020BA882);
            ARM9.Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA882)) { return; }
        Resume_020BA882:;
            Scheduler.Cycles += FetchCycles(0x020BA880u, 3, true);
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020CFDA4u, true);
            ctx.R14 = 0x020BA889u;
            PushActiveCall(0x020BA888);
            ARM9.Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA888)) { return; }
        Resume_020BA888:;
            Scheduler.Cycles += FetchCycles(0x020BA880u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0xau);
            Scheduler.Cycles += JumpCycles(0x020D0918u, true);
            ctx.R14 = 0x020BA893u;
            PushActiveCall(0x020BA892);
            ARM9.Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA892)) { return; }
        Resume_020BA892:;
            Scheduler.Cycles += FetchCycles(0x020BA880u, 3, true);
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020CFDA4u, true);
            ctx.R14 = 0x020BA899u;
            PushActiveCall(0x020BA898);
            ARM9.Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA898)) { return; }
        Resume_020BA898:;
            Scheduler.Cycles += FetchCycles(0x020BA880u, 4, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            // Only R1 = index+0x31 is set here. The call to FUN_020D090C and the following
            // FUN_020D051C with 0 happen at the shared label 0x020BAA42.
            ctx.R1 = AddS(ctx, ctx.R1, 0x31u);
            Scheduler.Cycles += JumpCycles(0x020BAA42u, true);
            goto Resume_020BAA42;
        Resume_020BA8A0:;
            Scheduler.Cycles += FetchCycles(0x020BA8A0u, 8, true);
            // For a nonzero slot value v, R2 = v*14 indexes a table of 14-byte entries at
            // 0x020E6D48, and the first halfword of entry v is read. For v = 3 the offset is 42,
            // so the read comes from 0x020E6D72. FUN_0206DA3C then gets R0 = 0x0219EE34 and that
            // halfword.
            ctx.R1 = 0xe;
            ctx.R2 = AddS(ctx, ctx.R3, 0u);
            ctx.R2 = MovS(ctx, ctx.R1 * ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x020BAA68u);
            ctx.R1 = 0x020E6D48;
            Scheduler.Cycles += ReadWordCycles(0x020BAA6Cu);
            ctx.R0 = 0x0219EE34;
            ctx.R1 = Halfword(ctx.R1 + ctx.R2);
            Scheduler.Cycles += JumpCycles(0x0206DA3Cu, true);
            ctx.R14 = 0x020BA8B1u;
            PushActiveCall(0x020BA8B0);
            ARM9.Funcs.FUN_0206DA3C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA8B0)) { return; }
        Resume_020BA8B0:;
            Scheduler.Cycles += FetchCycles(0x020BA8A0u, 6, true);
            ctx.R1 = ctx.R4 + 0;
            // The result of FUN_0206DA3C is kept in R7 across the next call. It becomes the third
            // argument (R2) of FUN_020CFEEC.
            ctx.R7 = ctx.R0 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x16u);
            Scheduler.Cycles += JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020BA8BDu;
            PushActiveCall(0x020BA8BC);
            ARM9.Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA8BC)) { return; }
        Resume_020BA8BC:;
            Scheduler.Cycles += FetchCycles(0x020BA8A0u, 2, true) + FetchCycles(0x020BA8C0u, 5, true);
            // This rereads the same slot at record+0x22+index*2, this time as a signed halfword.
            // So v is passed again as R1, sign-extended, to FUN_020CFEEC along with the result of
            // FUN_020D0924(R5, index+0x16) and the value saved in R7.
            ctx.R1 = Word(ctx.R5 + 0xc);
            ctx.R2 = ctx.R1 + ctx.R6;
            ctx.R1 = 0x22;
            ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R2 = AddS(ctx, ctx.R7, 0u);
            Scheduler.Cycles += JumpCycles(0x020CFEECu, true);
            ctx.R14 = 0x020BA8CBu;
            PushActiveCall(0x020BA8CA);
            ARM9.Funcs.FUN_020CFEEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA8CA)) { return; }
        Resume_020BA8CA:;
            Scheduler.Cycles += FetchCycles(0x020BA8C0u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x16u);
            Scheduler.Cycles += JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020BA8D5u;
            PushActiveCall(0x020BA8D4);
            ARM9.Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA8D4)) { return; }
        Resume_020BA8D4:;
            Scheduler.Cycles += FetchCycles(0x020BA8C0u, 3, true);
            ctx.R1 = MovS(ctx, 1u);
            Scheduler.Cycles += JumpCycles(0x020D0004u, true);
            ctx.R14 = 0x020BA8DBu;
            PushActiveCall(0x020BA8DA);
            ARM9.Funcs.FUN_020D0004(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA8DA)) { return; }
        Resume_020BA8DA:;
            Scheduler.Cycles += FetchCycles(0x020BA8C0u, 3, true) + FetchCycles(0x020BA8E0u, 2, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x16u);
            Scheduler.Cycles += JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020BA8E5u;
            PushActiveCall(0x020BA8E4);
            ARM9.Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA8E4)) { return; }
        Resume_020BA8E4:;
            Scheduler.Cycles += FetchCycles(0x020BA8E0u, 9, true);
            // The byte at record+0x6A+index indexes a halfword table at 0x0210C208. For a byte of
            // 5, R2 = 10 and the read comes from 0x0210C212. FUN_020CFFEC gets that halfword and
            // the result of FUN_020D0924(R5, index+0x16).
            ctx.R1 = Word(ctx.R5 + 0xc);
            ctx.R1 = ctx.R1 + ctx.R4;
            ctx.R1 = AddS(ctx, ctx.R1, 0x6au);
            ctx.R1 = Read8(ctx.R1);
            ctx.R2 = Lsl1S(ctx, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020BAA70u);
            ctx.R1 = 0x0210C208;
            ctx.R1 = Halfword(ctx.R1 + ctx.R2);
            Scheduler.Cycles += JumpCycles(0x020CFFECu, true);
            ctx.R14 = 0x020BA8F7u;
            PushActiveCall(0x020BA8F6);
            ARM9.Funcs.FUN_020CFFEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA8F6)) { return; }
        Resume_020BA8F6:;
            Scheduler.Cycles += FetchCycles(0x020BA8E0u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0xau);
            Scheduler.Cycles += JumpCycles(0x020D0918u, true);
            ctx.R14 = 0x020BA901u;
            PushActiveCall(0x020BA900);
            ARM9.Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA900)) { return; }
        Resume_020BA900:;
            Scheduler.Cycles += FetchCycles(0x020BA900u, 6, true);
            // The signed halfword at record+0x10+index*2 is the argument to FUN_020CFDA4 for
            // number index+0xA. The zero path passes 0 there instead.
            ctx.R1 = Word(ctx.R5 + 0xc);
            ctx.R2 = AddS(ctx, ctx.R1, ctx.R6);
            ctx.R1 = MovS(ctx, 0x10u);
            ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
            Scheduler.Cycles += JumpCycles(0x020CFDA4u, true);
            ctx.R14 = 0x020BA90Du;
            PushActiveCall(0x020BA90C);
            ARM9.Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA90C)) { return; }
        Resume_020BA90C:;
            Scheduler.Cycles += FetchCycles(0x020BA900u, 7, true);
            // R7 becomes record+index*2, the base for this slot's halfwords. The halfword at +0x58
            // is tested first and the one at +0x46 second. A nonzero +0x58 sends index+0x31
            // through 1 and everything else through 0. Otherwise a nonzero +0x46 sends index+0x1F
            // and index+0x28 through 1 and index+0x31 through 0. If both are zero, all three get
            // 0.
            ctx.R0 = Word(ctx.R5 + 0xc);
            ctx.R7 = ctx.R0 + ctx.R6;
            ctx.R0 = ctx.R7 + 0;
            ctx.R0 = ctx.R0 + 0x58u;
            ctx.R0 = Halfword(ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020BA9DCu, true);
                goto Resume_020BA9DC;
            }
            Scheduler.Cycles += FetchCycles(0x020BA900u, 3, true) + FetchCycles(0x020BA920u, 2, true);
            ctx.R0 = ctx.R7 + 0;
            ctx.R0 = ctx.R0 + 0x46u;
            ctx.R0 = Halfword(ctx.R0);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020BA9A6u, true);
                goto Resume_020BA9A6;
            }
            // This branch runs when +0x58 is zero and +0x46 is not. The result for index+0x1F
            // gets, in order, the halfword at R7+0x34, a value from the 0x0210C1F8 table and then
            // 1. The one for index+0x28 gets the halfword at +0x46, the same table value and then
            // 1.
            Scheduler.Cycles += FetchCycles(0x020BA920u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x1fu);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA92Fu;
            PushActiveCall(0x020BA92E);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA92E)) { return; }
        Resume_020BA92E:;
            Scheduler.Cycles += FetchCycles(0x020BA920u, 3, true);
            // This reads through R7, so the address is record+index*2+0x34. For index 3 that is
            // record+0x3A.
            ctx.R1 = Halfword(ctx.R7 + 0x34);
            Scheduler.Cycles += JumpCycles(0x020D04F4u, true);
            ctx.R14 = 0x020BA935u;
            PushActiveCall(0x020BA934);
            ARM9.Funcs.FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA934)) { return; }
        Resume_020BA934:;
            Scheduler.Cycles += FetchCycles(0x020BA920u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x1fu);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA93Fu;
            PushActiveCall(0x020BA93E);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA93E)) { return; }
        Resume_020BA93E:;
            Scheduler.Cycles += FetchCycles(0x020BA920u, 1, true) + FetchCycles(0x020BA940u, 8, true);
            // The byte at record+0x6A+index indexes a halfword table at 0x0210C1F8, a second table
            // distinct from the one at 0x0210C208 used earlier. FUN_020D04D0 gets the entry and
            // the result for the current number. Both the +0x46 and +0x58 paths repeat this
            // lookup.
            ctx.R1 = Word(ctx.R5 + 0xc);
            ctx.R1 = ctx.R1 + ctx.R4;
            ctx.R1 = AddS(ctx, ctx.R1, 0x6au);
            ctx.R1 = Read8(ctx.R1);
            ctx.R2 = Lsl1S(ctx, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020BAA74u);
            ctx.R1 = 0x0210C1F8;
            ctx.R1 = Halfword(ctx.R1 + ctx.R2);
            Scheduler.Cycles += JumpCycles(0x020D04D0u, true);
            ctx.R14 = 0x020BA951u;
            PushActiveCall(0x020BA950);
            ARM9.Funcs.FUN_020D04D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA950)) { return; }
        Resume_020BA950:;
            Scheduler.Cycles += FetchCycles(0x020BA940u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x1fu);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA95Bu;
            PushActiveCall(0x020BA95A);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA95A)) { return; }
        Resume_020BA95A:;
            Scheduler.Cycles += FetchCycles(0x020BA940u, 3, true);
            ctx.R1 = MovS(ctx, 1u);
            Scheduler.Cycles += JumpCycles(0x020D051Cu, true);
            ctx.R14 = 0x020BA961u;
            PushActiveCall(0x020BA960);
            ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA960)) { return; }
        Resume_020BA960:;
            Scheduler.Cycles += FetchCycles(0x020BA960u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x28u);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA96Bu;
            PushActiveCall(0x020BA96A);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA96A)) { return; }
        Resume_020BA96A:;
            Scheduler.Cycles += FetchCycles(0x020BA960u, 7, true);
            ctx.R2 = Word(ctx.R5 + 0xc);
            ctx.R1 = ctx.R6 + 0;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R1 = AddS(ctx, ctx.R1, 0x46u);
            ctx.R1 = Halfword(ctx.R1);
            Scheduler.Cycles += JumpCycles(0x020D04F4u, true);
            ctx.R14 = 0x020BA979u;
            PushActiveCall(0x020BA978);
            ARM9.Funcs.FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA978)) { return; }
        Resume_020BA978:;
            Scheduler.Cycles += FetchCycles(0x020BA960u, 4, true) + FetchCycles(0x020BA980u, 1, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x28u);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA983u;
            PushActiveCall(0x020BA982);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA982)) { return; }
        Resume_020BA982:;
            Scheduler.Cycles += FetchCycles(0x020BA980u, 9, true);
            ctx.R1 = Word(ctx.R5 + 0xc);
            ctx.R1 = ctx.R1 + ctx.R4;
            ctx.R1 = AddS(ctx, ctx.R1, 0x6au);
            ctx.R1 = Read8(ctx.R1);
            ctx.R2 = Lsl1S(ctx, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020BAA74u);
            ctx.R1 = 0x0210C1F8;
            ctx.R1 = Halfword(ctx.R1 + ctx.R2);
            Scheduler.Cycles += JumpCycles(0x020D04D0u, true);
            ctx.R14 = 0x020BA995u;
            PushActiveCall(0x020BA994);
            ARM9.Funcs.FUN_020D04D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA994)) { return; }
        Resume_020BA994:;
            Scheduler.Cycles += FetchCycles(0x020BA980u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x28u);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA99Fu;
            PushActiveCall(0x020BA99E);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA99E)) { return; }
        Resume_020BA99E:;
            Scheduler.Cycles += FetchCycles(0x020BA980u, 1, true) + FetchCycles(0x020BA9A0u, 2, true);
            ctx.R1 = MovS(ctx, 1u);
            Scheduler.Cycles += JumpCycles(0x020D051Cu, true);
            ctx.R14 = 0x020BA9A5u;
            PushActiveCall(0x020BA9A4);
            ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA9A4)) { return; }
        Resume_020BA9A4:;
            // Both the +0x46 path and the all-zero path continue at 0x020BA9C6. Jumping there
            // skips the two zero-argument FUN_020D051C calls of the all-zero path that run just
            // above the label.
            Scheduler.Cycles += FetchCycles(0x020BA9A0u, 1, true);
            Scheduler.Cycles += JumpCycles(0x020BA9C6u, true);
            goto Resume_020BA9C6;
        Resume_020BA9A6:;
            // This runs when both +0x58 and +0x46 are zero. Results for index+0x1F and index+0x28
            // get 0 here, then the run falls through to the index+1 step at 0x020BA9C6.
            Scheduler.Cycles += FetchCycles(0x020BA9A0u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x1fu);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA9B1u;
            PushActiveCall(0x020BA9B0);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA9B0)) { return; }
        Resume_020BA9B0:;
            Scheduler.Cycles += FetchCycles(0x020BA9A0u, 3, true);
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020D051Cu, true);
            ctx.R14 = 0x020BA9B7u;
            PushActiveCall(0x020BA9B6);
            ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA9B6)) { return; }
        Resume_020BA9B6:;
            Scheduler.Cycles += FetchCycles(0x020BA9A0u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x28u);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA9C1u;
            PushActiveCall(0x020BA9C0);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA9C0)) { return; }
        Resume_020BA9C0:;
            Scheduler.Cycles += FetchCycles(0x020BA9C0u, 3, true);
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020D051Cu, true);
            ctx.R14 = 0x020BA9C7u;
            PushActiveCall(0x020BA9C6);
            ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA9C6)) { return; }
        Resume_020BA9C6:;
            // This shared step passes the FUN_020D0918 result for index+1 to FUN_020CFDA4 with 0.
            // It then sets R1 = index+0x31 for the final zero-argument step at 0x020BAA42.
            Scheduler.Cycles += FetchCycles(0x020BA9C0u, 4, true);
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R4, 1u);
            Scheduler.Cycles += JumpCycles(0x020D0918u, true);
            ctx.R14 = 0x020BA9CFu;
            PushActiveCall(0x020BA9CE);
            ARM9.Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA9CE)) { return; }
        Resume_020BA9CE:;
            Scheduler.Cycles += FetchCycles(0x020BA9C0u, 3, true);
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020CFDA4u, true);
            ctx.R14 = 0x020BA9D5u;
            PushActiveCall(0x020BA9D4);
            ARM9.Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA9D4)) { return; }
        Resume_020BA9D4:;
            Scheduler.Cycles += FetchCycles(0x020BA9C0u, 4, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x31u);
            Scheduler.Cycles += JumpCycles(0x020BAA42u, true);
            goto Resume_020BAA42;
        Resume_020BA9DC:;
            // This runs when the +0x58 halfword is nonzero. The FUN_020D0918 result for index+1
            // gets 1. The index+0x31 result then gets the +0x58 halfword, a 0x0210C1F8 table value
            // and 1, while index+0x1F and index+0x28 get 0.
            Scheduler.Cycles += FetchCycles(0x020BA9C0u, 2, true) + FetchCycles(0x020BA9E0u, 2, true);
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R4, 1u);
            Scheduler.Cycles += JumpCycles(0x020D0918u, true);
            ctx.R14 = 0x020BA9E5u;
            PushActiveCall(0x020BA9E4);
            ARM9.Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA9E4)) { return; }
        Resume_020BA9E4:;
            Scheduler.Cycles += FetchCycles(0x020BA9E0u, 3, true);
            ctx.R1 = MovS(ctx, 1u);
            Scheduler.Cycles += JumpCycles(0x020CFDA4u, true);
            ctx.R14 = 0x020BA9EBu;
            PushActiveCall(0x020BA9EA);
            ARM9.Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA9EA)) { return; }
        Resume_020BA9EA:;
            Scheduler.Cycles += FetchCycles(0x020BA9E0u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x31u);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BA9F5u;
            PushActiveCall(0x020BA9F4);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BA9F4)) { return; }
        Resume_020BA9F4:;
            Scheduler.Cycles += FetchCycles(0x020BA9E0u, 6, true);
            // This is the slot's +0x58 halfword, at record+index*2+0x58. It is the same value
            // whose nonzero test sent control here.
            ctx.R1 = Word(ctx.R5 + 0xc);
            ctx.R1 = ctx.R1 + ctx.R6;
            ctx.R1 = AddS(ctx, ctx.R1, 0x58u);
            ctx.R1 = Halfword(ctx.R1);
            Scheduler.Cycles += JumpCycles(0x020D04F4u, true);
            ctx.R14 = 0x020BAA01u;
            PushActiveCall(0x020BAA00);
            ARM9.Funcs.FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA00)) { return; }
        Resume_020BAA00:;
            Scheduler.Cycles += FetchCycles(0x020BAA00u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x31u);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BAA0Bu;
            PushActiveCall(0x020BAA0A);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA0A)) { return; }
        Resume_020BAA0A:;
            Scheduler.Cycles += FetchCycles(0x020BAA00u, 9, true);
            ctx.R1 = Word(ctx.R5 + 0xc);
            ctx.R1 = ctx.R1 + ctx.R4;
            ctx.R1 = AddS(ctx, ctx.R1, 0x6au);
            ctx.R1 = Read8(ctx.R1);
            ctx.R2 = Lsl1S(ctx, ctx.R1);
            Scheduler.Cycles += ReadWordCycles(0x020BAA74u);
            ctx.R1 = 0x0210C1F8;
            ctx.R1 = Halfword(ctx.R1 + ctx.R2);
            Scheduler.Cycles += JumpCycles(0x020D04D0u, true);
            ctx.R14 = 0x020BAA1Du;
            PushActiveCall(0x020BAA1C);
            ARM9.Funcs.FUN_020D04D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA1C)) { return; }
        Resume_020BAA1C:;
            Scheduler.Cycles += FetchCycles(0x020BAA00u, 2, true) + FetchCycles(0x020BAA20u, 3, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x31u);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BAA27u;
            PushActiveCall(0x020BAA26);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA26)) { return; }
        Resume_020BAA26:;
            Scheduler.Cycles += FetchCycles(0x020BAA20u, 3, true);
            ctx.R1 = MovS(ctx, 1u);
            Scheduler.Cycles += JumpCycles(0x020D051Cu, true);
            ctx.R14 = 0x020BAA2Du;
            PushActiveCall(0x020BAA2C);
            ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA2C)) { return; }
        Resume_020BAA2C:;
            Scheduler.Cycles += FetchCycles(0x020BAA20u, 5, true);
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x1fu);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BAA37u;
            PushActiveCall(0x020BAA36);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA36)) { return; }
        Resume_020BAA36:;
            Scheduler.Cycles += FetchCycles(0x020BAA20u, 3, true);
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020D051Cu, true);
            ctx.R14 = 0x020BAA3Du;
            PushActiveCall(0x020BAA3C);
            ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA3C)) { return; }
        Resume_020BAA3C:;
            Scheduler.Cycles += FetchCycles(0x020BAA20u, 2, true) + FetchCycles(0x020BAA40u, 1, true);
            // The +0x58 path ends with number index+0x28. Every other path ends with index+0x31.
            // Either number enters the shared step below through R1.
            ctx.R1 = ctx.R4 + 0;
            ctx.R0 = ctx.R5 + 0;
            ctx.R1 = AddS(ctx, ctx.R1, 0x28u);
        // This is the shared tail of all loop paths. R0 = R5 and R1 = the chosen number are
        // already set, so this step only calls FUN_020D090C and then FUN_020D051C with 0.
        Resume_020BAA42:;
            Scheduler.Cycles += FetchCycles(0x020BAA40u, 2, true);
            Scheduler.Cycles += JumpCycles(0x020D090Cu, true);
            ctx.R14 = 0x020BAA47u;
            PushActiveCall(0x020BAA46);
            ARM9.Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA46)) { return; }
        Resume_020BAA46:;
            Scheduler.Cycles += FetchCycles(0x020BAA40u, 3, true);
            ctx.R1 = MovS(ctx, 0u);
            Scheduler.Cycles += JumpCycles(0x020D051Cu, true);
            ctx.R14 = 0x020BAA4Du;
            PushActiveCall(0x020BAA4C);
            ARM9.Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA4C)) { return; }
        Resume_020BAA4C:;
            Scheduler.Cycles += FetchCycles(0x020BAA40u, 3, true);
            // This is a signed test that the incremented index is still below 9. At R4 = 8 the
            // increment gives 9, so the difference is 0, N and V are both false and the loop
            // exits. At R4 = 3 it gives 4, the difference is -5, N is true and V is false, so
            // control returns to the loop head.
            ctx.R4 = ctx.R4 + 1;
            uint difference = ctx.R4 - 9u;
            ctx.N = (int)difference < 0;
            ctx.V = (int)((ctx.R4 ^ 9u) & (ctx.R4 ^ difference)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x020BAA54u, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x020BAA40u, 1, true);
                Scheduler.Cycles += JumpCycles(0x020BA83Eu, true);
                goto Resume_020BA83E;
            }
        Resume_020BAA54:;
            Scheduler.Cycles += FetchCycles(0x020BAA40u, 3, true);
            // After all nine slots, FUN_020D093C is called with the original pointer alone.
            ctx.R0 = AddS(ctx, ctx.R5, 0u);
            Scheduler.Cycles += JumpCycles(0x020D093Cu, true);
            ctx.R14 = 0x020BAA5Bu;
            PushActiveCall(0x020BAA5A);
            ARM9.Funcs.FUN_020D093C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BAA5A)) { return; }
        Resume_020BAA5A:;
            Scheduler.Cycles += 1 + FetchCycles(0x020BAA40u, 2, true);
            // The 0x20-byte buffer is released first, so popBase points at the six words saved by
            // the prologue. R3–R7 come back in the same ascending order they were stored.
            ctx.R13 += 0x20u;
            uint popBase = ctx.R13;
            ctx.R3 = Read32(popBase);
            ctx.R4 = Read32(popBase + 0x4u);
            ctx.R5 = Read32(popBase + 0x8u);
            ctx.R6 = Read32(popBase + 0xcu);
            ctx.R7 = Read32(popBase + 0x10u);
            // The popped link value decides where control goes. Bit 0 selects Thumb or ARM state
            // both for the jump cost and for the CPSR update at the end.
            var __ldr = Read32(popBase + 0x14u);
            Scheduler.Cycles -= SequentialSaving(popBase, 6, false);
            ctx.R13 = popBase + 0x18u;
            Scheduler.Cycles += JumpCycles(__ldr, (__ldr & 1u) != 0);
            // A popped value other than the entry return address is handled as a jump. Targets
            // that have a label in this function continue there directly. R14 is saved first so
            // TailJump can be told both the current link value and the original return address.
            if ((__ldr & 0xFFFFFFFEu) != returnAddress) {
                var targetR14 = ctx.R14;
                if ((__ldr & 0xFFFFFFFEu) == 0x020BA83Eu) {
                    goto Resume_020BA83E;
                }
                if ((__ldr & 0xFFFFFFFEu) == 0x020BA8A0u) {
                    goto Resume_020BA8A0;
                }
                if ((__ldr & 0xFFFFFFFEu) == 0x020BA9A6u) {
                    goto Resume_020BA9A6;
                }
                if ((__ldr & 0xFFFFFFFEu) == 0x020BA9C6u) {
                    goto Resume_020BA9C6;
                }
                if ((__ldr & 0xFFFFFFFEu) == 0x020BA9DCu) {
                    goto Resume_020BA9DC;
                }
                if ((__ldr & 0xFFFFFFFEu) == 0x020BAA42u) {
                    goto Resume_020BAA42;
                }
                if ((__ldr & 0xFFFFFFFEu) == 0x020BAA54u) {
                    goto Resume_020BAA54;
                }
                // A target inside this function's address range that has no label cannot be
                // continued here, so JumpError is raised, naming the pop instruction at
                // 0x020BAA5C.
                if ((__ldr & 0xFFFFFFFEu) >= 0x020BA7F6u && (__ldr & 0xFFFFFFFEu) < 0x020BAA78u) {
                    throw JumpError("FUN_020BA7F4", 0x020BAA5C, __ldr);
                }
                // Targets outside the function are dispatched through IndirectJump. TailJump then
                // gets the saved link value and the entry return address.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ldr);
                TailJump(ctx, targetR14, returnAddress);
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address, keeping all
            // other bits.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__ldr & 1u) << 5), 0xFF);

            // This is an add that also sets the flags. C is the unsigned carry, detected as a
            // wrapped result smaller than left. V is set when both operands have the same sign and
            // the result's sign differs. For 0x7FFFFFFF + 1 the result is 0x80000000, so N and V
            // are set and C and Z are clear.
            static uint AddS(RecompContext c, uint left, uint right) {
                uint result = left + right;
                c.N = (int)result < 0;
                c.Z = result == 0;
                c.C = result < left;
                c.V = (int)((left ^ result) & (right ^ result)) < 0;
                return result;
            }

            // Only N and Z are updated. C and V keep their previous values.
            static uint MovS(RecompContext c, uint value) {
                c.N = (int)value < 0;
                c.Z = value == 0;
                return value;
            }

            // This is a shift left by one that sets the flags. C takes the bit shifted out of bit
            // 31. For a byte input such as 0x05 the result is 0x0A with C clear, and for
            // 0x80000001 the result is 2 with C set.
            static uint Lsl1S(RecompContext c, uint value) {
                uint result = value << 1;
                c.N = (int)result < 0;
                c.Z = result == 0;
                c.C = (value & 0x80000000u) != 0;
                return result;
            }
        }
    }
}
