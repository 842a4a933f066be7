/*
 * Saves r3–r7 and lr, reserves a 16-byte stack frame and calls FUN_020A532C with the incoming r0.
 * It then fills the frame with that call's result and the incoming r0, and calls FUN_02032D04
 * three times on the frame with selectors 1, 0 and 2. The low halfwords from the first two calls
 * go, with a word loaded from 0x0219C0D0 plus 16, to FUN_020BDC98. If that call returns non-zero,
 * the word at offset 0x28 of its result and a 1-or-0 flag go to FUN_020BEF78. Every path restores
 * the registers and returns 0 in r0, unless a pending resume or unwind enters or leaves partway
 * through.
 */
global using static RecompiledFuncs.ARM9.Funcs;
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
            public static void FUN_02036FE0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02036FE0);
                // Clearing the Thumb bit gives the plain address that the final pop is compared
                // with to detect an ordinary return to the caller.
                uint __return_addr = ctx.R14 & ~1u;
                // When a suspended run is resumed, each address maps to the label just after the
                // matching call, so execution continues after that call instead of from the start.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02036FEAU)) goto L0;
                    if (Recomp.TakePendingResume(0x02036FFEU)) goto L1;
                    if (Recomp.TakePendingResume(0x0203700CU)) goto L2;
                    if (Recomp.TakePendingResume(0x0203701CU)) goto L3;
                    if (Recomp.TakePendingResume(0x0203702AU)) goto L4;
                    if (Recomp.TakePendingResume(0x02037030U)) goto L5;
                    if (Recomp.TakePendingResume(0x02037038U)) goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036FE0u, 5, true); // push { r3, r4, r5, r6, r7, lr }
                Recomp.NoteBlock(ctx, 0x02036FE0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02036FE0);
                // Push layout: r3 at the lowest address and lr at oldSp-4, matching the pop at the
                // end, which reads the same six words in the same order.
                uint oldSp = ctx.R13;
                uint pushBase = oldSp - 24;
                Memory.Write32((pushBase), ctx.R3);
                Memory.Write32((pushBase) + 0x4, ctx.R4);
                Memory.Write32((pushBase) + 0x8, ctx.R5);
                Memory.Write32((pushBase) + 0xC, ctx.R6);
                Memory.Write32((pushBase) + 0x10, ctx.R7);
                Memory.Write32((pushBase) + 0x14, ctx.R14);
                // The six consecutive stores are charged as one sequential burst, so the saving is
                // subtracted from the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving((pushBase), 6, true);
                ctx.R13 = oldSp - 24;
                ctx.R13 = ctx.R13 - 16U; // sub r13, r13, #16
                // Copies the incoming r0 into r4 so it survives the call, because r0 is
                // overwritten by FUN_020A532C's result. The flags set here are overwritten before
                // they are read.
                uint addSrc1 = ctx.R0; // adds r4, r0, #0
                uint addImm1 = 0;
                uint addRes1 = addSrc1 + addImm1;
                ctx.N = (int)(addRes1) < 0;
                ctx.Z = addRes1 == 0;
                ctx.C = addRes1 < addSrc1;
                ctx.V = (int)((addSrc1 ^ addRes1) & (addImm1 ^ addRes1)) < 0;
                ctx.R4 = addRes1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
                // The return address is the resume address 0x02036FEA with bit 0 set, marking a
                // Thumb return. Each later call follows the same pattern.
                ctx.R14 = 0x02036FEBU;
                Recomp.PushActiveCall(0x02036FEAU);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and it cannot resume at this call site, the function
                // returns at once and lets the unwind carry on to its caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036FEAU))
                    return;
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036FE0u, 10, true);
                ctx.R6 = ctx.R13; // mov r6, r13
                // Frame contents after these stores: [sp] and [sp+8] hold FUN_020A532C's result,
                // and [sp+4] and [sp+12] hold the incoming r0. r6 keeps the frame address for all
                // three FUN_02032D04 calls.
                Memory.Write32(ctx.R13 + 8, ctx.R0); // str r0, [r13, #8]
                Memory.Write32(ctx.R13, ctx.R0); // str r0, [r13]
                uint addSrc2 = ctx.R6; // add r0, r6, #0
                uint addImm2 = 0;
                uint addRes2 = addSrc2 + addImm2;
                ctx.C = addRes2 < addSrc2;
                ctx.V = (int)((addSrc2 ^ addRes2) & (addImm2 ^ addRes2)) < 0;
                ctx.R0 = addRes2;
                ctx.R1 = 1U; // mov r1, #1
                Memory.Write32(ctx.R13 + 12, ctx.R4); // str r4, [r13, #12]
                Memory.Write32(ctx.R13 + 4, ctx.R4); // str r4, [r13, #4]
                // r4 now starts as 1. It keeps that value unless the selector-2 query later
                // returns zero.
                uint movValue1 = 1; // movs r4, #1
                ctx.N = (int)(movValue1) < 0;
                ctx.Z = movValue1 == 0;
                ctx.R4 = movValue1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x02036FFFU;
                Recomp.PushActiveCall(0x02036FFEU);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036FFEU))
                    return;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036FE0u, 1, true) + CPUTiming.FetchCycles(0x02037000u, 6, true);
                // Shifting left then right by 16 keeps only the low halfword, for example
                // 0x12345678 becomes 0x5678. That value stays in r5 and becomes r2 of the
                // FUN_020BDC98 call.
                ctx.R0 = ctx.R0 << 16; // lsl r0, r0, #16
                ctx.R5 = ctx.R0 >> 16; // lsr r5, r0, #16
                uint addSrc3 = ctx.R6; // add r0, r6, #0
                uint addImm3 = 0;
                uint addRes3 = addSrc3 + addImm3;
                ctx.C = addRes3 < addSrc3;
                ctx.V = (int)((addSrc3 ^ addRes3) & (addImm3 ^ addRes3)) < 0;
                ctx.R0 = addRes3;
                ctx.R1 = 0U; // mov r1, #0
                // r7 is set to zero here so that it can later replace the r4 flag.
                uint movValue2 = 0; // movs r7, #0
                ctx.N = (int)(movValue2) < 0;
                ctx.Z = movValue2 == 0;
                ctx.R7 = movValue2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x0203700DU;
                Recomp.PushActiveCall(0x0203700CU);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203700CU))
                    return;
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02037000u, 8, true);
                ctx.R0 = ctx.R0 << 16; // lsl r0, r0, #16
                ctx.R1 = ctx.R0 >> 16; // lsr r1, r0, #16
                // Charges one literal-pool read. The word stored at 0x0219C0D0 is then loaded, and
                // 16 is added to it to form r0 for FUN_020BDC98.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037040u);
                ctx.R0 = 0x0219C0D0U; // ldr r0, =0x0219C0D0
                ctx.R2 = ctx.R5; // mov r2, r5
                ctx.R0 = Loads.Word(ctx.R0); // ldr r0, [r0]
                uint addSrc4 = ctx.R0; // adds r0, r0, #16
                uint addImm4 = 16;
                uint addRes4 = addSrc4 + addImm4;
                ctx.N = (int)(addRes4) < 0;
                ctx.Z = addRes4 == 0;
                ctx.C = addRes4 < addSrc4;
                ctx.V = (int)((addSrc4 ^ addRes4) & (addImm4 ^ addRes4)) < 0;
                ctx.R0 = addRes4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98u, true);
                ctx.R14 = 0x0203701DU;
                Recomp.PushActiveCall(0x0203701CU);
                Funcs.FUN_020BDC98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203701CU))
                    return;
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02037000u, 2, true);
                uint cmpSrc = ctx.R0; // cmp r0, #0
                uint cmpImm = 0;
                uint cmpRes = cmpSrc - cmpImm;
                ctx.Z = cmpRes == 0;
                ctx.C = cmpSrc >= cmpImm;
                ctx.V = (int)((cmpSrc ^ cmpImm) & (cmpSrc ^ cmpRes)) < 0;
                // A zero result skips both the field read and the FUN_020BEF78 call, and goes
                // straight to the epilogue.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02037038u, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02037020u, 5, true);
                // Reads the word at offset 0x28 of the non-zero result into r5. It becomes r0 of
                // FUN_020BEF78.
                ctx.R5 = Loads.Word(ctx.R0 + 40); // ldr r5, [r0, #0x28]
                uint addSrc5 = ctx.R6; // add r0, r6, #0
                uint addImm5 = 0;
                uint addRes5 = addSrc5 + addImm5;
                ctx.C = addRes5 < addSrc5;
                ctx.V = (int)((addSrc5 ^ addRes5) & (addImm5 ^ addRes5)) < 0;
                ctx.R0 = addRes5;
                uint movValue3 = 2; // movs r1, #2
                ctx.N = (int)(movValue3) < 0;
                ctx.Z = movValue3 == 0;
                ctx.R1 = movValue3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x0203702BU;
                Recomp.PushActiveCall(0x0203702AU);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203702AU))
                    return;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02037020u, 2, true);
                uint testValue = ctx.R0; // cmp r0, #0
                ctx.Z = testValue == 0;
                // Chooses the second argument for FUN_020BEF78. A non-zero result from the
                // selector-2 query leaves r4 at 1, and a zero result replaces it with r7, which is
                // 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02037030u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02037020u, 1, true);
                    ctx.R4 = ctx.R7; // mov r4, r7
                }
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02037020u, 4, true);
                ctx.R0 = ctx.R5; // mov r0, r5
                uint addSrc6 = ctx.R4; // adds r1, r4, #0
                uint addImm6 = 0;
                uint addRes6 = addSrc6 + addImm6;
                ctx.N = (int)(addRes6) < 0;
                ctx.Z = addRes6 == 0;
                ctx.C = addRes6 < addSrc6;
                ctx.V = (int)((addSrc6 ^ addRes6) & (addImm6 ^ addRes6)) < 0;
                ctx.R1 = addRes6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEF78u, true);
                ctx.R14 = 0x02037039U;
                Recomp.PushActiveCall(0x02037038U);
                Funcs.FUN_020BEF78(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037038U))
                    return;
            L6:
                uint popBase, curPC, target;
                do
                {
                    // The extra cycle on top of the fetch cost is added for the pop.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02037020u, 3, true);
                    uint movValue4 = 0; // movs r0, #0
                    ctx.N = (int)(movValue4) < 0;
                    ctx.Z = movValue4 == 0;
                    ctx.R0 = movValue4;
                    // Releases the 16-byte frame first, so that r13 points at the words stored by
                    // the push.
                    ctx.R13 = ctx.R13 + 16U; // add r13, r13, #16
                    popBase = ctx.R13; // pop { r3, r4, r5, r6, r7, pc }
                    ctx.R3 = Memory.Read32(popBase);
                    ctx.R4 = Memory.Read32(popBase + 4);
                    ctx.R5 = Memory.Read32(popBase + 8);
                    ctx.R6 = Memory.Read32(popBase + 12);
                    ctx.R7 = Memory.Read32(popBase + 16);
                    // The sixth popped word is the saved lr and becomes the branch target. Its bit
                    // 0 decides the Thumb state applied on return.
                    curPC = Memory.Read32(popBase + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                    ctx.R13 = popBase + 24U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(curPC, (curPC & 1) != 0);
                    // The loop ends normally when the popped address equals the caller's return
                    // address.
                    if ((curPC & ~1u) == __return_addr) goto ret_0x2036FE0;
                    target = curPC & ~1u;
                    // A popped address inside this function re-enters it: 0x02037030 goes to L5,
                    // and 0x02037038 repeats this epilogue.
                    if (target == 0x02037030U) goto L5;
                }
                while (target == 0x02037038U);
                // The unsigned subtraction wraps for any address below 0x02036FE2, so one compare
                // accepts only 0x02036FE2 up to 0x02037043. Any other address inside this function
                // has no label and raises a jump error.
                if ((curPC & ~1u) - 0x02036FE2u < 0x62u)
                    throw Recomp.JumpError("FUN_02036FE0", 0x0203703Cu, curPC);
                // Any address outside the function becomes an indirect jump, followed by a tail
                // jump back toward the original return address using the lr saved here.
                uint __saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, curPC);
                Recomp.TailJump(ctx, __saved_lr, __return_addr);
            // Copies bit 0 of the popped PC into CPSR bit 5, the Thumb state bit, so the caller
            // resumes in the instruction set the address asks for.
            ret_0x2036FE0:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((curPC & 1u) << 5), 0xFF);
            } // end of FUN_02036FE0
        } // end of class Original
    } // end of class funcs
} // end of namespace RecompiledFuncs
