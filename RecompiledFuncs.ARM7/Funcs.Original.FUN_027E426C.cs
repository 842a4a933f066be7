/*
 * Runs one ARM7 routine against the shared ctx registers, emulated Memory and the Scheduler cycle
 * count. It reads a halfword state through the pointer at the literal 0x027E4558 plus 1360. Any
 * state other than 2, 3 or 5 gets a short record from FUN_038050B8. States 2, 3 and 5 parse the
 * record at the caller's R0, test a bit mask and call a chain of helpers. A non-zero halfword at
 * +4 of a helper's result ends the chain through FUN_027E4A6C; otherwise a record from
 * FUN_038050B8 is filled and handed to FUN_0380506C. Every call is followed by an unwinding check,
 * and each return address is a label that the pending-resume table can jump back to. R3–R11 and
 * R14 are pushed with a 584-byte local frame, and one epilogue pops them and chooses how to leave.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes every input from ctx. R0 points to the caller's record, whose word at +4 and
        /// halfwords at +2 and +8 are read on the state 2/3/5 path. R13 is the stack pointer the
        /// frame is built below. Nothing is returned; results leave through memory writes and the
        /// registers the last callee leaves behind.
        /// </summary>
        public static void FUN_027E426C(RecompContext ctx)
        {
            // Runs before the resume dispatch, so it happens on every entry, including a re-entry
            // at a label.
            Recomp.NoteEntry(41828972U);
            // Caller's return address with bit 0 cleared. The epilogue compares the popped R14
            // with it to recognise a normal return. It is captured before the resume jumps, so a
            // resumed run compares against the R14 it was re-entered with.
            uint r14 = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the first matching label is jumped to directly and the
            // prologue is skipped. SP, the saved registers and the locals must then already be in
            // memory and ctx as the interrupted run left them. If no address matches, execution
            // falls through to a normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41829028U))
                    goto resume_41829028;
                if (Recomp.TakePendingResume(41829044U))
                    goto resume_41829044;
                if (Recomp.TakePendingResume(41829084U))
                    goto resume_41829084;
                if (Recomp.TakePendingResume(41829116U))
                    goto resume_41829116;
                if (Recomp.TakePendingResume(41829128U))
                    goto resume_41829128;
                if (Recomp.TakePendingResume(41829148U))
                    goto resume_41829148;
                if (Recomp.TakePendingResume(41829152U))
                    goto resume_41829152;
                if (Recomp.TakePendingResume(41829160U))
                    goto resume_41829160;
                if (Recomp.TakePendingResume(41829168U))
                    goto resume_41829168;
                if (Recomp.TakePendingResume(41829184U))
                    goto resume_41829184;
                if (Recomp.TakePendingResume(41829200U))
                    goto resume_41829200;
                if (Recomp.TakePendingResume(41829204U))
                    goto resume_41829204;
                if (Recomp.TakePendingResume(41829208U))
                    goto resume_41829208;
                if (Recomp.TakePendingResume(41829212U))
                    goto resume_41829212;
                if (Recomp.TakePendingResume(41829236U))
                    goto resume_41829236;
                if (Recomp.TakePendingResume(41829252U))
                    goto resume_41829252;
                if (Recomp.TakePendingResume(41829272U))
                    goto resume_41829272;
                if (Recomp.TakePendingResume(41829300U))
                    goto resume_41829300;
                if (Recomp.TakePendingResume(41829324U))
                    goto resume_41829324;
                if (Recomp.TakePendingResume(41829328U))
                    goto resume_41829328;
                if (Recomp.TakePendingResume(41829356U))
                    goto resume_41829356;
                if (Recomp.TakePendingResume(41829376U))
                    goto resume_41829376;
                if (Recomp.TakePendingResume(41829424U))
                    goto resume_41829424;
                if (Recomp.TakePendingResume(41829452U))
                    goto resume_41829452;
                if (Recomp.TakePendingResume(41829456U))
                    goto resume_41829456;
                if (Recomp.TakePendingResume(41829512U))
                    goto resume_41829512;
                if (Recomp.TakePendingResume(41829532U))
                    goto resume_41829532;
                if (Recomp.TakePendingResume(41829564U))
                    goto resume_41829564;
                if (Recomp.TakePendingResume(41829572U))
                    goto resume_41829572;
                if (Recomp.TakePendingResume(41829584U))
                    goto resume_41829584;
                if (Recomp.TakePendingResume(41829608U))
                    goto resume_41829608;
                if (Recomp.TakePendingResume(41829624U))
                    goto resume_41829624;
                if (Recomp.TakePendingResume(41829676U))
                    goto resume_41829676;
                if (Recomp.TakePendingResume(41829700U))
                    goto resume_41829700;
                if (Recomp.TakePendingResume(41829704U))
                    goto resume_41829704;
                if (Recomp.TakePendingResume(41829708U))
                    goto resume_41829708;
            }

            // Charges the entry block's cycles first, then lets due events run once the count
            // reaches NextEvent, before any register or memory changes.
            Scheduler.Cycles += 72;
            Recomp.NoteBlock(ctx, 41828972U);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41828972U);
            }
            // Stores R3–R11 and R14 as ten words, lowest register at the lowest address, in the 40
            // bytes below SP. The epilogue reads them back from the same offsets in the same
            // order, so the two lists must stay in step.
            UInt32 ARM_Store_SP = (UInt32)(ctx.R13);
            UInt32 ARM_AlignedStore_SP = ARM_Store_SP - 40U;
            Memory.Write32((ARM_AlignedStore_SP), (UInt32)(ctx.R3));
            Memory.Write32((ARM_AlignedStore_SP + 4U), (UInt32)(ctx.R4));
            Memory.Write32((ARM_AlignedStore_SP + 8U), (UInt32)(ctx.R5));
            Memory.Write32((ARM_AlignedStore_SP + 12U), (UInt32)(ctx.R6));
            Memory.Write32((ARM_AlignedStore_SP + 16U), (UInt32)(ctx.R7));
            Memory.Write32((ARM_AlignedStore_SP + 20U), (UInt32)(ctx.R8));
            Memory.Write32((ARM_AlignedStore_SP + 24U), (UInt32)(ctx.R9));
            Memory.Write32((ARM_AlignedStore_SP + 28U), (UInt32)(ctx.R10));
            Memory.Write32((ARM_AlignedStore_SP + 32U), (UInt32)(ctx.R11));
            Memory.Write32((ARM_AlignedStore_SP + 36U), (UInt32)(ctx.R14));
            // Subtracts CPUTiming.SequentialSaving for the ten-word burst from the cycle count;
            // the epilogue applies the same adjustment to its ten-word load.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ARM_AlignedStore_SP, 10);
            ctx.R13 = ARM_Store_SP - 40;
            // The frame is 40 bytes of saved registers plus 584 of locals, 624 in all. Stack
            // arguments use SP+0..SP+15, and the locals below use SP+16, SP+22..SP+69 and the
            // buffer at SP+72.
            ctx.R13 = ctx.R13 - 584;
            // Before the state test, R4, R5, R6 and R7 are set to 0, 6, 4 and 10. They serve as
            // constants for the halfword record writes; R5 is reused as a pointer from
            // resume_41829328 on.
            ctx.R1 = Loads.Word(0x027E4558U);
            // mov r4, #0
            ctx.R4 = 0;
            // R10 is the word at (literal word + 1360). It is used as a structure pointer until it
            // is overwritten after FUN_027E4560.
            ctx.R10 = Loads.Word(ctx.R1 + 1360U);
            // mov r5, #6
            ctx.R5 = 6;
            // The halfword at R10+0 selects the path; later steps write 3 and 5 into this same
            // halfword.
            ctx.R1 = Loads.Halfword(ctx.R10);
            // mov r6, #4
            ctx.R6 = 4;
            // cmp r1, #2
            {
                // The cmp/cmpne/cmpne chain leaves Z set when the state is 2, 3 or 5, because each
                // later compare runs only while Z is clear. For a state of 3, the first compare
                // clears Z, the second sets it and the third is skipped; for 4, all three run and
                // Z stays clear.
                UInt32 lhs = ctx.R1;
                UInt32 rhs = 2;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;}
            // cmpne r1, #3
            if (!ctx.Z)
            {
                UInt32 lhs = ctx.R1;
                UInt32 rhs = 3;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;}
            // mov r7, #0xa
            ctx.R7 = 10;
            // cmpne r1, #5
            if (!ctx.Z)
            {
                UInt32 lhs = ctx.R1;
                UInt32 rhs = 5;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;}
            // States 2, 3 and 5 branch to the parsing path. Any other state builds a record
            // through FUN_038050B8's result with 10 at +0, 3 at +2 and, in the shared tail, 4 at
            // +8, then passes it to FUN_0380506C.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto resume_41829044;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            // R14 is set to the address of the next label, so a return through R14 or a resume
            // lands on resume_41829028.
            ctx.R14 = 41829028;
            Recomp.PushActiveCall(41829028U);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            // After every call, if the runtime is unwinding and cannot resume at this label, the
            // routine returns at once without the epilogue, leaving SP and the saved words as they
            // are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829028U))
            {
                return;
            }
            // R0 is the pointer FUN_038050B8 returned; the halfwords are written through it.
            resume_41829028:
            Scheduler.Cycles += 44;
            // strh r7, [r0]
            Memory.Write16(ctx.R0, (UInt16)ctx.R7);
            // mov r1, #3
            ctx.R1 = 3;
            // strh r1, [r0, #2]
            Memory.Write16(ctx.R0 + 2U, (UInt16)ctx.R1);
            // Joins the shared tail, which stores R6 (4) at +8 and passes the record to
            // FUN_0380506C.
            Scheduler.Cycles += 22;
            goto resume_41829160;

            // Parsing path, still using the caller's R0. The word at R0+4 is copied to R10+0x184,
            // and the halfword at R0+2 goes to R10+0x190 through R2 = R10+0x100. The halfwords at
            // R0+2 and R0+8 are kept in R8 and R9 for later record fields and stack arguments.
            resume_41829044:
            Scheduler.Cycles += 74;
            // ldr r1, [r0, #4]
            ctx.R1 = Loads.Word(ctx.R0 + 4U);
            // add r2, r10, #0x100
            ctx.R2 = ctx.R10 + 256U;
            // str r1, [r10, #0x184]
            Memory.Write32(ctx.R10 + 388U, (UInt32)(ctx.R1));
            // ldrh r8, [r0, #2]
            ctx.R8 = Loads.Halfword(ctx.R0 + 2U);
            // add r1, r13, #0x10
            ctx.R1 = ctx.R13 + 16;
            // strh r8, [r2, #0x90]
            Memory.Write16(ctx.R2 + 144U, (UInt16)ctx.R8);
            // ldrh r9, [r0, #8]
            ctx.R9 = Loads.Halfword(ctx.R0 + 8U);
            // add r0, r0, #0xa
            ctx.R0 = ctx.R0 + 10;
            // mov r2, #6
            ctx.R2 = 6;
            // FUN_037FE90C is called with R0 = caller's R0+10, R1 = SP+16 and R2 = 6; the halfword
            // at SP+16 is read back right afterwards.
            Scheduler.Cycles += 4;
            ctx.R14 = 41829084;
            Recomp.PushActiveCall(41829084U);
            Funcs.FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829084U))
            {
                return;
            }
            // If the halfword at SP+16 differs from the word at literal 0x027E455C and has bit 0
            // set, it is replaced by itself ANDed with that word minus 1. An equal value or an
            // even value is left as it is.
            resume_41829084:
            Scheduler.Cycles += 20;
            // ldrh r1, [r13, #0x10]
            ctx.R1 = Loads.Halfword(ctx.R13 + 16U);
            // This compare updates only Z; N, C and V keep their earlier values.
            ctx.R0 = Loads.Word(0x027E455CU);
            {
                UInt32 lhs = ctx.R1;
                UInt32 rhs = ctx.R0;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.Z = res == 0;}
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                // subne, andne and strneh all test the Z from tst, so all three run or none of
                // them does.
                Scheduler.Cycles += 16;
                // tst r1, #1
                {
                    UInt32 tst1 = ctx.R1 & 1;
                    ctx.Z = tst1 == 0;
                }
                // subne r0, r0, #1
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R0 - 1U;
                }
                // andne r0, r1, r0
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R1 & ctx.R0;
                }
                // strneh r0, [r13, #0x10]
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 14;
                    Memory.Write16(ctx.R13 + 16U, (UInt16)ctx.R0);
                }
            }
            // Both outcomes of the SP+16 check meet here. R8, the halfword from the caller's R0+2,
            // decides the next step; zero goes straight to the 10/6/4 record at resume_41829148.
            resume_41829116:
            Scheduler.Cycles += 8;
            // cmp r8, #0
            {
                UInt32 lhs = ctx.R8;
                UInt32 rhs = 0;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;}
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                goto resume_41829148;
            }
            // A non-zero R8 is used as a bit index into the halfword at R10+0x1F4 (0x100 + 0xF4).
            // R11 = 1 is the bit that gets shifted, and it stays 1 for the paths below that pass
            // it on.
            resume_41829128:
            Scheduler.Cycles += 24;
            // add r0, r10, #0x100
            ctx.R0 = ctx.R10 + 256U;
            // ldrh r0, [r0, #0xf4]
            ctx.R0 = Loads.Halfword(ctx.R0 + 244U);
            // mov r11, #1
            ctx.R11 = 1;
            // tst r0, r11, lsl r8
            {
                // For R8 = 3 the mask is 1 << 3 = 8, and a halfword of 0x000A gives 0x000A & 8 =
                // 8. Z is then clear and the code goes on to resume_41829168. Only the low byte of
                // R8 is used as the shift amount.
                UInt32 tst2 = ctx.R0 & Shifter.LSL(ctx.R11, ctx.R8 & 0xFFU);
                ctx.N = (Int32)tst2 < 0;
                ctx.Z = tst2 == 0;
                ctx.C = Shifter.LSLCarry(ctx.R11, ctx.R8 & 0xFFU, ctx.C);
            }
            // A set bit proceeds to resume_41829168; a clear bit falls into the same 10/6/4 record
            // as R8 = 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto resume_41829168;
            }
            // Gets a record pointer from FUN_038050B8.
            resume_41829148:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 41829152;
            Recomp.PushActiveCall(41829152U);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829152U))
            {
                return;
            }
            // Writes 10 at +0 and R5 at +2; R5 still holds 6 on this path, since it is reassigned
            // only from resume_41829328 on.
            resume_41829152:
            Scheduler.Cycles += 36;
            // strh r7, [r0]
            Memory.Write16(ctx.R0, (UInt16)ctx.R7);
            // strh r5, [r0, #2]
            Memory.Write16(ctx.R0 + 2U, (UInt16)ctx.R5);
            // Shared tail for the short records. It stores R6 (4) at +8 of the record in R0, then
            // skips to resume_41829704 with R0 still pointing at it, so FUN_0380506C receives this
            // record.
            resume_41829160:
            Scheduler.Cycles += 22;
            // strh r6, [r0, #8]
            Memory.Write16(ctx.R0 + 8U, (UInt16)ctx.R6);
            Scheduler.Cycles += 22;
            goto resume_41829704;

            // Bit-set path. It stores 2 in the halfword at R10+0xE6, then calls FUN_027E3828 with
            // the SP+72 buffer, which the following helpers also receive.
            resume_41829168:
            Scheduler.Cycles += 30;
            ctx.R0 = 2;
            Memory.Write16(ctx.R10 + 230U, (UInt16)ctx.R0);
            // add r0, r13, #0x48
            ctx.R0 = ctx.R13 + 72;
            Scheduler.Cycles += 22;
            ctx.R14 = 41829184;
            Recomp.PushActiveCall(41829184U);
            Funcs.FUN_027E3828(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829184U))
            {
                return;
            }
            // R0 is the pointer FUN_027E3828 returned. A non-zero halfword at +4 ends the path
            // through FUN_027E4A6C, with that halfword still in R1.
            resume_41829184:
            Scheduler.Cycles += 14;
            // ldrh r1, [r0, #4]
            ctx.R1 = Loads.Halfword(ctx.R0 + 4U);
            // cmp r1, #0
            {
                UInt32 lhs = ctx.R1;
                UInt32 rhs = 0;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
            }
            // Zero moves on to resume_41829212. Non-zero sets R0 = 776 (0x308) and reaches
            // FUN_027E4A6C with R2 = 0 through resume_41829200.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto resume_41829212;
            }
            Scheduler.Cycles += 4;
            // mov r0, #0x308
            ctx.R0 = 776;
            // Entry for the codes 776 and 771. It clears R2 and falls into resume_41829204; like
            // other block starts, it charges cycles and runs due events.
            resume_41829200:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 41829200U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41829200U);
            }
            // mov r2, #0
            ctx.R2 = 0;
            // Shared call to FUN_027E4A6C. R0 holds the code: 776, 771, 1 or 2 on the paths that
            // reach it. R1 holds the non-zero halfword just tested, and R2 is 0.
            resume_41829204:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 41829204U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41829204U);
            }
            Scheduler.Cycles += 22;
            ctx.R14 = 41829208;
            Recomp.PushActiveCall(41829208U);
            Funcs.FUN_027E4A6C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829208U))
            {
                return;
            }
            // FUN_027E4A6C is followed directly by the epilogue, and FUN_0380506C is skipped. None
            // of the paths that get here has called FUN_038050B8 yet.
            resume_41829208:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto resume_41829708;

            // R0 is still FUN_027E3828's pointer. A halfword of 16 at +6 continues with
            // FUN_027E13B4; any other value skips to resume_41829328.
            resume_41829212:
            Scheduler.Cycles += 14;
            // ldrh r0, [r0, #6]
            ctx.R0 = Loads.Halfword(ctx.R0 + 6U);
            // cmp r0, #0x10
            {
                UInt32 lhs = ctx.R0;
                UInt32 rhs = 16;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;}
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto resume_41829328;
            }
            Scheduler.Cycles += 12;
            // add r1, r13, #0x48
            ctx.R1 = ctx.R13 + 72;
            // mov r0, #0xa
            ctx.R0 = 10;
            Scheduler.Cycles += 22;
            ctx.R14 = 41829236;
            Recomp.PushActiveCall(41829236U);
            // FUN_027E13B4 is called with R0 = 10 and R1 = SP+72. A zero result ends the routine
            // through the epilogue with nothing more written.
            Funcs.FUN_027E13B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829236U))
            {
                return;
            }
            resume_41829236:
            Scheduler.Cycles += 8;
            // cmp r0, #0
            {
                UInt32 lhs = ctx.R0;
                UInt32 rhs = 0;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto resume_41829708;
            }
            Scheduler.Cycles += 8;
            // add r0, r13, #0x48
            ctx.R0 = ctx.R13 + 72;
            Scheduler.Cycles += 22;
            ctx.R14 = 41829252;
            Recomp.PushActiveCall(41829252U);
            // FUN_027E37B4 gets the SP+72 buffer, and its result is tested the same way as
            // FUN_027E3828's.
            Funcs.FUN_027E37B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829252U))
            {
                return;
            }
            resume_41829252:
            Scheduler.Cycles += 14;
            // ldrh r1, [r0, #4]
            ctx.R1 = Loads.Halfword(ctx.R0 + 4U);
            // cmp r1, #0
            {
                UInt32 lhs = ctx.R1;
                UInt32 rhs = 0;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                // The code passed on is 772 (0x304) minus R11. R11 was set to 1 at resume_41829128
                // on the way here, so R0 = 771.
                Scheduler.Cycles += 8;
                // mov r0, #0x304
                // sub r0, r0, r11
                ctx.R0 = 772U - ctx.R11;
                Scheduler.Cycles += 22;
                goto resume_41829200;
            }
            // Sets the state halfword at R10+0 to 3, then calls FUN_027E2CFC with R0 = SP+72, R1 =
            // 1, R2 = 0 and R3 = 1.
            resume_41829272:
            Scheduler.Cycles += 42;
            // mov r0, #3
            ctx.R0 = 3;
            // strh r0, [r10]
            Memory.Write16(ctx.R10, (UInt16)ctx.R0);
            // add r0, r13, #0x48
            ctx.R0 = ctx.R13 + 72;
            // mov r1, r11
            ctx.R1 = ctx.R11;
            // mov r2, r4
            ctx.R2 = ctx.R4;
            // mov r3, r11
            ctx.R3 = ctx.R11;
            Scheduler.Cycles += 22;
            ctx.R14 = 41829300;
            Recomp.PushActiveCall(41829300U);
            Funcs.FUN_027E2CFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829300U))
            {
                return;
            }
            resume_41829300:
            Scheduler.Cycles += 14;
            // ldrh r1, [r0, #4]
            ctx.R1 = Loads.Halfword(ctx.R0 + 4U);
            // cmp r1, #0
            {
                UInt32 lhs = ctx.R1;
                UInt32 rhs = 0;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
            }
            // A non-zero status ends through FUN_027E4A6C with R0 = R11 = 1 and R2 = 0; zero goes
            // on to resume_41829324.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 12;
                // mov r0, r11
                ctx.R0 = ctx.R11;
                // mov r2, r4
                ctx.R2 = ctx.R4;
                Scheduler.Cycles += 22;
                goto resume_41829204;
            }
            // Stores R11 (1) at R10+0xC6, then joins the path also taken when the halfword at +6
            // is not 16.
            resume_41829324:
            Scheduler.Cycles += 18;
            // strh r11, [r10, #0xc6]
            Memory.Write16(ctx.R10 + 198U, (UInt16)ctx.R11);
            // Sets the state halfword at R10+0 to 5. FUN_037FE7CC gets the word at literal
            // 0x027E455C, R1 = SP+38 and R2 = 32. R11 becomes 5 and is later written as the +8
            // field of the full record; R5 keeps SP+38 for the first stack argument.
            resume_41829328:
            Scheduler.Cycles += 44;
            ctx.R0 = Loads.Word(0x027E455CU);
            // mov r11, #5
            ctx.R11 = 5;
            // add r5, r13, #0x26
            ctx.R5 = ctx.R13 + 38;
            // strh r11, [r10]
            Memory.Write16(ctx.R10, (UInt16)ctx.R11);
            // mov r1, r5
            ctx.R1 = ctx.R5;
            // mov r2, #0x20
            ctx.R2 = 32;
            Scheduler.Cycles += 4;
            ctx.R14 = 41829356;
            Recomp.PushActiveCall(41829356U);
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829356U))
            {
                return;
            }
            // Stores the low byte of R8 at SP+22. FUN_037FE878 then gets R0 = SP+23, R1 = 0 and R2
            // = 15, and SP+23 plus 15 ends exactly at SP+38.
            resume_41829356:
            Scheduler.Cycles += 34;
            // strb r8, [r13, #0x16]
            Memory.Write8(ctx.R13 + 22U, (byte)ctx.R8);
            // add r0, r13, #0x17
            ctx.R0 = ctx.R13 + 23;
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // mov r2, #0xf
            ctx.R2 = 15;
            Scheduler.Cycles += 4;
            ctx.R14 = 41829376;
            Recomp.PushActiveCall(41829376U);
            Funcs.FUN_037FE878(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829376U))
            {
                return;
            }
            // Sets up four stack arguments at SP+0..SP+15: SP+38, 1, SP+22 and R9, the halfword
            // from the caller's R0+8. The register arguments are R0 = SP+72, R1 = 0x20 + 0xFE =
            // 286, R2 = SP+16 and R3 = 0 for FUN_027E2D54.
            resume_41829376:
            Scheduler.Cycles += 104;
            // str r5, [r13]
            Memory.Write32(ctx.R13, (UInt32)(ctx.R5));
            // mov r1, #1
            ctx.R1 = 1;
            // str r1, [r13, #4]
            Memory.Write32(ctx.R13 + 4U, (UInt32)(ctx.R1));
            // add r2, r13, #0x16
            ctx.R2 = ctx.R13 + 22;
            // str r2, [r13, #8]
            Memory.Write32(ctx.R13 + 8U, (UInt32)(ctx.R2));
            // mov r1, #0x20
            ctx.R1 = 32;
            // add r0, r13, #0x48
            ctx.R0 = ctx.R13 + 72;
            // add r1, r1, #0xfe
            ctx.R1 = ctx.R1 + 254;
            // str r9, [r13, #0xc]
            Memory.Write32(ctx.R13 + 12U, (UInt32)(ctx.R9));
            // add r2, r13, #0x10
            ctx.R2 = ctx.R13 + 16;
            // mov r3, r4
            ctx.R3 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 41829424;
            Recomp.PushActiveCall(41829424U);
            Funcs.FUN_027E2D54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829424U))
            {
                return;
            }
            // R5 now keeps FUN_027E2D54's result pointer, and its fields from +8 on feed the
            // record below. A non-zero halfword at +4 ends through FUN_027E4A6C with R0 = 2 and R2
            // = 0.
            resume_41829424:
            Scheduler.Cycles += 18;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // ldrh r1, [r5, #4]
            ctx.R1 = Loads.Halfword(ctx.R5 + 4U);
            // cmp r1, #0
            {
                UInt32 lhs = ctx.R1;
                UInt32 rhs = 0;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 12;
                // mov r2, r4
                ctx.R2 = ctx.R4;
                // mov r0, #2
                ctx.R0 = 2;
                Scheduler.Cycles += 22;
                goto resume_41829204;
            }
            // Gets the record pointer from FUN_038050B8 into R9. This replaces the caller's
            // halfword, which is already stored on the stack.
            resume_41829452:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 41829456;
            Recomp.PushActiveCall(41829456U);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829456U))
            {
                return;
            }
            // If the halfword at R5+8 is zero, five predicated stores write the fallback record:
            // 10, 0, 4, R8 and 0 at offsets 0, 2, 8, 0x10 and 0x12. All five share one Z.
            resume_41829456:
            Scheduler.Cycles += 38;
            // ldrh r1, [r5, #8]
            ctx.R1 = Loads.Halfword(ctx.R5 + 8U);
            // mov r9, r0
            ctx.R9 = ctx.R0;
            // cmp r1, #0
            {
                UInt32 lhs = ctx.R1;
                UInt32 rhs = 0;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;}
            // streqh r7, [r9]
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9, (UInt16)ctx.R7);
            }
            // streqh r4, [r9, #2]
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9 + 2U, (UInt16)ctx.R4);
            }
            // streqh r6, [r9, #8]
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9 + 8U, (UInt16)ctx.R6);
            }
            // streqh r8, [r9, #0x10]
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9 + 16U, (UInt16)ctx.R8);
            }
            // streqh r4, [r9, #0x12]
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9 + 18U, (UInt16)ctx.R4);
            }
            // The stores leave the flags unchanged, so this branch still uses the Z from the R5+8
            // test and sends the fallback record to FUN_0380506C.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto resume_41829700;
            }
            // Non-zero R5+8 path. FUN_037FE7CC gets R0 = 0, R1 = word at R10+0x184 plus 0x40, and
            // R2 = 128; that word is the one copied from the caller's R0+4.
            Scheduler.Cycles += 22;
            // ldr r1, [r10, #0x184]
            ctx.R1 = Loads.Word(ctx.R10 + 388U);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // mov r2, #0x80
            ctx.R2 = 128;
            // add r1, r1, #0x40
            ctx.R1 = ctx.R1 + 64;
            Scheduler.Cycles += 4;
            ctx.R14 = 41829512;
            Recomp.PushActiveCall(41829512U);
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829512U))
            {
                return;
            }
            // Passes R5+10 as R0 and the word at R10+0x184 as R1. R2 is twice the halfword at
            // R5+10, so a count of 20 there gives R2 = 40.
            resume_41829512:
            Scheduler.Cycles += 24;
            // ldrh r0, [r5, #0xa]
            ctx.R0 = Loads.Halfword(ctx.R5 + 10U);
            // ldr r1, [r10, #0x184]
            ctx.R1 = Loads.Word(ctx.R10 + 388U);
            // lsl r2, r0, #1
            ctx.R2 = ctx.R0 << 1;
            // add r0, r5, #0xa
            ctx.R0 = ctx.R5 + 10;
            Scheduler.Cycles += 4;
            ctx.R14 = 41829532;
            Recomp.PushActiveCall(41829532U);
            Funcs.FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829532U))
            {
                return;
            }
            // Starts the full record: 10 at +0, 0 at +2, R11 (5) at +8, and R5's halfword at +0x40
            // copied to +0x10. The low byte of R5's halfword at +0xC, e.g. 0x1234 & 0xFF = 0x34,
            // goes to FUN_027E4560.
            resume_41829532:
            Scheduler.Cycles += 92;
            // strh r7, [r9]
            Memory.Write16(ctx.R9, (UInt16)ctx.R7);
            // strh r4, [r9, #2]
            Memory.Write16(ctx.R9 + 2U, (UInt16)ctx.R4);
            // strh r11, [r9, #8]
            Memory.Write16(ctx.R9 + 8U, (UInt16)ctx.R11);
            // ldrh r0, [r5, #0x40]
            ctx.R0 = Loads.Halfword(ctx.R5 + 64U);
            // strh r0, [r9, #0x10]
            Memory.Write16(ctx.R9 + 16U, (UInt16)ctx.R0);
            // ldrh r0, [r5, #0xc]
            ctx.R0 = Loads.Halfword(ctx.R5 + 12U);
            // and r0, r0, #0xff
            ctx.R0 = ctx.R0 & 255U;
            Scheduler.Cycles += 22;
            ctx.R14 = 41829564;
            Recomp.PushActiveCall(41829564U);
            Funcs.FUN_027E4560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829564U))
            {
                return;
            }
            // R10 now holds FUN_027E4560's result and no longer points at the structure, which is
            // not accessed again. R0 is unchanged, so FUN_027E15B0 receives the same result.
            resume_41829564:
            Scheduler.Cycles += 8;
            // mov r10, r0
            ctx.R10 = ctx.R0;
            Scheduler.Cycles += 22;
            ctx.R14 = 41829572;
            Recomp.PushActiveCall(41829572U);
            Funcs.FUN_027E15B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829572U))
            {
                return;
            }
            // FUN_027E15B0's result becomes the halfword at R9+0x12, and FUN_027E4560's saved
            // result is passed to FUN_027E4574.
            resume_41829572:
            Scheduler.Cycles += 26;
            // strh r0, [r9, #0x12]
            Memory.Write16(ctx.R9 + 18U, (UInt16)ctx.R0);
            // mov r0, r10
            ctx.R0 = ctx.R10;
            Scheduler.Cycles += 22;
            ctx.R14 = 41829584;
            Recomp.PushActiveCall(41829584U);
            Funcs.FUN_027E4574(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829584U))
            {
                return;
            }
            // Copies R5's halfword at +0x14 to R9+0x14. FUN_037FE90C then gets R5+14, R9+10 and 6,
            // in the same argument order as its first call with 6.
            resume_41829584:
            Scheduler.Cycles += 40;
            // ldrh r1, [r5, #0x14]
            ctx.R1 = Loads.Halfword(ctx.R5 + 20U);
            // add r0, r5, #0xe
            ctx.R0 = ctx.R5 + 14;
            // strh r1, [r9, #0x14]
            Memory.Write16(ctx.R9 + 20U, (UInt16)ctx.R1);
            // add r1, r9, #0xa
            ctx.R1 = ctx.R9 + 10;
            // mov r2, #6
            ctx.R2 = 6;
            Scheduler.Cycles += 4;
            ctx.R14 = 41829608;
            Recomp.PushActiveCall(41829608U);
            Funcs.FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829608U))
            {
                return;
            }
            // FUN_037FE7E4 gets R0 = R5+22, R1 = R9+22 and R2 = 32.
            resume_41829608:
            Scheduler.Cycles += 16;
            // mov r2, #0x20
            ctx.R2 = 32;
            // add r0, r5, #0x16
            ctx.R0 = ctx.R5 + 22;
            // add r1, r9, #0x16
            ctx.R1 = ctx.R9 + 22;
            Scheduler.Cycles += 4;
            ctx.R14 = 41829624;
            Recomp.PushActiveCall(41829624U);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829624U))
            {
                return;
            }
            // R5's halfword at +0x46 is stored at R9+0x36 and then compared with 128. The strhih
            // stores run only when C is set and Z is clear, meaning an unsigned value above 128.
            // For 129 (C = 1, Z = 0), the record is overwritten with 10, 0, 4, R8, 0 and sent,
            // while +0x36 keeps 129. For 128, Z = 1 and the copy below runs.
            resume_41829624:
            Scheduler.Cycles += 52;
            // ldrh r0, [r5, #0x46]
            ctx.R0 = Loads.Halfword(ctx.R5 + 70U);
            // strh r0, [r9, #0x36]
            Memory.Write16(ctx.R9 + 54U, (UInt16)ctx.R0);
            // cmp r0, #0x80
            {
                UInt32 lhs = ctx.R0;
                UInt32 rhs = 128;
                UInt32 res = (UInt32)(lhs - rhs);
                ctx.N = (Int32)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;}
            // strhih r7, [r9]
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9, (UInt16)ctx.R7);
            }
            // strhih r4, [r9, #2]
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9 + 2U, (UInt16)ctx.R4);
            }
            // strhih r6, [r9, #8]
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9 + 8U, (UInt16)ctx.R6);
            }
            // strhih r8, [r9, #0x10]
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9 + 16U, (UInt16)ctx.R8);
            }
            // strhih r4, [r9, #0x12]
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R9 + 18U, (UInt16)ctx.R4);
            }
            // Uses the flags from the compare with 128, which the predicated stores leave
            // unchanged.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto resume_41829700;
            }
            // For a value of at most 128, FUN_037FE7CC gets R0 = 0, R1 = R9+0x38 and R2 = 128.
            Scheduler.Cycles += 16;
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // mov r2, #0x80
            ctx.R2 = 128;
            // add r1, r9, #0x38
            ctx.R1 = ctx.R9 + 56;
            Scheduler.Cycles += 4;
            ctx.R14 = 41829676;
            Recomp.PushActiveCall(41829676U);
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829676U))
            {
                return;
            }
            // FUN_037FE7E4 gets R5+0x4A, R9+0x38 and the +0x36 halfword rounded up to even. For
            // example, 5 gives (5+1) & ~1 = 6, and 6 gives 7 & ~1 = 6. The earlier check keeps the
            // result at or below the 128 passed for R9+0x38.
            resume_41829676:
            Scheduler.Cycles += 26;
            // ldrh r1, [r9, #0x36]
            ctx.R1 = Loads.Halfword(ctx.R9 + 54U);
            // add r0, r5, #0x4a
            ctx.R0 = ctx.R5 + 74;
            // add r2, r1, #1
            ctx.R2 = ctx.R1 + 1;
            // add r1, r9, #0x38
            ctx.R1 = ctx.R9 + 56;
            {
                // bic r2, r2, #1
                UInt32 bic_rm = 1U;
                ctx.R2 = ctx.R2 & ~bic_rm;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 41829700;
            Recomp.PushActiveCall(41829700U);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829700U))
            {
                return;
            }
            // The full and fallback records meet here with R0 = R9, so FUN_0380506C receives the
            // record from FUN_038050B8.
            resume_41829700:
            Scheduler.Cycles += 4;
            // mov r0, r9
            ctx.R0 = ctx.R9;
            // Every path that builds a record ends with this call. The FUN_027E4A6C and
            // zero-result paths jump past it.
            resume_41829704:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 41829708;
            Recomp.PushActiveCall(41829708U);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41829708U))
            {
                return;
            }
            // Epilogue: releases the 584-byte local area, reloads R3–R11 and R14 from the ten
            // saved words, and pops the 40 bytes.
            resume_41829708:
            UInt32 returnPC;
            UInt32 target;
            do
            {
                Scheduler.Cycles += 14;
                ctx.R13 = ctx.R13 + 584;
                UInt32 ARM_Load_SP = (UInt32)(ctx.R13);
                UInt32 ARM_AlignedLoad_SP = ARM_Load_SP;
                ctx.R3 = (Memory.Read32((ARM_AlignedLoad_SP)));
                ctx.R4 = (Memory.Read32((ARM_AlignedLoad_SP + 4U)));
                ctx.R5 = (Memory.Read32((ARM_AlignedLoad_SP + 8U)));
                ctx.R6 = (Memory.Read32((ARM_AlignedLoad_SP + 12U)));
                ctx.R7 = (Memory.Read32((ARM_AlignedLoad_SP + 16U)));
                ctx.R8 = (Memory.Read32((ARM_AlignedLoad_SP + 20U)));
                ctx.R9 = (Memory.Read32((ARM_AlignedLoad_SP + 24U)));
                ctx.R10 = (Memory.Read32((ARM_AlignedLoad_SP + 28U)));
                ctx.R11 = (Memory.Read32((ARM_AlignedLoad_SP + 32U)));
                ctx.R14 = (Memory.Read32((ARM_AlignedLoad_SP + 36U)));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ARM_AlignedLoad_SP, 10);
                // SP ends 624 above its lowered value, back at its value on entry.
                ctx.R13 = ARM_Load_SP + 40;
                returnPC = ctx.R14;
                // Charges the jump cost for the popped address, passing whether its bit 0 is set.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnPC, (returnPC & 1) != 0);
                // The usual case is a popped address, with bit 0 cleared, that equals the R14
                // captured at entry; control then goes to L_return.
                if ((returnPC & 0xFFFFFFFEU) == r14) goto L_return;
                target = returnPC & 0xFFFFFFFEU;
                // If the popped address names one of this routine's labels, execution continues
                // there. If it names the epilogue itself (41829708), the loop repeats the pop. Any
                // other address leaves both the switch and the loop.
                switch (target)
                {
                    case 41829044: goto resume_41829044;
                    case 41829116: goto resume_41829116;
                    case 41829128: goto resume_41829128;
                    case 41829148: goto resume_41829148;
                    case 41829160: goto resume_41829160;
                    case 41829168: goto resume_41829168;
                    case 41829200: goto resume_41829200;
                    case 41829204: goto resume_41829204;
                    case 41829212: goto resume_41829212;
                    case 41829272: goto resume_41829272;
                    case 41829324: goto resume_41829324;
                    case 41829328: goto resume_41829328;
                    case 41829452: goto resume_41829452;
                    case 41829700: goto resume_41829700;
                    case 41829704: goto resume_41829704;
                    default: break;
                }
            } while (target == 41829708);
            // A target inside this routine's own address range that matches no label raises
            // Recomp.JumpError. Targets outside that range are followed as an indirect jump.
            if ((returnPC & 0xFFFFFFFEU) - 41828974U < 746U) throw Recomp.JumpError("FUN_027E426C", 41829716U, returnPC);
            {
                // Keeps R14 before the indirect jump, and TailJump receives it together with the
                // entry R14.
                UInt32 slrTemp = (ctx.R14);
                Recomp.IndirectJump(ctx, returnPC);
                Recomp.TailJump(ctx, slrTemp, r14);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the restored R14 and keeps the
            // other bits, so an odd R14 returns in Thumb state.
            L_return:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
