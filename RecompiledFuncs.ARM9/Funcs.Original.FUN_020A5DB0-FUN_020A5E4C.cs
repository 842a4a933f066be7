/*
 * Runs three ARM9 Thumb routines as C# methods over a shared RecompContext, adding each block's
 * cost to Scheduler.Cycles and letting due events run at entry. FUN_020A5DB0 reserves a stack
 * frame and calls a function pointer passed in R1, giving it the frame base as a buffer. Depending
 * on the status it returns and the halfword it wrote, it then calls FUN_020A5B64, FUN_020A9734,
 * FUN_020B0008 and FUN_020A414C. It returns a FUN_020A5B64 result, R7 minus 3, or 0. After each
 * call, Recomp's unwind state decides whether the method returns at once or carries on at the
 * label after that call. FUN_020A5E40 and FUN_020A5E4C each load the word at R0+0x8c and tail-jump
 * to a fixed Thumb address.
 */
namespace RecompiledFuncs.ARM9 {
    using System;
    using System.Runtime.CompilerServices;
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;

    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes R0 (kept in R5), a function pointer in R1 (kept in R4 until the first call)
            /// and a value in R2 (kept in R6). Each labelled point is the instruction after a call,
            /// so execution can re-enter the method there.
            /// </summary>
            public static void FUN_020A5DB0(RecompContext ctx) {
                Recomp.NoteEntry(0x020a5db0u);
                // The return address with its Thumb bit cleared. Each epilogue compares the popped
                // target with it to tell a normal return from a jump elsewhere.
                uint realReturn = ctx.R14 & 0xFFFFFFFE;
                // When a resume is pending, TakePendingResume picks the one call-site address
                // being replayed and jumps to its label, skipping the prologue. Each label is the
                // address after a call, with bit 0 cleared.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020a5dcau)) goto L0;
                    if (Recomp.TakePendingResume(0x020a5dd6u)) goto L1;
                    if (Recomp.TakePendingResume(0x020a5ddeu)) goto L2;
                    if (Recomp.TakePendingResume(0x020a5de2u)) goto L3;
                    if (Recomp.TakePendingResume(0x020a5df4u)) goto L4;
                    if (Recomp.TakePendingResume(0x020a5dfcu)) goto L5;
                    if (Recomp.TakePendingResume(0x020a5e00u)) goto L6;
                    if (Recomp.TakePendingResume(0x020a5e0eu)) goto L7;
                    if (Recomp.TakePendingResume(0x020a5e18u)) goto L8;
                    if (Recomp.TakePendingResume(0x020a5e1cu)) goto L9;
                    if (Recomp.TakePendingResume(0x020a5e24u)) goto L10;
                    if (Recomp.TakePendingResume(0x020a5e2au)) goto L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5da0u, 8, true) + CPUTiming.FetchCycles(0x020a5dc0u, 5, true);
                Recomp.NoteBlock(ctx, 0x020a5db0u);
                // Scheduled events run once the cycle count reaches Scheduler.NextEvent, before
                // any register or memory work in this block.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020a5db0u);
                }
                // Pushes R1-R7 and LR as eight words below SP. The R1-R3 slots later act as
                // scratch locals: they are overwritten, and the pop loads their current contents
                // back into R1-R3, not the caller's values.
                Memory.Write32(ctx.R13 - 0x20, ctx.R1);
                Memory.Write32(ctx.R13 - 0x20 + 4, ctx.R2);
                Memory.Write32(ctx.R13 - 0x20 + 8, ctx.R3);
                Memory.Write32(ctx.R13 - 0x20 + 12, ctx.R4);
                Memory.Write32(ctx.R13 - 0x20 + 16, ctx.R5);
                Memory.Write32(ctx.R13 - 0x20 + 20, ctx.R6);
                Memory.Write32(ctx.R13 - 0x20 + 24, ctx.R7);
                Memory.Write32(ctx.R13 - 0x20 + 28, ctx.R14);
                // The eight consecutive stores cost less than eight separate ones, so
                // CPUTiming.SequentialSaving is subtracted.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x20u, 8, true);
                // SP moves only after the stores, which were addressed as SP-0x20 onward. The
                // frame therefore starts at the new SP, with the saved LR at SP+28.
                ctx.R13 = ctx.R13 - 0x20u;
                // Keeps the first argument in R5 for the later FUN_020A5B64 and FUN_020B0008
                // calls.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5e30u);
                ctx.R0 = 0x1000001;
                ctx.R6 = ctx.R2;
                // Overwrites the saved-R2 slot at SP+4 with the constant 0x1000001, and the
                // saved-R3 slot at SP+8 with 0. SP+4 is the address later passed to FUN_020A414C
                // and FUN_020A9734.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 0;
                ctx.R4 = ctx.R1;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                {
                    // Adding 0 gives r equal to a, so C and V come out false. This block only sets
                    // those two flags; N and Z are set after the constant loads below.
                    uint a = ctx.R6;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R0 = r;
                }
                // The callback gets R0 set from the R2 argument, R1 set to the frame base (the
                // saved-R1 slot at SP+0) and R2 set to 2.
                ctx.R1 = ctx.R13;
                ctx.R2 = 0x2;
                // N and Z reflect loading the constant 2, which is non-zero and positive.
                ctx.N = false;
                ctx.Z = false;
                // R7 is set to 2 here. If the callees preserve R7, the return path that subtracts
                // 3 from it yields 0xFFFFFFFF.
                ctx.R7 = 0x2;
                // The return address is the resume label 0x020a5dca with bit 0 set, so a return
                // through LR re-enters in Thumb state at L0.
                ctx.R14 = 0x020a5dcbu;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R4, (ctx.R4 & 1) != 0);
                // The target is resolved at run time from the pointer in R4. Unlike the direct
                // calls below, it is not bracketed by PushActiveCall and PopActiveCall.
                Recomp.LookupFunc(ctx.R4)(ctx);
                // While an unwind is in progress, this method returns at once unless TryResumeAt
                // accepts this call site, in which case it continues at L0.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5dcau)) {
                    return;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5dc0u, 2, true);
                // A status of exactly 2 from the callback leads to L3, which inspects the buffer.
                // Any other status leads to the FUN_020A5B64 path with the constant 0x02108EAC.
                ctx.Z = (ctx.R0 - 0x2) == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5de2u, true);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5dc0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5e34u);
                // FUN_020A5B64 receives the saved first argument in R0 and this constant in R1.
                ctx.R1 = 0x02108EAC;
                {
                    uint a = ctx.R5;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64u, true);
                ctx.R14 = 0x020a5dd7u;
                // PushActiveCall records this call site so that an unwind from inside FUN_020A5B64
                // can find where to resume.
                Recomp.PushActiveCall(0x020a5dd6u);
                FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5dd6u)) {
                    return;
                }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5dc0u, 4, true);
                {
                    // The FUN_020A5B64 result moves to R4, a register this method saves and
                    // restores, so that it survives the FUN_020A414C call. R4 becomes this path's
                    // return value.
                    uint a = ctx.R0;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R4 = r;
                }
                // FUN_020A414C gets the address SP+4, which holds the 0x1000001 word stored in the
                // prologue.
                ctx.R0 = ctx.R13 + 0x4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cu, true);
                ctx.R14 = 0x020a5ddfu;
                Recomp.PushActiveCall(0x020a5ddeu);
                FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5ddeu)) {
                    return;
                }
            L2:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020a5dc0u, 1, true) + CPUTiming.FetchCycles(0x020a5de0u, 1, true);
                {
                    // R0 takes the saved FUN_020A5B64 result as the return value before the pop
                    // reloads R4.
                    uint a = ctx.R4;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R0 = r;
                }
                uint target;
                {
                    // The epilogue pops R1-R7 and the saved LR as target, then releases the
                    // 0x20-byte frame.
                    uint address = ctx.R13;
                    ctx.R1 = Memory.Read32(address);
                    ctx.R2 = Memory.Read32(address + 4);
                    ctx.R3 = Memory.Read32(address + 8);
                    ctx.R4 = Memory.Read32(address + 12);
                    ctx.R5 = Memory.Read32(address + 16);
                    ctx.R6 = Memory.Read32(address + 20);
                    ctx.R7 = Memory.Read32(address + 24);
                    target = Memory.Read32(address + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 8, false);
                    ctx.R13 = address + 0x20u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    // A target equal to the caller's return address is a plain return. Any other
                    // target is tried first as one of this method's own labels.
                    if ((target & 0xFFFFFFFE) != realReturn) {
                        switch (target & 0xFFFFFFFE) {
                            case 0x020a5dcau: goto L0;
                            case 0x020a5de2u: goto L3;
                            case 0x020a5e00u: goto L6;
                            case 0x020a5e1cu: goto L9;
                        }
                        // A target inside this method's range that is not one of the four labels
                        // cannot be entered, so it throws. For example, 0x020a5dd0 throws, while
                        // 0x020a5de2 goes to L3.
                        if ((target & 0xFFFFFFFE) >= 0x020a5db2 && (target & 0xFFFFFFFE) < 0x020a5e40) throw Recomp.JumpError($"FUN_020A5DB0", 0x020a5de0u, target);
                        uint returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        // A target outside the method runs through IndirectJump, then TailJump
                        // hands control back toward returnAddress and realReturn.
                        Recomp.TailJump(ctx, returnAddress, realReturn);
                    }
                }
                // Copies bit 0 of the return address into the CPSR T bit (bit 5), so the return
                // runs in the state that address marks.
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (target & 1) << 5, 0xFF);
                return;
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5de0u, 5, true);
                // Reads the first halfword of the buffer at SP+0 that the callback was given.
                ctx.R0 = ctx.R13;
                ctx.R1 = Loads.Halfword(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5e38u);
                ctx.R0 = 0xfafa;
                // Only the exact value 0xfafa goes on to FUN_020A9734 at L6. Any other value takes
                // the FUN_020A5B64 path with the constant 0x02108EB5, then returns that call's
                // result.
                ctx.Z = (ctx.R1 == ctx.R0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5e00u, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5de0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5e3cu);
                ctx.R1 = 0x02108EB5;
                {
                    uint a = ctx.R5;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64u, true);
                ctx.R14 = 0x020a5df5u;
                Recomp.PushActiveCall(0x020a5df4u);
                FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5df4u)) {
                    return;
                }
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5de0u, 4, true);
                {
                    uint a = ctx.R0;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R4 = r;
                }
                // Same as the first path: FUN_020A414C gets SP+4 while the FUN_020A5B64 result is
                // held in R4.
                ctx.R0 = ctx.R13 + 0x4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cu, true);
                ctx.R14 = 0x020a5dfdu;
                Recomp.PushActiveCall(0x020a5dfcu);
                FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5dfcu)) {
                    return;
                }
            L5:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020a5de0u, 2, true);
                {
                    // Returns the second FUN_020A5B64 result through the same pop sequence as the
                    // first path.
                    uint a = ctx.R4;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R0 = r;
                }
                {
                    uint address = ctx.R13;
                    ctx.R1 = Memory.Read32(address);
                    ctx.R2 = Memory.Read32(address + 4);
                    ctx.R3 = Memory.Read32(address + 8);
                    ctx.R4 = Memory.Read32(address + 12);
                    ctx.R5 = Memory.Read32(address + 16);
                    ctx.R6 = Memory.Read32(address + 20);
                    ctx.R7 = Memory.Read32(address + 24);
                    target = Memory.Read32(address + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 8, false);
                    ctx.R13 = address + 0x20u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != realReturn) {
                        switch (target & 0xFFFFFFFE) {
                            case 0x020a5dcau: goto L0;
                            case 0x020a5de2u: goto L3;
                            case 0x020a5e00u: goto L6;
                            case 0x020a5e1cu: goto L9;
                        }
                        if ((target & 0xFFFFFFFE) >= 0x020a5db2 && (target & 0xFFFFFFFE) < 0x020a5e40) throw Recomp.JumpError($"FUN_020A5DB0", 0x020a5dfeu, target);
                        uint returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, returnAddress, realReturn);
                    }
                }
                // As in the first epilogue, LR's bit 0 sets the Thumb state for the return.
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (target & 1) << 5, 0xFF);
                return;
            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5e00u, 7, true);
                // R2 takes the value R4 holds at this point, before R4 is reused. On entry from L3
                // that is whatever R4 holds after the callback and the halfword check.
                ctx.R2 = ctx.R4;
                // From here on, R4 keeps the address SP+4, which serves as the fourth argument to
                // FUN_020A9734 and as the argument to FUN_020B0008 and FUN_020A414C.
                ctx.R4 = ctx.R13 + 0x4;
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R6;
                {
                    uint a = ctx.R4;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R3 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a9734u, true);
                ctx.R14 = 0x020a5e0fu;
                Recomp.PushActiveCall(0x020a5e0eu);
                // FUN_020A9734 is called with the first argument, the original R2 argument, the
                // earlier R4 value and SP+4.
                FUN_020A9734(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5e0eu)) {
                    return;
                }
            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5e00u, 2, true);
                // A non-zero result skips to L9. A zero result calls FUN_020A414C on SP+4 and
                // returns R7 minus 3.
                ctx.Z = (ctx.R0 == 0x0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5e1cu, true);
                    goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5e00u, 3, true);
                {
                    uint a = ctx.R4;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cu, true);
                ctx.R14 = 0x020a5e19u;
                Recomp.PushActiveCall(0x020a5e18u);
                FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5e18u)) {
                    return;
                }
            L8:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020a5e00u, 2, true);
                {
                    // Subtract with flags: C is set when R7 >= 3. With R7 still 2, r is
                    // 0xFFFFFFFF, N is set and C is clear.
                    uint a = ctx.R7;
                    uint b = 0x3;
                    uint r = unchecked(a - b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = a >= b;
                    ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
                    ctx.R0 = r;
                }
                {
                    uint address = ctx.R13;
                    ctx.R1 = Memory.Read32(address);
                    ctx.R2 = Memory.Read32(address + 4);
                    ctx.R3 = Memory.Read32(address + 8);
                    ctx.R4 = Memory.Read32(address + 12);
                    ctx.R5 = Memory.Read32(address + 16);
                    ctx.R6 = Memory.Read32(address + 20);
                    ctx.R7 = Memory.Read32(address + 24);
                    target = Memory.Read32(address + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 8, false);
                    ctx.R13 = address + 0x20u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != realReturn) {
                        switch (target & 0xFFFFFFFE) {
                            case 0x020a5dcau: goto L0;
                            case 0x020a5de2u: goto L3;
                            case 0x020a5e00u: goto L6;
                            case 0x020a5e1cu: goto L9;
                        }
                        // The error report names 0x020a5e1a as the address of this return.
                        if ((target & 0xFFFFFFFE) >= 0x020a5db2 && (target & 0xFFFFFFFE) < 0x020a5e40) throw Recomp.JumpError($"FUN_020A5DB0", 0x020a5e1au, target);
                        uint returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, returnAddress, realReturn);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (target & 1) << 5, 0xFF);
                return;
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5e00u, 2, true) + CPUTiming.FetchCycles(0x020a5e20u, 2, true);
                // FUN_020B0008 gets the first argument in R0 and SP+4 in R1.
                ctx.R0 = ctx.R5;
                {
                    uint a = ctx.R4;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R1 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008u, true);
                ctx.R14 = 0x020a5e25u;
                Recomp.PushActiveCall(0x020a5e24u);
                FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5e24u)) {
                    return;
                }
            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5e20u, 3, true);
                {
                    uint a = ctx.R4;
                    uint b = 0;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R0 = r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cu, true);
                ctx.R14 = 0x020a5e2bu;
                Recomp.PushActiveCall(0x020a5e2au);
                // The buffer at SP+4 is passed to FUN_020A414C on each of the three paths that
                // reach an epilogue after it.
                FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5e2au)) {
                    return;
                }
            L11:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020a5e20u, 2, true);
                {
                    // Returns 0 after FUN_020B0008 and FUN_020A414C; Z is set and N is cleared.
                    uint r = 0;
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.R0 = r;
                }
                {
                    uint address = ctx.R13;
                    ctx.R1 = Memory.Read32(address);
                    ctx.R2 = Memory.Read32(address + 4);
                    ctx.R3 = Memory.Read32(address + 8);
                    ctx.R4 = Memory.Read32(address + 12);
                    ctx.R5 = Memory.Read32(address + 16);
                    ctx.R6 = Memory.Read32(address + 20);
                    ctx.R7 = Memory.Read32(address + 24);
                    target = Memory.Read32(address + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 8, false);
                    ctx.R13 = address + 0x20u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != realReturn) {
                        switch (target & 0xFFFFFFFE) {
                            case 0x020a5dcau: goto L0;
                            case 0x020a5de2u: goto L3;
                            case 0x020a5e00u: goto L6;
                            case 0x020a5e1cu: goto L9;
                        }
                        // The same inner-range check as the other epilogues; only the reported
                        // address differs.
                        if ((target & 0xFFFFFFFE) >= 0x020a5db2 && (target & 0xFFFFFFFE) < 0x020a5e40) throw Recomp.JumpError($"FUN_020A5DB0", 0x020a5e2cu, target);
                        uint returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, returnAddress, realReturn);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (target & 1) << 5, 0xFF);
                return;
            }
        
            /// <summary>
            /// Loads the word at offset 0x8c from the object in R0 into R0, then continues at
            /// 0x020abb5d with R1 and R2 untouched.
            /// </summary>
            public static void FUN_020A5E40(RecompContext ctx) {
                Recomp.NoteEntry(0x020a5e40u);
                // Kept so the tail jump can be compared against the caller's return address.
                uint realReturn = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5e40u, 4, true);
                Recomp.NoteBlock(ctx, 0x020a5e40u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020a5e40u);
                }
                {
                    // Adding 0x8c forms the field address; for example, R0 = 0x02200000 gives
                    // 0x0220008C. The flags follow the add, and C is set only if the sum wraps
                    // past 0xFFFFFFFF.
                    uint a = ctx.R0;
                    uint b = 0x8c;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R0 = r;
                }
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5e48u);
                // Bit 0 of this constant is set, so JumpCycles charges a Thumb-state jump to
                // 0x020abb5c.
                ctx.R3 = 0x020abb5du;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
                if ((ctx.R3 & 0xFFFFFFFE) != realReturn) {
                    // The target 0x020abb5c lies outside 0x020a5e42-0x020a5e4c, so this throw
                    // cannot fire for the fixed constant.
                    if ((ctx.R3 & 0xFFFFFFFE) >= 0x020a5e42 && (ctx.R3 & 0xFFFFFFFE) < 0x020a5e4c) throw Recomp.JumpError($"FUN_020A5E40", 0x020a5e46u, ctx.R3);
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R3);
                    Recomp.TailJump(ctx, returnAddress, realReturn);
                }
                // Only reached when the target matches the return address, or after TailJump
                // returns. The Thumb bit here is taken from R14, not from R3.
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1) << 5, 0xFF);
                return;
            }
        
            /// <summary>
            /// Passes the incoming R0 on in R1, loads the word at R0+0x8c into R0, and continues at
            /// 0x020aba15.
            /// </summary>
            public static void FUN_020A5E4C(RecompContext ctx) {
                Recomp.NoteEntry(0x020a5e4cu);
                uint realReturn = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5e40u, 5, true);
                Recomp.NoteBlock(ctx, 0x020a5e4cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020a5e4cu);
                }
                // The copy must come before R0 is replaced by the loaded field, so the next
                // routine receives both the object and its field.
                ctx.R1 = ctx.R0;
                {
                    uint a = ctx.R0;
                    uint b = 0x8c;
                    uint r = unchecked(a + b);
                    ctx.N = (r & 0x80000000) != 0;
                    ctx.Z = (r == 0);
                    ctx.C = r < a;
                    ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                    ctx.R0 = r;
                }
                // Loads.Word reads from the computed address R0+0x8c, not from the object pointer
                // itself.
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5e58u);
                // With bit 0 set, this is a Thumb target at 0x020aba14, which lies outside the
                // range checked below.
                ctx.R3 = 0x020aba15u;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
                if ((ctx.R3 & 0xFFFFFFFE) != realReturn) {
                    // Targets 0x020a5e4e up to, but not including, 0x020a5e5c would land inside
                    // this method and throw.
                    if ((ctx.R3 & 0xFFFFFFFE) >= 0x020a5e4e && (ctx.R3 & 0xFFFFFFFE) < 0x020a5e5c) throw Recomp.JumpError($"FUN_020A5E4C", 0x020a5e54u, ctx.R3);
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R3);
                    Recomp.TailJump(ctx, returnAddress, realReturn);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1) << 5, 0xFF);
                return;
            }
        }
    }
}
