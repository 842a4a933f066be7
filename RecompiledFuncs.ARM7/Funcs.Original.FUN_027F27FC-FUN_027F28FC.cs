/// Recompiled functions
namespace RecompiledFuncs.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM7.Scheduler;
using CPUTiming = LibRecomp.ARM7.CPUTiming;
public static partial class Funcs
{
    public static partial class Original
    {
        // 0x027F27DC ARM
        public static void static_2_027F27DC(RecompContext ctx)
        {
            NoteEntry(0x027f27dcU);
            // When a resume is pending for one of the two return points after a call, control
            // jumps straight to that label. Execution then continues after the call instead of
            // rerunning the block from the top.
            if (HasPendingResume) { if (TakePendingResume(0x027f27e4U)) goto L_027F27E4; if (TakePendingResume(0x027f27f0U)) goto L_027F27F0; }
            // The block's cycle cost is charged before the event check. If that cost brings Cycles
            // up to NextEvent, HandleEvents runs before any register work in this block.
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x027f27dcU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027f27dcU);
        
            // R6 is the only argument given to FUN_027EB898. Its result comes back in R0 and is
            // moved into R1 as the second argument of the next call.
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F27E4U;
            // R14 holds the return address and is also pushed on the active-call stack. If
            // unwinding is under way and TryResumeAt refuses this address, the method returns at
            // once and leaves the rest of the block undone.
            PushActiveCall(0x027F27E4U);
            Funcs.FUN_027EB898(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F27E4U)) return;
L_027F27E4:
            Scheduler.Cycles += 12;
            ctx.R1 = ctx.R0;
            // FUN_027EB86C receives R0 = R5 + R10, which is a base plus the running index, and R1
            // = the value FUN_027EB898 returned for the current R6.
            ctx.R0 = ctx.R5 + ctx.R10;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F27F0U;
            PushActiveCall(0x027F27F0U);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F27F0U)) return;
