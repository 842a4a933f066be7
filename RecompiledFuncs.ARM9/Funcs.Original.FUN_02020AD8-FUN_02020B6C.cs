/*
 * Two Thumb routines run as C# methods over a shared RecompContext register file, emulated memory
 * and the scheduler's cycle counter. FUN_02020AD8 saves its two arguments in a stack frame. When
 * the second argument is zero, it calls FUN_020209F0 and returns. Otherwise, while that argument
 * is signed-less than the halfword at offset 0xC of the first, it chains calls to FUN_0201AF00 and
 * calls each nonzero result's word at +0xC as a function; it then calls FUN_0201B544, possibly
 * FUN_02020BE8, then FUN_0201B514 and FUN_02020BC0. FUN_02020B6C returns that halfword minus one.
 * After each call, if Recomp.IsUnwinding is set, TryResumeAt decides whether execution continues
 * at the label after the call or the method returns at once.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R0 holds a structure pointer that is read at offsets 0 and 0xC, and R1 holds a value
        /// compared signed against the halfword at R0+0xC. On return, R0 holds whatever the last
        /// call left there.
        /// </summary>
        public static void FUN_02020AD8(RecompContext ctx) {
            Recomp.NoteEntry(0x02020AD8u);
            // This is the caller's return address with the Thumb bit cleared. Each epilogue
            // compares the popped address against it to tell a plain return from a jump elsewhere.
            uint ret = ctx.R14 & ~1u;
            // When a resume is pending for one of these call-return or loop addresses, control
            // jumps straight to its label and skips the prologue and stack setup, which already
            // ran before the unwind.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02020AECu)) goto resume_0x02020AEC;
                if (Recomp.TakePendingResume(0x02020AF0u)) goto resume_0x02020AF0;
                if (Recomp.TakePendingResume(0x02020AF8u)) goto resume_0x02020AF8;
                if (Recomp.TakePendingResume(0x02020B02u)) goto resume_0x02020B02;
                if (Recomp.TakePendingResume(0x02020B0Au)) goto resume_0x02020B0A;
                if (Recomp.TakePendingResume(0x02020B0Eu)) goto resume_0x02020B0E;
                if (Recomp.TakePendingResume(0x02020B20u)) goto resume_0x02020B20;
                if (Recomp.TakePendingResume(0x02020B22u)) goto resume_0x02020B22;
                if (Recomp.TakePendingResume(0x02020B2Au)) goto resume_0x02020B2A;
                if (Recomp.TakePendingResume(0x02020B2Eu)) goto resume_0x02020B2E;
                if (Recomp.TakePendingResume(0x02020B38u)) goto resume_0x02020B38;
                if (Recomp.TakePendingResume(0x02020B42u)) goto resume_0x02020B42;
                if (Recomp.TakePendingResume(0x02020B4Cu)) goto resume_0x02020B4C;
                if (Recomp.TakePendingResume(0x02020B54u)) goto resume_0x02020B54;
                if (Recomp.TakePendingResume(0x02020B60u)) goto resume_0x02020B60;
                if (Recomp.TakePendingResume(0x02020B66u)) goto resume_0x02020B66;
            }
            // Fetch cycles are charged before the block runs. If the counter has reached the next
            // scheduled event, events are handled first, and this happens again at each NoteBlock
            // point.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020AC0, 4, true) + CPUTiming.FetchCycles(0x02020AE0, 4, true);
            Recomp.NoteBlock(ctx, 0x02020AD8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02020AD8);
            // This is push {r3-r7, lr}: six words are stored upward from sp-0x18, and a
            // sequential-access adjustment for the burst is subtracted from the cycle count.
            uint sp05 = ctx.R13;
            uint ea05 = sp05 - 0x18;
            Memory.Write32(ea05, ctx.R3);
            Memory.Write32(ea05 + 0x4, ctx.R4);
            Memory.Write32(ea05 + 0x8, ctx.R5);
            Memory.Write32(ea05 + 0xC, ctx.R6);
            Memory.Write32(ea05 + 0x10, ctx.R7);
            Memory.Write32(ea05 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea05, 6, true);
            ctx.R13 = sp05 - 0x18;
            // This is sub sp,#8. R0 goes to [sp] and R1 to [sp+4], because calls clobber both
            // registers and later blocks reread them. The saved r3-r7 and lr now sit at [sp+8] to
            // [sp+0x1C].
            ctx.R13 = ctx.R13 - 8;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            // R5 is the cursor passed to FUN_0201AF00 and R7 records whether any function pointer
            // was called. Both must start at zero for the loop and for the final FUN_02020BE8
            // test.
            ctx.R5 = 0x00000000;
            ctx.R7 = 0x00000000;
            {
                // This is cmp r1,#0, with flags computed as for a subtraction. Only Z decides the
                // branch.
                uint a01 = ctx.R1, b01 = 0x00000000, r01 = a01 - b01;
                ctx.N = (int)r01 < 0;
                ctx.Z = r01 == 0;
                ctx.C = a01 >= b01;
                ctx.V = (int)((a01 ^ b01) & (a01 ^ r01)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020AF0, true);
                goto resume_0x02020AF0;
            }
            // When R1 is zero, FUN_020209F0 is called with R0 unchanged and the method then
            // returns. LR is set to 0x02020AED, which is the resume address with bit 0 set to mark
            // Thumb.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020AE0, 2, true) + CPUTiming.JumpCycles(0x020209F0, true);
            ctx.R14 = 0x02020AED;
            Recomp.PushActiveCall(0x02020AEC);
            Funcs.FUN_020209F0(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding and this frame is not the resume target, the method returns
            // immediately and leaves its stack frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020AEC)) return;
resume_0x02020AEC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020AE0, 2, true);
            // The 8 bytes holding the saved R0/R1 are dropped first, so the pop reads r3-r7 and
            // the return address from the right slots.
            ctx.R13 = ctx.R13 + 8;
            uint ea06 = ctx.R13, ea06a = ea06;
            ctx.R3 = Memory.Read32(ea06a);
            ctx.R4 = Memory.Read32(ea06a + 0x4);
            ctx.R5 = Memory.Read32(ea06a + 0x8);
            ctx.R6 = Memory.Read32(ea06a + 0xC);
            ctx.R7 = Memory.Read32(ea06a + 0x10);
            uint t06 = Memory.Read32(ea06a + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea06a, 6, false);
            ctx.R13 = ea06 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(t06, (t06 & 1) != 0);
            // A popped address equal to ret is an ordinary return. A popped address that matches a
            // label in this method continues at that label.
            if ((t06 & ~1u) != ret) {
                switch (t06 & ~1u) {
                    case 0x02020AF0u: goto resume_0x02020AF0;
                    case 0x02020AF8u: goto resume_0x02020AF8;
                    case 0x02020B0Eu: goto resume_0x02020B0E;
                    case 0x02020B20u: goto resume_0x02020B20;
                    case 0x02020B22u: goto resume_0x02020B22;
                    case 0x02020B2Eu: goto resume_0x02020B2E;
                    case 0x02020B42u: goto resume_0x02020B42;
                    case 0x02020B54u: goto resume_0x02020B54;
                    default: {
                        // This is an unsigned range check. For example, 0x02020B10 - 0x02020ADA =
                        // 0x36, which is below 0x90, so the address lies inside this routine
                        // without a label and an error is thrown. An address below 0x02020ADA
                        // wraps to a huge value and goes to IndirectJump and then TailJump.
                        if ((t06 & ~1u) - 0x02020ADAu < 0x90) throw Recomp.JumpError("FUN_02020AD8", 0x02020AEEu, t06);
                        var t07 = ctx.R14;
                        Recomp.IndirectJump(ctx, t06);
                        Recomp.TailJump(ctx, t07, ret);
                        break;
                    }
                }
            }
            // Bit 0 of the popped address sets CPSR bit 5, the Thumb state flag. A value of 1
            // stays in Thumb and a value of 0 switches to ARM.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t06 & 1) << 5), 0xFF);
            return;
resume_0x02020AF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020AE0, 4, true);
            // The saved R1 is compared signed against the halfword at arg0+0xC. When R1 is greater
            // than or equal to it (N==V), the loop is skipped. For example, R1=5 and halfword=3
            // give 5-3=2 with N=0 and V=0, so the branch is taken.
            ctx.R1 = Loads.Halfword(ctx.R0 + 0xC);
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            {
                uint a07 = ctx.R0, b07 = ctx.R1, r07 = a07 - b07;
                ctx.N = (int)r07 < 0;
                ctx.Z = r07 == 0;
                ctx.C = a07 >= b07;
                ctx.V = (int)((a07 ^ b07) & (a07 ^ r07)) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020B42, true);
                goto resume_0x02020B42;
            }
resume_0x02020AF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020AE0, 4, true) + CPUTiming.FetchCycles(0x02020B00, 1, true);
            Recomp.NoteBlock(ctx, 0x02020AF8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02020AF8);
            // The outer loop begins by calling FUN_0201AF00(arg0+4, 0).
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 0x00000000;
            uint a08 = ctx.R0, b08 = 0x00000004, r08 = a08 + b08;
            ctx.N = (int)r08 < 0;
            ctx.Z = r08 == 0;
            ctx.C = r08 < a08;
            ctx.V = (int)((a08 ^ r08) & (b08 ^ r08)) < 0;
            ctx.R0 = r08;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AF00, true);
            ctx.R14 = 0x02020B03;
            Recomp.PushActiveCall(0x02020B02);
            Funcs.FUN_0201AF00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020B02)) return;
resume_0x02020B02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B00, 4, true);
            ctx.R1 = ctx.R5;
            // This is adds r4,r0,#0, which copies the first result into R4; adding zero always
            // clears C and V. The second call is FUN_0201AF00(R4, R5). R5 is zero here on every
            // pass, because the inner loop exits only when R5 becomes zero.
            uint a09 = ctx.R0, b09 = 0x00000000, r09 = a09 + b09;
            ctx.N = (int)r09 < 0;
            ctx.Z = r09 == 0;
            ctx.C = r09 < a09;
            ctx.V = (int)((a09 ^ r09) & (b09 ^ r09)) < 0;
            ctx.R4 = r09;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AF00, true);
            ctx.R14 = 0x02020B0B;
            Recomp.PushActiveCall(0x02020B0A);
            Funcs.FUN_0201AF00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020B0A)) return;
resume_0x02020B0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B00, 2, true);
            // The result becomes the inner-loop cursor R5. A zero result skips straight to
            // FUN_0201AEB4.
            uint re0B = ctx.R0;
            ctx.Z = re0B == 0;
            ctx.R5 = re0B;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020B2E, true);
                goto resume_0x02020B2E;
            }
resume_0x02020B0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B00, 3, true);
            Recomp.NoteBlock(ctx, 0x02020B0E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02020B0E);
            // The word at R5+0xC is treated as a code address. When it is zero, the call is
            // skipped but the chain still advances.
            ctx.R6 = Loads.Word(ctx.R5 + 0xC);
            uint re0C = ctx.R6;
            ctx.Z = re0C == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020B22, true);
                goto resume_0x02020B22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B00, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = Loads.Word(ctx.R5 + 0x8);
            ctx.R2 = Loads.Word(ctx.R5 + 0x10);
            ctx.R3 = Loads.Word(ctx.R5 + 0x14);
            // The call receives R0=R5+0x20, R1=[R5+8], R2=[R5+0x10] and R3=[R5+0x14]. It is
            // dispatched through LookupFunc with a Thumb-marked return address, and no active call
            // is pushed for it.
            uint a0E = ctx.R0, b0E = 0x00000020, r0E = a0E + b0E;
            ctx.N = (int)r0E < 0;
            ctx.Z = r0E == 0;
            ctx.C = r0E < a0E;
            ctx.V = (int)((a0E ^ r0E) & (b0E ^ r0E)) < 0;
            ctx.R0 = r0E;
            var t08 = ctx.R6;
            ctx.R14 = 0x02020B21;
            Scheduler.Cycles += CPUTiming.JumpCycles(t08, (t08 & 1) != 0);
            ctx.R14 = 0x02020B21;
            Recomp.LookupFunc(t08)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020B20)) return;
resume_0x02020B20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B20, 1, true);
            // R7 is set to 1 once any pointer has been called. This flag later decides whether
            // FUN_02020BE8 runs.
            ctx.R7 = 0x00000001;
resume_0x02020B22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B20, 4, true);
            // FUN_0201AF00(R4, R5) returns the next cursor. A nonzero result repeats the inner
            // loop with that value.
            ctx.R0 = ctx.R4;
            uint a0A = ctx.R5, b0A = 0x00000000, r0A = a0A + b0A;
            ctx.N = (int)r0A < 0;
            ctx.Z = r0A == 0;
            ctx.C = r0A < a0A;
            ctx.V = (int)((a0A ^ r0A) & (b0A ^ r0A)) < 0;
            ctx.R1 = r0A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AF00, true);
            ctx.R14 = 0x02020B2B;
            Recomp.PushActiveCall(0x02020B2A);
            Funcs.FUN_0201AF00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020B2A)) return;
resume_0x02020B2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B20, 2, true);
            uint re0D = ctx.R0;
            ctx.Z = re0D == 0;
            ctx.R5 = re0D;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020B0E, true);
                goto resume_0x02020B0E;
            }
resume_0x02020B2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B20, 5, true);
            // After the chain ends, FUN_0201AEB4(arg0+4, R4) is called, passing the first value
            // FUN_0201AF00 returned in this pass.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = ctx.R4;
            uint a0B = ctx.R0, b0B = 0x00000004, r0B = a0B + b0B;
            ctx.N = (int)r0B < 0;
            ctx.Z = r0B == 0;
            ctx.C = r0B < a0B;
            ctx.V = (int)((a0B ^ r0B) & (b0B ^ r0B)) < 0;
            ctx.R0 = r0B;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEB4, true);
            ctx.R14 = 0x02020B39;
            Recomp.PushActiveCall(0x02020B38);
            Funcs.FUN_0201AEB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020B38)) return;
resume_0x02020B38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B20, 4, true) + CPUTiming.FetchCycles(0x02020B40, 1, true);
            // The bound test is repeated. For example, saved R1=2 and halfword=3 give -1 with N=1
            // and V=0, so N!=V and another outer pass starts at 0x02020AF8.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Halfword(ctx.R0 + 0xC);
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            {
                uint a0C = ctx.R0, b0C = ctx.R1, r0C = a0C - b0C;
                ctx.N = (int)r0C < 0;
                ctx.Z = r0C == 0;
                ctx.C = a0C >= b0C;
                ctx.V = (int)((a0C ^ b0C) & (a0C ^ r0C)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020AF8, true);
                goto resume_0x02020AF8;
            }
resume_0x02020B42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B40, 5, true);
            // FUN_0201B544 is called with the word stored at arg0 and the saved R1. This is also
            // where the early exit from the first bound test lands.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R13 + 0x4);
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B544, true);
            ctx.R14 = 0x02020B4D;
            Recomp.PushActiveCall(0x02020B4C);
            Funcs.FUN_0201B544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020B4C)) return;
resume_0x02020B4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B40, 2, true);
            {
                // When R7 is nonzero, FUN_02020BE8 is called with R0 as FUN_0201B544 left it. When
                // R7 is zero, the call is skipped with only the branch cost charged.
                uint a0D = ctx.R7, b0D = 0x00000000, r0D = a0D - b0D;
                ctx.N = (int)r0D < 0;
                ctx.Z = r0D == 0;
                ctx.C = a0D >= b0D;
                ctx.V = (int)((a0D ^ b0D) & (a0D ^ r0D)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020B54, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B40, 2, true) + CPUTiming.JumpCycles(0x02020BE8, true);
                ctx.R14 = 0x02020B55;
                Recomp.PushActiveCall(0x02020B54);
                Funcs.FUN_02020BE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020B54)) return;
            }
resume_0x02020B54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B40, 6, true);
            // FUN_0201B514 is called with the word at arg0 and the halfword at arg0+0xC.
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Halfword(ctx.R1 + 0xC);
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B514, true);
            ctx.R14 = 0x02020B61;
            Recomp.PushActiveCall(0x02020B60);
            Funcs.FUN_0201B514(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020B60)) return;
resume_0x02020B60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B60, 3, true);
            // FUN_02020BC0(arg0) is called last. The epilogue that follows matches the
            // early-return path.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020BC0, true);
            ctx.R14 = 0x02020B67;
            Recomp.PushActiveCall(0x02020B66);
            Funcs.FUN_02020BC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020B66)) return;
resume_0x02020B66:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020B60, 2, true);
            ctx.R13 = ctx.R13 + 8;
            uint ea0E = ctx.R13, ea0Ea = ea0E;
            ctx.R3 = Memory.Read32(ea0Ea);
            ctx.R4 = Memory.Read32(ea0Ea + 0x4);
            ctx.R5 = Memory.Read32(ea0Ea + 0x8);
            ctx.R6 = Memory.Read32(ea0Ea + 0xC);
            ctx.R7 = Memory.Read32(ea0Ea + 0x10);
            uint t0E = Memory.Read32(ea0Ea + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0Ea, 6, false);
            ctx.R13 = ea0E + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(t0E, (t0E & 1) != 0);
            if ((t0E & ~1u) != ret) {
                switch (t0E & ~1u) {
                    case 0x02020AF0u: goto resume_0x02020AF0;
                    case 0x02020AF8u: goto resume_0x02020AF8;
                    case 0x02020B0Eu: goto resume_0x02020B0E;
                    case 0x02020B20u: goto resume_0x02020B20;
                    case 0x02020B22u: goto resume_0x02020B22;
                    case 0x02020B2Eu: goto resume_0x02020B2E;
                    case 0x02020B42u: goto resume_0x02020B42;
                    case 0x02020B54u: goto resume_0x02020B54;
                    default: {
                        // This uses the same in-routine range check as the earlier epilogue, with
                        // this pop's own fault address.
                        if ((t0E & ~1u) - 0x02020ADAu < 0x90) throw Recomp.JumpError("FUN_02020AD8", 0x02020B68u, t0E);
                        var t0F = ctx.R14;
                        Recomp.IndirectJump(ctx, t0E);
                        Recomp.TailJump(ctx, t0F, ret);
                        break;
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t0E & 1) << 5), 0xFF);
        }
        public static void FUN_02020B6C(RecompContext ctx) {
            // This is a leaf routine: it uses no stack and makes no calls, so it has no resume
            // labels.
            Recomp.NoteEntry(0x02020B6Cu);
            uint ret = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020B60, 3, true);
            Recomp.NoteBlock(ctx, 0x02020B6C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02020B6C);
            // R0 becomes the halfword at R0+0xC minus one, and the flags are set as for a
            // subtraction. For example, 0 gives 0xFFFFFFFF with N=1, Z=0 and C=0, while 1 gives 0
            // with Z=1 and C=1.
            ctx.R0 = Loads.Halfword(ctx.R0 + 0xC);
            uint a10 = ctx.R0, b10 = 0x00000001, r10 = a10 - b10;
            ctx.N = (int)r10 < 0;
            ctx.Z = r10 == 0;
            ctx.C = a10 >= b10;
            ctx.V = (int)((a10 ^ b10) & (a10 ^ r10)) < 0;
            ctx.R0 = r10;
            uint t13 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t13, (t13 & 1) != 0);
            if ((t13 & ~1u) != ret) {
                // Return targets from 0x02020B6E to 0x02020B71 lie inside this routine and raise
                // an error. Other targets that differ from ret go through IndirectJump and then
                // TailJump.
                if ((t13 & ~1u) - 0x02020B6Eu < 0x04) throw Recomp.JumpError("FUN_02020B6C", 0x02020B70u, t13);
                var t14 = ctx.R14;
                Recomp.IndirectJump(ctx, t13);
                Recomp.TailJump(ctx, t14, ret);
            }
            // The Thumb state is taken from bit 0 of LR, as in bx lr.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
