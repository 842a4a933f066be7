/*
 * Runs the ARM9 Thumb routine at guest address 0x20C2488 against the shared register context ctx
 * and emulated memory, charging CPU cycles to the scheduler as it goes. It saves R4-R7 and LR,
 * reserves 0x14 bytes of locals, copies three words from the object passed in R0 (at offset 0x74)
 * into them, and calls FUN_01FFB894 with the object and the incoming R1. It then reads a state
 * word at object+0xFC and, for values 0 to 9 only, dispatches through a halfword jump table in
 * guest memory. The handlers test flag bits at object+0x12C and object+0x118, call helper routines
 * and functions taken from a table that the object's first word points to, and may end by calling
 * FUN_020C2694 or by storing 7 into the state word. Each call site can be re-entered through the
 * pending-resume labels. The shared epilogue returns the state word in R0, then either returns to
 * the caller, jumps back inside this routine, or hands control to an outside target.
 */
#pragma warning disable CS8981, IDE1006
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All arguments and results travel in ctx registers: R0 is the object base and R1 a second
        /// argument, and on the normal exit R0 holds the word at object+0xFC. Stack traffic goes
        /// through NTRModern.ARM9.Memory at ctx.R13, so the caller's R13 must point at guest memory
        /// with 0x28 writable bytes below it.
        /// </summary>
        public static void FUN_020C2488(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x20C2488U);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped return target against it to tell a real return apart from a jump back into
            // this routine.
            var _ent_R14 = ctx.R14 & ~(uint)1;
            // When the runtime is resuming an interrupted call chain, this jumps straight to the
            // label that follows the recorded call address instead of rerunning the prologue. The
            // addresses are tried in ascending order and the first one TakePendingResume accepts
            // wins. Labels named L_ are entered directly, so the resume continues with the code
            // placed at that address.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x20C24A6U)) goto resume_0x20C24A6;
                if (Recomp.TakePendingResume(0x20C24EAU)) goto L_0x20C24EA;
                if (Recomp.TakePendingResume(0x20C24F2U)) goto resume_0x20C24F2;
                if (Recomp.TakePendingResume(0x20C24FCU)) goto L_0x20C24FC;
                if (Recomp.TakePendingResume(0x20C2504U)) goto resume_0x20C2504;
                if (Recomp.TakePendingResume(0x20C250CU)) goto resume_0x20C250C;
                if (Recomp.TakePendingResume(0x20C2518U)) goto resume_0x20C2518;
                if (Recomp.TakePendingResume(0x20C251CU)) goto resume_0x20C251C;
                if (Recomp.TakePendingResume(0x20C251EU)) goto L_0x20C251E;
                if (Recomp.TakePendingResume(0x20C252CU)) goto resume_0x20C252C;
                if (Recomp.TakePendingResume(0x20C252EU)) goto L_0x20C252E;
                if (Recomp.TakePendingResume(0x20C253AU)) goto L_0x20C253A;
                if (Recomp.TakePendingResume(0x20C253CU)) goto L_0x20C253C;
                if (Recomp.TakePendingResume(0x20C2552U)) goto L_0x20C2552;
                if (Recomp.TakePendingResume(0x20C2554U)) goto L_0x20C2554;
                if (Recomp.TakePendingResume(0x20C255AU)) goto resume_0x20C255A;
                if (Recomp.TakePendingResume(0x20C2562U)) goto L_0x20C2562;
                if (Recomp.TakePendingResume(0x20C2574U)) goto L_0x20C2574;
                if (Recomp.TakePendingResume(0x20C2588U)) goto resume_0x20C2588;
                if (Recomp.TakePendingResume(0x20C2596U)) goto resume_0x20C2596;
                if (Recomp.TakePendingResume(0x20C259EU)) goto resume_0x20C259E;
                if (Recomp.TakePendingResume(0x20C25A2U)) goto L_0x20C25A2;
                if (Recomp.TakePendingResume(0x20C25ACU)) goto L_0x20C25AC;
                if (Recomp.TakePendingResume(0x20C25CCU)) goto L_0x20C25CC;
                if (Recomp.TakePendingResume(0x20C25CEU)) goto L_0x20C25CE;
                if (Recomp.TakePendingResume(0x20C25DAU)) goto resume_0x20C25DA;
                if (Recomp.TakePendingResume(0x20C25E8U)) goto resume_0x20C25E8;
                if (Recomp.TakePendingResume(0x20C25EAU)) goto L_0x20C25EA;
                if (Recomp.TakePendingResume(0x20C260CU)) goto L_0x20C260C;
                if (Recomp.TakePendingResume(0x20C2614U)) goto resume_0x20C2614;
                if (Recomp.TakePendingResume(0x20C2626U)) goto L_0x20C2626;
                if (Recomp.TakePendingResume(0x20C263AU)) goto resume_0x20C263A;
                if (Recomp.TakePendingResume(0x20C264CU)) goto L_0x20C264C;
                if (Recomp.TakePendingResume(0x20C2664U)) goto L_0x20C2664;
                if (Recomp.TakePendingResume(0x20C266CU)) goto resume_0x20C266C;
                if (Recomp.TakePendingResume(0x20C267CU)) goto L_0x20C267C;
                if (Recomp.TakePendingResume(0x20C2680U)) goto L_0x20C2680;
            }
            // Charges the entry cost before any guest work: one extra cycle plus instruction
            // fetches for the prologue span. FetchCycles takes a region base and an instruction
            // count.
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C2480, 12, true) + CPUTiming.FetchCycles(0x20C24A0, 3, true);
            Recomp.NoteBlock(ctx, 0x020C2488);
            // Once the cycle counter reaches NextEvent, HandleEvents runs with this block address
            // before the prologue writes to memory.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020C2488);
            }
            // Pushes R4-R7 and LR as five words just below the caller's R13, with the lowest
            // register at the lowest address. It then subtracts the sequential-access saving for
            // the five stores from the cycle count.
            uint _stk_base_0x20C2488 = ctx.R13;
            uint _sb_0x20C2488 = _stk_base_0x20C2488 - 0x14U;
            NTRModern.ARM9.Memory.Write32(_sb_0x20C2488 + 0x0U, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_sb_0x20C2488 + 0x4U, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_sb_0x20C2488 + 0x8U, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_sb_0x20C2488 + 0xCU, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_sb_0x20C2488 + 0x10U, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_sb_0x20C2488, 5, true);
            // R13 ends 0x28 below the caller's value: 0x14 bytes for the saved registers and 0x14
            // bytes of locals. In the locals, [sp] and [sp+4] later carry the fifth and sixth
            // arguments to FUN_020C2694, and sp+8 through sp+0x13 hold the copied words.
            ctx.R13 = _stk_base_0x20C2488 - 0x14U;
            ctx.R13 = ctx.R13 - 0x14U;
            // R4 keeps the object base for the whole routine and R6 keeps the incoming R1. R5
            // walks the source of the copy, starting at object+0x74.
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R4;
            ctx.R5 = ctx.R5 + 0x74U;
            ctx.R6 = ctx.R1;
            // A two-word block load from object+0x74 with writeback, so R5 afterwards points at
            // object+0x7C.
            uint _base_0x20C2494 = ctx.R5;
            uint _ea_0x20C2494 = _base_0x20C2494;
            ctx.R0 = NTRModern.ARM9.Memory.Read32(_ea_0x20C2494 + 0x0U);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(_ea_0x20C2494 + 0x4U);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0x20C2494, 2, false);
            ctx.R5 = _base_0x20C2494 + 0x8U;
            // Stores those two words at sp+8 and sp+0xC, then the third word (from object+0x7C) at
            // sp+0x10. This gives a 12-byte local copy, and its address sp+8 is later passed as R1
            // to the offset-24 table function.
            ctx.R3 = ctx.R13 + 0x8U;
            uint _base_0x20C2498 = ctx.R3;
            uint _ea_0x20C2498 = _base_0x20C2498;
            NTRModern.ARM9.Memory.Write32(_ea_0x20C2498 + 0x0U, ctx.R0);
            NTRModern.ARM9.Memory.Write32(_ea_0x20C2498 + 0x4U, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0x20C2498, 2, true);
            ctx.R3 = _base_0x20C2498 + 0x8U;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R6;
            NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
            // Adding zero copies R4 into R0 and sets N and Z from it, while C and V always come
            // out false. The same pattern appears before each call that takes the object in R0.
            uint _l_0x20C24A4 = ctx.R4;
            uint _r_0x20C24A4 = 0U;
            uint _la_0x20C24A4 = _l_0x20C24A4 + _r_0x20C24A4;
            ctx.N = (((int)_la_0x20C24A4) < 0);
            ctx.Z = (_la_0x20C24A4 == 0);
            ctx.C = (_la_0x20C24A4 < _l_0x20C24A4);
            ctx.V = (((_l_0x20C24A4 ^ _la_0x20C24A4) & (_r_0x20C24A4 ^ _la_0x20C24A4)) >> 31 != 0);
            ctx.R0 = _la_0x20C24A4;
            // Calls FUN_01FFB894 with R0 = object and R1 = the incoming second argument. R14
            // carries the return address with bit 0 set for Thumb state, and Push/PopActiveCall
            // bracket the call. If the callee leaves the runtime unwinding, this routine returns
            // at once unless TryResumeAt accepts this call site.
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x20C24A7U;
            Recomp.PushActiveCall(0x20C24A6U);
            Funcs.FUN_01FFB894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C24A6U)) return;
            resume_0x20C24A6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C24A0, 6, true);
            // 75 << 2 = 0x12C, so R1 gets the halfword at object+0x12C and R0 gets its bit 1
            // (shift left 30, then right 31). With that bit clear, the routine goes straight to
            // the exit without reading the state word.
            ctx.R3 = 75U;
            ctx.R3 = ctx.R3 << 2;
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R3);
            ctx.R0 = ctx.R1 << 30;
            ctx.R0 >>= 31;
            ctx.Z = ctx.R0 == 0U;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C253A, true);
                goto L_0x20C253A;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C24A0, 7, true) + CPUTiming.FetchCycles(0x20C24C0, 5, true);
            }
            // Reuses R3 = 0x12C, and 0x12C - 0x2C = 0x100, so this clears bit 7 (mask 0x80) of the
            // word at object+0x100 and writes it back. R1 is untouched and still holds the
            // halfword from object+0x12C for the handlers at 0x20C2626 and 0x20C264C. R0 keeps the
            // cleared word, whose bit 9 the 0x20C264C handler reads.
            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R0 - 0x2CU;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R2 = 0x80U;
            ctx.R0 = (uint)(((int)ctx.R0) & ~((int)ctx.R2));
            ctx.R3 = ctx.R3 - 0x2CU;
            ctx.R2 = ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R3, ctx.R0);
            // R2 = the state word at object+0xFC. The comparison with 9 exits for unsigned values
            // above 9, so only 0..9 reach the table; a negative value read as unsigned is above 9
            // and also exits. Example: 10 exits and 9 dispatches.
            ctx.R2 = ctx.R2 + 0xFCU;
            ctx.R2 = Loads.Word(ctx.R2);
            uint _l_0x20C24C4 = ctx.R2;
            uint _r_0x20C24C4 = 9U;
            uint _sf_0x20C24C4 = _l_0x20C24C4 - _r_0x20C24C4;
            ctx.Z = (_sf_0x20C24C4 == 0U);
            ctx.C = (_l_0x20C24C4 >= _r_0x20C24C4);
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C253A, true);
                goto L_0x20C253A;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C24C0, 6, true);
            }
            // Table lookup: the state is doubled into a halfword index and the halfword at
            // 0x20C24D6 + 2*state is read, sign-extended and added to 0x20C24D8. Example: state 3
            // reads the halfword at 0x20C24DC, and state 0 reads the one at 0x20C24D6.
            uint _l_0x20C24C8 = ctx.R2;
            uint _r_0x20C24C8 = ctx.R2;
            uint _la_0x20C24C8 = _l_0x20C24C8 + _r_0x20C24C8;
            ctx.V = (((_l_0x20C24C8 ^ _la_0x20C24C8) & (_r_0x20C24C8 ^ _la_0x20C24C8)) >> 31 != 0);
            ctx.R2 = _la_0x20C24C8;
            ctx.R2 = ctx.R2 + 0x20C24D0U;
            ctx.R2 = Loads.Halfword(ctx.R2 + 0x6U);
            ctx.R2 = ctx.R2 << 16;
            uint _jt_n14_0x20C24D0 = (uint)(((int)ctx.R2) >> 16);
            ctx.C = (ctx.R2 & 0x8000U) != 0;
            ctx.R2 = _jt_n14_0x20C24D0;
            // Bit 0 of the target is dropped before matching. Only six handler addresses are
            // recognised, and any other computed target throws SwitchError naming this routine and
            // the table site.
            uint _t_0x20C24D4 = 0x20C24D8U + ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t_0x20C24D4, true);
            uint _jt_tgt_0x20C24D4 = _t_0x20C24D4 & ~(uint)1;
            switch (_jt_tgt_0x20C24D4) {
                case 0x20C24EAU:
                    goto L_0x20C24EA;
                case 0x20C2554U:
                    goto L_0x20C2554;
                case 0x20C2574U:
                    goto L_0x20C2574;
                case 0x20C2626U:
                    goto L_0x20C2626;
                case 0x20C264CU:
                    goto L_0x20C264C;
                case 0x20C2680U:
                    goto L_0x20C2680;
            }
            throw Recomp.SwitchError("FUN_020C2488", 0x20C24D4U, _t_0x20C24D4);
            // State handler. R5 starts at 0 and FUN_0205D684 is called with R0 = 0. Its R0 result
            // becomes an index into a signed byte table at a fixed guest address.
            L_0x20C24EA:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C24E0, 4, true);
            ctx.R0 = 0U;
            uint _im_0x20C24EC = 0U;
            ctx.N = (((int)_im_0x20C24EC) < 0);
            ctx.Z = (_im_0x20C24EC == 0);
            ctx.R5 = _im_0x20C24EC;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x205D684, true);
            ctx.R14 = 0x20C24F3U;
            Recomp.PushActiveCall(0x20C24F2U);
            Funcs.FUN_0205D684(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C24F2U)) return;
            resume_0x20C24F2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C24E0, 4, true);
            // ReadWordCycles charges the load of the table's base address. The byte is
            // sign-extended with the sbyte cast before it is compared with 0.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C2688);
            ctx.R1 = 35256324U;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            uint _l_0x20C24F8 = ctx.R0;
            uint _r_0x20C24F8 = 0U;
            uint _a_0x20C24F8 = _l_0x20C24F8 - _r_0x20C24F8;
            ctx.N = (((int)_a_0x20C24F8) < 0);
            ctx.V = (((_l_0x20C24F8 ^ _r_0x20C24F8) & (_l_0x20C24F8 ^ _a_0x20C24F8)) >> 31 != 0);
            // N != V after comparing with 0 means the byte is negative, which keeps R5 = 0. A byte
            // of 0 or more sets R5 = 1.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C24FC, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C24E0, 1, true);
                ctx.R5 = 1U;
            }
            L_0x20C24FC:;
            // When R5 is nonzero, the helper calls below are skipped and the offset-24 table
            // function runs at 0x20C251E.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C24E0, 2, true);
            uint _l_0x20C24FC = ctx.R5;
            uint _r_0x20C24FC = 0U;
            uint _sf_0x20C24FC = _l_0x20C24FC - _r_0x20C24FC;
            ctx.N = (((int)_sf_0x20C24FC) < 0);
            ctx.Z = (_sf_0x20C24FC == 0U);
            ctx.C = (_l_0x20C24FC >= _r_0x20C24FC);
            ctx.V = (((_l_0x20C24FC ^ _r_0x20C24FC) & (_l_0x20C24FC ^ _sf_0x20C24FC)) >> 31 != 0);
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C251E, true);
                goto L_0x20C251E;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2500, 2, true);
            }
            // The result of FUN_0205E480 becomes R5. A zero result sends control to 0x20C251E with
            // R5 = 0, which then falls to the bit-2 check instead of the table call.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x205E480, true);
            ctx.R14 = 0x20C2505U;
            Recomp.PushActiveCall(0x20C2504U);
            Funcs.FUN_0205E480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C2504U)) return;
            resume_0x20C2504:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2500, 2, true);
            uint _l_0x20C2508 = ctx.R0;
            uint _r_0x20C2508 = 0U;
            uint _la_0x20C2508 = _l_0x20C2508 + _r_0x20C2508;
            ctx.N = (((int)_la_0x20C2508) < 0);
            ctx.Z = (_la_0x20C2508 == 0);
            ctx.C = (_la_0x20C2508 < _l_0x20C2508);
            ctx.V = (((_l_0x20C2508 ^ _la_0x20C2508) & (_r_0x20C2508 ^ _la_0x20C2508)) >> 31 != 0);
            ctx.R5 = _la_0x20C2508;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C251E, true);
                goto L_0x20C251E;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2500, 2, true);
            }
            // A nonzero FUN_0205E480 result stays in R5 only if FUN_02062644 then returns a signed
            // value above zero. A zero or negative result runs the two calls below and clears R5.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2062644, true);
            ctx.R14 = 0x20C250DU;
            Recomp.PushActiveCall(0x20C250CU);
            Funcs.FUN_02062644(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C250CU)) return;
            resume_0x20C250C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2500, 2, true);
            uint _l_0x20C2510 = ctx.R0;
            uint _r_0x20C2510 = 0U;
            uint _sf_0x20C2510 = _l_0x20C2510 - _r_0x20C2510;
            ctx.N = (((int)_sf_0x20C2510) < 0);
            ctx.Z = (_sf_0x20C2510 == 0U);
            ctx.C = (_l_0x20C2510 >= _r_0x20C2510);
            ctx.V = (((_l_0x20C2510 ^ _r_0x20C2510) & (_l_0x20C2510 ^ _sf_0x20C2510)) >> 31 != 0);
            if (!ctx.Z && ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C251E, true);
                goto L_0x20C251E;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2500, 4, true);
            }
            // R0 = ~0, i.e. 0xFFFFFFFF, is the argument to FUN_02061764. FUN_0207F0D4 follows with
            // whatever R0 the first call leaves.
            ctx.R0 = 0U;
            uint _ma_0x20C2516 = ~ctx.R0;
            ctx.N = (((int)_ma_0x20C2516) < 0);
            ctx.Z = (_ma_0x20C2516 == 0);
            ctx.R0 = _ma_0x20C2516;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2061764, true);
            ctx.R14 = 0x20C2519U;
            Recomp.PushActiveCall(0x20C2518U);
            Funcs.FUN_02061764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C2518U)) return;
            resume_0x20C2518:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2500, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x207F0D4, true);
            ctx.R14 = 0x20C251DU;
            Recomp.PushActiveCall(0x20C251CU);
            Funcs.FUN_0207F0D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C251CU)) return;
            resume_0x20C251C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2500, 1, true);
            // R5 = 0, so the test at 0x20C251E takes the bit-2 path.
            ctx.R5 = 0U;
            // When R5 is nonzero, this calls the function whose address is the word at offset 24
            // of the table that the object's first word points to, with R0 = object and R1 = sp+8
            // (the local three-word copy), then leaves through the epilogue. When R5 is zero,
            // control goes to 0x20C252E.
            L_0x20C251E:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2500, 1, true) + CPUTiming.FetchCycles(0x20C2520, 1, true);
            uint _l_0x20C251E = ctx.R5;
            ctx.Z = (_l_0x20C251E == 0U);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C252E, true);
                goto L_0x20C252E;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2520, 5, true);
            }
            uint _l_0x20C2522 = ctx.R4;
            uint _r_0x20C2522 = 0U;
            uint _la_0x20C2522 = _l_0x20C2522 + _r_0x20C2522;
            ctx.N = (((int)_la_0x20C2522) < 0);
            ctx.Z = (_la_0x20C2522 == 0);
            ctx.C = (_la_0x20C2522 < _l_0x20C2522);
            ctx.V = (((_l_0x20C2522 ^ _la_0x20C2522) & (_r_0x20C2522 ^ _la_0x20C2522)) >> 31 != 0);
            ctx.R0 = _la_0x20C2522;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R13 + 8U;
            ctx.R2 = Loads.Word(ctx.R2 + 24U);
            // LookupFunc maps the guest address to a callable. Bit 0 of the address tells
            // JumpCycles whether the target is Thumb code.
            uint _jt_0x20C252A = ctx.R2;
            ctx.R14 = 0x20C252DU;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_jt_0x20C252A, (_jt_0x20C252A & 1) != 0);
            ctx.R14 = 0x20C252DU;
            Recomp.LookupFunc(_jt_0x20C252A)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C252CU)) return;
            resume_0x20C252C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2520, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2680, true);
            goto L_0x20C2680;
            // Tests bit 2 of the halfword at object+0x12C (shift left 29, then right 31). When the
            // bit is set, control falls into 0x20C253A and exits; when it is clear, control goes
            // to 0x20C253C.
            L_0x20C252E:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2520, 6, true);
            ctx.R1 = 75U;
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 >>= 31;
            ctx.Z = ctx.R0 == 0U;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C253C, true);
                goto L_0x20C253C;
            }
            // A shared early exit used by several checks; it only charges cycles and jumps to the
            // epilogue.
            L_0x20C253A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2520, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2680, true);
            goto L_0x20C2680;
            // Prepares the values used by the 0x20C260C tail. R6 = the word at object+0x90, R1 =
            // 0x12C - 0x2C = 0x100, and R5 = bit 9 of the word at object+0x100 (shift left 22,
            // then right 31).
            L_0x20C253C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2520, 2, true) + CPUTiming.FetchCycles(0x20C2540, 8, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x90U;
            ctx.R1 = ctx.R1 - 0x2CU;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R1);
            ctx.R5 = 1U;
            ctx.R0 = ctx.R0 << 22;
            ctx.R0 >>= 31;
            // Subtracting 1 gives zero exactly when the bit is 1, which keeps R5 = 1. A bit of 0
            // clears R5.
            uint _a_0x20C254E = ctx.R0 - 1U;
            ctx.Z = (_a_0x20C254E == 0U);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2552, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2540, 1, true);
                ctx.R5 = 0U;
            }
            L_0x20C2552:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2540, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C260C, true);
            goto L_0x20C260C;
            // State handler: calls FUN_020BDFF4 with R0 = object and turns its result into a 0/1
            // flag in R3, where any nonzero result gives 1.
            L_0x20C2554:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2540, 3, true);
            uint _l_0x20C2554 = ctx.R4;
            uint _r_0x20C2554 = 0U;
            uint _la_0x20C2554 = _l_0x20C2554 + _r_0x20C2554;
            ctx.N = (((int)_la_0x20C2554) < 0);
            ctx.Z = (_la_0x20C2554 == 0);
            ctx.C = (_la_0x20C2554 < _l_0x20C2554);
            ctx.V = (((_l_0x20C2554 ^ _la_0x20C2554) & (_r_0x20C2554 ^ _la_0x20C2554)) >> 31 != 0);
            ctx.R0 = _la_0x20C2554;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20BDFF4, true);
            ctx.R14 = 0x20C255BU;
            Recomp.PushActiveCall(0x20C255AU);
            Funcs.FUN_020BDFF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C255AU)) return;
            resume_0x20C255A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2540, 3, true);
            ctx.R3 = 1U;
            uint _iv_0x20C255E = ctx.R0;
            ctx.Z = (_iv_0x20C255E == 0U);
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2562, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2560, 1, true);
                ctx.R3 = 0U;
            }
            // 1 << 8 = 0x100. This rewrites bit 7 of the word at object+0x100 from R3 and leaves
            // every other bit as read. R3 << 31 >> 24 moves bit 0 to bit 7, so R3 = 1 ORs in 0x80.
            // Execution then falls into the 0x20C2574 handler.
            L_0x20C2562:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2560, 9, true);
            ctx.R1 = 1U;
            ctx.R1 = ctx.R1 << 8;
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
            ctx.R0 = 0x80U;
            ctx.R2 = (uint)(((int)ctx.R2) & ~((int)ctx.R0));
            ctx.R0 = ctx.R3 << 31;
            ctx.R0 >>= 24;
            ctx.R0 = ctx.R0 | ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
            // State handler, also reached from 0x20C2554. 70 << 2 = 0x118, so R1 = the halfword at
            // object+0x118, and R7 = 32770, which has bits 15 and 1 set. Only when both bits are
            // set does it call FUN_0205E480; otherwise it tries the bits-15-and-2 test at
            // 0x20C25CE.
            L_0x20C2574:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2560, 6, true) + CPUTiming.FetchCycles(0x20C2580, 2, true);
            ctx.R5 = 70U;
            ctx.R5 = ctx.R5 << 2;
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C268C);
            ctx.R7 = 32770U;
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 & ctx.R7;
            uint _l_0x20C2582 = ctx.R0;
            uint _r_0x20C2582 = ctx.R7;
            uint _sf_0x20C2582 = _l_0x20C2582 - _r_0x20C2582;
            ctx.N = (((int)_sf_0x20C2582) < 0);
            ctx.Z = (_sf_0x20C2582 == 0U);
            ctx.C = (_l_0x20C2582 >= _r_0x20C2582);
            ctx.V = (((_l_0x20C2582 ^ _r_0x20C2582) & (_l_0x20C2582 ^ _sf_0x20C2582)) >> 31 != 0);
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C25CE, true);
                goto L_0x20C25CE;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2580, 2, true);
            }
            // A zero result from FUN_0205E480 goes to 0x20C25AC. A nonzero result runs the
            // offset-24 table function with R1 = sp+8, then FUN_02061764 with R0 = 0xFFFFFFFF and
            // FUN_0207F0D4, and finally stores 7 into the state word.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x205E480, true);
            ctx.R14 = 0x20C2589U;
            Recomp.PushActiveCall(0x20C2588U);
            Funcs.FUN_0205E480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C2588U)) return;
            resume_0x20C2588:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2580, 2, true);
            uint _l_0x20C258A = ctx.R0;
            ctx.Z = (_l_0x20C258A == 0U);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C25AC, true);
                goto L_0x20C25AC;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2580, 5, true);
            }
            uint _l_0x20C258C = ctx.R4;
            uint _r_0x20C258C = 0U;
            uint _la_0x20C258C = _l_0x20C258C + _r_0x20C258C;
            ctx.N = (((int)_la_0x20C258C) < 0);
            ctx.Z = (_la_0x20C258C == 0);
            ctx.C = (_la_0x20C258C < _l_0x20C258C);
            ctx.V = (((_l_0x20C258C ^ _la_0x20C258C) & (_r_0x20C258C ^ _la_0x20C258C)) >> 31 != 0);
            ctx.R0 = _la_0x20C258C;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R13 + 8U;
            ctx.R2 = Loads.Word(ctx.R2 + 24U);
            uint _jt_0x20C2594 = ctx.R2;
            ctx.R14 = 0x20C2597U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_jt_0x20C2594, (_jt_0x20C2594 & 1) != 0);
            ctx.R14 = 0x20C2597U;
            Recomp.LookupFunc(_jt_0x20C2594)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C2596U)) return;
            resume_0x20C2596:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2580, 4, true);
            ctx.R0 = 0U;
            uint _ma_0x20C259A = ~ctx.R0;
            ctx.N = (((int)_ma_0x20C259A) < 0);
            ctx.Z = (_ma_0x20C259A == 0);
            ctx.R0 = _ma_0x20C259A;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2061764, true);
            ctx.R14 = 0x20C259FU;
            Recomp.PushActiveCall(0x20C259EU);
            Funcs.FUN_02061764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C259EU)) return;
            resume_0x20C259E:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2580, 1, true) + CPUTiming.FetchCycles(0x20C25A0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x207F0D4, true);
            ctx.R14 = 0x20C25A3U;
            Recomp.PushActiveCall(0x20C25A2U);
            Funcs.FUN_0207F0D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C25A2U)) return;
            // Stores 7 at object+0xFC, so the epilogue returns 7 in R0. This label is entered from
            // more than one path, so it repeats the scheduler event check.
            L_0x20C25A2:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25A0, 5, true);
            Recomp.NoteBlock(ctx, 0x020C25A2);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020C25A2);
            }
            ctx.R0 = ctx.R4;
            ctx.R1 = 7U;
            ctx.R0 = ctx.R0 + 0xFCU;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2680, true);
            goto L_0x20C2680;
            // R5 still holds 0x118 from 0x20C2574, and 0x118 + 0x14 = 0x12C, so this is the same
            // bit-2 test. A set bit exits; a clear bit prepares R6 and R5 as at 0x20C253C.
            L_0x20C25AC:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25A0, 5, true);
            ctx.R5 = ctx.R5 + 0x14U;
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R5);
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 >>= 31;
            ctx.Z = ctx.R0 == 0U;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2680, true);
                goto L_0x20C2680;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25A0, 5, true) + CPUTiming.FetchCycles(0x20C25C0, 5, true);
            }
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x90U;
            ctx.R6 = Loads.Word(ctx.R0);
            // R7 >> 7 turns 32770 into 256 (0x100), so this reads the same word at object+0x100
            // whose bit 9 decides R5.
            ctx.R0 = ctx.R7 >> 7;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R5 = 1U;
            ctx.R0 = ctx.R0 << 22;
            ctx.R0 >>= 31;
            uint _a_0x20C25C8 = ctx.R0 - 1U;
            ctx.Z = (_a_0x20C25C8 == 0U);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C25CC, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25C0, 1, true);
                ctx.R5 = 0U;
            }
            L_0x20C25CC:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25C0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C260C, true);
            goto L_0x20C260C;
            // R0 = R7 + 2 = 32772, which has bits 15 and 2 set. When both bits are set in the
            // halfword from object+0x118 and FUN_0205E480 returns nonzero, the offset-24 table
            // function runs and control joins 0x20C25A2 to store 7. Otherwise control goes to
            // 0x20C25EA.
            L_0x20C25CE:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25C0, 4, true);
            ctx.R0 = ctx.R7 + 2U;
            ctx.R1 = ctx.R1 & ctx.R0;
            uint _l_0x20C25D2 = ctx.R1;
            uint _r_0x20C25D2 = ctx.R0;
            uint _sf_0x20C25D2 = _l_0x20C25D2 - _r_0x20C25D2;
            ctx.N = (((int)_sf_0x20C25D2) < 0);
            ctx.Z = (_sf_0x20C25D2 == 0U);
            ctx.C = (_l_0x20C25D2 >= _r_0x20C25D2);
            ctx.V = (((_l_0x20C25D2 ^ _r_0x20C25D2) & (_l_0x20C25D2 ^ _sf_0x20C25D2)) >> 31 != 0);
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C25EA, true);
                goto L_0x20C25EA;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25C0, 2, true);
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x205E480, true);
            ctx.R14 = 0x20C25DBU;
            Recomp.PushActiveCall(0x20C25DAU);
            Funcs.FUN_0205E480(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C25DAU)) return;
            resume_0x20C25DA:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25C0, 2, true);
            uint _l_0x20C25DC = ctx.R0;
            ctx.Z = (_l_0x20C25DC == 0U);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C25EA, true);
                goto L_0x20C25EA;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25C0, 1, true) + CPUTiming.FetchCycles(0x20C25E0, 4, true);
            }
            uint _l_0x20C25E0 = ctx.R4;
            uint _r_0x20C25E0 = 0U;
            uint _la_0x20C25E0 = _l_0x20C25E0 + _r_0x20C25E0;
            ctx.N = (((int)_la_0x20C25E0) < 0);
            ctx.Z = (_la_0x20C25E0 == 0);
            ctx.C = (_la_0x20C25E0 < _l_0x20C25E0);
            ctx.V = (((_l_0x20C25E0 ^ _la_0x20C25E0) & (_r_0x20C25E0 ^ _la_0x20C25E0)) >> 31 != 0);
            ctx.R0 = _la_0x20C25E0;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R13 + 8U;
            ctx.R2 = Loads.Word(ctx.R2 + 24U);
            uint _jt_0x20C25E6 = ctx.R2;
            ctx.R14 = 0x20C25E9U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_jt_0x20C25E6, (_jt_0x20C25E6 & 1) != 0);
            ctx.R14 = 0x20C25E9U;
            Recomp.LookupFunc(_jt_0x20C25E6)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C25E8U)) return;
            resume_0x20C25E8:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25E0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C25A2, true);
            goto L_0x20C25A2;
            // The same bit-2 test on the halfword at object+0x12C. When the bit is clear, this
            // sets R6 from object+0x90 and R5 from bit 9 of object+0x100, then falls into
            // 0x20C260C.
            L_0x20C25EA:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25E0, 6, true);
            ctx.R1 = 75U;
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 >>= 31;
            ctx.Z = ctx.R0 == 0U;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2680, true);
                goto L_0x20C2680;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C25E0, 5, true) + CPUTiming.FetchCycles(0x20C2600, 5, true);
            }
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x90U;
            ctx.R1 = ctx.R1 - 0x2CU;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R1);
            ctx.R5 = 1U;
            ctx.R0 = ctx.R0 << 22;
            ctx.R0 >>= 31;
            uint _a_0x20C2608 = ctx.R0 - 1U;
            ctx.Z = (_a_0x20C2608 == 0U);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C260C, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2600, 1, true);
                ctx.R5 = 0U;
            }
            // Calls the function at offset 28 of the object's table with R0 = object. Its R0
            // result is then stored at sp+4 and R5 at sp, the two stack arguments of FUN_020C2694.
            L_0x20C260C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2600, 4, true);
            uint _l_0x20C260C = ctx.R4;
            uint _r_0x20C260C = 0U;
            uint _la_0x20C260C = _l_0x20C260C + _r_0x20C260C;
            ctx.N = (((int)_la_0x20C260C) < 0);
            ctx.Z = (_la_0x20C260C == 0);
            ctx.C = (_la_0x20C260C < _l_0x20C260C);
            ctx.V = (((_l_0x20C260C ^ _la_0x20C260C) & (_r_0x20C260C ^ _la_0x20C260C)) >> 31 != 0);
            ctx.R0 = _la_0x20C260C;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28U);
            uint _jt_0x20C2612 = ctx.R1;
            ctx.R14 = 0x20C2615U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_jt_0x20C2612, (_jt_0x20C2612 & 1) != 0);
            ctx.R14 = 0x20C2615U;
            Recomp.LookupFunc(_jt_0x20C2612)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C2614U)) return;
            resume_0x20C2614:;
            // Sets up the other arguments for FUN_020C2694. R0 = a fixed guest address, and R1 =
            // object + 0x44 + 0x30 = object+0x74, the block the prologue copied from. R2 = R6, the
            // word from object+0x90, and R3 = 0.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2600, 6, true) + CPUTiming.FetchCycles(0x20C2620, 3, true);
            ctx.R1 = ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
            ctx.R1 = ctx.R1 + 0x44U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C2690);
            ctx.R0 = 35298436U;
            ctx.R1 = ctx.R1 + 0x30U;
            uint _a_0x20C2622 = ctx.R6;
            uint _b_0x20C2622 = 0U;
            uint _s_0x20C2622 = _a_0x20C2622 + _b_0x20C2622;
            ctx.C = (_s_0x20C2622 < _a_0x20C2622);
            ctx.V = (((_a_0x20C2622 ^ _s_0x20C2622) & (_b_0x20C2622 ^ _s_0x20C2622)) >> 31 != 0);
            ctx.R2 = _s_0x20C2622;
            uint _im_0x20C2624 = 0U;
            ctx.N = (((int)_im_0x20C2624) < 0);
            ctx.Z = (_im_0x20C2624 == 0);
            ctx.R3 = _im_0x20C2624;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C267C, true);
            goto L_0x20C267C;
            // State handler. R1 still holds the halfword from object+0x12C loaded before dispatch,
            // so this tests its bit 2, and a set bit exits.
            L_0x20C2626:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2620, 3, true);
            ctx.R0 = ctx.R1 << 29;
            ctx.R0 >>= 31;
            ctx.Z = ctx.R0 == 0U;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2680, true);
                goto L_0x20C2680;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2620, 7, true);
            }
            // On this path R5 takes the word at object+0x90 and becomes R2. The word stored at sp
            // is 0 rather than a bit-9 flag, and R3 is 0 as well.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x90U;
            ctx.R5 = Loads.Word(ctx.R0);
            uint _l_0x20C2632 = ctx.R4;
            uint _r_0x20C2632 = 0U;
            uint _la_0x20C2632 = _l_0x20C2632 + _r_0x20C2632;
            ctx.N = (((int)_la_0x20C2632) < 0);
            ctx.Z = (_la_0x20C2632 == 0);
            ctx.C = (_la_0x20C2632 < _l_0x20C2632);
            ctx.V = (((_l_0x20C2632 ^ _la_0x20C2632) & (_r_0x20C2632 ^ _la_0x20C2632)) >> 31 != 0);
            ctx.R0 = _la_0x20C2632;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28U);
            uint _jt_0x20C2638 = ctx.R1;
            ctx.R14 = 0x20C263BU;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_jt_0x20C2638, (_jt_0x20C2638 & 1) != 0);
            ctx.R14 = 0x20C263BU;
            Recomp.LookupFunc(_jt_0x20C2638)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C263AU)) return;
            resume_0x20C263A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2620, 3, true) + CPUTiming.FetchCycles(0x20C2640, 6, true);
            ctx.R3 = 0U;
            ctx.R1 = ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R3);
            ctx.R1 = ctx.R1 + 0x44U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C2690);
            ctx.R0 = 35298436U;
            ctx.R1 = ctx.R1 + 0x30U;
            uint _l_0x20C2648 = ctx.R5;
            uint _r_0x20C2648 = 0U;
            uint _a_0x20C2648 = _l_0x20C2648 + _r_0x20C2648;
            ctx.N = (((int)_a_0x20C2648) < 0);
            ctx.Z = (_a_0x20C2648 == 0);
            ctx.C = (_a_0x20C2648 < _l_0x20C2648);
            ctx.V = (((_l_0x20C2648 ^ _a_0x20C2648) & (_r_0x20C2648 ^ _a_0x20C2648)) >> 31 != 0);
            ctx.R2 = _a_0x20C2648;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C267C, true);
            goto L_0x20C267C;
            // State handler using the same bit-2 test on the preserved halfword in R1. R0 still
            // holds the word from object+0x100 with bit 7 cleared before dispatch, so its bit 9
            // gives R5 without a new load. R6 = the word at object+0x90.
            L_0x20C264C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2640, 3, true);
            ctx.R1 = ctx.R1 << 29;
            ctx.R1 >>= 31;
            ctx.Z = ctx.R1 == 0U;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2680, true);
                goto L_0x20C2680;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2640, 7, true) + CPUTiming.FetchCycles(0x20C2660, 1, true);
            }
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 << 22;
            ctx.R1 = ctx.R1 + 0x90U;
            ctx.R0 >>= 31;
            ctx.R5 = 1U;
            ctx.R6 = Loads.Word(ctx.R1);
            uint _a_0x20C2660 = ctx.R0 - 1U;
            ctx.Z = (_a_0x20C2660 == 0U);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2664, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2660, 1, true);
                ctx.R5 = 0U;
            }
            // Calls the offset-28 table function, stores R5 at sp and the result at sp+4, and sets
            // R2 = R6, R1 = object+0x74 and R0 = the fixed address. This path passes R3 = 1, where
            // the 0x20C260C and 0x20C2626 paths pass 0.
            L_0x20C2664:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2660, 4, true);
            uint _l_0x20C2664 = ctx.R4;
            uint _r_0x20C2664 = 0U;
            uint _la_0x20C2664 = _l_0x20C2664 + _r_0x20C2664;
            ctx.N = (((int)_la_0x20C2664) < 0);
            ctx.Z = (_la_0x20C2664 == 0);
            ctx.C = (_la_0x20C2664 < _l_0x20C2664);
            ctx.V = (((_l_0x20C2664 ^ _la_0x20C2664) & (_r_0x20C2664 ^ _la_0x20C2664)) >> 31 != 0);
            ctx.R0 = _la_0x20C2664;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28U);
            uint _jt_0x20C266A = ctx.R1;
            ctx.R14 = 0x20C266DU;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_jt_0x20C266A, (_jt_0x20C266A & 1) != 0);
            ctx.R14 = 0x20C266DU;
            Recomp.LookupFunc(_jt_0x20C266A)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C266CU)) return;
            resume_0x20C266C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2660, 8, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
            ctx.R1 = ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R0);
            ctx.R1 = ctx.R1 + 0x44U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20C2690);
            ctx.R0 = 35298436U;
            ctx.R1 = ctx.R1 + 0x30U;
            uint _a_0x20C2678 = ctx.R6;
            uint _b_0x20C2678 = 0U;
            uint _s_0x20C2678 = _a_0x20C2678 + _b_0x20C2678;
            ctx.C = (_s_0x20C2678 < _a_0x20C2678);
            ctx.V = (((_a_0x20C2678 ^ _s_0x20C2678) & (_b_0x20C2678 ^ _s_0x20C2678)) >> 31 != 0);
            ctx.R2 = _s_0x20C2678;
            uint _im_0x20C267A = 1U;
            ctx.N = (((int)_im_0x20C267A) < 0);
            ctx.Z = (_im_0x20C267A == 0);
            ctx.R3 = _im_0x20C267A;
            // Calls FUN_020C2694 with R0-R3 and the two words at sp and sp+4, as set by whichever
            // path arrived. Its R0 result is replaced in the epilogue.
            L_0x20C267C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20C2660, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20C2694, true);
            ctx.R14 = 0x20C2681U;
            Recomp.PushActiveCall(0x20C2680U);
            Funcs.FUN_020C2694(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20C2680U)) return;
            // Epilogue. R0 = the state word at object+0xFC (R4 + 0xFC). The 0x14 bytes of locals
            // are then dropped and R4-R7 plus the saved return target are popped, leaving R13
            // equal to its value on entry. The do/while(false) scopes the epilogue's locals.
            L_0x20C2680:;
            do {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20C2680, 4, true);
                uint _l_0x20C2680 = ctx.R4;
                uint _r_0x20C2680 = 0xFCU;
                uint _la_0x20C2680 = _l_0x20C2680 + _r_0x20C2680;
                ctx.N = (((int)_la_0x20C2680) < 0);
                ctx.Z = (_la_0x20C2680 == 0);
                ctx.C = (_la_0x20C2680 < _l_0x20C2680);
                ctx.V = (((_l_0x20C2680 ^ _la_0x20C2680) & (_r_0x20C2680 ^ _la_0x20C2680)) >> 31 != 0);
                ctx.R4 = _la_0x20C2680;
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R13 = ctx.R13 + 0x14U;
                uint _base_0x20C2686 = ctx.R13;
                uint _ea_0x20C2686 = _base_0x20C2686;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_ea_0x20C2686 + 0x0U);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_ea_0x20C2686 + 0x4U);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_ea_0x20C2686 + 0x8U);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_ea_0x20C2686 + 0xCU);
                // The popped word is the value the prologue saved from LR, but it is read back
                // from guest memory, so whatever is there now decides where control goes.
                uint _jt_tgt_0x20C2686 = NTRModern.ARM9.Memory.Read32(_ea_0x20C2686 + 0x10U);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0x20C2686, 5, false);
                ctx.R13 = _base_0x20C2686 + 0x14U;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_jt_tgt_0x20C2686, (_jt_tgt_0x20C2686 & 1U) != 0U);
                // A target equal to the entry return address is an ordinary return. Otherwise, a
                // target that matches a label in this routine continues there.
                if ((_jt_tgt_0x20C2686 & ~(uint)1) == _ent_R14) goto L_return_0x20C2686;
                switch (_jt_tgt_0x20C2686 & ~(uint)1) {
                    case 0x20C24EAU: goto L_0x20C24EA;
                    case 0x20C24FCU: goto L_0x20C24FC;
                    case 0x20C251EU: goto L_0x20C251E;
                    case 0x20C252CU: goto resume_0x20C252C;
                    case 0x20C252EU: goto L_0x20C252E;
                    case 0x20C253AU: goto L_0x20C253A;
                    case 0x20C253CU: goto L_0x20C253C;
                    case 0x20C2552U: goto L_0x20C2552;
                    case 0x20C2554U: goto L_0x20C2554;
                    case 0x20C2562U: goto L_0x20C2562;
                    case 0x20C2574U: goto L_0x20C2574;
                    case 0x20C2596U: goto resume_0x20C2596;
                    case 0x20C25A2U: goto L_0x20C25A2;
                    case 0x20C25ACU: goto L_0x20C25AC;
                    case 0x20C25CCU: goto L_0x20C25CC;
                    case 0x20C25CEU: goto L_0x20C25CE;
                    case 0x20C25E8U: goto resume_0x20C25E8;
                    case 0x20C25EAU: goto L_0x20C25EA;
                    case 0x20C260CU: goto L_0x20C260C;
                    case 0x20C2614U: goto resume_0x20C2614;
                    case 0x20C2626U: goto L_0x20C2626;
                    case 0x20C263AU: goto resume_0x20C263A;
                    case 0x20C264CU: goto L_0x20C264C;
                    case 0x20C2664U: goto L_0x20C2664;
                    case 0x20C266CU: goto resume_0x20C266C;
                    case 0x20C267CU: goto L_0x20C267C;
                    case 0x20C2680U: goto L_0x20C2680;
                }
                // This is an unsigned range test: an address below 0x20C248A wraps to a large
                // value, so the test holds only for 0x20C248A through 0x20C2693. A target in that
                // range that matched no label throws JumpError. Example: 0x20C2690 gives 0x206,
                // which is below 0x20A, so it throws.
                if ((_jt_tgt_0x20C2686 & ~(uint)1) - 0x20C248AU < 0x20AU) throw Recomp.JumpError("FUN_020C2488", 0x20C2686U, _jt_tgt_0x20C2686);
                // Any target outside the range runs as an indirect jump. TailJump is then given
                // the R14 value from before that jump and the entry return address.
                var _t_0x20C2686 = ctx.R14;
                Recomp.IndirectJump(ctx, _jt_tgt_0x20C2686);
                Recomp.TailJump(ctx, _t_0x20C2686, _ent_R14);
                // On return, CPSR bit 5 (the Thumb state bit) is set from bit 0 of the return
                // target, and the other CPSR bits are kept.
                L_return_0x20C2686:;
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_jt_tgt_0x20C2686 & 1U) << 5), 0xFF);
            } while (false);
        }
    }
}
