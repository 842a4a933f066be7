/*
 * Runs a guest ARM Thumb routine on the emulated ARM9 state in ctx, charging Cycles as it goes and
 * handling scheduler events whenever Cycles reaches NextEvent. It saves R4–R7 and the return
 * address on the guest stack, calls FUN_020A532C with the incoming R0, and then chooses a route
 * from the R0 values its helpers return. One route writes a flag halfword and goes straight to the
 * shared ending. The other clears a 15-byte block and some state, then loops calling FUN_02045920
 * and dispatching its 0–4 result through a halfword jump table until a handler returns nonzero or
 * the result is above 4. Both routes end by calling FUN_0205C264 and FUN_020A4490, restoring the
 * saved registers and returning 1 in R0. Every call site has its own label, so a call interrupted
 * by unwinding can later continue at that exact point.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and leaves its result in ctx.R0. Guest memory and ctx are
        /// changed in place, and there is no C# return value.
        /// </summary>
        public static void FUN_02056C84(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02056C84);
            // The entry R14 with the Thumb bit cleared. The epilogue compares the popped return
            // address against this value to decide whether it can do a plain return.
            uint T_thisFuncBeginning = ctx.R14 & ~1u;
            // When a resume is pending, control skips the prologue and jumps to the label after
            // the call where execution was left. The stack frame pushed on the first entry is
            // still in guest memory, so the code after the label reads its saved slots normally.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Each TakePendingResume is tried in address order, and the first that returns
                // true picks the label. If none match, execution falls through to the normal entry
                // path.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056C8E)) goto L_02056C8E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056C9E)) goto L_02056C9E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056CA4)) goto L_02056CA4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056CB2)) goto L_02056CB2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056CBC)) goto L_02056CBC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056CCE)) goto L_02056CCE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056CDA)) goto L_02056CDA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056CE0)) goto L_02056CE0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056CE4)) goto L_02056CE4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056CEA)) goto L_02056CEA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056CF6)) goto L_02056CF6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056CFA)) goto L_02056CFA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D02)) goto L_02056D02;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D0A)) goto L_02056D0A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D10)) goto L_02056D10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D16)) goto L_02056D16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D1C)) goto L_02056D1C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D22)) goto L_02056D22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D36)) goto L_02056D36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D42)) goto L_02056D42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D4A)) goto L_02056D4A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D5C)) goto L_02056D5C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D76)) goto L_02056D76;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D7A)) goto L_02056D7A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D80)) goto L_02056D80;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D86)) goto L_02056D86;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D8C)) goto L_02056D8C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D90)) goto L_02056D90;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D96)) goto L_02056D96;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056D9A)) goto L_02056D9A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056DA0)) goto L_02056DA0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056DA6)) goto L_02056DA6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056DAC)) goto L_02056DAC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056DB8)) goto L_02056DB8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056DC4)) goto L_02056DC4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056DC6)) goto L_02056DC6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056DCA)) goto L_02056DCA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02056DD2)) goto L_02056DD2;
            }
            // Charges the cost of fetching this block. HandleEvents then runs only if the running
            // cycle count has reached the next scheduled event.
            Cycles += CPUTiming.FetchCycles(0x02056C80, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02056C84);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02056C84);
            // Prologue: reserves 20 bytes below SP and stores R4, R5, R6, R7 and R14 in that
            // order, so the epilogue can read them back from offsets 0x0 to 0x10.
            uint T_02056C88 = ctx.R13;
            uint T_02056C8A = T_02056C88 - 0x14u;
            Write32(T_02056C8A + 0x0u, ctx.R4);
            Write32(T_02056C8A + 0x4u, ctx.R5);
            Write32(T_02056C8A + 0x8u, ctx.R6);
            Write32(T_02056C8A + 0xCu, ctx.R7);
            Write32(T_02056C8A + 0x10u, ctx.R14);
            // The five stores are sequential, so a saving is taken back off the cycle count.
            Cycles -= CPUTiming.SequentialSaving(T_02056C8A, 5, true);
            ctx.R13 = T_02056C88 - 0x14u;
            // Reserves 0x1C more bytes of locals, making a 0x30-byte frame. Words at SP+0x0, +0x4
            // and +0x8 are the stack-passed argument slots used before calls to FUN_02045920.
            // SP+0xC to +0x18 hold values saved below.
            ctx.R13 = ctx.R13 - 0x1Cu;
            uint T_02056C95 = ctx.R0;
            uint T_02056C96 = 0x0u;
            uint T_02056C99 = T_02056C95 + T_02056C96;
            // Adding zero is how a flag-setting move is modelled. N and Z follow the value, while
            // C and V always come out clear: for example, 5 + 0 = 5 is never below 5, and no sign
            // change can happen.
            ctx.N = (int)T_02056C99 < 0;
            ctx.Z = T_02056C99 == 0;
            ctx.C = T_02056C99 < T_02056C95;
            ctx.V = (int)((T_02056C95 ^ T_02056C99) & (T_02056C96 ^ T_02056C99)) < 0;
            // R4 keeps the incoming argument across the first call so it can be stored into the
            // frame afterwards.
            ctx.R4 = T_02056C99;
            Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // The return address is the label of the next block with bit 0 set to mark Thumb
            // state: 0x02056C8E | 1 = 0x02056C8F.
            ctx.R14 = 0x02056C8F;
            // PushActiveCall and PopActiveCall bracket the call with this call's resume address,
            // which is the same address the resume checks at the top look for.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056C8E);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee is unwinding and this call site is not where execution should resume,
            // the method returns at once and leaves ctx as it is. A later entry picks up at
            // L_02056C8E through the pending-resume checks.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056C8E)) return;
L_02056C8E:
            Cycles += CPUTiming.FetchCycles(0x02056C80, 8, true);
            // FUN_020A532C's result is kept at SP+0x14 and SP+0xC. The incoming argument, which is
            // still in R4, is kept at SP+0x18 and SP+0x10. The SP+0x10 copy is reloaded as the
            // first argument of FUN_020A4490 at the end.
            Write32(ctx.R13 + 0x14u, ctx.R0);
            Write32(ctx.R13 + 0xCu, ctx.R0);
            ctx.R0 = 0x1u;
            Write32(ctx.R13 + 0x18u, ctx.R4);
            Write32(ctx.R13 + 0x10u, ctx.R4);
            uint T_02056C8E_0 = 1u;
            ctx.N = (int)T_02056C8E_0 < 0;
            ctx.Z = T_02056C8E_0 == 0;
            // R5 is set to 1 and reused as the constant 1 at several later points, which relies on
            // the intervening calls leaving R5 as it was. FUN_0205C7B4 is called here with R0 = 1,
            // and near the end with R0 = 0.
            ctx.R5 = T_02056C8E_0;
            Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x02056C9F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056C9E);
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056C9E)) return;
L_02056C9E:
            Cycles += CPUTiming.FetchCycles(0x02056C80, 1, true) + CPUTiming.FetchCycles(0x02056CA0, 2, true);
            uint T_02056C9E_0 = 0x1u;
            ctx.N = (int)T_02056C9E_0 < 0;
            ctx.Z = T_02056C9E_0 == 0;
            // FUN_0205C264 is called with 1 here. Both ending paths call it again with 0 at
            // L_02056DC6.
            ctx.R0 = T_02056C9E_0;
            Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x02056CA5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056CA4);
            Funcs.FUN_0205C264(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056CA4)) return;
L_02056CA4:
            Cycles += CPUTiming.FetchCycles(0x02056CA0, 7, true);
            // The ReadWordCycles lines charge for reading literal words at those addresses, while
            // the constant itself is written straight into the register.
            Cycles += CPUTiming.ReadWordCycles(0x02056DD8);
            // R7 holds 0x0219F832 for the rest of the early path. It is passed to FUN_02025A54
            // here, and later to FUN_0204153C and FUN_02025A28.
            ctx.R7 = 0x0219F832u;
            Cycles += CPUTiming.ReadWordCycles(0x02056DDC);
            ctx.R6 = 0x020FCDECu;
            ctx.R4 = 0x0u;
            uint T_02056CA4_0 = ctx.R7;
            uint T_02056CA4_1 = 0x0u;
            uint T_02056CA4_2 = T_02056CA4_0 + T_02056CA4_1;
            ctx.N = (int)T_02056CA4_2 < 0;
            ctx.Z = T_02056CA4_2 == 0;
            ctx.C = T_02056CA4_2 < T_02056CA4_0;
            ctx.V = (int)((T_02056CA4_0 ^ T_02056CA4_2) & (T_02056CA4_1 ^ T_02056CA4_2)) < 0;
            ctx.R0 = T_02056CA4_2;
            Write16(ctx.R6 + 0x2u, ((ushort)(ctx.R4 & 0xFFFF)));
            Cycles += CPUTiming.JumpCycles(0x02025A54, true);
            ctx.R14 = 0x02056CB3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056CB2);
            Funcs.FUN_02025A54(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056CB2)) return;
L_02056CB2:
            Cycles += CPUTiming.FetchCycles(0x02056CA0, 2, true);
            uint T_02056CB2_0 = ctx.R0;
            uint T_02056CB2_1 = 0x0u;
            uint T_02056CB2_2 = T_02056CB2_0 - T_02056CB2_1;
            ctx.N = (int)T_02056CB2_2 < 0;
            ctx.Z = T_02056CB2_2 == 0;
            ctx.C = T_02056CB2_0 >= T_02056CB2_1;
            ctx.V = (int)((T_02056CB2_0 ^ T_02056CB2_1) & (T_02056CB2_0 ^ T_02056CB2_2)) < 0;
            // Compare with zero: C is always set and V always clear, so only Z decides the branch.
            // A nonzero result from FUN_02025A54 goes to L_02056D16. Zero continues here.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02056D16, true);
                goto L_02056D16;
            }
            Cycles += CPUTiming.FetchCycles(0x02056CA0, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056DE0);
            ctx.R0 = 0xEDECEA6Au;
            Cycles += CPUTiming.JumpCycles(0x02052178, true);
            ctx.R14 = 0x02056CBD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056CBC);
            Funcs.FUN_02052178(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056CBC)) return;
L_02056CBC:
            Cycles += CPUTiming.FetchCycles(0x02056CA0, 2, true) + CPUTiming.FetchCycles(0x02056CC0, 7, true);
            // Zero-filled stack argument slots, with R2 and R3 also 0, for this call to
            // FUN_02045920. R0 and R1 carry the two literal constants.
            Write32(ctx.R13, ctx.R4);
            Write32(ctx.R13 + 0x4u, ctx.R4);
            Cycles += CPUTiming.ReadWordCycles(0x02056DE4);
            ctx.R0 = 0x4B51C450u;
            Cycles += CPUTiming.ReadWordCycles(0x02056DE8);
            ctx.R1 = 0xD25895EAu;
            ctx.R2 = ctx.R4;
            uint T_02056CBC_0 = ctx.R4;
            uint T_02056CBC_1 = 0x0u;
            uint T_02056CBC_2 = T_02056CBC_0 + T_02056CBC_1;
            ctx.N = (int)T_02056CBC_2 < 0;
            ctx.Z = T_02056CBC_2 == 0;
            ctx.C = T_02056CBC_2 < T_02056CBC_0;
            ctx.V = (int)((T_02056CBC_0 ^ T_02056CBC_2) & (T_02056CBC_1 ^ T_02056CBC_2)) < 0;
            ctx.R3 = T_02056CBC_2;
            Write32(ctx.R13 + 0x8u, ctx.R4);
            Cycles += CPUTiming.JumpCycles(0x02045920, true);
            ctx.R14 = 0x02056CCF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056CCE);
            Funcs.FUN_02045920(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056CCE)) return;
L_02056CCE:
            Cycles += CPUTiming.FetchCycles(0x02056CC0, 2, true);
            uint T_02056CCE_0 = ctx.R0;
            uint T_02056CCE_1 = 0x0u;
            uint T_02056CCE_2 = T_02056CCE_0 - T_02056CCE_1;
            ctx.N = (int)T_02056CCE_2 < 0;
            ctx.Z = T_02056CCE_2 == 0;
            ctx.C = T_02056CCE_0 >= T_02056CCE_1;
            ctx.V = (int)((T_02056CCE_0 ^ T_02056CCE_1) & (T_02056CCE_0 ^ T_02056CCE_2)) < 0;
            // FUN_02045920 returning 0 sends control to the longer setup path at L_02056CE4. A
            // nonzero result takes the short route to the shared ending.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02056CE4, true);
                goto L_02056CE4;
            }
            Cycles += CPUTiming.FetchCycles(0x02056CC0, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056DEC);
            ctx.R0 = 0x74E5BBD0u;
            // Short route: sets the halfword at 0x020FCDEC+2 to 1 (from R5) and calls FUN_0205212C
            // with a literal constant.
            Write16(ctx.R6 + 0x2u, ((ushort)(ctx.R5 & 0xFFFF)));
            Cycles += CPUTiming.JumpCycles(0x0205212C, true);
            ctx.R14 = 0x02056CDB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056CDA);
            Funcs.FUN_0205212C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056CDA)) return;
L_02056CDA:
            Cycles += CPUTiming.FetchCycles(0x02056CC0, 3, true);
            // FUN_0205C7B4 is called with R4, which was set to 0 at L_02056CA4.
            uint T_02056CDA_0 = ctx.R4;
            uint T_02056CDA_1 = 0x0u;
            uint T_02056CDA_2 = T_02056CDA_0 + T_02056CDA_1;
            ctx.N = (int)T_02056CDA_2 < 0;
            ctx.Z = T_02056CDA_2 == 0;
            ctx.C = T_02056CDA_2 < T_02056CDA_0;
            ctx.V = (int)((T_02056CDA_0 ^ T_02056CDA_2) & (T_02056CDA_1 ^ T_02056CDA_2)) < 0;
            ctx.R0 = T_02056CDA_2;
            Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x02056CE1;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056CE0);
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056CE0)) return;
L_02056CE0:
            Cycles += CPUTiming.FetchCycles(0x02056CE0, 2, true);
            // R0 = R4 = 0 becomes the argument to FUN_0205C264 at L_02056DC6. This jump skips the
            // exit-path code at L_02056DB8 and L_02056DC4.
            uint T_02056CE0_0 = ctx.R4;
            uint T_02056CE0_1 = 0x0u;
            uint T_02056CE0_2 = T_02056CE0_0 + T_02056CE0_1;
            ctx.N = (int)T_02056CE0_2 < 0;
            ctx.Z = T_02056CE0_2 == 0;
            ctx.C = T_02056CE0_2 < T_02056CE0_0;
            ctx.V = (int)((T_02056CE0_0 ^ T_02056CE0_2) & (T_02056CE0_1 ^ T_02056CE0_2)) < 0;
            ctx.R0 = T_02056CE0_2;
            Cycles += CPUTiming.JumpCycles(0x02056DC6, true);
            goto L_02056DC6;
// Longer setup path, reached when FUN_02045920 returned 0. It calls several helpers in fixed order
// and then joins the common block at L_02056D1C.
L_02056CE4:
            Cycles += CPUTiming.FetchCycles(0x02056CE0, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056DF0);
            ctx.R0 = 0x03E28B46u;
            Cycles += CPUTiming.JumpCycles(0x02052178, true);
            ctx.R14 = 0x02056CEB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056CEA);
            Funcs.FUN_02052178(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056CEA)) return;
L_02056CEA:
            Cycles += CPUTiming.FetchCycles(0x02056CE0, 6, true);
            // FUN_0204153C gets R0 = 2, R1 = R2 = 1 (from R5) and R3 = 0x0219F832 (from R7).
            ctx.R0 = 0x2u;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            uint T_02056CEA_0 = ctx.R7;
            uint T_02056CEA_1 = 0x0u;
            uint T_02056CEA_2 = T_02056CEA_0 + T_02056CEA_1;
            ctx.N = (int)T_02056CEA_2 < 0;
            ctx.Z = T_02056CEA_2 == 0;
            ctx.C = T_02056CEA_2 < T_02056CEA_0;
            ctx.V = (int)((T_02056CEA_0 ^ T_02056CEA_2) & (T_02056CEA_1 ^ T_02056CEA_2)) < 0;
            ctx.R3 = T_02056CEA_2;
            Cycles += CPUTiming.JumpCycles(0x0204153C, true);
            ctx.R14 = 0x02056CF7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056CF6);
            Funcs.FUN_0204153C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056CF6)) return;
L_02056CF6:
            Cycles += CPUTiming.FetchCycles(0x02056CE0, 2, true);
            // FUN_020B56A8 is called with whatever its predecessor left in R0 to R3, since no
            // argument registers are set here.
            Cycles += CPUTiming.JumpCycles(0x020B56A8, true);
            ctx.R14 = 0x02056CFB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056CFA);
            Funcs.FUN_020B56A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056CFA)) return;
L_02056CFA:
            Cycles += CPUTiming.FetchCycles(0x02056CE0, 3, true) + CPUTiming.FetchCycles(0x02056D00, 1, true);
            // FUN_0205ED48 gets R0 = 1 and R1 = R4 = 0.
            ctx.R0 = ctx.R5;
            uint T_02056CFA_0 = ctx.R4;
            uint T_02056CFA_1 = 0x0u;
            uint T_02056CFA_2 = T_02056CFA_0 + T_02056CFA_1;
            ctx.N = (int)T_02056CFA_2 < 0;
            ctx.Z = T_02056CFA_2 == 0;
            ctx.C = T_02056CFA_2 < T_02056CFA_0;
            ctx.V = (int)((T_02056CFA_0 ^ T_02056CFA_2) & (T_02056CFA_1 ^ T_02056CFA_2)) < 0;
            ctx.R1 = T_02056CFA_2;
            Cycles += CPUTiming.JumpCycles(0x0205ED48, true);
            ctx.R14 = 0x02056D03;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D02);
            Funcs.FUN_0205ED48(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D02)) return;
L_02056D02:
            Cycles += CPUTiming.FetchCycles(0x02056D00, 4, true);
            // FUN_02025A28 gets R0 = 0xD and R1 = 0x0219F832.
            ctx.R0 = 0xDu;
            uint T_02056D02_0 = ctx.R7;
            uint T_02056D02_1 = 0x0u;
            uint T_02056D02_2 = T_02056D02_0 + T_02056D02_1;
            ctx.N = (int)T_02056D02_2 < 0;
            ctx.Z = T_02056D02_2 == 0;
            ctx.C = T_02056D02_2 < T_02056D02_0;
            ctx.V = (int)((T_02056D02_0 ^ T_02056D02_2) & (T_02056D02_1 ^ T_02056D02_2)) < 0;
            ctx.R1 = T_02056D02_2;
            Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x02056D0B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D0A);
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D0A)) return;
L_02056D0A:
            Cycles += CPUTiming.FetchCycles(0x02056D00, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056DF4);
            ctx.R0 = 0x9D861EE5u;
            Cycles += CPUTiming.JumpCycles(0x0205212C, true);
            ctx.R14 = 0x02056D11;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D10);
            Funcs.FUN_0205212C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D10)) return;
L_02056D10:
            Cycles += CPUTiming.FetchCycles(0x02056D00, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056DF8);
            ctx.R0 = 0x021324D0u;
            // Stores 1, the low byte of R5, at 0x021324D1. The jump that follows skips the
            // FUN_02052178 call at L_02056D16, because that call belongs only to the path where
            // FUN_02025A54 returned nonzero.
            Write8(ctx.R0 + 0x1u, ((byte)(ctx.R5 & 0xFF)));
            Cycles += CPUTiming.JumpCycles(0x02056D1C, true);
            goto L_02056D1C;
// Reached when FUN_02025A54 returned nonzero. It makes one FUN_02052178 call with its own constant
// and then falls into the common block.
L_02056D16:
            Cycles += CPUTiming.FetchCycles(0x02056D00, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056DFC);
            ctx.R0 = 0xEA812E73u;
            Cycles += CPUTiming.JumpCycles(0x02052178, true);
            ctx.R14 = 0x02056D1D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D1C);
            Funcs.FUN_02052178(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D1C)) return;
L_02056D1C:
            Cycles += CPUTiming.FetchCycles(0x02056D00, 2, true) + CPUTiming.FetchCycles(0x02056D20, 1, true);
            // Common block: R2 is the index from 0, and R1 = 0 - 1 = 0xFFFFFFFF, so each byte
            // stored below is 0xFF.
            ctx.R2 = 0x0u;
            Cycles += CPUTiming.ReadWordCycles(0x02056E00);
            ctx.R0 = 0x02132578u;
            ctx.R1 = ctx.R2 - 0x1u;
L_02056D22:
            Cycles += CPUTiming.FetchCycles(0x02056D20, 4, true);
            // Events are checked at the top of every pass, so a long-running loop still lets
            // scheduled events run between iterations.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02056D22);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02056D22);
            Write8(ctx.R0 + ctx.R2, ((byte)(ctx.R1 & 0xFF)));
            ctx.R2 = ctx.R2 + 0x1u;
            uint T_02056D22_0 = ctx.R2;
            uint T_02056D22_1 = 0xFu;
            // Signed less-than test via N != V: the loop repeats while R2 < 15. For R2 = 14, the
            // store hits 0x02132578+14, R2 becomes 15, 15 - 15 = 0 gives N = V = 0, and the loop
            // exits. In total 15 bytes, offsets 0 to 14, are set to 0xFF.
            uint T_02056D22_2 = T_02056D22_0 - T_02056D22_1;
            ctx.N = (int)T_02056D22_2 < 0;
            ctx.C = T_02056D22_0 >= T_02056D22_1;
            ctx.V = (int)((T_02056D22_0 ^ T_02056D22_1) & (T_02056D22_0 ^ T_02056D22_2)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x02056D22, true);
                goto L_02056D22;
            }
            Cycles += CPUTiming.FetchCycles(0x02056D20, 6, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056E04);
            // FUN_0200E480 gets R0 = 0x02133758, R1 = 0 and R2 = 0x1A28. R4 is zeroed before the
            // call and stored after it, which relies on the call preserving R4.
            ctx.R0 = 0x02133758u;
            Cycles += CPUTiming.ReadWordCycles(0x02056E08);
            ctx.R2 = 0x1A28u;
            ctx.R1 = 0x0u;
            uint T_02056D22_3 = 0x0u;
            ctx.N = (int)T_02056D22_3 < 0;
            ctx.Z = T_02056D22_3 == 0;
            ctx.R4 = T_02056D22_3;
            Cycles += CPUTiming.JumpCycles(0x0200E480, true);
            ctx.R14 = 0x02056D37;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D36);
            Funcs.FUN_0200E480(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D36)) return;
L_02056D36:
            Cycles += CPUTiming.FetchCycles(0x02056D20, 5, true) + CPUTiming.FetchCycles(0x02056D40, 1, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056DF8);
            ctx.R0 = 0x021324D0u;
            ctx.R1 = 0x0u;
            // Clears the word at 0x021324D0+0x38. The exit path at L_02056DB8 clears the same word
            // again.
            Write32(ctx.R0 + 0x38u, ctx.R4);
            uint T_02056D36_0 = 0x4u;
            ctx.N = (int)T_02056D36_0 < 0;
            ctx.Z = T_02056D36_0 == 0;
            // FUN_020C9EE4 gets R0 = 4 and R1 = 0.
            ctx.R0 = T_02056D36_0;
            Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x02056D43;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D42);
            Funcs.FUN_020C9EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D42)) return;
L_02056D42:
            Cycles += CPUTiming.FetchCycles(0x02056D40, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056E0C);
            // R4, R5 and R7 hold constants for the loop below and are set only once. Every pass
            // reuses them without reloading, so the handlers called inside the loop must leave
            // R4–R7 intact.
            ctx.R4 = 0x4E7ABE10u;
            Cycles += CPUTiming.ReadWordCycles(0x02056E10);
            ctx.R5 = 0x1CDC036Bu;
            Cycles += CPUTiming.ReadWordCycles(0x02056E14);
            ctx.R7 = 0x4917A709u;
            // R6 = 0 is written to the third stack argument slot on each pass and also passed to
            // FUN_020553A8 in one dispatch case.
            ctx.R6 = 0x0u;
L_02056D4A:
            Cycles += CPUTiming.FetchCycles(0x02056D40, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02056D4A);
            if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02056D4A);
            // Rewrites the three stack argument slots and R0–R3 on every pass before calling
            // FUN_02045920, so each call sees the same inputs whatever the previous handler did.
            Write32(ctx.R13, ctx.R4);
            Write32(ctx.R13 + 0x4u, ctx.R5);
            Cycles += CPUTiming.ReadWordCycles(0x02056E18);
            ctx.R1 = 0xD01E2BB3u;
            Cycles += CPUTiming.ReadWordCycles(0x02056E1C);
            ctx.R2 = 0xA7191B25u;
            Cycles += CPUTiming.ReadWordCycles(0x02056E20);
            ctx.R3 = 0x397D8E86u;
            uint T_02056D4A_0 = ctx.R7;
            uint T_02056D4A_1 = 0x0u;
            uint T_02056D4A_2 = T_02056D4A_0 + T_02056D4A_1;
            ctx.N = (int)T_02056D4A_2 < 0;
            ctx.Z = T_02056D4A_2 == 0;
            ctx.C = T_02056D4A_2 < T_02056D4A_0;
            ctx.V = (int)((T_02056D4A_0 ^ T_02056D4A_2) & (T_02056D4A_1 ^ T_02056D4A_2)) < 0;
            ctx.R0 = T_02056D4A_2;
            Write32(ctx.R13 + 0x8u, ctx.R6);
            Cycles += CPUTiming.JumpCycles(0x02045920, true);
            ctx.R14 = 0x02056D5D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D5C);
            Funcs.FUN_02045920(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D5C)) return;
L_02056D5C:
            Cycles += CPUTiming.FetchCycles(0x02056D40, 2, true);
            uint T_02056D5C_0 = ctx.R0;
            uint T_02056D5C_1 = 0x4u;
            uint T_02056D5C_2 = T_02056D5C_0 - T_02056D5C_1;
            ctx.Z = T_02056D5C_2 == 0;
            ctx.C = T_02056D5C_0 >= T_02056D5C_1;
            ctx.V = (int)((T_02056D5C_0 ^ T_02056D5C_1) & (T_02056D5C_0 ^ T_02056D5C_2)) < 0;
            // Unsigned higher than 4 means C set and Z clear. For example, R0 = 5 gives 5 - 4 = 1,
            // so it leaves the loop through L_02056DAC, and so does R0 = 0xFFFFFFFF. R0 = 4 gives
            // Z set and goes to the table.
            if (ctx.C && !ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02056DAC, true);
                goto L_02056DAC;
            }
            Cycles += CPUTiming.FetchCycles(0x02056D60, 6, true);
            // Computes the table address as R0*2 + 0x02056D66 + 6 = 0x02056D6C + 2*R0. Indices 0
            // to 4 read halfwords at 0x02056D6C to 0x02056D74, just before the first case at
            // 0x02056D76.
            uint T_02056D5C_3 = ctx.R0;
            uint T_02056D5C_4 = ctx.R0;
            uint T_02056D5C_5 = T_02056D5C_3 + T_02056D5C_4;
            ctx.V = (int)((T_02056D5C_3 ^ T_02056D5C_5) & (T_02056D5C_4 ^ T_02056D5C_5)) < 0;
            ctx.R0 = T_02056D5C_5;
            ctx.R0 = ctx.R0 + 0x02056D66u;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x6u);
            ctx.R0 = ctx.R0 << 16;
            // The shift left by 16 followed by an arithmetic shift right by 16 sign-extends the
            // halfword, so entries with bit 15 set act as negative offsets.
            uint T_02056D5C_6 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)T_02056D5C_6 < 0;
            ctx.Z = T_02056D5C_6 == 0;
            ctx.C = (ctx.R0 & 0x00008000u) != 0;
            ctx.R0 = T_02056D5C_6;
            // Target = 0x02056D6E + offset. For example, an offset of 8 would give 0x02056D76. Bit
            // 0 is masked off before matching the labels.
            uint T_02056D6E = 0x02056D6Eu + ctx.R0;
            Cycles += CPUTiming.JumpCycles(T_02056D6E, true);
            switch (T_02056D6E & ~1u)
            {
                case 0x02056D76: goto L_02056D76;
                case 0x02056D80: goto L_02056D80;
                case 0x02056D8C: goto L_02056D8C;
                case 0x02056D96: goto L_02056D96;
                case 0x02056DA0: goto L_02056DA0;
            }
            // Any table value that does not land on one of the five case labels throws instead of
            // continuing.
            throw LibRecomp.ARM9.Recomp.SwitchError(nameof(FUN_02056C84), 0x02056D6A, T_02056D6E);
L_02056D76:
            Cycles += CPUTiming.FetchCycles(0x02056D60, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02055120, true);
            ctx.R14 = 0x02056D7B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D7A);
            Funcs.FUN_02055120(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D7A)) return;
L_02056D7A:
            Cycles += CPUTiming.FetchCycles(0x02056D60, 2, true);
            // Every dispatch case follows the same pattern: a nonzero R0 from its handler ends the
            // loop at L_02056DB8, and zero goes back to L_02056D4A for another FUN_02045920 call.
            uint T_02056D7A_0 = ctx.R0;
            uint T_02056D7A_1 = 0x0u;
            uint T_02056D7A_2 = T_02056D7A_0 - T_02056D7A_1;
            ctx.Z = T_02056D7A_2 == 0;
            ctx.C = T_02056D7A_0 >= T_02056D7A_1;
            ctx.V = (int)((T_02056D7A_0 ^ T_02056D7A_1) & (T_02056D7A_0 ^ T_02056D7A_2)) < 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02056DB8, true);
                goto L_02056DB8;
            }
            Cycles += CPUTiming.FetchCycles(0x02056D60, 1, true);
            Cycles += CPUTiming.JumpCycles(0x02056D4A, true);
            goto L_02056D4A;
L_02056D80:
            Cycles += CPUTiming.FetchCycles(0x02056D80, 3, true);
            // FUN_020553A8 is called with R0 = R6 = 0 here, and with R0 = 1 in the case at
            // L_02056DA0.
            uint T_02056D80_0 = ctx.R6;
            uint T_02056D80_1 = 0x0u;
            uint T_02056D80_2 = T_02056D80_0 + T_02056D80_1;
            ctx.N = (int)T_02056D80_2 < 0;
            ctx.Z = T_02056D80_2 == 0;
            ctx.C = T_02056D80_2 < T_02056D80_0;
            ctx.V = (int)((T_02056D80_0 ^ T_02056D80_2) & (T_02056D80_1 ^ T_02056D80_2)) < 0;
            ctx.R0 = T_02056D80_2;
            Cycles += CPUTiming.JumpCycles(0x020553A8, true);
            ctx.R14 = 0x02056D87;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D86);
            Funcs.FUN_020553A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D86)) return;
L_02056D86:
            Cycles += CPUTiming.FetchCycles(0x02056D80, 2, true);
            uint T_02056D86_0 = ctx.R0;
            uint T_02056D86_1 = 0x0u;
            uint T_02056D86_2 = T_02056D86_0 - T_02056D86_1;
            ctx.Z = T_02056D86_2 == 0;
            ctx.C = T_02056D86_0 >= T_02056D86_1;
            ctx.V = (int)((T_02056D86_0 ^ T_02056D86_1) & (T_02056D86_0 ^ T_02056D86_2)) < 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02056DB8, true);
                goto L_02056DB8;
            }
            Cycles += CPUTiming.FetchCycles(0x02056D80, 1, true);
            Cycles += CPUTiming.JumpCycles(0x02056D4A, true);
            goto L_02056D4A;
L_02056D8C:
            Cycles += CPUTiming.FetchCycles(0x02056D80, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02055664, true);
            ctx.R14 = 0x02056D91;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D90);
            Funcs.FUN_02055664(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D90)) return;
L_02056D90:
            Cycles += CPUTiming.FetchCycles(0x02056D80, 2, true);
            uint T_02056D90_0 = ctx.R0;
            uint T_02056D90_1 = 0x0u;
            uint T_02056D90_2 = T_02056D90_0 - T_02056D90_1;
            ctx.Z = T_02056D90_2 == 0;
            ctx.C = T_02056D90_0 >= T_02056D90_1;
            ctx.V = (int)((T_02056D90_0 ^ T_02056D90_1) & (T_02056D90_0 ^ T_02056D90_2)) < 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02056DB8, true);
                goto L_02056DB8;
            }
            Cycles += CPUTiming.FetchCycles(0x02056D80, 1, true);
            Cycles += CPUTiming.JumpCycles(0x02056D4A, true);
            goto L_02056D4A;
L_02056D96:
            Cycles += CPUTiming.FetchCycles(0x02056D80, 2, true);
            Cycles += CPUTiming.JumpCycles(0x0205615C, true);
            ctx.R14 = 0x02056D9B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056D9A);
            Funcs.FUN_0205615C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056D9A)) return;
L_02056D9A:
            Cycles += CPUTiming.FetchCycles(0x02056D80, 2, true);
            uint T_02056D9A_0 = ctx.R0;
            uint T_02056D9A_1 = 0x0u;
            uint T_02056D9A_2 = T_02056D9A_0 - T_02056D9A_1;
            ctx.Z = T_02056D9A_2 == 0;
            ctx.C = T_02056D9A_0 >= T_02056D9A_1;
            ctx.V = (int)((T_02056D9A_0 ^ T_02056D9A_1) & (T_02056D9A_0 ^ T_02056D9A_2)) < 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02056DB8, true);
                goto L_02056DB8;
            }
            Cycles += CPUTiming.FetchCycles(0x02056D80, 1, true);
            Cycles += CPUTiming.JumpCycles(0x02056D4A, true);
            goto L_02056D4A;
L_02056DA0:
            Cycles += CPUTiming.FetchCycles(0x02056DA0, 3, true);
            // Same handler as at L_02056D80 but with R0 = 1.
            uint T_02056DA0_0 = 0x1u;
            ctx.N = (int)T_02056DA0_0 < 0;
            ctx.Z = T_02056DA0_0 == 0;
            ctx.R0 = T_02056DA0_0;
            Cycles += CPUTiming.JumpCycles(0x020553A8, true);
            ctx.R14 = 0x02056DA7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056DA6);
            Funcs.FUN_020553A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056DA6)) return;
L_02056DA6:
            Cycles += CPUTiming.FetchCycles(0x02056DA0, 2, true);
            uint T_02056DA6_0 = ctx.R0;
            uint T_02056DA6_1 = 0x0u;
            uint T_02056DA6_2 = T_02056DA6_0 - T_02056DA6_1;
            ctx.Z = T_02056DA6_2 == 0;
            ctx.C = T_02056DA6_0 >= T_02056DA6_1;
            ctx.V = (int)((T_02056DA6_0 ^ T_02056DA6_1) & (T_02056DA6_0 ^ T_02056DA6_2)) < 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02056DB8, true);
                goto L_02056DB8;
            }
            Cycles += CPUTiming.FetchCycles(0x02056DA0, 1, true);
            Cycles += CPUTiming.JumpCycles(0x02056D4A, true);
            goto L_02056D4A;
L_02056DAC:
            Cycles += CPUTiming.FetchCycles(0x02056DA0, 6, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056DDC);
            ctx.R0 = 0x020FCDECu;
            uint T_02056DAC_0 = 0x1u;
            ctx.N = (int)T_02056DAC_0 < 0;
            ctx.Z = T_02056DAC_0 == 0;
            ctx.R1 = T_02056DAC_0;
            Write16(ctx.R0 + 0x2u, ((ushort)(ctx.R1 & 0xFFFF)));
            Cycles += CPUTiming.ReadWordCycles(0x02056E24);
            ctx.R0 = 0x73887FC9u;
            Cycles += CPUTiming.JumpCycles(0x0205212C, true);
            ctx.R14 = 0x02056DB9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056DB8);
            Funcs.FUN_0205212C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056DB8)) return;
L_02056DB8:
            Cycles += CPUTiming.FetchCycles(0x02056DA0, 4, true) + CPUTiming.FetchCycles(0x02056DC0, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x02056DF8);
            ctx.R0 = 0x021324D0u;
            // Exit code for the loop route: R4 is zeroed so that R1 is 0 for FUN_020A4490 below,
            // and the word at 0x021324D0+0x38 is cleared.
            ctx.R4 = 0x0u;
            Write32(ctx.R0 + 0x38u, ctx.R4);
            uint T_02056DB8_0 = 0x0u;
            ctx.N = (int)T_02056DB8_0 < 0;
            ctx.Z = T_02056DB8_0 == 0;
            ctx.R0 = T_02056DB8_0;
            Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x02056DC5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056DC4);
            // FUN_0205C7B4 with 0, the counterpart of the R0 = 1 call made near the start.
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056DC4)) return;
L_02056DC4:
            Cycles += CPUTiming.FetchCycles(0x02056DC0, 1, true);
            uint T_02056DC4_0 = 0x0u;
            ctx.N = (int)T_02056DC4_0 < 0;
            ctx.Z = T_02056DC4_0 == 0;
            ctx.R0 = T_02056DC4_0;
// Shared ending for both routes. Each arrives with R0 = 0 for FUN_0205C264.
L_02056DC6:
            Cycles += CPUTiming.FetchCycles(0x02056DC0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x02056DCB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056DCA);
            Funcs.FUN_0205C264(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056DCA)) return;
L_02056DCA:
            Cycles += CPUTiming.FetchCycles(0x02056DC0, 4, true);
            // FUN_020A4490 gets the method's original argument, reloaded from SP+0x10, in R0 and
            // R4 in R1. R4 was zeroed at L_02056CA4 or L_02056DB8 on the way here.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x10u);
            uint T_02056DCA_0 = ctx.R4;
            uint T_02056DCA_1 = 0x0u;
            uint T_02056DCA_2 = T_02056DCA_0 + T_02056DCA_1;
            ctx.N = (int)T_02056DCA_2 < 0;
            ctx.Z = T_02056DCA_2 == 0;
            ctx.C = T_02056DCA_2 < T_02056DCA_0;
            ctx.V = (int)((T_02056DCA_0 ^ T_02056DCA_2) & (T_02056DCA_1 ^ T_02056DCA_2)) < 0;
            ctx.R1 = T_02056DCA_2;
            Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x02056DD3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02056DD2);
            Funcs.FUN_020A4490(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02056DD2)) return;
L_02056DD2:
            Cycles += (1) + CPUTiming.FetchCycles(0x02056DC0, 3, true);
            // On the normal path the method returns 1 in R0.
            uint T_02056DD2_0 = 0x1u;
            ctx.N = (int)T_02056DD2_0 < 0;
            ctx.Z = T_02056DD2_0 == 0;
            ctx.R0 = T_02056DD2_0;
            // Epilogue: releases the 0x1C bytes of locals, then reads R4–R7 and the return address
            // back from the five words the prologue saved.
            ctx.R13 = ctx.R13 + 0x1Cu;
            uint T_02056DD4 = ctx.R13;
            uint T_02056DD6 = T_02056DD4;
            ctx.R4 = Read32(T_02056DD6 + 0x0u);
            ctx.R5 = Read32(T_02056DD6 + 0x4u);
            ctx.R6 = Read32(T_02056DD6 + 0x8u);
            ctx.R7 = Read32(T_02056DD6 + 0xCu);
            uint T_rt_03 = Read32(T_02056DD6 + 0x10u);
            Cycles -= CPUTiming.SequentialSaving(T_02056DD6, 5, false);
            // Pops the 20-byte save area, which restores SP to its value at entry.
            ctx.R13 = T_02056DD4 + 20u;
            Cycles += CPUTiming.JumpCycles(T_rt_03, (T_rt_03 & 1u) != 0u);
            // A return address equal to the entry R14 means a plain return. Any other value is
            // routed through the switch and checks below.
            if ((T_rt_03 & ~1u) != T_thisFuncBeginning)
            {
                // A return address that matches one of these labels continues execution inside
                // this method instead of leaving it.
                switch (T_rt_03 & ~1u)
                {
                    case 0x02056CE4: goto L_02056CE4;
                    case 0x02056D16: goto L_02056D16;
                    case 0x02056D1C: goto L_02056D1C;
                    case 0x02056D22: goto L_02056D22;
                    case 0x02056D4A: goto L_02056D4A;
                    case 0x02056D76: goto L_02056D76;
                    case 0x02056D80: goto L_02056D80;
                    case 0x02056D8C: goto L_02056D8C;
                    case 0x02056D96: goto L_02056D96;
                    case 0x02056DA0: goto L_02056DA0;
                    case 0x02056DAC: goto L_02056DAC;
                    case 0x02056DB8: goto L_02056DB8;
                    case 0x02056DC6: goto L_02056DC6;
                }
                // Unsigned range check for 0x02056C86 up to, but not including, 0x02056E28. For
                // example, 0x02056D00 - 0x02056C86 = 0x7A < 0x1A2, so it throws. Addresses below
                // 0x02056C86 wrap to large values and fail the test.
                if ((T_rt_03 & ~1u) - 0x02056C86u < 0x01A2u)
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_02056C84), 0x02056DD6, T_rt_03);
                // Any other address is handed to IndirectJump. TailJump then gets R14 as it was
                // before that jump, together with the entry return address.
                uint T_thisFuncBeginning2 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, T_rt_03);
                LibRecomp.ARM9.Recomp.TailJump(ctx, T_thisFuncBeginning2, T_thisFuncBeginning);
            }
            // Plain return. Bit 5 of CPSR, the Thumb state bit, is cleared with mask 0xFFFFFFDF and
            // then set from bit 0 of the return address.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((T_rt_03 & 1u) << 5)), 0xFF);
        }
    }
}
