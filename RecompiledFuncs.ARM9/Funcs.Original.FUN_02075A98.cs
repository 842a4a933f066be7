/*
 * Runs one Thumb routine as C# on the emulated registers in ctx. It saves r3–r7 and lr on the
 * emulated stack, then calls a function read from offset 12 of the table named by the first word
 * of r0, and compares the result with r2 as signed numbers. A result below r2 returns -1. An equal
 * result returns -2: unless bit 3 of r3 is set, it first walks r4 (from r1) upward, calling the
 * offset-28 entry and FUN_01FF9A60 at each step, and then it calls the offset-24 entry. A greater
 * result calls the offset-20 entry; unless bit 0 of r3 is set, it then walks r4 down to zero the
 * same way, and it returns r4. Labels and Recomp's resume hooks let an unwinding callee re-enter
 * mid-body, and Scheduler.Cycles is charged throughout, running events when it reaches NextEvent.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes its arguments in ctx.R0–R3 and returns in ctx.R0. The host call stack mirrors
            /// the emulated one, so a return to an address other than the caller's is routed
            /// through the label switches below.
            /// </summary>
            public static void FUN_02075A98(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02075A98u);
                // This is the caller's return address with bit 0 (the Thumb marker) cleared. Every
                // exit compares the popped lr against it to tell an ordinary return from a jump
                // elsewhere.
                var saveLR = ctx.R14 & ~1u;

                // After an unwind, Recomp may hold a resume address inside this routine. The
                // matching TakePendingResume consumes it and jumps straight to that label, so the
                // prologue and earlier steps are not replayed.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02075AA8u)) goto L_02075AA8;
                    if (Recomp.TakePendingResume(0x02075AB2u)) goto L_02075AB2;
                    if (Recomp.TakePendingResume(0x02075AC6u)) goto L_02075AC6;
                    if (Recomp.TakePendingResume(0x02075ACAu)) goto L_02075ACA;
                    if (Recomp.TakePendingResume(0x02075AD4u)) goto L_02075AD4;
                    if (Recomp.TakePendingResume(0x02075AE0u)) goto L_02075AE0;
                    if (Recomp.TakePendingResume(0x02075AEAu)) goto L_02075AEA;
                    if (Recomp.TakePendingResume(0x02075AECu)) goto L_02075AEC;
                    if (Recomp.TakePendingResume(0x02075AF0u)) goto L_02075AF0;
                    if (Recomp.TakePendingResume(0x02075AFAu)) goto L_02075AFA;
                    if (Recomp.TakePendingResume(0x02075B00u)) goto L_02075B00;
                    if (Recomp.TakePendingResume(0x02075B14u)) goto L_02075B14;
                    if (Recomp.TakePendingResume(0x02075B24u)) goto L_02075B24;
                    if (Recomp.TakePendingResume(0x02075B2Cu)) goto L_02075B2C;
                    if (Recomp.TakePendingResume(0x02075B2Eu)) goto L_02075B2E;
                    if (Recomp.TakePendingResume(0x02075B38u)) goto L_02075B38;
                    if (Recomp.TakePendingResume(0x02075B44u)) goto L_02075B44;
                    if (Recomp.TakePendingResume(0x02075B4Eu)) goto L_02075B4E;
                    if (Recomp.TakePendingResume(0x02075B50u)) goto L_02075B50;
                    if (Recomp.TakePendingResume(0x02075B5Eu)) goto L_02075B5E;
                    if (Recomp.TakePendingResume(0x02075B68u)) goto L_02075B68;
                }

                // Charges the fetch cost of the first instructions before the scheduler check.
                // When accumulated cycles reach NextEvent, pending events run before the body
                // does.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075a80u, 4, true) + CPUTiming.FetchCycles(0x02075aa0u, 4, true);
                Recomp.NoteBlock(ctx, 0x02075a98u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02075a98u); }
                uint sp = ctx.R13;
                // Reserves 24 bytes for six words, lowest address first: r3, r4, r5, r6, r7, lr.
                // Every epilogue reads them back from the same offsets, so the layout must stay in
                // step.
                uint sp_1 = sp - 24u;
                Memory.Write32(sp_1 + 0u, ctx.R3);
                Memory.Write32(sp_1 + 4u, ctx.R4);
                Memory.Write32(sp_1 + 8u, ctx.R5);
                Memory.Write32(sp_1 + 12u, ctx.R6);
                Memory.Write32(sp_1 + 16u, ctx.R7);
                Memory.Write32(sp_1 + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1, 6, true);
                // sp is lowered only after the stores, matching a full-descending push.
                ctx.R13 = sp - 24u;
                // The arguments move to callee-saved registers because the calls below overwrite
                // r0–r3: r6 keeps r2, r5 keeps r0, r4 keeps r1 and r7 keeps r3.
                ctx.R6 = ctx.R2;
                // The call target is two loads away: the first word of r0 points at a table, and
                // the word at offset 12 of that table is the function. r2 ends up holding that
                // address, not the original r2.
                ctx.R2 = Loads.Word(ctx.R0 + 0);
                ctx.R5 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R2 + 12u);
                ctx.R4 = ctx.R1;
                var R3 = ctx.R3;
                var Q1_0 = R3 + 0u;
                // Adding zero copies r3 into r7. C and V always come out false because Q1_0 equals
                // R3, so R3 ^ Q1_0 is 0. For example, R3 = 0x80000000 gives N = true, Z = false, C
                // = false, V = false.
                ctx.N = unchecked((int)Q1_0) < 0;
                ctx.Z = Q1_0 == 0u;
                ctx.C = Q1_0 < R3;
                ctx.V = unchecked(((int)(R3 ^ Q1_0) & (int)(0u ^ Q1_0))) < 0;
                ctx.R7 = Q1_0;
                var temp_lr_0 = ctx.R2;
                // The return address is stored with bit 0 set to mark Thumb state. The resume
                // label is the same address with bit 0 clear.
                ctx.R14 = 0x02075aa9u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_0, (temp_lr_0 & 1) != 0);
                ctx.R14 = 0x02075aa9u;
                // LookupFunc maps the emulated address read from the table to its C#
                // implementation and runs it on the shared ctx; the result comes back in ctx.R0.
                Recomp.LookupFunc(temp_lr_0)(ctx);
                // If the callee is unwinding and this label is not the resume target, the routine
                // returns at once so the unwind propagates up the host stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075aa8u)) { return; }
    L_02075AA8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075aa0u, 2, true);
                var R0 = ctx.R0;
                var R6 = ctx.R6;
                var Q1 = R0 - R6;
                ctx.N = unchecked((int)Q1) < 0;
                ctx.C = R0 >= R6;
                ctx.V = unchecked(((int)(R0 ^ R6) & (int)(R0 ^ Q1))) < 0;

                // N == V after the subtraction means R0 >= R6 as signed numbers. For example, R0 =
                // 2 and R6 = 5 give Q1 = 0xFFFFFFFD, N = true, V = false, so control falls through
                // and returns -1.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075ab2u, true);
                    goto L_02075AB2;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075aa0u, 3, true);

                ctx.R0 = 0u;
                // Not of zero gives 0xFFFFFFFF, which is -1, as the return value of this path.
                ctx.R0 = ~ctx.R0;
                var NQ2 = ctx.R0;
                ctx.N = unchecked((int)NQ2) < 0;
                ctx.Z = NQ2 == 0u;
                ctx.R0 = NQ2;
                // The epilogue reloads the six saved words and frees the 24 bytes; lr_1 is the
                // popped return address.
                var sp_2 = ctx.R13;
                var sp_3 = sp_2;
                ctx.R3 = Memory.Read32(sp_3 + 0u);
                ctx.R4 = Memory.Read32(sp_3 + 4u);
                ctx.R5 = Memory.Read32(sp_3 + 8u);
                ctx.R6 = Memory.Read32(sp_3 + 12u);
                ctx.R7 = Memory.Read32(sp_3 + 16u);
                var lr_1 = Memory.Read32(sp_3 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_3, 6, false);
                ctx.R13 = sp_2 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_1, (lr_1 & 1) != 0);
    // If the popped address is not the caller's, it is either a label in this routine, reached
    // through the switch, or an outside address, handled by IndirectJump and then TailJump.
    if (((lr_1 & ~1u) != saveLR)) {                        switch(lr_1 & ~1u)
                        {
    case 0x02075AA8u: goto L_02075AA8;
    case 0x02075AB2u: goto L_02075AB2;
    case 0x02075AC6u: goto L_02075AC6;
    case 0x02075ACAu: goto L_02075ACA;
    case 0x02075AD4u: goto L_02075AD4;
    case 0x02075AE0u: goto L_02075AE0;
    case 0x02075AECu: goto L_02075AEC;
    case 0x02075AF0u: goto L_02075AF0;
    case 0x02075AFAu: goto L_02075AFA;
    case 0x02075B00u: goto L_02075B00;
    case 0x02075B14u: goto L_02075B14;
    case 0x02075B24u: goto L_02075B24;
    case 0x02075B2Eu: goto L_02075B2E;
    case 0x02075B38u: goto L_02075B38;
    case 0x02075B44u: goto L_02075B44;
    case 0x02075B50u: goto L_02075B50;
    case 0x02075B5Eu: goto L_02075B5E;
    case 0x02075B68u: goto L_02075B68;
                        }
                        // Unsigned subtraction makes this a range test. Addresses from 0x02075A9A
                        // to 0x02075B6B lie inside this routine but match no label, so they throw.
                        // For example, 0x02075A98 wraps to 0xFFFFFFFE and goes on to IndirectJump
                        // instead.
                        if (((lr_1 & ~1u) - 0x02075A9Au) < 0xD2u) { throw Recomp.JumpError("FUN_02075A98", 0x02075AB0u, lr_1); }
                var temp_pc_1 = ctx.R14;
                Recomp.IndirectJump(ctx, lr_1);
                        Recomp.TailJump(ctx, temp_pc_1, saveLR);
    }
                        // CPSR bit 5 is the Thumb flag; it is taken from bit 0 of the current the
                        // return address.
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((lr_1 & 1u) << 5), 0xFF);
                return;
    L_02075AB2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075aa0u, 2, true);
                var R0_1 = ctx.R0;
                var R6_2 = ctx.R6;
                // The same subtraction again; here !Z && N == V is signed greater-than. R0 > R6
                // goes to L_02075B00, so only R0 == R6 continues, because R0 < R6 has already
                // returned.
                var Q1_7 = R0_1 - R6_2;
                ctx.N = unchecked((int)Q1_7) < 0;
                ctx.Z = Q1_7 == 0u;
                ctx.V = unchecked(((int)(R0_1 ^ R6_2) & (int)(R0_1 ^ Q1_7))) < 0;

                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075b00u, true);
                    goto L_02075B00;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075aa0u, 4, true);
                // Isolates bit 3 of r7 (the original r3): 8 & r7 is 0 or 8, and the arithmetic
                // shift by 3 turns that into 0 or 1. A set bit skips the upward loop and goes
                // straight to the offset-24 call.
                ctx.R0 = 8u;
                ctx.R0 = ctx.R0 & ctx.R7;
                var NQ1 = unchecked((uint)((int)ctx.R0 >> (3 & 0x1F)));
                ctx.Z = NQ1 == 0u;
                ctx.R0 = NQ1;

                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075af0u, true);
                    goto L_02075AF0;
                }
                // Reads the first word of r5, then the word it points to (table offset 0), and
                // calls that entry with r0 = r5.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075aa0u, 1, true) + CPUTiming.FetchCycles(0x02075ac0u, 3, true);
                var R5 = ctx.R5;
                var Q1_1 = R5 + 0u;
                ctx.N = unchecked((int)Q1_1) < 0;
                ctx.Z = Q1_1 == 0u;
                ctx.C = Q1_1 < R5;
                ctx.V = unchecked(((int)(R5 ^ Q1_1) & (int)(0u ^ Q1_1))) < 0;
                ctx.R0 = Q1_1;
                ctx.R1 = Loads.Word(ctx.R0 + 0);
                ctx.R1 = Loads.Word(ctx.R1 + 0);
                var temp_lr = ctx.R1;
                ctx.R14 = 0x02075ac7u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr, (temp_lr & 1) != 0);
                ctx.R14 = 0x02075ac7u;
                Recomp.LookupFunc(temp_lr)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075ac6u)) { return; }
    L_02075AC6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075ac0u, 2, true);
                // r6 becomes the returned value minus 1, the upper bound of the upward loop. The
                // test at L_02075AEC runs before the body, so a bound not above r4 skips the loop
                // entirely.
                ctx.R6 = ctx.R0 - 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075aecu, true);
                goto L_02075AEC;
    L_02075ACA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075ac0u, 5, true);
                // Each loop iteration passes through this scheduler check, so events can run
                // between iterations.
                Recomp.NoteBlock(ctx, 0x02075acau);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02075acau); }
                // The loop body for each r4 fetches the offset-28 entry result for r4 + 1, then
                // for r4, and passes both with the word at r5 + 8 to FUN_01FF9A60.
                ctx.R0 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R0 + 0);
                var R4 = ctx.R4;
                // r4 + 1 with flags. With r4 = 0x7FFFFFFF the sum 0x80000000 sets N and V, but
                // nothing reads these flags before the call.
                var Q1_2 = R4 + 1u;
                ctx.N = unchecked((int)Q1_2) < 0;
                ctx.Z = Q1_2 == 0u;
                ctx.C = Q1_2 < R4;
                ctx.V = unchecked(((int)(R4 ^ Q1_2) & (int)(1u ^ Q1_2))) < 0;
                ctx.R1 = Q1_2;
                ctx.R2 = Loads.Word(ctx.R2 + 28u);
                var temp_lr_1 = ctx.R2;
                ctx.R14 = 0x02075ad5u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_1, (temp_lr_1 & 1) != 0);
                ctx.R14 = 0x02075ad5u;
                Recomp.LookupFunc(temp_lr_1)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075ad4u)) { return; }
    L_02075AD4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075ac0u, 6, true);
                // Keeps the result for r4 + 1 in r7 so it survives the second call.
                ctx.R7 = ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R0 + 0);
                var R4_4 = ctx.R4;
                var Q1_3 = R4_4 + 0u;
                ctx.N = unchecked((int)Q1_3) < 0;
                ctx.Z = Q1_3 == 0u;
                ctx.C = Q1_3 < R4_4;
                ctx.V = unchecked(((int)(R4_4 ^ Q1_3) & (int)(0u ^ Q1_3))) < 0;
                ctx.R1 = Q1_3;
                ctx.R2 = Loads.Word(ctx.R2 + 28u);
                var temp_lr_2 = ctx.R2;
                ctx.R14 = 0x02075ae1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_2, (temp_lr_2 & 1) != 0);
                ctx.R14 = 0x02075ae1u;
                Recomp.LookupFunc(temp_lr_2)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075ae0u)) { return; }
    L_02075AE0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075ae0u, 5, true);
                // Arguments for FUN_01FF9A60: r0 = result for r4 + 1, r1 = result for r4, r2 = the
                // word at r5 + 8.
                ctx.R1 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R5 + 8u);
                var R7 = ctx.R7;
                var Q1_4 = R7 + 0u;
                ctx.N = unchecked((int)Q1_4) < 0;
                ctx.Z = Q1_4 == 0u;
                ctx.C = Q1_4 < R7;
                ctx.V = unchecked(((int)(R7 ^ Q1_4) & (int)(0u ^ Q1_4))) < 0;
                ctx.R0 = Q1_4;
                // Fixed cost of the direct call. PushActiveCall and PopActiveCall record the
                // call-site address around it.
                Scheduler.Cycles += 2;
                ctx.R14 = 0x02075aebu;
                Recomp.PushActiveCall(0x02075aeau);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075aeau)) { return; }
    L_02075AEA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075ae0u, 1, true);
                // Advances r4 before the bound test below.
                ctx.R4 = ctx.R4 + 1u;
    L_02075AEC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075ae0u, 2, true);
                var R4_5 = ctx.R4;
                var R6_3 = ctx.R6;
                var Q1_5 = R4_5 - R6_3;
                ctx.N = unchecked((int)Q1_5) < 0;
                ctx.V = unchecked(((int)(R4_5 ^ R6_3) & (int)(R4_5 ^ Q1_5))) < 0;

                // N != V is signed less-than, so the body repeats while r4 < r6. For example, r4 =
                // 2 with r6 = 5 repeats, while r4 = 5 falls through to L_02075AF0.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075acau, true);
                    goto L_02075ACA;
                }
    L_02075AF0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075ae0u, 5, true);
                // Calls the offset-24 entry with r1 = r4. That is the original r1 when bit 3 of r3
                // was set, and otherwise the value r4 had when the upward loop ended.
                ctx.R0 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R0 + 0);
                var R4_6 = ctx.R4;
                var Q1_6 = R4_6 + 0u;
                ctx.N = unchecked((int)Q1_6) < 0;
                ctx.Z = Q1_6 == 0u;
                ctx.C = Q1_6 < R4_6;
                ctx.V = unchecked(((int)(R4_6 ^ Q1_6) & (int)(0u ^ Q1_6))) < 0;
                ctx.R1 = Q1_6;
                ctx.R2 = Loads.Word(ctx.R2 + 24u);
                var temp_lr_3 = ctx.R2;
                ctx.R14 = 0x02075afbu;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_3, (temp_lr_3 & 1) != 0);
                ctx.R14 = 0x02075afbu;
                Recomp.LookupFunc(temp_lr_3)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075afau)) { return; }
    L_02075AFA:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075ae0u, 3, true);

                ctx.R0 = 1u;
                // Not of 1 gives 0xFFFFFFFE, which is -2, as the return value of this path.
                ctx.R0 = ~ctx.R0;
                var NQ1_1 = ctx.R0;
                ctx.N = unchecked((int)NQ1_1) < 0;
                ctx.Z = NQ1_1 == 0u;
                ctx.R0 = NQ1_1;
                var sp_4 = ctx.R13;
                var sp_5 = sp_4;
                ctx.R3 = Memory.Read32(sp_5 + 0u);
                ctx.R4 = Memory.Read32(sp_5 + 4u);
                ctx.R5 = Memory.Read32(sp_5 + 8u);
                ctx.R6 = Memory.Read32(sp_5 + 12u);
                ctx.R7 = Memory.Read32(sp_5 + 16u);
                var lr_3 = Memory.Read32(sp_5 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_5, 6, false);
                ctx.R13 = sp_4 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_3, (lr_3 & 1) != 0);
    if (((lr_3 & ~1u) != saveLR)) {                        switch(lr_3 & ~1u)
                        {
    case 0x02075AA8u: goto L_02075AA8;
    case 0x02075AB2u: goto L_02075AB2;
    case 0x02075AC6u: goto L_02075AC6;
    case 0x02075ACAu: goto L_02075ACA;
    case 0x02075AD4u: goto L_02075AD4;
    case 0x02075AE0u: goto L_02075AE0;
    case 0x02075AECu: goto L_02075AEC;
    case 0x02075AF0u: goto L_02075AF0;
    case 0x02075AFAu: goto L_02075AFA;
    case 0x02075B00u: goto L_02075B00;
    case 0x02075B14u: goto L_02075B14;
    case 0x02075B24u: goto L_02075B24;
    case 0x02075B2Eu: goto L_02075B2E;
    case 0x02075B38u: goto L_02075B38;
    case 0x02075B44u: goto L_02075B44;
    case 0x02075B50u: goto L_02075B50;
    case 0x02075B5Eu: goto L_02075B5E;
    case 0x02075B68u: goto L_02075B68;
                        }
                        // Same exit routing as the -1 path, but JumpError reports 0x02075AFE as
                        // the failing site.
                        if (((lr_3 & ~1u) - 0x02075A9Au) < 0xD2u) { throw Recomp.JumpError("FUN_02075A98", 0x02075AFEu, lr_3); }
                var temp_pc_2 = ctx.R14;
                Recomp.IndirectJump(ctx, lr_3);
                        Recomp.TailJump(ctx, temp_pc_2, saveLR);
    }
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((lr_3 & 1u) << 5), 0xFF);
                return;
    L_02075B00:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b00u, 10, true);
                // Shifting left and then right by 24 keeps only the low byte, so r1 = r6 & 0xFF
                // and r2 = (r0 - r1) & 0xFF. For example, r0 = 0x105 and r6 = 3 give r1 = 3 and r2
                // = 0x02.
                ctx.R1 = ctx.R6 << (24 & 0x1F);
                ctx.R1 = ctx.R1 >> (24 & 0x1F);
                ctx.R0 = ctx.R0 - ctx.R1;
                ctx.R0 = ctx.R0 << (24 & 0x1F);
                ctx.R2 = ctx.R0 >> (24 & 0x1F);
                ctx.R0 = ctx.R5;
                // Calls the offset-20 entry with r0 = r5, r1 = r4 and the byte difference in r2.
                ctx.R3 = Loads.Word(ctx.R0 + 0);
                var R4_7 = ctx.R4;
                var Q1_8 = R4_7 + 0u;
                ctx.N = unchecked((int)Q1_8) < 0;
                ctx.Z = Q1_8 == 0u;
                ctx.C = Q1_8 < R4_7;
                ctx.V = unchecked(((int)(R4_7 ^ Q1_8) & (int)(0u ^ Q1_8))) < 0;
                ctx.R1 = Q1_8;
                ctx.R3 = Loads.Word(ctx.R3 + 20u);
                var temp_lr_4 = ctx.R3;
                ctx.R14 = 0x02075b15u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_4, (temp_lr_4 & 1) != 0);
                ctx.R14 = 0x02075b15u;
                Recomp.LookupFunc(temp_lr_4)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075b14u)) { return; }
    L_02075B14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b00u, 3, true);
                ctx.R0 = 1u;
                // If bit 0 of r7 (the original r3) is set, the routine skips every remaining call
                // and returns r4 unchanged, which is still the original r1.
                var Q1_9 = ctx.R0 & ctx.R7;
                ctx.Z = Q1_9 == 0u;

                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075b68u, true);
                    goto L_02075B68;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b00u, 3, true) + CPUTiming.FetchCycles(0x02075b20u, 2, true);
                // Fetches the offset-28 entry result for r4. The next block passes it with the
                // words at r5 + 4 and r5 + 8 to FUN_01FF9A60.
                ctx.R0 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R0 + 0);
                var R4_9 = ctx.R4;
                var Q1_10 = R4_9 + 0u;
                ctx.N = unchecked((int)Q1_10) < 0;
                ctx.Z = Q1_10 == 0u;
                ctx.C = Q1_10 < R4_9;
                ctx.V = unchecked(((int)(R4_9 ^ Q1_10) & (int)(0u ^ Q1_10))) < 0;
                ctx.R1 = Q1_10;
                ctx.R2 = Loads.Word(ctx.R2 + 28u);
                var temp_lr_5 = ctx.R2;
                ctx.R14 = 0x02075b25u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_5, (temp_lr_5 & 1) != 0);
                ctx.R14 = 0x02075b25u;
                Recomp.LookupFunc(temp_lr_5)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075b24u)) { return; }
    L_02075B24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b20u, 4, true);
                // r0 still holds the offset-28 result here, so it becomes the first argument.
                ctx.R1 = Loads.Word(ctx.R5 + 4u);
                ctx.R2 = Loads.Word(ctx.R5 + 8u);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x02075b2du;
                Recomp.PushActiveCall(0x02075b2cu);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075b2cu)) { return; }
    L_02075B2C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b20u, 1, true);
                // Enters the downward loop at its test, so an r4 of zero or below skips the body.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075b50u, true);
                goto L_02075B50;
    L_02075B2E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b20u, 5, true);
                // The downward loop checks the scheduler once per iteration.
                Recomp.NoteBlock(ctx, 0x02075b2eu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02075b2eu); }
                // The body for each r4 above zero works in three calls: r6 gets the offset-28
                // result for r4 - 1, r0 gets the one for r4, and FUN_01FF9A60 receives r6, that
                // result and the word at r5 + 8.
                ctx.R0 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R0 + 0);
                var R4_10 = ctx.R4;
                var Q1_11 = R4_10 - 1u;
                ctx.N = unchecked((int)Q1_11) < 0;
                ctx.Z = Q1_11 == 0u;
                ctx.C = R4_10 >= 1u;
                ctx.V = unchecked(((int)(R4_10 ^ 1u) & (int)(R4_10 ^ Q1_11))) < 0;
                ctx.R1 = Q1_11;
                ctx.R2 = Loads.Word(ctx.R2 + 28u);
                var temp_lr_6 = ctx.R2;
                ctx.R14 = 0x02075b39u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_6, (temp_lr_6 & 1) != 0);
                ctx.R14 = 0x02075b39u;
                Recomp.LookupFunc(temp_lr_6)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075b38u)) { return; }
    L_02075B38:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b20u, 4, true) + CPUTiming.FetchCycles(0x02075b40u, 2, true);
                // r6 can be reused here because its earlier value (the original r2) was last read
                // at L_02075B00.
                ctx.R6 = ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R0 + 0);
                var R4_12 = ctx.R4;
                var Q1_12 = R4_12 + 0u;
                ctx.N = unchecked((int)Q1_12) < 0;
                ctx.Z = Q1_12 == 0u;
                ctx.C = Q1_12 < R4_12;
                ctx.V = unchecked(((int)(R4_12 ^ Q1_12) & (int)(0u ^ Q1_12))) < 0;
                ctx.R1 = Q1_12;
                ctx.R2 = Loads.Word(ctx.R2 + 28u);
                var temp_lr_7 = ctx.R2;
                ctx.R14 = 0x02075b45u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_7, (temp_lr_7 & 1) != 0);
                ctx.R14 = 0x02075b45u;
                Recomp.LookupFunc(temp_lr_7)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075b44u)) { return; }
    L_02075B44:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b40u, 5, true);
                ctx.R1 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R5 + 8u);
                var R6_5 = ctx.R6;
                var Q1_13 = R6_5 + 0u;
                ctx.N = unchecked((int)Q1_13) < 0;
                ctx.Z = Q1_13 == 0u;
                ctx.C = Q1_13 < R6_5;
                ctx.V = unchecked(((int)(R6_5 ^ Q1_13) & (int)(0u ^ Q1_13))) < 0;
                ctx.R0 = Q1_13;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x02075b4fu;
                Recomp.PushActiveCall(0x02075b4eu);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075b4eu)) { return; }
    L_02075B4E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b40u, 1, true);
                // Steps r4 down before the test.
                ctx.R4 = ctx.R4 - 1u;
    L_02075B50:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b40u, 2, true);
                var R4_14 = ctx.R4;
                var Q1_15 = R4_14 - 0u;
                ctx.N = unchecked((int)Q1_15) < 0;
                ctx.Z = Q1_15 == 0u;
                ctx.V = unchecked(((int)(R4_14 ^ 0u) & (int)(R4_14 ^ Q1_15))) < 0;

                // !Z && N == V is signed greater-than zero, so r4 = 1 runs the body once more. r4
                // = 0, or any negative value such as 0xFFFFFFFF (N = true, V = false), leaves the
                // loop.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075b2eu, true);
                    goto L_02075B2E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b40u, 5, true);
                // After the loop, fetches the offset-28 entry result for 0.
                var R5_3 = ctx.R5;
                var Q1_14 = R5_3 + 0u;
                ctx.C = Q1_14 < R5_3;
                ctx.V = unchecked(((int)(R5_3 ^ Q1_14) & (int)(0u ^ Q1_14))) < 0;
                ctx.R0 = Q1_14;
                ctx.R2 = Loads.Word(ctx.R0 + 0);
                // A flag-setting move of zero into r1 leaves N false and Z true.
                var Q1_16 = 0u; ctx.N = unchecked((int)Q1_16) < 0; ctx.Z = Q1_16 == 0u;
                ctx.R1 = Q1_16;
                ctx.R2 = Loads.Word(ctx.R2 + 28u);
                var temp_lr_8 = ctx.R2;
                ctx.R14 = 0x02075b5fu;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_8, (temp_lr_8 & 1) != 0);
                ctx.R14 = 0x02075b5fu;
                Recomp.LookupFunc(temp_lr_8)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075b5eu)) { return; }
    L_02075B5E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075b40u, 1, true) + CPUTiming.FetchCycles(0x02075b60u, 4, true);
                // The last FUN_01FF9A60 call takes r0 = the word at r5 + 4, r1 = the result for 0
                // and r2 = the word at r5 + 8. This is the first two arguments of the call at
                // L_02075B24 swapped.
                var R0_2 = ctx.R0;
                var Q1_17 = R0_2 + 0u;
                ctx.N = unchecked((int)Q1_17) < 0;
                ctx.Z = Q1_17 == 0u;
                ctx.C = Q1_17 < R0_2;
                ctx.V = unchecked(((int)(R0_2 ^ Q1_17) & (int)(0u ^ Q1_17))) < 0;
                ctx.R1 = Q1_17;
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                ctx.R2 = Loads.Word(ctx.R5 + 8u);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x02075b69u;
                Recomp.PushActiveCall(0x02075b68u);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075b68u)) { return; }
    L_02075B68:
                uint lr_6;
                // The do/while(false) lets an ordinary return break out to the CPSR write, while
                // other targets leave through the switch gotos or TailJump.
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075b60u, 2, true);

                    // The return value is r4. It is the original r1 when bit 0 of r3 was set.
                    // Otherwise it is the downward loop's final value: 0 for any non-negative
                    // start, or the start itself if it was negative.
                    var R4_15 = ctx.R4;
                    var Q1_18 = R4_15 + 0u;
                    ctx.N = unchecked((int)Q1_18) < 0;
                    ctx.Z = Q1_18 == 0u;
                    ctx.C = Q1_18 < R4_15;
                    ctx.V = unchecked(((int)(R4_15 ^ Q1_18) & (int)(0u ^ Q1_18))) < 0;
                    ctx.R0 = Q1_18;
                    var sp_6 = ctx.R13;
                    var sp_7 = sp_6;
                    ctx.R3 = Memory.Read32(sp_7 + 0u);
                    ctx.R4 = Memory.Read32(sp_7 + 4u);
                    ctx.R5 = Memory.Read32(sp_7 + 8u);
                    ctx.R6 = Memory.Read32(sp_7 + 12u);
                    ctx.R7 = Memory.Read32(sp_7 + 16u);
                    lr_6 = Memory.Read32(sp_7 + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_7, 6, false);
                    ctx.R13 = sp_6 + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr_6, (lr_6 & 1) != 0);
    if (((lr_6 & ~1u) == saveLR))                        break;
                        switch(lr_6 & ~1u)
                        {
    case 0x02075AA8u: goto L_02075AA8;
    case 0x02075AB2u: goto L_02075AB2;
    case 0x02075AC6u: goto L_02075AC6;
    case 0x02075ACAu: goto L_02075ACA;
    case 0x02075AD4u: goto L_02075AD4;
    case 0x02075AE0u: goto L_02075AE0;
    case 0x02075AECu: goto L_02075AEC;
    case 0x02075AF0u: goto L_02075AF0;
    case 0x02075AFAu: goto L_02075AFA;
    case 0x02075B00u: goto L_02075B00;
    case 0x02075B14u: goto L_02075B14;
    case 0x02075B24u: goto L_02075B24;
    case 0x02075B2Eu: goto L_02075B2E;
    case 0x02075B38u: goto L_02075B38;
    case 0x02075B44u: goto L_02075B44;
    case 0x02075B50u: goto L_02075B50;
    case 0x02075B5Eu: goto L_02075B5E;
    case 0x02075B68u: goto L_02075B68;
                        }
                        // JumpError here names 0x02075B6A, the site of this final return.
                        if (((lr_6 & ~1u) - 0x02075A9Au) < 0xD2u) { throw Recomp.JumpError("FUN_02075A98", 0x02075B6Au, lr_6); }
                        var temp_pc_3 = ctx.R14;
                        Recomp.IndirectJump(ctx, lr_6);
                        Recomp.TailJump(ctx, temp_pc_3, saveLR);
                } while (false);
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((lr_6 & 1u) << 5), 0xFF);
            }
        }
    }
}
