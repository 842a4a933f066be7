using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Thumb routine entered with its argument in R0. It saves R3-R7 and LR in a 24-byte frame,
        /// then opens a 16-byte local area below it. Each call gets the address after it in R14
        /// with bit 0 set for a Thumb return, while PushActiveCall and TryResumeAt get the same
        /// address with bit 0 clear, the form the resume chain matches. Every path through L_15
        /// returns 0 in R0.
        /// </summary>
        public static void FUN_020370A8(RecompContext ctx)
        {
            // Entry is recorded before the resume check, so it is noted on fresh calls and on
            // resumes alike.
            Recomp.NoteEntry(0x020370a8);
            // The caller's return address without its Thumb bit is read before any call overwrites
            // R14. The epilogue compares the popped return address with it to tell a plain return
            // to the caller from any other target.
            uint _modeBase = ctx.R14 & 0xfffffffe;
            // if(HasPendingResume)
            if (Recomp.HasPendingResume)
            {
                // Each resume address is either the instruction after a call or a branch target,
                // and the matching goto lands just past that call so it is not run again. Resuming
                // skips the prologue, so R13, R4-R7 and the stack frame must already hold the
                // values they had when the routine unwound.
                if (Recomp.TakePendingResume(0x020370b2))
                {
                    goto L_00;
                }
                else if (Recomp.TakePendingResume(0x020370c4))
                {
                    goto L_01;
                }
                else if (Recomp.TakePendingResume(0x020370d0))
                {
                    goto L_02;
                }
                else if (Recomp.TakePendingResume(0x020370e0))
                {
                    goto L_03;
                }
                else if (Recomp.TakePendingResume(0x020370ec))
                {
                    goto L_04;
                }
                else if (Recomp.TakePendingResume(0x020370fa))
                {
                    goto L_05;
                }
                else if (Recomp.TakePendingResume(0x0203710e))
                {
                    goto L_06;
                }
                else if (Recomp.TakePendingResume(0x0203711a))
                {
                    goto L_07;
                }
                else if (Recomp.TakePendingResume(0x02037128))
                {
                    goto L_08;
                }
                else if (Recomp.TakePendingResume(0x02037136))
                {
                    goto L_09;
                }
                else if (Recomp.TakePendingResume(0x02037138))
                {
                    // 0x02037138 is a branch target, the failed-compare path from L_07, not a call
                    // return.
                    goto L_10;
                }
                else if (Recomp.TakePendingResume(0x02037142))
                {
                    goto L_11;
                }
                else if (Recomp.TakePendingResume(0x02037150))
                {
                    goto L_12;
                }
                else if (Recomp.TakePendingResume(0x02037152))
                {
                    // 0x02037152 is the branch target taken from L_06 when R0 is zero.
                    goto L_13;
                }
                else if (Recomp.TakePendingResume(0x02037160))
                {
                    goto L_14;
                }
                else if (Recomp.TakePendingResume(0x0203716a))
                {
                    // 0x0203716a is both the return address of FUN_020BF1B8 and the shared exit
                    // target, so resuming here runs the epilogue.
                    goto L_15;
                }
            }
            // _run_cycles += FetchCycles(0x020370a0, 5, 1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020370a0, 5, true);
            // In this routine pending events are checked only here, once at entry. Cycles added
            // later wait for a later check.
            Recomp.NoteBlock(ctx, 0x020370a8);
            // if(_run_cycles >= _next_event)
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                // HandleEvents(0x020370a8)
                Recomp.HandleEvents(ctx, 0x020370a8);
            }
            // uint _prev_base = R13;
            uint _base_3 = ctx.R13;
            // R13 -= 24;
            ctx.R13 = _base_3 - 24;
            // Write32(R13, R3);
            Memory.Write32(ctx.R13, ctx.R3);
            // Write32(R13 + 4, R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // Write32(R13 + 8, R5);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            // Write32(R13 + 12, R6);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            // Write32(R13 + 16, R7);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            // Write32(R13 + 20, R14);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            // _run_cycles -= SequentialSaving(_prev_base - 24,6,1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_base_3 - 24, 6, true);
            // R13 -= 24;
            ctx.R13 = _base_3 - 24;
            // R13 -= 16;
            ctx.R13 -= 16;
            // uint _rm = R0;
            uint _rm = ctx.R0;
            // uint _rs = 0;
            uint _rs = 0x00;
            // uint _result = _rm + _rs;
            uint _result = _rm + _rs;
            // flags = SetNZCV(flags, _rm, _rs, _result,ADD);
            ctx.N = (int)_result < 0;
            // Adding zero copies R0 into R4 and sets N and Z from it.
            ctx.Z = _result == 0;
            // With a zero addend the sum never wraps, so C and V always end up cleared. The same
            // holds for every add of zero below.
            ctx.C = _result < _rm;
            ctx.V = (int)((_rm ^ _result) & (_rs ^ _result)) < 0;
            // R4 = _result;
            ctx.R4 = _result;
            // _run_cycles += JumpCycles(0x020a532c);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, true);
            // uint _return_addr_3 = 33779891;
            uint _retAddr_3 = 0x020370b2 | 1;
            // R14 = _return_addr_3;
            ctx.R14 = _retAddr_3;
            // PushActiveCall(0x020370b2);
            Recomp.PushActiveCall(0x020370b2);
            // FUN_020A532C(ctx);
            Funcs.FUN_020A532C(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x020370b2))
                if (!Recomp.TryResumeAt(0x020370b2))
                {
                    // return;
                    return;
                }
            }
        // R0 here is the result of FUN_020A532C, stored at R13 + 0 and R13 + 8. R4, the original
        // argument, goes to R13 + 4 and R13 + 12. R7 keeps the local area's address, and every
        // FUN_02032D04 call receives it in R0.
        L_00:
            ;
            // _run_cycles += FetchCycles(0x020370a0,7,1) + FetchCycles(0x020370c0, 2, 1);
            Scheduler.Cycles += (CPUTiming.FetchCycles(0x020370a0, 7, true) + CPUTiming.FetchCycles(0x020370c0, 2, true));
            // R7 = R13;
            ctx.R7 = ctx.R13;
            // Write32(R13 + 8, R0);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // Write32(R13, R0);
            Memory.Write32(ctx.R13, ctx.R0);
            // uint _rm = R7;
            uint _rm_5 = ctx.R7;
            // uint _rs = 0;
            uint _rs_2 = 0x00;
            // uint _result = _rm + _rs;
            uint _result_2 = _rm_5 + _rs_2;
            // flags = SetCV(_rm, _rs, _result,ADD);
            ctx.C = _result_2 < _rm_5;
            ctx.V = (int)((_rm_5 ^ _result_2) & (_rs_2 ^ _result_2)) < 0;
            // R0 = _result;
            ctx.R0 = _result_2;
            // uint _result = 1;
            uint _result_3 = 0x01;
            // flags = SetNZ(_result);
            ctx.N = (int)_result_3 < 0;
            ctx.Z = _result_3 == 0;
            // R1 = _result;
            ctx.R1 = _result_3;
            // Write32(R13 + 12, R4);
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            // Write32(R13 + 4, R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // _run_cycles += JumpCycles(0x02032d04);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            // uint _return_addr_5 = 33779909;
            uint _retAddr_5 = 0x020370c5 | 1;
            // R14 = _return_addr_5;
            ctx.R14 = _retAddr_5;
            // PushActiveCall(0x020370c4);
            Recomp.PushActiveCall(0x020370c4);
            // FUN_02032D04(ctx);
            Funcs.FUN_02032D04(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x020370c4))
                if (!Recomp.TryResumeAt(0x020370c4))
                {
                    // return;
                    return;
                }
            }
        // R0 << 16 >> 16 zero-extends the low halfword into R5. For example, 0x12345678 becomes
        // 0x5678. R0 itself is left shifted, but it is overwritten before it is read again.
        L_01:
            ;
            // _run_cycles += FetchCycles(0x020370c0, 6, 1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020370c0, 6, true);
            // R0 <<= 16;
            ctx.R0 <<= 16;
            // R5 = (R0 >> 16);
            ctx.R5 = (ctx.R0 >> 16);
            // uint _rm = R7;
            uint _rm_9 = ctx.R7;
            // uint _rs = 0;
            uint _rs_5 = 0x00;
            // uint _result = _rm + _rs;
            uint _result_5 = _rm_9 + _rs_5;
            // flags = SetCV(_rm, _rs, _result,ADD);
            ctx.C = _result_5 < _rm_9;
            ctx.V = (int)((_rm_9 ^ _result_5) & (_rs_5 ^ _result_5)) < 0;
            // R0 = _result;
            ctx.R0 = _result_5;
            // uint _result = 0;
            uint _result_7 = 0x00;
            // flags = SetNZ(_result);
            ctx.N = (int)_result_7 < 0;
            ctx.Z = _result_7 == 0;
            // R1 = _result;
            ctx.R1 = _result_7;
            // _run_cycles += JumpCycles(0x02032d04);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            // uint _return_addr_7 = 33779921;
            uint _retAddr_7 = 0x020370d0 | 1;
            // R14 = _return_addr_7;
            ctx.R14 = _retAddr_7;
            // PushActiveCall(0x020370d0);
            Recomp.PushActiveCall(0x020370d0);
            // FUN_02032D04(ctx);
            Funcs.FUN_02032D04(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x020370d0))
                if (!Recomp.TryResumeAt(0x020370d0))
                {
                    // return;
                    return;
                }
            }
        // R4 now holds 0x0219c0d0, the literal charged by ReadWordCycles(0x02037170). From here
        // the original argument survives only in the locals at R13 + 4 and R13 + 12. FUN_020BDC98
        // gets the word at that address plus 0x10 in R0 and two zero-extended halfwords in R1 and
        // R2.
        L_02:
            ;
            // _run_cycles += FetchCycles(0x020370c0, 8, 1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020370c0, 8, true);
            // R0 <<= 16;
            ctx.R0 <<= 16;
            // _run_cycles += ReadWordCycles(0x02037170);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037170);
            // R4 = 0x0219c0d0;
            ctx.R4 = 0x0219c0d0;
            // R1 = (R0 >> 16);
            ctx.R1 = (ctx.R0 >> 16);
            // R0 = Read32((R4 + 0));
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            // R2 = R5;
            ctx.R2 = ctx.R5;
            // uint _rm = R0;
            uint _rm_13 = ctx.R0;
            // uint _rs = 0x10;
            uint _rs_8 = 0x10;
            // uint _result = _rm + _rs;
            uint _result_8 = _rm_13 + _rs_8;
            // flags = SetNZCV(flags, _rm, _rs, _result,ADD);
            ctx.N = (int)_result_8 < 0;
            ctx.Z = _result_8 == 0;
            ctx.C = _result_8 < _rm_13;
            ctx.V = (int)((_rm_13 ^ _result_8) & (_rs_8 ^ _result_8)) < 0;
            // R0 = _result;
            ctx.R0 = _result_8;
            // _run_cycles += JumpCycles(0x020bdc98);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bdc98, true);
            // uint _return_addr_9 = 33779937;
            uint _retAddr_9 = 0x020370e1 | 1;
            // R14 = _return_addr_9;
            ctx.R14 = _retAddr_9;
            // PushActiveCall(0x020370e0);
            Recomp.PushActiveCall(0x020370e0);
            // FUN_020BDC98(ctx);
            Funcs.FUN_020BDC98(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x020370e0))
                if (!Recomp.TryResumeAt(0x020370e0))
                {
                    // return;
                    return;
                }
            }
        // A zero result from FUN_020BDC98 ends the routine at once with R0 = 0. Otherwise it is
        // kept in R5.
        L_03:
            ;
            // _run_cycles += FetchCycles(0x020370e0,2,1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020370e0, 2, true);
            // uint _rm = R0;
            uint _rm_14 = ctx.R0;
            // uint _rs = 0;
            uint _rs_10 = 0x00;
            // uint _result = _rm + _rs;
            uint _result_11 = _rm_14 + _rs_10;
            // flags = SetZCV(_rm, _rs, _result,ADD);
            ctx.Z = _result_11 == 0;
            ctx.C = _result_11 < _rm_14;
            ctx.V = (int)((_rm_14 ^ _result_11) & (_rs_10 ^ _result_11)) < 0;
            // R5 = _result;
            ctx.R5 = _result_11;
            // if(Z)
            if (ctx.Z)
            {
                // _run_cycles += JumpCycles(0x0203716a);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203716a, true);
                // goto TAG_15;
                goto L_15;
            }
            // _run_cycles += FetchCycles(0x020370e0,4,1); 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020370e0, 4, true);
            // uint _rm = R7;
            uint _rm_15 = ctx.R7;
            // uint _rs = 0;
            uint _rs_11 = 0x00;
            // uint _result = _rm + _rs;
            uint _result_12 = _rm_15 + _rs_11;
            // flags = SetCV(_rm, _rs, _result,ADD);
            ctx.C = _result_12 < _rm_15;
            ctx.V = (int)((_rm_15 ^ _result_12) & (_rs_11 ^ _result_12)) < 0;
            // R0 = _result;
            ctx.R0 = _result_12;
            // uint _result = 2;
            uint _result_14 = 0x02;
            // flags = SetNZ(_result);
            ctx.N = (int)_result_14 < 0;
            ctx.Z = _result_14 == 0;
            // R1 = _result;
            ctx.R1 = _result_14;
            // _run_cycles += JumpCycles(0x02032d04);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            // uint _return_addr_11 = 33779949;
            uint _retAddr_11 = 0x020370ed | 1;
            // R14 = _return_addr_11;
            ctx.R14 = _retAddr_11;
            // PushActiveCall(0x020370ec);
            Recomp.PushActiveCall(0x020370ec);
            // FUN_02032D04(ctx);
            Funcs.FUN_02032D04(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x020370ec))
                if (!Recomp.TryResumeAt(0x020370ec))
                {
                    // return;
                    return;
                }
            }
        // R2 is the low halfword of the call result, for example 0x12345678 gives 0x5678. The word
        // at 0x0219c0d0, then the word 12 bytes past it, becomes R0, and R1 is 4112 (0x1010),
        // charged as the literal read at 0x02037174.
        L_04:
            ;
            // _run_cycles += FetchCycles(0x020370e0,7,1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020370e0, 7, true);
            // R0 <<= 16;
            ctx.R0 <<= 16;
            // uint _rd_12 = (R0 >> 16);
            uint _rd_12 = (ctx.R0 >> 16);
            // flags = SetNZC(_rd_12,(R0 & 0x8000));
            ctx.N = (int)_rd_12 < 0;
            ctx.Z = _rd_12 == 0;
            // After R0 <<= 16 the low 16 bits of R0 are zero, so C is always cleared here. N is
            // never set, because the result is below 0x10000.
            ctx.C = (ctx.R0 & 0x8000) != 0;
            // R2 = _rd_12;
            ctx.R2 = _rd_12;
            // R0 = Read32((R4 + 0));
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            // _run_cycles += ReadWordCycles(0x02037174);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037174);
            // R1 = 4112;
            ctx.R1 = 4112;
            // R0 = Read32((R0 + 12));
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            // _run_cycles += JumpCycles(0x02030c2c);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030c2c, false);
            // uint _return_addr_13 = 33779963;
            uint _retAddr_13 = 0x020370fb | 1;
            // R14 = _return_addr_13;
            ctx.R14 = _retAddr_13;
            // PushActiveCall(0x020370fa);
            Recomp.PushActiveCall(0x020370fa);
            // FUN_02030C2C(ctx);
            Funcs.FUN_02030C2C(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x020370fa))
                if (!Recomp.TryResumeAt(0x020370fa))
                {
                    // return;
                    return;
                }
            }
        // The load from R5 + 40 runs before the branch and does not touch the flags, so the branch
        // still tests R4, the result of FUN_02030C2C. The load is made even when that result is
        // zero.
        L_05:
            ;
            // _run_cycles += FetchCycles(0x020370e0,3,1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020370e0, 3, true);
            // uint _rm = R0;
            uint _rm_17 = ctx.R0;
            // uint _rs = 0;
            uint _rs_13 = 0x00;
            // uint _result = _rm + _rs;
            uint _result_15 = _rm_17 + _rs_13;
            // flags = SetZCV(_rm, _rs, _result,ADD);
            ctx.Z = _result_15 == 0;
            ctx.C = _result_15 < _rm_17;
            ctx.V = (int)((_rm_17 ^ _result_15) & (_rs_13 ^ _result_15)) < 0;
            // R4 = _result;
            ctx.R4 = _result_15;
            // R5 = Read32((R5 + 40));
            ctx.R5 = Loads.Word(ctx.R5 + 40);
            // if(Z)
            if (ctx.Z)
            {
                // _run_cycles += JumpCycles(0x0203716a);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203716a, true);
                // goto TAG_15;
                goto L_15;
            }
            // _run_cycles += FetchCycles(0x02037100,2,1); 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037100, 2, true);
            // uint _rm = R5;
            uint _rm_18 = ctx.R5;
            // uint _rs = 0;
            uint _rs_14 = 0x00;
            // uint _result = _rm - _rs;
            uint _result_16 = _rm_18 - _rs_14;
            // flags = SetZCV(_rm, _rs, _result,SUB);
            ctx.Z = _result_16 == 0;
            // Subtracting zero always sets C and always clears V, so only Z, whether the word from
            // R5 + 40 is zero, decides the branch.
            ctx.C = _rm_18 >= _rs_14;
            ctx.V = (int)((_rm_18 ^ _rs_14) & (_rm_18 ^ _result_16)) < 0;
            // if(Z)
            if (ctx.Z)
            {
                // _run_cycles += JumpCycles(0x0203716a);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203716a, true);
                // goto TAG_15;
                goto L_15;
            }
            // _run_cycles += FetchCycles(0x02037100,5,1); 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037100, 5, true);
            // uint _rm = R7;
            uint _rm_19 = ctx.R7;
            // uint _rs = 0;
            uint _rs_15 = 0x00;
            // uint _result = _rm + _rs;
            uint _result_17 = _rm_19 + _rs_15;
            // flags = SetCV(_rm, _rs, _result,ADD);
            ctx.C = _result_17 < _rm_19;
            ctx.V = (int)((_rm_19 ^ _result_17) & (_rs_15 ^ _result_17)) < 0;
            // R0 = _result;
            ctx.R0 = _result_17;
            // R1 = 3;
            ctx.R1 = 3;
            // uint _result = 3;
            uint _result_19 = 0x03;
            // flags = SetNZ(_result);
            ctx.N = (int)_result_19 < 0;
            ctx.Z = _result_19 == 0;
            // R6 = _result;
            ctx.R6 = _result_19;
            // _run_cycles += JumpCycles(0x02032d04);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            // uint _return_addr_15 = 33779983;
            uint _retAddr_15 = 0x0203710e | 1;
            // R14 = _return_addr_15;
            ctx.R14 = _retAddr_15;
            // PushActiveCall(0x0203710e);
            Recomp.PushActiveCall(0x0203710e);
            // FUN_02032D04(ctx);
            Funcs.FUN_02032D04(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x0203710e))
                if (!Recomp.TryResumeAt(0x0203710e))
                {
                    // return;
                    return;
                }
            }
        // A zero result from FUN_02032D04 skips to L_13, which uses R5 + 68 without changing R5.
        L_06:
            ;
            // _run_cycles += FetchCycles(0x02037100,2,1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037100, 2, true);
            // uint _rm = R0;
            uint _rm_21 = ctx.R0;
            // flags = SetZ(_rm);
            ctx.Z = _rm_21 == 0;
            // if(Z)
            if (ctx.Z)
            {
                // _run_cycles += JumpCycles(0x02037152);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037152, true);
                // goto TAG_13;
                goto L_13;
            }
            // _run_cycles += FetchCycles(0x02037100,4,1); 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037100, 4, true);
            // uint _rm = R7;
            uint _rm_22 = ctx.R7;
            // uint _rs = 0;
            uint _rs_18 = 0x00;
            // uint _result = _rm + _rs;
            uint _result_20 = _rm_22 + _rs_18;
            // flags = SetCV(_rm, _rs, _result,ADD);
            ctx.C = _result_20 < _rm_22;
            ctx.V = (int)((_rm_22 ^ _result_20) & (_rs_18 ^ _result_20)) < 0;
            // R0 = _result;
            ctx.R0 = _result_20;
            // uint _result = 0;
            uint _result_22 = 0x00;
            // flags = SetNZ(_result);
            ctx.N = (int)_result_22 < 0;
            ctx.Z = _result_22 == 0;
            // R1 = _result;
            ctx.R1 = _result_22;
            // _run_cycles += JumpCycles(0x02032d04);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            // uint _return_addr_17 = 33779995;
            uint _retAddr_17 = 0x0203711b | 1;
            // R14 = _return_addr_17;
            ctx.R14 = _retAddr_17;
            // PushActiveCall(0x0203711a);
            Recomp.PushActiveCall(0x0203711a);
            // FUN_02032D04(ctx);
            Funcs.FUN_02032D04(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x0203711a))
                if (!Recomp.TryResumeAt(0x0203711a))
                {
                    // return;
                    return;
                }
            }
        // R6 was set to 3 before the call at 0x0203710e, so the value compared is 3 + 254 = 257.
        // This relies on R6 surviving that call and the call at 0x0203711a. Only Z is updated by
        // this compare.
        L_07:
            ;
            // _run_cycles += FetchCycles(0x02037100,3,1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037100, 3, true);
            // R6 += 254;
            ctx.R6 += 254;
            // uint _result = R0 - R6;
            uint _result_24 = ctx.R0 - ctx.R6;
            // flags = SetZ(_result);
            ctx.Z = _result_24 == 0;
            // if(!Z)
            if (!ctx.Z)
            {
                // _run_cycles += JumpCycles(0x02037138);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02037138, true);
                // goto TAG_10;
                goto L_10;
            }
            // _run_cycles += FetchCycles(0x02037120,4,1); 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037120, 4, true);
            // uint _rm = R7;
            uint _rm_27 = ctx.R7;
            // uint _rs = 0;
            uint _rs_22 = 0x00;
            // uint _result = _rm + _rs;
            uint _result_25 = _rm_27 + _rs_22;
            // flags = SetCV(_rm, _rs, _result,ADD);
            ctx.C = _result_25 < _rm_27;
            ctx.V = (int)((_rm_27 ^ _result_25) & (_rs_22 ^ _result_25)) < 0;
            // R0 = _result;
            ctx.R0 = _result_25;
            // uint _result = 1;
            uint _result_27 = 0x01;
            // flags = SetNZ(_result);
            ctx.N = (int)_result_27 < 0;
            ctx.Z = _result_27 == 0;
            // R1 = _result;
            ctx.R1 = _result_27;
            // _run_cycles += JumpCycles(0x02032d04);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04, true);
            // uint _return_addr_19 = 33780009;
            uint _retAddr_19 = 0x02037128 | 1;
            // R14 = _return_addr_19;
            ctx.R14 = _retAddr_19;
            // PushActiveCall(0x02037128);
            Recomp.PushActiveCall(0x02037128);
            // FUN_02032D04(ctx);
            Funcs.FUN_02032D04(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x02037128))
                if (!Recomp.TryResumeAt(0x02037128))
                {
                    // return;
                    return;
                }
            }
        // R2 << 7 >> 30 keeps bits 24 and 23 of the word at R4 + 16. For example, 0x01800000 gives
        // 3. The literal 0xffff for R3 is what ReadWordCycles(0x02037178) charges. R0 still holds
        // the result of the call at 0x02037128.
        L_08:
            ;
            // _run_cycles += FetchCycles(0x02037120,7,1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037120, 7, true);
            // R2 = Read32((R4 + 16));
            ctx.R2 = Loads.Word(ctx.R4 + 16);
            // _run_cycles += ReadWordCycles(0x02037178);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037178);
            // R3 = 65535;
            ctx.R3 = 65535;
            // R2 <<= 7;
            ctx.R2 <<= 7;
            // uint _rm = R4;
            uint _rm_30 = ctx.R4;
            // uint _rs = 4;
            uint _rs_24 = 0x04;
            // uint _result = _rm + _rs;
            uint _result_29 = _rm_30 + _rs_24;
            // flags = SetV(_rm, _rs, _result,ADD);
            ctx.V = (int)((_rm_30 ^ _result_29) & (_rs_24 ^ _result_29)) < 0;
            // R1 = _result;
            ctx.R1 = _result_29;
            // uint _result = R2 >> 30;
            uint _result_30 = ctx.R2 >> 30;
            // flags = SetNZC(_result,(R2 & 0x20000000));
            ctx.N = (int)_result_30 < 0;
            ctx.Z = _result_30 == 0;
            // C takes bit 29 of the shifted value, which is bit 22 of the original word.
            ctx.C = (ctx.R2 & 0x20000000) != 0;
            // R2 = _result;
            ctx.R2 = _result_30;
            // _run_cycles += JumpCycles(0x0205eb6c);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205eb6c, true);
            // uint _return_addr_21 = 33780023;
            uint _retAddr_21 = 0x02037136 | 1;
            // R14 = _return_addr_21;
            ctx.R14 = _retAddr_21;
            // PushActiveCall(0x02037136);
            Recomp.PushActiveCall(0x02037136);
            // FUN_0205EB6C(ctx);
            Funcs.FUN_0205EB6C(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x02037136))
                if (!Recomp.TryResumeAt(0x02037136))
                {
                    // return;
                    return;
                }
            }
        // After FUN_0205EB6C the routine goes straight to the shared exit.
        L_09:
            ;
            // _run_cycles += FetchCycles(0x02037120,1,1); 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037120, 1, true);
            // _run_cycles += JumpCycles(0x0203716a);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203716a, true);
            // goto TAG_15;
            goto L_15;
        // This is reached from L_07 when the compare fails. The call goes through the word at
        // offset 24 of the table whose address is the first word of R5's object, with R0 = R5 and
        // R1 = R4 + 4. Bit 0 of the target selects Thumb or ARM timing.
        L_10:
            ;
            // _run_cycles += FetchCycles(0x02037120,4,1) + FetchCycles(0x02037140, 1, 1);
            Scheduler.Cycles += (CPUTiming.FetchCycles(0x02037120, 4, true) + CPUTiming.FetchCycles(0x02037140, 1, true));
            // R0 = R5;
            ctx.R0 = ctx.R5;
            // R2 = Read32((R0 + 0));
            ctx.R2 = Loads.Word(ctx.R0 + 0);
            // uint _rm = R4;
            uint _rm_35 = ctx.R4;
            // uint _rs = 4;
            uint _rs_28 = 0x04;
            // uint _result = _rm + _rs;
            uint _result_34 = _rm_35 + _rs_28;
            // flags = SetNZCV(flags, _rm, _rs, _result,ADD);
            ctx.N = (int)_result_34 < 0;
            ctx.Z = _result_34 == 0;
            ctx.C = _result_34 < _rm_35;
            ctx.V = (int)((_rm_35 ^ _result_34) & (_rs_28 ^ _result_34)) < 0;
            // R1 = _result;
            ctx.R1 = _result_34;
            // R2 = Read32((R2 + 24));
            ctx.R2 = Loads.Word(ctx.R2 + 24);
            // uint _target = R2;
            uint _target_23 = ctx.R2;
            // _run_cycles += JumpCycles(_target, _target & 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(_target_23, (_target_23 & 1) != 0);
            // uint _return_addr_23 = 33780035;
            uint _retAddr_23 = 0x02037142 | 1;
            // R14 = _return_addr_23;
            ctx.R14 = _retAddr_23;
            // LookupFunc(_target)(ctx);
            Recomp.LookupFunc(_target_23).Invoke(ctx);
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x02037142))
                if (!Recomp.TryResumeAt(0x02037142))
                {
                    // return;
                    return;
                }
            }
        // R5 is advanced by 68 in place here, unlike L_13, which leaves R5 unchanged.
        L_11:
            ;
            // _run_cycles += FetchCycles(0x02037140,7,1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037140, 7, true);
            // R1 = Read32((R4 + 16));
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            // R5 += 68;
            ctx.R5 += 68;
            // R1 <<= 7;
            ctx.R1 <<= 7;
            // uint _rm = R5;
            uint _rm_40 = ctx.R5;
            // uint _rs = 0;
            uint _rs_31 = 0x00;
            // uint _result = _rm + _rs;
            uint _result_39 = _rm_40 + _rs_31;
            // flags = SetV(_rm, _rs, _result,ADD);
            ctx.V = (int)((_rm_40 ^ _result_39) & (_rs_31 ^ _result_39)) < 0;
            // R0 = _result;
            ctx.R0 = _result_39;
            // uint _result = R1 >> 30;
            uint _result_40 = ctx.R1 >> 30;
            // flags = SetNZC(_result,(R1 & 0x20000000));
            ctx.N = (int)_result_40 < 0;
            ctx.Z = _result_40 == 0;
            ctx.C = (ctx.R1 & 0x20000000) != 0;
            // R1 = _result;
            ctx.R1 = _result_40;
            // _run_cycles += JumpCycles(0x02032adc);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032adc, true);
            // uint _return_addr_25 = 33780049;
            uint _retAddr_25 = 0x02037150 | 1;
            // R14 = _return_addr_25;
            ctx.R14 = _retAddr_25;
            // PushActiveCall(0x02037150);
            Recomp.PushActiveCall(0x02037150);
            // FUN_02032ADC(ctx);
            Funcs.FUN_02032ADC(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x02037150))
                if (!Recomp.TryResumeAt(0x02037150))
                {
                    // return;
                    return;
                }
            }
        L_12:
            ;
            // _run_cycles += FetchCycles(0x02037140,1,1); 
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037140, 1, true);
            // _run_cycles += JumpCycles(0x0203716a);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203716a, true);
            // goto TAG_15;
            goto L_15;
        // R5 is left as it was, because L_14 passes R5 itself to FUN_020BF1B8 after this call.
        L_13:
            ;
            // _run_cycles += FetchCycles(0x02037140,7,1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037140, 7, true);
            // R1 = Read32((R4 + 16));
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            // R0 = R5;
            ctx.R0 = ctx.R5;
            // R1 <<= 7;
            ctx.R1 <<= 7;
            // uint _rm = R0;
            uint _rm_44 = ctx.R0;
            // uint _rs = 68;
            uint _rs_34 = 0x44;
            // uint _result = _rm + _rs;
            uint _result_45 = _rm_44 + _rs_34;
            // flags = SetV(_rm, _rs, _result,ADD);
            ctx.V = (int)((_rm_44 ^ _result_45) & (_rs_34 ^ _result_45)) < 0;
            // R0 = _result;
            ctx.R0 = _result_45;
            // uint _result = R1 >> 30;
            uint _result_46 = ctx.R1 >> 30;
            // flags = SetNZC(_result,(R1 & 0x20000000));
            ctx.N = (int)_result_46 < 0;
            ctx.Z = _result_46 == 0;
            ctx.C = (ctx.R1 & 0x20000000) != 0;
            // R1 = _result;
            ctx.R1 = _result_46;
            // _run_cycles += JumpCycles(0x02032adc);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032adc, true);
            // uint _return_addr_27 = 33780065;
            uint _retAddr_27 = 0x02037160 | 1;
            // R14 = _return_addr_27;
            ctx.R14 = _retAddr_27;
            // PushActiveCall(0x02037160);
            Recomp.PushActiveCall(0x02037160);
            // FUN_02032ADC(ctx);
            Funcs.FUN_02032ADC(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x02037160))
                if (!Recomp.TryResumeAt(0x02037160))
                {
                    // return;
                    return;
                }
            }
        // R0 is the unadjusted R5, not R5 + 68, and R2 is 1.
        L_14:
            ;
            // _run_cycles += FetchCycles(0x02037160,5,1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037160, 5, true);
            // R0 = R5;
            ctx.R0 = ctx.R5;
            // uint _rm = R4;
            uint _rm_48 = ctx.R4;
            // uint _rs = 4;
            uint _rs_37 = 0x04;
            // uint _result = _rm + _rs;
            uint _result_48 = _rm_48 + _rs_37;
            // flags = SetCV(_rm, _rs, _result,ADD);
            ctx.C = _result_48 < _rm_48;
            ctx.V = (int)((_rm_48 ^ _result_48) & (_rs_37 ^ _result_48)) < 0;
            // R1 = _result;
            ctx.R1 = _result_48;
            // uint _result = 1;
            uint _result_50 = 0x01;
            // flags = SetNZ(_result);
            ctx.N = (int)_result_50 < 0;
            ctx.Z = _result_50 == 0;
            // R2 = _result;
            ctx.R2 = _result_50;
            // _run_cycles += JumpCycles(0x020bf1b8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bf1b8, true);
            // uint _return_addr_29 = 33780075;
            uint _retAddr_29 = 0x0203716a | 1;
            // R14 = _return_addr_29;
            ctx.R14 = _retAddr_29;
            // PushActiveCall(0x0203716a);
            Recomp.PushActiveCall(0x0203716a);
            // FUN_020BF1B8(ctx);
            Funcs.FUN_020BF1B8(ctx);
            // PopActiveCall();
            Recomp.PopActiveCall();
            // if(IsUnwinding) 
            if (Recomp.IsUnwinding)
            {
                // if(!TryResumeAt(0x0203716a))
                if (!Recomp.TryResumeAt(0x0203716a))
                {
                    // return;
                    return;
                }
            }
        // Every exit passes here. The extra cycle is the cost of the pop, and R0 is always 0 on
        // return. R13 += 16 drops the local area before the 24-byte frame is popped in the order
        // it was pushed.
        L_15:
            ;
            // _run_cycles += 1 + FetchCycles(0x02037160,3,1);
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02037160, 3, true));
            // R0 = 0;
            ctx.R0 = 0x00;
            // flags = SetNZ(R0);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // R13 += 16;
            ctx.R13 += 16;
            // uint _base_7 = R13;
            uint _base_7 = ctx.R13;
            // R3 = Read32((R13 + 0));
            ctx.R3 = Memory.Read32(_base_7 + 0);
            // R4 = Read32((R13 + 4));
            ctx.R4 = Memory.Read32(_base_7 + 4);
            // R5 = Read32((R13 + 8));
            ctx.R5 = Memory.Read32(_base_7 + 8);
            // R6 = Read32((R13 + 12));
            ctx.R6 = Memory.Read32(_base_7 + 12);
            // R7 = Read32((R13 + 16));
            ctx.R7 = Memory.Read32(_base_7 + 16);
            // uint _retAddr = Read32((R13 + 20));
            uint _retAddr = Memory.Read32(_base_7 + 20);
            // _run_cycles -= SequentialSaving(_base_7,6,0);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_base_7, 6, false);
            // R13 += 24;
            ctx.R13 = _base_7 + 24;
            // _run_cycles += JumpCycles(_retAddr, _retAddr & 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(_retAddr, (_retAddr & 1) != 0);
            // if((_retAddr & ~1) == _modeBase)
            if ((_retAddr & 0xfffffffe) == _modeBase)
            {
                // goto TAG_16;
                goto L_16;
            }
            // switch(_retAddr & ~1)
            switch (_retAddr & 0xfffffffe)
            {
                // Popped return addresses that are labels of this routine are taken as local gotos
                // instead of leaving through IndirectJump.
                case 0x02037138:
                    goto L_10;
                case 0x02037142:
                    goto L_11;
                case 0x02037152:
                    goto L_13;
                case 0x0203716a:
                    goto L_15;
            }
            // The unsigned subtraction covers 0x020370aa up to 0x0203717b (0x020370aa + 210 =
            // 0x0203717c). Addresses below the start wrap to large values and fail the test. Any
            // in-range address not matched above throws instead of jumping into the middle of this
            // routine.
            if ((_retAddr & 0xfffffffe) - 0x020370aa < 210)
            {
                // 0x0203716e is reported as the site of the failing return.
                throw Recomp.JumpError("FUN_020370A8", 0x0203716e, _retAddr);
            }
            // R14 is captured before IndirectJump runs, so the tail jump uses the link value that
            // stood after the pop.
            uint _linkAddr = ctx.R14;
            // Recomp.IndirectJump(ctx, _retAddr);
            Recomp.IndirectJump(ctx, _retAddr);
            // Recomp.TailJump(ctx, R14, _modeBase);
            Recomp.TailJump(ctx, _linkAddr, _modeBase);
        // Bit 5 of the ARM CPSR is the Thumb state bit. It is set from bit 0 of the popped return
        // address, so execution returns in the state that bit selects.
        L_16:
            ;
            // CPSR = (CPSR & ~0x00000020) | ((_retAddr & 1) << 5);
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((_retAddr & 1) << 5), 0xff);
            // return;
            return;
        }
    }
}