L_027F27F0:
            Scheduler.Cycles += 12;
            // R10, R6 and R8 each step by one per pass. R8 is the counter that FUN_027F27FC
            // compares against its limit, so every pass of this body uses up one step of that
            // limit before control falls into the check.
            ctx.R10 = ctx.R10 + 1u;
            ctx.R6 = ctx.R6 + 1u;
            ctx.R8 = ctx.R8 + 1u;
            // run into 0x027f27fc
            Funcs.FUN_027F27FC(ctx);
        }

        // 0x027F27FC ARM
        public static void FUN_027F27FC(RecompContext ctx)
        {
            NoteEntry(0x027f27fcU);
            // Keeps the caller's return address with bit 0 cleared. After the stack pop it is
            // compared with the restored R14 to decide whether leaving can be a plain C# return.
            uint __link_f27fc = ctx.R14 & ~1u;
            Scheduler.Cycles += 14;
            NoteBlock(ctx, 0x027f27fcU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027f27fcU);
        
            // Loads the loop limit as a zero-extended halfword from R4+160. It is reread on every
            // check, so a change to that field made by the loop body takes effect on the next
            // comparison.
            ctx.R0 = Halfword(ctx.R4 + 160U);
            // 027f2800 e1580000    cmp    r8, r0
            uint __cmp_a_f27fc = ctx.R8;
            uint __cmp_b_f27fc = ctx.R0;
            uint __cmp_r_f27fc = __cmp_a_f27fc - __cmp_b_f27fc;
            ctx.N = (int)__cmp_r_f27fc < 0;
            ctx.Z = __cmp_r_f27fc == 0u;
            // C is set when R8 >= limit as unsigned values. With R8 = 2 and a limit of 5, C is
            // false and the body runs again; with R8 = 5, C is true and the exit path runs.
            ctx.C = __cmp_a_f27fc >= __cmp_b_f27fc;
            ctx.V = (int)((__cmp_a_f27fc ^ __cmp_b_f27fc) & (__cmp_a_f27fc ^ __cmp_r_f27fc)) < 0;
            // The loop body runs as a nested C# call, and that call falls back into this method to
            // recheck. R14 is saved before the call and handed to TailJump together with this
            // method's own link value.
            if (!ctx.C) { Scheduler.Cycles += 22; uint __taketail_27dc_within_f27fc = ctx.R14; Funcs.static_2_027F27DC(ctx); TailJump(ctx, __taketail_27dc_within_f27fc, __link_f27fc); return; }
            Scheduler.Cycles += 90;
            // R9 + R10 + 12 is stored as a halfword at R7+22. Only the low 16 bits are kept, so
            // 0x1FFF4 + 12 = 0x20000 stores 0.
            ctx.R0 = ctx.R9 + ctx.R10;
            ctx.R0 = ctx.R0 + 12u;
            Write16(ctx.R7 + 22U, (ushort)(ctx.R0));
            // The field is read back rather than reusing R0, so the truncated 16-bit value is the
            // one used. R1 + 28 is then stored at R7+34; a stored 100 gives 128.
            ctx.R1 = Halfword(ctx.R7 + 22U);
            // 027f2810 e3a00050    mov    r0, #80
            ctx.R0 = 80u;
            ctx.R1 = ctx.R1 + 28u;
            Write16(ctx.R7 + 34U, (ushort)(ctx.R1));
            // The constant 80 goes to R7+36. R0 is then set to R7+16, which is the value this path
            // hands back to its caller.
            Write16(ctx.R7 + 36U, (ushort)(ctx.R0));
            ctx.R0 = ctx.R7 + 16u;
            // Pops eight words into R4–R10 and R14 in ascending address order, then raises SP by
            // 32. The frame must already hold these words, because this method never pushes them.
            uint __sp_pop_f27fc_1 = ctx.R13;
            ctx.R4 = Read32(__sp_pop_f27fc_1);
            ctx.R5 = Read32(__sp_pop_f27fc_1 + 4u);
            ctx.R6 = Read32(__sp_pop_f27fc_1 + 8u);
            ctx.R7 = Read32(__sp_pop_f27fc_1 + 12u);
            ctx.R8 = Read32(__sp_pop_f27fc_1 + 16u);
            ctx.R9 = Read32(__sp_pop_f27fc_1 + 20u);
            ctx.R10 = Read32(__sp_pop_f27fc_1 + 24u);
            ctx.R14 = Read32(__sp_pop_f27fc_1 + 28u);
            // SequentialSaving takes off a discount for the eight sequential stack reads.
            // JumpCycles then adds the cost of the return branch, based on its target and Thumb
            // bit.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_pop_f27fc_1, 8);
            ctx.R13 = __sp_pop_f27fc_1 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
            // When the popped address equals the entry link, the CPSR T bit (bit 5) is taken from
            // bit 0 of R14 and the method returns. An odd R14 selects Thumb and an even one ARM.
            if ((ctx.R14 & ~1u) == __link_f27fc) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); return; }
            // A popped address that lands inside this method's own code, past its entry, can't be
            // reached by returning or by dispatch, so it raises JumpError.
            if ((ctx.R14 & ~1u) >= 0x027F27FEU && (ctx.R14 & ~1u) < 0x027F2834U) throw JumpError("FUN_027F27FC", 0x027F2830U, ctx.R14);
            // Any other target is run through IndirectJump. TailJump is then given that target and
            // the entry link, and the T bit is updated from R14 the same way as on a normal
            // return.
            uint __pl = ctx.R14; IndirectJump(ctx, ctx.R14); TailJump(ctx, __pl, __link_f27fc);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
        }

        // 0x027F2808 ARM
        public static void static_2_027F2808(RecompContext ctx)
        {
            NoteEntry(0x027f2808U);
            // Runs the same exit sequence as the no-loop path of FUN_027F27FC, entered directly
            // with no limit check. It charges its 90 cycles at entry.
            uint __link_2808 = ctx.R14 & ~1u;
            Scheduler.Cycles += 90;
            NoteBlock(ctx, 0x027f2808U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027f2808U);
        
            // The incoming R0 is overwritten. The stored value depends only on R9 and R10, plus
            // 12.
            ctx.R0 = ctx.R9 + ctx.R10;
            ctx.R0 = ctx.R0 + 12u;
            Write16(ctx.R7 + 22U, (ushort)(ctx.R0));
            ctx.R1 = Halfword(ctx.R7 + 22U);
            // 027f281c e3a00050    mov    r0, #80
            ctx.R0 = 80u;
            ctx.R1 = ctx.R1 + 28u;
            Write16(ctx.R7 + 34U, (ushort)(ctx.R1));
            Write16(ctx.R7 + 36U, (ushort)(ctx.R0));
            ctx.R0 = ctx.R7 + 16u;
            uint __sp_pop_f2808_1 = ctx.R13;
            ctx.R4 = Read32(__sp_pop_f2808_1);
            ctx.R5 = Read32(__sp_pop_f2808_1 + 4u);
            ctx.R6 = Read32(__sp_pop_f2808_1 + 8u);
            ctx.R7 = Read32(__sp_pop_f2808_1 + 12u);
            ctx.R8 = Read32(__sp_pop_f2808_1 + 16u);
            ctx.R9 = Read32(__sp_pop_f2808_1 + 20u);
            ctx.R10 = Read32(__sp_pop_f2808_1 + 24u);
            ctx.R14 = Read32(__sp_pop_f2808_1 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_pop_f2808_1, 8);
            ctx.R13 = __sp_pop_f2808_1 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
            if ((ctx.R14 & ~1u) == __link_2808) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); return; }
            // The forbidden range starts two bytes past this entry but shares its end with
            // FUN_027F27FC's range, so an address inside that method's loop check is allowed here.
            if ((ctx.R14 & ~1u) >= 0x027F280AU && (ctx.R14 & ~1u) < 0x027F2834U) throw JumpError("static_2_027F2808", 0x027F2830U, ctx.R14);
            uint __pl = ctx.R14; IndirectJump(ctx, ctx.R14); TailJump(ctx, __pl, __link_2808);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
        }

        // 0x027F282C ARM
        public static void static_2_027F282C(RecompContext ctx)
        {
            NoteEntry(0x027f282cU);
            uint __link_282c = ctx.R14 & ~1u;
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 0x027f282cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027f282cU);
        
            // Runs only the eight-register epilogue and leaves R0–R3 untouched, so whatever R0
            // held on entry is the result this path returns.
            uint __sp_pop_f282c_1 = ctx.R13;
            ctx.R4 = Read32(__sp_pop_f282c_1);
            ctx.R5 = Read32(__sp_pop_f282c_1 + 4u);
            ctx.R6 = Read32(__sp_pop_f282c_1 + 8u);
            ctx.R7 = Read32(__sp_pop_f282c_1 + 12u);
            ctx.R8 = Read32(__sp_pop_f282c_1 + 16u);
            ctx.R9 = Read32(__sp_pop_f282c_1 + 20u);
            ctx.R10 = Read32(__sp_pop_f282c_1 + 24u);
            ctx.R14 = Read32(__sp_pop_f282c_1 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_pop_f282c_1, 8);
            ctx.R13 = __sp_pop_f282c_1 + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
            if ((ctx.R14 & ~1u) == __link_282c) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); return; }
            if ((ctx.R14 & ~1u) >= 0x027F282EU && (ctx.R14 & ~1u) < 0x027F2834U) throw JumpError("static_2_027F282C", 0x027F2830U, ctx.R14);
            uint __pl = ctx.R14; IndirectJump(ctx, ctx.R14); TailJump(ctx, __pl, __link_282c);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
        }

        // 0x027F283C ARM
        public static void FUN_027F283C(RecompContext ctx)
        {
            NoteEntry(0x027f283cU);
            uint __link_f283c = ctx.R14 & ~1u;
            // A resume may target any of ten labels, including the return point after each of the
            // six calls, so a suspended call finishes mid-function.
            if (HasPendingResume) { if (TakePendingResume(0x027f2854U)) goto L_027F2854; if (TakePendingResume(0x027f2860U)) goto L_027F2860; if (TakePendingResume(0x027f2874U)) goto L_027F2874; if (TakePendingResume(0x027f2884U)) goto L_027F2884; if (TakePendingResume(0x027f288cU)) goto L_027F288C; if (TakePendingResume(0x027f28a0U)) goto L_027F28A0; if (TakePendingResume(0x027f28b4U)) goto L_027F28B4; if (TakePendingResume(0x027f28c0U)) goto L_027F28C0; if (TakePendingResume(0x027f28ccU)) goto L_027F28CC; if (TakePendingResume(0x027f28ecU)) goto L_027F28EC; }
            Scheduler.Cycles += 34;
            NoteBlock(ctx, 0x027f283cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027f283cU);
        
            // Pushes R4, R5, R6 and R14 as 16 bytes. The pop at L_027F28EC reads them back in the
            // same order.
            uint __sp_push_f283c_1 = ctx.R13 - 16u;
            Write32(__sp_push_f283c_1, ctx.R4);
            Write32(__sp_push_f283c_1 + 4u, ctx.R5);
            Write32(__sp_push_f283c_1 + 8u, ctx.R6);
            Write32(__sp_push_f283c_1 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_push_f283c_1, 4);
            ctx.R13 = __sp_push_f283c_1;
            // R0 and R1 are kept in R6 and R5 because the calls below return their results in R0.
            // Those calls are also handed new R0 and R1 values.
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            uint __cmp_a_f283c_1 = ctx.R2;
            uint __cmp_b_f283c_1 = 0u;
            uint __cmp_r_f283c_1 = __cmp_a_f283c_1 - __cmp_b_f283c_1;
            ctx.N = (int)__cmp_r_f283c_1 < 0;
            ctx.Z = __cmp_r_f283c_1 == 0u;
            ctx.C = __cmp_a_f283c_1 >= __cmp_b_f283c_1;
            ctx.V = (int)((__cmp_a_f283c_1 ^ __cmp_b_f283c_1) & (__cmp_a_f283c_1 ^ __cmp_r_f283c_1)) < 0;
            // When R2 is zero, the FUN_027F20C4 check is skipped entirely. Any nonzero R2 lets
            // that call's result decide whether the function goes on.
            if (ctx.Z) { Scheduler.Cycles += 22; goto L_027F2860; }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F2854U;
            PushActiveCall(0x027F2854U);
            Funcs.FUN_027F20C4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F2854U)) return;
