/*
 * Runs one recompiled ARM9 routine against the shared RecompContext registers, flags and emulated
 * memory, and charges cycles to Scheduler as it goes. It saves R3–R7 and the return address and
 * reserves a 40-byte frame. It then makes a fixed series of calls into other Funcs routines,
 * passing arguments in R0–R3 and keeping values across calls in R4–R7. The result of FUN_02032D04
 * picks one of four paths, two of which poll a halfword in memory until it becomes nonzero, before
 * a common tail and the epilogue, which sets R0 to 0. Every call site has a resume label, so the
 * pending-resume tests at entry and the unwinding checks after each call let execution re-enter
 * partway through.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all inputs from ctx and leaves all outputs in it. On entry R0 holds the value that
        /// is copied into R4 and stored in the frame, and R13 is the stack pointer into emulated
        /// memory.
        /// </summary>
        public static void FUN_02037434(RecompContext ctx)
        {
            // Records entry at this routine's address. The same value is used for the first
            // NoteBlock and HandleEvents check below.
            Recomp.NoteEntry(33780788U);
            // Holds the entry return address with bit 0 cleared. The epilogue compares the popped
            // return address against it to choose between a plain return and a redirected jump.
            uint target = ctx.R14 & 4294967294U;
            // When a resume is pending, each TakePendingResume test matches one call-return site
            // and jumps to the label just after that call, skipping the prologue and every earlier
            // step. Each tested value is the R14 set before that call with bit 0 cleared; for
            // example, 33780799 becomes 33780798 for L0.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33780798U)) goto L0;
                if (Recomp.TakePendingResume(33780814U)) goto L1;
                if (Recomp.TakePendingResume(33780820U)) goto L2;
                if (Recomp.TakePendingResume(33780834U)) goto L3;
                if (Recomp.TakePendingResume(33780842U)) goto L4;
                if (Recomp.TakePendingResume(33780852U)) goto L5;
                if (Recomp.TakePendingResume(33780862U)) goto L6;
                if (Recomp.TakePendingResume(33780872U)) goto L7;
                if (Recomp.TakePendingResume(33780876U)) goto L8;
                if (Recomp.TakePendingResume(33780886U)) goto L9;
                if (Recomp.TakePendingResume(33780896U)) goto L10;
                if (Recomp.TakePendingResume(33780910U)) goto L11;
                if (Recomp.TakePendingResume(33780918U)) goto L12;
                if (Recomp.TakePendingResume(33780920U)) goto L13;
                if (Recomp.TakePendingResume(33780928U)) goto L14;
                if (Recomp.TakePendingResume(33780932U)) goto L15;
                if (Recomp.TakePendingResume(33780936U)) goto L16;
                if (Recomp.TakePendingResume(33780940U)) goto L17;
                if (Recomp.TakePendingResume(33780948U)) goto L18;
                if (Recomp.TakePendingResume(33780952U)) goto L19;
                if (Recomp.TakePendingResume(33780958U)) goto L20;
                if (Recomp.TakePendingResume(33780966U)) goto L21;
                if (Recomp.TakePendingResume(33780976U)) goto L22;
                if (Recomp.TakePendingResume(33780986U)) goto L23;
                if (Recomp.TakePendingResume(33780992U)) goto L24;
                if (Recomp.TakePendingResume(33780998U)) goto L25;
                if (Recomp.TakePendingResume(33781004U)) goto L26;
                if (Recomp.TakePendingResume(33781010U)) goto L27;
                if (Recomp.TakePendingResume(33781016U)) goto L28;
                if (Recomp.TakePendingResume(33781022U)) goto L29;
            }
            // Charges fetch cycles for the prologue instructions, then lets pending scheduler
            // events run once the count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33780768U, 5, true);
            Recomp.NoteBlock(ctx, 33780788U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33780788U);
            // Pushes R3–R7 and R14 as six words laid out upward from SP−24, so the saved return
            // address sits at SP−4. The epilogue reads them back in the same order.
            uint ptr36 = ctx.R13;
            uint ptr37 = ptr36 - 24U;
            Memory.Write32(ptr37, ctx.R3);
            Memory.Write32(ptr37 + 4U, ctx.R4);
            Memory.Write32(ptr37 + 8U, ctx.R5);
            Memory.Write32(ptr37 + 12U, ctx.R6);
            Memory.Write32(ptr37 + 16U, ctx.R7);
            Memory.Write32(ptr37 + 20U, ctx.R14);
            // Subtracts from the cycle count the saving that SequentialSaving reports for six
            // consecutive word accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr37, 6, true);
            // SP drops 24 for the saved registers and a further 40 for a local frame: words at
            // SP+0 through SP+12, and a buffer at SP+16 whose address is passed to several calls.
            ctx.R13 = ptr36 - 24U;
            ctx.R13 = ctx.R13 - 40U;
            // R4 = R0 + 0 is a flag-setting copy. N and Z follow the value, and with a zero
            // operand C and V always come out false. The same pattern recurs below for other
            // register copies.
            uint left38 = ctx.R0;
            uint right39 = 0U;
            uint sum40 = left38 + right39;
            ctx.N = (int)sum40 < 0;
            ctx.Z = sum40 == 0U;
            ctx.C = sum40 < left38;
            ctx.V = (int)((left38 ^ sum40) & (right39 ^ sum40)) < 0;
            ctx.R4 = sum40;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084U, true);
            // The return address is the call site plus one, and bit 0 set marks Thumb state. The
            // epilogue masks that bit off again before comparing addresses.
            ctx.R14 = 33780799U;
            // Every direct call is bracketed the same way. PushActiveCall records the site, and
            // after the call returns, if an unwind is in progress and TryResumeAt does not claim
            // this site, the routine returns at once without running the rest.
            Recomp.PushActiveCall(33780798U);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780798U)) return;
        L0:;
            // Stores the call's result at SP+8 and SP+0, and R4 (set to the entry R0 before the
            // call) at SP+12 and SP+4. R6 keeps SP as the base of these four words, which is
            // passed to FUN_02032CE4 and FUN_02032D04.
            Scheduler.Cycles += CPUTiming.FetchCycles(33780768U, 1, true) + CPUTiming.FetchCycles(33780800U, 7, true);
            Memory.Write32(ctx.R13 + 8U, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            // Passes the address of the SP+16 buffer. The same address goes to FUN_0202E420,
            // FUN_020339F4 and finally FUN_02023118.
            ctx.R0 = ctx.R13 + 16U;
            Memory.Write32(ctx.R13 + 12U, ctx.R4);
            ctx.R6 = ctx.R13;
            Memory.Write32(ctx.R13 + 4U, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33765848U, true);
            ctx.R14 = 33780815U;
            Recomp.PushActiveCall(33780814U);
            Funcs.FUN_020339D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780814U)) return;
        L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780800U, 3, true);
            // Sets R0 = 2 for FUN_0205E780. The tail calls the same routine again with R0 = 1.
            uint right41 = 2U;
            ctx.N = (int)right41 < 0;
            ctx.Z = right41 == 0U;
            ctx.R0 = right41;
            Scheduler.Cycles += CPUTiming.JumpCycles(33941376U, true);
            ctx.R14 = 33780821U;
            Recomp.PushActiveCall(33780820U);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780820U)) return;
        L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780800U, 6, true) + CPUTiming.FetchCycles(33780832U, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33781028U);
            // R4 becomes 3175, overwriting the entry value, which is already saved in the frame.
            // R0 gets a fixed value that is used again at L6, R1 copies R4, and R2 = 1.
            ctx.R4 = 3175U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33781032U);
            ctx.R0 = 34585356U;
            uint left42 = ctx.R4;
            uint right43 = 0U;
            uint sum44 = left42 + right43;
            ctx.C = sum44 < left42;
            ctx.V = (int)((left42 ^ sum44) & (right43 ^ sum44)) < 0;
            ctx.R1 = sum44;
            ctx.R2 = 1U;
            // Sets R7 = 1. This routine does not write R7 again on the way to L13, which passes it
            // as R1.
            uint xR745 = 1U;
            ctx.N = (int)xR745 < 0;
            ctx.Z = xR745 == 0U;
            ctx.R7 = xR745;
            Scheduler.Cycles += CPUTiming.JumpCycles(33724556U, true);
            ctx.R14 = 33780835U;
            Recomp.PushActiveCall(33780834U);
            Funcs.FUN_0202988C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780834U)) return;
        L3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780832U, 4, true);
            // Passes R0 = SP (the four frame words) and R1 = 0 to FUN_02032CE4.
            uint left46 = ctx.R6;
            uint right47 = 0U;
            uint sum48 = left46 + right47;
            ctx.C = sum48 < left46;
            ctx.V = (int)((left46 ^ sum48) & (right47 ^ sum48)) < 0;
            ctx.R0 = sum48;
            uint right49 = 0U;
            ctx.N = (int)right49 < 0;
            ctx.Z = right49 == 0U;
            ctx.R1 = right49;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762532U, true);
            ctx.R14 = 33780843U;
            Recomp.PushActiveCall(33780842U);
            Funcs.FUN_02032CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780842U)) return;
        L4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780832U, 5, true);
            // R0 still holds what FUN_02032CE4 returned. R1 points at the SP+16 buffer, and R2 and
            // R3 are zero.
            ctx.R1 = ctx.R13 + 16U;
            ctx.R2 = 0U;
            uint right51 = 0U;
            ctx.N = (int)right51 < 0;
            ctx.Z = right51 == 0U;
            ctx.R3 = right51;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743904U, true);
            ctx.R14 = 33780853U;
            Recomp.PushActiveCall(33780852U);
            Funcs.FUN_0202E420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780852U)) return;
        L5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780832U, 5, true);
            // R5 keeps FUN_0202E420's result across the following calls. It is passed as R0 to
            // FUN_0202F5DC at L8 and to FUN_0202F410 at L26.
            uint left53 = ctx.R0;
            uint right54 = 0U;
            uint sum55 = left53 + right54;
            ctx.C = sum55 < left53;
            ctx.V = (int)((left53 ^ sum55) & (right54 ^ sum55)) < 0;
            ctx.R5 = sum55;
            ctx.R0 = ctx.R13 + 16U;
            uint right56 = 0U;
            ctx.N = (int)right56 < 0;
            ctx.Z = right56 == 0U;
            ctx.R1 = right56;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765876U, true);
            ctx.R14 = 33780863U;
            Recomp.PushActiveCall(33780862U);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780862U)) return;
        L6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780832U, 1, true) + CPUTiming.FetchCycles(33780864U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33781032U);
            ctx.R0 = 34585356U;
            // R1 = R4 + 3, which is 3178 when R4 still holds the 3175 set at L2. R0 gets the same
            // fixed value as at L2, and R2 = 0.
            uint left57 = ctx.R4;
            uint right58 = 3U;
            uint sum59 = left57 + right58;
            ctx.C = sum59 < left57;
            ctx.V = (int)((left57 ^ sum59) & (right58 ^ sum59)) < 0;
            ctx.R1 = sum59;
            uint right60 = 0U;
            ctx.N = (int)right60 < 0;
            ctx.Z = right60 == 0U;
            ctx.R2 = right60;
            Scheduler.Cycles += CPUTiming.JumpCycles(33724556U, true);
            ctx.R14 = 33780873U;
            Recomp.PushActiveCall(33780872U);
            Funcs.FUN_0202988C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780872U)) return;
        L7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780864U, 2, true);
            // FUN_020249A8 receives whatever the previous call left in R0–R3.
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360U, true);
            ctx.R14 = 33780877U;
            Recomp.PushActiveCall(33780876U);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780876U)) return;
        L8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780864U, 5, true);
            // Sets R0 = R5, R1 = 1 and R2 = 1.
            uint left61 = ctx.R5;
            uint right62 = 0U;
            uint sum63 = left61 + right62;
            ctx.C = sum63 < left61;
            ctx.V = (int)((left61 ^ sum63) & (right62 ^ sum63)) < 0;
            ctx.R0 = sum63;
            ctx.R1 = 1U;
            uint right64 = 1U;
            ctx.N = (int)right64 < 0;
            ctx.Z = right64 == 0U;
            ctx.R2 = right64;
            Scheduler.Cycles += CPUTiming.JumpCycles(33748444U, true);
            ctx.R14 = 33780887U;
            Recomp.PushActiveCall(33780886U);
            Funcs.FUN_0202F5DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780886U)) return;
        L9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780864U, 5, true);
            // R4 now takes FUN_0202F5DC's result. R4 + 4 is the first argument of the L11, L13 and
            // L20 calls, and R4 itself is passed at L25.
            ctx.R4 = ctx.R0;
            // Passes R0 = SP (the frame words) and R1 = 1 to FUN_02032D04, whose result chooses
            // the branch below.
            uint left65 = ctx.R6;
            uint right66 = 0U;
            uint sum67 = left65 + right66;
            ctx.C = sum67 < left65;
            ctx.V = (int)((left65 ^ sum67) & (right66 ^ sum67)) < 0;
            ctx.R0 = sum67;
            uint right68 = 1U;
            ctx.N = (int)right68 < 0;
            ctx.Z = right68 == 0U;
            ctx.R1 = right68;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 33780897U;
            Recomp.PushActiveCall(33780896U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780896U)) return;
        L10:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780896U, 2, true);
            // Dispatches on the result: 0 falls through to L11, 1 goes to L13, 2 goes to L18, and
            // anything else skips to L25. For example, with R0 = 2, 2 − 1 is nonzero and 2 − 2 is
            // zero, so the L18 path runs.
            uint left69 = ctx.R0;
            ctx.Z = left69 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33780910U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33780896U, 2, true);
                // Tests for R0 == 1 by subtracting 1. Only Z is updated, and R0 itself is
                // unchanged.
                uint sum70 = ctx.R0 - 1U;
                ctx.Z = sum70 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780920U, true);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33780896U, 2, true);
                uint left71 = ctx.R0;
                uint right72 = 2U;
                uint diff73 = left71 - right72;
                ctx.N = (int)diff73 < 0;
                ctx.Z = diff73 == 0U;
                ctx.C = left71 >= right72;
                ctx.V = (int)((left71 ^ right72) & (left71 ^ diff73)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33780948U, true);
                    goto L18;
                }
                // Any value other than 0, 1 or 2 jumps straight to the common tail at L25.
                Scheduler.Cycles += CPUTiming.FetchCycles(33780896U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33780998U, true);
                goto L25;
            }
        L11:;
            // Case 0 passes R0 = R4 + 4 and R1 = 0 to FUN_020307A0, then continues at L25.
            Scheduler.Cycles += CPUTiming.FetchCycles(33780896U, 4, true);
            uint left74 = ctx.R4;
            uint right75 = 4U;
            uint sum76 = left74 + right75;
            ctx.C = sum76 < left74;
            ctx.V = (int)((left74 ^ sum76) & (right75 ^ sum76)) < 0;
            ctx.R0 = sum76;
            uint right77 = 0U;
            ctx.N = (int)right77 < 0;
            ctx.Z = right77 == 0U;
            ctx.R1 = right77;
            Scheduler.Cycles += CPUTiming.JumpCycles(33752992U, true);
            ctx.R14 = 33780919U;
            Recomp.PushActiveCall(33780918U);
            Funcs.FUN_020307A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780918U)) return;
        L12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780896U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33780998U, true);
            goto L25;
        L13:;
            // Case 1 makes the same call as case 0 but with R1 = R7, which is 1 from L2.
            Scheduler.Cycles += CPUTiming.FetchCycles(33780896U, 4, true);
            ctx.R0 = ctx.R4 + 4U;
            uint left78 = ctx.R7;
            uint right79 = 0U;
            uint sum80 = left78 + right79;
            ctx.N = (int)sum80 < 0;
            ctx.Z = sum80 == 0U;
            ctx.C = sum80 < left78;
            ctx.V = (int)((left78 ^ sum80) & (right79 ^ sum80)) < 0;
            ctx.R1 = sum80;
            Scheduler.Cycles += CPUTiming.JumpCycles(33752992U, true);
            ctx.R14 = 33780929U;
            Recomp.PushActiveCall(33780928U);
            Funcs.FUN_020307A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780928U)) return;
        L14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780928U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360U, true);
            ctx.R14 = 33780933U;
            Recomp.PushActiveCall(33780932U);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780932U)) return;
        L15:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780928U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33781036U);
            // Case 1 then polls the halfword at this fixed value through L17, calling FUN_020249A8
            // between reads until the halfword is nonzero.
            ctx.R6 = 34771354U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33780940U, true);
            goto L17;
        L16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780928U, 2, true);
            // The loop body is its own block, so the scheduler may run events on every pass while
            // the halfword stays zero.
            Recomp.NoteBlock(ctx, 33780936U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33780936U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360U, true);
            ctx.R14 = 33780941U;
            Recomp.PushActiveCall(33780940U);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780940U)) return;
        L17:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780928U, 3, true);
            // Loads the 16-bit value at R6, zero-extended. Any nonzero value ends the wait and
            // continues at L22; zero goes back to L16.
            ctx.R0 = Loads.Halfword(ctx.R6);
            uint left81 = ctx.R0;
            uint right82 = 0U;
            uint diff83 = left81 - right82;
            ctx.N = (int)diff83 < 0;
            ctx.Z = diff83 == 0U;
            ctx.C = left81 >= right82;
            ctx.V = (int)((left81 ^ right82) & (left81 ^ diff83)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33780936U, true);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33780928U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33780976U, true);
            goto L22;
        L18:;
            // Case 2 calls FUN_020249A8, then waits on the halfword at the next fixed value,
            // masked with R7 = 2.
            Scheduler.Cycles += CPUTiming.FetchCycles(33780928U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360U, true);
            ctx.R14 = 33780953U;
            Recomp.PushActiveCall(33780952U);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780952U)) return;
        L19:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780928U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33781040U);
            ctx.R6 = 34771356U;
            ctx.R7 = 2U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33780966U, true);
            goto L21;
        L20:;
            // Each time the masked halfword is zero, this block handles events and calls
            // FUN_020307A0 with R4 + 4 and 0 before testing again.
            Scheduler.Cycles += CPUTiming.FetchCycles(33780928U, 1, true) + CPUTiming.FetchCycles(33780960U, 3, true);
            Recomp.NoteBlock(ctx, 33780958U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33780958U);
            uint left84 = ctx.R4;
            uint right85 = 4U;
            uint sum86 = left84 + right85;
            ctx.C = sum86 < left84;
            ctx.V = (int)((left84 ^ sum86) & (right85 ^ sum86)) < 0;
            ctx.R0 = sum86;
            uint right87 = 0U;
            ctx.N = (int)right87 < 0;
            ctx.Z = right87 == 0U;
            ctx.R1 = right87;
            Scheduler.Cycles += CPUTiming.JumpCycles(33752992U, true);
            ctx.R14 = 33780967U;
            Recomp.PushActiveCall(33780966U);
            Funcs.FUN_020307A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780966U)) return;
        L21:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780960U, 5, true);
            // Masks the halfword with R7 = 2, then truncates to 16 bits by shifting left and
            // right, and Z reflects the result. For example, a halfword of 3 gives 3 & 2 = 2, so
            // the wait ends; a halfword of 1 gives 0 and loops back to L20.
            ctx.R0 = Loads.Halfword(ctx.R6);
            ctx.R0 = ctx.R0 & ctx.R7;
            ctx.R0 = ctx.R0 << 16;
            uint temp88 = ctx.R0 >> 16;
            ctx.Z = temp88 == 0U;
            ctx.C = (ctx.R0 & 32768U) != 0U;
            ctx.R0 = temp88;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33780958U, true);
                goto L20;
            }
        L22:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780960U, 5, true);
            // Cases 1 and 2 both join here and call FUN_02024700 with R0 = 8, R1 = 3 and R2 = 0.
            ctx.R0 = 8U;
            ctx.R1 = 3U;
            uint right89 = 0U;
            ctx.N = (int)right89 < 0;
            ctx.Z = right89 == 0U;
            ctx.R2 = right89;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680U, true);
            ctx.R14 = 33780987U;
            Recomp.PushActiveCall(33780986U);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780986U)) return;
        L23:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780960U, 3, true);
            // Passes R0 = 0 to FUN_020281F0. This call is charged with JumpCycles' second argument
            // false, unlike the other direct calls.
            uint right90 = 0U;
            ctx.N = (int)right90 < 0;
            ctx.Z = right90 == 0U;
            ctx.R0 = right90;
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768U, false);
            ctx.R14 = 33780993U;
            Recomp.PushActiveCall(33780992U);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780992U)) return;
        L24:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780992U, 3, true);
            // Makes an indirect call: it reads the word R0 points to, then the word 12 bytes past
            // that, and calls the routine LookupFunc returns for it, with R0 unchanged as the
            // first argument. Bit 0 of the loaded address selects the state passed to JumpCycles.
            // This site has no PushActiveCall, only the unwinding check.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12U);
            uint tmp91 = ctx.R1;
            bool cpsrT92 = (tmp91 & 1U) != 0U;
            ctx.R14 = 33780999U;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp91, cpsrT92);
            ctx.R14 = 33780999U;
            Recomp.LookupFunc(tmp91)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780998U)) return;
        L25:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780992U, 3, true);
            // All four paths rejoin here, and R0 = R4 (FUN_0202F5DC's result) is passed to
            // FUN_0202F6B4.
            uint left93 = ctx.R4;
            uint right94 = 0U;
            uint sum95 = left93 + right94;
            ctx.N = (int)sum95 < 0;
            ctx.Z = sum95 == 0U;
            ctx.C = sum95 < left93;
            ctx.V = (int)((left93 ^ sum95) & (right94 ^ sum95)) < 0;
            ctx.R0 = sum95;
            Scheduler.Cycles += CPUTiming.JumpCycles(33748660U, true);
            ctx.R14 = 33781005U;
            Recomp.PushActiveCall(33781004U);
            Funcs.FUN_0202F6B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33781004U)) return;
        L26:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780992U, 3, true);
            // Passes R0 = R5, FUN_0202E420's result saved at L5.
            uint left96 = ctx.R5;
            uint right97 = 0U;
            uint sum98 = left96 + right97;
            ctx.N = (int)sum98 < 0;
            ctx.Z = sum98 == 0U;
            ctx.C = sum98 < left96;
            ctx.V = (int)((left96 ^ sum98) & (right97 ^ sum98)) < 0;
            ctx.R0 = sum98;
            Scheduler.Cycles += CPUTiming.JumpCycles(33747984U, true);
            ctx.R14 = 33781011U;
            Recomp.PushActiveCall(33781010U);
            Funcs.FUN_0202F410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33781010U)) return;
        L27:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780992U, 3, true);
            // Passes R0 = 1 to FUN_0205E780, pairing with the R0 = 2 call at L1.
            uint right99 = 1U;
            ctx.N = (int)right99 < 0;
            ctx.Z = right99 == 0U;
            ctx.R0 = right99;
            Scheduler.Cycles += CPUTiming.JumpCycles(33941376U, true);
            ctx.R14 = 33781017U;
            Recomp.PushActiveCall(33781016U);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33781016U)) return;
        L28:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780992U, 3, true);
            // Hands the SP+16 buffer to FUN_02023118 last, after every other use of it.
            ctx.R0 = ctx.R13 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698072U, true);
            ctx.R14 = 33781023U;
            Recomp.PushActiveCall(33781022U);
            Funcs.FUN_02023118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33781022U)) return;
        L29:;
            // The epilogue returns 0 in R0 and releases the 40-byte frame. It then reloads R3–R7
            // and the saved return address from the 24 bytes pushed at entry, leaving SP where it
            // was on entry.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33780992U, 1, true) + CPUTiming.FetchCycles(33781024U, 2, true);
            uint right100 = 0U;
            ctx.N = (int)right100 < 0;
            ctx.Z = right100 == 0U;
            ctx.R0 = right100;
            ctx.R13 = ctx.R13 + 40U;
            uint sp101 = ctx.R13;
            uint ptr102 = sp101;
            ctx.R3 = Memory.Read32(ptr102);
            ctx.R4 = Memory.Read32(ptr102 + 4U);
            ctx.R5 = Memory.Read32(ptr102 + 8U);
            ctx.R6 = Memory.Read32(ptr102 + 12U);
            ctx.R7 = Memory.Read32(ptr102 + 16U);
            uint tmp103 = Memory.Read32(ptr102 + 20U);
            // As in the prologue, subtracts the saving reported for the six sequential reads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr102, 6, false);
            ctx.R13 = sp101 + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp103, (tmp103 & 1U) != 0U);
            // A popped return address that differs from the entry R14 (both with bit 0 cleared) is
            // followed as a jump. Listed labels continue inside this routine, other addresses in
            // the 254-byte window from 33780790 throw, and anything else goes through IndirectJump
            // and TailJump.
            if ((tmp103 & 4294967294U) != target)
            {
                uint back104;
                switch (tmp103 & 4294967294U)
                {
                    case 33780910U: goto L11;
                    case 33780920U: goto L13;
                    case 33780936U: goto L16;
                    case 33780940U: goto L17;
                    case 33780948U: goto L18;
                    case 33780958U: goto L20;
                    case 33780966U: goto L21;
                    case 33780976U: goto L22;
                    case 33780998U: goto L25;
                }
                // The unsigned subtraction makes one comparison cover both bounds. 33781000 −
                // 33780790 = 210 < 254, so it throws, while an address below 33780790 wraps to a
                // huge value and goes to IndirectJump.
                if ((tmp103 & 4294967294U) - 33780790U < 254U) throw Recomp.JumpError("FUN_02037434", 33781026U, tmp103);
                // back104 keeps R14 as it was before IndirectJump, so TailJump receives it
                // together with the entry target.
                back104 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp103);
                Recomp.TailJump(ctx, back104, @target);
            }
            // This copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, and
            // leaves all other bits unchanged.
            ctx.WriteCPSR(ctx.CPSR & ~ 32U | (tmp103 & 1U) << 5, 255);
        }
    }
}
