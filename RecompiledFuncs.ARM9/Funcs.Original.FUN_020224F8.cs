
/*
 * Runs the guest Thumb routine at 0x20224F8 against the register context ctx, taking r0 as an
 * object pointer and r1 as a second argument. It first calls FUN_02020860 with r1, r0+0xB0, 64 and
 * 0, and stops with 0 unless that call returns exactly 64. It then passes a pointer to an 8-byte
 * stack buffer to FUN_02020904 and hands the buffer's two words, with r0+100, to FUN_02006D5C. A
 * zero result there leads through FUN_0202094C, FUN_0202095C, FUN_0202096C, FUN_02006D8C and
 * FUN_02006DE4, and a zero from any of these five returns 0. Both non-zero paths end in
 * FUN_02020820 on the saved r1; its result is stored at r0+0xAC and the routine returns 1.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx.R0, which is kept in r5 as the object base, and ctx.R1, which is
        /// kept at [sp+0]. The result is left in ctx.R0 as 0 or 1, and each exit restores r4–r7 and
        /// sp from the frame pushed at entry.
        /// </summary>
        public static void FUN_020224F8(LibRecomp.RecompContext ctx)
        {
            // Records the entry address before the resume check, so entry is noted even when the
            // call only resumes partway through.
            LibRecomp.ARM9.Recomp.NoteEntry(0x20224f8);
            // The caller's return address with the Thumb marker in bit 0 cleared. Each exit
            // compares the popped return address against it to decide between a plain return and a
            // dispatched jump. For example, LR 0x02001235 gives 0x02001234.
            uint caller_mode = ctx.R14 & ~1u;
            // When a resume is pending, each resume address is offered in turn, and the first one
            // TakePendingResume accepts picks the label. Every address is either the halfword
            // after a BL or a branch target inside this routine, and the prologue is skipped, so
            // the stack frame must still be in place from the first run.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x202250e)) goto recomp__resume_0x202250e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2022518)) goto loc_2022518;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2022520)) goto recomp__resume_0x2022520;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x202252a)) goto recomp__resume_0x202252a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2022532)) goto recomp__resume_0x2022532;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x202253c)) goto loc_202253c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2022540)) goto recomp__resume_0x2022540;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2022546)) goto recomp__resume_0x2022546;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2022552)) goto loc_2022552;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x202255c)) goto loc_202255c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2022568)) goto recomp__resume_0x2022568;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2022576)) goto recomp__resume_0x2022576;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2022580)) goto loc_2022580;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x202258a)) goto loc_202258a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2022590)) goto recomp__resume_0x2022590;
            }
            // Fetch cost of the first block is split by 32-byte line. The four halfwords
            // 0x20224F8–0x20224FE fall in the line based at 0x20224E0, and seven halfwords from
            // 0x2022500 run up to and include both halves of the first BL.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20224e0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022500, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20224f8);
            // Pending scheduler events run once the cycle counter reaches NextEvent, before any
            // guest register is changed.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20224f8);
            // PUSH { r4, r5, r6, r7, lr }
            uint sp_1 = ctx.R13;
            // PUSH layout: r4 goes at the lowest address and lr at addr_3+16. Each POP below reads
            // back from these same offsets.
            uint addr_3 = sp_1 - 20u;
            NTRModern.ARM9.Memory.Write32(addr_3, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr_3 + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(addr_3 + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(addr_3 + 12, ctx.R7);
            NTRModern.ARM9.Memory.Write32(addr_3 + 16, ctx.R14);
            // The five-word store is costed as one sequential burst: SequentialSaving is
            // subtracted from the cycle counter.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_3, 5, true);
            // sp first drops by 20 bytes for the five saved registers.
            ctx.R13 = sp_1 - 20u;
            // A further 12 bytes hold three local words. [sp+0] keeps the incoming r1, and [sp+4]
            // and [sp+8] form the buffer whose address goes to FUN_02020904.
            ctx.R13 = ctx.R13 - 12;
            // MOV r5, r0
            ctx.R5 = ctx.R0;
            // STR r1, [sp, #0]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            // MOV r0, r1
            ctx.R0 = ctx.R1;
            // MOV r1, r5
            ctx.R1 = ctx.R5;
            // ADD r1, r1, #176
            uint op1_6 = ctx.R1;
            // r1 = r5 + 0xB0 (176). Only C and V are written here; N and Z keep their earlier
            // values.
            uint op2_6 = 0xb0;
            // The add wraps in 32 bits. Carry is detected when the wrapped sum is below op1, e.g.
            // 0xFFFFFF80 + 0xB0 = 0x30, and 0x30 < 0xFFFFFF80 sets C.
            uint result_6 = unchecked(op1_6 + op2_6);
            ctx.C = result_6 < op1_6;
            // Overflow is set when both operands differ in sign from the result. For example,
            // 0x7FFFFFF0 + 0xB0 = 0x800000A0: both XORs have bit 31 set, so V becomes true.
            ctx.V = (int)((op1_6 ^ result_6) & (op2_6 ^ result_6)) < 0;
            ctx.R1 = result_6;
            // MOV r2, #64
            ctx.R2 = 0x40;
            // MOV r3, #0
            uint result_8 = 0x0;
            // MOV r3,#0 always leaves N clear and Z set.
            ctx.N = (int)result_8 < 0;
            ctx.Z = result_8 == 0;
            ctx.R3 = result_8;
            // Each BL follows the same sequence. It charges the jump, sets LR to the next halfword
            // with bit 0 set for Thumb (0x202250E | 1 = 0x202250F), registers the resume address
            // and calls the target.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2020860, true); // BL
            ctx.R14 = 0x202250f;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x202250e);
            Funcs.FUN_02020860(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee left the context unwinding and this routine cannot resume at its own
            // call site, it returns at once. The remaining steps are then left to a later re-entry
            // through the resume dispatch.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202250e))
                return;
        // Reached by falling through after FUN_02020860 returns, or directly from the resume
        // dispatch.
        recomp__resume_0x202250e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022500, 2, true);
            // SUBS r0, r0, #64
            uint op1_12 = ctx.R0;
            uint op2_12 = 0x40;
            // SUBS r0,#64 tests for a return value of exactly 64. With r0 = 64 the result is 0, Z
            // and C are set, and the branch is taken. With r0 = 10 the result is 0xFFFFFFCA, Z and
            // C are clear, and the routine returns 0.
            uint result_12 = unchecked(op1_12 - op2_12);
            ctx.Z = result_12 == 0;
            ctx.C = op1_12 >= op2_12;
            ctx.V = (int)((op1_12 ^ op2_12) & (op1_12 ^ result_12)) < 0;
            // BEQ 0x02022518
            if (ctx.Z)
            {
                // A taken branch is charged through JumpCycles on its target; the untaken path
                // below is charged one extra cycle plus the fetch of its three halfwords.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2022518, true);
                goto loc_2022518;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022500, 3, true);
            // ADD sp, sp, #12
            ctx.R13 = ctx.R13 + 12;
            // MOV r0, #0
            uint result_19 = 0x0;
            // Return value 0 for the failed-length case.
            ctx.N = (int)result_19 < 0;
            ctx.Z = result_19 == 0;
            ctx.R0 = result_19;
            // POP { r4, r5, r6, r7, pc }
            uint sp_22 = ctx.R13;
            // POP reloads r4–r7 from the slots written at entry and takes the return target from
            // slot +16. sp is only back at those slots because the 12 local bytes were released
            // just above.
            uint addr_22 = sp_22;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_22);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_22 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_22 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_22 + 12);
            uint value_24 = NTRModern.ARM9.Memory.Read32(addr_22 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_22, 5, false);
            ctx.R13 = sp_22 + 20u;
            // The jump is costed with the Thumb state taken from bit 0 of the popped value.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value_24, (value_24 & 1) != 0); // indirect
            // A popped address equal to caller_mode is a plain return. Any other address is
            // treated as a jump and dispatched below.
            if ((value_24 & ~1u) != caller_mode)
            {
                // Addresses of this routine's own branch targets continue at the matching label
                // instead of leaving the method.
                switch (value_24 & ~1u)
                {
                    case 0x2022518: goto loc_2022518;
                    case 0x202253c: goto loc_202253c;
                    case 0x2022552: goto loc_2022552;
                    case 0x202255c: goto loc_202255c;
                    case 0x2022580: goto loc_2022580;
                    case 0x202258a: goto loc_202258a;
                }
                // Unsigned range test for the routine body 0x20224FA–0x2022599. For example,
                // 0x2022520 gives 0x26 < 0xA0, so it throws because that address is not one of the
                // labels above, while 0x2022600 gives 0x106 and 0x20224F0 wraps to a huge value,
                // so both go on to IndirectJump.
                if (((value_24 & ~1u) - 0x20224fa) < 0xa0u)
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020224F8), 0x2022516, value_24); // return table bounds check
                // LR is captured before IndirectJump runs, and TailJump receives it together with
                // this routine's caller_mode.
                uint return_caller_mode = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, value_24); // switch end
                LibRecomp.ARM9.Recomp.TailJump(ctx, return_caller_mode, caller_mode); // indirect tail
            }
            // Bit 5 of CPSR is the Thumb state bit. It is rebuilt from bit 0 of the return address
            // before leaving.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_24 & 1u) << 5), 0xff);
            // The Thumb bit has been set from the return address, so control goes to the single
            // epilogue label.
            goto epilogue;
        // Reached when FUN_02020860 returned 64, or through the resume dispatch or a return-target
        // switch.
        loc_2022518:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022500, 4, true);
            // ADD r4, sp, #4
            ctx.R4 = ctx.R13 + 4;
            // ADDS r0, r4, #0
            uint op1_26 = ctx.R4;
            // ADDS r0,r4,#0 acts as a flag-setting move. With a zero addend the sum equals op1, so
            // C and V both always come out false here.
            uint op2_26 = 0x0;
            uint result_26 = unchecked(op1_26 + op2_26);
            ctx.N = (int)result_26 < 0;
            ctx.Z = result_26 == 0;
            ctx.C = result_26 < op1_26;
            ctx.V = (int)((op1_26 ^ result_26) & (op2_26 ^ result_26)) < 0;
            ctx.R0 = result_26;
            // FUN_02020904 is passed r0 = sp+4, the address of the two local words read back just
            // below.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2020904, true); // BL
            ctx.R14 = 0x2022521;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2022520);
            Funcs.FUN_02020904(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2022520))
                return;
        recomp__resume_0x2022520:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022520, 5, true);
            // MOV r0, r5
            ctx.R0 = ctx.R5;
            // ADDS r0, r0, #100
            uint op1_33 = ctx.R0;
            // r0 = r5 + 100, the first argument for FUN_02006D5C.
            uint op2_33 = 0x64;
            uint result_33 = unchecked(op1_33 + op2_33);
            ctx.N = (int)result_33 < 0;
            ctx.Z = result_33 == 0;
            ctx.C = result_33 < op1_33;
            ctx.V = (int)((op1_33 ^ result_33) & (op2_33 ^ result_33)) < 0;
            ctx.R0 = result_33;
            // LDMIA r4!, { r1, r2 }
            uint addr_35 = ctx.R4;
            ctx.R1 = NTRModern.ARM9.Memory.Read32(addr_35);
            ctx.R2 = NTRModern.ARM9.Memory.Read32(addr_35 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_35, 2, false);
            ctx.R4 = ctx.R4 + 8;
            // FUN_02006D5C is called with (r5+100, [sp+4], [sp+8]).
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2006d5c, true); // BL
            ctx.R14 = 0x202252b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x202252a);
            Funcs.FUN_02006D5C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x202252a))
                return;
        recomp__resume_0x202252a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022520, 2, true);
            // CMP r0, #0
            uint op1_43 = ctx.R0;
            // CMP against zero always sets C, because any value is >= 0, and always clears V.
            uint op2_43 = 0x0;
            uint result_43 = unchecked(op1_43 - op2_43);
            ctx.N = (int)result_43 < 0;
            ctx.Z = result_43 == 0;
            ctx.C = op1_43 >= op2_43;
            ctx.V = (int)((op1_43 ^ op2_43) & (op1_43 ^ result_43)) < 0;
            // BNE 0x0202258A
            if (!ctx.Z)
            {
                // A non-zero result from FUN_02006D5C skips every later check and goes straight to
                // the success path.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202258a, true);
                goto loc_202258a;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022520, 2, true);
            // Only reached with r0 == 0, so FUN_0202094C receives 0 in r0, the loaded buffer words
            // still in r1 and r2, and sp+12 in r4.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202094c, true); // BL
            ctx.R14 = 0x2022533;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2022532);
            Funcs.FUN_0202094C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2022532))
                return;
        recomp__resume_0x2022532:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022520, 2, true);
            // ADDS r7, r0, #0
            uint op1_48 = ctx.R0;
            // Moves the result into r7 with flags, which keep it for the FUN_02006D8C call later.
            uint op2_48 = 0x0;
            uint result_48 = unchecked(op1_48 + op2_48);
            ctx.N = (int)result_48 < 0;
            ctx.Z = result_48 == 0;
            ctx.C = result_48 < op1_48;
            ctx.V = (int)((op1_48 ^ result_48) & (op2_48 ^ result_48)) < 0;
            ctx.R7 = result_48;
            // BNE 0x0202253C
            if (!ctx.Z)
            {
                // A non-zero r7 continues at loc_202253c.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202253c, true);
                goto loc_202253c;
            }
            // A zero from FUN_0202094C ends the routine with 0. The exit sequence below is the
            // same as the first one.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022520, 3, true);
            // ADD sp, sp, #12
            ctx.R13 = ctx.R13 + 12;
            // MOV r0, #0
            uint result_57 = 0x0;
            ctx.N = (int)result_57 < 0;
            ctx.Z = result_57 == 0;
            ctx.R0 = result_57;
            // POP { r4, r5, r6, r7, pc }
            uint sp_60 = ctx.R13;
            uint addr_60 = sp_60;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_60);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_60 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_60 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_60 + 12);
            uint value_62 = NTRModern.ARM9.Memory.Read32(addr_60 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_60, 5, false);
            ctx.R13 = sp_60 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value_62, (value_62 & 1) != 0); // indirect
            if ((value_62 & ~1u) != caller_mode)
            {
                switch (value_62 & ~1u)
                {
                    case 0x2022518: goto loc_2022518;
                    case 0x202253c: goto loc_202253c;
                    case 0x2022552: goto loc_2022552;
                    case 0x202255c: goto loc_202255c;
                    case 0x2022580: goto loc_2022580;
                    case 0x202258a: goto loc_202258a;
                }
                if (((value_62 & ~1u) - 0x20224fa) < 0xa0u)
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020224F8), 0x202253a, value_62); // return table bounds check
                uint return_caller_mode = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, value_62); // switch end
                LibRecomp.ARM9.Recomp.TailJump(ctx, return_caller_mode, caller_mode); // indirect tail
            }
            // The Thumb bit is restored from the popped return address, as on the first exit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_62 & 1u) << 5), 0xff);
            goto epilogue;
        // Two calls follow in a row, with their results kept in r4 and r6. Both results are
        // checked afterwards, so FUN_0202096C runs even when FUN_0202095C returned 0.
        loc_202253c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022520, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202095c, true); // BL
            ctx.R14 = 0x2022541;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2022540);
            Funcs.FUN_0202095C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2022540))
                return;
        recomp__resume_0x2022540:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022540, 3, true);
            // ADDS r4, r0, #0
            uint op1_72 = ctx.R0;
            // r4 = result of FUN_0202095C. This copy is later passed as the second argument to
            // FUN_02006DE4.
            uint op2_72 = 0x0;
            uint result_72 = unchecked(op1_72 + op2_72);
            ctx.N = (int)result_72 < 0;
            ctx.Z = result_72 == 0;
            ctx.C = result_72 < op1_72;
            ctx.V = (int)((op1_72 ^ result_72) & (op2_72 ^ result_72)) < 0;
            ctx.R4 = result_72;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202096c, true); // BL
            ctx.R14 = 0x2022547;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2022546);
            Funcs.FUN_0202096C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2022546))
                return;
        recomp__resume_0x2022546:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022540, 3, true);
            // MOV r6, r0
            ctx.R6 = ctx.R0;
            // CMP r4, #0
            uint op1_76 = ctx.R4;
            // Tests r4. N is not written by this compare.
            uint op2_76 = 0x0;
            uint result_76 = unchecked(op1_76 - op2_76);
            ctx.Z = result_76 == 0;
            ctx.C = op1_76 >= op2_76;
            ctx.V = (int)((op1_76 ^ op2_76) & (op1_76 ^ result_76)) < 0;
            // BNE 0x02022552
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2022552, true);
                goto loc_2022552;
            }
            // A zero r4 returns 0 after both calls have already run.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022540, 3, true);
            // ADD sp, sp, #12
            ctx.R13 = ctx.R13 + 12;
            // MOV r0, #0
            uint result_80 = 0x0;
            ctx.N = (int)result_80 < 0;
            ctx.Z = result_80 == 0;
            ctx.R0 = result_80;
            // POP { r4, r5, r6, r7, pc }
            uint sp_83 = ctx.R13;
            uint addr_83 = sp_83;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_83);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_83 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_83 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_83 + 12);
            uint value_85 = NTRModern.ARM9.Memory.Read32(addr_83 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_83, 5, false);
            ctx.R13 = sp_83 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value_85, (value_85 & 1) != 0); // indirect
            // Same return check as the earlier exits: a target other than the caller is dispatched
            // or rejected by the bounds test.
            if ((value_85 & ~1u) != caller_mode)
            {
                switch (value_85 & ~1u)
                {
                    case 0x2022518: goto loc_2022518;
                    case 0x202253c: goto loc_202253c;
                    case 0x2022552: goto loc_2022552;
                    case 0x202255c: goto loc_202255c;
                    case 0x2022580: goto loc_2022580;
                    case 0x202258a: goto loc_202258a;
                }
                if (((value_85 & ~1u) - 0x20224fa) < 0xa0u)
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020224F8), 0x2022550, value_85); // return table bounds check
                uint return_caller_mode = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, value_85); // switch end
                LibRecomp.ARM9.Recomp.TailJump(ctx, return_caller_mode, caller_mode); // indirect tail
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_85 & 1u) << 5), 0xff);
            goto epilogue;
        // Tests r6, the result of FUN_0202096C.
        loc_2022552:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022540, 2, true);
            // CMP r6, #0
            uint op1_88 = ctx.R6;
            uint op2_88 = 0x0;
            uint result_88 = unchecked(op1_88 - op2_88);
            ctx.Z = result_88 == 0;
            ctx.C = op1_88 >= op2_88;
            ctx.V = (int)((op1_88 ^ op2_88) & (op1_88 ^ result_88)) < 0;
            // BNE 0x0202255C
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202255c, true);
                goto loc_202255c;
            }
            // A zero r6 returns 0.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022540, 3, true);
            // ADD sp, sp, #12
            ctx.R13 = ctx.R13 + 12;
            // MOV r0, #0
            uint result_90 = 0x0;
            ctx.N = (int)result_90 < 0;
            ctx.Z = result_90 == 0;
            ctx.R0 = result_90;
            // POP { r4, r5, r6, r7, pc }
            uint sp_92 = ctx.R13;
            uint addr_92 = sp_92;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_92);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_92 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_92 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_92 + 12);
            uint value_93 = NTRModern.ARM9.Memory.Read32(addr_92 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_92, 5, false);
            ctx.R13 = sp_92 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value_93, (value_93 & 1) != 0); // indirect
            if ((value_93 & ~1u) != caller_mode)
            {
                switch (value_93 & ~1u)
                {
                    case 0x2022518: goto loc_2022518;
                    case 0x202253c: goto loc_202253c;
                    case 0x2022552: goto loc_2022552;
                    case 0x202255c: goto loc_202255c;
                    case 0x2022580: goto loc_2022580;
                    case 0x202258a: goto loc_202258a;
                }
                if (((value_93 & ~1u) - 0x20224fa) < 0xa0u)
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020224F8), 0x202255a, value_93); // return table bounds check
                uint return_caller_mode = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, value_93); // switch end
                LibRecomp.ARM9.Recomp.TailJump(ctx, return_caller_mode, caller_mode); // indirect tail
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_93 & 1u) << 5), 0xff);
            goto epilogue;
        // Reached with r7, r4 and r6 all non-zero on the fall-through path. The fetch is charged
        // across the lines based at 0x2022540 and 0x2022560.
        loc_202255c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022540, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022560, 4, true);
            // MOV r0, r5
            ctx.R0 = ctx.R5;
            // ADD r0, r0, #100
            ctx.R0 = ctx.R0 + 100;
            // ADD r1, r7, #0
            uint op1_95 = ctx.R7;
            // r1 = r7, the FUN_0202094C result, passed on to FUN_02006D8C.
            uint op2_95 = 0x0;
            uint result_95 = unchecked(op1_95 + op2_95);
            ctx.C = result_95 < op1_95;
            ctx.V = (int)((op1_95 ^ result_95) & (op2_95 ^ result_95)) < 0;
            ctx.R1 = result_95;
            // MOV r2, #1
            uint result_97 = 0x1;
            ctx.N = (int)result_97 < 0;
            ctx.Z = result_97 == 0;
            ctx.R2 = result_97;
            // FUN_02006D8C is called with (r5+100, r7, 1).
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2006d8c, true); // BL
            ctx.R14 = 0x2022569;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2022568);
            Funcs.FUN_02006D8C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2022568))
                return;
        recomp__resume_0x2022568:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022560, 7, true);
            // MOV r7, r0
            ctx.R7 = ctx.R0;
            // MOV r0, r5
            ctx.R0 = ctx.R5;
            // ADD r0, r0, #100
            ctx.R0 = ctx.R0 + 100;
            // MOV r1, r4
            ctx.R1 = ctx.R4;
            // ADDS r2, r6, #0
            uint op1_102 = ctx.R6;
            uint op2_102 = 0x0;
            uint result_102 = unchecked(op1_102 + op2_102);
            ctx.N = (int)result_102 < 0;
            ctx.Z = result_102 == 0;
            ctx.C = result_102 < op1_102;
            ctx.V = (int)((op1_102 ^ result_102) & (op2_102 ^ result_102)) < 0;
            ctx.R2 = result_102;
            // FUN_02006DE4 is called with (r5+100, r4, r6). Its r0 result is tested at loc_2022580
            // only when r7 is non-zero.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2006de4, true); // BL
            ctx.R14 = 0x2022577;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2022576);
            Funcs.FUN_02006DE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2022576))
                return;
        recomp__resume_0x2022576:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022560, 2, true);
            // CMP r7, #0
            uint op1_112 = ctx.R7;
            // Tests r7, the result of FUN_02006D8C.
            uint op2_112 = 0x0;
            uint result_112 = unchecked(op1_112 - op2_112);
            ctx.Z = result_112 == 0;
            ctx.C = op1_112 >= op2_112;
            ctx.V = (int)((op1_112 ^ op2_112) & (op1_112 ^ result_112)) < 0;
            // BNE 0x02022580
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2022580, true);
                goto loc_2022580;
            }
            // A zero from FUN_02006D8C returns 0, even though FUN_02006DE4 has already run.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022560, 3, true);
            // ADD sp, sp, #12
            ctx.R13 = ctx.R13 + 12;
            // MOV r0, #0
            uint result_117 = 0x0;
            ctx.N = (int)result_117 < 0;
            ctx.Z = result_117 == 0;
            ctx.R0 = result_117;
            // POP { r4, r5, r6, r7, pc }
            uint sp_120 = ctx.R13;
            uint addr_120 = sp_120;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_120);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_120 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_120 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_120 + 12);
            uint value_122 = NTRModern.ARM9.Memory.Read32(addr_120 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_120, 5, false);
            ctx.R13 = sp_120 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value_122, (value_122 & 1) != 0); // indirect
            // Same return dispatch as the other exits, with this exit's own address passed to
            // JumpError.
            if ((value_122 & ~1u) != caller_mode)
            {
                switch (value_122 & ~1u)
                {
                    case 0x2022518: goto loc_2022518;
                    case 0x202253c: goto loc_202253c;
                    case 0x2022552: goto loc_2022552;
                    case 0x202255c: goto loc_202255c;
                    case 0x2022580: goto loc_2022580;
                    case 0x202258a: goto loc_202258a;
                }
                if (((value_122 & ~1u) - 0x20224fa) < 0xa0u)
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020224F8), 0x202257e, value_122); // return table bounds check
                uint return_caller_mode = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, value_122); // switch end
                LibRecomp.ARM9.Recomp.TailJump(ctx, return_caller_mode, caller_mode); // indirect tail
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_122 & 1u) << 5), 0xff);
            goto epilogue;
        // Tests r0, which still holds the FUN_02006DE4 result.
        loc_2022580:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022580, 2, true);
            // CMP r0, #0
            uint op1_138 = ctx.R0;
            uint op2_138 = 0x0;
            uint result_138 = unchecked(op1_138 - op2_138);
            ctx.N = (int)result_138 < 0;
            ctx.Z = result_138 == 0;
            ctx.C = op1_138 >= op2_138;
            ctx.V = (int)((op1_138 ^ op2_138) & (op1_138 ^ result_138)) < 0;
            // BNE 0x0202258A
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202258a, true);
                goto loc_202258a;
            }
            // A zero from FUN_02006DE4 returns 0.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022580, 3, true);
            // ADD sp, sp, #12
            ctx.R13 = ctx.R13 + 12;
            // MOV r0, #0
            uint result_143 = 0x0;
            ctx.N = (int)result_143 < 0;
            ctx.Z = result_143 == 0;
            ctx.R0 = result_143;
            // POP { r4, r5, r6, r7, pc }
            uint sp_146 = ctx.R13;
            uint addr_146 = sp_146;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_146);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_146 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_146 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_146 + 12);
            uint value_148 = NTRModern.ARM9.Memory.Read32(addr_146 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_146, 5, false);
            ctx.R13 = sp_146 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value_148, (value_148 & 1) != 0); // indirect
            // Same plain-return versus dispatched-jump decision as the earlier exits.
            if ((value_148 & ~1u) != caller_mode)
            {
                switch (value_148 & ~1u)
                {
                    case 0x2022518: goto loc_2022518;
                    case 0x202253c: goto loc_202253c;
                    case 0x2022552: goto loc_2022552;
                    case 0x202255c: goto loc_202255c;
                    case 0x2022580: goto loc_2022580;
                    case 0x202258a: goto loc_202258a;
                }
                if (((value_148 & ~1u) - 0x20224fa) < 0xa0u)
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020224F8), 0x2022588, value_148); // return table bounds check
                uint return_caller_mode = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, value_148); // switch end
                LibRecomp.ARM9.Recomp.TailJump(ctx, return_caller_mode, caller_mode); // indirect tail
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_148 & 1u) << 5), 0xff);
            goto epilogue;
        // Success path. It is reached when FUN_02006D5C returned non-zero, or when both
        // FUN_02006D8C and FUN_02006DE4 did.
        loc_202258a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022580, 3, true);
            // LDR r0, [sp, #0]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            // FUN_02020820 is called with the saved second argument as its only shown argument.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2020820, true); // BL
            ctx.R14 = 0x2022591;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2022590);
            Funcs.FUN_02020820(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2022590))
                return;
        recomp__resume_0x2022590:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2022580, 5, true);
            // ADD r5, r5, #172
            uint op1_164 = ctx.R5;
            // r5 = object base + 0xAC (172), the address that receives the FUN_02020820 result.
            // Changing r5 here is harmless because the POP below restores it.
            uint op2_164 = 0xac;
            uint result_164 = unchecked(op1_164 + op2_164);
            ctx.C = result_164 < op1_164;
            ctx.V = (int)((op1_164 ^ result_164) & (op2_164 ^ result_164)) < 0;
            ctx.R5 = result_164;
            // STR r0, [r5, #0]
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
            // MOV r0, #1
            uint result_170 = 0x1;
            // Return value 1 marks success.
            ctx.N = (int)result_170 < 0;
            ctx.Z = result_170 == 0;
            ctx.R0 = result_170;
            // ADD sp, sp, #12
            ctx.R13 = ctx.R13 + 12;
            // POP { r4, r5, r6, r7, pc }
            uint sp_175 = ctx.R13;
            // Final POP, the same as the five failure exits.
            uint addr_175 = sp_175;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_175);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_175 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_175 + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_175 + 12);
            uint value_177 = NTRModern.ARM9.Memory.Read32(addr_175 + 16);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_175, 5, false);
            ctx.R13 = sp_175 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value_177, (value_177 & 1) != 0); // indirect
            if ((value_177 & ~1u) != caller_mode)
            {
                switch (value_177 & ~1u)
                {
                    case 0x2022518: goto loc_2022518;
                    case 0x202253c: goto loc_202253c;
                    case 0x2022552: goto loc_2022552;
                    case 0x202255c: goto loc_202255c;
                    case 0x2022580: goto loc_2022580;
                    case 0x202258a: goto loc_202258a;
                }
                // Same bounds check over 0x20224FA–0x2022599 as the other exits.
                if (((value_177 & ~1u) - 0x20224fa) < 0xa0u)
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020224F8), 0x2022598, value_177); // return table bounds check
                uint return_caller_mode = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, value_177); // switch end
                LibRecomp.ARM9.Recomp.TailJump(ctx, return_caller_mode, caller_mode); // indirect tail
            }
            // Restores the Thumb bit from bit 0 of the return address, then falls into the
            // epilogue.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_177 & 1u) << 5), 0xff);
        // Shared end label. Every exit that returns to caller_mode arrives here with ctx.R0
        // holding 0 or 1.
        epilogue:;
        }
    }
}
