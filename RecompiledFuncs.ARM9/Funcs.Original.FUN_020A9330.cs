/*
 * Releases the parts of the object passed in R0 and returns the same pointer in R0. It first
 * writes a fixed value into the object's first word. If the word at offset 0x20 is non-null, it
 * decrements the counter at offset 4 of that target, and it clears offset 0x20 afterwards. When
 * the counter reaches zero, it first calls the function at offset 8 of the table that the target's
 * first word points to. Unless bit 31 of the word at offset 4 is set, it calls FUN_020ABB38. It
 * then calls FUN_020A414C on the fields at 0x24 and 0x18 and FUN_020A8E5C on the object. R4 holds
 * the object across all calls, and each call site doubles as a resume point.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// ARM function <c>FUN_020A9330</c> at 0x020A9330 (size 0x60).<br/>
    /// Range: 0x020A9330 – 0x020A9390.
    /// </summary>
    public static partial class Original
    {
        public static void FUN_020A9330(LibRecomp.RecompContext ctx)
        {
            NoteEntry(34247472U);
            // Caller's return address without the Thumb bit, compared later against the popped LR
            // to tell a normal return from a jump.
            uint return_address_thumb = (ctx.R14 & ~1U);
            // A pending resume re-enters at one of six blocks, each a branch target or the point
            // after a call, so R4 must already hold the object.
            if (HasPendingResume)
            {
                if (TakePendingResume(34247506U))
                {
                    goto L_0x020a9352_H;
                }
                if (TakePendingResume(34247510U))
                {
                    goto L_0x020a9356_H;
                }
                if (TakePendingResume(34247530U))
                {
                    goto L_0x020a9370_H;
                }
                if (TakePendingResume(34247538U))
                {
                    goto L_0x020a937a_H;
                }
                if (TakePendingResume(34247546U))
                {
                    goto L_0x020a9384_H;
                }
                if (TakePendingResume(34247552U))
                {
                    goto L_0x020a938c_H;
                }
            }
            // Charges the entry block's fetch cost and services due scheduler events before
            // emulated state is touched.
            Cycles += FetchCycles(34247456U, 7, true);
            NoteBlock(ctx, 34247472U);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 34247472U);
            }
            // 0x020a9330: stmdb sp!, {r4, lr}
            // 0x020a9334: mov r4, r0
            uint temp_lr_H = ctx.R13;
            // Pushes R4 then LR to SP-8 and SP-4. R4 then keeps the object for the rest of the
            // function, because R0 is reused for arguments and results.
            uint var_8_H = temp_lr_H - 8;
            Write32(var_8_H, ctx.R4);
            Write32(var_8_H + 4, ctx.R14);
            Cycles -= SequentialSaving(var_8_H, 2, true);
            ctx.R13 = temp_lr_H - 8;
            ctx.R4 = ctx.R0;
            // 0x020a9338: ldr r1, [r0, #0x20]
            Cycles += ReadWordCycles(34247556U);
            // 0x020a933c: ldr r0, =0x2109eb4
            ctx.R0 = 34643636U;
            // The constant goes into the object's first word before offset 0x20 is tested, so it
            // is written on every path.
            ctx.R1 = Word(ctx.R4 + 32U);
            // 0x020a9344: str r0, [r4]
            Write32(ctx.R4, ctx.R0);
            // 0x020a9340: cmp r1, #0
            uint oper1 = ctx.R1;
            // Only Z is set because the following beq reads nothing else.
            ctx.Z = (oper1 == 0);
            // 0x020a9348: beq L_0x020a9356
            if (ctx.Z)
            {
                Cycles += JumpCycles(34247510U, true);
                goto L_0x020a9356_H;
            }
            // Non-null target: its 32-bit counter at offset 4 is decremented, written back and
            // reloaded for the test. For example, 1 becomes 0 and takes the call, while 3 becomes
            // 2 and skips it.
            Cycles += FetchCycles(34247456U, 1, true) + FetchCycles(34247488U, 6, true);
            // 0x020a934c: ldr r0, [r1, #4]
            ctx.R0 = Word(ctx.R1 + 4U);
            // 0x020a9350: sub r0, r0, #1
            ctx.R0 = ctx.R0 - 1;
            // 0x020a9354: str r0, [r1, #4]
            Write32(ctx.R1 + 4U, ctx.R0);
            // 0x020a9358: ldr r0, [r4, #0x20]
            ctx.R0 = Word(ctx.R4 + 32U);
            // 0x020a935c: ldr r1, [r0, #4]
            ctx.R1 = Word(ctx.R0 + 4U);
            // 0x020a9360: cmp r1, #0
            uint oper1_1 = ctx.R1;
            uint oper2_1 = 0;
            uint res_1 = oper1_1 - oper2_1;
            ctx.N = (int)res_1 < 0;
            ctx.Z = (res_1 == 0);
            ctx.C = (oper1_1 >= oper2_1);
            ctx.V = (int)((oper1_1 ^ oper2_1) & (oper1_1 ^ res_1)) < 0;
            // 0x020a9364: bne L_0x020a9352
            if (!ctx.Z)
            {
                // Counter still non-zero, so the target is left alone and only this object's
                // reference is cleared.
                Cycles += JumpCycles(34247506U, true);
            }
            else
            {
                // Counter reached zero. R0 still holds the target, and the callee address is the
                // word at offset 8 of the table whose address is the target's first word.
                Cycles += FetchCycles(34247488U, 3, true);
                // 0x020a9368: ldr r1, [r0]
                ctx.R1 = Word(ctx.R0);
                // 0x020a936c: ldr r1, [r1, #8]
                ctx.R1 = Word(ctx.R1 + 8U);
                // 0x020a9370: mov lr, pc
                ctx.R14 = 34247507U;
                uint var_604_H = ctx.R1;
                // 0x020a9374: bx r1
                Cycles += JumpCycles(var_604_H, ((var_604_H & 1) != 0));
                ctx.R14 = 34247507U;
                // The callee is resolved at run time from its address through LookupFunc. R14
                // carries the resume address with bit 0 set.
                LookupFunc(var_604_H).Invoke(ctx);
                // After an unwinding callee, execution continues here only if this site is the
                // resume target. Otherwise the function returns at once so the unwind proceeds
                // outward.
                if (IsUnwinding && !TryResumeAt(34247506U))
                {
                    return;
                }
            }
        // Clears the reference at offset 0x20; this block is reached after the counter handling or
        // directly on resume.
        L_0x020a9352_H:
            Cycles += FetchCycles(34247488U, 2, true);
            // 0x020a9378: mov r0, #0
            ctx.R0 = 0;
            // 0x020a937c: str r0, [r4, #0x20]
            Write32(ctx.R4 + 32U, ctx.R0);
        L_0x020a9356_H:
            Cycles += FetchCycles(34247488U, 5, true);
            // 0x020a9380: ldr r1, [r4, #4]
            ctx.R0 = 2;
            // R0 = 2 << 30 = 0x80000000, so the tst checks only bit 31 of the word at offset 4.
            ctx.R1 = Word(ctx.R4 + 4U);
            // 0x020a9384: mov r0, r0, lsl #30
            ctx.R0 = ctx.R0 << 30;
            // 0x020a9388: tst r0, r1
            uint res = ctx.R0 & ctx.R1;
            ctx.Z = (res == 0);
            // 0x020a938c: bne L_0x020a9370
            if (!ctx.Z)
            {
                // Bit 31 is set, so the FUN_020ABB38 call is skipped.
                Cycles += JumpCycles(34247530U, true);
            }
            else
            {
                // Arguments for FUN_020ABB38: R0 is the word at offset 0x14 plus 0x44, and R1 is
                // the object.
                Cycles += FetchCycles(34247520U, 5, true);
                // 0x020a9390: ldr r0, [r4, #0x14]
                ctx.R0 = Word(ctx.R4 + 20U);
                // 0x020a9394: mov r1, r4
                ctx.R1 = ctx.R4;
                // 0x020a9398: add r0, r0, #0x44
                uint oper1_2 = ctx.R0;
                uint oper2_2 = 68;
                // The flag-setting add sets C only on unsigned wraparound. For example, 0xFFFFFFF0
                // + 0x44 = 0x34 with C set and V clear.
                uint res_2 = oper1_2 + oper2_2;
                ctx.N = (int)res_2 < 0;
                ctx.Z = (res_2 == 0);
                ctx.C = (res_2 < oper1_2);
                ctx.V = (int)((oper1_2 ^ res_2) & (oper2_2 ^ res_2)) < 0;
                ctx.R0 = res_2;
                // 0x020a939c: bl FUN_020abb38
                Cycles += JumpCycles(34257720U, true);
                ctx.R14 = 34247531U;
                // PushActiveCall and PopActiveCall bracket the direct call with this site's resume
                // address, the same value TryResumeAt checks afterwards.
                PushActiveCall(34247530U);
                Funcs.FUN_020ABB38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34247530U))
                {
                    return;
                }
            }
        L_0x020a9370_H:
            Cycles += FetchCycles(34247520U, 4, true);
            // R0 = object + 0x24 for the first FUN_020A414C call.
            ctx.R0 = ctx.R4;
            uint oper1_3 = ctx.R0;
            uint oper2_3 = 36;
            uint res_3 = oper1_3 + oper2_3;
            ctx.N = (int)res_3 < 0;
            ctx.Z = (res_3 == 0);
            ctx.C = (res_3 < oper1_3);
            ctx.V = (int)((oper1_3 ^ res_3) & (oper2_3 ^ res_3)) < 0;
            ctx.R0 = res_3;
            // 0x020a93a4: bl FUN_020a414c
            Cycles += JumpCycles(34226508U, true);
            ctx.R14 = 34247539U;
            PushActiveCall(34247538U);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34247538U))
            {
                return;
            }
        L_0x020a937a_H:
            Cycles += FetchCycles(34247520U, 4, true);
            // Second FUN_020A414C call, on the field at offset 0x18. R0 is rebuilt from R4 because
            // the previous callee's R0 is not kept.
            ctx.R0 = ctx.R4;
            uint oper1_4 = ctx.R0;
            uint oper2_4 = 24;
            uint res_4 = oper1_4 + oper2_4;
            ctx.N = (int)res_4 < 0;
            ctx.Z = (res_4 == 0);
            ctx.C = (res_4 < oper1_4);
            ctx.V = (int)((oper1_4 ^ res_4) & (oper2_4 ^ res_4)) < 0;
            ctx.R0 = res_4;
            // bl FUN_020a414c
            Cycles += JumpCycles(34226508U, true);
            ctx.R14 = 34247547U;
            PushActiveCall(34247546U);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34247546U))
            {
                return;
            }
        L_0x020a9384_H:
            Cycles += FetchCycles(34247520U, 3, true);
            // 0x020a93a8: mov r0, r4
            uint oper1_5 = ctx.R4;
            uint oper2_5 = 0;
            uint res_5 = oper1_5 + oper2_5;
            ctx.N = (int)res_5 < 0;
            ctx.Z = (res_5 == 0);
            ctx.C = (res_5 < oper1_5);
            ctx.V = (int)((oper1_5 ^ res_5) & (oper2_5 ^ res_5)) < 0;
            ctx.R0 = res_5;
            // FUN_020A8E5C is called with the object itself in R0.
            Cycles += JumpCycles(34246236U, true);
            ctx.R14 = 34247553U;
            PushActiveCall(34247552U);
            Funcs.FUN_020A8E5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34247552U))
            {
                return;
            }
        // Final block: the object pointer is returned in R0 through a flag-setting move that
        // always leaves C and V false.
        L_0x020a938c_H:
            Cycles += 1 + FetchCycles(34247552U, 2, true);
            // mov r0, r4
            uint oper1_6 = ctx.R4;
            uint oper2_6 = 0;
            uint res_6 = oper1_6 + oper2_6;
            ctx.N = (int)res_6 < 0;
            ctx.Z = (res_6 == 0);
            ctx.C = (res_6 < oper1_6);
            ctx.V = (int)((oper1_6 ^ res_6) & (oper2_6 ^ res_6)) < 0;
            ctx.R0 = res_6;
            // ldmia sp!, {r4, lr}
            uint var_8_1_H = ctx.R13;
            uint temp_sp_1_H = var_8_1_H;
            // Restores R4 for the caller and reads the saved LR from SP+4 into a local, then drops
            // the 8-byte frame.
            ctx.R4 = Read32(temp_sp_1_H);
            uint temp_lr_1 = Read32(temp_sp_1_H + 4U);
            Cycles -= SequentialSaving(temp_sp_1_H, 2, false);
            ctx.R13 = var_8_1_H + 8;
            // bx lr
            Cycles += JumpCycles(temp_lr_1, ((temp_lr_1 & 1) != 0));
            // When the popped address is not the caller's, three in-function labels act as jump
            // targets. Other addresses inside this function's range throw JumpError, and outside
            // targets go through IndirectJump and TailJump.
            if ((temp_lr_1 & ~1U) != return_address_thumb)
            {
                switch (temp_lr_1 & ~1U)
                {
                    case 34247506:
                        goto L_0x020a9352_H;
                    case 34247510:
                        goto L_0x020a9356_H;
                    case 34247530:
                        goto L_0x020a9370_H;
                }
                if ((temp_lr_1 & 4294967294U) >= 34247474 && (temp_lr_1 & 4294967294U) < 34247560)
                {
                    throw JumpError("FUN_020A9330", 34247554U, temp_lr_1);
                }
                uint temp_r14_1 = ctx.R14;
                IndirectJump(ctx, temp_lr_1);
                TailJump(ctx, temp_r14_1, return_address_thumb);
            }
            // CPSR bit 5, the Thumb state bit, is cleared and then set from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((temp_lr_1 & 1U) << 5), 0xFF);
        }
    }
}
