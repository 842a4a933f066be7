/*
 * Runs one Thumb routine of the ARM9 program as C#. The guest registers, flags and stack live in
 * the RecompContext, every guest memory access goes through Memory or Loads, and Scheduler.Cycles
 * is charged for each fetch and jump. The routine takes an object pointer in R0 and a second
 * argument in R1. If the word at object+0x30 is nonzero, it follows pointers to a record, widens
 * three signed halfwords from it into a stack array for FUN_02069B7C, and rewrites three words
 * behind a pointer returned by the object's call slot using FUN_01FF8F20, FUN_02099890 and
 * FUN_020185C8. Afterwards a nonzero object+0x34 word is passed, with the saved R1, to
 * FUN_020C3BE8.
 */
using System;
using System.Runtime.CompilerServices;
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// The object pointer arrives in ctx.R0 and is kept in R5 for the whole body. ctx.R1 is
            /// saved at [sp] and read again for both FUN_01FF8F20 and FUN_020C3BE8. The epilogue
            /// restores R3–R7 from the stack.
            /// </summary>
            public static void FUN_020C4CEC(RecompContext ctx)
            {
                // Records entry at this guest address with the runtime, before any resume
                // handling.
                Recomp.NoteEntry(0x020C4CEC);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped return target against it to recognise an ordinary return.
                uint r14_thumb_return = (ctx.R14 & 0xFFFFFFFE);
                // When an unwind re-enters this function, the first listed address that is pending
                // is taken and control jumps to its label, skipping the prologue because the frame
                // already exists in guest memory. If none of these addresses is pending, execution
                // falls through to the normal entry.
                if (Recomp.HasPendingResume)
                {
                    // Addresses just after calls lead to resume_ labels. The loc_ targets are
                    // branch destinations inside the body that can also be re-entered.
                    if (Recomp.TakePendingResume(0x020C4D04)) goto resume_020c4d04;
                    if (Recomp.TakePendingResume(0x020C4D1C)) goto loc_020C4D1C;
                    if (Recomp.TakePendingResume(0x020C4D1E)) goto loc_020C4D1E;
                    if (Recomp.TakePendingResume(0x020C4D28)) goto loc_020C4D28;
                    if (Recomp.TakePendingResume(0x020C4D2A)) goto loc_020C4D2A;
                    if (Recomp.TakePendingResume(0x020C4D46)) goto resume_020c4d46;
                    if (Recomp.TakePendingResume(0x020C4D58)) goto resume_020c4d58;
                    if (Recomp.TakePendingResume(0x020C4D62)) goto resume_020c4d62;
                    if (Recomp.TakePendingResume(0x020C4D6A)) goto resume_020c4d6a;
                    if (Recomp.TakePendingResume(0x020C4D72)) goto resume_020c4d72;
                    if (Recomp.TakePendingResume(0x020C4D80)) goto resume_020c4d80;
                    if (Recomp.TakePendingResume(0x020C4D9E)) goto resume_020c4d9e;
                    if (Recomp.TakePendingResume(0x020C4DBA)) goto resume_020c4dba;
                    if (Recomp.TakePendingResume(0x020C4DCA)) goto loc_020C4DCA;
                    if (Recomp.TakePendingResume(0x020C4DD6)) goto resume_020c4dd6;
                }
                // Charges the first block's fetch time. Once the cycle count has reached the next
                // event, it lets the scheduler run events before any guest state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4CE0, 7, true);
                Recomp.NoteBlock(ctx, 0x020C4CEC);
                if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C4CEC);
                //  020c4cec push { r3, r4, r5, r6, r7, r14 }
                uint r13_4 = ctx.R13;
                // Push of six registers, lowest register at the lowest address: R3 lands at
                // sp-0x18 and the saved R14 at sp-4.
                uint addr_022026E0_37 = (r13_4 - 0x18);
                Memory.Write32(addr_022026E0_37, ctx.R3);
                Memory.Write32((addr_022026E0_37 + 4), ctx.R4);
                Memory.Write32((addr_022026E0_37 + 8), ctx.R5);
                Memory.Write32((addr_022026E0_37 + 12), ctx.R6);
                Memory.Write32((addr_022026E0_37 + 16), ctx.R7);
                Memory.Write32((addr_022026E0_37 + 20), ctx.R14);
                // One multi-register transfer costs less than six separate accesses, so the
                // sequential saving is taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_022026E0_37, 6, true);
                // After this and the sub of 0x20, the frame is laid out as follows: [sp] holds the
                // saved R1, [sp+4] the sign word of the R6 value, [sp+8..0x10] three widened
                // halfwords and [sp+0x14..0x1C] a copy of them. The pushed registers start at
                // sp+0x20.
                ctx.R13 = r13_4 - 0x18;
                //  020c4cee sub sp, #0x20
                ctx.R13 = ctx.R13 - 0x20;
                //  020c4cf0 add r5, r0, #0
                ctx.R5 = ctx.R0;
                //  020c4cf2 ldr r0, [r5, #0x30]
                ctx.R0 = Loads.Word(ctx.R5 + 0x30);
                //  020c4cf4 str r1, [sp]
                Memory.Write32(ctx.R13, ctx.R1);
                //  020c4cf6 cmp r0, #0
                uint result_77 = ctx.R0;
                // When the word at object+0x30 is zero, all of the record work is skipped and only
                // the object+0x34 check at loc_020C4DCA runs.
                ctx.Z = (result_77 == 0);
                //  020c4cf8 beq loc_020C4DCA
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4DCA, true); goto loc_020C4DCA; }
                //  020c4cfa add r0, #0x94
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4CE0, 3, true) + CPUTiming.FetchCycles(0x020C4D00, 2, true);
                // Adds 0x94 and sets all four flags as a Thumb add does. None of these flags is
                // read before the compare after FUN_0201EA2C.
                uint arg0_146 = ctx.R0;
                uint arg1_146 = 0x94;
                uint addr_02075538_148 = (arg0_146 + arg1_146);
                ctx.N = (int)(addr_02075538_148) < 0;
                ctx.Z = (addr_02075538_148) == 0;
                ctx.C = (addr_02075538_148) < arg0_146;
                ctx.V = (int)((arg0_146 ^ addr_02075538_148) & (arg1_146 ^ addr_02075538_148)) < 0;
                ctx.R0 = addr_02075538_148;
                //  020c4cfc ldr r0, [r0]
                ctx.R0 = Loads.Word(ctx.R0);
                //  020c4cfe ldr r0, [r0, #0x14]
                ctx.R0 = Loads.Word(ctx.R0 + 0x14);
                //  020c4d00 blx FUN_0201EA2C
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA2C, true);
                // The return address has bit 0 set to mark Thumb state. PushActiveCall and
                // PopActiveCall bracket the call with 0x020C4D04 as its resume point.
                ctx.R14 = 0x020C4D05;
                Recomp.PushActiveCall(0x020C4D04);
                FUN_0201EA2C(ctx);
                Recomp.PopActiveCall();
                // While unwinding, if this frame is not the one to resume, the function returns at
                // once and leaves guest registers and stack as they are. Otherwise execution
                // continues at the resume label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4D04)) return;
                resume_020c4d04: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D00, 2, true);
                // A zero result from FUN_0201EA2C takes the loc_020C4D28 path, where R1 becomes 0.
                uint result_84 = ctx.R0;
                ctx.Z = (result_84 == 0);
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4D28, true); goto loc_020C4D28; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D00, 3, true);
                // R2 = result + 8, with only Z recorded. Z is set only when the result was
                // 0xFFFFFFF8, because the sum then wraps to 0, and that case also leads to R1 = 0.
                ctx.R2 = ctx.R0;
                uint arg0_155 = ctx.R2;
                uint arg1_155 = 0x8;
                uint addr_02075594_157 = (arg0_155 + arg1_155);
                ctx.Z = (addr_02075594_157) == 0;
                ctx.R2 = addr_02075594_157;
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4D1C, true); goto loc_020C4D1C; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D00, 3, true);
                // The byte at result+9 is compared with 0. With a zero operand the carry is always
                // set, so the lower-or-same branch is taken only when the byte is 0.
                ctx.R1 = Memory.Read8(ctx.R0 + 0x9);
                uint arg0_164 = ctx.R1;
                uint arg1_164 = 0;
                ctx.Z = (((arg0_164 - arg1_164)) == 0);
                ctx.C = (arg0_164 >= arg1_164);
                if((!ctx.C || ctx.Z)) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4D1C, true); goto loc_020C4D1C; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D00, 4, true);
                // Otherwise R1 = result + 8 + halfword at result+0xE + 4. For example, result
                // 0x02100000 with halfword 0x20 gives 0x0210002C.
                ctx.R1 = Loads.Halfword(ctx.R0 + 0xE);
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = ctx.R1 + 0x4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4D1E, true);
                goto loc_020C4D1E;
                // Shared target of the zero-result cases above: R1 is set to 0 and falls into the
                // test at loc_020C4D1E.
                loc_020C4D1C: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D00, 1, true);
                ctx.R1 = 0;
                loc_020C4D1E: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D00, 1, true) + CPUTiming.FetchCycles(0x020C4D20, 1, true);
                // A nonzero R1 is used as the address of a word offset. R1 then becomes result
                // plus that offset, giving the record base used below; for example, result
                // 0x02100000 and offset 0x40 give 0x02100040. A zero R1 goes to loc_020C4D28.
                uint result_170 = ctx.R1;
                ctx.Z = (result_170 == 0);
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4D28, true); goto loc_020C4D28; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D20, 3, true);
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R1 = ctx.R0 + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4D2A, true);
                goto loc_020C4D2A;
                // Second place R1 is cleared. Both clearing paths join the record loads at
                // loc_020C4D2A with a base of 0.
                loc_020C4D28: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D20, 1, true);
                ctx.R1 = 0;
                loc_020C4D2A: ;
                // Signed halfwords at record+0x32, +0x34 and +0x36 are sign-extended and stored as
                // words at [sp+8], [sp+0xC] and [sp+0x10]. For example, 0xFFF0 becomes 0xFFFFFFF0,
                // that is -16.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D20, 11, true) + CPUTiming.FetchCycles(0x020C4D40, 3, true);
                ctx.R0 = 0x32;
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R4 = ctx.R13 + 0x8;
                Memory.Write32(ctx.R13 + 0x8, ctx.R0);
                ctx.R0 = 0x34;
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                Memory.Write32(ctx.R13 + 0xC, ctx.R0);
                ctx.R0 = 0x36;
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                // R1 advances to record+0x38 and becomes FUN_02069B7C's second argument, with R0 =
                // sp+8 as the first.
                ctx.R1 = ctx.R1 + 0x38;
                Memory.Write32(ctx.R13 + 0x10, ctx.R0);
                // A register move performed as an add of zero. The result equals R4, and C and V
                // always end up false; the same pattern recurs in the moves below.
                uint arg0_200 = ctx.R4;
                uint arg1_200 = 0;
                uint sum_200 = (arg0_200 + arg1_200);
                ctx.N = (int)(sum_200) < 0;
                ctx.Z = (sum_200) == 0;
                ctx.C = (sum_200) < arg0_200;
                ctx.V = (int)((arg0_200 ^ sum_200) & (arg1_200 ^ sum_200)) < 0;
                ctx.R0 = sum_200;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069B7C, true);
                ctx.R14 = 0x020C4D47;
                Recomp.PushActiveCall(0x020C4D46);
                FUN_02069B7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4D46)) return;
                resume_020c4d46: ;
                // Copies the three words at [sp+8], as FUN_02069B7C left them, into [sp+0x14]. Two
                // words go through a load/store pair with write-back, leaving R4 at sp+0x10 and R2
                // at sp+0x1C, and then the third word is copied singly.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C4D40, 9, true);
                uint load_base_210 = ctx.R4;
                ctx.R0 = Memory.Read32(load_base_210);
                ctx.R1 = Memory.Read32(load_base_210 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(load_base_210, 2, false);
                ctx.R4 = load_base_210 + 8;
                ctx.R2 = ctx.R13 + 0x14;
                uint store_base_211 = ctx.R2;
                Memory.Write32(store_base_211, ctx.R0);
                Memory.Write32(store_base_211 + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(store_base_211, 2, true);
                ctx.R2 = store_base_211 + 8;
                ctx.R0 = Loads.Word(ctx.R4);
                Memory.Write32(ctx.R2, ctx.R0);
                uint arg0_220 = ctx.R5;
                uint arg1_220 = 0;
                uint sum_220 = (arg0_220 + arg1_220);
                ctx.N = (int)(sum_220) < 0;
                ctx.Z = (sum_220) == 0;
                ctx.C = (sum_220) < arg0_220;
                ctx.V = (int)((arg0_220 ^ sum_220) & (arg1_220 ^ sum_220)) < 0;
                ctx.R0 = sum_220;
                // Indirect call through the object. R1 is the word at offset 0xC of the table
                // whose address is the object's first word, and the object itself is passed in R0.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 0xC);
                uint call_target_230 = ctx.R1;
                ctx.R14 = 0x020C4D59;
                // Bit 0 of the target selects Thumb or ARM timing. LookupFunc resolves the guest
                // address to the function that is then invoked.
                Scheduler.Cycles += CPUTiming.JumpCycles(call_target_230, (call_target_230 & 1) != 0);
                ctx.R14 = 0x020C4D59;
                Recomp.LookupFunc(call_target_230).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4D58)) return;
                resume_020c4d58: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D40, 4, true) + CPUTiming.FetchCycles(0x020C4D60, 1, true);
                uint arg0_240 = ctx.R0;
                uint arg1_240 = 0;
                uint sum_240 = (arg0_240 + arg1_240);
                ctx.N = (int)(sum_240) < 0;
                ctx.Z = (sum_240) == 0;
                ctx.C = (sum_240) < arg0_240;
                ctx.V = (int)((arg0_240 ^ sum_240) & (arg1_240 ^ sum_240)) < 0;
                // R4 now holds the pointer returned by the call. The code reads it again after the
                // next three calls and rewrites its words at +0, +4 and +8.
                ctx.R4 = sum_240;
                // FUN_01FF8F20 receives the saved R1 argument from [sp] and the first copied word
                // from [sp+0x14]. Its cost is charged as a fixed 2 cycles.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Word(ctx.R13 + 0x14);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020C4D63;
                Recomp.PushActiveCall(0x020C4D62);
                FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4D62)) return;
                resume_020c4d62: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D60, 4, true);
                // R6 keeps the first FUN_01FF8F20 result while FUN_02099890 is called with the
                // pointer in R4.
                ctx.R6 = ctx.R0;
                uint arg0_250 = ctx.R4;
                uint arg1_250 = 0;
                uint sum_250 = (arg0_250 + arg1_250);
                ctx.N = (int)(sum_250) < 0;
                ctx.Z = (sum_250) == 0;
                ctx.C = (sum_250) < arg0_250;
                ctx.V = (int)((arg0_250 ^ sum_250) & (arg1_250 ^ sum_250)) < 0;
                ctx.R0 = sum_250;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02099890, true);
                ctx.R14 = 0x020C4D6B;
                Recomp.PushActiveCall(0x020C4D6A);
                FUN_02099890(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4D6A)) return;
                resume_020c4d6a: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D60, 4, true);
                // FUN_01FF8F20 runs again with the earlier result in R0 and FUN_02099890's result
                // in R1. Its result, kept in R6, is the value passed to all three calls to
                // FUN_020185C8.
                ctx.R1 = ctx.R0;
                uint arg0_260 = ctx.R6;
                uint arg1_260 = 0;
                uint sum_260 = (arg0_260 + arg1_260);
                ctx.N = (int)(sum_260) < 0;
                ctx.Z = (sum_260) == 0;
                ctx.C = (sum_260) < arg0_260;
                ctx.V = (int)((arg0_260 ^ sum_260) & (arg1_260 ^ sum_260)) < 0;
                ctx.R0 = sum_260;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020C4D73;
                Recomp.PushActiveCall(0x020C4D72);
                FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4D72)) return;
                resume_020c4d72: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D60, 7, true);
                // Builds two sign-extended 64-bit pairs: R0:R1 from R6 and R2:R3 from the word at
                // [R4]. An arithmetic shift by 31 gives 0 for non-negative values and 0xFFFFFFFF
                // for negative ones.
                ctx.R2 = Loads.Word(ctx.R4);
                uint arg0_270 = ctx.R0;
                uint arg1_270 = 0;
                uint sum_270 = (arg0_270 + arg1_270);
                ctx.V = (int)((arg0_270 ^ sum_270) & (arg1_270 ^ sum_270)) < 0;
                ctx.R6 = sum_270;
                ctx.R1 = (uint)((int)ctx.R6 >> 31);
                uint shifted_272 = (uint)((int)ctx.R2 >> 31);
                ctx.N = (int)(shifted_272) < 0;
                ctx.Z = (shifted_272) == 0;
                // The carry of an arithmetic shift by 31 is bit 30 of the source, which this line
                // mirrors.
                ctx.C = (ctx.R2 & 0x40000000) != 0;
                ctx.R3 = shifted_272;
                // The high word of R6 is saved at [sp+4] so that the second and third pairs can
                // reload it after R1 is overwritten.
                Memory.Write32(ctx.R13 + 0x4, ctx.R1);
                // This call is charged with the Thumb flag false, unlike the direct calls above.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
                ctx.R14 = 0x020C4D81;
                Recomp.PushActiveCall(0x020C4D80);
                FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4D80)) return;
                resume_020c4d80: ;
                // Rounds the 64-bit R0:R1 result and shifts it right by 12. First 0x800 (2 << 10)
                // is added to the low word, with the carry passed into the high word through R7 =
                // 0. The new word then joins the low word's top 20 bits with the high word's low
                // 12 bits. For example, 0x1800:0 becomes 0x2000 and then 2, while 0x17FF:0 gives
                // 1.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D80, 15, true);
                ctx.R2 = 0x2;
                ctx.R7 = 0;
                ctx.R2 = ctx.R2 << 10;
                uint arg0_280 = ctx.R0;
                uint arg1_280 = ctx.R2;
                uint sum_280 = (arg0_280 + arg1_280);
                ctx.C = (sum_280) < arg0_280;
                ctx.R2 = sum_280;
                ctx.R1 = ctx.R1 + ctx.R7 + (uint)(ctx.C ? 1 : 0);
                ctx.R0 = ctx.R1 << 20;
                ctx.R1 = ctx.R2 >> 12;
                ctx.R1 = ctx.R1 | ctx.R0;
                // The rounded value replaces the word at [R4]. The next pair uses [R4+4] with R0 =
                // R6 and the high word from [sp+4].
                Memory.Write32(ctx.R4, ctx.R1);
                ctx.R2 = Loads.Word(ctx.R4 + 0x4);
                ctx.R1 = Loads.Word(ctx.R13 + 0x4);
                uint arg0_285 = ctx.R6;
                uint arg1_285 = 0;
                uint sum_285 = (arg0_285 + arg1_285);
                ctx.V = (int)((arg0_285 ^ sum_285) & (arg1_285 ^ sum_285)) < 0;
                ctx.R0 = sum_285;
                uint shifted_287 = (uint)((int)ctx.R2 >> 31);
                ctx.N = (int)(shifted_287) < 0;
                ctx.Z = (shifted_287) == 0;
                ctx.C = (ctx.R2 & 0x40000000) != 0;
                ctx.R3 = shifted_287;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
                ctx.R14 = 0x020C4D9F;
                Recomp.PushActiveCall(0x020C4D9E);
                FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4D9E)) return;
                resume_020c4d9e: ;
                // Same rounding and 12-bit shift for the second word. The add-with-carry reuses
                // R7, which was set to 0 before the first call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4D80, 1, true) + CPUTiming.FetchCycles(0x020C4DA0, 13, true);
                ctx.R2 = 0x2;
                ctx.R2 = ctx.R2 << 10;
                uint arg0_290 = ctx.R0;
                uint arg1_290 = ctx.R2;
                uint sum_290 = (arg0_290 + arg1_290);
                ctx.C = (sum_290) < arg0_290;
                ctx.R2 = sum_290;
                ctx.R1 = ctx.R1 + ctx.R7 + (uint)(ctx.C ? 1 : 0);
                ctx.R0 = ctx.R1 << 20;
                ctx.R1 = ctx.R2 >> 12;
                ctx.R1 = ctx.R1 | ctx.R0;
                Memory.Write32(ctx.R4 + 0x4, ctx.R1);
                // The third word, at [R4+8], goes through the same call and rounding, with R0:R1
                // again rebuilt from R6 and [sp+4].
                ctx.R2 = Loads.Word(ctx.R4 + 0x8);
                ctx.R1 = Loads.Word(ctx.R13 + 0x4);
                uint arg0_295 = ctx.R6;
                uint arg1_295 = 0;
                uint sum_295 = (arg0_295 + arg1_295);
                ctx.V = (int)((arg0_295 ^ sum_295) & (arg1_295 ^ sum_295)) < 0;
                ctx.R0 = sum_295;
                uint shifted_297 = (uint)((int)ctx.R2 >> 31);
                ctx.N = (int)(shifted_297) < 0;
                ctx.Z = (shifted_297) == 0;
                ctx.C = (ctx.R2 & 0x40000000) != 0;
                ctx.R3 = shifted_297;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
                ctx.R14 = 0x020C4DBB;
                Recomp.PushActiveCall(0x020C4DBA);
                FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4DBA)) return;
                resume_020c4dba: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4DA0, 3, true) + CPUTiming.FetchCycles(0x020C4DC0, 5, true);
                ctx.R2 = 0x2;
                ctx.R2 = ctx.R2 << 10;
                uint arg0_300 = ctx.R0;
                uint arg1_300 = ctx.R2;
                uint sum_300 = (arg0_300 + arg1_300);
                ctx.C = (sum_300) < arg0_300;
                ctx.R2 = sum_300;
                ctx.R1 = ctx.R1 + ctx.R7 + (uint)(ctx.C ? 1 : 0);
                ctx.R0 = ctx.R1 << 20;
                ctx.R1 = ctx.R2 >> 12;
                ctx.R1 = ctx.R1 | ctx.R0;
                // Writing the third result completes the rewrite of all three words behind R4.
                Memory.Write32(ctx.R4 + 0x8, ctx.R1);
                // Also reached directly when object+0x30 was zero. FUN_020C3BE8 is called only
                // when the word at object+0x34 is nonzero, with that word in R0 and the saved R1
                // from [sp].
                loc_020C4DCA: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4DC0, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 0x34);
                uint arg0_310 = ctx.R0;
                uint arg1_310 = 0;
                uint diff_310 = (arg0_310 - arg1_310);
                ctx.N = (int)(diff_310) < 0;
                ctx.Z = (diff_310) == 0;
                ctx.C = (arg0_310 >= arg1_310);
                ctx.V = (int)((arg0_310 ^ arg1_310) & (arg0_310 ^ diff_310)) < 0;
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4DD6, true); goto resume_020c4dd6; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4DC0, 3, true);
                ctx.R1 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3BE8, true);
                ctx.R14 = 0x020C4DD7;
                Recomp.PushActiveCall(0x020C4DD6);
                FUN_020C3BE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C4DD6)) return;
                // Epilogue: frees the 0x20-byte local area, then pops R3–R7 and the return address
                // from the six words pushed on entry.
                resume_020c4dd6: ;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C4DC0, 2, true);
                ctx.R13 = ctx.R13 + 0x20;
                uint pop_base_320 = ctx.R13;
                ctx.R3 = Memory.Read32(pop_base_320);
                ctx.R4 = Memory.Read32(pop_base_320 + 4);
                ctx.R5 = Memory.Read32(pop_base_320 + 8);
                ctx.R6 = Memory.Read32(pop_base_320 + 12);
                ctx.R7 = Memory.Read32(pop_base_320 + 16);
                uint return_target_320 = Memory.Read32(pop_base_320 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_base_320, 6, false);
                ctx.R13 = pop_base_320 + 24;
                // A popped target equal to the caller's return address, ignoring bit 0, is an
                // ordinary return.
                Scheduler.Cycles += CPUTiming.JumpCycles(return_target_320, (return_target_320 & 1) != 0);
                if ((return_target_320 & 0xFFFFFFFE) == r14_thumb_return) goto return_to_caller;
                // A popped address matching one of these in-function labels continues there
                // instead of returning.
                switch (return_target_320 & 0xFFFFFFFE)
                {
                    case 0x020C4D1C: goto loc_020C4D1C;
                    case 0x020C4D1E: goto loc_020C4D1E;
                    case 0x020C4D28: goto loc_020C4D28;
                    case 0x020C4D2A: goto loc_020C4D2A;
                    case 0x020C4D58: goto resume_020c4d58;
                    case 0x020C4DCA: goto loc_020C4DCA;
                    case 0x020C4DD6: goto resume_020c4dd6;
                }
                // Any other target from 0x020C4CEE through 0x020C4DD9 has no label here and is
                // reported as a jump error. For lower addresses the unsigned subtraction wraps to
                // a large value, so they fail this test.
                if ((return_target_320 & 0xFFFFFFFE) - 0x020C4CEE < 0xEC) throw Recomp.JumpError("FUN_020C4CEC", 0x020C4DD8, return_target_320);
                // Targets outside the function are jumped to indirectly. TailJump is then given
                // the R14 from before that jump and the caller's return address.
                uint saved_r14_320 = ctx.R14;
                Recomp.IndirectJump(ctx, return_target_320);
                Recomp.TailJump(ctx, saved_r14_320, r14_thumb_return);
                return_to_caller: ;
                // CPSR bit 5 is cleared and then set from the return address bit 0, so the
                // instruction-set state matches the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((return_target_320 & 1) << 5), 0xFF);
            }
        }
    }
}
