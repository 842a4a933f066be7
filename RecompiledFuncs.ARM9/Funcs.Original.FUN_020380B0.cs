/*
 * Runs a routine on the shared RecompContext registers and guest memory. It saves R3, R4, R5 and
 * R14, reserves a 32-byte frame, and makes a chain of calls whose results choose one of three ways
 * to finish before the exit at L15 sets R0 to 0. The first two calls fill a record at SP+4, a
 * looked-up pointer is tested for zero, and three of its words are copied to SP+20 for later
 * calls. The word read back from SP+4 then selects one of three routes: an indirect call through a
 * loaded pointer, a single FUN_02032954 call with a flag, or a longer sequence wrapped in
 * FUN_020281F0 and FUN_02034EB0 calls. Every direct call is wrapped in PushActiveCall and
 * PopActiveCall and followed by an unwind check whose key matches one in the resume block at the
 * top, so an unwound call can later re-enter just after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all inputs and outputs through ctx registers and guest memory; the incoming R0 is
        /// kept in R5 and later stored at SP+8 and SP+16.
        /// </summary>
        public static void FUN_020380B0(RecompContext ctx)
        {
            Recomp.NoteEntry(33783984U);
            // varAS is the caller's return target with bit 0 cleared; the exit compares the popped
            // return value against it to choose between an ordinary return and an internal or
            // indirect jump.
            uint varAS = ctx.R14 & 4294967294U;
            // When a resume is pending, the key taken picks the label just after the matching
            // call; each key equals the one passed to TryResumeAt after that call, e.g. 33783994U
            // resumes at L0 after FUN_020A532C. If no key matches, execution falls through to a
            // fresh start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33783994U)) goto L0;
                if (Recomp.TakePendingResume(33784012U)) goto L1;
                if (Recomp.TakePendingResume(33784028U)) goto L2;
                if (Recomp.TakePendingResume(33784060U)) goto L3;
                if (Recomp.TakePendingResume(33784064U)) goto L4;
                if (Recomp.TakePendingResume(33784066U)) goto L5;
                if (Recomp.TakePendingResume(33784080U)) goto L6;
                if (Recomp.TakePendingResume(33784082U)) goto L7;
                if (Recomp.TakePendingResume(33784102U)) goto L8;
                if (Recomp.TakePendingResume(33784114U)) goto L9;
                if (Recomp.TakePendingResume(33784116U)) goto L10;
                if (Recomp.TakePendingResume(33784122U)) goto L11;
                if (Recomp.TakePendingResume(33784128U)) goto L12;
                if (Recomp.TakePendingResume(33784142U)) goto L13;
                if (Recomp.TakePendingResume(33784148U)) goto L14;
                if (Recomp.TakePendingResume(33784154U)) goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33783968U, 5, true);
            Recomp.NoteBlock(ctx, 33783984U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33783984U);
            uint varAT = ctx.R13;
            uint varAU = varAT - 16;
            // Stores R3, R4, R5 and R14 upward from SP-16, so the lowest address holds R3; the
            // exit at L15 reads them back in the same order, with the R14 slot becoming the return
            // target.
            Memory.Write32(varAU, ctx.R3);
            Memory.Write32(varAU + 4, ctx.R4);
            Memory.Write32(varAU + 8, ctx.R5);
            Memory.Write32(varAU + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(varAU, 4, true);
            ctx.R13 = varAT - 16;
            // Reserves 32 bytes of locals below the saved registers, so locals use SP+0 to SP+31
            // and the saved words sit at SP+32 to SP+47 until the exit undoes both adjustments.
            ctx.R13 = ctx.R13 - 32;
            uint varAX = ctx.R0;
            uint varAY = 0;
            // Adding 0 copies R0 into R5 while setting flags; C and V come out clear because
            // nothing carries or overflows.
            uint varAZ = varAX + varAY;
            ctx.N = (int)(varAZ) < 0;
            ctx.Z = varAZ == 0;
            ctx.C = varAZ < varAX;
            ctx.V = (int)((varAX ^ (varAZ)) & (varAY ^ (varAZ))) < 0;
            ctx.R5 = varAZ;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084U, true);
            // R14 is set to the resume key plus one, the same pattern used before every call
            // below.
            ctx.R14 = 33783995U;
            Recomp.PushActiveCall(33783994U);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call's key, the method returns
            // at once without releasing its stack frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33783994U)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33783968U, 3, true) + CPUTiming.FetchCycles(33784000U, 6, true);
            // Builds a record at SP+4: the FUN_020A532C result goes to SP+4 and SP+12 and the
            // incoming R0 to SP+8 and SP+16, then FUN_02032D04 gets R0 = SP+4 and R1 = 0.
            ctx.R4 = ctx.R13 + 4;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            uint varBA = ctx.R4;
            uint varBB = 0;
            uint varBC = varBA + varBB;
            ctx.C = varBC < varBA;
            ctx.V = (int)((varBA ^ (varBC)) & (varBB ^ (varBC))) < 0;
            ctx.R0 = varBC;
            uint varBD = 0;
            ctx.N = (int)(varBD) < 0;
            ctx.Z = varBD == 0;
            ctx.R1 = varBD;
            Memory.Write32(ctx.R13 + 16, ctx.R5);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 33784013U;
            Recomp.PushActiveCall(33784012U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33784012U)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784000U, 8, true);
            // Shifting left then right by 16 keeps the low half of the result in R2, e.g. 70000
            // becomes 4464; C takes bit 15 of the shifted value.
            ctx.R0 = ctx.R0 << 16;
            uint varBH = ctx.R0 >> 16;
            ctx.N = (int)(varBH) < 0;
            ctx.Z = varBH == 0;
            ctx.C = (ctx.R0 & 32768) != 0;
            ctx.R2 = varBH;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33784160U);
            ctx.R0 = 35242192U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33784164U);
            ctx.R1 = 4112;
            // Two loads: the word at the fixed location 35242192, then the word 12 bytes into what
            // it points to, which becomes R0 for FUN_02030C2C along with R1 = 4112 and the low
            // half in R2.
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(33754156U, false);
            ctx.R14 = 33784029U;
            Recomp.PushActiveCall(33784028U);
            Funcs.FUN_02030C2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33784028U)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784000U, 2, true);
            uint varBL = ctx.R0;
            uint varBM = 0;
            uint varBN = varBL - varBM;
            ctx.Z = varBN == 0;
            ctx.C = varBL >= varBM;
            ctx.V = (int)((varBL ^ varBM) & (varBL ^ varBN)) < 0;
            // A zero result skips all remaining calls and goes straight to L15, which returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33784154U, true);
                goto L15;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33784032U, 10, true);
            // Copies the words at offsets 4, 8 and 12 of the returned pointer to SP+20, SP+24 and
            // SP+28; later calls receive this copy through R0 or R1 = SP+20.
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            Memory.Write32(ctx.R13 + 20, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0 + 8);
            Memory.Write32(ctx.R13 + 24, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            // Reads SP+4 back after FUN_02032D04 had its address, so R5 is that word minus 1; e.g.
            // 3 gives R5 = 2, and R5 steers every later branch.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R5 = ctx.R0 - 1;
            uint varBO = ctx.R5;
            uint varBP = 2;
            uint varBQ = varBO - varBP;
            ctx.N = (int)(varBQ) < 0;
            ctx.V = (int)((varBO ^ varBP) & (varBO ^ varBQ)) < 0;
            // N != V after the subtract is a signed less-than test: R5 below 2, e.g. 1 or -1,
            // skips the second FUN_02032D04 call and sets R4 to 30 at L4 instead.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33784064U, true);
                goto L4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33784032U, 4, true);
            uint varBR = ctx.R4;
            uint varBS = 0;
            uint varBT = varBR + varBS;
            ctx.C = varBT < varBR;
            ctx.V = (int)((varBR ^ varBT) & (varBS ^ varBT)) < 0;
            ctx.R0 = varBT;
            uint varBU = 1;
            ctx.N = (int)(varBU) < 0;
            ctx.Z = varBU == 0;
            ctx.R1 = varBU;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 33784061U;
            Recomp.PushActiveCall(33784060U);
            // Second FUN_02032D04 call with R0 = SP+4 and R1 = 1; its R0 result becomes R4 at L3.
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33784060U)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784032U, 2, true);
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33784066U, true);
            goto L5;

            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784064U, 1, true);
            // Fixed R4 used when R5 is below 2; being non-zero, it always leads from L5 to L7.
            ctx.R4 = 30;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784064U, 2, true);
            uint varBV = ctx.R4;
            uint varBW = 0;
            uint varBX = varBV - varBW;
            ctx.N = (int)(varBX) < 0;
            ctx.Z = varBX == 0;
            ctx.C = varBV >= varBW;
            ctx.V = (int)((varBV ^ varBW) & (varBV ^ varBX)) < 0;
            // A non-zero R4 continues at L7; a zero R4 takes the indirect call below and then
            // returns through L15.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33784082U, true);
                goto L7;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33784064U, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33784168U);
            ctx.R0 = 35244460U;
            ctx.R1 = ctx.R13 + 20;
            // Loads a function pointer from offset 24 of the word at 35244460 and calls it through
            // Recomp.LookupFunc with R0 = 35244460 and R1 = SP+20. Unlike the direct calls it is
            // not wrapped in PushActiveCall and PopActiveCall, though it still checks for
            // unwinding at key 33784080U.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 24);
            uint varBY = ctx.R2;
            ctx.R14 = 33784081U;
            Scheduler.Cycles += CPUTiming.JumpCycles(varBY, (varBY & 1) != 0);
            ctx.R14 = 33784081U;
            Recomp.LookupFunc(varBY)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33784080U)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784064U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33784154U, true);
            goto L15;

            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784064U, 2, true);
            uint varBZ = ctx.R5;
            uint varCA = 3;
            uint varCB = varBZ - varCA;
            ctx.N = (int)(varCB) < 0;
            ctx.C = varBZ >= varCA;
            ctx.V = (int)((varBZ ^ varCA) & (varBZ ^ varCB)) < 0;
            // R5 below 3 (signed) takes the longer sequence at L10; on the path from L2 that
            // covers R5 = 2 and the R5 values below 2 that set R4 to 30.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33784116U, true);
                goto L10;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33784064U, 4, true);
            // R0 and R3 start at 1 and are narrowed by R5: R5 = 3 keeps R0 = 1 and R3 = 1; R5 = 4
            // gives R0 = 1 and R3 = 0; R5 of 5 or more gives both 0.
            ctx.R3 = 1;
            ctx.R0 = 1;
            uint varCC = ctx.R5;
            uint varCD = 4;
            uint varCE = varCC - varCD;
            ctx.N = (int)(varCE) < 0;
            ctx.V = (int)((varCC ^ varCD) & (varCC ^ varCE)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33784102U, true);
            }

            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33784064U, 1, true) + CPUTiming.FetchCycles(33784096U, 2, true);
                ctx.R3 = 0;
                uint varCF = ctx.R5;
                uint varCG = 5;
                uint varCH = varCF - varCG;
                ctx.N = (int)(varCH) < 0;
                ctx.V = (int)((varCF ^ varCG) & (varCF ^ varCH)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33784102U, true);
                }

                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33784096U, 1, true);
                    ctx.R0 = ctx.R3;
                }
            }

            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784096U, 6, true);
            // The R0 value chosen above is stored at SP+0, then FUN_02032954 gets R0 = SP+20, R1 =
            // 0, R2 = R4 and R3 as set; L8 can also be entered from the exit switch.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13 + 20;
            ctx.R1 = 0;
            uint varCI = ctx.R4;
            uint varCJ = 0;
            uint varCK = varCI + varCJ;
            ctx.N = (int)(varCK) < 0;
            ctx.Z = varCK == 0;
            ctx.C = varCK < varCI;
            ctx.V = (int)((varCI ^ varCK) & (varCJ ^ varCK)) < 0;
            ctx.R2 = varCK;
            Scheduler.Cycles += CPUTiming.JumpCycles(33761620U, true);
            ctx.R14 = 33784115U;
            Recomp.PushActiveCall(33784114U);
            Funcs.FUN_02032954(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33784114U)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784096U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33784154U, true);
            goto L15;

            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784096U, 3, true);
            // Calls FUN_020281F0 with R0 = 0; its R0 result is passed unchanged as R0 to
            // FUN_02034EB0 at L11, which also gets R1 = 35244576.
            uint varCL = 0;
            ctx.N = (int)(varCL) < 0;
            ctx.Z = varCL == 0;
            ctx.R0 = varCL;
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768U, false);
            ctx.R14 = 33784123U;
            Recomp.PushActiveCall(33784122U);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33784122U)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784096U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33784172U);
            ctx.R1 = 35244576U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33771184U, true);
            ctx.R14 = 33784129U;
            Recomp.PushActiveCall(33784128U);
            Funcs.FUN_02034EB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33784128U)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784128U, 7, true);
            // Same call shape as at L8, but with both R3 and the word at SP+0 fixed at 1.
            ctx.R3 = 1;
            ctx.R0 = ctx.R13 + 20;
            ctx.R1 = 0;
            uint varCM = ctx.R4;
            uint varCN = 0;
            uint varCO = varCM + varCN;
            ctx.N = (int)(varCO) < 0;
            ctx.Z = varCO == 0;
            ctx.C = varCO < varCM;
            ctx.V = (int)((varCM ^ varCO) & (varCN ^ varCO)) < 0;
            ctx.R2 = varCO;
            Memory.Write32(ctx.R13, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(33761620U, true);
            ctx.R14 = 33784143U;
            Recomp.PushActiveCall(33784142U);
            Funcs.FUN_02032954(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33784142U)) return;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784128U, 3, true);
            // Repeats the FUN_020281F0 then FUN_02034EB0 pair, this time with R1 = 0 for the
            // second call, before falling into L15.
            uint varCP = 0;
            ctx.N = (int)(varCP) < 0;
            ctx.Z = varCP == 0;
            ctx.R0 = varCP;
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768U, false);
            ctx.R14 = 33784149U;
            Recomp.PushActiveCall(33784148U);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33784148U)) return;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33784128U, 3, true);
            uint varCQ = 0;
            ctx.N = (int)(varCQ) < 0;
            ctx.Z = varCQ == 0;
            ctx.R1 = varCQ;
            Scheduler.Cycles += CPUTiming.JumpCycles(33771184U, true);
            ctx.R14 = 33784155U;
            Recomp.PushActiveCall(33784154U);
            Funcs.FUN_02034EB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33784154U)) return;
            L15:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33784128U, 3, true);
            // L15 sets R0 to 0, releases the frame by adding 32, restores R3, R4 and R5, and reads
            // the saved R14 slot into varCU as the return target.
            uint varCR = 0;
            ctx.N = (int)(varCR) < 0;
            ctx.Z = varCR == 0;
            ctx.R0 = varCR;
            ctx.R13 = ctx.R13 + 32;
            uint varCS = ctx.R13;
            uint varCT = varCS;
            ctx.R3 = Memory.Read32(varCT);
            ctx.R4 = Memory.Read32(varCT + 4);
            ctx.R5 = Memory.Read32(varCT + 8);
            uint varCU = Memory.Read32(varCT + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(varCT, 4, false);
            ctx.R13 = varCS + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(varCU, (varCU & 1) != 0);
            // A return to the caller's target, ignoring bit 0, goes to L16; other targets that
            // match a label inside this method jump there directly.
            if ((varCU & 4294967294U) == varAS) goto L16;
            switch (varCU & 4294967294U)
            {
            case 33784064U: goto L4;
            case 33784066U: goto L5;
            case 33784080U: goto L6;
            case 33784082U: goto L7;
            case 33784102U: goto L8;
            case 33784116U: goto L10;
            case 33784154U: goto L15;
            }
            // The unsigned subtraction checks a 190-value window starting at 33783986U: e.g.
            // 33784000U gives 14 and throws because no label matched, while values below the start
            // wrap to large numbers and pass. Targets outside the window go to Recomp.IndirectJump
            // and then Recomp.TailJump with the R14 read before the jump and varAS.
            if ((varCU & 4294967294U) - 33783986U < 190U) throw Recomp.JumpError("FUN_020380B0", 33784158U, varCU);
            uint varCV = ctx.R14;
            Recomp.IndirectJump(ctx, varCU);
            Recomp.TailJump(ctx, varCV, varAS);
            return;

            // Clears bit 5 of CPSR and sets it from bit 0 of the return target, so an odd target
            // sets it and an even one clears it.
            L16:
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | (varCU & 1U) << 5, 255);
        }
    }
}
