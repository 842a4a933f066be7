/*
 * Runs the ARM9 Thumb routine at 0x020AD620 on a RecompContext. It takes four register arguments
 * and three stack arguments, builds three locals on the stack, and runs a chain of calls on them.
 * R0 ends as 1 on the full path and 0 on either early exit. Every callee gets the same ctx, so
 * arguments and results travel through R0–R3 and emulated memory, and the frame built at entry
 * must keep its layout until the epilogue pops it. Cycles are charged step by step and pending
 * events are handled at block starts. Each call is wrapped so that an unwinding callee can leave
 * this function, which can later re-enter at the label after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry first stores the caller's return address without its Thumb bit in __TMP1, which
        /// the epilogue compares against. If a resume is pending, control jumps straight to the
        /// label after the matching call address, skipping the prologue and using the frame already
        /// in memory.
        /// </summary>
        public static void FUN_020AD620(RecompContext ctx)
        {
        /* 0x020AD620 */ NoteEntry(0x020AD620);
        /* 0x020AD620 */ uint __TMP1 = ctx.R14 & 0xFFFFFFFE;
        /* 0x020AD620 */ if (Recomp.HasPendingResume)
        {
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD63A)) goto L0;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD642)) goto L1;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD654)) goto L2;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD660)) goto L3;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD666)) goto L4;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD66C)) goto L5;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD672)) goto L6;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD676)) goto L7;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD686)) goto L8;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD68C)) goto L9;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD69C)) goto L10;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD6AC)) goto L11;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD6B2)) goto L12;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD6B8)) goto L13;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD6BE)) goto L14;
        /* 0x020AD620 */     if (Recomp.TakePendingResume(0x020AD6C0)) goto L15;
        /* 0x020AD620 */ }
        /* 0x020AD620 */ Cycles += CPUTiming.FetchCycles(0x020AD620, 0xd, true);
                // The event check right after this hands control to HandleEvents once Cycles has
                // reached NextEvent, so events are serviced at block boundaries.
                NoteBlock(ctx, 0x020AD620);
        /* 0x020AD620 */ if (Cycles >= NextEvent)
        /* 0x020AD620 */     HandleEvents(ctx, 0x020AD620);
        /* 0x020AD620 */ ctx.R13 = ctx.R13 - 0x18;
        /* 0x020AD620 */ Write32(ctx.R13, ctx.R3);
        /* 0x020AD620 */ Write32(ctx.R13 + 4, ctx.R4);
        /* 0x020AD620 */ Write32(ctx.R13 + 8, ctx.R5);
        /* 0x020AD620 */ Write32(ctx.R13 + 12, ctx.R6);
        /* 0x020AD620 */ Write32(ctx.R13 + 16, ctx.R7);
        /* 0x020AD620 */ Write32(ctx.R13 + 20, ctx.R14);
                // The six stores above are the push of R3–R7 and LR. After the further 0x20
                // subtraction the frame is: [sp] and [sp+4] for outgoing stack arguments, locals
                // at sp+8, sp+16 and sp+24, saved registers at sp+32..55, and the caller's stack
                // arguments from sp+56 (0x38 = 0x20 + 0x18).
                Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
        /* 0x020AD622 */ ctx.R13 = ctx.R13 - 0x20;
        /* 0x020AD624 */ ctx.R5 = ctx.R0;
                // Charges the literal-pool read at 0x020AD6C4, just past the final pop, which
                // supplies the constant 0x01000001 stored next into the local at sp+24.
                Cycles += CPUTiming.ReadWordCycles(0x020AD6C4);
        /* 0x020AD626 */ ctx.R0 = 1 << 24 | 1 << 0;
        /* 0x020AD628 */ ctx.R6 = ctx.R1;
        /* 0x020AD62A */ Write32(ctx.R13 + 24, ctx.R0);
        /* 0x020AD62C */ ctx.R7 = 0;
        /* 0x020AD62E */ ctx.R0 = ctx.R13 + 16;
        /* 0x020AD630 */ ctx.R1 = ctx.R3;
        /* 0x020AD632 */ ctx.R4 = ctx.R2 + 0;
        /* 0x020AD632 */ ctx.N = (int)ctx.R4 < 0;
        /* 0x020AD632 */ ctx.Z = ctx.R4 == 0;
        /* 0x020AD632 */ ctx.C = ctx.R4 < ctx.R2;
        /* 0x020AD632 */ ctx.V = (int)((ctx.R2 ^ ctx.R4) & (0 ^ ctx.R4)) < 0;
        /* 0x020AD634 */ Write32(ctx.R13 + 28, ctx.R7);
                // The first call gets R0 = sp+16 and R1 = the caller's R3. R5, R6 and R4 keep the
                // caller's R0, R1 and R2 for later calls, and R7 = 0 doubles as the failure
                // result.
                Cycles += CPUTiming.JumpCycles(0x020A46E4, true);
        /* 0x020AD636 */ ctx.R14 = 0x020AD63B;
                // The return address is recorded before each call. If the callee leaves unwinding
                // set and TryResumeAt refuses this address, the function returns at once, and a
                // later entry with this address pending lands on L0.
                PushActiveCall(0x020AD63A);
        /* 0x020AD636 */ FUN_020A46E4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD63A)) return;
        // The word at sp+0x38 is the caller's first stack argument. It goes with the local at sp+8
        // to the same callee.
        L0:
                Cycles += CPUTiming.FetchCycles(0x020AD620, 3, true) + CPUTiming.FetchCycles(0x020AD640, 1, true);
        /* 0x020AD63A */ ctx.R1 = Word(ctx.R13 + 0x38);
        /* 0x020AD63C */ ctx.R0 = ctx.R13 + 8;
                Cycles += CPUTiming.JumpCycles(0x020A46E4, true);
        /* 0x020AD63E */ ctx.R14 = 0x020AD643;
                PushActiveCall(0x020AD642);
        /* 0x020AD63E */ FUN_020A46E4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD642)) return;
        // This sets up the call to FUN_020AF290: [sp] = 0 (from R7) and [sp+4] = 1 as stack
        // arguments, with the registers carrying the caller's R0 and the locals sp+16, sp+8 and
        // sp+24.
        L1:
                Cycles += CPUTiming.FetchCycles(0x020AD640, 9, true);
        /* 0x020AD642 */ Write32(ctx.R13, ctx.R7);
        /* 0x020AD644 */ ctx.R0 = 1;
        /* 0x020AD646 */ Write32(ctx.R13 + 4, ctx.R0);
        /* 0x020AD648 */ ctx.R0 = ctx.R5 + 0;
        /* 0x020AD648 */ ctx.N = (int)ctx.R0 < 0;
        /* 0x020AD648 */ ctx.Z = ctx.R0 == 0;
        /* 0x020AD648 */ ctx.C = ctx.R0 < ctx.R5;
        /* 0x020AD648 */ ctx.V = (int)((ctx.R5 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
        /* 0x020AD64A */ ctx.R1 = ctx.R13 + 16;
        /* 0x020AD64C */ ctx.R2 = ctx.R13 + 8;
        /* 0x020AD64E */ ctx.R3 = ctx.R13 + 24;
                Cycles += CPUTiming.JumpCycles(0x020AF290, true);
        /* 0x020AD650 */ ctx.R14 = 0x020AD655;
                PushActiveCall(0x020AD654);
        /* 0x020AD650 */ FUN_020AF290(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD654)) return;
        // A nonzero R0 from FUN_020AF290 leads to the second branch at L7. Zero falls through to
        // FUN_020B3200, with the caller's R0 and sp+8, and then to the shared cleanup at L3.
        L2:
                Cycles += CPUTiming.FetchCycles(0x020AD640, 2, true);
        /* 0x020AD654 */ ctx.Z = ctx.R0 == 0;
                if (!ctx.Z)
                {
                Cycles += CPUTiming.JumpCycles(0x020AD676, true);
                goto L7;
                }
                Cycles += CPUTiming.FetchCycles(0x020AD640, 4, true);
        /* 0x020AD658 */ ctx.R0 = ctx.R5 + 0;
        /* 0x020AD658 */ ctx.N = (int)ctx.R0 < 0;
        /* 0x020AD658 */ ctx.Z = ctx.R0 == 0;
        /* 0x020AD658 */ ctx.C = ctx.R0 < ctx.R5;
        /* 0x020AD658 */ ctx.V = (int)((ctx.R5 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
        /* 0x020AD65A */ ctx.R1 = ctx.R13 + 8;
                Cycles += CPUTiming.JumpCycles(0x020B3200, true);
        /* 0x020AD65C */ ctx.R14 = 0x020AD661;
                PushActiveCall(0x020AD660);
        /* 0x020AD65C */ FUN_020B3200(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD660)) return;
        // Cleanup for a failed path passes the three locals to FUN_020A414C in the order sp+8,
        // sp+16, sp+24. L8 also jumps here, so both failure paths end the same way.
        L3:
                Cycles += CPUTiming.FetchCycles(0x020AD660, 3, true);
                NoteBlock(ctx, 0x020AD660);
        /* 0x020AD660 */ if (Cycles >= NextEvent)
        /* 0x020AD660 */     HandleEvents(ctx, 0x020AD660);
        /* 0x020AD660 */ ctx.R0 = ctx.R13 + 8;
                Cycles += CPUTiming.JumpCycles(0x020A414C, true);
        /* 0x020AD662 */ ctx.R14 = 0x020AD667;
                PushActiveCall(0x020AD666);
        /* 0x020AD662 */ FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD666)) return;
        L4:
                Cycles += CPUTiming.FetchCycles(0x020AD660, 3, true);
        /* 0x020AD666 */ ctx.R0 = ctx.R13 + 16;
                Cycles += CPUTiming.JumpCycles(0x020A414C, true);
        /* 0x020AD668 */ ctx.R14 = 0x020AD66D;
                PushActiveCall(0x020AD66C);
        /* 0x020AD668 */ FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD66C)) return;
        L5:
                Cycles += CPUTiming.FetchCycles(0x020AD660, 3, true);
        /* 0x020AD66C */ ctx.R0 = ctx.R13 + 24;
                Cycles += CPUTiming.JumpCycles(0x020A414C, true);
        /* 0x020AD66E */ ctx.R14 = 0x020AD673;
                PushActiveCall(0x020AD672);
        /* 0x020AD66E */ FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD672)) return;
        // R7 was set to 0 at entry and never changes, so this returns 0.
        L6:
                Cycles += CPUTiming.FetchCycles(0x020AD660, 2, true);
        /* 0x020AD672 */ ctx.R0 = ctx.R7 + 0;
        /* 0x020AD672 */ ctx.N = (int)ctx.R0 < 0;
        /* 0x020AD672 */ ctx.Z = ctx.R0 == 0;
        /* 0x020AD672 */ ctx.C = ctx.R0 < ctx.R7;
        /* 0x020AD672 */ ctx.V = (int)((ctx.R7 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
                Cycles += CPUTiming.JumpCycles(0x020AD6C0, true);
                goto L15;
// Second branch: [sp] gets the caller's second stack argument (sp+0x3C), R0–R2 get the caller's
// original R0–R2, and R3 = the local at sp+24.
L7:
                Cycles += CPUTiming.FetchCycles(0x020AD660, 5, true) + CPUTiming.FetchCycles(0x020AD680, 3, true);
        /* 0x020AD676 */ ctx.R0 = Word(ctx.R13 + 0x3C);
        /* 0x020AD678 */ ctx.R1 = ctx.R6;
        /* 0x020AD67A */ Write32(ctx.R13, ctx.R0);
        /* 0x020AD67C */ ctx.R0 = ctx.R5;
        /* 0x020AD67E */ ctx.R2 = ctx.R4 + 0;
        /* 0x020AD67E */ ctx.N = (int)ctx.R2 < 0;
        /* 0x020AD67E */ ctx.Z = ctx.R2 == 0;
        /* 0x020AD67E */ ctx.C = ctx.R2 < ctx.R4;
        /* 0x020AD67E */ ctx.V = (int)((ctx.R4 ^ ctx.R2) & (0 ^ ctx.R2)) < 0;
        /* 0x020AD680 */ ctx.R3 = ctx.R13 + 24;
                Cycles += CPUTiming.JumpCycles(0x020AC654, true);
        /* 0x020AD682 */ ctx.R14 = 0x020AD687;
                PushActiveCall(0x020AD686);
        /* 0x020AD682 */ FUN_020AC654(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD686)) return;
        // Only Z from this compare is used. A zero result jumps back to L3, runs the three-local
        // cleanup and returns 0; a nonzero result continues at L9.
        L8:
                Cycles += CPUTiming.FetchCycles(0x020AD680, 2, true);
        /* 0x020AD686 */ ctx.Z = (ctx.R0 - 0 == 0);
        /* 0x020AD686 */ ctx.N = (int)(ctx.R0 - 0) < 0;
        /* 0x020AD686 */ ctx.C = (ctx.R0 >= 0);
        /* 0x020AD686 */ ctx.V = ((int)((ctx.R0 ^ 0) & (ctx.R0 ^ (ctx.R0 - 0))) < 0);
                if (!ctx.Z)
                {
                Cycles += CPUTiming.JumpCycles(0x020AD68C, true);
                }
                else
                {
                // Charges the fetched branch at 0x020AD68A and its jump back to the failure
                // cleanup.
                Cycles += CPUTiming.FetchCycles(0x020AD680, 1, true);
                Cycles += CPUTiming.JumpCycles(0x020AD660, true);
                goto L3;
                }
// The argument set for FUN_020AF654 repeats the one for FUN_020AF290, except that [sp] = 1 and R3
// is the caller's R2 rather than the sp+24 local.
L9:
                Cycles += CPUTiming.FetchCycles(0x020AD680, 8, true);
        /* 0x020AD68C */ ctx.R0 = 1;
        /* 0x020AD68E */ Write32(ctx.R13, ctx.R0);
        /* 0x020AD690 */ ctx.R0 = ctx.R5;
        /* 0x020AD692 */ ctx.R1 = ctx.R13 + 16;
        /* 0x020AD694 */ ctx.R2 = ctx.R13 + 8;
        /* 0x020AD696 */ ctx.R3 = ctx.R4 + 0;
        /* 0x020AD696 */ ctx.N = (int)ctx.R3 < 0;
        /* 0x020AD696 */ ctx.Z = ctx.R3 == 0;
        /* 0x020AD696 */ ctx.C = ctx.R3 < ctx.R4;
        /* 0x020AD696 */ ctx.V = (int)((ctx.R4 ^ ctx.R3) & (0 ^ ctx.R3)) < 0;
                Cycles += CPUTiming.JumpCycles(0x020AF654, true);
        /* 0x020AD698 */ ctx.R14 = 0x020AD69D;
                PushActiveCall(0x020AD69C);
        /* 0x020AD698 */ FUN_020AF654(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD69C)) return;
        // sp+56+8 = sp+0x40 is the caller's third stack argument, read as a single byte.
        // FUN_020A4174 runs only when it is nonzero, with the caller's R2 and the sp+24 local.
        L10:
                Cycles += CPUTiming.FetchCycles(0x020AD680, 2, true) + CPUTiming.FetchCycles(0x020AD6A0, 2, true);
        /* 0x020AD69C */ ctx.R0 = ctx.R13 + 56;
        /* 0x020AD69E */ ctx.R0 = Read8(ctx.R0 + 8);
        /* 0x020AD6A0 */ ctx.Z = (ctx.R0 - 0 == 0);
        /* 0x020AD6A0 */ ctx.N = (int)(ctx.R0 - 0) < 0;
        /* 0x020AD6A0 */ ctx.C = (ctx.R0 >= 0);
        /* 0x020AD6A0 */ ctx.V = ((int)((ctx.R0 ^ 0) & (ctx.R0 ^ (ctx.R0 - 0))) < 0);
                if (ctx.Z)
                {
                Cycles += CPUTiming.JumpCycles(0x020AD6AC, true);
                }
                else
                {
                Cycles += CPUTiming.FetchCycles(0x020AD6A0, 4, true);
        /* 0x020AD6A4 */ ctx.R0 = ctx.R4 + 0;
        /* 0x020AD6A4 */ ctx.N = (int)ctx.R0 < 0;
        /* 0x020AD6A4 */ ctx.Z = ctx.R0 == 0;
        /* 0x020AD6A4 */ ctx.C = ctx.R0 < ctx.R4;
        /* 0x020AD6A4 */ ctx.V = (int)((ctx.R4 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
        /* 0x020AD6A6 */ ctx.R1 = ctx.R13 + 24;
                Cycles += CPUTiming.JumpCycles(0x020A4174, true);
        /* 0x020AD6A8 */ ctx.R14 = 0x020AD6AD;
                PushActiveCall(0x020AD6AC);
        /* 0x020AD6A8 */ FUN_020A4174(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD6AC)) return;
                }
// Success cleanup releases the locals in the same order as L3, then returns R0 = 1.
L11:
                Cycles += CPUTiming.FetchCycles(0x020AD6A0, 3, true);
        /* 0x020AD6AC */ ctx.R0 = ctx.R13 + 8;
                Cycles += CPUTiming.JumpCycles(0x020A414C, true);
        /* 0x020AD6AE */ ctx.R14 = 0x020AD6B3;
                PushActiveCall(0x020AD6B2);
        /* 0x020AD6AE */ FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD6B2)) return;
        L12:
                Cycles += CPUTiming.FetchCycles(0x020AD6A0, 3, true);
        /* 0x020AD6B2 */ ctx.R0 = ctx.R13 + 16;
                Cycles += CPUTiming.JumpCycles(0x020A414C, true);
        /* 0x020AD6B4 */ ctx.R14 = 0x020AD6B9;
                PushActiveCall(0x020AD6B8);
        /* 0x020AD6B4 */ FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD6B8)) return;
        L13:
                Cycles += CPUTiming.FetchCycles(0x020AD6A0, 3, true);
        /* 0x020AD6B8 */ ctx.R0 = ctx.R13 + 24;
                Cycles += CPUTiming.JumpCycles(0x020A414C, true);
        /* 0x020AD6BA */ ctx.R14 = 0x020AD6BF;
                PushActiveCall(0x020AD6BE);
        /* 0x020AD6BA */ FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020AD6BE)) return;
        L14:
                Cycles += CPUTiming.FetchCycles(0x020AD6A0, 1, true);
        /* 0x020AD6BE */ ctx.R0 = 1;
        /* 0x020AD6BE */ ctx.N = (int)ctx.R0 < 0;
        /* 0x020AD6BE */ ctx.Z = ctx.R0 == 0;