L_027F2854:
            Scheduler.Cycles += 12;
            uint __cmp_a_f283c_2 = ctx.R0;
            uint __cmp_b_f283c_2 = 0u;
            uint __cmp_r_f283c_2 = __cmp_a_f283c_2 - __cmp_b_f283c_2;
            ctx.N = (int)__cmp_r_f283c_2 < 0;
            ctx.Z = __cmp_r_f283c_2 == 0u;
            ctx.C = __cmp_a_f283c_2 >= __cmp_b_f283c_2;
            ctx.V = (int)((__cmp_a_f283c_2 ^ __cmp_b_f283c_2) & (__cmp_a_f283c_2 ^ __cmp_r_f283c_2)) < 0;
            // Z means the check returned 0, so R0 is already 0. The function returns 0 without
            // reaching any of the later calls.
            if (ctx.Z) ctx.R0 = 0u;
            if (ctx.Z) { Scheduler.Cycles += 22; goto L_027F28EC; }
L_027F2860:
            Scheduler.Cycles += 24;
            // R0 is taken through two loads, the word at the fixed address and then the word it
            // points to, and 392 is added. R1 = R5 + 61, for example 75 when R5 is 14.
            ctx.R0 = Word(0x027F28F4U);
            ctx.R1 = ctx.R5 + 61u;
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = ctx.R0 + 392u;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027F2874U;
            PushActiveCall(0x027F2874U);
            Funcs.FUN_037F87C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F2874U)) return;
