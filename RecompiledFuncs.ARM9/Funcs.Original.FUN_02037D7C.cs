/*
 * Runs one Thumb routine of the ARM9 program against a RecompContext. It saves r3–r7 and lr,
 * reserves 16 bytes of stack, calls FUN_020A532C with the caller's r0, and keeps both that
 * argument and the call's result in the scratch area. It then calls FUN_02032D04 with r0 pointing
 * at that area and r1 = 0, 1 or 2; the first result picks a 320-byte entry at 0x0219C9AC, and the
 * next two results go to FUN_02036F70. A further r1 = 1 call returning -1 sets bit 0x40 of the
 * entry word at offset 0x100; otherwise a second such call returning -2 clears it. Cycle costs
 * accumulate in Scheduler.Cycles, each call site has a resume label for re-entry after unwinding,
 * and r0 is 0 on return.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in r0 and the return address in r14; on a normal return r13 is back
        /// at its entry value and r3–r7 hold the values the prologue saved.
        /// </summary>
        public static void FUN_02037D7C(RecompContext ctx)
        {
            // 0x02037D7C: push {r3, r4, r5, r6, r7, lr}
            Recomp.NoteEntry(0x02037D7C);
            // frameTop is the entry return address with bit 0 cleared; the epilogue compares the
            // popped pc against it to tell an ordinary return from a jump elsewhere.
            var frameTop = ctx.R14 & ~1u;
            // While an unwound call chain is being resumed, the recorded address selects which
            // call site to re-enter, skipping the prologue; each address is the instruction after
            // a bl and matches that site's PushActiveCall value.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02037D86))
                    goto resume_2037D86;
                if (Recomp.TakePendingResume(0x02037D98))
                    goto resume_2037D98;
                if (Recomp.TakePendingResume(0x02037DAA))
                    goto resume_2037DAA;
                if (Recomp.TakePendingResume(0x02037DB6))
                    goto resume_2037DB6;
                if (Recomp.TakePendingResume(0x02037DC2))
                    goto resume_2037DC2;
                if (Recomp.TakePendingResume(0x02037DCA))
                    goto resume_2037DCA;
                if (Recomp.TakePendingResume(0x02037DDE))
                    goto resume_2037DDE;
                if (Recomp.TakePendingResume(0x02037DE6))
                    goto resume_2037DE6;
                if (Recomp.TakePendingResume(0x02037DFA))
                    goto resume_2037DFA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037D60, 2, true) + CPUTiming.FetchCycles(0x02037D80, 3, true);
            Recomp.NoteBlock(ctx, 0x02037D7C);

            // Pending scheduler events are serviced before the prologue writes any memory, once
            // the cycle counter reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02037D7C);
            // The push stores six words below the incoming sp, lowest register at the lowest
            // address: r3 at sp-24 up to lr at sp-4.
            uint spIn = ctx.R13;
            uint pushBase = spIn - 24;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 4, ctx.R4);
            Memory.Write32(pushBase + 8, ctx.R5);
            Memory.Write32(pushBase + 12, ctx.R6);
            Memory.Write32(pushBase + 16, ctx.R7);
            Memory.Write32(pushBase + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
            ctx.R13 = spIn - 24;
            // 0x02037D7E: sub sp, #0x10
            ctx.R13 = ctx.R13 - 0x10;
            // 0x02037D80: adds r4, r0, #0
            uint lhs0 = ctx.R0;
            // adds r4, r0, #0 copies the argument and sets flags; with rhs 0, sum < lhs is never
            // true and both XOR terms AND to 0, so C and V always end false.
            uint rhs0 = 0u;
            uint sum0 = lhs0 + rhs0;
            ctx.N = (((int)(sum0)) < 0);
            ctx.Z = (sum0 == 0);
            ctx.C = sum0 < lhs0;
            ctx.V = (((lhs0 ^ sum0) & (rhs0 ^ sum0)) & 0x80000000u) != 0;
            ctx.R4 = sum0;
            // 0x02037D82: bl 0x020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // lr gets 0x02037D87, the resume address 0x02037D86 with bit 0 set to mark a Thumb
            // return.
            ctx.R14 = 0x02037D87;
            Recomp.PushActiveCall(0x02037D86);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee started unwinding and this frame cannot resume at 0x02037D86, the
            // method returns at once, leaving r13 and the pushed words as they are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037D86))
                return;
        // r0 holds the first call's result; it goes to sp+0 and sp+8 while the argument goes to
        // sp+4 and sp+12, filling the 16-byte scratch area.
        resume_2037D86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037D80, 9, true);
            // 0x02037D86: mov r7, sp
            ctx.R7 = ctx.R13;
            // 0x02037D88: str r0, [sp, #8]
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // 0x02037D8A: str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // r0 = r7 = sp, so each FUN_02032D04 call gets the scratch area's address in r0 and a
            // small index in r1, 0 for this call.
            uint lhs1 = ctx.R7;
            uint rhs1 = 0u;
            uint sum1 = lhs1 + rhs1;
            ctx.C = sum1 < lhs1;
            ctx.V = (((lhs1 ^ sum1) & (rhs1 ^ sum1)) & 0x80000000u) != 0;
            ctx.R0 = sum1; // 0x02037D8C: adds r0, r7, #0
            // 0x02037D8E: movs r1, #0
            uint imm0 = 0u;
            ctx.N = (((int)(imm0)) < 0);
            ctx.Z = (imm0 == 0);
            ctx.R1 = imm0;
            // 0x02037D90: str r4, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            // 0x02037D92: str r4, [sp, #4]
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // 0x02037D94: bl 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037D99;
            Recomp.PushActiveCall(0x02037D98);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037D98))
                return;
        resume_2037D98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037D80, 4, true) + CPUTiming.FetchCycles(0x02037DA0, 5, true);
            // 0x02037D98: lsls r1, r0, #2
            ctx.R1 = ctx.R0 << 2; // 0x02037D9A: adds r0, r0, r1
            // r0 + r0*4 = 5*r0, then << 6 gives r0*320; for a result of 3, r5 = 0x0219C9AC + 960 =
            // 0x0219CD6C.
            ctx.R0 = ctx.R0 + ctx.R1; // 0x02037D9C: ldr r2, =0x0219C9AC
            // The literal-pool word at 0x02037E00 is charged as a load, but its value is written
            // directly as a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037E00);
            ctx.R2 = 0x0219C9ACU;
            ctx.R0 = ctx.R0 << 6; // 0x02037D9E: lsls r0, r0, #6
            ctx.R5 = ctx.R2 + ctx.R0; // 0x02037DA0: adds r5, r2, r0
            uint lhs2 = ctx.R7;
            uint rhs2 = 0u;
            uint sum2 = lhs2 + rhs2;
            ctx.C = sum2 < lhs2;
            ctx.V = (((lhs2 ^ sum2) & (rhs2 ^ sum2)) & 0x80000000u) != 0;
            ctx.R0 = sum2; // 0x02037DA2: adds r0, r7, #0
            // 0x02037DA4: movs r1, #1
            uint imm1 = 1u;
            ctx.N = (((int)(imm1)) < 0);
            ctx.Z = (imm1 == 0);
            ctx.R1 = imm1;
            // 0x02037DA6: bl 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            // Each call site follows the same pattern: lr = resume address | 1, push the resume
            // address, call, pop, and return early if unwinding cannot resume here.
            ctx.R14 = 0x02037DAB;
            Recomp.PushActiveCall(0x02037DAA);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037DAA))
                return;
        resume_2037DAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037DA0, 6, true);
            // 0x02037DAA: mov r6, r0
            ctx.R6 = ctx.R0;
            // r4 = 2 is relied on across the later calls, as callee-saved under the ARM calling
            // convention, and later yields the compare values -1 and -2 and the offset 0x100.
            uint lhs3 = ctx.R7;
            uint rhs3 = 0u;
            uint sum3 = lhs3 + rhs3;
            ctx.C = sum3 < lhs3;
            ctx.V = (((lhs3 ^ sum3) & (rhs3 ^ sum3)) & 0x80000000u) != 0;
            ctx.R0 = sum3; // 0x02037DAC: adds r0, r7, #0
            // 0x02037DAE: movs r1, #2
            ctx.R1 = 2;
            // 0x02037DB0: movs r4, #2
            uint imm2 = 2u;
            ctx.N = (((int)(imm2)) < 0);
            ctx.Z = (imm2 == 0);
            ctx.R4 = imm2;
            // 0x02037DB2: bl 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037DB7;
            Recomp.PushActiveCall(0x02037DB6);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037DB6))
                return;
        // Builds FUN_02036F70's arguments: r0 = entry + 0x44, r1 = the r1 = 1 result kept in r6,
        // r2 = the r1 = 2 result.
        resume_2037DB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037DA0, 5, true) + CPUTiming.FetchCycles(0x02037DC0, 1, true);
            // 0x02037DB6: mov r2, r0
            ctx.R2 = ctx.R0; // 0x02037DB8: mov r0, r5
            ctx.R0 = ctx.R5; // 0x02037DBA: adds r0, #0x44
            ctx.R0 = ctx.R0 + 0x44; // 0x02037DBC: adds r1, r6, #0
            uint lhs4 = ctx.R6;
            uint rhs4 = 0u;
            uint sum4 = lhs4 + rhs4;
            ctx.N = (((int)(sum4)) < 0);
            ctx.Z = (sum4 == 0);
            ctx.C = sum4 < lhs4;
            ctx.V = (((lhs4 ^ sum4) & (rhs4 ^ sum4)) & 0x80000000u) != 0;
            ctx.R1 = sum4;
            // 0x02037DBE: bl 0x02036F70
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02036F70, true);
            ctx.R14 = 0x02037DC3;
            Recomp.PushActiveCall(0x02037DC2);
            Funcs.FUN_02036F70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037DC2))
                return;
        resume_2037DC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037DC0, 4, true);
            // Another FUN_02032D04 call with r1 = 1; its result is checked against -1 below.
            uint lhs5 = ctx.R7;
            uint rhs5 = 0u;
            uint sum5 = lhs5 + rhs5;
            ctx.C = sum5 < lhs5;
            ctx.V = (((lhs5 ^ sum5) & (rhs5 ^ sum5)) & 0x80000000u) != 0;
            ctx.R0 = sum5; // 0x02037DC2: adds r0, r7, #0
            // 0x02037DC4: movs r1, #1
            uint imm3 = 1u;
            ctx.N = (((int)(imm3)) < 0);
            ctx.Z = (imm3 == 0);
            ctx.R1 = imm3;
            // 0x02037DC6: bl 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037DCB;
            Recomp.PushActiveCall(0x02037DCA);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037DCA))
                return;
        resume_2037DCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037DC0, 3, true);
            // 0x02037DCA: subs r1, r4, #3
            ctx.R1 = ctx.R4 - 3;
            // r1 = 2 - 3 = 0xFFFFFFFF, so the branch falls through only when the call returned -1;
            // the bne below reads only Z.
            uint cmpLhs0 = ctx.R0;
            uint cmpRhs0 = ctx.R1;
            uint diff0 = cmpLhs0 - cmpRhs0;
            ctx.Z = (diff0 == 0);
            // 0x02037DCC: cmp r0, r1
            if (!ctx.Z)
            {
                // 0x02037DCE: bne 0x02037DDE
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037DDE, true);
                goto resume_2037DDE;
            }
            else
            {
                // Sets bit 0x40 in the word at r5 + 0x100: r4 becomes 2 + 0xFE = 0x100 for the
                // load and r0 becomes 0x40 + 0xC0 = 0x100 for the store, so both address the same
                // word.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02037DC0, 7, true);
                // 0x02037DD0: adds r4, #0xfe
                ctx.R4 = ctx.R4 + 0xFE;
                // 0x02037DD2: ldr r1, [r5, r4]
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R4); // 0x02037DD4: movs r0, #0x40
                ctx.R0 = 0x40;
                // 0x02037DD6: orrs r1, r0
                ctx.R1 = ctx.R1 | ctx.R0; // 0x02037DD8: adds r0, #0xc0
                uint lhs6 = ctx.R0;
                uint rhs6 = 0xC0u;
                uint sum6 = lhs6 + rhs6;
                ctx.C = sum6 < lhs6;
                ctx.V = (((lhs6 ^ sum6) & (rhs6 ^ sum6)) & 0x80000000u) != 0;
                ctx.R0 = sum6;
                // 0x02037DDA: str r1, [r5, r0]
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                // 0x02037DDC: b 0x02037DFA
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037DFA, true);
                goto resume_2037DFA;
            }
        // Reached when the previous result was not -1; FUN_02032D04 is called with r1 = 1 again
        // rather than reusing the earlier result.
        resume_2037DDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037DC0, 1, true) + CPUTiming.FetchCycles(0x02037DE0, 3, true);
            uint lhs7 = ctx.R7;
            uint rhs7 = 0u;
            uint sum7 = lhs7 + rhs7;
            ctx.C = sum7 < lhs7;
            ctx.V = (((lhs7 ^ sum7) & (rhs7 ^ sum7)) & 0x80000000u) != 0;
            ctx.R0 = sum7; // 0x02037DDE: adds r0, r7, #0
            // 0x02037DE0: movs r1, #1
            uint imm4 = 1u;
            ctx.N = (((int)(imm4)) < 0);
            ctx.Z = (imm4 == 0);
            ctx.R1 = imm4;
            // 0x02037DE2: bl 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037DE7;
            Recomp.PushActiveCall(0x02037DE6);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037DE6))
                return;
        resume_2037DE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037DE0, 3, true);
            // 0x02037DE6: subs r1, r4, #4
            ctx.R1 = ctx.R4 - 4;
            // r1 = 2 - 4 = 0xFFFFFFFE, so the bit is cleared only when this call returned -2; any
            // other result goes straight to the return.
            uint cmpLhs1 = ctx.R0;
            uint cmpRhs1 = ctx.R1;
            uint diff1 = cmpLhs1 - cmpRhs1;
            ctx.Z = (diff1 == 0);
            ctx.C = cmpLhs1 >= cmpRhs1;
            ctx.V = (((cmpLhs1 ^ cmpRhs1) & (cmpLhs1 ^ diff1)) & 0x80000000u) != 0;
            // 0x02037DE8: cmp r0, r1
            if (!ctx.Z)
            {
                // 0x02037DEA: bne 0x02037DFA
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037DFA, true);
                goto resume_2037DFA;
            }
            else
            {
                // Clears bit 0x40 in the same word at r5 + 0x100; r0 for the load and r4 for the
                // store both reach 0x100 via + 0xFE.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02037DE0, 7, true);
                // 0x02037DEC: mov r0, r4
                ctx.R0 = ctx.R4; // 0x02037DEE: adds r0, #0xfe
                ctx.R0 = ctx.R0 + 0xFE; // 0x02037DF0: ldr r1, [r5, r0]
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0); // 0x02037DF2: movs r0, #0x40
                ctx.R0 = 0x40;
                // 0x02037DF4: bics r1, r0
                ctx.R1 = ctx.R1 & ~ctx.R0; // 0x02037DF6: adds r4, #0xfe
                                           // 0x02037DF8: str r1, [r5, r4]
                uint lhs8 = ctx.R4;
                uint rhs8 = 0xFEu;
                uint sum8 = lhs8 + rhs8;
                ctx.C = sum8 < lhs8;
                ctx.V = (((lhs8 ^ sum8) & (rhs8 ^ sum8)) & 0x80000000u) != 0;
                ctx.R4 = sum8;
                Memory.Write32(ctx.R5 + ctx.R4, ctx.R1);
            }
        // Join point for all three paths; r0 = 0 is the return value.
        resume_2037DFA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02037DE0, 3, true);
            // 0x02037DFA: movs r0, #0
            uint imm5 = 0u;
            ctx.N = (((int)(imm5)) < 0);
            ctx.Z = (imm5 == 0);
            ctx.R0 = imm5;
            // 0x02037DFC: add sp, #0x10
            ctx.R13 = ctx.R13 + 0x10;
            // 0x02037DFE: pop {r3, r4, r5, r6, r7, pc}
            uint popSp = ctx.R13;
            // The pop reads r3–r7 and the return address from the six slots the prologue wrote,
            // and sp moves past them, undoing both the 0x10 scratch area and the push.
            uint popBase = popSp;
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 4);
            ctx.R5 = Memory.Read32(popBase + 8);
            ctx.R6 = Memory.Read32(popBase + 12);
            ctx.R7 = Memory.Read32(popBase + 16);
            uint returnAddr = Memory.Read32(popBase + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);

            ctx.R13 = popSp + 24;
            // Branch cost is charged for the popped target, passing whether its bit 0 is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
            // A popped pc equal to the entry lr, ignoring bit 0, is an ordinary return.
            if ((returnAddr & ~1u) == frameTop)
                goto resume_entry_0;
            // Any other address is treated as a jump: the two in-function block starts go to their
            // labels, and the rest fall to the default range check.
            switch (returnAddr & ~1u)
            {
                case 0x02037DDE:
                    goto resume_2037DDE;
                case 0x02037DFA:
                    goto resume_2037DFA;
                default:
                    // The unsigned subtraction puts only 0x02037D7E..0x02037E03 below 0x86; for
                    // example 0x02037DA0 gives 0x22 and throws. Addresses below the start wrap to
                    // large values and run through IndirectJump, then TailJump with the lr saved
                    // before that jump.
                    if ((returnAddr & ~1u) - 0x02037D7E < 0x86)
                        throw Recomp.JumpError("FUN_02037D7C", 0x02037DFE, returnAddr);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddr);
                    Recomp.TailJump(ctx, savedLr, frameTop);
                    break;
            }
        // 0xFFFFFFDF clears CPSR bit 5 and the shift copies the return address's bit 0 into it, so
        // a Thumb return address leaves the T bit set.
        resume_entry_0:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnAddr & 1) << 5), 0xFF);
        }
    }
}