// Epilogue: drops the 32-byte local area and pops R3–R7 and the return address into tmp_9. Both
// exit paths join here.
L15:
        /* 0x020AD6C0 */     uint tmp_9;
        /* 0x020AD6C0 */     do
                {
                    Cycles += 1 + CPUTiming.FetchCycles(0x020AD6C0, 2, true);
        /* 0x020AD6C0 */ ctx.R13 = ctx.R13 + 32;
        /* 0x020AD6C2 */ var R13_addr = ctx.R13;
        /* 0x020AD6C2 */ ctx.R3 = Read32(R13_addr);
        /* 0x020AD6C2 */ ctx.R4 = Read32(R13_addr + 4);
        /* 0x020AD6C2 */ ctx.R5 = Read32(R13_addr + 8);
        /* 0x020AD6C2 */ ctx.R6 = Read32(R13_addr + 12);
        /* 0x020AD6C2 */ ctx.R7 = Read32(R13_addr + 16);
        /* 0x020AD6C2 */ tmp_9 = Read32(R13_addr + 20);
                // As in the prologue, the sequential saving for the six popped words is taken
                // back, measured at the stack address before the pop.
                Cycles -= CPUTiming.SequentialSaving(R13_addr, 6, false);
        /* 0x020AD6C2 */ ctx.R13 = R13_addr + 24;
                // Bit 0 of the popped address picks Thumb timing. A match with the entry return
                // address leaves through L16. A target among the switch labels re-enters the body,
                // and a target equal to this pop repeats the loop.
                Cycles += CPUTiming.JumpCycles(tmp_9, (tmp_9 & 1) != 0);
        /* 0x020AD6C2 */ if ((tmp_9 & 0xFFFFFFFE) == __TMP1) goto L16;
        /* 0x020AD6C2 */ switch(tmp_9 & 0xFFFFFFFE)
        /* 0x020AD6C2 */ {
        /* 0x020AD6C2 */ case 0x020AD660: goto L3;
        /* 0x020AD6C2 */ case 0x020AD676: goto L7;
        /* 0x020AD6C2 */ case 0x020AD68C: goto L9;
        /* 0x020AD6C2 */ case 0x020AD6AC: goto L11;
        /* 0x020AD6C2 */ }
        /* 0x020AD6C2 */ } while((tmp_9 & 0xFFFFFFFE) == 0x020AD6C0);
        /* 0x020AD6C2 */ if ((tmp_9 & 0xFFFFFFFE) >= 0x020AD622 && (tmp_9 & 0xFFFFFFFE) <= 0x020AD6C7)
                            throw JumpError("FUN_020AD620", 0x020AD6C2, tmp_9);
        /* 0x020AD6C2 */ var tmp = ctx.R14;
                         // Any other target inside 0x020AD622..0x020AD6C7 throws JumpError above.
                         // Targets outside that range run through IndirectJump, then TailJump gets
                         // the R14 taken before it and the expected return address __TMP1.
                         IndirectJump(ctx, tmp_9);
                         TailJump(ctx, tmp, __TMP1);
        // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address before
        // returning.
        L16:
        /* 0x020AD620 */    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp_9 & 1) << 5, 0xFF);
        }
    }
}
