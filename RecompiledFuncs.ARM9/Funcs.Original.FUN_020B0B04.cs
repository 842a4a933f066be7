/*
 * Runs one Thumb routine of the ARM9 program as C#, working on the registers and flags in
 * RecompContext and on emulated memory, and charging estimated cycles to Scheduler as it goes. It
 * saves R1–R7 and R14 in a 32-byte frame whose three lowest slots are then reused as scratch
 * words. It queries FUN_020A5024 on the input in R0 with selectors 2 and 3 and takes one of two
 * setup paths, depending on whether the answers equal 0x08000010 or 0x800. Both setup paths build
 * a small record through FUN_02057980 and pass it to FUN_020A5288. A non-negative result ends in
 * FUN_020A5CF0 and a return of zero, while the other exits call FUN_020A5B64 with one of three
 * constants in R1. After each call the code checks for an unwind, and on re-entry it resumes at
 * the label that follows that call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Emulates the routine at 0x020B0B04 on ctx. The input R0 is copied to R5 and passed as R0
        /// to every direct callee, and the result is left in R0. Labels named call_XXXX mark the
        /// instruction after a call or a branch target, so that both resumes and computed returns
        /// can land there.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_020B0B04(RecompContext ctx) {
            NoteEntry(0x020B0B04);
            // sbRet23 is the caller's return address with the Thumb bit cleared. Each exit
            // compares the popped return address against it to choose between a plain return and a
            // jump elsewhere.
            uint sbRet23 = ctx.R14 & ~1u;
            // On re-entry after an unwind, the pending resume address selects the label right
            // after the interrupted call and skips the prologue. The frame on the emulated stack
            // and the registers in ctx must therefore still hold the values they had when the
            // method left.
            if (HasPendingResume) {
                if (TakePendingResume(0x020B0B12)) goto call_020B0B12;
                if (TakePendingResume(0x020B0B20)) goto call_020B0B20;
                if (TakePendingResume(0x020B0B2E)) goto call_020B0B2E;
                if (TakePendingResume(0x020B0B38)) goto call_020B0B38;
                if (TakePendingResume(0x020B0B40)) goto call_020B0B40;
                if (TakePendingResume(0x020B0B4E)) goto call_020B0B4E;
                if (TakePendingResume(0x020B0B50)) goto call_020B0B50;
                if (TakePendingResume(0x020B0B5A)) goto call_020B0B5A;
                if (TakePendingResume(0x020B0B68)) goto call_020B0B68;
                if (TakePendingResume(0x020B0B72)) goto call_020B0B72;
                if (TakePendingResume(0x020B0B7C)) goto call_020B0B7C;
                if (TakePendingResume(0x020B0B7E)) goto call_020B0B7E;
                if (TakePendingResume(0x020B0B86)) goto call_020B0B86;
                if (TakePendingResume(0x020B0B88)) goto call_020B0B88;
                if (TakePendingResume(0x020B0B8E)) goto call_020B0B8E;
                if (TakePendingResume(0x020B0B9C)) goto call_020B0B9C;
                if (TakePendingResume(0x020B0BA8)) goto call_020B0BA8;
                if (TakePendingResume(0x020B0BB8)) goto call_020B0BB8;
                if (TakePendingResume(0x020B0BC0)) goto call_020B0BC0;
                if (TakePendingResume(0x020B0BC2)) goto call_020B0BC2;
                if (TakePendingResume(0x020B0BCC)) goto call_020B0BCC;
            }
            // Charges the fetch of the first block and lets pending scheduler events run, once
            // Cycles reaches NextEvent, before any register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B00, 7, true);
            NoteBlock(ctx, 0x020B0B04);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B0B04);
            // stmdb sp!, {r1, r2, r3, r4, r5, r6, r7, r14}
            uint r13old_0 = ctx.R13;
            // The frame is 8 words: after the push, [sp] holds saved R1, [sp+4] saved R2, [sp+8]
            // saved R3, and so on up to [sp+28], the return address. The three lowest slots are
            // overwritten later, so the R1–R3 restored on exit need not match the caller's values.
            uint imm_1 = r13old_0 - (8 * 4);
            Memory.Write32(imm_1, ctx.R1);
            Memory.Write32(imm_1 + 4, ctx.R2);
            Memory.Write32(imm_1 + 8, ctx.R3);
            Memory.Write32(imm_1 + 12, ctx.R4);
            Memory.Write32(imm_1 + 16, ctx.R5);
            Memory.Write32(imm_1 + 20, ctx.R6);
            Memory.Write32(imm_1 + 24, ctx.R7);
            Memory.Write32(imm_1 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(imm_1, 8, true);
            ctx.R13 = r13old_0 - (8 * 4);
            // R1 = 2 is the selector for the first FUN_020A5024 query. R5 keeps the input R0 for
            // all later calls, R6 starts at 1, and R7 = 2 is used later as the selector for
            // FUN_020A5134.
            ctx.R1 = (ushort)0x0002;
            uint op1_2 = ctx.R0;
            uint op2_3 = (uint)0;
            // Adding zero copies a register. C and V are still computed as for an add, and with a
            // zero operand both come out false: op1 + 0 equals op1, so r5 < op1 fails and op1 ^ r5
            // is 0.
            uint r5 = op1_2 + op2_3;
            ctx.C = r5 < op1_2;
            ctx.V = (((op1_2 ^ r5) & (op2_3 ^ r5)) >> 31) != 0;
            ctx.R5 = r5;
            ctx.R6 = (ushort)0x0001;
            uint r7 = (ushort)0x0002;
            ctx.N = (r7 >> 31) != 0;
            ctx.Z = r7 == 0;
            ctx.R7 = r7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5024, true);
            // The return address is the resume label's address with bit 0 set for Thumb.
            // PushActiveCall records the call site so that an unwind can return to call_020B0B12.
            ctx.R14 = 0x020B0B13;
            PushActiveCall(0x020B0B12);
            Funcs.FUN_020A5024(ctx);
            PopActiveCall();
            // If a callee started unwinding and this site is not the resume target, the method
            // returns at once and leaves its frame on the emulated stack for a later re-entry.
            if (IsUnwinding && !TryResumeAt(0x020B0B12)) return;
            call_020B0B12:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B00, 3, true);
            // The literal-pool read is charged at its pool address, while the constant itself is
            // written straight into R4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0BD0);
            // R4 keeps 0x08000010 for both comparisons below, and both FUN_020A5024 answers must
            // equal it to stay on this path. R4 is restored from the frame on exit.
            ctx.R4 = 0x08000010u;
            // cmp r0, r4
            uint op1_4 = (uint)((int)ctx.R0);
            uint op2_5 = ctx.R4;
            uint cmp_6 = op1_4 - op2_5;
            ctx.Z = cmp_6 == 0;
            // Any other selector-2 answer branches to the second setup path at 0x020B0B50.
            if (ctx.Z) goto skip_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0B50, true);
            goto call_020B0B50;
            skip_7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B00, 4, true);
            uint op1_8 = ctx.R5;
            uint op2_9 = (uint)0;
            uint r0 = op1_8 + op2_9;
            ctx.C = r0 < op1_8;
            ctx.V = (((op1_8 ^ r0) & (op2_9 ^ r0)) >> 31) != 0;
            ctx.R0 = r0;
            // The same query is repeated with selector 3, and its answer is compared against the
            // same R4 constant.
            uint r1 = (ushort)0x0003;
            ctx.N = (r1 >> 31) != 0;
            ctx.Z = r1 == 0;
            ctx.R1 = r1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5024, true);
            ctx.R14 = 0x020B0B21;
            PushActiveCall(0x020B0B20);
            Funcs.FUN_020A5024(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0B20)) return;
            call_020B0B20:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B20, 2, true);
            // cmp r0, r4
            uint op1_10 = ctx.R0;
            uint op2_11 = ctx.R4;
            uint cmp_12 = op1_10 - op2_11;
            ctx.Z = cmp_12 == 0;
            if (ctx.Z) goto skip_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0B50, true);
            goto call_020B0B50;
            skip_13:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B20, 5, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // The first FUN_020A5134 call gets the input, R1 = R7 = 2, and R2 = sp+8, which is the
            // saved-R3 slot. The second call uses selector 3 and sp+4, the saved-R2 slot. Both
            // slots are read back right after the calls.
            uint op1_14 = ctx.R7;
            uint op2_15 = (uint)0;
            uint r1_16 = op1_14 + op2_15;
            ctx.N = (r1_16 >> 31) != 0;
            ctx.Z = r1_16 == 0;
            ctx.C = r1_16 < op1_14;
            ctx.V = (((op1_14 ^ r1_16) & (op2_15 ^ r1_16)) >> 31) != 0;
            ctx.R1 = r1_16;
            // add r2, r13, #0x8
            ctx.R2 = ctx.R13 + 0x00000008u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5134, true);
            ctx.R14 = 0x020B0B2F;
            PushActiveCall(0x020B0B2E);
            Funcs.FUN_020A5134(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0B2E)) return;
            call_020B0B2E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B20, 5, true);
            uint op1_17 = ctx.R5;
            uint op2_18 = (uint)0;
            uint r0_19 = op1_17 + op2_18;
            ctx.C = r0_19 < op1_17;
            ctx.V = (((op1_17 ^ r0_19) & (op2_18 ^ r0_19)) >> 31) != 0;
            ctx.R0 = r0_19;
            uint r1_20 = (ushort)0x0003;
            ctx.N = (r1_20 >> 31) != 0;
            ctx.Z = r1_20 == 0;
            ctx.R1 = r1_20;
            // add r2, r13, #0x4
            ctx.R2 = ctx.R13 + 0x00000004u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5134, true);
            ctx.R14 = 0x020B0B39;
            PushActiveCall(0x020B0B38);
            Funcs.FUN_020A5134(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0B38)) return;
            call_020B0B38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B20, 4, true);
            // ldr r0, [r13, #0x8]
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000008u);
            // ldr r1, [r13, #0x4]
            ctx.R1 = Loads.Word(ctx.R13 + 0x00000004u);
            // The two frame words go as R0 and R1 to FUN_02057734. Its result is stored in the
            // saved-R1 slot at [sp] and is later copied into the record built at 0x020B0B88.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057734, true);
            ctx.R14 = 0x020B0B41;
            PushActiveCall(0x020B0B40);
            Funcs.FUN_02057734(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0B40)) return;
            call_020B0B40:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B40, 3, true);
            // str r0, [r13]
            Memory.Write32(ctx.R13, ctx.R0);
            // Subtracting zero acts as a compare with zero: Z is set only for a zero result, and C
            // is always true. A non-zero result continues to the record building, and zero takes
            // the failure exit.
            uint op1_21 = ctx.R0;
            uint op2_22 = (uint)0;
            uint r0_23 = op1_21 - op2_22;
            ctx.Z = r0_23 == 0;
            ctx.C = op1_21 >= op2_22;
            ctx.V = (((op1_21 ^ op2_22) & (op1_21 ^ r0_23)) >> 31) != 0;
            if (ctx.Z) goto skip_24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0B88, true);
            goto call_020B0B88;
            skip_24:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B40, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0BD4);
            // This is a failure exit: R1 = 0x0210A9E9 and R0 = the input go to FUN_020A5B64. On an
            // ordinary return, whatever that call leaves in R0 is returned, because the pop below
            // never writes R0.
            ctx.R1 = 0x0210A9E9u;
            uint op1_25 = ctx.R5;
            uint op2_26 = (uint)0;
            uint r0_27 = op1_25 + op2_26;
            ctx.N = (r0_27 >> 31) != 0;
            ctx.Z = r0_27 == 0;
            ctx.C = r0_27 < op1_25;
            ctx.V = (((op1_25 ^ r0_27) & (op2_26 ^ r0_27)) >> 31) != 0;
            ctx.R0 = r0_27;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
            ctx.R14 = 0x020B0B4F;
            PushActiveCall(0x020B0B4E);
            Funcs.FUN_020A5B64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0B4E)) return;
            call_020B0B4E:;
            // The pop restores R1–R7 from the frame and reads the saved return address. R1 comes
            // back as whatever word is at [sp] at that point.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0B40, 1, true);
            uint r13_28 = ctx.R13;
            uint r13__29 = r13_28;
            ctx.R1 = Memory.Read32(r13__29);
            ctx.R2 = Memory.Read32(r13__29 + 4);
            ctx.R3 = Memory.Read32(r13__29 + 8);
            ctx.R4 = Memory.Read32(r13__29 + 12);
            ctx.R5 = Memory.Read32(r13__29 + 16);
            ctx.R6 = Memory.Read32(r13__29 + 20);
            ctx.R7 = Memory.Read32(r13__29 + 24);
            uint tmp_30 = Memory.Read32(r13__29 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13__29, 8, false);
            ctx.R13 = (uint)(r13_28 + (8 * 4));
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_30, (tmp_30 & 1) != 0);
            // A popped address equal to the caller's return address means an ordinary return. Any
            // other address is dispatched: a label inside this method is jumped to directly, an
            // address in 0x020B0B06..0x020B0BEB that is not a label throws, and anything else
            // leaves through IndirectJump and TailJump.
            if ((tmp_30 & ~1u) != sbRet23) {
                var tmp_tgt_31 = tmp_30 & ~1u;
                if (tmp_tgt_31 <= 0x020B0B7E) {
                    switch (tmp_tgt_31) {
                        case 0x020B0B50: goto call_020B0B50;
                        case 0x020B0B72: goto call_020B0B72;
                        case 0x020B0B7E: goto call_020B0B7E;
                    }
                } else if (tmp_tgt_31 <= 0x020B0B9C) {
                    switch (tmp_tgt_31) {
                        case 0x020B0B88: goto call_020B0B88;
                        case 0x020B0B9C: goto call_020B0B9C;
                    }
                } else {
                    switch (tmp_tgt_31) {
                        case 0x020B0BB8: goto call_020B0BB8;
                        case 0x020B0BC2: goto call_020B0BC2;
                    }
                }
                // Unsigned subtraction turns this into one range check. For example, 0x020B0B60
                // gives 0x5A < 0xE6 and throws, while 0x020B0B04 wraps to 0xFFFFFFFE and goes on
                // to IndirectJump.
                if (tmp_tgt_31 - 0x020B0B06u < 0xE6u) throw JumpError("FUN_020B0B04", 0x020B0B4E, tmp_30);
                // R14 is captured before IndirectJump runs and is handed to TailJump together with
                // sbRet23.
                uint r14_32 = ctx.R14;
                IndirectJump(ctx, tmp_30);
                TailJump(ctx, r14_32, sbRet23);
            }
            // CPSR bit 5 is the Thumb state bit; it is rewritten from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp_30 & 1u) << 5), 0xFF);
            return;
            // The second setup path is reached when either 0x08000010 check fails, or when a
            // popped return address points here. It queries selector 2 again, this time expecting
            // 0x800.
            call_020B0B50:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B40, 5, true);
            uint op1_33 = ctx.R5;
            uint op2_34 = (uint)0;
            uint r0_35 = op1_33 + op2_34;
            ctx.C = r0_35 < op1_33;
            ctx.V = (((op1_33 ^ r0_35) & (op2_34 ^ r0_35)) >> 31) != 0;
            ctx.R0 = r0_35;
            // mov r4, #0x2
            ctx.R4 = (ushort)0x0002;
            uint r1_36 = (ushort)0x0002;
            ctx.N = (r1_36 >> 31) != 0;
            ctx.Z = r1_36 == 0;
            ctx.R1 = r1_36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5024, true);
            ctx.R14 = 0x020B0B5B;
            PushActiveCall(0x020B0B5A);
            Funcs.FUN_020A5024(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0B5A)) return;
            call_020B0B5A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B40, 3, true);
            // R1 = R4 << 10 = 2 << 10 = 0x800, the value the selector-2 answer must equal. Any
            // other answer goes to the failure exit at 0x020B0B7E.
            ctx.R1 = ctx.R4 << 10;
            uint op1_37 = ctx.R0;
            uint op2_38 = ctx.R1;
            uint cmp_39 = op1_37 - op2_38;
            ctx.Z = cmp_39 == 0;
            if (ctx.Z) goto skip_40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0B7E, true);
            goto call_020B0B7E;
            skip_40:;
            // The selector-3 query on this path cannot end the path; its answer only decides R6.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B60, 4, true);
            uint op1_41 = ctx.R5;
            uint op2_42 = (uint)0;
            uint r0_43 = op1_41 + op2_42;
            ctx.C = r0_43 < op1_41;
            ctx.V = (((op1_41 ^ r0_43) & (op2_42 ^ r0_43)) >> 31) != 0;
            ctx.R0 = r0_43;
            uint r1_44 = (ushort)0x0003;
            ctx.N = (r1_44 >> 31) != 0;
            ctx.Z = r1_44 == 0;
            ctx.R1 = r1_44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5024, true);
            ctx.R14 = 0x020B0B69;
            PushActiveCall(0x020B0B68);
            Funcs.FUN_020A5024(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0B68)) return;
            call_020B0B68:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B60, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0BD8);
            // R6 becomes the flag stored later in the record. It stays 1 when the selector-3
            // answer differs from 0x01000001, and is cleared to 0 when the answer matches.
            ctx.R1 = (uint)0x01000001;
            // mov r6, #0x1
            ctx.R6 = (ushort)0x0001;
            uint op1_46 = ctx.R0;
            uint op2_47 = ctx.R1;
            uint cmp_48 = op1_46 - op2_47;
            ctx.Z = cmp_48 == 0;
            if (ctx.Z) goto skip_49;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0B72, true);
            // fail_cond_44 and call_020B0B72 are the same point, so the not-equal branch only
            // skips the clearing of R6.
            goto fail_cond_44;
            skip_49:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B60, 1, true);
            // mov r6, #0x0
            ctx.R6 = (ushort)0x0000;
            fail_cond_44:;
            call_020B0B72:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B60, 5, true);
            uint op1_50 = ctx.R5;
            uint op2_51 = (uint)0;
            uint r0_52 = op1_50 + op2_51;
            ctx.C = r0_52 < op1_50;
            ctx.V = (((op1_50 ^ r0_52) & (op2_51 ^ r0_52)) >> 31) != 0;
            ctx.R0 = r0_52;
            // FUN_020A5264 gets the input, selector 2, and R2 = sp, the saved-R1 slot that the
            // record building reads on either path.
            uint r1_53 = (ushort)0x0002;
            ctx.N = (r1_53 >> 31) != 0;
            ctx.Z = r1_53 == 0;
            ctx.R1 = r1_53;
            // mov r2, r13
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5264, true);
            ctx.R14 = 0x020B0B7D;
            PushActiveCall(0x020B0B7C);
            Funcs.FUN_020A5264(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0B7C)) return;
            call_020B0B7C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B60, 1, true);
            // This unconditional branch skips over the failure exit and goes to the record
            // building at 0x020B0B88.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0B88, true);
            goto call_020B0B88;
            call_020B0B7E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B60, 1, true) + CPUTiming.FetchCycles(0x020B0B80, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0BDC);
            // This failure exit handles a selector-2 answer other than 0x800. It mirrors the first
            // failure exit but uses R1 = 0x0210A9FA.
            ctx.R1 = 0x0210A9FAu;
            uint op1_55 = ctx.R5;
            uint op2_56 = (uint)0;
            uint r0_57 = op1_55 + op2_56;
            ctx.N = (r0_57 >> 31) != 0;
            ctx.Z = r0_57 == 0;
            ctx.C = r0_57 < op1_55;
            ctx.V = (((op1_55 ^ r0_57) & (op2_56 ^ r0_57)) >> 31) != 0;
            ctx.R0 = r0_57;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
            ctx.R14 = 0x020B0B87;
            PushActiveCall(0x020B0B86);
            Funcs.FUN_020A5B64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0B86)) return;
            call_020B0B86:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0B80, 1, true);
            uint r13_58 = ctx.R13;
            uint r13__59 = r13_58;
            ctx.R1 = Memory.Read32(r13__59);
            ctx.R2 = Memory.Read32(r13__59 + 4);
            ctx.R3 = Memory.Read32(r13__59 + 8);
            ctx.R4 = Memory.Read32(r13__59 + 12);
            ctx.R5 = Memory.Read32(r13__59 + 16);
            ctx.R6 = Memory.Read32(r13__59 + 20);
            ctx.R7 = Memory.Read32(r13__59 + 24);
            uint tmp_60 = Memory.Read32(r13__59 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13__59, 8, false);
            ctx.R13 = (uint)(r13_58 + (8 * 4));
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_60, (tmp_60 & 1) != 0);
            if ((tmp_60 & ~1u) != sbRet23) {
                var tmp_tgt_61 = tmp_60 & ~1u;
                if (tmp_tgt_61 <= 0x020B0B7E) {
                    switch (tmp_tgt_61) {
                        case 0x020B0B50: goto call_020B0B50;
                        case 0x020B0B72: goto call_020B0B72;
                        case 0x020B0B7E: goto call_020B0B7E;
                    }
                } else if (tmp_tgt_61 <= 0x020B0B9C) {
                    switch (tmp_tgt_61) {
                        case 0x020B0B88: goto call_020B0B88;
                        case 0x020B0B9C: goto call_020B0B9C;
                    }
                } else {
                    switch (tmp_tgt_61) {
                        case 0x020B0BB8: goto call_020B0BB8;
                        case 0x020B0BC2: goto call_020B0BC2;
                    }
                }
                // This is the same dispatch as the first exit; only the reported site address
                // differs.
                if (tmp_tgt_61 - 0x020B0B06u < 0xE6u) throw JumpError("FUN_020B0B04", 0x020B0B86, tmp_60);
                uint r14_62 = ctx.R14;
                IndirectJump(ctx, tmp_60);
                TailJump(ctx, r14_62, sbRet23);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp_60 & 1u) << 5), 0xFF);
            return;
            call_020B0B88:;
            // Record building starts here: 12 is passed to FUN_02057980, and its R0 result becomes
            // R4, the record pointer used for the rest of the method.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B80, 3, true);
            // mov r0, #0xc
            uint r0_63 = (ushort)0x000C;
            ctx.N = (r0_63 >> 31) != 0;
            ctx.Z = r0_63 == 0;
            ctx.R0 = r0_63;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057980, true);
            ctx.R14 = 0x020B0B8F;
            PushActiveCall(0x020B0B8E);
            Funcs.FUN_02057980(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0B8E)) return;
            call_020B0B8E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B80, 2, true);
            // Copying R0 into R4 also sets Z, which drives the null test below.
            uint r0_64 = ctx.R0;
            uint r4 = r0_64;
            ctx.Z = r4 == 0;
            ctx.R4 = r4;
            // A zero pointer skips the stores, and R4 = 0 is still passed to FUN_020A5288 below.
            // Otherwise the record gets the word 0x0210AA9C at offset 0, the word from [sp] at
            // offset 4, and R6 at offset 8.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0B9C, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B80, 5, true);
                uint tmp32_65 = Loads.Word(ctx.R13);
                ctx.R1 = tmp32_65;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0BE0);
                ctx.R0 = 0x0210AA9Cu;
                Memory.Write32(ctx.R4, ctx.R0);
                Memory.Write32(ctx.R4 + 4, ctx.R1);
                uint imm_66 = ctx.R6;
                // Only the low byte of R6 is written, and on both paths R6 is 0 or 1 at this
                // point.
                Memory.Write8(ctx.R4 + 8, (byte)imm_66);
            }
            call_020B0B9C:;
            // Both branches of the pointer test meet here. R0 = input, R1 = 1 and R2 = the record
            // pointer go to FUN_020A5288, and R6 is reset to 1 for the final call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0B80, 2, true) + CPUTiming.FetchCycles(0x020B0BA0, 4, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // mov r1, #0x1
            ctx.R1 = (ushort)0x0001;
            uint op1_67 = ctx.R4;
            uint op2_68 = (uint)0;
            uint r2 = op1_67 + op2_68;
            ctx.C = r2 < op1_67;
            ctx.V = (((op1_67 ^ r2) & (op2_68 ^ r2)) >> 31) != 0;
            ctx.R2 = r2;
            uint r6 = (ushort)0x0001;
            ctx.N = (r6 >> 31) != 0;
            ctx.Z = r6 == 0;
            ctx.R6 = r6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5288, true);
            ctx.R14 = 0x020B0BA9;
            PushActiveCall(0x020B0BA8);
            Funcs.FUN_020A5288(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0BA8)) return;
            call_020B0BA8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0BA0, 2, true);
            // cmp r0, #0x0
            uint op1_69 = ctx.R0;
            uint op2_70 = (uint)0;
            uint cmp_71 = op1_69 - op2_70;
            ctx.N = (cmp_71 >> 31) != 0;
            ctx.V = (((op1_69 ^ op2_70) & (op1_69 ^ cmp_71)) >> 31) != 0;
            // With zero as the second operand, V is always false, so N == V holds exactly when R0
            // is non-negative as a signed value. For example, R0 = 0xFFFFFFFF sets N and falls
            // through to the cleanup, while R0 = 0 branches to 0x020B0BC2.
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0BC2, true);
            goto call_020B0BC2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0BA0, 2, true);
            // R4 is moved into R0 here only to test it for zero; the non-null branch sets R0
            // again.
            uint r0_72 = ctx.R4;
            ctx.Z = r0_72 == 0;
            // When the result is negative and the record is non-null, the code calls the function
            // whose address is the word at offset 36 of the table that the record's first word
            // points to, with the record in R0. A null record skips this call.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0BB8, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0BA0, 4, true);
                uint op1_74 = ctx.R4;
                uint op2_75 = (uint)0;
                uint r0_76 = op1_74 + op2_75;
                ctx.N = (r0_76 >> 31) != 0;
                ctx.Z = r0_76 == 0;
                ctx.C = r0_76 < op1_74;
                ctx.V = (((op1_74 ^ r0_76) & (op2_75 ^ r0_76)) >> 31) != 0;
                ctx.R0 = r0_76;
                uint tmp32_77 = Loads.Word(ctx.R0);
                ctx.R1 = tmp32_77;
                uint tmp32_78 = Loads.Word(ctx.R1 + 36);
                ctx.R1 = tmp32_78;
                uint tmp_79 = ctx.R1;
                ctx.R14 = 0x020B0BB9;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_79, (tmp_79 & 1) != 0);
                ctx.R14 = 0x020B0BB9;
                // This indirect call has no PushActiveCall pair, but it still resumes at
                // call_020B0BB8 when an unwind targets 0x020B0BB8.
                LookupFunc(tmp_79)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020B0BB8)) return;
            }
            call_020B0BB8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0BA0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0BE4);
            // This is the third failure exit, with R1 = 0x0210AA0A; as with the others, R0 from
            // FUN_020A5B64 is returned on an ordinary return.
            ctx.R1 = 0x0210AA0Au;
            uint op1_80 = ctx.R5;
            uint op2_81 = (uint)0;
            uint r0_82 = op1_80 + op2_81;
            ctx.N = (r0_82 >> 31) != 0;
            ctx.Z = r0_82 == 0;
            ctx.C = r0_82 < op1_80;
            ctx.V = (((op1_80 ^ r0_82) & (op2_81 ^ r0_82)) >> 31) != 0;
            ctx.R0 = r0_82;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
            ctx.R14 = 0x020B0BC1;
            PushActiveCall(0x020B0BC0);
            Funcs.FUN_020A5B64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0BC0)) return;
            call_020B0BC0:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0BC0, 1, true);
            uint r13_83 = ctx.R13;
            uint r13__84 = r13_83;
            ctx.R1 = Memory.Read32(r13__84);
            ctx.R2 = Memory.Read32(r13__84 + 4);
            ctx.R3 = Memory.Read32(r13__84 + 8);
            ctx.R4 = Memory.Read32(r13__84 + 12);
            ctx.R5 = Memory.Read32(r13__84 + 16);
            ctx.R6 = Memory.Read32(r13__84 + 20);
            ctx.R7 = Memory.Read32(r13__84 + 24);
            uint tmp_85 = Memory.Read32(r13__84 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13__84, 8, false);
            ctx.R13 = (uint)(r13_83 + (8 * 4));
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_85, (tmp_85 & 1) != 0);
            if ((tmp_85 & ~1u) != sbRet23) {
                var tmp_tgt_86 = tmp_85 & ~1u;
                if (tmp_tgt_86 <= 0x020B0B7E) {
                    switch (tmp_tgt_86) {
                        case 0x020B0B50: goto call_020B0B50;
                        case 0x020B0B72: goto call_020B0B72;
                        case 0x020B0B7E: goto call_020B0B7E;
                    }
                } else if (tmp_tgt_86 <= 0x020B0B9C) {
                    switch (tmp_tgt_86) {
                        case 0x020B0B88: goto call_020B0B88;
                        case 0x020B0B9C: goto call_020B0B9C;
                    }
                } else {
                    switch (tmp_tgt_86) {
                        case 0x020B0BB8: goto call_020B0BB8;
                        case 0x020B0BC2: goto call_020B0BC2;
                    }
                }
                if (tmp_tgt_86 - 0x020B0B06u < 0xE6u) throw JumpError("FUN_020B0B04", 0x020B0BC0, tmp_85);
                uint r14_87 = ctx.R14;
                IndirectJump(ctx, tmp_85);
                TailJump(ctx, r14_87, sbRet23);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp_85 & 1u) << 5), 0xFF);
            return;
            call_020B0BC2:;
            // This is the success path: FUN_020A5CF0 gets the input in R0, R1 = R6 = 1, and R2 =
            // 0x020B0ABD. That value has bit 0 set, like the Thumb return addresses written to R14
            // above.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0BC0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B0BE8);
            ctx.R2 = 0x020B0ABDu;
            ctx.R0 = ctx.R5;
            uint op1_88 = ctx.R6;
            uint op2_89 = (uint)0;
            uint r1_90 = op1_88 + op2_89;
            ctx.N = (r1_90 >> 31) != 0;
            ctx.Z = r1_90 == 0;
            ctx.C = r1_90 < op1_88;
            ctx.V = (((op1_88 ^ r1_90) & (op2_89 ^ r1_90)) >> 31) != 0;
            ctx.R1 = r1_90;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5CF0, true);
            ctx.R14 = 0x020B0BCD;
            PushActiveCall(0x020B0BCC);
            Funcs.FUN_020A5CF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B0BCC)) return;
            call_020B0BCC:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0BC0, 2, true);
            // mov r0, #0x0
            uint r0_91 = (ushort)0x0000;
            ctx.N = (r0_91 >> 31) != 0;
            ctx.Z = r0_91 == 0;
            ctx.R0 = r0_91;
            uint r13_92 = ctx.R13;
            uint r13__93 = r13_92;
            ctx.R1 = Memory.Read32(r13__93);
            ctx.R2 = Memory.Read32(r13__93 + 4);
            ctx.R3 = Memory.Read32(r13__93 + 8);
            ctx.R4 = Memory.Read32(r13__93 + 12);
            ctx.R5 = Memory.Read32(r13__93 + 16);
            ctx.R6 = Memory.Read32(r13__93 + 20);
            ctx.R7 = Memory.Read32(r13__93 + 24);
            uint tmp_94 = Memory.Read32(r13__93 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13__93, 8, false);
            ctx.R13 = (uint)(r13_92 + (8 * 4));
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_94, (tmp_94 & 1) != 0);
            if ((tmp_94 & ~1u) != sbRet23) {
                var tmp_tgt_95 = tmp_94 & ~1u;
                if (tmp_tgt_95 <= 0x020B0B7E) {
                    switch (tmp_tgt_95) {
                        case 0x020B0B50: goto call_020B0B50;
                        case 0x020B0B72: goto call_020B0B72;
                        case 0x020B0B7E: goto call_020B0B7E;
                    }
                } else if (tmp_tgt_95 <= 0x020B0B9C) {
                    switch (tmp_tgt_95) {
                        case 0x020B0B88: goto call_020B0B88;
                        case 0x020B0B9C: goto call_020B0B9C;
                    }
                } else {
                    switch (tmp_tgt_95) {
                        case 0x020B0BB8: goto call_020B0BB8;
                        case 0x020B0BC2: goto call_020B0BC2;
                    }
                }
                // The reported address 0x020B0BCE is the pop itself, two bytes past the resume
                // label, because mov r0, #0 comes first.
                if (tmp_tgt_95 - 0x020B0B06u < 0xE6u) throw JumpError("FUN_020B0B04", 0x020B0BCE, tmp_94);
                uint r14_96 = ctx.R14;
                IndirectJump(ctx, tmp_94);
                TailJump(ctx, r14_96, sbRet23);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp_94 & 1u) << 5), 0xFF);
        }
    }
}
