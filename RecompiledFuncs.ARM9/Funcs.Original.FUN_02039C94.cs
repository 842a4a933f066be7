/*
 * Runs the guest Thumb routine at 0x02039C94 on the shared register context. It saves R3–R7 and LR
 * on the guest stack, builds an object through a fixed chain of calls to other FUN_ routines, and
 * returns 1 in R0. The entry R0 is kept in R4 and in stack slots. The pointer returned by
 * FUN_02026998 becomes R5, and most later work reads or writes fields of R5 or of the pointers it
 * stores at R5+36 and R5+32. Guest memory, Scheduler.Cycles and Recomp's active-call and unwinding
 * state are shared with every callee, and each call is bracketed by PushActiveCall/PopActiveCall
 * so an unwind can resume at the label after that call. If FUN_02026998 returns zero, most of the
 * setup is skipped and only FUN_020A4490 runs before the epilogue.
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
        /// <summary>
        /// Inputs and the result pass only through ctx and guest memory. The entry value of R0 is
        /// copied to R4 before the first call, and R0 holds 1 when the frame is popped.
        /// </summary>
        public static void FUN_02039C94(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02039C94);
            {
                // This is the caller's return address with the Thumb bit cleared, read before any
                // call overwrites R14. The epilogue compares the popped LR against it to tell a
                // plain return from a redirected one.
                uint returnAddress = ctx.R14 & ~1u;
                // While an unwind is being replayed, each listed address is offered to
                // TakePendingResume in turn, and the first one it accepts jumps straight to its
                // label, skipping the prologue. The list holds the address just past every call
                // site plus the internal branch targets that the epilogue's switch also knows.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02039C9E)) goto L0;
                    if (Recomp.TakePendingResume(0x02039CAC)) goto L1;
                    if (Recomp.TakePendingResume(0x02039CB4)) goto L2;
                    if (Recomp.TakePendingResume(0x02039CBA)) goto L3;
                    if (Recomp.TakePendingResume(0x02039CC6)) goto L4;
                    if (Recomp.TakePendingResume(0x02039CDA)) goto L5;
                    if (Recomp.TakePendingResume(0x02039CE0)) goto L6;
                    if (Recomp.TakePendingResume(0x02039CE8)) goto L7;
                    if (Recomp.TakePendingResume(0x02039CFE)) goto L8;
                    if (Recomp.TakePendingResume(0x02039D0A)) goto L9;
                    if (Recomp.TakePendingResume(0x02039D10)) goto L10;
                    if (Recomp.TakePendingResume(0x02039D16)) goto L11;
                    if (Recomp.TakePendingResume(0x02039D22)) goto L12;
                    if (Recomp.TakePendingResume(0x02039D2A)) goto L13;
                    if (Recomp.TakePendingResume(0x02039D36)) goto L14;
                    if (Recomp.TakePendingResume(0x02039D42)) goto L15;
                    if (Recomp.TakePendingResume(0x02039D4C)) goto L16;
                    if (Recomp.TakePendingResume(0x02039D50)) goto L17;
                    if (Recomp.TakePendingResume(0x02039D62)) goto L18;
                    if (Recomp.TakePendingResume(0x02039D80)) goto L19;
                    if (Recomp.TakePendingResume(0x02039D8C)) goto L20;
                    if (Recomp.TakePendingResume(0x02039D94)) goto L21;
                    if (Recomp.TakePendingResume(0x02039D98)) goto L22;
                    if (Recomp.TakePendingResume(0x02039DA6)) goto L23;
                    if (Recomp.TakePendingResume(0x02039DA8)) goto L24;
                    if (Recomp.TakePendingResume(0x02039DB2)) goto L25;
                    if (Recomp.TakePendingResume(0x02039DBA)) goto L26;
                    if (Recomp.TakePendingResume(0x02039DC2)) goto L27;
                    if (Recomp.TakePendingResume(0x02039DCC)) goto L28;
                    if (Recomp.TakePendingResume(0x02039DD4)) goto L29;
                    if (Recomp.TakePendingResume(0x02039DDE)) goto L30;
                    if (Recomp.TakePendingResume(0x02039DE8)) goto L31;
                    if (Recomp.TakePendingResume(0x02039DF2)) goto L32;
                    if (Recomp.TakePendingResume(0x02039E42)) goto L33;
                    if (Recomp.TakePendingResume(0x02039E4A)) goto L34;
                }
                // Every FetchCycles base in this method is a multiple of 0x20, so a block that
                // crosses such a boundary is charged with two calls, as at L0 and L3.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039C80, 5, true);
                Recomp.NoteBlock(ctx, 0x02039C94);
                // Pending scheduler events are serviced once the accumulated cycles reach the next
                // event time. The same check sits at the loop head L21, so events are also checked
                // on every pass of the polling loop.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02039C94);
                {
                    // Pushes R3–R7 and LR as six words, lowest register at the lowest address,
                    // then lowers R13 by 24. The epilogue pops them in the same order from frame+0
                    // to frame+20.
                    uint sp = ctx.R13;
                    uint sp2 = sp - 24;
                    Memory.Write32(sp2, ctx.R3);
                    Memory.Write32(sp2 + 4, ctx.R4);
                    Memory.Write32(sp2 + 8, ctx.R5);
                    Memory.Write32(sp2 + 12, ctx.R6);
                    Memory.Write32(sp2 + 16, ctx.R7);
                    Memory.Write32(sp2 + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 6, true);
                    ctx.R13 = sp - 24;
                }
                // Reserves a 32-byte local frame, so R13 ends 56 bytes below its entry value.
                // [R13] and [R13+4] carry the two values set before FUN_02027280. [R13+8] starts
                // the block passed as R0 to FUN_02032CE4 and FUN_02032D04. The entry R0 is kept at
                // [R13+12], [R13+20] and [R13+28], and FUN_020A532C's result at [R13+8], [R13+16]
                // and [R13+24].
                ctx.R13 -= 32;
                {
                    // Adding zero is a flag-setting move: R4 gets the entry R0, with N and Z taken
                    // from its value. C and V always come out false because the sum equals the
                    // operand; for example, R0 = 5 gives N = 0, Z = 0, C = 0, V = 0. The same
                    // block shape recurs below for every flag-setting register copy.
                    uint _ = ctx.R0;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R4 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                // The link value is the call site's address with bit 0 set, marking a Thumb
                // return. PushActiveCall records the same address without that bit, which is also
                // the key used by TryResumeAt and by the resume list.
                ctx.R14 = 0x02039C9F;
                Recomp.PushActiveCall(0x02039C9E);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress, this frame returns at once unless
                // TryResumeAt accepts this call site, so none of the later stores or calls run on
                // an abandoned path.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039C9E)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039C80, 1, true) + CPUTiming.FetchCycles(0x02039CA0, 6, true);
                // The result of FUN_020A532C is kept at [R13+24] and [R13+16], and the entry R0
                // (from R4) at [R13+28] and [R13+20]. [R13+20] is read back as R0 for FUN_020A4490
                // at L33.
                Memory.Write32(ctx.R13 + 24, ctx.R0);
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                // R0 = 2 is the only argument set up for FUN_0205E780, which is called again with
                // 2 at L9.
                ctx.R0 = 2; ctx.N = unchecked((int)(ctx.R0) < 0); ctx.Z = ctx.R0 == 0;
                Memory.Write32(ctx.R13 + 28, ctx.R4);
                Memory.Write32(ctx.R13 + 20, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
                ctx.R14 = 0x02039CAD;
                Recomp.PushActiveCall(0x02039CAC);
                Funcs.FUN_0205E780(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039CAC)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039CA0, 4, true);
                // R6 keeps 0x40 past the call. It is stored into the first word of the block
                // returned by FUN_02026E04, and at L7 it grows by 0xC4 to 0x104.
                ctx.R6 = 0x40;
                ctx.R0 = 0x40; ctx.N = unchecked((int)(ctx.R0) < 0); ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                ctx.R14 = 0x02039CB5;
                Recomp.PushActiveCall(0x02039CB4);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039CB4)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039CA0, 3, true);
                {
                    // R5 takes FUN_02026998's result and stays the main object pointer through the
                    // rest of the routine. R0 is left unchanged, so FUN_02026E04 receives the same
                    // value.
                    uint _ = ctx.R0;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R5 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
                ctx.R14 = 0x02039CBB;
                Recomp.PushActiveCall(0x02039CBA);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039CBA)) return;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039CA0, 3, true) + CPUTiming.FetchCycles(0x02039CC0, 2, true);
                // R7 = 1 is used below as the constant 1 in argument setup, for the 0x100 offset
                // and as an argument to FUN_02026FC8, FUN_0202988C and FUN_0202F5DC.
                ctx.R7 = 1;
                // Writes 0x40 and 1 into the first two words of the block that FUN_02026E04
                // returned in R0. These stores run even when R5 is zero, because the test comes
                // after them.
                Memory.Write32(ctx.R0, ctx.R6);
                Memory.Write32(ctx.R0 + 4, ctx.R7);
                // A zero result from FUN_02026998 jumps to L33, skipping all setup of the object
                // and the FUN_02027280 call; FUN_020A4490 then receives R1 = 0.
                ctx.Z = (ctx.R5 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02039CC6, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039CC0, 1, true) + CPUTiming.JumpCycles(0x02039E42, true);
                    goto L33;
                }
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039CC0, 10, true);
                // Copies FUN_020A532C's result from [R13+24] to [R13+8], and the entry R0 to
                // [R13+12]. These fill the first two words of the local block whose address,
                // R13+8, is later passed to FUN_02032CE4 and FUN_02032D04.
                ctx.R1 = Loads.Word(ctx.R13 + 24);
                ctx.R0 = ctx.R4;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039E50);
                ctx.R0 = 0x020FC414;
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                // The first word of the object at R5 is set to the constant address 0x020FC414. R0
                // = R5 + 8 then hands FUN_020339D8 the part of the object that starts at offset 8.
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R0 = ctx.R5;
                {
                    uint _ = ctx.R0;
                    uint _2 = 8;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R0 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020339D8, true);
                ctx.R14 = 0x02039CDB;
                Recomp.PushActiveCall(0x02039CDA);
                Funcs.FUN_020339D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039CDA)) return;
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039CC0, 3, true);
                // R0 = 0 is the only argument set up for FUN_020281F0. Its result is saved at
                // R5+36 and also passed unchanged as R0 to FUN_02034EB0, with R1 = 0.
                ctx.R0 = 0; ctx.N = unchecked((int)(ctx.R0) < 0); ctx.Z = ctx.R0 == 0;
                // The false flag charges this jump as one to a non-Thumb target; the epilogue
                // derives the same flag from bit 0 of the popped address.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020281F0, false);
                ctx.R14 = 0x02039CE1;
                Recomp.PushActiveCall(0x02039CE0);
                Funcs.FUN_020281F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039CE0)) return;
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039CE0, 4, true);
                Memory.Write32(ctx.R5 + 36, ctx.R0);
                ctx.R1 = 0; ctx.N = unchecked((int)(ctx.R1) < 0); ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02034EB0, true);
                ctx.R14 = 0x02039CE9;
                Recomp.PushActiveCall(0x02039CE8);
                Funcs.FUN_02034EB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039CE8)) return;
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039CE0, 11, true);
                // Offsets are built in registers. R0 = 1 + 0xFF = 0x100, so R5+40 receives the
                // word at [R5+36]+0x100. R6 = 0x40 + 0xC4 = 0x104, so FUN_0203C018 gets R0 =
                // R5+0x2C and R1 = [R5+36]+0x104.
                ctx.R0 = ctx.R7;
                ctx.R4 = Loads.Word(ctx.R5 + 36);
                ctx.R0 = ctx.R0 + 0xFF;
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
                ctx.R6 = ctx.R6 + 0xC4;
                Memory.Write32(ctx.R5 + 40, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x2C;
                {
                    uint _ = ctx.R4;
                    uint _2 = ctx.R6;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R1 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C018, true);
                ctx.R14 = 0x02039CFF;
                Recomp.PushActiveCall(0x02039CFE);
                Funcs.FUN_0203C018(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039CFE)) return;
                L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039CE0, 1, true) + CPUTiming.FetchCycles(0x02039D00, 5, true);
                ctx.R0 = ctx.R5;
                // R4 still holds the pointer loaded from R5+36 and is not reloaded, so this step
                // relies on R4 being unchanged across FUN_0203C018. FUN_02029164 gets R0 = R5+0x34
                // and R1 = that pointer + 0xF4.
                ctx.R4 = ctx.R4 + 0xF4;
                ctx.R0 = ctx.R0 + 0x34;
                {
                    uint _ = ctx.R4;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R1 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = 0x02039D0B;
                Recomp.PushActiveCall(0x02039D0A);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D0A)) return;
                L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D00, 3, true);
                ctx.R0 = 2; ctx.N = unchecked((int)(ctx.R0) < 0); ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
                ctx.R14 = 0x02039D11;
                Recomp.PushActiveCall(0x02039D10);
                Funcs.FUN_0205E780(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D10)) return;
                L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D00, 3, true);
                {
                    uint _ = ctx.R7;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R0 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026FC8, true);
                ctx.R14 = 0x02039D17;
                Recomp.PushActiveCall(0x02039D16);
                Funcs.FUN_02026FC8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D16)) return;
                L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D00, 5, true) + CPUTiming.FetchCycles(0x02039D20, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039E54);
                // R6 = 0x11E3 is the second argument here. Plus 3 (0x11E6), it is also the second
                // argument of the next FUN_0202988C call at L15, where R0 is 0x020FC3CC instead of
                // 0x020FC3DC.
                ctx.R6 = 0x11E3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039E58);
                ctx.R0 = 0x020FC3DC;
                ctx.R1 = ctx.R6;
                {
                    uint _ = ctx.R7;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R2 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202988C, true);
                ctx.R14 = 0x02039D23;
                Recomp.PushActiveCall(0x02039D22);
                Funcs.FUN_0202988C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D22)) return;
                L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D20, 4, true);
                // R0 = R13+8 passes the local block filled at L4. FUN_02032CE4 is called with R1 =
                // 0 here and later with 1 and 2; FUN_02032D04 is called with 3 and then 4.
                ctx.R0 = ctx.R13 + 8;
                ctx.R1 = 0; ctx.N = unchecked((int)(ctx.R1) < 0); ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4, true);
                ctx.R14 = 0x02039D2B;
                Recomp.PushActiveCall(0x02039D2A);
                Funcs.FUN_02032CE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D2A)) return;
                L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D20, 6, true);
                // FUN_0202E420 receives FUN_02032CE4's result in R0, with R1 = R5+8 and R2 = R3 =
                // 0. Only C and V come from the add; N and Z are set by the R3 = 0 move, leaving Z
                // = 1.
                ctx.R1 = ctx.R5;
                {
                    uint _ = ctx.R1;
                    uint _2 = 8;
                    uint _3 = unchecked(_ + _2);
                    ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R1 = unchecked(_3);
                }
                ctx.R2 = 0;
                ctx.R3 = 0; ctx.N = unchecked((int)(ctx.R3) < 0); ctx.Z = ctx.R3 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E420, true);
                ctx.R14 = 0x02039D37;
                Recomp.PushActiveCall(0x02039D36);
                Funcs.FUN_0202E420(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D36)) return;
                L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D20, 5, true) + CPUTiming.FetchCycles(0x02039D40, 1, true);
                // The result of FUN_0202E420 is kept in R4 past FUN_020339F4, FUN_0202988C and
                // FUN_020249A8. It is then used at L17 and, after the polling loop, as R0 for
                // FUN_0202F410.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R5;
                {
                    uint _ = ctx.R0;
                    uint _2 = 8;
                    uint _3 = unchecked(_ + _2);
                    ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R0 = unchecked(_3);
                }
                ctx.R1 = 0; ctx.N = unchecked((int)(ctx.R1) < 0); ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020339F4, true);
                ctx.R14 = 0x02039D43;
                Recomp.PushActiveCall(0x02039D42);
                Funcs.FUN_020339F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D42)) return;
                L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D40, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039E5C);
                ctx.R0 = 0x020FC3CC;
                {
                    uint _ = ctx.R6;
                    uint _2 = 3;
                    uint _3 = unchecked(_ + _2);
                    ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R1 = unchecked(_3);
                }
                ctx.R2 = 0; ctx.N = unchecked((int)(ctx.R2) < 0); ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202988C, true);
                ctx.R14 = 0x02039D4D;
                Recomp.PushActiveCall(0x02039D4C);
                Funcs.FUN_0202988C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D4C)) return;
                L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D40, 2, true);
                // Nothing is set up for FUN_020249A8 here; it gets whatever registers the previous
                // call left. The polling loop below calls the same routine on each pass.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x02039D51;
                Recomp.PushActiveCall(0x02039D50);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D50)) return;
                L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D40, 8, true) + CPUTiming.FetchCycles(0x02039D60, 1, true);
                // Clears bit 4 of the halfword at R4+10 by ANDing with 0xFFEF and keeps the other
                // bits; for example, 0x0035 becomes 0x0025. FUN_0202F5DC then gets R0 = R4, R1 = 1
                // and R2 = 0.
                ctx.R1 = Loads.Halfword(ctx.R4 + 10);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039E60);
                ctx.R0 = 0xFFEF;
                ctx.R2 = 0;
                ctx.R0 = ctx.R0 & ctx.R1;
                Memory.Write16(ctx.R4 + 10, unchecked((ushort)(ctx.R0)));
                ctx.R0 = ctx.R4;
                {
                    uint _ = ctx.R7;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R1 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F5DC, true);
                ctx.R14 = 0x02039D63;
                Recomp.PushActiveCall(0x02039D62);
                Funcs.FUN_0202F5DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D62)) return;
                L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D60, 15, true);
                // FUN_0202F5DC's result is stored at R5+4, and that value plus 4 at R5+32. R1 =
                // 0x1A << 4 = 0x1A0 is the offset, from that pointer, of the word whose bits 5 and
                // 6 (masks 0x20 and 0x40) are cleared here.
                ctx.R1 = 0x1A;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                {
                    uint _ = ctx.R0;
                    uint _2 = 4;
                    uint _3 = unchecked(_ + _2);
                    ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R3 = unchecked(_3);
                }
                Memory.Write32(ctx.R5 + 32, ctx.R3);
                {
                    uint _ = ctx.R1 << 4;
                    // C takes bit 28 of R1, which is the last bit shifted out by a left shift of
                    // 4.
                    ctx.C = ((ctx.R1 & 0x10000000u) != 0);
                    ctx.R1 = unchecked(_);
                }
                ctx.R2 = Loads.Word(ctx.R3 + ctx.R1);
                ctx.R0 = 32; ctx.R2 = ctx.R2 & ~ctx.R0;
                ctx.R0 = 0x40; ctx.R2 = ctx.R2 & ~ctx.R0;
                Memory.Write32(ctx.R3 + ctx.R1, ctx.R2);
                // FUN_02032D04 is called with the local block at R13+8 and R1 = 3.
                ctx.R0 = ctx.R13 + 8;
                ctx.R1 = 3; ctx.N = unchecked((int)(ctx.R1) < 0); ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02039D81;
                Recomp.PushActiveCall(0x02039D80);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D80)) return;
                L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D80, 2, true);
                // A nonzero result from FUN_02032D04 copies the word at 0x020FB0D4+0x60 into
                // [R5+32]+0x48. A zero result skips the copy, and both paths meet at L20.
                ctx.Z = (ctx.R0 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02039D8C, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D80, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039E64);
                    ctx.R0 = 0x020FB0D4;
                    ctx.R1 = Loads.Word(ctx.R0 + 0x60);
                    ctx.R0 = Loads.Word(ctx.R5 + 32);
                    Memory.Write32(ctx.R0 + 0x48, ctx.R1);
                }
                L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D80, 4, true);
                // R6 = 0x1A0 and R7 = 1 are set once before the loop, and the loop's own code does
                // not change them. R6 is the offset of the polled word, and R7 is the value that
                // lets the loop exit.
                ctx.R6 = 0x1A;
                ctx.R7 = 0x01;
                ctx.R6 = ctx.R6 << 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02039D98, true);
                goto L22;
                // This is the loop body: it checks events, then calls FUN_020249A8 once per pass
                // for as long as the polled bit stays set.
                L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D80, 2, true);
                // 0x02039D94 is marked as a block start because the loop re-enters here on each
                // pass, so events are checked on every iteration.
                Recomp.NoteBlock(ctx, 0x02039D94);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02039D94);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x02039D99;
                Recomp.PushActiveCall(0x02039D98);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039D98)) return;
                L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039D80, 4, true) + CPUTiming.FetchCycles(0x02039DA0, 1, true);
                // Extracts bit 2 of the word at [R5+32]+0x1A0. Shifting left by 29 and then right
                // by 31 leaves just that bit: 0x0000000C gives 1, and 0x00000008 gives 0.
                ctx.R0 = Loads.Word(ctx.R5 + 32);
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);
                ctx.R0 = ctx.R0 << 29;
                ctx.R0 = ctx.R0 >> 31;
                ctx.Z = (ctx.R0 == 0);
                // The bit is inverted into R0: if it is set, R0 = 0 (via L23); if it is clear, R0
                // = R7 = 1. The compare at L24 then loops back to L21 while R0 is 0, so the loop
                // ends only once bit 2 reads clear.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02039DA6, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DA0, 2, true);
                    ctx.R0 = ctx.R7;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02039DA8, true);
                    goto L24;
                }
                L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DA0, 1, true);
                ctx.R0 = 0;
                L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DA0, 2, true);
                {
                    uint _ = ctx.R0;
                    uint _2 = 0;
                    uint _3 = unchecked(_ - _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _ >= (_2); ctx.V = ((int)((_ ^ _2) & (_ ^ _3)) < 0);
                }
                // Z set here means bit 2 was set, so the branch charges a jump back to 0x02039D94
                // and repeats the loop.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02039D94, true);
                    goto L21;
                }
                // After the loop, FUN_0202F410 receives the value saved in R4 from FUN_0202E420.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DA0, 3, true);
                {
                    uint _ = ctx.R4;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R0 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410, true);
                ctx.R14 = 0x02039DB3;
                Recomp.PushActiveCall(0x02039DB2);
                Funcs.FUN_0202F410(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039DB2)) return;
                L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DA0, 4, true);
                // The next calls pair up. FUN_02032CE4 with R1 = 1, and then with R1 = 2, each
                // passes its result as R1 to FUN_02030AB4 with R0 = [R5+32], and those results
                // land in R4 and then R6. Each is then passed as R1 to FUN_020308D4, R4 first and
                // R6 second, and the outputs end in R4 and R7.
                ctx.R0 = ctx.R13 + 8;
                ctx.R1 = 1; ctx.N = unchecked((int)(ctx.R1) < 0); ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4, true);
                ctx.R14 = 0x02039DBB;
                Recomp.PushActiveCall(0x02039DBA);
                Funcs.FUN_02032CE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039DBA)) return;
                L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DA0, 3, true) + CPUTiming.FetchCycles(0x02039DC0, 1, true);
                {
                    uint _ = ctx.R0;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R1 = unchecked(_3);
                }
                ctx.R0 = Loads.Word(ctx.R5 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030AB4, true);
                ctx.R14 = 0x02039DC3;
                Recomp.PushActiveCall(0x02039DC2);
                Funcs.FUN_02030AB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039DC2)) return;
                L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DC0, 5, true);
                {
                    uint _ = ctx.R0;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R4 = unchecked(_3);
                }
                ctx.R0 = ctx.R13 + 8;
                ctx.R1 = 2; ctx.N = unchecked((int)(ctx.R1) < 0); ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4, true);
                ctx.R14 = 0x02039DCD;
                Recomp.PushActiveCall(0x02039DCC);
                Funcs.FUN_02032CE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039DCC)) return;
                L28:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DC0, 4, true);
                {
                    uint _ = ctx.R0;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R1 = unchecked(_3);
                }
                ctx.R0 = Loads.Word(ctx.R5 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030AB4, true);
                ctx.R14 = 0x02039DD5;
                Recomp.PushActiveCall(0x02039DD4);
                Funcs.FUN_02030AB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039DD4)) return;
                L29:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DC0, 5, true);
                ctx.R6 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 32);
                {
                    uint _ = ctx.R4;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R1 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020308D4, true);
                ctx.R14 = 0x02039DDF;
                Recomp.PushActiveCall(0x02039DDE);
                Funcs.FUN_020308D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039DDE)) return;
                L30:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DC0, 1, true) + CPUTiming.FetchCycles(0x02039DE0, 4, true);
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 32);
                {
                    uint _ = ctx.R6;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R1 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020308D4, true);
                ctx.R14 = 0x02039DE9;
                Recomp.PushActiveCall(0x02039DE8);
                Funcs.FUN_020308D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039DE8)) return;
                L31:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DE0, 5, true);
                {
                    uint _ = ctx.R0;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R7 = unchecked(_3);
                }
                // FUN_02032D04 with R1 = 4 supplies the value that L32 scales.
                ctx.R0 = ctx.R13 + 8;
                ctx.R1 = 4; ctx.N = unchecked((int)(ctx.R1) < 0); ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02039DF3;
                Recomp.PushActiveCall(0x02039DF2);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039DF2)) return;
                L32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039DE0, 7, true) + CPUTiming.FetchCycles(0x02039E00, 16, true) + CPUTiming.FetchCycles(0x02039E20, 16, true) + CPUTiming.FetchCycles(0x02039E40, 1, true);
                // Multiplies the result by 0xB6, then halves it toward zero and keeps 16 bits.
                // Adding the sign bit (R2 >> 31) and then taking bits 1 to 16 through << 15 and >>
                // 16 does this. For R0 = 10: 10 × 0xB6 = 1820, plus 0, gives R2 = 910.
                ctx.R3 = 0xB6;
                ctx.R1 = 0xB6;
                ctx.R2 = ctx.R0;
                ctx.R2 = unchecked(ctx.R1 * ctx.R2);
                ctx.R0 = ctx.R2 >> 31;
                ctx.R0 = ctx.R2 + ctx.R0;
                ctx.R0 = ctx.R0 << 15;
                ctx.R2 = ctx.R0 >> 16;
                // Sets bit 1 of the halfword at [R5+36]+0x13A (0xB6 + 0x84). It then writes R7 +
                // 0x24 at offset 0x124 (0xB6 + 0x6E) and R4 + 0x24 at offset 0x128 (0xB6 + 0x72)
                // of the same block. R3 is rebuilt from 0xB6 each time because the OR mask
                // overwrites it.
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                ctx.R3 = ctx.R3 + 0x84;
                ctx.R6 = Loads.Halfword(ctx.R0 + ctx.R3);
                ctx.R3 = 2;
                ctx.R7 = ctx.R7 + 0x24;
                ctx.R6 = ctx.R6 | ctx.R3;
                ctx.R3 = 0xB6;
                ctx.R3 = ctx.R3 + 0x84;
                Memory.Write16(ctx.R0 + ctx.R3, unchecked((ushort)(ctx.R6)));
                ctx.R3 = 0xB6;
                ctx.R3 = ctx.R3 + 0x6E;
                Memory.Write32(ctx.R0 + ctx.R3, ctx.R7);
                ctx.R3 = 0xB6;
                ctx.R4 = ctx.R4 + 0x24;
                ctx.R3 = ctx.R3 + 0x72;
                Memory.Write32(ctx.R0 + ctx.R3, ctx.R4);
                // Turns the 16-bit value into a table index n = R2 >> 4. The signed halfwords at
                // byte offsets 4n and 4n+2 of the table at 0x020DDBF8 then go to R1 and R2.
                // Continuing the example, 910 >> 4 = 56, so offsets 224 and 226 are read.
                ctx.R0 = unchecked((uint)((int)ctx.R2 >> 4));
                ctx.R2 = ctx.R0 << 1;
                // R1 = 0xB6 + 0xE4 = 0x19A is stored at [R13], and the constant 0x0040019A at
                // [R13+4]. These are the two bottom words of the stack when FUN_02027280 is
                // entered.
                ctx.R1 = ctx.R1 + 0xE4;
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R1 = ctx.R2 << 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039E68);
                ctx.R3 = 0x020DDBF8;
                {
                    uint _ = ctx.R2;
                    uint _2 = 1;
                    uint _3 = unchecked(_ + _2);
                    ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R2 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039E6C);
                ctx.R0 = 0x0040019A;
                {
                    uint _ = ctx.R2 << 1;
                    // C takes the old bit 31 of R2, which is the bit a left shift by one pushes
                    // out.
                    ctx.N = unchecked((int)_ < 0); ctx.Z = _ == 0; ctx.C = (ctx.R2 & 0x80000000u) != 0;
                    ctx.R2 = _;
                }
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // Signed loads sign-extend each halfword to 32 bits, so a table entry of 0xFFFE
                // arrives as 0xFFFFFFFE.
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
                // FUN_02027280 is called with R0 = [R5+36], the two table values in R1 and R2, and
                // R3 = 0x1555.
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039E70);
                ctx.R3 = 0x1555;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02027280, true);
                ctx.R14 = 0x02039E43;
                Recomp.PushActiveCall(0x02039E42);
                Funcs.FUN_02027280(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039E42)) return;
                L33:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039E40, 4, true);
                // This is reached both after FUN_02027280 and directly when R5 is zero. R0 is the
                // entry R0 saved at [R13+20], and R1 = R5 passes the object, or zero, to
                // FUN_020A4490.
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                {
                    uint _ = ctx.R5;
                    uint _2 = 0;
                    uint _3 = unchecked(_ + _2);
                    ctx.N = unchecked((int)_3 < 0); ctx.Z = _3 == 0; ctx.C = _3 < (_); ctx.V = ((int)((_ ^ _3) & (_2 ^ _3)) < 0);
                    ctx.R1 = unchecked(_3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
                ctx.R14 = 0x02039E4B;
                Recomp.PushActiveCall(0x02039E4A);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039E4A)) return;
                L34:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02039E40, 3, true);
                // R0 = 1 is the return value on this path. The pop below restores R3–R7 to the
                // values pushed in the prologue.
                ctx.R0 = 1; ctx.N = unchecked((int)(ctx.R0) < 0); ctx.Z = ctx.R0 == 0;
                {
                    // Releases the 32-byte local frame, then pops the six saved words. The saved
                    // LR becomes target, and R13 returns to its entry value.
                    ctx.R13 += 32;
                    uint frame = ctx.R13;
                    ctx.R3 = Memory.Read32(frame + 0);
                    ctx.R4 = Memory.Read32(frame + 4);
                    ctx.R5 = Memory.Read32(frame + 8);
                    ctx.R6 = Memory.Read32(frame + 12);
                    ctx.R7 = Memory.Read32(frame + 16);
                    uint target = Memory.Read32(frame + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                    ctx.R13 = frame + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    // A popped LR that differs from the caller's return address is treated as a
                    // jump. Addresses of labels in this method continue at that label, any other
                    // address inside the method's range throws, and anything else goes to
                    // IndirectJump followed by TailJump.
                    if ((target & ~1u) != returnAddress)
                    {
                        switch (target & ~1u)
                        {
                            case 0x02039CC6: goto L4;
                            case 0x02039D8C: goto L20;
                            case 0x02039D94: goto L21;
                            case 0x02039D98: goto L22;
                            case 0x02039DA6: goto L23;
                            case 0x02039DA8: goto L24;
                            case 0x02039E42: goto L33;
                        }
                        // The range runs from 0x02039C96 up to, but not including, 0x02039C96 +
                        // 478 = 0x02039E74. An address in it that is not a listed label throws a
                        // JumpError tagged with 0x02039E4E.
                        if ((target & ~1u) - 0x02039C96u < 478)
                            throw Recomp.JumpError(nameof(FUN_02039C94), 0x02039E4E, target);
                        // R14 is captured before IndirectJump, so TailJump receives the value it
                        // had at the pop, whatever the jumped-to code leaves in ctx.R14.
                        uint savedLink = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, savedLink, returnAddress);
                    }
                    // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the current the
                    // return address, and all other CPSR bits are kept.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                }
            }
        }
    }
}