L_027F2874:
            Scheduler.Cycles += 8;
            // The call's result goes to R4 with N and Z updated. Zero takes the failure path;
            // nonzero goes on to write fields relative to R4.
            uint __movs_f283c = ctx.R0;
            ctx.N = (int)__movs_f283c < 0;
            ctx.Z = __movs_f283c == 0u;
            ctx.R4 = __movs_f283c;
            if (!ctx.Z) { Scheduler.Cycles += 22; goto L_027F288C; }
            Scheduler.Cycles += 8;
            // On a zero result, FUN_027EBBB8 is called with 2. The function then returns R4, which
            // is 0.
            ctx.R0 = 0x00000002U;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F2884U;
            PushActiveCall(0x027F2884U);
            Funcs.FUN_027EBBB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F2884U)) return;
L_027F2884:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22;
            goto L_027F28EC;
L_027F288C:
            Scheduler.Cycles += 36;
            // The word stored at 0x027F28F8 is written at R4+12, truncated to 16 bits.
            // FUN_027F29E8 then receives R4+16 and the entry R0 kept in R6.
            ctx.R2 = Word(0x027F28F8U);
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R4 + 16u;
            Write16(ctx.R4 + 12U, (ushort)(ctx.R2));
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F28A0U;
            PushActiveCall(0x027F28A0U);
            Funcs.FUN_027F29E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F28A0U)) return;
