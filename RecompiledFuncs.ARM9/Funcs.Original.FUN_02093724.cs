/*
 * Runs the Thumb routine at 0x02093724 on the shared RecompContext. It reserves 0x90 bytes of
 * stack and passes FUN_02087918's result to FUN_02093820 together with the structure at sp+0x20.
 * It then drives FUN_0200FBC4, FUN_0202D504 and FUN_0200FD34 on the buffer at sp, with arguments
 * picked from that structure. Which literal and fields are used depends on the byte at offset
 * 0x12, the halfword at offset 2 and whether the word at sp+0x8c equals 0xFFFFFFFE. Every path
 * that is not unwound ends by calling FUN_0202E420(sp, 0x021A7580, R4, 0) and popping the saved
 * registers. Each call has its own resume label, and Scheduler.Cycles is charged for every fetch
 * group and jump along the way.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using System.Buffers.Binary;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /*void FUN_02093724()*/
        public static void FUN_02093724(RecompContext ctx) {
            // Records entry at this address before anything else runs, so the entry is noted even
            // when execution resumes at a later label.
            Recomp.NoteEntry(0x02093724);
            // Keeps the caller's return address with the Thumb bit cleared. The epilogue compares
            // the popped return target against this value to tell a normal return from any other
            // jump.
            uint lr = ctx.R14 & ~1u;
            // When a resumption is pending, each TakePendingResume test matches one recorded
            // address, and the goto skips straight to the code after the matching call or branch
            // join. Only one label is entered; if none matches, the function runs from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02093730)) goto resume_0x02093730;
                if (Recomp.TakePendingResume(0x0209373a)) goto resume_0x0209373a;
                if (Recomp.TakePendingResume(0x02093744)) goto resume_0x02093744;
                if (Recomp.TakePendingResume(0x02093756)) goto resume_0x02093756;
                if (Recomp.TakePendingResume(0x02093762)) goto resume_0x02093762;
                if (Recomp.TakePendingResume(0x0209376e)) goto resume_0x0209376e;
                if (Recomp.TakePendingResume(0x02093778)) goto resume_0x02093778;
                if (Recomp.TakePendingResume(0x02093786)) goto resume_0x02093786;
                if (Recomp.TakePendingResume(0x02093798)) goto resume_0x02093798;
                if (Recomp.TakePendingResume(0x0209379e)) goto resume_0x0209379e;
                if (Recomp.TakePendingResume(0x020937aa)) goto resume_0x020937aa;
                if (Recomp.TakePendingResume(0x020937ae)) goto resume_0x020937ae;
                if (Recomp.TakePendingResume(0x020937b4)) goto resume_0x020937b4;
                if (Recomp.TakePendingResume(0x020937be)) goto resume_0x020937be;
                if (Recomp.TakePendingResume(0x020937cc)) goto resume_0x020937cc;
                if (Recomp.TakePendingResume(0x020937d2)) goto resume_0x020937d2;
                if (Recomp.TakePendingResume(0x020937de)) goto resume_0x020937de;
                if (Recomp.TakePendingResume(0x020937e8)) goto resume_0x020937e8;
                if (Recomp.TakePendingResume(0x020937f0)) goto resume_0x020937f0;
                if (Recomp.TakePendingResume(0x020937fc)) goto resume_0x020937fc;
                if (Recomp.TakePendingResume(0x02093808)) goto resume_0x02093808;
            }
            // Charges fetch time for the first six Thumb instructions of the 0x02093720 group,
            // then lets scheduled events run before the prologue if the cycle budget has reached
            // the next event.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093720, 6, thumb: true);
            Recomp.NoteBlock(ctx, 0x02093724);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02093724);
            }
            /* 02093724 push {r4-r6,lr} */
            {
                // The four registers are stored at descending offsets below the old SP in the
                // order R4, R5, R6, LR. The pop at the end reads them back at sp, sp+4, sp+8 and
                // sp+12 after the 0x90 frame is released.
                uint sp = ctx.R13;
                Memory.Write32(sp - 16, ctx.R4);
                Memory.Write32(sp - 12, ctx.R5);
                Memory.Write32(sp - 8, ctx.R6);
                Memory.Write32(sp - 4, ctx.R14);
                // Sequential accesses cost less than separate ones, so the saving for four
                // consecutive stores is subtracted from the cycle count rather than added.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 16, 4, true);
                ctx.R13 = sp - 16;
            }
            /* 02093726 sub sp, #0x90 */
            ctx.R13 = ctx.R13 - 0x90;
            /* 02093728 mov r6, sp */
            ctx.R6 = ctx.R13;
            /* 0209372a movs r4, #0x0 */
            {
                // R4 is the value later passed as the third argument of FUN_0202E420. It stays 0
                // unless the path through the second FUN_0202D504 check overwrites it.
                uint res = (0x0u);
                ctx.N = (int)res < 0; ctx.Z = res == 0;
                ctx.R4 = res;
            }
            /* bl FUN_02087918 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087918, thumb: true);
            // LR holds the address of the instruction after the call, with bit 0 set to mark Thumb
            // state. PushActiveCall records the same address without that bit, which is the label
            // resumed after the call.
            ctx.R14 = 0x02093731u;
            Recomp.PushActiveCall(0x02093730);
            Funcs.FUN_02087918(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, the function returns at once unless this return
            // point is the one the unwind is targeting.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093730))
                return;
            resume_0x02093730:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093720, 5, thumb: true);
            // R5 points at the structure at sp+0x20 that FUN_02093820 receives in R0.
            // FUN_02087918's result becomes the second argument.
            ctx.R5 = ctx.R13 + 0x20;
            ctx.R1 = ctx.R0;
            {
                uint a = ctx.R5, b = 0x0u, res = a + b;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < a; ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                ctx.R0 = res;
            }
            /* bl FUN_02093820 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093820, thumb: true);
            ctx.R14 = 0x0209373bu;
            Recomp.PushActiveCall(0x0209373a);
            Funcs.FUN_02093820(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209373a))
                return;
            resume_0x0209373a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093720, 3, thumb: true) + CPUTiming.FetchCycles(0x02093740, 1, thumb: true);
            // The word at sp+0x8c lies inside the structure at offset 0x6c. It is compared with
            // R4-2, which is 0xFFFFFFFE because R4 is 0.
            ctx.R0 = Loads.Word(ctx.R13 + 0x8c);
            ctx.R1 = ctx.R4 - 0x2;
            {
                uint a = ctx.R0, b = ctx.R1, res = a - b;
                ctx.Z = res == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093744, thumb: true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093740, 1, thumb: true);
                // When the word equals 0xFFFFFFFE, R5 is replaced by 0. The read below then uses
                // offset 0x12 as an absolute address instead of a field of the structure.
                ctx.R5 = ctx.R4;
            }
            resume_0x02093744:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093740, 3, thumb: true);
            ctx.R1 = Memory.Read8(ctx.R5 + 0x12);
            {
                uint a = ctx.R1;
                ctx.Z = a == 0;
            }
            // A zero byte skips both the first FUN_0200FBC4 call and the first FUN_0202D504 check,
            // going directly to the path at 0x020937d2.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020937d2, thumb: true);
                goto resume_0x020937d2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093740, 5, thumb: true);
            // ~1 is 0xFFFFFFFE. R0 still holds the word read from sp+0x8c, so this repeats the
            // same test to pick R3's base: 0 when the word equals 0xFFFFFFFE, otherwise sp+0x20.
            ctx.R1 = 0x1u;
            ctx.R1 = ~ctx.R1;
            ctx.R3 = 0x0u;
            {
                uint a = ctx.R0, b = ctx.R1, res = a - b;
                ctx.Z = res == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093756, thumb: true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093740, 1, thumb: true);
                ctx.R3 = ctx.R13 + 0x20;
            }
            resume_0x02093756:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093740, 5, thumb: true);
            ctx.R1 = 0x1u;
            ctx.R1 = ~ctx.R1;
            ctx.R2 = 0x0u;
            {
                uint a = ctx.R0, b = ctx.R1, res = a - b;
                ctx.Z = res == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093762, thumb: true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093760, 1, thumb: true);
                // Same selection for R2, computed separately because the Thumb code recomputes the
                // comparison for each register.
                ctx.R2 = ctx.R13 + 0x20;
            }
            resume_0x02093762:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093760, 6, thumb: true);
            // R2 becomes the halfword at offset 2 and R3 the byte at offset 0x12, both read
            // through the base selected above.
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x2);
            ctx.R3 = Memory.Read8(ctx.R3 + 0x12);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209380c);
            // The literal is loaded from the word at 0x0209380c, so a literal-pool read is
            // charged. It is passed to FUN_0200FBC4 as the second argument.
            ctx.R1 = 0x02107DD5u;
            {
                // R0 is the buffer at sp, whose address R6 kept from the prologue. The
                // add-with-zero form updates the flags as well as copying the register.
                uint a = ctx.R6, b = 0x0u, res = a + b;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < a; ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                ctx.R0 = res;
            }
            /* bl FUN_0200FBC4 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, thumb: true);
            ctx.R14 = 0x0209376fu;
            Recomp.PushActiveCall(0x0209376e);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209376e))
                return;
            resume_0x0209376e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093760, 5, thumb: true);
            {
                uint a = ctx.R6, b = 0x0u, res = a + b;
                ctx.C = res < a; ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                ctx.R0 = res;
            }
            // FUN_0202D504 receives the buffer at sp and 0. R5 is cleared first so that R5-2 gives
            // 0xFFFFFFFE for the comparison after the call.
            ctx.R1 = 0x0u;
            {
                uint res = (0x0u);
                ctx.N = (int)res < 0; ctx.Z = res == 0;
                ctx.R5 = res;
            }
            /* bl FUN_0202D504 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d504, thumb: true);
            ctx.R14 = 0x02093779u;
            Recomp.PushActiveCall(0x02093778);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093778))
                return;
            resume_0x02093778:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093760, 2, thumb: true);
            // A nonzero result skips the second FUN_0200FBC4 call and goes straight to the common
            // tail, leaving R4 at 0.
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020937e8, thumb: true);
                goto resume_0x020937e8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093760, 2, thumb: true) + CPUTiming.FetchCycles(0x02093780, 2, thumb: true);
            // R0 was overwritten by the call, so the word at sp+0x8c is read again before the base
            // for R5 is selected once more.
            ctx.R0 = Loads.Word(ctx.R13 + 0x8c);
            ctx.R1 = ctx.R5 - 0x2;
            {
                uint a = ctx.R0, b = ctx.R1, res = a - b;
                ctx.Z = res == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093786, thumb: true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093780, 1, thumb: true);
                ctx.R5 = ctx.R13 + 0x20;
            }
            resume_0x02093786:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093780, 3, thumb: true);
            // The halfword at offset 2 picks the literal: 5 selects 0x02107DF3, and any other
            // value selects 0x02107E0F.
            ctx.R1 = Loads.Halfword(ctx.R5 + 0x2);
            {
                uint a = ctx.R1, b = 0x5u, res = a - b;
                ctx.Z = res == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209379e, thumb: true);
                goto resume_0x0209379e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093780, 5, thumb: true);
            ctx.R1 = 0x1u;
            ctx.R1 = ~ctx.R1;
            ctx.R2 = 0x0u;
            {
                // This copy of the comparison also sets N, C and V. Only Z decides which base R2
                // gets.
                uint a = ctx.R0, b = ctx.R1, res = a - b;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093798, thumb: true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093780, 1, thumb: true);
                ctx.R2 = ctx.R13 + 0x20;
            }
            resume_0x02093798:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093780, 3, thumb: true);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093810);
            ctx.R1 = 0x02107DF3u;
            // Jumps over the other literal setup and joins the shared call at 0x020937ae with R0,
            // R1 and R2 already prepared.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020937ae, thumb: true);
            goto resume_0x020937ae;
            resume_0x0209379e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093780, 1, thumb: true) + CPUTiming.FetchCycles(0x020937a0, 4, thumb: true);
            ctx.R1 = 0x1u;
            ctx.R1 = ~ctx.R1;
            ctx.R2 = 0x0u;
            {
                uint a = ctx.R0, b = ctx.R1, res = a - b;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020937aa, thumb: true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020937a0, 1, thumb: true);
                ctx.R2 = ctx.R13 + 0x20;
            }
            resume_0x020937aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937a0, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093814);
            // The non-5 case. The path at 0x020937d2 uses the same literal from the pool word at
            // 0x02093814.
            ctx.R1 = 0x02107E0Fu;
            ctx.R0 = ctx.R13;
            // Both halfword cases join here. R2 still holds a base address and is replaced by the
            // halfword at offset 2 before the call.
            resume_0x020937ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937a0, 3, thumb: true);
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x2);
            /* bl FUN_0200FBC4 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, thumb: true);
            ctx.R14 = 0x020937b5u;
            Recomp.PushActiveCall(0x020937b4);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020937b4))
                return;
            resume_0x020937b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937a0, 5, thumb: true);
            // The same FUN_0202D504(sp, 0) check as before, but the branch below is inverted: a
            // zero result goes to the tail, and a nonzero result sets R4.
            ctx.R0 = ctx.R13;
            ctx.R1 = 0x0u;
            {
                uint res = (0x0u);
                ctx.N = (int)res < 0; ctx.Z = res == 0;
                ctx.R5 = res;
            }
            /* bl FUN_0202D504 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d504, thumb: true);
            ctx.R14 = 0x020937bfu;
            Recomp.PushActiveCall(0x020937be);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020937be))
                return;
            resume_0x020937be:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937a0, 1, thumb: true) + CPUTiming.FetchCycles(0x020937c0, 1, thumb: true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020937e8, thumb: true);
                goto resume_0x020937e8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937c0, 4, thumb: true);
            // The word is compared against R5-2 again. R5 was cleared so that this equals
            // 0xFFFFFFFE, and the operands are swapped relative to the earlier tests.
            ctx.R1 = Loads.Word(ctx.R13 + 0x8c);
            ctx.R0 = ctx.R5 - 0x2;
            {
                uint a = ctx.R1, b = ctx.R0, res = a - b;
                ctx.Z = res == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020937cc, thumb: true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020937c0, 1, thumb: true);
                ctx.R5 = ctx.R13 + 0x20;
            }
            resume_0x020937cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937c0, 3, thumb: true);
            ctx.R0 = Memory.Read8(ctx.R5 + 0x12);
            // R4 becomes the byte at offset 0x12 plus one. For example, a byte of 3 gives R4 = 4,
            // which FUN_0202E420 later receives in R2.
            ctx.R4 = ctx.R0 + 0x1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020937e8, thumb: true);
            goto resume_0x020937e8;
            // Reached only when the byte at offset 0x12 was zero. FUN_0200FBC4 gets the buffer,
            // literal 0x02107E0F and the halfword at offset 2 of the selected base.
            resume_0x020937d2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937c0, 5, thumb: true);
            ctx.R1 = 0x1u;
            ctx.R1 = ~ctx.R1;
            ctx.R2 = 0x0u;
            {
                uint a = ctx.R0, b = ctx.R1, res = a - b;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020937de, thumb: true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020937c0, 1, thumb: true);
                ctx.R2 = ctx.R13 + 0x20;
            }
            resume_0x020937de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937c0, 1, thumb: true) + CPUTiming.FetchCycles(0x020937e0, 4, thumb: true);
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093814);
            ctx.R1 = 0x02107E0Fu;
            ctx.R0 = ctx.R13;
            /* bl FUN_0200FBC4 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, thumb: true);
            ctx.R14 = 0x020937e9u;
            Recomp.PushActiveCall(0x020937e8);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020937e8))
                return;
            // Common tail for every path. The buffer is checked with FUN_0202D504(sp, 0) once
            // more.
            resume_0x020937e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937e0, 4, thumb: true);
            {
                uint a = ctx.R6, b = 0x0u, res = a + b;
                ctx.C = res < a; ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                ctx.R0 = res;
            }
            {
                uint res = (0x0u);
                ctx.N = (int)res < 0; ctx.Z = res == 0;
                ctx.R1 = res;
            }
            /* bl FUN_0202D504 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d504, thumb: true);
            ctx.R14 = 0x020937f1u;
            Recomp.PushActiveCall(0x020937f0);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020937f0))
                return;
            resume_0x020937f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937e0, 2, thumb: true);
            ctx.Z = ctx.R0 == 0;
            // A nonzero result skips the FUN_0200FD34 call. A zero result calls it with the buffer
            // and literal 0x02107E28 from the pool word at 0x02093818.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020937fc, thumb: true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020937e0, 4, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093818);
                ctx.R1 = 0x02107E28u;
                {
                    uint a = ctx.R6, b = 0x0u, res = a + b;
                    ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < a; ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                    ctx.R0 = res;
                }
                /* bl FUN_0200FD34 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, thumb: true);
                ctx.R14 = 0x020937fdu;
                Recomp.PushActiveCall(0x020937fc);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                // The unwind check sits inside the else block because the resume label follows it.
                // Resuming there is equivalent to having taken the nonzero branch.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020937fc))
                    return;
            }
            resume_0x020937fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020937e0, 2, thumb: true) + CPUTiming.FetchCycles(0x02093800, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209381c);
            // Final call arguments: the buffer, the constant 0x021A7580 from the pool word at
            // 0x0209381c, R4 (0 or byte+1) and 0.
            ctx.R1 = 0x021A7580u;
            ctx.R0 = ctx.R13;
            {
                uint a = ctx.R4, b = 0x0u, res = a + b;
                ctx.C = res < a; ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                ctx.R2 = res;
            }
            {
                uint res = (0x0u);
                ctx.N = (int)res < 0; ctx.Z = res == 0;
                ctx.R3 = res;
            }
            /* bl FUN_0202E420 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E420, thumb: true);
            ctx.R14 = 0x02093809u;
            Recomp.PushActiveCall(0x02093808);
            Funcs.FUN_0202E420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093808))
                return;
            resume_0x02093808:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093800, 2, thumb: true);
            /* add sp, #0x90 */
            ctx.R13 = ctx.R13 + 0x90;
            /* pop {r4-r6,pc} */
            uint ret;
            {
                // Releasing 0x90 bytes first puts SP back on the four words pushed at entry. The
                // saved LR is read into ret instead of being returned directly.
                uint sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 4);
                ctx.R6 = Memory.Read32(sp + 8);
                ret = Memory.Read32(sp + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                ctx.R13 = sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, thumb: (ret & 1u) != 0);
                uint target = ret & ~1u;
                // A popped target equal to the entry LR is a normal return. Any other value is
                // treated as a jump: a known label inside this function continues there.
                if (target != lr) {
                    switch (target) {
                        case 0x02093744: goto resume_0x02093744;
                        case 0x02093756: goto resume_0x02093756;
                        case 0x02093762: goto resume_0x02093762;
                        case 0x02093786: goto resume_0x02093786;
                        case 0x02093798: goto resume_0x02093798;
                        case 0x0209379e: goto resume_0x0209379e;
                        case 0x020937aa: goto resume_0x020937aa;
                        case 0x020937ae: goto resume_0x020937ae;
                        case 0x020937cc: goto resume_0x020937cc;
                        case 0x020937d2: goto resume_0x020937d2;
                        case 0x020937de: goto resume_0x020937de;
                        case 0x020937e8: goto resume_0x020937e8;
                        case 0x020937fc: goto resume_0x020937fc;
                    }
                    // The range check covers 0x02093726 up to 0x0209381F (0x02093726 + 250 =
                    // 0x02093820). A target there that matches no label raises a jump error,
                    // tagged with the pop's address 0x0209380a.
                    if (target - 0x02093726u < 250u)
                        throw Recomp.JumpError("FUN_02093724", 0x0209380a, ret);
                    // Targets outside the function are run through IndirectJump. TailJump then
                    // receives the LR value from before that call along with the entry return
                    // address.
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, savedLr, lr);
                }
            }
            // The Thumb state bit (0x20) is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ret & 1u) << 5, 255);
        }
    }
}
