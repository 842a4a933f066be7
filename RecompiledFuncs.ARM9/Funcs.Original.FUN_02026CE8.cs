/*
 * Runs one guest Thumb routine on the shared RecompContext registers and emulated memory, adding
 * the cost of each step to Scheduler.Cycles. It saves R1–R7 and LR in a 32-byte frame and skips
 * straight to the epilogue when R0 is zero. Otherwise it brackets its work between FUN_02004984
 * and FUN_02004998, and keeps the first call's result in a frame slot so it can be passed to the
 * second. In between, FUN_02026CB4 maps R0 to a record, which is merged with the records reached
 * through its word at +16 and through FUN_02026DF0, using FUN_020268C4 or FUN_02026960 and an
 * entry of a 36-byte table. Each call site can be re-entered through the pending-resume labels,
 * and the epilogue either returns or dispatches the popped address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_02026CE8 @ 0x02026CE8
            public static void FUN_02026CE8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02026CE8);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped return address with it to tell a normal return from a jump elsewhere.
                uint __stackTop = ctx.R14 & ~1u;
                // After an unwind, a pending resume point inside this routine sends control to the
                // matching label, so execution continues where it stopped. The addresses tested
                // are the return point after each call plus the in-routine branch targets that the
                // epilogue can also reach.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02026CF2)) goto r02026CF2;
                    if (Recomp.TakePendingResume(0x02026CFA)) goto r02026CFA;
                    if (Recomp.TakePendingResume(0x02026D02)) goto r02026D02;
                    if (Recomp.TakePendingResume(0x02026D4E)) goto r02026D4E;
                    if (Recomp.TakePendingResume(0x02026D52)) goto r02026D52;
                    if (Recomp.TakePendingResume(0x02026D5C)) goto r02026D5C;
                    if (Recomp.TakePendingResume(0x02026D7C)) goto r02026D7C;
                    if (Recomp.TakePendingResume(0x02026D7E)) goto r02026D7E;
                    if (Recomp.TakePendingResume(0x02026D80)) goto r02026D80;
                    if (Recomp.TakePendingResume(0x02026D88)) goto r02026D88;
                    if (Recomp.TakePendingResume(0x02026D8E)) goto r02026D8E;
                    if (Recomp.TakePendingResume(0x02026D96)) goto r02026D96;
                    if (Recomp.TakePendingResume(0x02026DA8)) goto r02026DA8;
                    if (Recomp.TakePendingResume(0x02026DB2)) goto r02026DB2;
                    if (Recomp.TakePendingResume(0x02026DD2)) goto r02026DD2;
                    if (Recomp.TakePendingResume(0x02026DD4)) goto r02026DD4;
                    if (Recomp.TakePendingResume(0x02026DDC)) goto r02026DDC;
                    if (Recomp.TakePendingResume(0x02026DE0)) goto r02026DE0;
                    if (Recomp.TakePendingResume(0x02026DE6)) goto r02026DE6;
                }
                // Charges the prologue fetches. If the cycle count has reached the next event,
                // scheduler events run before any guest register or memory is changed.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026CE0, 3, true);
                Recomp.NoteBlock(ctx, 0x02026CE8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02026CE8);
                // Pushes R1–R7 and LR as a descending 32-byte frame, with R1 at the new SP and LR
                // at SP+28. The R1 slot is later reused as a local, so on non-zero input the value
                // popped back into R1 is FUN_02004984's result, not the caller's R1.
                uint r13_1 = ctx.R13;
                uint v0 = r13_1 - 32;
                Memory.Write32(v0, ctx.R1);
                Memory.Write32(v0 + 4, ctx.R2);
                Memory.Write32(v0 + 8, ctx.R3);
                Memory.Write32(v0 + 12, ctx.R4);
                Memory.Write32(v0 + 16, ctx.R5);
                Memory.Write32(v0 + 20, ctx.R6);
                Memory.Write32(v0 + 24, ctx.R7);
                Memory.Write32(v0 + 28, ctx.R14);
                // Takes back the saving that CPUTiming.SequentialSaving reports for eight
                // consecutive stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v0, 8, true);
                ctx.R13 = r13_1 - 32;
                // Copies R0 to R4 and sets flags by adding zero. N and Z follow the value; C and V
                // always come out false because adding zero can neither carry nor overflow. Every
                // flag-setting register move below uses this same pattern.
                uint _l0 = ctx.R0;
                uint _r0 = 0;
                uint _a0 = _l0 + _r0;
                ctx.N = (int)_a0 < 0;
                ctx.Z = (uint)_a0 == 0;
                ctx.C = _a0 < _l0;
                ctx.V = (int)((_l0 ^ _a0) & (_r0 ^ _a0)) < 0;
                ctx.R4 = _a0;
                // A zero argument skips all work. R4 is then zero, but the epilogue restores R1–R7
                // from the untouched frame, so the caller gets them back unchanged and R0 stays
                // zero.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DE6, true);
                    goto r02026DE6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026CE0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
                // LR gets the return point with bit 0 set for Thumb. PushActiveCall and
                // PopActiveCall bracket the call, and R0 still holds the argument when
                // FUN_02004984 starts.
                ctx.R14 = 0x02026CF3;
                Recomp.PushActiveCall(0x02026CF2);
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution continues here only if TryResumeAt accepts this
                // return address; otherwise the routine leaves at once so the unwind carries on
                // outward.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026CF2))
                    return;
            // Saves FUN_02004984's result in the frame's first slot, where r02026DE0 reloads it.
            // The original argument, kept in R4, is then passed to FUN_02026CB4.
            r02026CF2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026CE0, 4, true);
                Memory.Write32(ctx.R13, ctx.R0);
                uint _l1 = ctx.R4;
                uint _r1 = 0;
                uint _a1 = _l1 + _r1;
                ctx.N = (int)_a1 < 0;
                ctx.Z = (uint)_a1 == 0;
                ctx.C = _a1 < _l1;
                ctx.V = (int)((_l1 ^ _a1) & (_r1 ^ _a1)) < 0;
                ctx.R0 = _a1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CB4, true);
                ctx.R14 = 0x02026CFB;
                Recomp.PushActiveCall(0x02026CFA);
                Funcs.FUN_02026CB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026CFA))
                    return;
            // R4 becomes the record returned by FUN_02026CB4, and R5 becomes its word at +16,
            // which may be zero. R0 still holds the record, so FUN_02026DF0 is called on it and
            // its result is copied into R6 below.
            r02026CFA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026CE0, 3, true) + CPUTiming.FetchCycles(0x02026D00, 1, true);
                uint _l2 = ctx.R0;
                uint _r2 = 0;
                uint _a2 = _l2 + _r2;
                ctx.N = (int)_a2 < 0;
                ctx.Z = (uint)_a2 == 0;
                ctx.C = _a2 < _l2;
                ctx.V = (int)((_l2 ^ _a2) & (_r2 ^ _a2)) < 0;
                ctx.R4 = _a2;
                ctx.R5 = Loads.Word(ctx.R4 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DF0, true);
                ctx.R14 = 0x02026D03;
                Recomp.PushActiveCall(0x02026D02);
                Funcs.FUN_02026DF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026D02))
                    return;
            // R7 is entry R3 of a table of 36-byte entries at 0x021286D8, where R3 is the record's
            // halfword at +2. For example, R3 = 2 gives 0x021286D8 + 72 = 0x02128720. The largest
            // halfword, 65535, gives an offset of 2,359,260, so the multiply cannot wrap.
            r02026D02:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D00, 15, true) + CPUTiming.FetchCycles(0x02026D20, 1, true);
                ctx.R3 = Loads.Halfword(ctx.R4 + 2);
                ctx.R2 = 36;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026DE8);
                ctx.R1 = 0x021286D8;
                uint _r5 = ctx.R3;
                uint _l5 = ctx.R2;
                uint _a5 = _r5 * _l5;
                ctx.R2 = _a5;
                ctx.R7 = ctx.R1 + ctx.R2;
                // Clears bit 0 of the record's flag halfword at +6. Bits 0 and 1 of this halfword
                // are the only ones this routine tests or sets on any record.
                ctx.R2 = Loads.Halfword(ctx.R4 + 6);
                ctx.R1 = 1;
                ctx.R6 = ctx.R0;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                Memory.Write16(ctx.R4 + 6, (ushort)ctx.R2);
                // Adds the record's word at +20 into the table entry's word at +16, with the sum
                // wrapping modulo 2^32.
                ctx.R2 = Loads.Word(ctx.R7 + 16);
                ctx.R1 = Loads.Word(ctx.R4 + 20);
                uint _l9 = ctx.R2;
                uint _r9 = ctx.R1;
                uint _a9 = _l9 + _r9;
                ctx.R1 = _a9;
                Memory.Write32(ctx.R7 + 16, ctx.R1);
                // If there is no record at +16 (R5 is zero), or R5's bit 0 is set, control goes to
                // r02026D8E. Otherwise R5 absorbs the record.
                uint _l10 = ctx.R5;
                ctx.Z = _l10 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026D8E, true);
                    goto r02026D8E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D20, 4, true);
                // Shifting left and then right by 31 isolates bit 0. For example, halfword 0x0003
                // gives 1 and 0x0002 gives 0.
                ctx.R1 = Loads.Halfword(ctx.R5 + 6);
                ctx.R1 = ctx.R1 << 31;
                uint _l14 = ctx.R1 >> 31;
                ctx.Z = _l14 == 0;
                ctx.R1 = _l14;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026D8E, true);
                    goto r02026D8E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D20, 10, true);
                // Adds the record's words at +20 and +24 into R5's matching words.
                ctx.R2 = Loads.Word(ctx.R5 + 20);
                ctx.R1 = Loads.Word(ctx.R4 + 20);
                uint _l15 = ctx.R2;
                uint _r15 = ctx.R1;
                uint _a15 = _l15 + _r15;
                ctx.R1 = _a15;
                Memory.Write32(ctx.R5 + 20, ctx.R1);
                ctx.R2 = Loads.Word(ctx.R5 + 24);
                ctx.R1 = Loads.Word(ctx.R4 + 24);
                uint _l17 = ctx.R2;
                uint _r17 = ctx.R1;
                uint _a17 = _l17 + _r17;
                ctx.R1 = _a17;
                Memory.Write32(ctx.R5 + 24, ctx.R1);
                // With no second record in R6, R5 only gets bit 1 set at r02026D80 before its
                // halfword at +4 is written at r02026D88.
                uint _l18 = ctx.R6;
                uint _r18 = 0;
                uint _d19 = _l18 - _r18;
                ctx.Z = _d19 == 0;
                ctx.C = _l18 >= _r18;
                ctx.V = (int)((_l18 ^ _r18) & (_l18 ^ _d19)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026D80, true);
                    goto r02026D80;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D20, 1, true) + CPUTiming.FetchCycles(0x02026D40, 3, true);
                // Bit 0 of R6's flags decides the path. If clear, r02026D4E merges R6 into R5 as
                // well. If set, R6 is linked to R5 through R6's word at +16 and its halfword at +4
                // is set to 24525.
                ctx.R1 = Loads.Halfword(ctx.R6 + 6);
                ctx.R1 = ctx.R1 << 31;
                uint _l22 = ctx.R1 >> 31;
                ctx.N = (int)_l22 < 0;
                ctx.Z = _l22 == 0;
                ctx.C = (ctx.R1 & 0x40000000u) != 0;
                ctx.R1 = _l22;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026D4E, true);
                    goto r02026D4E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D40, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026DEC);
                ctx.R0 = 24525;
                Memory.Write32(ctx.R6 + 16, ctx.R5);
                Memory.Write16(ctx.R6 + 4, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026D88, true);
                goto r02026D88;
            // R0 still equals R6 here, since nothing on this path has reassigned it.
            // FUN_02026DF0's result goes to R4, replacing the first record, which is no longer
            // needed. FUN_02026960 then gets the table entry in R0 and R6 in R1.
            r02026D4E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D40, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DF0, true);
                ctx.R14 = 0x02026D53;
                Recomp.PushActiveCall(0x02026D52);
                Funcs.FUN_02026DF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026D52))
                    return;
            r02026D52:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D40, 5, true);
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R7;
                uint _l23 = ctx.R6;
                uint _r23 = 0;
                uint _a23 = _l23 + _r23;
                ctx.N = (int)_a23 < 0;
                ctx.Z = (uint)_a23 == 0;
                ctx.C = _a23 < _l23;
                ctx.V = (int)((_l23 ^ _a23) & (_r23 ^ _a23)) < 0;
                ctx.R1 = _a23;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026960, true);
                ctx.R14 = 0x02026D5D;
                Recomp.PushActiveCall(0x02026D5C);
                Funcs.FUN_02026960(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026D5C))
                    return;
            // Folds R6's words at +20 and +24 into R5. If FUN_02026DF0 returned zero, control
            // falls through r02026D7E into r02026D80 to set bit 1 on R5. Otherwise R4 is linked to
            // R5, marked, and passed to FUN_02026DF0.
            r02026D5C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D40, 2, true) + CPUTiming.FetchCycles(0x02026D60, 8, true);
                ctx.R1 = Loads.Word(ctx.R5 + 20);
                ctx.R0 = Loads.Word(ctx.R6 + 20);
                uint _l25 = ctx.R1;
                uint _r25 = ctx.R0;
                uint _a25 = _l25 + _r25;
                ctx.R0 = _a25;
                Memory.Write32(ctx.R5 + 20, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R5 + 24);
                ctx.R0 = Loads.Word(ctx.R6 + 24);
                uint _l27 = ctx.R1;
                uint _r27 = ctx.R0;
                uint _a27 = _l27 + _r27;
                ctx.R0 = _a27;
                Memory.Write32(ctx.R5 + 24, ctx.R0);
                uint _l28 = ctx.R4;
                uint _r28 = 0;
                uint _d29 = _l28 - _r28;
                ctx.Z = _d29 == 0;
                ctx.C = _l28 >= _r28;
                ctx.V = (int)((_l28 ^ _r28) & (_l28 ^ _d29)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026D7E, true);
                    goto r02026D7E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D60, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026DEC);
                ctx.R0 = 24525;
                Memory.Write32(ctx.R4 + 16, ctx.R5);
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
                uint _l30 = ctx.R5;
                uint _r30 = 0;
                uint _a30 = _l30 + _r30;
                ctx.N = (int)_a30 < 0;
                ctx.Z = (uint)_a30 == 0;
                ctx.C = _a30 < _l30;
                ctx.V = (int)((_l30 ^ _a30) & (_r30 ^ _a30)) < 0;
                ctx.R0 = _a30;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DF0, true);
                ctx.R14 = 0x02026D7D;
                Recomp.PushActiveCall(0x02026D7C);
                Funcs.FUN_02026DF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026D7C))
                    return;
            r02026D7C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D60, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026D88, true);
                goto r02026D88;
            // Only charges the branch and falls into r02026D80.
            r02026D7E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D60, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026D80, true);
            // Sets bit 1 of R5's flag halfword; the OR of 2 with a zero-extended halfword fits in
            // 16 bits, so the store loses nothing.
            r02026D80:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D80, 4, true);
                ctx.R1 = Loads.Halfword(ctx.R5 + 6);
                ctx.R0 = 2;
                uint _l31 = ctx.R0;
                uint _r31 = ctx.R1;
                uint _o31 = _l31 | _r31;
                ctx.N = (int)_o31 < 0;
                ctx.Z = (uint)_o31 == 0;
                ctx.R0 = _o31;
                Memory.Write16(ctx.R5 + 6, (ushort)ctx.R0);
            // Marks R5's halfword at +4, which ends every path that merged into R5, then goes to
            // the closing call.
            r02026D88:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D80, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026DEC);
                ctx.R0 = 24525;
                Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DE0, true);
                goto r02026DE0;
            // This path is taken when R5 is zero or flagged. FUN_020268C4 gets the table entry in
            // R0 and the record in R1, and R6 may then be merged into R4. This mirrors the R5 path
            // with R4 as the receiving record.
            r02026D8E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D80, 4, true);
                ctx.R0 = ctx.R7;
                uint _l32 = ctx.R4;
                uint _r32 = 0;
                uint _a32 = _l32 + _r32;
                ctx.N = (int)_a32 < 0;
                ctx.Z = (uint)_a32 == 0;
                ctx.C = _a32 < _l32;
                ctx.V = (int)((_l32 ^ _a32) & (_r32 ^ _a32)) < 0;
                ctx.R1 = _a32;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020268C4, true);
                ctx.R14 = 0x02026D97;
                Recomp.PushActiveCall(0x02026D96);
                Funcs.FUN_020268C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026D96))
                    return;
            r02026D96:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D80, 2, true);
                // If R6 is zero or has bit 0 set, control skips straight to marking R4 at
                // r02026DDC.
                uint _l33 = ctx.R6;
                uint _r33 = 0;
                uint _d34 = _l33 - _r33;
                ctx.N = (int)_d34 < 0;
                ctx.Z = _d34 == 0;
                ctx.C = _l33 >= _r33;
                ctx.V = (int)((_l33 ^ _r33) & (_l33 ^ _d34)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DDC, true);
                    goto r02026DDC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026D80, 3, true) + CPUTiming.FetchCycles(0x02026DA0, 1, true);
                ctx.R0 = Loads.Halfword(ctx.R6 + 6);
                ctx.R0 = ctx.R0 << 31;
                uint _l37 = ctx.R0 >> 31;
                ctx.N = (int)_l37 < 0;
                ctx.Z = _l37 == 0;
                ctx.C = (ctx.R0 & 0x40000000u) != 0;
                ctx.R0 = _l37;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DDC, true);
                    goto r02026DDC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026DA0, 3, true);
                uint _l38 = ctx.R6;
                uint _r38 = 0;
                uint _a38 = _l38 + _r38;
                ctx.N = (int)_a38 < 0;
                ctx.Z = (uint)_a38 == 0;
                ctx.C = _a38 < _l38;
                ctx.V = (int)((_l38 ^ _a38) & (_r38 ^ _a38)) < 0;
                ctx.R0 = _a38;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DF0, true);
                ctx.R14 = 0x02026DA9;
                Recomp.PushActiveCall(0x02026DA8);
                Funcs.FUN_02026DF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026DA8))
                    return;
            // R5 is reused for FUN_02026DF0's result on R6. Its earlier value, zero or a flagged
            // record, is not needed on this path.
            r02026DA8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026DA0, 5, true);
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R7;
                uint _l39 = ctx.R6;
                uint _r39 = 0;
                uint _a39 = _l39 + _r39;
                ctx.N = (int)_a39 < 0;
                ctx.Z = (uint)_a39 == 0;
                ctx.C = _a39 < _l39;
                ctx.V = (int)((_l39 ^ _a39) & (_r39 ^ _a39)) < 0;
                ctx.R1 = _a39;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026960, true);
                ctx.R14 = 0x02026DB3;
                Recomp.PushActiveCall(0x02026DB2);
                Funcs.FUN_02026960(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026DB2))
                    return;
            // Folds R6's words at +20 and +24 into R4. A zero result from FUN_02026DF0 leads to
            // r02026DD4; otherwise that result is linked to R4 through its word at +16, marked,
            // and R4 is passed to FUN_02026DF0.
            r02026DB2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026DA0, 7, true) + CPUTiming.FetchCycles(0x02026DC0, 3, true);
                ctx.R1 = Loads.Word(ctx.R4 + 20);
                ctx.R0 = Loads.Word(ctx.R6 + 20);
                uint _l41 = ctx.R1;
                uint _r41 = ctx.R0;
                uint _a41 = _l41 + _r41;
                ctx.R0 = _a41;
                Memory.Write32(ctx.R4 + 20, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R4 + 24);
                ctx.R0 = Loads.Word(ctx.R6 + 24);
                uint _l43 = ctx.R1;
                uint _r43 = ctx.R0;
                uint _a43 = _l43 + _r43;
                ctx.R0 = _a43;
                Memory.Write32(ctx.R4 + 24, ctx.R0);
                uint _l44 = ctx.R5;
                uint _r44 = 0;
                uint _d45 = _l44 - _r44;
                ctx.Z = _d45 == 0;
                ctx.C = _l44 >= _r44;
                ctx.V = (int)((_l44 ^ _r44) & (_l44 ^ _d45)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DD4, true);
                    goto r02026DD4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026DC0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026DEC);
                ctx.R0 = 24525;
                Memory.Write32(ctx.R5 + 16, ctx.R4);
                Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
                uint _l46 = ctx.R4;
                uint _r46 = 0;
                uint _a46 = _l46 + _r46;
                ctx.N = (int)_a46 < 0;
                ctx.Z = (uint)_a46 == 0;
                ctx.C = _a46 < _l46;
                ctx.V = (int)((_l46 ^ _a46) & (_r46 ^ _a46)) < 0;
                ctx.R0 = _a46;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DF0, true);
                ctx.R14 = 0x02026DD3;
                Recomp.PushActiveCall(0x02026DD2);
                Funcs.FUN_02026DF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026DD2))
                    return;
            r02026DD2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026DC0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026DDC, true);
                goto r02026DDC;
            // Sets bit 1 of R4's flags when FUN_02026DF0 found no record for R6.
            r02026DD4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026DC0, 4, true);
                ctx.R1 = Loads.Halfword(ctx.R4 + 6);
                ctx.R0 = 2;
                uint _l47 = ctx.R0;
                uint _r47 = ctx.R1;
                uint _o47 = _l47 | _r47;
                ctx.N = (int)_o47 < 0;
                ctx.Z = (uint)_o47 == 0;
                ctx.R0 = _o47;
                Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
            // Marks R4's halfword at +4, which ends every path that merged into R4.
            r02026DDC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026DC0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026DEC);
                ctx.R0 = 24525;
                Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
            // Reloads FUN_02004984's result from the frame slot and passes it to FUN_02004998.
            // Every non-zero path arrives here, so the two calls always come as a pair.
            r02026DE0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026DE0, 3, true);
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14 = 0x02026DE7;
                Recomp.PushActiveCall(0x02026DE6);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02026DE6))
                    return;
            // Epilogue: pops the frame, taking the saved LR into _next_pc_0. The loop repeats only
            // when the popped address is this epilogue's own label.
            r02026DE6:
                uint _next_pc_0;
                while (true)
                {
                    // Adds one extra cycle plus a fetch on each pass of the pop.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02026DE0, 1, true);
                    uint _sp_0 = ctx.R13;
                    uint _spx_0 = _sp_0;
                    ctx.R1 = Memory.Read32(_spx_0);
                    ctx.R2 = Memory.Read32(_spx_0 + 4);
                    ctx.R3 = Memory.Read32(_spx_0 + 8);
                    ctx.R4 = Memory.Read32(_spx_0 + 12);
                    ctx.R5 = Memory.Read32(_spx_0 + 16);
                    ctx.R6 = Memory.Read32(_spx_0 + 20);
                    ctx.R7 = Memory.Read32(_spx_0 + 24);
                    _next_pc_0 = Memory.Read32(_spx_0 + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spx_0, 8, false);
                    ctx.R13 = _sp_0 + 32;
                    // Charges the jump to the popped address, in Thumb state when its bit 0 is
                    // set.
                    Scheduler.Cycles += CPUTiming.JumpCycles(_next_pc_0, (_next_pc_0 & 1) != 0);
                    // A popped address equal to the entry return address is a normal return and
                    // leaves the loop.
                    if ((_next_pc_0 & ~1u) == __stackTop) break;
                    // A popped address that names a label in this routine continues there, and
                    // 0x02026DE6 reruns the pop.
                    switch (_next_pc_0 & ~1u)
                    {
                        case 0x02026D4E: goto r02026D4E;
                        case 0x02026D7E: goto r02026D7E;
                        case 0x02026D80: goto r02026D80;
                        case 0x02026D88: goto r02026D88;
                        case 0x02026D8E: goto r02026D8E;
                        case 0x02026DD4: goto r02026DD4;
                        case 0x02026DDC: goto r02026DDC;
                        case 0x02026DE0: goto r02026DE0;
                        case 0x02026DE6: continue;
                    }
                    // Any other address from 0x02026CEA up to but not including 0x02026DF0 throws;
                    // for example, 0x02026D00 gives 0x16, which is below 0x106. Addresses below
                    // 0x02026CEA wrap to large unsigned values and go on to IndirectJump.
                    if (((_next_pc_0 & ~1u) - 0x02026CEAu) < 0x106u)
                        throw Recomp.JumpError("FUN_02026CE8", 0x02026DE6, _next_pc_0);
                    // An address outside the routine runs through IndirectJump, then TailJump with
                    // the LR at that point and the entry return address.
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _next_pc_0);
                    Recomp.TailJump(ctx, __lr, __stackTop);
                    break;
                }
                // Bit 5 of CPSR is taken from bit 0 of the return address, and all other bits are
                // kept.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((_next_pc_0 & 1) << 5)), 0xFF);
            }
        }
    }
}