L_027F28A0:
            Scheduler.Cycles += 8;
            uint __cmp_a_f283c_3 = ctx.R5;
            uint __cmp_b_f283c_3 = 0u;
            uint __cmp_r_f283c_3 = __cmp_a_f283c_3 - __cmp_b_f283c_3;
            ctx.N = (int)__cmp_r_f283c_3 < 0;
            ctx.Z = __cmp_r_f283c_3 == 0u;
            ctx.C = __cmp_a_f283c_3 >= __cmp_b_f283c_3;
            ctx.V = (int)((__cmp_a_f283c_3 ^ __cmp_b_f283c_3) & (__cmp_a_f283c_3 ^ __cmp_r_f283c_3)) < 0;
            // When R5 is zero, both FUN_027EB86C calls are skipped and R5 stays 0, so R4+22 later
            // gets 6.
            if (ctx.Z) { Scheduler.Cycles += 22; goto L_027F28CC; }
            Scheduler.Cycles += 12;
            // FUN_027EB86C is called twice: first with R4+66 and 16, then with R4+67 and the low
            // byte of R5.
            ctx.R0 = ctx.R4 + 66u;
            ctx.R1 = 0x00000010U;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F28B4U;
            PushActiveCall(0x027F28B4U);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F28B4U)) return;
L_027F28B4:
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R4 + 67u;
            ctx.R1 = ctx.R5 & 0xFFu;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F28C0U;
            PushActiveCall(0x027F28C0U);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F28C0U)) return;
L_027F28C0:
            Scheduler.Cycles += 12;
            // Shifting left and right by 16 gives R5 = (R5 + 2) & 0xFFFF. For example, R5 = 0xFFFF
            // becomes 1.
            ctx.R0 = ctx.R5 + 2u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
L_027F28CC:
            Scheduler.Cycles += 76;
            // R5 + 6 goes to R4+22, and R4+34 gets that value plus 28. Entering with R5 = 8 gives
            // R5 = 10, then 16 and 44; 0xB0 goes to R4+36.
            ctx.R0 = ctx.R5 + 6u;
            Write16(ctx.R4 + 22U, (ushort)(ctx.R0));
            ctx.R1 = Halfword(ctx.R4 + 22U);
            ctx.R0 = 0x000000B0U;
            ctx.R1 = ctx.R1 + 28u;
            Write16(ctx.R4 + 34U, (ushort)(ctx.R1));
            Write16(ctx.R4 + 36U, (ushort)(ctx.R0));
            ctx.R0 = ctx.R4 + 16u;
