/*
 * Walks a byte array and, for each byte below 20, fills four consecutive 16-byte entries through
 * paired calls to FUN_0202B620 and FUN_0202B638, then returns a signed 16-bit running total in R0.
 * The inputs are the object in R0, the byte array in R1, the count in R2 and a value in R3 that is
 * subtracted from the step. The object's word at +120 points to a record whose halfwords at +16
 * and +18 set the step and the per-byte product. The entries start at object+164, and the word at
 * object+160 counts them up by 4 per emitting byte. R4 to R7 carry the running total, the output
 * cursor, the index and the +18 halfword across the calls, and everything else sits in a 44-byte
 * stack frame. Each call-return point and branch target is a label, so an unwound run can re-enter
 * it through the pending-resume table at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202B838(RecompContext ctx)

        {
            Recomp.NoteEntry(0x0202B838);
            // Entry LR with the Thumb bit cleared; the epilogue compares the popped return address
            // against it to spot a return address that has been changed.
            uint ret = ctx.R14 & ~1u;
            // On a resumed run, this jumps straight to the recorded label and skips the prologue
            // and frame setup. Every label below appears here: the seven branch targets and the
            // eight points just after a call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202B858)) goto L_0202B858;
                if (Recomp.TakePendingResume(0x0202B85A)) goto L_0202B85A;
                if (Recomp.TakePendingResume(0x0202B890)) goto L_0202B890;
                if (Recomp.TakePendingResume(0x0202B8AE)) goto L_0202B8AE;
                if (Recomp.TakePendingResume(0x0202B8B8)) goto L_0202B8B8;
                if (Recomp.TakePendingResume(0x0202B8D0)) goto L_0202B8D0;
                if (Recomp.TakePendingResume(0x0202B8DC)) goto L_0202B8DC;
                if (Recomp.TakePendingResume(0x0202B8F4)) goto L_0202B8F4;
                if (Recomp.TakePendingResume(0x0202B900)) goto L_0202B900;
                if (Recomp.TakePendingResume(0x0202B914)) goto L_0202B914;
                if (Recomp.TakePendingResume(0x0202B920)) goto L_0202B920;
                if (Recomp.TakePendingResume(0x0202B92C)) goto L_0202B92C;
                if (Recomp.TakePendingResume(0x0202B948)) goto L_0202B948;
                if (Recomp.TakePendingResume(0x0202B954)) goto L_0202B954;
                if (Recomp.TakePendingResume(0x0202B95E)) goto L_0202B95E;
            }

            // The entry block's fetch cycles are charged up front. Events run only once Cycles
            // reaches NextEvent, and the loop head at L_0202B890 repeats this check for every
            // byte.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B820, 4, true) + CPUTiming.FetchCycles(0x0202B840, 9, true);
            Recomp.NoteBlock(ctx, 0x0202B838);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202B838);
            }

            // Pushes R4–R7 and LR as one 20-byte block below SP, with R4 at the lowest address.
            // The subtraction then returns the sequential-access saving for the five contiguous
            // stores.
            uint tmp_0 = ctx.R13;
            uint tmp_1 = (uint)(tmp_0 - 20);
            Memory.Write32(tmp_1 + 0u, ctx.R4);
            Memory.Write32(tmp_1 + 4u, ctx.R5);
            Memory.Write32(tmp_1 + 8u, ctx.R6);
            Memory.Write32(tmp_1 + 12u, ctx.R7);
            Memory.Write32(tmp_1 + 16u, ctx.R14);
            
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_1, 5, true);
            
            // Frame after the extra 44 bytes: +0 and +4 hold the two stack arguments for
            // FUN_0202B620, +8 the object (later object+160), +12 the byte array and +16 the
            // count. +20 holds the product, +24 the sign-extended +18 halfword, +28 the second
            // running total, +32 the raw +16 halfword, +36 the half step and +40 the full step.
            ctx.R13 = (uint)(tmp_0 - 20);
            ctx.R13 = ctx.R13 - 44;
            Memory.Write32(ctx.R13 + 16, ctx.R2);
            // R2 becomes the record pointer loaded from object+120; its halfwords at +16 and +18
            // are the only fields read from it.
            ctx.R2 = Loads.Word(ctx.R0 + 120);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R2 + 16);
            Memory.Write32(ctx.R13 + 12, ctx.R1);
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            // A zero halfword at object+156 branches to L_0202B858, which keeps the +16 value
            // unchanged in R1. A non-zero halfword uses the value minus one; for a value of 10
            // that gives R1 = 10 or 9.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = (uint)(ctx.R0 + 156);
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint tmp_2 = ctx.R0;
            ctx.Z = tmp_2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B858, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B840, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                ctx.R1 = ctx.R0 - 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B85A, true);
                goto L_0202B85A;
            }
        L_0202B858:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B840, 1, true);
            ctx.R1 = Loads.Word(ctx.R13 + 32);
        L_0202B85A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B840, 3, true) + CPUTiming.FetchCycles(0x0202B860, 16, true) + CPUTiming.FetchCycles(0x0202B880, 8, true);
            // Shifting left 16 and then arithmetically right 16 keeps the low halfword as a signed
            // value, so 0xFFFE becomes -2. The second running total at +28 starts from this signed
            // +16 value.
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R7 = Loads.Halfword(ctx.R2 + 18);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = ctx.R7 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // R4, the first running total, starts at 0, and the word at object+160 is cleared.
            // Only emitting bytes raise that word later, by 4 each.
            ctx.R4 = 0;
            ctx.R0 = (uint)(ctx.R0 + 160);
            Memory.Write32(ctx.R0, ctx.R4);
            // The half step is R1 shifted arithmetically right by one, and the full step is R1
            // minus the caller's R3. Both are cut to signed 16 bits and saved at +36 and +40; for
            // example, R1 = 9 and R3 = 2 give 4 and 7.
            ctx.R0 = (uint)((int)ctx.R1 >> 1);
            ctx.R2 = ctx.R1 - ctx.R3;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R5 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = (uint)(ctx.R1 + 160);
            // Slot +8 now holds object+160 instead of the object, so L_0202B920 reads and rewrites
            // that counter through it.
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            ctx.R1 = ctx.R2 << 16;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            // R5 is the output cursor starting at object+164, and R6 is the byte index starting at
            // 0.
            ctx.R5 = (uint)(ctx.R5 + 164);
            ctx.R6 = 0;
            Memory.Write32(ctx.R13 + 40, ctx.R1);
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            // The loop is entered at its test, so a count of zero or below never runs the body and
            // returns 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B95E, true);
            goto L_0202B95E;
        L_0202B890:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B880, 4, true);
            Recomp.NoteBlock(ctx, 0x0202B890);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202B890);
            }

            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // Bytes of 20 and above skip all four emit calls and go straight to the step update at
            // L_0202B92C.
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R6);
            uint tmp_3 = ctx.R0;
            uint tmp_4 = 20;
            ctx.C = tmp_3 >= tmp_4;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B92C, true);
                goto L_0202B92C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B880, 4, true) + CPUTiming.FetchCycles(0x0202B8A0, 7, true);
            // Slot +20 gets the raw +18 halfword times the byte as an unsigned 32-bit product; for
            // example, halfword 8 and byte 3 give 24.
            uint tmp_5 = ctx.R7 * ctx.R0;
            ctx.R0 = tmp_5;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = 0;
            // Both stack argument slots are zero for the first FUN_0202B620 call.
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0;
            /* ADD: r3 = r4 + 0 */
            uint tmp_6 = ctx.R4;
            uint tmp_7 = 0;
            uint tmp_8 = tmp_6 + tmp_7;
            // Adding zero passes R4 through unchanged as R3. With a zero addend the carry and
            // overflow results always come out false.
            ctx.N = (int)tmp_8 < 0;
            ctx.Z = tmp_8 == 0;
            ctx.C = tmp_8 < tmp_6;
            ctx.V = (int)((tmp_6 ^ tmp_8) & (tmp_7 ^ tmp_8)) < 0;
            ctx.R3 = tmp_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B620, true);
            // LR is set to the return label with bit 0 set for Thumb, and PushActiveCall and
            // PopActiveCall bracket the call with the same site address. If an unwind is in
            // progress afterwards and TryResumeAt refuses this site, the method returns at once
            // without running its epilogue.
            ctx.R14 = 0x0202B8AF;
            Recomp.PushActiveCall(0x0202B8AE);
            Funcs.FUN_0202B620(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B8AE))
            {
                return;
            }
        L_0202B8AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B8A0, 5, true);
            uint tmp_9 = ctx.R5;
            uint tmp_10 = 0;
            uint tmp_11 = tmp_9 + tmp_10;
            ctx.C = tmp_11 < tmp_9;
            ctx.V = (int)((tmp_9 ^ tmp_11) & (tmp_10 ^ tmp_11)) < 0;
            ctx.R0 = tmp_11;
            // Each FUN_0202B620 call is followed by FUN_0202B638 on the same 16-byte entry with R1
            // = 12 and R2 = 5. The move of 5 sets N and Z both false.
            ctx.R1 = 12;
            uint tmp_12 = 5;
            ctx.N = (int)tmp_12 < 0;
            ctx.Z = tmp_12 == 0;
            ctx.R2 = tmp_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B638, true);
            ctx.R14 = 0x0202B8B9;
            Recomp.PushActiveCall(0x0202B8B8);
            Funcs.FUN_0202B638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B8B8))
            {
                return;
            }
        L_0202B8B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B8A0, 4, true) + CPUTiming.FetchCycles(0x0202B8C0, 8, true);
            // The second entry, at R5+16, takes the sign-extended +18 halfword as its first stack
            // argument. Its R2 is the product plus that halfword, and its R3 is again R4; for
            // example, halfword 8 and byte 3 give R2 = 32.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = (uint)(ctx.R0 + 16);
            ctx.R1 = 0;
            ctx.R2 = ctx.R2 + ctx.R7;
            /* ADD: r3 = r4 + 0 */
            uint tmp_13 = ctx.R4;
            uint tmp_14 = 0;
            uint tmp_15 = tmp_13 + tmp_14;
            ctx.N = (int)tmp_15 < 0;
            ctx.Z = tmp_15 == 0;
            ctx.C = tmp_15 < tmp_13;
            ctx.V = (int)((tmp_13 ^ tmp_15) & (tmp_14 ^ tmp_15)) < 0;
            ctx.R3 = tmp_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B620, true);
            ctx.R14 = 0x0202B8D1;
            Recomp.PushActiveCall(0x0202B8D0);
            Funcs.FUN_0202B620(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B8D0))
            {
                return;
            }
        L_0202B8D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B8C0, 6, true);
            ctx.R0 = ctx.R5;
            uint tmp_16 = ctx.R0;
            uint tmp_17 = 16;
            uint tmp_18 = tmp_16 + tmp_17;
            ctx.C = tmp_18 < tmp_16;
            ctx.V = (int)((tmp_16 ^ tmp_18) & (tmp_17 ^ tmp_18)) < 0;
            ctx.R0 = tmp_18;
            ctx.R1 = 12;
            uint tmp_19 = 5;
            ctx.N = (int)tmp_19 < 0;
            ctx.Z = tmp_19 == 0;
            ctx.R2 = tmp_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B638, true);
            ctx.R14 = 0x0202B8DD;
            Recomp.PushActiveCall(0x0202B8DC);
            Funcs.FUN_0202B638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B8DC))
            {
                return;
            }
        L_0202B8DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B8C0, 2, true) + CPUTiming.FetchCycles(0x0202B8E0, 10, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R5;
            // The third entry, at R5+32, keeps the stack arguments and R2 of the second. It passes
            // the raw +16 halfword as R1 and the second running total from +28 as R3.
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            ctx.R0 = (uint)(ctx.R0 + 32);
            uint tmp_20 = ctx.R2;
            uint tmp_21 = ctx.R7;
            uint tmp_22 = tmp_20 + tmp_21;
            ctx.N = (int)tmp_22 < 0;
            ctx.Z = tmp_22 == 0;
            ctx.C = tmp_22 < tmp_20;
            ctx.V = (int)((tmp_20 ^ tmp_22) & (tmp_21 ^ tmp_22)) < 0;
            ctx.R2 = tmp_22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B620, true);
            ctx.R14 = 0x0202B8F5;
            Recomp.PushActiveCall(0x0202B8F4);
            Funcs.FUN_0202B620(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B8F4))
            {
                return;
            }
        L_0202B8F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B8E0, 6, true);
            ctx.R0 = ctx.R5;
            uint tmp_23 = ctx.R0;
            uint tmp_24 = 32;
            uint tmp_25 = tmp_23 + tmp_24;
            ctx.C = tmp_25 < tmp_23;
            ctx.V = (int)((tmp_23 ^ tmp_25) & (tmp_24 ^ tmp_25)) < 0;
            ctx.R0 = tmp_25;
            ctx.R1 = 12;
            uint tmp_26 = 5;
            ctx.N = (int)tmp_26 < 0;
            ctx.Z = tmp_26 == 0;
            ctx.R2 = tmp_26;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B638, true);
            ctx.R14 = 0x0202B901;
            Recomp.PushActiveCall(0x0202B900);
            Funcs.FUN_0202B638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B900))
            {
                return;
            }
        L_0202B900:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B900, 10, true);
            // The fourth entry, at R5+48, has both stack arguments zero and takes R1 and R3 as in
            // the third. Its R2 is the bare product.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            uint tmp_27 = ctx.R0;
            uint tmp_28 = 48;
            uint tmp_29 = tmp_27 + tmp_28;
            ctx.N = (int)tmp_29 < 0;
            ctx.Z = tmp_29 == 0;
            ctx.C = tmp_29 < tmp_27;
            ctx.V = (int)((tmp_27 ^ tmp_29) & (tmp_28 ^ tmp_29)) < 0;
            ctx.R0 = tmp_29;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B620, true);
            ctx.R14 = 0x0202B915;
            Recomp.PushActiveCall(0x0202B914);
            Funcs.FUN_0202B620(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B914))
            {
                return;
            }
        L_0202B914:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B900, 6, true);
            ctx.R0 = ctx.R5;
            uint tmp_30 = ctx.R0;
            uint tmp_31 = 48;
            uint tmp_32 = tmp_30 + tmp_31;
            ctx.C = tmp_32 < tmp_30;
            ctx.V = (int)((tmp_30 ^ tmp_32) & (tmp_31 ^ tmp_32)) < 0;
            ctx.R0 = tmp_32;
            ctx.R1 = 12;
            uint tmp_33 = 5;
            ctx.N = (int)tmp_33 < 0;
            ctx.Z = tmp_33 == 0;
            ctx.R2 = tmp_33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B638, true);
            ctx.R14 = 0x0202B921;
            Recomp.PushActiveCall(0x0202B920);
            Funcs.FUN_0202B638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B920))
            {
                return;
            }
        L_0202B920:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B920, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // After the four entries, R5 moves 64 bytes on and the word at object+160 grows by 4
            // through the pointer at +8.
            ctx.R5 = (uint)(ctx.R5 + 64);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = (uint)(ctx.R0 + 4);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R0, ctx.R1);
        L_0202B92C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B920, 7, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R6);
            // The step is chosen here. Byte plus 243, kept to 8 bits, is 0 or 1 only for bytes 13
            // and 14, and those take the half step from +36; every other byte takes the full step
            // from +40. For example, 13 + 243 = 256 gives 0, while byte 15 gives 2, which is above
            // 1.
            ctx.R0 = (uint)(ctx.R0 + 243);
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            uint tmp_34 = ctx.R0;
            uint tmp_35 = 1;
            uint tmp_36 = tmp_34 - tmp_35;
            ctx.Z = tmp_36 == 0;
            ctx.C = tmp_34 >= tmp_35;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B948, true);
                goto L_0202B948;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B920, 3, true) + CPUTiming.FetchCycles(0x0202B940, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                // R4 grows by the step and wraps to signed 16 bits. R0 keeps the step and R1 the
                // old +28 value for the shared update at L_0202B954.
                ctx.R0 = (uint)(ctx.R4 + ctx.R0);
                ctx.R0 = ctx.R0 << 16;
                ctx.R4 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B954, true);
                goto L_0202B954;
            }
        L_0202B948:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B940, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R0 = (uint)(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R0 << 16;
            ctx.R4 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = Loads.Word(ctx.R13 + 40);
        L_0202B954:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B940, 5, true);
            // The +28 total grows by the same step as R4, so the two move together from different
            // starts. For example, with +16 = 10 and steps of 7 then 4, R4 goes 0, 7, 11 while +28
            // goes 10, 17, 21.
            ctx.R0 = (uint)(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            // The index advances for every byte, whether or not it emitted entries.
            ctx.R6 = (uint)(ctx.R6 + 1);
        L_0202B95E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B940, 1, true) + CPUTiming.FetchCycles(0x0202B960, 2, true);
            // This is a signed compare of the index against the count: N != V means R6 < count, so
            // a count of 3 runs indices 0, 1 and 2.
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            uint tmp_37 = ctx.R6;
            uint tmp_38 = ctx.R0;
            uint tmp_39 = tmp_37 - tmp_38;
            ctx.N = (int)tmp_39 < 0;
            ctx.V = (int)((tmp_37 ^ tmp_38) & (tmp_37 ^ tmp_39)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B890, true);
                goto L_0202B890;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202B960, 3, true);
            // The exit copies the final R4 into R0 with the flags of a flag-setting move. It then
            // releases the 44-byte frame and pops R4–R7, with the saved LR going into tmp_45.
            uint tmp_40 = ctx.R4;
            uint tmp_41 = 0;
            uint tmp_42 = tmp_40 + tmp_41;
            ctx.N = (int)tmp_42 < 0;
            ctx.Z = tmp_42 == 0;
            ctx.C = tmp_42 < tmp_40;
            ctx.V = (int)((tmp_40 ^ tmp_42) & (tmp_41 ^ tmp_42)) < 0;
            ctx.R0 = tmp_42;
            ctx.R13 = (uint)(ctx.R13 + 44);
            uint tmp_43 = ctx.R13;
            uint tmp_44 = tmp_43;
            ctx.R4 = Memory.Read32(tmp_44);
            ctx.R5 = Memory.Read32(tmp_44 + 4);
            ctx.R6 = Memory.Read32(tmp_44 + 8);
            ctx.R7 = Memory.Read32(tmp_44 + 12);
            uint tmp_45 = Memory.Read32(tmp_44 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_44, 5, false);
            ctx.R13 = (uint)(tmp_43 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_45, (tmp_45 & 1) != 0);
            // A popped address that differs from the entry LR is routed. A label in this method
            // resumes there, and any other address from 0x0202B83A to 0x0202B969 raises JumpError.
            // Anything outside that range goes through IndirectJump and then TailJump, given the
            // current LR and the entry return address.
            if ((tmp_45 & ~1u) != ret)
            {
                switch (tmp_45 & ~1u)
                {
                    case 0x0202B858: goto L_0202B858;
                    case 0x0202B85A: goto L_0202B85A;
                    case 0x0202B890: goto L_0202B890;
                    case 0x0202B92C: goto L_0202B92C;
                    case 0x0202B948: goto L_0202B948;
                    case 0x0202B954: goto L_0202B954;
                    case 0x0202B95E: goto L_0202B95E;
                    default:
                    {
                        if ((tmp_45 & ~1u) >= 0x0202B83A && (tmp_45 & ~1u) < 0x0202B96A)
                        {
                            throw Recomp.JumpError("FUN_0202B838", 0x0202B968, tmp_45);
                        }
                        /* Indirect jump (BX Rm) -- Rm was loaded from memory */
                        uint lr_ij_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, tmp_45);
                        /* Tail call: return address is LR, not a literal */
                        Recomp.TailJump(ctx, lr_ij_0, ret);
                        break;
                    }
                }
            }

            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the popped return address.
            ctx.WriteCPSR(
                (ctx.CPSR & 0xFFFFFFDF) | (((uint)((tmp_45 & 1u) != 0 ? 1 : 0)) << 5),
                0b1111_1111);
        }
    }
}
