/*
 * Runs one recompiled Thumb routine. When R0 is zero it returns at once. Otherwise it fills a
 * stack buffer through FUN_0200FD34 and reads flag and value bytes from fixed addresses to choose
 * a level in R4. It then calls a handler taken from a table reached through the word at 0x219C0D0.
 * When the handler returns a non-null pointer and the level is below that object's byte at offset
 * 2, it either passes the level to FUN_02033404 or, for a negative level, calls FUN_0202FDF4 on
 * the word at offset 8. Every exit pops the saved registers and dispatches on the popped return
 * address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020D37CC(RecompContext ctx) {
                // The caller's return address with the Thumb bit cleared; both exits compare the
                // popped LR against it to decide whether this is an ordinary return.
                uint returnAddress = ctx.R14 & ~1u;
                uint returnTarget;
                Recomp.NoteEntry((uint)0x20D37CC);
                // When a resume is pending, control jumps straight to the label that follows the
                // matching call or branch target, skipping the prologue, because the stack frame
                // is already in place from the first entry.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume((uint)0x20D37DA)) goto LAB_020d37da;
                    if (Recomp.TakePendingResume((uint)0x20D37FE)) goto LAB_020d37fe;
                    if (Recomp.TakePendingResume((uint)0x20D3810)) goto LAB_020d3810;
                    if (Recomp.TakePendingResume((uint)0x20D3812)) goto LAB_020d3812;
                    if (Recomp.TakePendingResume((uint)0x20D3820)) goto LAB_020d3820;
                    if (Recomp.TakePendingResume((uint)0x20D3828)) goto LAB_020d3828;
                    if (Recomp.TakePendingResume((uint)0x20D382A)) goto LAB_020d382a;
                    if (Recomp.TakePendingResume((uint)0x20D3834)) goto LAB_020d3834;
                    if (Recomp.TakePendingResume((uint)0x20D384A)) goto LAB_020d384a;
                    if (Recomp.TakePendingResume((uint)0x20D384C)) goto LAB_020d384c;
                    if (Recomp.TakePendingResume((uint)0x20D3856)) goto LAB_020d3856;
                }
                Scheduler.Cycles += FetchCycles(0x20D37C0, 3, true);
                Recomp.NoteBlock(ctx, 0x20D37CC);
                // Cycles are charged before the block runs, and scheduled events fire here once
                // the running count reaches the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20D37CC);
                // Pushes R2–R6 and LR as a 24-byte frame; the same six words are read back at both
                // exits in this order.
                uint entrySp = ctx.R13;
                uint saveBase = entrySp - 24;
                Write32(saveBase + 0, ctx.R2);
                Write32(saveBase + 4, ctx.R3);
                Write32(saveBase + 8, ctx.R4);
                Write32(saveBase + 12, ctx.R5);
                Write32(saveBase + 16, ctx.R6);
                Write32(saveBase + 20, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(saveBase, 6, true);
                ctx.R13 = entrySp - 24;
                // Compares R0 with zero: a zero argument skips all work and goes straight to the
                // pop-and-return exit.
                uint lhs1 = (uint)(ctx.R0), rhs1 = (uint)(0x0), res1 = (uint)(ctx.R0 - 0x0);
                ctx.N = (((int)res1) < 0); ctx.Z = (res1 == 0); ctx.C = (lhs1 >= rhs1); ctx.V = ((int)((lhs1 ^ rhs1) & (lhs1 ^ res1))) < 0;
                if (ctx.Z){
                    Scheduler.Cycles += JumpCycles(0x20D3856u, true);
                    goto LAB_020d3856;
                }
                Scheduler.Cycles += FetchCycles(0x20D37C0, 4, true);
                Scheduler.Cycles += ReadWordCycles((uint)(0x20d3858));
                // Calls FUN_0200FD34 with R0 pointing at the lowest frame slot (the saved R2) and
                // R1 = 0x2113039; the bytes read next at SP+1 and SP+3 are whatever that area
                // holds after the call.
                ctx.R1 = 0x2113039u;
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += JumpCycles(0x200FD34u, true);
                // LR carries the Thumb bit (0x20D37DB), while the active-call record and resume
                // label use the even address 0x20D37DA.
                ctx.R14 = (uint)(0x020d37db);
                Recomp.PushActiveCall((uint)(0x20d37da));
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the function returns here unless TryResumeAt reports that
                // execution resumes at this return point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D37DA)) return;
                LAB_020d37da: Scheduler.Cycles += FetchCycles(0x20D37C0, 3, true) + FetchCycles(0x20D37E0, 14, true);
                ctx.R2 = ctx.R13;
                ctx.R0 = 3u;
                // Loads R1 and R2 for the handler call further down; neither register changes
                // again before that call on any path.
                ctx.R0 = (uint)(sbyte)Read8(ctx.R2 + ctx.R0);
                ctx.R6 = 1u;
                ctx.R1 = (uint)(sbyte)Read8(ctx.R2 + ctx.R6);
                // Shifting left 24 and then logically right 16 keeps only the raw byte, now in
                // bits 8–15: a byte of 0xFE becomes 0xFFFFFFFE, then 0xFE000000, then 0x0000FE00.
                ctx.R0 = ctx.R0 << 24;
                ctx.R2 = ctx.R0 >> 16;
                Scheduler.Cycles += ReadWordCycles((uint)(0x20d385c));
                ctx.R0 = 0x219F80Cu;
                ctx.R3 = 4u;
                // R5 is the signed byte at 0x219F80C+4 and R0 is the byte at +1; both are tested
                // in the branches below.
                ctx.R5 = (uint)(sbyte)Read8(ctx.R0 + ctx.R3);
                ctx.R0 = (uint)(sbyte)Read8(ctx.R0 + ctx.R6);
                Scheduler.Cycles += ReadWordCycles((uint)(0x20d3860));
                ctx.R4 = 0x219F7CEu;
                ctx.R3 = 2u;
                // R3 is the signed byte at 0x219F7CE+2; the level computed in R4 is built from it.
                // R4 starts at 9 and stays 9 when the flag checks end early.
                ctx.R3 = (uint)(sbyte)Read8(ctx.R4 + ctx.R3);
                ctx.R4 = 9u;
                uint testValue1 = (uint)(ctx.R0);
                ctx.Z = testValue1 == 0;
                // R6 stays 1 unless the byte at 0x219F80C+1 is zero. A zero sets R6 to 0, and the
                // next test then sends control to the handler call with R4 = 9.
                if (!ctx.Z){
                    Scheduler.Cycles += JumpCycles(0x20D37FEu, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20D37E0, 1, true);
                    ctx.R6 = 0u;
                }
                LAB_020d37fe: Scheduler.Cycles += FetchCycles(0x20D37E0, 1, true) + FetchCycles(0x20D3800, 1, true);
                uint lhs2 = (uint)(ctx.R6), rhs2 = (uint)(0x0), res2 = (uint)(ctx.R6 - 0x0);
                ctx.N = (((int)res2) < 0); ctx.Z = (res2 == 0); ctx.C = (lhs2 >= rhs2); ctx.V = ((int)((lhs2 ^ rhs2) & (lhs2 ^ res2))) < 0;
                if (ctx.Z){
                    Scheduler.Cycles += JumpCycles(0x20D382Au, true);
                    goto LAB_020d382a;
                }
                Scheduler.Cycles += FetchCycles(0x20D3800, 5, true);
                Scheduler.Cycles += ReadWordCycles((uint)(0x20d385c));
                // R4 is reused as the base pointer here, dropping the 9, and every path from here
                // assigns it again before the handler call.
                ctx.R4 = 0x219F80Cu;
                ctx.R0 = 3u;
                ctx.R0 = (uint)(sbyte)Read8(ctx.R4 + ctx.R0);
                // Normalizes the byte at 0x219F80C+3 to 1 (non-zero) or 0; a 0 leads to
                // LAB_020d3828, which sets R4 to 0.
                uint testValue2 = (uint)(ctx.R0);
                ctx.Z = testValue2 == 0;
                if (ctx.Z){
                    Scheduler.Cycles += JumpCycles(0x20D3810u, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20D3800, 2, true);
                    ctx.R0 = 1u;
                    Scheduler.Cycles += JumpCycles(0x20D3812u, true);
                    goto LAB_020d3812;
                }
                LAB_020d3810: Scheduler.Cycles += FetchCycles(0x20D3800, 1, true);
                ctx.R0 = 0u;
                LAB_020d3812: Scheduler.Cycles += FetchCycles(0x20D3800, 2, true);
                uint lhs3 = (uint)(ctx.R0), rhs3 = (uint)(0x0), res3 = (uint)(ctx.R0 - 0x0);
                // Only Z, C and V are updated here; N keeps its earlier value, and only Z is
                // tested.
                ctx.Z = res3 == 0; ctx.C = (lhs3 >= rhs3); ctx.V = ((int)((lhs3 ^ rhs3) & (lhs3 ^ res3))) < 0;
                if (ctx.Z){
                    Scheduler.Cycles += JumpCycles(0x20D3828u, true);
                    goto LAB_020d3828;
                }
                Scheduler.Cycles += FetchCycles(0x20D3800, 4, true);
                // The level is R3+1, raised by 4 more when the byte at 0x219F80C+4 (R5) is
                // non-zero; with R3 = 2 that gives 3 or 7.
                ctx.R4 = ctx.R3 + 1u;
                ctx.R0 = 1u;
                uint testValue3 = (uint)(ctx.R5);
                ctx.Z = testValue3 == 0;
                if (!ctx.Z){
                    Scheduler.Cycles += JumpCycles(0x20D3820u, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20D3800, 1, true);
                    ctx.R0 = 0u;
                }
                LAB_020d3820: Scheduler.Cycles += FetchCycles(0x20D3820, 2, true);
                uint lhs4 = (uint)(ctx.R0), rhs4 = (uint)(0x0), res4 = (uint)(ctx.R0 - 0x0);
                ctx.N = (((int)res4) < 0); ctx.Z = (res4 == 0); ctx.C = (lhs4 >= rhs4); ctx.V = ((int)((lhs4 ^ rhs4) & (lhs4 ^ res4))) < 0;
                if (ctx.Z){
                    Scheduler.Cycles += JumpCycles(0x20D382Au, true);
                    goto LAB_020d382a;
                }
                Scheduler.Cycles += FetchCycles(0x20D3820, 2, true);
                uint addA1 = (uint)(ctx.R4), addB1 = (uint)(0x4u), addRes1 = (uint)(ctx.R4 + 0x4u);
                ctx.N = (((int)addRes1) < 0); ctx.Z = (addRes1 == 0); ctx.C = (addRes1 < addA1); ctx.V = ((int)((addA1 ^ addRes1) & (addB1 ^ addRes1))) < 0;
                ctx.R4 = (uint)(addRes1);
                Scheduler.Cycles += JumpCycles(0x20D382Au, true);
                goto LAB_020d382a;
                LAB_020d3828: Scheduler.Cycles += FetchCycles(0x20D3820, 1, true);
                ctx.R4 = 0u;
                ctx.N = (((int)ctx.R4) < 0); ctx.Z = (ctx.R4 == 0);
                // R4 now holds the level: 9 when byte +1 is zero, 0 when byte +3 is zero, R3+1
                // when byte +4 is zero, and R3+5 otherwise.
                LAB_020d382a: Scheduler.Cycles += FetchCycles(0x20D3820, 5, true);
                Scheduler.Cycles += ReadWordCycles((uint)(0x20d3864));
                ctx.R0 = 0x219C0D0u;
                // Double indirection: the word at 0x219C0D0 is an object pointer, its first word
                // points to a table, and the entry at offset 40 is the handler. The call passes R0
                // = the object and R1, R2 from the buffer bytes.
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.R3 = Loads.Word(ctx.R3 + 40u);
                uint handler = (uint)(ctx.R3);
                ctx.R14 = (uint)(0x20d3835);
                // The handler address may carry the Thumb bit, so cycle cost and lookup follow its
                // bit 0.
                Scheduler.Cycles += JumpCycles(handler, (handler & 1) != 0);
                ctx.R14 = (uint)(0x020d3835);
                (Recomp.LookupFunc(handler))(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D3834)) return;
                LAB_020d3834: Scheduler.Cycles += FetchCycles(0x20D3820, 2, true);
                // A zero result from the handler ends the routine through the second exit.
                uint lhs5 = (uint)(ctx.R0), rhs5 = (uint)(0x0), res5 = (uint)(ctx.R0 - 0x0);
                ctx.N = (((int)res5) < 0); ctx.Z = (res5 == 0); ctx.C = (lhs5 >= rhs5); ctx.V = ((int)((lhs5 ^ rhs5) & (lhs5 ^ res5))) < 0;
                if (ctx.Z){
                    Scheduler.Cycles += JumpCycles(0x20D3856u, true);
                    goto LAB_020d3856;
                }
                Scheduler.Cycles += FetchCycles(0x20D3820, 3, true);
                // R1 is the unsigned byte at offset 2 of the returned object, used as the upper
                // bound for the level.
                ctx.R1 = Read8(ctx.R0 + 2u);
                uint lhs6 = (uint)(ctx.R4), rhs6 = (uint)(ctx.R1), res6 = (uint)(ctx.R4 - ctx.R1);
                ctx.N = (((int)res6) < 0); ctx.Z = (res6 == 0); ctx.C = (lhs6 >= rhs6); ctx.V = ((int)((lhs6 ^ rhs6) & (lhs6 ^ res6))) < 0;
                // N == V after R4 − R1 means R4 ≥ R1 as signed numbers, and the routine then
                // exits: level 7 against bound 5 exits, level 3 continues.
                if (ctx.N == ctx.V){
                    Scheduler.Cycles += JumpCycles(0x20D3856u, true);
                    goto LAB_020d3856;
                }
                Scheduler.Cycles += FetchCycles(0x20D3820, 1, true) + FetchCycles(0x20D3840, 1, true);
                // Subtracting zero never overflows, so V is 0 and N != V holds only for a negative
                // level, which takes the FUN_0202FDF4 path instead.
                uint lhs7 = (uint)(ctx.R4), rhs7 = (uint)(0x0), res7 = (uint)(ctx.R4 - 0x0);
                ctx.N = (((int)res7) < 0); ctx.V = ((int)((lhs7 ^ rhs7) & (lhs7 ^ res7))) < 0;
                if (ctx.N != ctx.V){
                    Scheduler.Cycles += JumpCycles(0x20D384Cu, true);
                    goto LAB_020d384c;
                }
                Scheduler.Cycles += FetchCycles(0x20D3840, 4, true);
                // Calls FUN_02033404 with R0 = the handler's result, R1 = the level and R2 = 1,
                // then exits.
                uint addA2 = (uint)(ctx.R4), addB2 = (uint)(0x0), addRes2 = (uint)(ctx.R4 + 0x0);
                ctx.C = (addRes2 < addA2); ctx.V = ((int)((addA2 ^ addRes2) & (addB2 ^ addRes2))) < 0;
                ctx.R1 = (uint)(addRes2);
                uint movValue = (uint)(0x1u);
                ctx.N = (((int)movValue) < 0); ctx.Z = (movValue == 0);
                ctx.R2 = (uint)(movValue);
                Scheduler.Cycles += JumpCycles(0x2033404u, true);
                ctx.R14 = (uint)(0x020d384b);
                Recomp.PushActiveCall((uint)(0x20d384a));
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D384A)) return;
                LAB_020d384a: Scheduler.Cycles += 1u + FetchCycles(0x20D3840, 1, true);
                // First exit: pops R2–R6 and takes the saved LR as the jump target, restoring SP
                // by 24.
                uint exitSp1 = ctx.R13;
                uint restoreBase1 = (uint)(exitSp1);
                ctx.R2 = Read32(restoreBase1 + 0);
                ctx.R3 = Read32(restoreBase1 + 4);
                ctx.R4 = Read32(restoreBase1 + 8);
                ctx.R5 = Read32(restoreBase1 + 12);
                ctx.R6 = Read32(restoreBase1 + 16);
                uint target1 = Read32(restoreBase1 + 20);
                Scheduler.Cycles -= SequentialSaving(restoreBase1, 6, false);
                ctx.R13 = exitSp1 + 24;
                returnTarget = target1;
                Scheduler.Cycles += JumpCycles(target1, (target1 & 1) != 0);
                // A popped LR equal to the entry return address is a normal return, which only
                // needs the Thumb bit updated at the end.
                if ((target1 & ~1u) == returnAddress) goto LAB_020d38b3;
                // A popped address that names one of this routine's own labels continues there
                // instead of leaving the function.
                switch ((target1 & ~1u)){
                    case 0x020D37FEU:
                        goto LAB_020d37fe;
                    case 0x020D3810U:
                        goto LAB_020d3810;
                    case 0x020D3812U:
                        goto LAB_020d3812;
                    case 0x020D3820U:
                        goto LAB_020d3820;
                    case 0x020D3828U:
                        goto LAB_020d3828;
                    case 0x020D382AU:
                        goto LAB_020d382a;
                    case 0x020D3834U:
                        goto LAB_020d3834;
                    case 0x020D384CU:
                        goto LAB_020d384c;
                    case 0x020D3856U:
                        goto LAB_020d3856;
                }
                // Any other address from 0x20D37CE to 0x20D3867 lies inside this routine but is
                // not a known label, so it raises a jump error.
                if ((target1 & ~1u) - 0x20D37CEu < 0x9Au)
                {
                    throw Recomp.JumpError("FUN_020D37CC", (uint)(0x020d384au), (uint)(target1));
                }
                // Addresses outside the routine are dispatched as an indirect jump, and TailJump
                // then uses the LR value from before the jump together with the entry return
                // address.
                uint savedLr1 = (uint)(ctx.R14);
                Recomp.IndirectJump(ctx, (target1));
                Recomp.TailJump(ctx, savedLr1, returnAddress);
                goto LAB_020d38b3;
                LAB_020d384c: Scheduler.Cycles += FetchCycles(0x20D3840, 3, true);
                // Negative-level path: loads the word at offset 8 of the handler's result and
                // calls FUN_0202FDF4 on it only when that word is non-zero.
                ctx.R0 = Loads.Word(ctx.R0 + 8u);
                uint lhs8 = (uint)(ctx.R0), rhs8 = (uint)(0x0), res8 = (uint)(ctx.R0 - 0x0);
                ctx.N = (((int)res8) < 0); ctx.Z = (res8 == 0); ctx.C = (lhs8 >= rhs8); ctx.V = ((int)((lhs8 ^ rhs8) & (lhs8 ^ res8))) < 0;
                if (ctx.Z){
                    Scheduler.Cycles += JumpCycles(0x20D3856u, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x20D3840, 2, true);
                    Scheduler.Cycles += JumpCycles(0x202FDF4u, true);
                    ctx.R14 = (uint)(0x020d3857);
                    Recomp.PushActiveCall((uint)(0x20d3856));
                    Funcs.FUN_0202FDF4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20D3856)) return;
                }
                // Second exit, reached from the zero-R0 check, the handler's null or out-of-bound
                // results, and the offset-8 path; it pops and dispatches the same way as the
                // first.
                LAB_020d3856: Scheduler.Cycles += 1u + FetchCycles(0x20D3840, 1, true);
                uint exitSp2 = (uint)(ctx.R13);
                uint restoreBase2 = (uint)(exitSp2);
                ctx.R2 = Read32(restoreBase2 + 0);
                ctx.R3 = Read32(restoreBase2 + 4);
                ctx.R4 = Read32(restoreBase2 + 8);
                ctx.R5 = Read32(restoreBase2 + 12);
                ctx.R6 = Read32(restoreBase2 + 16);
                uint target2 = Read32(restoreBase2 + 20);
                Scheduler.Cycles -= SequentialSaving(restoreBase2, 6, false);
                ctx.R13 = exitSp2 + 24;
                returnTarget = target2;
                Scheduler.Cycles += JumpCycles(target2, (target2 & 1) != 0);
                if ((target2 & ~1u) == returnAddress) goto LAB_020d38b3;
                switch ((target2 & ~1u)){
                    case 0x020D37FEU:
                        goto LAB_020d37fe;
                    case 0x020D3810U:
                        goto LAB_020d3810;
                    case 0x020D3812U:
                        goto LAB_020d3812;
                    case 0x020D3820U:
                        goto LAB_020d3820;
                    case 0x020D3828U:
                        goto LAB_020d3828;
                    case 0x020D382AU:
                        goto LAB_020d382a;
                    case 0x020D3834U:
                        goto LAB_020d3834;
                    case 0x020D384CU:
                        goto LAB_020d384c;
                    case 0x020D3856U:
                        goto LAB_020d3856;
                }
                if ((target2 & ~1u) - 0x20D37CEu < 0x9Au)
                {
                    throw Recomp.JumpError("FUN_020D37CC", (uint)(0x020d3856u), (uint)(target2));
                }
                uint savedLr2 = (uint)(ctx.R14);
                Recomp.IndirectJump(ctx, (target2));
                Recomp.TailJump(ctx, savedLr2, returnAddress);
                // Sets the Thumb bit (CPSR bit 5) from bit 0 of the popped return address and keeps
                // the other bits.
                LAB_020d38b3: ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | (((returnTarget) & 1u) << 5), 0xFF);
            }
        }
    }
}