L_027F28EC:
            while (true) {
            Scheduler.Cycles += 10;
            uint __sp_pop_f283c_1 = ctx.R13;
            ctx.R4 = Read32(__sp_pop_f283c_1);
            ctx.R5 = Read32(__sp_pop_f283c_1 + 4u);
            ctx.R6 = Read32(__sp_pop_f283c_1 + 8u);
            ctx.R14 = Read32(__sp_pop_f283c_1 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_pop_f283c_1, 4);
            ctx.R13 = __sp_pop_f283c_1 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
            if ((ctx.R14 & ~1u) == __link_f283c) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); return; }
            // Labels 0x027F2860, 0x027F288C and 0x027F28CC are re-entered directly. The exit label
            // itself uses continue, which pops one more frame.
            if ((ctx.R14 & ~1u) == 0x027F2860U) goto L_027F2860;
            if ((ctx.R14 & ~1u) == 0x027F288CU) goto L_027F288C;
            if ((ctx.R14 & ~1u) == 0x027F28CCU) goto L_027F28CC;
            if ((ctx.R14 & ~1u) == 0x027F28ECU) continue;
            // Any other address inside the method that isn't a known label can't be jumped to, so
            // it raises JumpError.
            if ((ctx.R14 & ~1u) >= 0x027F283EU && (ctx.R14 & ~1u) < 0x027F28F4U) throw JumpError("FUN_027F283C", 0x027F28F0U, ctx.R14);
            uint __pl = ctx.R14; IndirectJump(ctx, ctx.R14); TailJump(ctx, __pl, __link_f283c);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            return;
            }
        }

        // 0x027F28FC ARM
        public static void FUN_027F28FC(RecompContext ctx)
        {
            NoteEntry(0x027f28fcU);
            uint __link_f28fc = ctx.R14 & ~1u;
            // Seven resume labels are checked, covering the return point after each of the five
            // calls.
            if (HasPendingResume) { if (TakePendingResume(0x027f2914U)) goto L_027F2914; if (TakePendingResume(0x027f2920U)) goto L_027F2920; if (TakePendingResume(0x027f2934U)) goto L_027F2934; if (TakePendingResume(0x027f2944U)) goto L_027F2944; if (TakePendingResume(0x027f294cU)) goto L_027F294C; if (TakePendingResume(0x027f2960U)) goto L_027F2960; if (TakePendingResume(0x027f2980U)) goto L_027F2980; }
            Scheduler.Cycles += 34;
            NoteBlock(ctx, 0x027f28fcU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027f28fcU);
        
            uint __sp_push_f28fc_1 = ctx.R13 - 16u;
            Write32(__sp_push_f28fc_1, ctx.R4);
            Write32(__sp_push_f28fc_1 + 4u, ctx.R5);
            Write32(__sp_push_f28fc_1 + 8u, ctx.R6);
            Write32(__sp_push_f28fc_1 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_push_f28fc_1, 4);
            ctx.R13 = __sp_push_f28fc_1;
            // The entry R0 is kept in R6 and becomes the second argument of FUN_027F29E8. The
            // entry R1 is kept in R5 and is later stored at R4+60.
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            uint __cmp_a_f28fc_1 = ctx.R2;
            uint __cmp_b_f28fc_1 = 0u;
            uint __cmp_r_f28fc_1 = __cmp_a_f28fc_1 - __cmp_b_f28fc_1;
            ctx.N = (int)__cmp_r_f28fc_1 < 0;
            ctx.Z = __cmp_r_f28fc_1 == 0u;
            ctx.C = __cmp_a_f28fc_1 >= __cmp_b_f28fc_1;
            ctx.V = (int)((__cmp_a_f28fc_1 ^ __cmp_b_f28fc_1) & (__cmp_a_f28fc_1 ^ __cmp_r_f28fc_1)) < 0;
            // When R2 is zero, the FUN_027F20C4 check is skipped, as in FUN_027F283C.
            if (ctx.Z) { Scheduler.Cycles += 22; goto L_027F2920; }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F2914U;
            PushActiveCall(0x027F2914U);
            Funcs.FUN_027F20C4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F2914U)) return;
L_027F2914:
            Scheduler.Cycles += 12;
            uint __cmp_a_f28fc_2 = ctx.R0;
            uint __cmp_b_f28fc_2 = 0u;
            uint __cmp_r_f28fc_2 = __cmp_a_f28fc_2 - __cmp_b_f28fc_2;
            ctx.N = (int)__cmp_r_f28fc_2 < 0;
            ctx.Z = __cmp_r_f28fc_2 == 0u;
            ctx.C = __cmp_a_f28fc_2 >= __cmp_b_f28fc_2;
            ctx.V = (int)((__cmp_a_f28fc_2 ^ __cmp_b_f28fc_2) & (__cmp_a_f28fc_2 ^ __cmp_r_f28fc_2)) < 0;
            if (ctx.Z) ctx.R0 = 0u;
            // Setting R0 to 0 leaves it unchanged, because Z already means R0 was 0. The function
            // returns 0 without the later calls.
            if (ctx.Z) { Scheduler.Cycles += 22; goto L_027F2980; }
