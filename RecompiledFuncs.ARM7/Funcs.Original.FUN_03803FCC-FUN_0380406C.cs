/*
 * Three guest ARM routines run on the register file in ctx. Each one charges time to the shared
 * Cycles counter, services due events on entry, saves registers on the emulated stack and restores
 * them at exit. FUN_0380406C calls FUN_03803DD4, and only when that returns nonzero does it store
 * a table value, have FUN_03803FCC pack its R0 argument with R1 = 3, and call FUN_03803E00.
 * FUN_03803FCC picks one of three bit packings by a mode word, stores the packed word on the stack
 * and passes its address to FUN_03803E00. FUN_03804034 does its work only while a flag word is
 * zero, and then sets that word to 1. Each method can be re-entered mid-body through
 * pending-resume labels, and each ends by popping a return address and then returning, jumping
 * back to one of its own labels, or passing control on through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Packs R0 and R1 into one word by a mode read from offset 40 of a structure reached
        /// through the word at 0x0380402C, and stores it at SP. It then calls FUN_03803E00 with R0
        /// = that stack address, R1 = 0, R2 = mode + 1 and R3 = the word at 0x03804030.
        /// </summary>
        public static void FUN_03803FCC(RecompContext ctx)
        {
            // The decimal constants are guest addresses. 58736588 is 0x03803FCC, and each label's
            // number is that point's address: 58736610 is 0x03803FE2, the same value the return
            // switch below tests.
            NoteEntry(58736588u);
            // This is the caller's return address with bit 0 cleared, compared in the epilogue to
            // tell a normal return from a jump elsewhere.
            uint _localReturn = ctx.R14 & 0xFFFFFFFEu;
            // On resume, control jumps straight to the matching label and skips the prologue, so
            // registers and stack must already be as that point expects.
            if (HasPendingResume)
            {
                if (TakePendingResume(58736610u))
                    goto _resume_58736610;
                if (TakePendingResume(58736626u))
                    goto _resume_58736626;
                if (TakePendingResume(58736640u))
                    goto _resume_58736640;
                if (TakePendingResume(58736660u))
                    goto _resume_58736660;
                if (TakePendingResume(58736662u))
                    goto _resume_58736662;
                if (TakePendingResume(58736664u))
                    goto _resume_58736664;
                if (TakePendingResume(58736676u))
                    goto _resume_58736676;
            }
            Cycles += 18;
            NoteBlock(ctx, 58736588u);
            // Events are serviced only here at entry, once the cycle count reaches the next
            // scheduled event.
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58736588u);
            // Pushes R3, R4, R5 and LR as one 16-byte block, lowest address first. The slot at the
            // new SP holds R3 and is later reused for the packed word.
            uint rO = ctx.R13;
            uint rO_store = rO - 16u;
            Write32(rO_store, ctx.R3);
            Write32(rO_store + 4, ctx.R4);
            Write32(rO_store + 8, ctx.R5);
            Write32(rO_store + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(rO_store, 4);
            ctx.R13 = rO - 16u;
            // The first load gives a pointer, and dereferencing it reaches the structure whose
            // word at offset 40 selects the mode.
            ctx.R2 = Loads.Word(58736684u);
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R4 = Loads.Word(ctx.R2 + 40u);
            // Mode 1 falls through to the first packing, and modes 2 and 3 branch to their own.
            // Any other value goes straight to the call, with the saved R3 still in the stack
            // slot.
            uint tEb = ctx.R4 - 1u;
            ctx.Z = tEb == 0;
            if (ctx.Z)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 4;
                uint tEc = ctx.R4 - 2u;
                ctx.Z = tEc == 0;
                if (ctx.Z)
                {
                    Cycles += 4;
                    goto _resume_58736626;
                }
                Cycles += 4;
                uint tEc_1 = ctx.R4 - 3u;
                ctx.Z = tEc_1 == 0;
                if (ctx.Z)
                {
                    Cycles += 4;
                    goto _resume_58736640;
                }
                Cycles += 2;
                Cycles += 4;
                goto _resume_58736664;
            }

        _resume_58736610:
            Cycles += 16;
            // Mode 1 moves bit 8 of R0 to bit 3 and the low byte of R0 to bits 8-15, then ORs in
            // R1. For R0 = 0x112 and R1 = 3, the result is 8 | 3 | 0x1200 = 0x120B. This path
            // skips the OR with R3 at the next label.
            ctx.R2 = ctx.R0 << 24;
            ctx.R3 = ctx.R0 >> 5;
            ctx.R0 = 8u;
            ctx.R0 = ctx.R0 & ctx.R3;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            Cycles += 4;
            goto _resume_58736662;

        _resume_58736626:
            Cycles += 14;
            // Mode 2 keeps bits 8-15 of R0 and ORs in R1. It leaves the low byte, shifted to bits
            // 16-23, in R3 for the shared OR below, so R0 = 0x1234 and R1 = 3 give 0x341203.
            ctx.R2 = ctx.R0 << 24;
            ctx.R3 = ctx.R2 >> 8;
            ctx.R2 = 255u;
            ctx.R2 = ctx.R2 << 8;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Cycles += 4;
            goto _resume_58736660;

        _resume_58736640:
            Cycles += 20;
            // Mode 3 reverses the low three bytes of R0 into the top three and ORs R1 into the low
            // byte. R0 = 0xABCDEF and R1 = 3 give 0xEFCDAB03 after the OR with R3 below.
            ctx.R5 = 255u;
            ctx.R3 = ctx.R0 << 24;
            ctx.R2 = ctx.R0;
            ctx.R5 = ctx.R5 << 8;
            ctx.R0 = ctx.R0 >> 8;
            ctx.R2 = ctx.R2 & ctx.R5;
            ctx.R0 = ctx.R0 & ctx.R5;
            ctx.R2 = ctx.R2 << 8;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;

        _resume_58736660:
            Cycles += 2;
            ctx.R0 = ctx.R0 | ctx.R3;

        _resume_58736662:
            Cycles += 2;
            // This overwrites the saved-R3 slot at SP. The epilogue reloads that slot into R3 but
            // then replaces R3 with the saved LR, so R3 is not returned as it was on entry.
            Write32(ctx.R13, ctx.R0);

        _resume_58736664:
            Cycles += 14;
            ctx.R3 = Loads.Word(58736688u);
            ctx.R0 = ctx.R13;
            ctx.R1 = 0u;
            uint tErg = ctx.R4;
            uint tEf = 1u;
            uint tEg = tErg + tEf;
            // Flags are set as the adding instruction sets them, so any later code that reads
            // ctx.N, Z, C or V sees that state.
            ctx.N = ((int)tEg) < 0;
            ctx.Z = tEg == 0;
            ctx.C = tEg < tErg;
            ctx.V = ((int)((tErg ^ tEg) & (tEf ^ tEg))) < 0;
            ctx.R2 = tEg;
            Cycles += 4;
            // 58736677 is 0x03804025, the resume address with bit 0 set.
            ctx.R14 = 58736677u;
            PushActiveCall(58736676u);
            Funcs.FUN_03803E00(ctx);
            PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not accept this address, the method
            // returns at once without running its epilogue.
            if (IsUnwinding && !TryResumeAt(58736676u))
                return;

        _resume_58736676:
            Cycles += 10;
            // Pops R3, R4 and R5, then pops the saved LR into R3 and branches to it.
            uint tEh = ctx.R13;
            uint tEi = tEh;
            ctx.R3 = Read32(tEi);
            ctx.R4 = Read32(tEi + 4u);
            ctx.R5 = Read32(tEi + 8u);
            Cycles -= CPUTiming.SequentialSaving(tEi, 3);
            ctx.R13 = tEh + 12u;
            uint tEj = ctx.R13;
            uint tEk = tEj;
            ctx.R3 = Read32(tEk);
            ctx.R13 = tEj + 4u;
            uint tEl = ctx.R3;
            Cycles += CPUTiming.JumpCycles(tEl, (tEl & 1) != 0);
            // A return address other than the caller's is looked up among this method's own
            // labels, and a match continues here.
            if ((tEl & 0xFFFFFFFEu) != _localReturn)
            {
                uint tReturn_0_Em = tEl & 0xFFFFFFFEu;
                if (tReturn_0_Em <= 0x03803FF2u)
                {
                    switch (tReturn_0_Em)
                    {
                        case 0x03803FE2u:
                            goto _resume_58736610;
                        case 0x03803FF2u:
                            goto _resume_58736626;
                    }
                }
                else
                {
                    switch (tReturn_0_Em)
                    {
                        case 0x03804000u:
                            goto _resume_58736640;
                        case 0x03804014u:
                            goto _resume_58736660;
                        case 0x03804015u:
                            break;
                        case 0x03804016u:
                            goto _resume_58736662;
                        case 0x03804017u:
                            break;
                        case 0x03804018u:
                            goto _resume_58736664;
                    }
                }
                // An unmatched target from 0x03803FCE to 0x03804029 raises JumpError. Other
                // targets go through IndirectJump, then TailJump with the R14 read before the jump
                // and the caller's return address.
                if ((tEl & 0xFFFFFFFEu) - 0x03803FCEu < 92)
                    throw JumpError("FUN_03803FCC", 58736680u, tEl);
                uint tReturnTarget = ctx.R14;
                IndirectJump(ctx, tEl);
                TailJump(ctx, tReturnTarget, _localReturn);
            }
            // Bit 5 of CPSR, the Thumb flag, is rebuilt from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tEl & 1u) << 5), 255);
        }

        /// <summary>
        /// Does nothing when the byte at offset 84 of the structure reached through the word at
        /// 0x03804064 is 255, or when the word pointed to by 0x03804068 is nonzero. Otherwise it
        /// calls FUN_03803D98, calls FUN_0380430C with R0 = the byte if the result differs from it,
        /// and sets that word to 1.
        /// </summary>
        public static void FUN_03804034(RecompContext ctx)
        {
            NoteEntry(58736692u);
            uint _localReturn = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume)
            {
                if (TakePendingResume(58736718u))
                    goto _resume_58736718;
                if (TakePendingResume(58736728u))
                    goto _resume_58736728;
                if (TakePendingResume(58736734u))
                    goto _resume_58736734;
            }
            Cycles += 20;
            NoteBlock(ctx, 58736692u);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58736692u);
            uint rO = ctx.R13;
            uint rO_store = rO - 8u;
            Write32(rO_store, ctx.R4);
            Write32(rO_store + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(rO_store, 2);
            ctx.R13 = rO - 8u;
            ctx.R0 = Loads.Word(58736740u);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R0 + 84u;
            // R4 keeps the byte across both calls, since the prologue saves R4 and the epilogue
            // restores it.
            ctx.R4 = Read8(ctx.R0);
            uint tEm = ctx.R4;
            uint tEn = 255u;
            uint tEo = tEm - tEn;
            ctx.N = ((int)tEo) < 0;
            ctx.Z = tEo == 0;
            ctx.C = tEm >= tEn;
            ctx.V = ((int)((tEm ^ tEn) & (tEm ^ tEo))) < 0;
            if (ctx.Z)
            {
                Cycles += 4;
                goto _resume_58736734;
            }
            Cycles += 12;
            ctx.R0 = Loads.Word(58736744u);
            // Here the pointer is dereferenced to read the flag. At the end the pointer itself is
            // the address where 1 is stored.
            ctx.R0 = Loads.Word(ctx.R0);
            uint tEp = ctx.R0;
            uint tEq = 0u;
            uint tEr = tEp - tEq;
            ctx.N = ((int)tEr) < 0;
            ctx.Z = tEr == 0;
            ctx.C = tEp >= tEq;
            ctx.V = ((int)((tEp ^ tEq) & (tEp ^ tEr))) < 0;
            if (!ctx.Z)
            {
                Cycles += 4;
                goto _resume_58736734;
            }
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 58736719u;
            PushActiveCall(58736718u);
            Funcs.FUN_03803D98(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(58736718u))
                return;

        _resume_58736718:
            Cycles += 4;
            // Compares the saved byte with FUN_03803D98's R0 result, and equal values skip
            // FUN_0380430C.
            uint tEs = ctx.R4;
            uint tEt = ctx.R0;
            uint tEu = tEs - tEt;
            ctx.Z = tEu == 0;
            ctx.C = tEs >= tEt;
            ctx.V = ((int)((tEs ^ tEt) & (tEs ^ tEu))) < 0;
            if (ctx.Z)
            {
                Cycles += 4;
            }
            else
            {
                Cycles += 6;
                uint tEv = ctx.R4;
                uint tEw = 0u;
                uint tEx = tEv + tEw;
                ctx.N = ((int)tEx) < 0;
                ctx.Z = tEx == 0;
                ctx.C = tEx < tEv;
                ctx.V = ((int)((tEv ^ tEx) & (tEw ^ tEx))) < 0;
                ctx.R0 = tEx;
                Cycles += 4;
                ctx.R14 = 58736729u;
                PushActiveCall(58736728u);
                Funcs.FUN_0380430C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58736728u))
                    return;
            }

        _resume_58736728:
            Cycles += 8;
            // Both paths reach this point, so the flag is set even when FUN_0380430C was skipped.
            ctx.R0 = Loads.Word(58736744u);
            uint tEy = 1u;
            ctx.N = ((int)tEy) < 0;
            ctx.Z = tEy == 0;
            ctx.R1 = tEy;
            Write32(ctx.R0, ctx.R1);

        _resume_58736734:
            uint tED;
            // A return to 0x0380405E continues the loop and pops again, and a return to 0x03804058
            // goes to that label. Any other target from 0x03804036 to 0x03804063 raises JumpError.
            while (true)
            {
                Cycles += 10;
                uint tEz = ctx.R13;
                uint tEA = tEz;
                ctx.R4 = Read32(tEA);
                ctx.R13 = tEz + 4u;
                uint tEB = ctx.R13;
                uint tEC = tEB;
                ctx.R3 = Read32(tEC);
                ctx.R13 = tEB + 4u;
                tED = ctx.R3;
                Cycles += CPUTiming.JumpCycles(tED, (tED & 1) != 0);
                if ((tED & 0xFFFFFFFEu) == _localReturn)
                    break;
                uint tReturn_0_EE = tED & 0xFFFFFFFEu;
                if (tReturn_0_EE == 0x03804058u)
                    goto _resume_58736728;
                if (tReturn_0_EE == 0x0380405Eu)
                    continue;
                if ((tED & 0xFFFFFFFEu) - 0x03804036u < 46)
                    throw JumpError("FUN_03804034", 58736738u, tED);
                uint tReturnTarget = ctx.R14;
                IndirectJump(ctx, tED);
                TailJump(ctx, tReturnTarget, _localReturn);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tED & 1u) << 5), 255);
        }

        /// <summary>
        /// Keeps R0, R1 and R2 in R5, R6 and R4, which the prologue saves so they survive the
        /// calls. It stops early if FUN_03803DD4 returns 0.
        /// </summary>
        public static void FUN_0380406C(RecompContext ctx)
        {
            NoteEntry(58736748u);
            uint _localReturn = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume)
            {
                if (TakePendingResume(58736760u))
                    goto _resume_58736760;
                if (TakePendingResume(58736786u))
                    goto _resume_58736786;
                if (TakePendingResume(58736798u))
                    goto _resume_58736798;
            }
            Cycles += 12;
            NoteBlock(ctx, 58736748u);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 58736748u);
            uint rO = ctx.R13;
            uint rO_store = rO - 16u;
            Write32(rO_store, ctx.R4);
            Write32(rO_store + 4, ctx.R5);
            Write32(rO_store + 8, ctx.R6);
            Write32(rO_store + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(rO_store, 4);
            ctx.R13 = rO - 16u;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            uint tEF = ctx.R2;
            uint tEG = 0u;
            uint tEH = tEF + tEG;
            ctx.N = ((int)tEH) < 0;
            ctx.Z = tEH == 0;
            ctx.C = tEH < tEF;
            ctx.V = ((int)((tEF ^ tEH) & (tEG ^ tEH))) < 0;
            ctx.R4 = tEH;
            Cycles += 4;
            ctx.R14 = 58736761u;
            PushActiveCall(58736760u);
            Funcs.FUN_03803DD4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(58736760u))
                return;

        _resume_58736760:
            Cycles += 4;
            uint tEI = ctx.R0;
            uint tEJ = 0u;
            uint tEK = tEI - tEJ;
            ctx.N = ((int)tEK) < 0;
            ctx.Z = tEK == 0;
            ctx.C = tEI >= tEJ;
            ctx.V = ((int)((tEI ^ tEJ) & (tEI ^ tEK))) < 0;
            if (ctx.Z)
            {
                Cycles += 4;
                goto _resume_58736798;
            }
            Cycles += 30;
            ctx.R0 = Loads.Word(58736804u);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0 + 40u);
            // Stores the field at offset 40, plus 1, plus the original R2 at offset 4 of the block
            // addressed by the word at 0x038040A8. A field of 3 and R2 = 10 store 14.
            ctx.R0 = ctx.R0 + 1u;
            ctx.R1 = ctx.R0 + ctx.R4;
            ctx.R0 = Loads.Word(58736808u);
            Write32(ctx.R0 + 4, ctx.R1);
            // Calls FUN_03803FCC with the original R0 and R1 = 3, which that method ORs into the
            // packed word in modes 1 to 3.
            uint tEL = ctx.R5;
            uint tEM = 0u;
            uint tEN = tEL + tEM;
            ctx.C = tEN < tEL;
            ctx.V = ((int)((tEL ^ tEN) & (tEM ^ tEN))) < 0;
            ctx.R0 = tEN;
            uint tEO = 3u;
            ctx.N = ((int)tEO) < 0;
            ctx.Z = tEO == 0;
            ctx.R1 = tEO;
            Cycles += 4;
            ctx.R14 = 58736787u;
            PushActiveCall(58736786u);
            Funcs.FUN_03803FCC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(58736786u))
                return;

        _resume_58736786:
            Cycles += 14;
            // Calls FUN_03803E00 again with R0 = 0, R1 = the original R1, R2 = the original R2 and
            // R3 = the word at 0x038040AC.
            ctx.R3 = Loads.Word(58736812u);
            ctx.R0 = 0u;
            ctx.R1 = ctx.R6;
            uint tEP = ctx.R4;
            uint tEQ = 0u;
            uint tER = tEP + tEQ;
            ctx.N = ((int)tER) < 0;
            ctx.Z = tER == 0;
            ctx.C = tER < tEP;
            ctx.V = ((int)((tEP ^ tER) & (tEQ ^ tER))) < 0;
            ctx.R2 = tER;
            Cycles += 4;
            ctx.R14 = 58736799u;
            PushActiveCall(58736798u);
            Funcs.FUN_03803E00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(58736798u))
                return;

        _resume_58736798:
            uint tEW;
            // A return to 0x0380409E repeats the pop. Targets from 0x0380406E to 0x038040A3 that
            // are not the caller's return raise JumpError.
            while (true)
            {
                Cycles += 10;
                uint tES = ctx.R13;
                uint tET = tES;
                ctx.R4 = Read32(tET);
                ctx.R5 = Read32(tET + 4u);
                ctx.R6 = Read32(tET + 8u);
                Cycles -= CPUTiming.SequentialSaving(tET, 3);
                ctx.R13 = tES + 12u;
                uint tEU = ctx.R13;
                uint tEV = tEU;
                ctx.R3 = Read32(tEV);
                ctx.R13 = tEU + 4u;
                tEW = ctx.R3;
                Cycles += CPUTiming.JumpCycles(tEW, (tEW & 1) != 0);
                if ((tEW & 0xFFFFFFFEu) == _localReturn)
                    break;
                if ((tEW & 0xFFFFFFFEu) == 0x0380409Eu)
                    continue;
                if ((tEW & 0xFFFFFFFEu) - 0x0380406Eu < 54)
                    throw JumpError("FUN_0380406C", 58736802u, tEW);
                uint tReturnTarget = ctx.R14;
                IndirectJump(ctx, tEW);
                TailJump(ctx, tReturnTarget, _localReturn);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tEW & 1u) << 5), 255);
        }
    }
}
