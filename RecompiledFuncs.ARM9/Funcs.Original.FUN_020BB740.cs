using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Walks the structure at r0 as [+0x20] rows of [+0x1C] entries each. For each entry it
        /// passes the pointer at [+0x14], a stack buffer and 0x40 to FUN_01FF9A60, then tests the
        /// buffer with FUN_020B6C88. On a zero result it calls FUN_020B6CA8 and rewrites bits 12 to
        /// 15 of the current halfword. After all rows it calls FUN_020BB854 if [+0x8] is nonzero,
        /// and it always returns 1.
        /// </summary>
        public static void FUN_020BB740(RecompContext ctx)
        {
            NoteEntry(0x020BB740);
            uint returnAddr = ctx.R14 & ~1u;
            // Each listed address is either the return point of a call or a loop label that a
            // resumed call continues from.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020BB748)) goto L_020BB748;
                if (TakePendingResume(0x020BB758)) goto L_020BB758;
                if (TakePendingResume(0x020BB762)) goto resume_020BB762;
                if (TakePendingResume(0x020BB768)) goto resume_020BB768;
                if (TakePendingResume(0x020BB774)) goto resume_020BB774;
                if (TakePendingResume(0x020BB784)) goto L_020BB784;
                if (TakePendingResume(0x020BB792)) goto L_020BB792;
                if (TakePendingResume(0x020BB7AC)) goto L_020BB7AC;
                if (TakePendingResume(0x020BB7BC)) goto L_020BB7BC;
            }
            Cycles += FetchCycles(0x020BB740, 4, true);
            NoteBlock(ctx, 0x020BB740);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x020BB740);
            uint oldSp = ctx.R13;
            // push {r4, r5, r6, r7, r14}
            uint pushAddr = oldSp - 0x14;
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32(pushAddr + 0x4, ctx.R5);
            Memory.Write32(pushAddr + 0x8, ctx.R6);
            Memory.Write32(pushAddr + 0xC, ctx.R7);
            Memory.Write32(pushAddr + 0x10, ctx.R14);
            Cycles -= SequentialSaving(pushAddr, 5, true);
            ctx.R13 = oldSp - 0x14;
            // sub sp, sp, #0x44
            ctx.R13 = ctx.R13 - 0x44;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // The row count is tested before the first row, so a zero at [+0x20] goes straight to
            // the tail.
            Cycles += JumpCycles(0x020BB7AC, true); // b L_020BB7AC
            goto L_020BB7AC;
            L_020BB748:
            Cycles += FetchCycles(0x020BB740, 8, true);
            NoteBlock(ctx, 0x020BB748);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x020BB748);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // str r0, [r13, #0x0]
            Memory.Write32(ctx.R13, ctx.R0);
            // add r0, r0, #0x14
            uint cursorBase = ctx.R0;
            uint cursorOffset = 0x14;
            // r0 becomes the address of field +0x14. It is kept at [sp] so each entry can advance
            // that field in memory.
            ctx.R0 = cursorBase + cursorOffset;
            // ldr r7, [r5, #0x10]
            ctx.R7 = Loads.Word((ctx.R5 + 0x10));
            // ldr r4, [r5, #0xc]
            ctx.R4 = Loads.Word((ctx.R5 + 0xC));
            // ldr r6, [r5, #0x1c]
            ctx.R6 = Loads.Word((ctx.R5 + 0x1C));
            // str r0, [r13, #0x0]
            Memory.Write32(ctx.R13, ctx.R0);
            // The entry count is tested first, so a row with zero entries only gets the row
            // advance.
            Cycles += JumpCycles(0x020BB792, true); // b L_020BB792
            goto L_020BB792;
            L_020BB758:
            Cycles += FetchCycles(0x020BB740, 4, true) + FetchCycles(0x020BB760, 1, true);
            // Events are checked once per entry, so the scheduler still runs during a long row.
            NoteBlock(ctx, 0x020BB758);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x020BB758);
            // ldr r0, [r5, #0x14]
            ctx.R0 = Loads.Word((ctx.R5 + 0x14));
            // add r1, r13, #0x4
            uint bufferBase = ctx.R13;
            uint bufferOffset = 0x4;
            ctx.R1 = bufferBase + bufferOffset;
            // mov r2, #0x40
            uint copySize = 0x40;
            ctx.N = (int)(copySize) < 0;
            ctx.Z = copySize == 0;
            ctx.R2 = copySize;
            Cycles += 2;
            // bl FUN_01ff9a60
            ctx.R14 = 0x020BB763;
            PushActiveCall(0x020BB762);
            Funcs.FUN_01FF9A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BB762))
                return;
            resume_020BB762:
            Cycles += FetchCycles(0x020BB760, 3, true);
            // add r0, r13, #0x4
            uint argBase = ctx.R13;
            uint argOffset = 0x4;
            ctx.R0 = argBase + argOffset;
            // bl FUN_020b6c88
            Cycles += JumpCycles(0x020B6C88, true);
            ctx.R14 = 0x020BB769;
            PushActiveCall(0x020BB768);
            Funcs.FUN_020B6C88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BB768))
                return;
            resume_020BB768:
            Cycles += FetchCycles(0x020BB760, 2, true);
            // cmp r0, #0x0
            uint callResult = ctx.R0;
            ctx.Z = callResult == 0;
            // bne L_020BB784
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020BB784, true);
                goto L_020BB784;
            }
            Cycles += FetchCycles(0x020BB760, 4, true);
            // mov r0, r13
            ctx.R0 = ctx.R13;
            // add r0, r0, #0x4
            uint bufBase = ctx.R0;
            uint bufOffset = 0x4;
            ctx.R0 = bufBase + bufOffset;
            // add r1, r7, #0x0
            uint srcValue = ctx.R7;
            uint srcImm = 0x0;
            uint srcResult = srcValue + srcImm;
            ctx.N = (int)(srcResult) < 0;
            ctx.Z = srcResult == 0;
            ctx.C = srcResult < srcValue;
            ctx.V = (int)((srcValue ^ srcResult) & (srcImm ^ srcResult)) < 0;
            ctx.R1 = srcResult;
            // bl FUN_020b6ca8
            Cycles += JumpCycles(0x020B6CA8, true);
            ctx.R14 = 0x020BB775;
            PushActiveCall(0x020BB774);
            Funcs.FUN_020B6CA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BB774))
                return;
            resume_020BB774:
            Cycles += FetchCycles(0x020BB760, 6, true) + FetchCycles(0x020BB780, 2, true);
            // ldrh r1, [r4, #0x0]
            ctx.R1 = Loads.Halfword(ctx.R4);
            Cycles += ReadWordCycles(0x020BB7C4);
            // ldr r0, = 0xffff0fff
            ctx.R0 = 0xFFFF0FFF;
            // and r0, r1
            ctx.R0 = ctx.R0 & ctx.R1;
            // ldrh r1, [r5, #0x18]
            ctx.R1 = Loads.Halfword((ctx.R5 + 0x18));
            // lsl r1, r1, #0x1c
            ctx.R1 = ctx.R1 << 28;
            // lsr r1, r1, #0x10
            ctx.R1 = ctx.R1 >> 16;
            // orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // strh r0, [r4, #0x0]
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            L_020BB784:
            Cycles += FetchCycles(0x020BB780, 7, true);
            // ldr r0, [r13, #0x0]
            ctx.R0 = Loads.Word(ctx.R13);
            // add r7, r7, #0x40
            uint srcPtr = ctx.R7;
            uint srcStep = 0x40;
            ctx.R7 = srcPtr + srcStep;
            // ldr r1, [r0, #0x0]
            ctx.R1 = Loads.Word(ctx.R0);
            // add r4, r4, #0x2
            uint dstPtr = ctx.R4;
            uint dstStep = 0x2;
            ctx.R4 = dstPtr + dstStep;
            // add r1, r1, #0x40
            uint cursorValue = ctx.R1;
            uint cursorStep = 0x40;
            ctx.R1 = cursorValue + cursorStep;
            // str r1, [r0, #0x0]
            Memory.Write32(ctx.R0, ctx.R1);
            // sub r6, r6, #0x1
            uint remaining = ctx.R6;
            uint remainingStep = 0x1;
            ctx.R6 = remaining - remainingStep;
            L_020BB792:
            Cycles += FetchCycles(0x020BB780, 2, true);
            // cmp r6, #0x0
            uint countLhs = ctx.R6;
            uint countRhs = 0x0;
            uint countResult = countLhs - countRhs;
            ctx.Z = countResult == 0;
            ctx.C = countLhs >= countRhs;
            ctx.V = (int)((countLhs ^ countRhs) & (countLhs ^ countResult)) < 0;
            // bne L_020BB758
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020BB758, true);
                goto L_020BB758;
            }
            Cycles += FetchCycles(0x020BB780, 5, true) + FetchCycles(0x020BB7A0, 6, true);
            // mov r0, #0x2
            ctx.R0 = 0x2;
            // ldr r1, [r5, #0x10]
            ctx.R1 = Loads.Word((ctx.R5 + 0x10));
            // lsl r0, r0, #0xa
            ctx.R0 = ctx.R0 << 10;
            // add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // str r0, [r5, #0x10]
            Memory.Write32((ctx.R5 + 0x10), ctx.R0);
            // ldr r0, [r5, #0xc]
            ctx.R0 = Loads.Word((ctx.R5 + 0xC));
            // add r0, r0, #0x40
            uint rowPtr = ctx.R0;
            uint rowStep = 0x40;
            ctx.R0 = rowPtr + rowStep;
            // str r0, [r5, #0xc]
            Memory.Write32((ctx.R5 + 0xC), ctx.R0);
            // ldr r0, [r5, #0x20]
            ctx.R0 = Loads.Word((ctx.R5 + 0x20));
            // sub r0, r0, #0x1
            uint rowsLeft = ctx.R0;
            uint rowsStep = 0x1;
            ctx.R0 = rowsLeft - rowsStep;
            // str r0, [r5, #0x20]
            Memory.Write32((ctx.R5 + 0x20), ctx.R0);
            L_020BB7AC:
            Cycles += FetchCycles(0x020BB7A0, 3, true);
            // ldr r0, [r5, #0x20]
            ctx.R0 = Loads.Word((ctx.R5 + 0x20));
            // cmp r0, #0x0
            uint rowCount = ctx.R0;
            ctx.Z = rowCount == 0;
            // bne L_020BB748
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020BB748, true);
                goto L_020BB748;
            }
            Cycles += FetchCycles(0x020BB7A0, 3, true);
            // ldr r0, [r5, #0x8]
            ctx.R0 = Loads.Word((ctx.R5 + 0x8));
            // cmp r0, #0x0
            uint flagLhs = ctx.R0;
            uint flagRhs = 0x0;
            uint flagResult = flagLhs - flagRhs;
            ctx.N = (int)(flagResult) < 0;
            ctx.Z = flagResult == 0;
            ctx.C = flagLhs >= flagRhs;
            ctx.V = (int)((flagLhs ^ flagRhs) & (flagLhs ^ flagResult)) < 0;
            // beq L_020BB7BC
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020BB7BC, true);
                goto L_020BB7BC;
            }
            Cycles += FetchCycles(0x020BB7A0, 2, true);
            // bl FUN_020bb854
            Cycles += JumpCycles(0x020BB854, true);
            ctx.R14 = 0x020BB7BD;
            PushActiveCall(0x020BB7BC);
            Funcs.FUN_020BB854(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020BB7BC))
                return;
            // This label is both the branch target and the return point of FUN_020BB854, so a
            // resume lands here directly.
            L_020BB7BC:
            Cycles += 1 + FetchCycles(0x020BB7A0, 2, true) + FetchCycles(0x020BB7C0, 1, true);
            // mov r0, #0x1
            uint one = 0x1;
            ctx.N = (int)(one) < 0;
            ctx.Z = one == 0;
            ctx.R0 = one;
            // add r13, r13, #0x44
            ctx.R13 = ctx.R13 + 0x44;
            // pop {r4, r5, r6, r7, pc}
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R5 = Memory.Read32(popAddr + 0x4);
            ctx.R6 = Memory.Read32(popAddr + 0x8);
            ctx.R7 = Memory.Read32(popAddr + 0xC);
            uint popPc = Memory.Read32(popAddr + 0x10);
            Cycles -= SequentialSaving(popAddr, 5, false);
            ctx.R13 = popSp + 0x14;
            Cycles += JumpCycles(popPc, popPc % 2 != 0);
            // If the popped PC is not the caller's address, the routine's own labels are followed.
            // Other addresses from 0x020BB742 to 0x020BB7C7 are rejected, and anything else runs
            // as an indirect jump followed by a return to the caller.
            if ((popPc & ~1u) != returnAddr)
            {
                if ((popPc & ~1u) == 0x020BB748)
                {
                    goto L_020BB748;
                }
                if ((popPc & ~1u) == 0x020BB758)
                {
                    goto L_020BB758;
                }
                if ((popPc & ~1u) == 0x020BB784)
                {
                    goto L_020BB784;
                }
                if ((popPc & ~1u) == 0x020BB792)
                {
                    goto L_020BB792;
                }
                if ((popPc & ~1u) == 0x020BB7AC)
                {
                    goto L_020BB7AC;
                }
                if ((popPc & ~1u) == 0x020BB7BC)
                {
                    goto L_020BB7BC;
                }
                if ((popPc & ~1u) >= 0x020BB742 && (popPc & ~1u) < 0x020BB7C8)
                {
                    throw JumpError("FUN_020BB740", 0x020BB7C0, popPc);
                }
                uint savedLr = ctx.R14;
                IndirectJump(ctx, popPc);
                TailJump(ctx, savedLr, returnAddr);
            }
            // T bit from bit 0 of the return address.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | (popPc & 1u) << 5), 0xFF);
        }
    }
}