L_027F2920:
            Scheduler.Cycles += 24;
            // Uses the same double indirection plus 392 as FUN_027F283C, but R1 is the fixed value
            // 0x36 instead of a value derived from R5.
            ctx.R0 = Word(0x027F2988U);
            ctx.R1 = 0x00000036U;
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = ctx.R0 + 392u;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027F2934U;
            PushActiveCall(0x027F2934U);
            Funcs.FUN_037F87C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F2934U)) return;
L_027F2934:
            Scheduler.Cycles += 8;
            uint __movs_f28fc = ctx.R0;
            ctx.N = (int)__movs_f28fc < 0;
            ctx.Z = __movs_f28fc == 0u;
            ctx.R4 = __movs_f28fc;
            // A nonzero R4 goes on to initialise fields. Zero calls FUN_027EBBB8 with 2 and
            // returns 0.
            if (!ctx.Z) { Scheduler.Cycles += 22; goto L_027F294C; }
            Scheduler.Cycles += 8;
            ctx.R0 = 0x00000002U;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F2944U;
            PushActiveCall(0x027F2944U);
            Funcs.FUN_027EBBB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F2944U)) return;
L_027F2944:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22;
            goto L_027F2980;
L_027F294C:
            Scheduler.Cycles += 36;
            // The full word from 0x027F298C is loaded into R0 and stored truncated to a halfword
            // at R4+12. Only then is R0 replaced with R4+16 for the call.
            ctx.R0 = Word(0x027F298CU);
            ctx.R1 = ctx.R6;
            Write16(ctx.R4 + 12U, (ushort)(ctx.R0));
            ctx.R0 = ctx.R4 + 16u;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F2960U;
            PushActiveCall(0x027F2960U);
            Funcs.FUN_027F29E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F2960U)) return;
L_027F2960:
            Scheduler.Cycles += 88;
            // The low 16 bits of the entry R1 go to R4+60. R4+22 is always 2, so R4+34 is always
            // 30, and R4+36 gets 0xC0.
            Write16(ctx.R4 + 60U, (ushort)(ctx.R5));
            ctx.R0 = 0x00000002U;
            Write16(ctx.R4 + 22U, (ushort)(ctx.R0));
            ctx.R0 = ctx.R0 + 28u;
            Write16(ctx.R4 + 34U, (ushort)(ctx.R0));
            ctx.R0 = 0x000000C0U;
            Write16(ctx.R4 + 36U, (ushort)(ctx.R0));
            // R4+16 is the success result, the same offset that FUN_027F283C returns.
            ctx.R0 = ctx.R4 + 16u;
L_027F2980:
            while (true) {
            Scheduler.Cycles += 10;
            uint __sp_pop_f28fc_1 = ctx.R13;
            ctx.R4 = Read32(__sp_pop_f28fc_1);
            ctx.R5 = Read32(__sp_pop_f28fc_1 + 4u);
            ctx.R6 = Read32(__sp_pop_f28fc_1 + 8u);
            ctx.R14 = Read32(__sp_pop_f28fc_1 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_pop_f28fc_1, 4);
            ctx.R13 = __sp_pop_f28fc_1 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0u);
            if ((ctx.R14 & ~1u) == __link_f28fc) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); return; }
            // Popped addresses equal to the two re-entry labels resume inside this method. The
            // exit label pops another frame.
            if ((ctx.R14 & ~1u) == 0x027F2920U) goto L_027F2920;
            if ((ctx.R14 & ~1u) == 0x027F294CU) goto L_027F294C;
            if ((ctx.R14 & ~1u) == 0x027F2980U) continue;
            // Any other address within this method's range raises JumpError; addresses outside it
            // are dispatched indirectly.
            if ((ctx.R14 & ~1u) >= 0x027F28FEU && (ctx.R14 & ~1u) < 0x027F2988U) throw JumpError("FUN_027F28FC", 0x027F2984U, ctx.R14);
            uint __pl = ctx.R14; IndirectJump(ctx, ctx.R14); TailJump(ctx, __pl, __link_f28fc);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            return;
            }
        }
    } // class Original
} // class Funcs
