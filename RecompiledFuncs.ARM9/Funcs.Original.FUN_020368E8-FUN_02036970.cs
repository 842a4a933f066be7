/*
 * Two routines that run Thumb code from guest addresses 0x020368E8 and 0x02036970 on a
 * RecompContext register file, adding to Scheduler.Cycles for every fetched block, literal load,
 * branch and multi-register transfer. Both follow the same path. They push saved registers and the
 * return address onto the guest stack, reserve a 16-byte local record and call FUN_020A532C. They
 * fill the record with that result and the incoming R0, then pass the record's address to
 * FUN_02032D04 with R1 = 0 and look the low halfword of its answer up through FUN_020BDC98. The
 * first routine then queries FUN_02032D04 with R1 = 1, 2 and 3 and hands those values to
 * FUN_020C0AE0; the second sets or clears two bits in a halfword of the object that was found.
 * Every call is wrapped in PushActiveCall/PopActiveCall, and the resume labels let an unwound call
 * re-enter the routine partway through.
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
        /// Takes R0 as its only input and always returns 0 in R0. The real work is the call to
        /// FUN_020C0AE0, which happens only when FUN_020BDC98 finds something.
        /// </summary>
        public static void FUN_020368E8(RecompContext ctx)
        {
            Recomp.NoteEntry(33777896u);
            // Caller's return address with the Thumb bit cleared. The epilogue compares the popped
            // address against it to choose an ordinary return.
            uint _returnTo = ctx.R14 & ~1u;
            // On re-entry after an unwound call, jump straight to the label that follows the
            // matching call. This skips the prologue, so the frame pushed on the earlier entry
            // must still be in guest memory with R13 pointing at the locals.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33777906u))
                {
                    goto L_resume_33777906;
                }
                if (Recomp.TakePendingResume(33777924u))
                {
                    goto L_resume_33777924;
                }
                if (Recomp.TakePendingResume(33777940u))
                {
                    goto L_resume_33777940;
                }
                if (Recomp.TakePendingResume(33777952u))
                {
                    goto L_resume_33777952;
                }
                if (Recomp.TakePendingResume(33777962u))
                {
                    goto L_resume_33777962;
                }
                if (Recomp.TakePendingResume(33777972u))
                {
                    goto L_resume_33777972;
                }
                if (Recomp.TakePendingResume(33777984u))
                {
                    goto L_resume_33777984;
                }
                if (Recomp.TakePendingResume(33777994u))
                {
                    goto L_resume_33777994;
                }
                if (Recomp.TakePendingResume(33778004u))
                {
                    goto L_resume_33778004;
                }
                if (Recomp.TakePendingResume(33778014u))
                {
                    goto L_resume_33778014;
                }
            }
            // Charge the fetch of the prologue block, then let pending scheduler events run once
            // the cycle count reaches NextEvent.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020368E0, 5, true);
            Recomp.NoteBlock(ctx, 0x020368e8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020368e8);
            }
            // Push R3–R7 and R14 as six words below SP, R3 lowest and R14 highest. Together with
            // the 16 bytes of locals below them this gives a 40-byte frame: locals at SP+0..15 and
            // saved registers at SP+16..39.
            var _dst = (uint)(ctx.R13 - 0x18u);
            Memory.Write32((uint)(_dst + 0), ctx.R3);
            Memory.Write32((uint)(_dst + 4), ctx.R4);
            Memory.Write32((uint)(_dst + 8), ctx.R5);
            Memory.Write32((uint)(_dst + 12), ctx.R6);
            Memory.Write32((uint)(_dst + 16), ctx.R7);
            Memory.Write32((uint)(_dst + 20), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_dst, 6, true);
            ctx.R13 = ctx.R13 - 0x18u;
            ctx.R13 = ctx.R13 - 0x10u; //000368ea sub sp,#0x10          
            { uint lhs = ctx.R0; uint rhs = 0u; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R4 = res; } //000368ec add r4,r0,#0x0         
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A532C, true);
            // The return address is the resume key 33777906 with bit 0 set for Thumb; the resume
            // checks and the epilogue use it with that bit cleared.
            ctx.R14 = 33777907u; // 000368ee bl 0x020a532c ...                
            Recomp.PushActiveCall(33777906u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding and this call site cannot resume, return at once and leave
            // the frame in place for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33777906u))
            {
                return;
            }
            L_resume_33777906:;
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020368E0, 7, true) + CPUTiming.FetchCycles(0x02036900, 2, true));
            // R7 keeps the address of the local record for every later FUN_02032D04 call. The
            // record is laid out as [result, input R0, result, input R0].
            ctx.R7 = ctx.R13; //000368f2 add r7,sp,#0             
            Memory.Write32((uint)(ctx.R13 + 8), ctx.R0); //000368f4 str r0,[sp,#0x8]         
            Memory.Write32((uint)(ctx.R13 + 0), ctx.R0); //000368f6 str r0,[sp,#0x0]         
            { uint lhs = ctx.R7; uint rhs = 0u; uint res = lhs + rhs; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; } //000368f8 add r0,r7,#0x0         
            { uint res = 0u; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R1 = res; } //000368fa mov r1,#0x0            
            Memory.Write32((uint)(ctx.R13 + 12), ctx.R4); //000368fc str r4,[sp,#0xc]         
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R4); //000368fe str r4,[sp,#0x4]         
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 33777925u; // 00036900 bl 0x2032d04 ...                
            Recomp.PushActiveCall(33777924u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33777924u))
            {
                return;
            }
            L_resume_33777924:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036900, 8, true);
            // Zero-extend the low halfword of FUN_02032D04's result into R2, the third argument to
            // FUN_020BDC98; for example 0x00012345 becomes 0x2345.
            ctx.R0 = ctx.R0 << 0x10; //00036904 lsl r0,r0,#0x10       
            ctx.R2 = ctx.R0 >> 0x10; //00036906 lsr r2,r0,#0x10       
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02036964);
            ctx.R0 = 35242192; // const: 35242192
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x02036968);
            ctx.R1 = 4100; // const: 4100
            // R0 is the word stored at the fixed address loaded above, plus 16; R1 is the constant
            // 4100.
            ctx.R0 = Loads.Word(ctx.R0);
            { uint lhs = ctx.R0; uint rhs = 16u; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; } //0003690e add r0,r0,#0x10        
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020BDC98, true);
            ctx.R14 = 33777941u;
            Recomp.PushActiveCall(33777940u);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33777940u))
            {
                return;
            }
            L_resume_33777940:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036900, 2, true);
            { uint lhs = ctx.R0; uint rhs = 0u; uint res = lhs + rhs; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R6 = res; }
            // A zero result from FUN_020BDC98 skips every remaining call and goes straight to the
            // epilogue. Because that label is also a resume point, it is reached both by this
            // branch and by resumption.
            if (ctx.Z) { Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203695E, true); goto L_resume_33778014; }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036900, 4, true);
            { uint lhs = ctx.R7; uint rhs = 0u; uint res = lhs + rhs; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            { uint res = 1u; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R1 = res; }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 33777953u;
            // Three further queries on the same record with R1 = 1, 2 and 3; their results are
            // parked in R5, R4 and R3.
            Recomp.PushActiveCall(33777952u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33777952u))
            {
                return;
            }
            L_resume_33777952:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036920, 5, true);
            ctx.R5 = ctx.R0;
            { uint lhs = ctx.R7; uint rhs = 0u; uint res = lhs + rhs; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            { uint res = 2u; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R1 = res; }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 33777963u;
            Recomp.PushActiveCall(33777962u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33777962u))
            {
                return;
            }
            L_resume_33777962:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036920, 5, true);
            ctx.R4 = ctx.R0;
            { uint lhs = ctx.R7; uint rhs = 0u; uint res = lhs + rhs; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            { uint res = 3u; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R1 = res; }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 33777973u;
            Recomp.PushActiveCall(33777972u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33777972u))
            {
                return;
            }
            L_resume_33777972:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036920, 3, true);
            ctx.R3 = ctx.R0;
            // A value of zero from any of the three queries is replaced by a word from a table
            // whose address is itself read from 34601404. R5 takes word 0, R4 word 4 and R3 word
            // 8; nonzero values are kept. For example, if R5 is 0 and the table holds [a, b, c],
            // then R5 becomes a.
            ctx.Z = ctx.R5 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02036940, true); goto L_resume_33777984; }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036920, 3, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0203696C);
            ctx.R0 = 34601404u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0);
        // This label is both the branch target for a nonzero R5 and a resume point, so it must not
        // depend on the fallback load above having run.
        L_resume_33777984:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036940, 2, true);
            ctx.Z = ctx.R4 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203694A, true); goto L_resume_33777994; }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036940, 3, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0203696C);
            ctx.R0 = 34601404u;
            ctx.R0 = Loads.Word(ctx.R0);
            // Fallback for the second value comes from offset 4 of the same table.
            ctx.R4 = Loads.Word(ctx.R0 + 4u);
        L_resume_33777994:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036940, 2, true);
            ctx.Z = ctx.R3 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02036954, true); goto L_resume_33778004; }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036940, 3, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0203696C);
            ctx.R0 = 34601404u;
            ctx.R0 = Loads.Word(ctx.R0);
            // Fallback for the third value comes from offset 8.
            ctx.R3 = Loads.Word(ctx.R0 + 8u);
        L_resume_33778004:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036940, 5, true);
            // First argument is the word at offset 40 of the object FUN_020BDC98 returned; R1–R3
            // carry the three values, with fallbacks applied.
            ctx.R0 = Loads.Word(ctx.R6 + 40u);
            ctx.R1 = ctx.R5;
            { uint lhs = ctx.R4; uint rhs = 0u; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R2 = res; }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C0AE0, true);
            ctx.R14 = 33778015u;
            Recomp.PushActiveCall(33778014u);
            Funcs.FUN_020C0AE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778014u))
            {
                return;
            }
            L_resume_33778014:;
            // Epilogue shared by the success path, the zero-result branch and any resume; R0 is
            // cleared to 0 on all of them.
            Scheduler.Cycles += (long)(1L + CPUTiming.FetchCycles(0x02036940, 1, true) + CPUTiming.FetchCycles(0x02036960, 2, true));
            { uint res = 0u; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R0 = res; }
            // Drop the 16-byte locals so R13 points at the saved R3 before the pop.
            ctx.R13 = ctx.R13 + 0x10u;
            // The pop below restores R3–R7 and reads the saved return address into the candidate.
            // Equal to _returnTo means an ordinary return. An address matching an in-body label
            // continues there. Any other address from 33777898 up to 33778031 raises JumpError;
            // the unsigned subtraction makes one comparison cover both ends of that range.
            // Anything else is dispatched through IndirectJump and then TailJump back toward
            // _returnTo.
            uint candidate_799e;
            { uint _addr = ctx.R13; ctx.R3 = Memory.Read32(_addr); ctx.R4 = Memory.Read32(_addr + 4); ctx.R5 = Memory.Read32(_addr + 8); ctx.R6 = Memory.Read32(_addr + 12); ctx.R7 = Memory.Read32(_addr + 16); { candidate_799e = Memory.Read32(_addr + 20); Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr, 6, false); ctx.R13 = (uint)(_addr + 24); Scheduler.Cycles += (long)CPUTiming.JumpCycles(candidate_799e, (candidate_799e & 1) != 0); if ((candidate_799e & ~1u) == _returnTo) goto L_return; switch (candidate_799e & ~1u) { case 33777984: goto L_resume_33777984; case 33777994: goto L_resume_33777994; case 33778004: goto L_resume_33778004; case 33778014: goto L_resume_33778014; default: if ((candidate_799e & ~1u) - 33777898u < 134u) throw Recomp.JumpError("FUN_020368E8", 33778018u, candidate_799e); { uint _t = ctx.R14; Recomp.IndirectJump(ctx, candidate_799e); Recomp.TailJump(ctx, _t, _returnTo); } goto L_return; } } }
        // Reached only through the gotos inside the pop block, each of which follows the
        // assignment of the candidate.
        L_return:;
            // Sets the Thumb bit (CPSR 0x20) from bit 0 of the return address.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20) | ((candidate_799e & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Takes R0 as input and always returns 0. When FUN_020BDC98 finds an object, it sets or
        /// clears bits 4 and 15 of the halfword at object+28, depending on FUN_02032D04 with R1 =
        /// 1.
        /// </summary>
        public static void FUN_02036970(RecompContext ctx)
        {
            Recomp.NoteEntry(33778032u);
            // Masked caller return address, compared with the popped address in the epilogue.
            uint _returnTo = ctx.R14 & ~1u;
            // Resume dispatch, as in FUN_020368E8. It skips the prologue, so the earlier frame
            // must still be on the guest stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33778042u))
                {
                    goto L_resume_33778042;
                }
                if (Recomp.TakePendingResume(33778060u))
                {
                    goto L_resume_33778060;
                }
                if (Recomp.TakePendingResume(33778076u))
                {
                    goto L_resume_33778076;
                }
                if (Recomp.TakePendingResume(33778092u))
                {
                    goto L_resume_33778092;
                }
                if (Recomp.TakePendingResume(33778104u))
                {
                    goto L_resume_33778104;
                }
                if (Recomp.TakePendingResume(33778108u))
                {
                    goto L_resume_33778108;
                }
                if (Recomp.TakePendingResume(33778110u))
                {
                    goto L_resume_33778110;
                }
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036960, 5, true);
            Recomp.NoteBlock(ctx, 0x02036970);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02036970);
            }
            // Push R3, R4, R5 and R14 (16 bytes), then reserve 16 bytes of locals, giving a
            // 32-byte frame.
            var _dst = (uint)(ctx.R13 - 0x10u);
            Memory.Write32((uint)(_dst + 0), ctx.R3);
            Memory.Write32((uint)(_dst + 4), ctx.R4);
            Memory.Write32((uint)(_dst + 8), ctx.R5);
            Memory.Write32((uint)(_dst + 12), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_dst, 4, true);
            ctx.R13 = ctx.R13 - 0x10u;
            ctx.R13 = ctx.R13 - 0x10u; //00036972 sub sp,#0x10          
            { uint lhs = ctx.R0; uint rhs = 0u; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R5 = res; } //00036974 add r5,r0,#0x0         
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 33778043u; // 00036976 bl 0x20a532c ...                
            Recomp.PushActiveCall(33778042u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778042u))
            {
                return;
            }
            L_resume_33778042:;
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02036960, 3, true) + CPUTiming.FetchCycles(0x02036980, 6, true));
            // R4 holds the address of the local record [result, input R0, result, input R0] for
            // both FUN_02032D04 calls.
            ctx.R4 = ctx.R13;
            Memory.Write32((uint)(ctx.R13 + 8), ctx.R0);
            Memory.Write32((uint)(ctx.R13 + 0), ctx.R0);
            { uint lhs = ctx.R4; uint rhs = 0u; uint res = lhs + rhs; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            { uint res = 0u; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R1 = res; }
            Memory.Write32((uint)(ctx.R13 + 12), ctx.R5);
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R5);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 33778061u;
            Recomp.PushActiveCall(33778060u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778060u))
            {
                return;
            }
            L_resume_33778060:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036980, 8, true);
            // Keep only the low halfword of the query result as R2 for FUN_020BDC98.
            ctx.R0 = ctx.R0 << 0x10;
            ctx.R2 = ctx.R0 >> 0x10;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020369C4);
            ctx.R0 = 35242192; // const: 35242192
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020369C8);
            ctx.R1 = 4100; // const: 4100
            ctx.R0 = Loads.Word(ctx.R0);
            { uint lhs = ctx.R0; uint rhs = 16u; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020BDC98, true);
            ctx.R14 = 33778077u; // 00036998 bl 0x20bdc98 ...                
            Recomp.PushActiveCall(33778076u);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778076u))
            {
                return;
            }
            L_resume_33778076:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02036980, 2, true);
            { uint lhs = ctx.R0; uint rhs = 0u; uint res = lhs - rhs; ctx.Z = res == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0; } //0003699c sub r0,r0,#0x0         
            // When nothing is found, skip the halfword update and return 0.
            if (ctx.Z) { Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020369BE, true); goto L_resume_33778110; }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020369A0, 6, true);
            ctx.R5 = ctx.R0; //000369a0 add r5,r0,#0x0         
            ctx.R0 = ctx.R4; //000369a2 add r0,r4,#0x0         
            { uint res = 1u; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R1 = res; } //000369a4 mov r1,#0x1            
            { uint lhs = ctx.R5; uint rhs = 24u; uint res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R5 = res; } //000369a6 add r5,r5,#0x18        
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 33778093u; // 000369a8 bl 0x2032d04 ...                
            Recomp.PushActiveCall(33778092u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778092u))
            {
                return;
            }
            L_resume_33778092:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020369A0, 3, true);
            { uint lhs = ctx.R0; uint rhs = 0u; uint res = lhs - rhs; ctx.Z = res == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0; } //000369ac sub r0,r0,#0x0         
            // The halfword is loaded before the branch. The load does not change flags, so Z still
            // reflects the FUN_02032D04 result tested just above.
            ctx.R1 = Loads.Halfword((uint)(ctx.R5 + 4)); //000369ae ldrh r1,[r5,#0x4]       
            // A zero result clears the bits and a nonzero result sets them; both paths meet at the
            // store.
            if (ctx.Z) { Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020369B8, true); goto L_resume_33778104; }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020369A0, 3, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020369CC);
            // 32784 is 0x8010, so OR sets bits 15 and 4; for example 0x0003 becomes 0x8013.
            ctx.R0 = 32784u; // const: 32784
            ctx.R0 = ctx.R0 | ctx.R1;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020369BC, true); goto L_resume_33778108; /* uncond branch */
        L_resume_33778104:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020369A0, 2, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020369D0);
            // 32751 is 0x7FEF, the 16-bit complement of 0x8010, so AND clears bits 15 and 4; for
            // example 0x8013 becomes 0x0003.
            ctx.R0 = 32751u; // const: 32751
            ctx.R0 = ctx.R0 & ctx.R1;
        L_resume_33778108:;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020369A0, 1, true);
            // Only the low 16 bits are written back, and the other bits of the halfword are kept.
            Memory.Write16((uint)(ctx.R5 + 4), (ushort)ctx.R0);
        L_resume_33778110:;
            // Shared epilogue for the updated, not-found and resumed paths; R0 becomes 0 on all of
            // them.
            Scheduler.Cycles += (long)(1L + CPUTiming.FetchCycles(0x020369A0, 1, true) + CPUTiming.FetchCycles(0x020369C0, 2, true));
            { uint res = 0u; ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.R0 = res; }
            ctx.R13 = ctx.R13 + 0x10u;
            // The pop restores R3–R5 and reads the return address. Addresses from 33778034 up to
            // 33778131 that match no label raise JumpError; outside addresses go through
            // IndirectJump and then TailJump.
            uint candidate_79ca;
            { uint _addr = ctx.R13; ctx.R3 = Memory.Read32(_addr); ctx.R4 = Memory.Read32(_addr + 4); ctx.R5 = Memory.Read32(_addr + 8); { candidate_79ca = Memory.Read32(_addr + 12); Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr, 4, false); ctx.R13 = (uint)(_addr + 16); Scheduler.Cycles += (long)CPUTiming.JumpCycles(candidate_79ca, (candidate_79ca & 1) != 0); if ((candidate_79ca & ~1u) == _returnTo) goto L_return; switch (candidate_79ca & ~1u) { case 33778104: goto L_resume_33778104; case 33778108: goto L_resume_33778108; case 33778110: goto L_resume_33778110; default: if ((candidate_79ca & ~1u) - 33778034u < 98u) throw Recomp.JumpError("FUN_02036970", 33778114u, candidate_79ca); { uint _t = ctx.R14; Recomp.IndirectJump(ctx, candidate_79ca); Recomp.TailJump(ctx, _t, _returnTo); } goto L_return; } } }
        L_return:;
            // The candidate is always assigned here, because only the gotos in the pop block reach
            // this label.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20) | ((candidate_79ca & 1) << 5), 0xFF);
        }
    }
}
