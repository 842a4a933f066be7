/*
 * Runs one ARM9 Thumb-state routine on the register context ctx. It saves R3-R7 and the return
 * address, opens a 40-byte frame, and fills a record at the pointer FUN_020B4BDC returns, choosing
 * the setup calls and an index limit by the first argument (0 to 3). A loop then moves a state
 * held in R7 on bit tests of a halfword reread from a fixed address. It edits a 0-15 value at
 * record+30, an index at record+28, a halfword table at record+8 and a block held in R5. Each call
 * has an unwind check, labels let the runtime re-enter mid-body, and the routine returns 1 in R0.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its four arguments in R0-R3 as in the ARM calling convention. R0 selects the setup
        /// case and is kept at SP+4. R1 is copied to R7, R2 is kept at SP+8, and R3, a pointer to a
        /// halfword, is kept at SP+12. Cycle costs are added to Scheduler.Cycles block by block.
        /// Recomp.HandleEvents runs whenever the count reaches Scheduler.NextEvent, which is
        /// checked at the entry, at 0x02041610 and at the loop head 0x020416F4.
        /// </summary>
        public static void FUN_0204153C(LibRecomp.RecompContext ctx)
        {
            // NoteEntry comes before the resume check, so it is reported for a resumed entry as
            // well as for a fresh call.
            Recomp.NoteEntry(0x0204153C);
            // The caller's return address with bit 0, the Thumb flag, cleared. It is taken before
            // the push. The epilogue compares the popped return address, masked the same way,
            // against it to choose between a normal return and a jump to a label inside this
            // method.
            var _TMP_0 = ctx.R14 & 0xFFFFFFFE;
            // When the runtime holds a pending resume, each TakePendingResume call below tests one
            // label address of this method and jumps there. This skips the prologue and frame
            // setup, so the stack and callee-saved registers must already be as they were at that
            // point. If no listed address matches, execution falls through to the normal entry.
            if (Recomp.HasPendingResume)
            {
                // Each address tested here is also a goto label below. Most of them sit just after
                // a call, so resuming there goes on as if that call had just returned. The rest
                // are branch targets inside the body.
                if (Recomp.TakePendingResume(0x02041554)) goto L_02041554;
                if (Recomp.TakePendingResume(0x0204155E)) goto L_0204155E;
                if (Recomp.TakePendingResume(0x02041584)) goto L_02041584;
                if (Recomp.TakePendingResume(0x0204158C)) goto L_0204158C;
                if (Recomp.TakePendingResume(0x02041592)) goto L_02041592;
                if (Recomp.TakePendingResume(0x020415A4)) goto L_020415A4;
                if (Recomp.TakePendingResume(0x020415AC)) goto L_020415AC;
                if (Recomp.TakePendingResume(0x020415B2)) goto L_020415B2;
                if (Recomp.TakePendingResume(0x020415BC)) goto L_020415BC;
                if (Recomp.TakePendingResume(0x020415C2)) goto L_020415C2;
                if (Recomp.TakePendingResume(0x020415D8)) goto L_020415D8;
                if (Recomp.TakePendingResume(0x020415EE)) goto L_020415EE;
                if (Recomp.TakePendingResume(0x020415F2)) goto L_020415F2;
                if (Recomp.TakePendingResume(0x020415F4)) goto L_020415F4;
                if (Recomp.TakePendingResume(0x02041604)) goto L_02041604;
                if (Recomp.TakePendingResume(0x0204160C)) goto L_0204160C;
                if (Recomp.TakePendingResume(0x02041610)) goto L_02041610;
                if (Recomp.TakePendingResume(0x02041614)) goto L_02041614;
                if (Recomp.TakePendingResume(0x02041616)) goto L_02041616;
                if (Recomp.TakePendingResume(0x0204162C)) goto L_0204162C;
                if (Recomp.TakePendingResume(0x02041634)) goto L_02041634;
                if (Recomp.TakePendingResume(0x0204163A)) goto L_0204163A;
                if (Recomp.TakePendingResume(0x02041650)) goto L_02041650;
                if (Recomp.TakePendingResume(0x02041658)) goto L_02041658;
                if (Recomp.TakePendingResume(0x0204165C)) goto L_0204165C;
                if (Recomp.TakePendingResume(0x02041660)) goto L_02041660;
                if (Recomp.TakePendingResume(0x02041672)) goto L_02041672;
                if (Recomp.TakePendingResume(0x02041678)) goto L_02041678;
                if (Recomp.TakePendingResume(0x02041688)) goto L_02041688;
                if (Recomp.TakePendingResume(0x02041696)) goto L_02041696;
                if (Recomp.TakePendingResume(0x02041698)) goto L_02041698;
                if (Recomp.TakePendingResume(0x020416A8)) goto L_020416A8;
                if (Recomp.TakePendingResume(0x020416B0)) goto L_020416B0;
                if (Recomp.TakePendingResume(0x020416B8)) goto L_020416B8;
                if (Recomp.TakePendingResume(0x020416C4)) goto L_020416C4;
                if (Recomp.TakePendingResume(0x020416CC)) goto L_020416CC;
                if (Recomp.TakePendingResume(0x020416CE)) goto L_020416CE;
                if (Recomp.TakePendingResume(0x020416D4)) goto L_020416D4;
                if (Recomp.TakePendingResume(0x020416F4)) goto L_020416F4;
                if (Recomp.TakePendingResume(0x0204170E)) goto L_0204170E;
                if (Recomp.TakePendingResume(0x02041724)) goto L_02041724;
                if (Recomp.TakePendingResume(0x0204173E)) goto L_0204173E;
                if (Recomp.TakePendingResume(0x02041758)) goto L_02041758;
                if (Recomp.TakePendingResume(0x02041776)) goto L_02041776;
                if (Recomp.TakePendingResume(0x02041794)) goto L_02041794;
                if (Recomp.TakePendingResume(0x020417A4)) goto L_020417A4;
                if (Recomp.TakePendingResume(0x020417B4)) goto L_020417B4;
                if (Recomp.TakePendingResume(0x020417B8)) goto L_020417B8;
                if (Recomp.TakePendingResume(0x020417BC)) goto L_020417BC;
                if (Recomp.TakePendingResume(0x020417D2)) goto L_020417D2;
                if (Recomp.TakePendingResume(0x020417E8)) goto L_020417E8;
                if (Recomp.TakePendingResume(0x020417FE)) goto L_020417FE;
                if (Recomp.TakePendingResume(0x02041814)) goto L_02041814;
                if (Recomp.TakePendingResume(0x02041824)) goto L_02041824;
                if (Recomp.TakePendingResume(0x02041834)) goto L_02041834;
                if (Recomp.TakePendingResume(0x02041888)) goto L_02041888;
                if (Recomp.TakePendingResume(0x02041892)) goto L_02041892;
                if (Recomp.TakePendingResume(0x020418A2)) goto L_020418A2;
                if (Recomp.TakePendingResume(0x020418B6)) goto L_020418B6;
                if (Recomp.TakePendingResume(0x020418C8)) goto L_020418C8;
                if (Recomp.TakePendingResume(0x020418CC)) goto L_020418CC;
                if (Recomp.TakePendingResume(0x020418CE)) goto L_020418CE;
                if (Recomp.TakePendingResume(0x020418D4)) goto L_020418D4;
                if (Recomp.TakePendingResume(0x020418F0)) goto L_020418F0;
                if (Recomp.TakePendingResume(0x020418FE)) goto L_020418FE;
                if (Recomp.TakePendingResume(0x02041912)) goto L_02041912;
                if (Recomp.TakePendingResume(0x02041916)) goto L_02041916;
                if (Recomp.TakePendingResume(0x0204191A)) goto L_0204191A;
                if (Recomp.TakePendingResume(0x02041920)) goto L_02041920;
                if (Recomp.TakePendingResume(0x02041922)) goto L_02041922;
                if (Recomp.TakePendingResume(0x02041932)) goto L_02041932;
                if (Recomp.TakePendingResume(0x02041938)) goto L_02041938;
                if (Recomp.TakePendingResume(0x0204194C)) goto L_0204194C;
                if (Recomp.TakePendingResume(0x0204194E)) goto L_0204194E;
                if (Recomp.TakePendingResume(0x0204195E)) goto L_0204195E;
                if (Recomp.TakePendingResume(0x02041964)) goto L_02041964;
                if (Recomp.TakePendingResume(0x0204198A)) goto L_0204198A;
                if (Recomp.TakePendingResume(0x02041990)) goto L_02041990;
                if (Recomp.TakePendingResume(0x020419A0)) goto L_020419A0;
                if (Recomp.TakePendingResume(0x020419A4)) goto L_020419A4;
                if (Recomp.TakePendingResume(0x020419A6)) goto L_020419A6;
                if (Recomp.TakePendingResume(0x020419AA)) goto L_020419AA;
                if (Recomp.TakePendingResume(0x020419B0)) goto L_020419B0;
                if (Recomp.TakePendingResume(0x020419BA)) goto L_020419BA;
                if (Recomp.TakePendingResume(0x020419CA)) goto L_020419CA;
                if (Recomp.TakePendingResume(0x020419D8)) goto L_020419D8;
                if (Recomp.TakePendingResume(0x020419E0)) goto L_020419E0;
                if (Recomp.TakePendingResume(0x020419E8)) goto L_020419E8;
                if (Recomp.TakePendingResume(0x020419EE)) goto L_020419EE;
            }
            // The two counts cover the 24 bytes from the entry 0x0204153C to the return point
            // 0x02041554, at 2 bytes per Thumb instruction: 2 instructions before the 0x20
            // boundary at 0x02041540 and 10 after it. Later blocks split their fetch cost by the
            // same 0x20 groups.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041520, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041540, 10, true);
            Recomp.NoteBlock(ctx, 0x0204153C);
            // The event check runs before the push, so an event handled here sees the caller's
            // stack pointer and registers unchanged.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204153C);
            // Push of R3-R7 and R14. The six words go from SP-24 upward in register order, with
            // R14 last at SP-4. SP is lowered by 24 only after all six stores, and every address
            // is computed from the value saved in _TMP_1.
            var _TMP_1 = ctx.R13;
            var _TMP_2 = _TMP_1 - 24;
            Memory.Write32(_TMP_2, ctx.R3);
            Memory.Write32(_TMP_2 + 4, ctx.R4);
            Memory.Write32(_TMP_2 + 8, ctx.R5);
            Memory.Write32(_TMP_2 + 12, ctx.R6);
            Memory.Write32(_TMP_2 + 16, ctx.R7);
            Memory.Write32(_TMP_2 + 20, ctx.R14);
            // The cost of six consecutive word stores is lowered by whatever SequentialSaving
            // returns for that run. The epilogue does the same for the matching six loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_TMP_2, 6, true);
            ctx.R13 = _TMP_1 - 24;
            // Opens a 40-byte local frame. SP+0 holds a fifth argument for FUN_020CCAA0, and every
            // store to it here writes 0. SP+4, SP+8 and SP+12 hold the first, third and fourth
            // arguments. SP+16 holds the first argument's low 16 bits and SP+20 the index limit.
            // SP+24 and SP+28 hold the addresses record+28 and record+8. SP+32 holds the limit
            // sign-extended, and SP+36 holds an offset used only in case 0.
            ctx.R13 = ctx.R13 - 40;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 0;
            // The limit at SP+20 starts at 0. Cases 0, 1, 2 and 3 below overwrite it with 4, 6, 6
            // and 8, and any other first argument leaves it at 0.
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            // R0 = 15 is the only argument passed to FUN_020B4BDC. Its R0 result becomes the
            // record base in R4.
            ctx.R0 = 15;
            // Copies the second argument to R7 as an add of 0. Such an add can never carry or
            // overflow, so C and V both come out false, and N and Z are not touched here.
            var _TMP_3 = ctx.R1;
            var _TMP_4 = (uint)(Int32)(0);
            var _TMP_5 = _TMP_3 + _TMP_4;
            // C is set when the 32-bit sum wrapped below the first operand. V is set when both
            // operands share a sign that the result lacks. Every add in this method computes its
            // flags with these same formulas.
            ctx.C = _TMP_5 < _TMP_3;
            ctx.V = ((Int32)(_TMP_3 ^ _TMP_5) & (Int32)(_TMP_4 ^ _TMP_5)) < 0;
            ctx.R7 = _TMP_5;
            Memory.Write32(ctx.R13 + 8, ctx.R2);
            Memory.Write32(ctx.R13 + 12, ctx.R3);
            // R5 = 0, with Z set as for a zero result. R5 stays 0 through the whole setup and is
            // the source of the zero arguments and zero stores until FUN_020B4C00 replaces it
            // inside the loop.
            var _TMP_6 = 0u;
            ctx.N = (Int32)(_TMP_6) < 0;
            ctx.Z = _TMP_6 == 0;
            ctx.R5 = _TMP_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BDC, true);
            // R14 gets the return point with bit 0 set, so the callee returns in Thumb state to
            // 0x02041554. PushActiveCall records the call site without that bit, and PopActiveCall
            // runs before the unwind check.
            ctx.R14 = 0x02041555;
            Recomp.PushActiveCall(0x02041554);
            Funcs.FUN_020B4BDC(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding and TryResumeAt does not accept this return point, the
            // method returns at once. Its 64-byte frame and saved registers are left on the stack.
            // The same check follows every call in this method.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041554)) return;
            L_02041554:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041540, 5, true);
            // R4 takes the pointer returned by FUN_020B4BDC and is the record base for the rest of
            // the method. Only the exit path changes it, by adding 8.
            var _TMP_7 = ctx.R0;
            var _TMP_8 = (uint)(Int32)(0);
            var _TMP_9 = _TMP_7 + _TMP_8;
            ctx.C = _TMP_9 < _TMP_7;
            ctx.V = ((Int32)(_TMP_7 ^ _TMP_9) & (Int32)(_TMP_8 ^ _TMP_9)) < 0;
            ctx.R4 = _TMP_9;
            // R0 = 1 is the argument to FUN_020DA004. R6 = 1 survives into cases 1, 2 and 3, which
            // clear it only when 0x02280828 does not return the complement of R7. Case 0 passes
            // this 1 in R1 to FUN_0206BF14.
            ctx.R0 = 1;
            var _TMP_10 = 1u;
            ctx.N = (Int32)(_TMP_10) < 0;
            ctx.Z = _TMP_10 == 0;
            ctx.R6 = _TMP_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA004, true);
            ctx.R14 = 0x0204155F;
            Recomp.PushActiveCall(0x0204155E);
            Funcs.FUN_020DA004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204155E)) return;
            L_0204155E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041540, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041560, 7, true);
            // Keeps the first argument's low 16 bits at SP+16 and stores them as the halfword at
            // record+0. The logical shift pair clears bits 16-31, so 0x00010003 gives 3. The full
            // word is then reloaded, so the case tests compare all 32 bits, and 0x00010001 does
            // not select case 1.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            Memory.Write16(ctx.R4, (UInt16)(ctx.R0));
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // The first argument equal to 1 selects case 1. Any other value goes to 0x02041592
            // with R0 still holding the full argument. Only Z is computed, because only equality
            // is tested.
            var _TMP_11 = ctx.R0 - 1;
            ctx.Z = _TMP_11 == 0;
            if (!ctx.Z)
            {
                // A taken branch charges JumpCycles for its target. The fall-through charges
                // FetchCycles for the next instructions. Every conditional below splits its cost
                // the same way.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041592, true);
                goto L_02041592;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041560, 9, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041580, 2, true);
            // Case 1 stores the second argument (R7) at record+4 and the third argument at
            // record+6 as halfwords, and sets the limit at SP+20 to 6.
            ctx.R0 = 6;
            Memory.Write16(ctx.R4 + 4, (UInt16)(ctx.R7));
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // Charges a word read at 0x0204186C for loading the constant, whose value is then
            // assigned directly. Each ReadWordCycles below does the same for the constant that
            // follows it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204186C);
            // R7 and R1 get one constant and R0 another, with R2 = 0 from R5, for the call to
            // 0x02280828. R7 keeps the constant across the call so that its bitwise complement can
            // be compared with the R0 result afterwards.
            ctx.R7 = 36176773;
            Memory.Write16(ctx.R4 + 6, (UInt16)(ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041870);
            ctx.R0 = 33800341;
            ctx.R1 = ctx.R7;
            var _TMP_12 = ctx.R5;
            var _TMP_13 = (uint)(Int32)(0);
            var _TMP_14 = _TMP_12 + _TMP_13;
            ctx.N = (Int32)(_TMP_14) < 0;
            ctx.Z = _TMP_14 == 0;
            ctx.C = _TMP_14 < _TMP_12;
            ctx.V = ((Int32)(_TMP_12 ^ _TMP_14) & (Int32)(_TMP_13 ^ _TMP_14)) < 0;
            ctx.R2 = _TMP_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280828, false);
            ctx.R14 = 0x02041585;
            Recomp.PushActiveCall(0x02041584);
            // The target is resolved by address at run time through Recomp.LookupFunc rather than
            // bound as a direct method call. The same is done for 0x022808A0 and 0x02280954 below.
            Recomp.LookupFunc(0x02280828).Invoke(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041584)) return;
            L_02041584:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041580, 3, true);
            // Compares the R0 result with ~R7. In case 1 a match keeps R6 = 1, and any other
            // result copies R5, which is 0, into R6.
            ctx.R1 = ~ctx.R7;
            var _TMP_15 = ctx.R1 - ctx.R0;
            ctx.Z = _TMP_15 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204158C, true);
            }
            else
            {
                // When the condition fails, the one conditionally skipped instruction is fetched
                // and run. When it holds, only the jump cost is charged.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041580, 1, true);
                ctx.R6 = ctx.R5;
            }
            L_0204158C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041580, 2, true);
            var _TMP_16 = ctx.R6;
            var _TMP_17 = (uint)(Int32)(0);
            var _TMP_18 = _TMP_16 - _TMP_17;
            ctx.N = (Int32)(_TMP_18) < 0;
            ctx.Z = _TMP_18 == 0;
            // For a subtract or compare, C is set when no borrow occurs (unsigned a >= b). V is
            // set when the operands differ in sign and the result's sign differs from the first
            // operand. Every compare in this method uses these formulas.
            ctx.C = _TMP_16 >= _TMP_17;
            ctx.V = ((Int32)(_TMP_16 ^ _TMP_17) & (Int32)(_TMP_16 ^ _TMP_18)) < 0;
            // In case 1, R6 still 1 goes straight to 0x02041660. R6 = 0 first runs L_0204165C,
            // which calls 0x022802E8 and then falls into 0x02041660.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041660, true);
                goto L_02041660;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041580, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204165C, true);
            goto L_0204165C;
            L_02041592:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041580, 2, true);
            // Zero test on the full first argument. Nonzero values continue at L_02041616 to be
            // checked against 2 and 3.
            var _TMP_19 = ctx.R0;
            ctx.Z = _TMP_19 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041616, true);
                goto L_02041616;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041580, 5, true);
            // Case 0 sets the limit to 4. R0 = 4 - 5 wraps to 0xFFFFFFFF, so the compare checks
            // whether the second argument in R7 is -1. If it is, all the setup calls below are
            // skipped and record+2 gets 0xFFFF instead of the third argument.
            ctx.R0 = 4;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R0 - 5;
            var _TMP_20 = ctx.R7;
            var _TMP_21 = ctx.R0;
            var _TMP_22 = _TMP_20 - _TMP_21;
            ctx.N = (Int32)(_TMP_22) < 0;
            ctx.Z = _TMP_22 == 0;
            ctx.C = _TMP_20 >= _TMP_21;
            ctx.V = ((Int32)(_TMP_20 ^ _TMP_21) & (Int32)(_TMP_20 ^ _TMP_22)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020415F2, true);
                goto L_020415F2;
            }
            // Case 0 with a second argument other than -1 runs a fixed chain of calls in this
            // order: FUN_020789B8, FUN_0203C118, FUN_0205C7B4(0), FUN_0205C15C(0, 0, 0),
            // FUN_0205E780(2), FUN_0206BF14, and then FUN_0203D9F4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415A0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8, true);
            ctx.R14 = 0x020415A5;
            Recomp.PushActiveCall(0x020415A4);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020415A4)) return;
            L_020415A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041874);
            // R0 becomes the word loaded 36 bytes past a fixed address. That word is the single
            // argument to FUN_0203C118.
            ctx.R0 = 34741492;
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C118, true);
            ctx.R14 = 0x020415AD;
            Recomp.PushActiveCall(0x020415AC);
            Funcs.FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020415AC)) return;
            L_020415AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415A0, 3, true);
            var _TMP_23 = ctx.R5;
            var _TMP_24 = (uint)(Int32)(0);
            var _TMP_25 = _TMP_23 + _TMP_24;
            ctx.N = (Int32)(_TMP_25) < 0;
            ctx.Z = _TMP_25 == 0;
            ctx.C = _TMP_25 < _TMP_23;
            ctx.V = ((Int32)(_TMP_23 ^ _TMP_25) & (Int32)(_TMP_24 ^ _TMP_25)) < 0;
            // R0 = R5 = 0 through an add of 0 that also sets Z. This is the argument to
            // FUN_0205C7B4.
            ctx.R0 = _TMP_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x020415B3;
            Recomp.PushActiveCall(0x020415B2);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020415B2)) return;
            L_020415B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415A0, 5, true);
            // All three arguments to FUN_0205C15C are copies of R5, which is 0.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            var _TMP_26 = ctx.R5;
            var _TMP_27 = (uint)(Int32)(0);
            var _TMP_28 = _TMP_26 + _TMP_27;
            ctx.N = (Int32)(_TMP_28) < 0;
            ctx.Z = _TMP_28 == 0;
            ctx.C = _TMP_28 < _TMP_26;
            ctx.V = ((Int32)(_TMP_26 ^ _TMP_28) & (Int32)(_TMP_27 ^ _TMP_28)) < 0;
            ctx.R2 = _TMP_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C15C, true);
            ctx.R14 = 0x020415BD;
            Recomp.PushActiveCall(0x020415BC);
            Funcs.FUN_0205C15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020415BC)) return;
            L_020415BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415A0, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415C0, 1, true);
            // R0 = 2 is the argument to FUN_0205E780.
            var _TMP_29 = 2u;
            ctx.N = (Int32)(_TMP_29) < 0;
            ctx.Z = _TMP_29 == 0;
            ctx.R0 = _TMP_29;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
            ctx.R14 = 0x020415C3;
            Recomp.PushActiveCall(0x020415C2);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020415C2)) return;
            L_020415C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415C0, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041878);
            // Arguments to FUN_0206BF14: R0 is the word stored at a fixed address plus 33 << 4 =
            // 528, R1 is R6 = 1, and R2 is 239. The offset 528 is also kept at SP+36 so that the
            // next block can reach the same base.
            ctx.R0 = 35250668;
            ctx.R2 = 239;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 33;
            ctx.R0 = ctx.R0 << 4;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = ctx.R1 + ctx.R0;
            var _TMP_30 = ctx.R6;
            var _TMP_31 = (uint)(Int32)(0);
            var _TMP_32 = _TMP_30 + _TMP_31;
            ctx.C = _TMP_32 < _TMP_30;
            ctx.V = ((Int32)(_TMP_30 ^ _TMP_32) & (Int32)(_TMP_31 ^ _TMP_32)) < 0;
            ctx.R1 = _TMP_32;
            var _TMP_33 = 239u;
            ctx.N = (Int32)(_TMP_33) < 0;
            ctx.Z = _TMP_33 == 0;
            // R6 = 239 is held across the call in a register preserved by the convention.
            // Afterwards it becomes 239 - 249 = -10 before being stored.
            ctx.R6 = _TMP_33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14, true);
            ctx.R14 = 0x020415D9;
            Recomp.PushActiveCall(0x020415D8);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020415D8)) return;
            L_020415D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415C0, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415E0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041878);
            // Reloads the base word from the fixed address, because R1 is not preserved across
            // FUN_0206BF14. It then writes -10 (0xFFFFFFF6) as a word at base + 548, where 548 =
            // 528 + 20 taken from SP+36, and updates SP+36 to 548.
            ctx.R0 = 35250668;
            ctx.R6 = ctx.R6 - 249;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = ctx.R0 + 20;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            // FUN_0203D9F4 gets the second argument (R7) and 0. Afterwards R0 is reloaded with the
            // third argument, which L_020415F4 stores at record+2.
            ctx.R0 = ctx.R7;
            var _TMP_34 = ctx.R5;
            var _TMP_35 = (uint)(Int32)(0);
            var _TMP_36 = _TMP_34 + _TMP_35;
            ctx.N = (Int32)(_TMP_36) < 0;
            ctx.Z = _TMP_36 == 0;
            ctx.C = _TMP_36 < _TMP_34;
            ctx.V = ((Int32)(_TMP_34 ^ _TMP_36) & (Int32)(_TMP_35 ^ _TMP_36)) < 0;
            ctx.R1 = _TMP_36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D9F4, true);
            ctx.R14 = 0x020415EF;
            Recomp.PushActiveCall(0x020415EE);
            Funcs.FUN_0203D9F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020415EE)) return;
            L_020415EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415E0, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020415F4, true);
            goto L_020415F4;
            L_020415F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415E0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204187C);
            // A second argument of -1 lands here, and record+2 gets 0xFFFF instead of the third
            // argument.
            ctx.R0 = 65535;
            L_020415F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020415E0, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041600, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204186C);
            // Case 0 stores the chosen halfword at record+2, then calls 0x02280828 with the same
            // two constants as case 1, R2 = 0 and R6 reset to 0. Unlike cases 1 to 3, this flag
            // starts at 0 and becomes 1 only when R0 returns ~R7.
            ctx.R7 = 36176773;
            Memory.Write16(ctx.R4 + 2, (UInt16)(ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041870);
            ctx.R0 = 33800341;
            var _TMP_37 = ctx.R7;
            var _TMP_38 = (uint)(Int32)(0);
            var _TMP_39 = _TMP_37 + _TMP_38;
            ctx.C = _TMP_39 < _TMP_37;
            ctx.V = ((Int32)(_TMP_37 ^ _TMP_39) & (Int32)(_TMP_38 ^ _TMP_39)) < 0;
            ctx.R1 = _TMP_39;
            ctx.R2 = 0;
            var _TMP_40 = 0u;
            ctx.N = (Int32)(_TMP_40) < 0;
            ctx.Z = _TMP_40 == 0;
            ctx.R6 = _TMP_40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280828, false);
            ctx.R14 = 0x02041605;
            Recomp.PushActiveCall(0x02041604);
            Recomp.LookupFunc(0x02280828).Invoke(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041604)) return;
            L_02041604:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041600, 3, true);
            // In case 0, R6 = 1 only on a match. A nonzero R6 leads to OV0_FUN_02280384 at
            // L_02041610, and zero skips to 0x02041660.
            ctx.R1 = ~ctx.R7;
            var _TMP_41 = ctx.R1 - ctx.R0;
            ctx.Z = _TMP_41 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204160C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041600, 1, true);
                ctx.R6 = 1;
            }
            L_0204160C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041600, 2, true);
            var _TMP_42 = ctx.R6;
            var _TMP_43 = (uint)(Int32)(0);
            var _TMP_44 = _TMP_42 - _TMP_43;
            ctx.N = (Int32)(_TMP_44) < 0;
            ctx.Z = _TMP_44 == 0;
            ctx.C = _TMP_42 >= _TMP_43;
            ctx.V = ((Int32)(_TMP_42 ^ _TMP_43) & (Int32)(_TMP_42 ^ _TMP_44)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041660, true);
                goto L_02041660;
            }
            // Cases 0 and 2 arrive here when their check call matched. The block is also an event
            // point, then calls OV0_FUN_02280384 and moves on to 0x02041660.
            L_02041610:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041600, 2, true);
            Recomp.NoteBlock(ctx, 0x02041610);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02041610);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280384, true);
            ctx.R14 = 0x02041615;
            Recomp.PushActiveCall(0x02041614);
            Funcs.OV0_FUN_02280384(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041614)) return;
            L_02041614:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041600, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02041660, true);
            goto L_02041660;
            L_02041616:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041600, 2, true);
            // R0 still holds the full first argument here. A value of 2 selects case 2, and
            // anything else is then tested for 3.
            var _TMP_45 = ctx.R0 - 2;
            ctx.Z = _TMP_45 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204163A, true);
                goto L_0204163A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041600, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041620, 6, true);
            // Case 2 sets the limit to 6 and stores 0 from R5 at record+2. It makes the same check
            // call as case 1 but writes nothing at record+4 or record+6.
            ctx.R0 = 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204186C);
            ctx.R7 = 36176773;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041870);
            ctx.R0 = 33800341;
            ctx.R1 = ctx.R7;
            var _TMP_46 = ctx.R5;
            var _TMP_47 = (uint)(Int32)(0);
            var _TMP_48 = _TMP_46 + _TMP_47;
            ctx.N = (Int32)(_TMP_48) < 0;
            ctx.Z = _TMP_48 == 0;
            ctx.C = _TMP_48 < _TMP_46;
            ctx.V = ((Int32)(_TMP_46 ^ _TMP_48) & (Int32)(_TMP_47 ^ _TMP_48)) < 0;
            ctx.R2 = _TMP_48;
            Memory.Write16(ctx.R4 + 2, (UInt16)(ctx.R5));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280828, false);
            ctx.R14 = 0x0204162D;
            Recomp.PushActiveCall(0x0204162C);
            Recomp.LookupFunc(0x02280828).Invoke(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204162C)) return;
            L_0204162C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041620, 3, true);
            ctx.R1 = ~ctx.R7;
            var _TMP_49 = ctx.R1 - ctx.R0;
            ctx.Z = _TMP_49 == 0;
            // A match keeps R6 = 1 and leads to L_02041610 and OV0_FUN_02280384. A mismatch copies
            // 0 from R5 into R6 and skips to 0x02041660.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041634, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041620, 1, true);
                ctx.R6 = ctx.R5;
            }
            L_02041634:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041620, 2, true);
            var _TMP_50 = ctx.R6;
            var _TMP_51 = (uint)(Int32)(0);
            var _TMP_52 = _TMP_50 - _TMP_51;
            ctx.N = (Int32)(_TMP_52) < 0;
            ctx.Z = _TMP_52 == 0;
            ctx.C = _TMP_50 >= _TMP_51;
            ctx.V = ((Int32)(_TMP_50 ^ _TMP_51) & (Int32)(_TMP_50 ^ _TMP_52)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041660, true);
                goto L_02041660;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041620, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02041610, true);
            goto L_02041610;
            L_0204163A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041620, 2, true);
            // Any first argument other than 0, 1, 2 or 3 skips every setup call and keeps the
            // limit at 0. Of the record's header, only record+0 has been written.
            var _TMP_53 = ctx.R0 - 3;
            ctx.Z = _TMP_53 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041660, true);
                goto L_02041660;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041620, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041640, 8, true);
            // Case 3 sets the limit to 8, stores 0 at record+2 and makes the same check call. A
            // mismatch falls through into L_0204165C and calls 0x022802E8, while a match skips
            // that call.
            ctx.R0 = 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204186C);
            ctx.R7 = 36176773;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041870);
            ctx.R0 = 33800341;
            ctx.R1 = ctx.R7;
            var _TMP_54 = ctx.R5;
            var _TMP_55 = (uint)(Int32)(0);
            var _TMP_56 = _TMP_54 + _TMP_55;
            ctx.N = (Int32)(_TMP_56) < 0;
            ctx.Z = _TMP_56 == 0;
            ctx.C = _TMP_56 < _TMP_54;
            ctx.V = ((Int32)(_TMP_54 ^ _TMP_56) & (Int32)(_TMP_55 ^ _TMP_56)) < 0;
            ctx.R2 = _TMP_56;
            Memory.Write16(ctx.R4 + 2, (UInt16)(ctx.R5));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280828, false);
            ctx.R14 = 0x02041651;
            Recomp.PushActiveCall(0x02041650);
            Recomp.LookupFunc(0x02280828).Invoke(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041650)) return;
            L_02041650:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041640, 3, true);
            ctx.R1 = ~ctx.R7;
            var _TMP_57 = ctx.R1 - ctx.R0;
            ctx.Z = _TMP_57 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041658, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041640, 1, true);
                ctx.R6 = ctx.R5;
            }
            L_02041658:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041640, 2, true);
            var _TMP_58 = ctx.R6;
            var _TMP_59 = (uint)(Int32)(0);
            var _TMP_60 = _TMP_58 - _TMP_59;
            ctx.N = (Int32)(_TMP_60) < 0;
            ctx.Z = _TMP_60 == 0;
            ctx.C = _TMP_58 >= _TMP_59;
            ctx.V = ((Int32)(_TMP_58 ^ _TMP_59) & (Int32)(_TMP_58 ^ _TMP_60)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041660, true);
                goto L_02041660;
            }
            // Reached from case 1 and case 3 when the returned value differs from ~R7. Both
            // continue at 0x02041660 once 0x022802E8 returns.
            L_0204165C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041640, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022802E8, true);
            ctx.R14 = 0x02041661;
            Recomp.PushActiveCall(0x02041660);
            Recomp.LookupFunc(0x022802E8).Invoke(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041660)) return;
            L_02041660:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041660, 4, true);
            // Reads the halfword the fourth argument points to. A nonzero value leads to
            // FUN_0203C1A0(record+8, fourth argument), then FUN_02025A54(fourth argument), whose
            // result becomes the index at record+28. Zero takes L_02041688 instead.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = Loads.Halfword(ctx.R0);
            var _TMP_61 = ctx.R0;
            ctx.Z = _TMP_61 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041688, true);
                goto L_02041688;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041660, 5, true);
            ctx.R0 = ctx.R4;
            // R0 = record+8 through an add of 8 that also sets flags. R1 is the fourth argument.
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            var _TMP_62 = ctx.R0;
            var _TMP_63 = (uint)(Int32)(8);
            var _TMP_64 = _TMP_62 + _TMP_63;
            ctx.N = (Int32)(_TMP_64) < 0;
            ctx.Z = _TMP_64 == 0;
            ctx.C = _TMP_64 < _TMP_62;
            ctx.V = ((Int32)(_TMP_62 ^ _TMP_64) & (Int32)(_TMP_63 ^ _TMP_64)) < 0;
            ctx.R0 = _TMP_64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0, true);
            ctx.R14 = 0x02041673;
            Recomp.PushActiveCall(0x02041672);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041672)) return;
            L_02041672:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041660, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A54, true);
            ctx.R14 = 0x02041679;
            Recomp.PushActiveCall(0x02041678);
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041678)) return;
            L_02041678:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041660, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041680, 2, true);
            // Stores the FUN_02025A54 result as the index, then reloads it sign-extended and
            // compares it with the limit at SP+20. The branch is taken for index <= limit (Z set,
            // or N differing from V); larger values are clamped. With limit 6, a result of 9
            // becomes 6, while 6 or -2 are kept.
            Memory.Write16(ctx.R4 + 28, (UInt16)(ctx.R0));
            ctx.R0 = 28;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            var _TMP_65 = ctx.R1;
            var _TMP_66 = ctx.R0;
            var _TMP_67 = _TMP_65 - _TMP_66;
            ctx.N = (Int32)(_TMP_67) < 0;
            ctx.Z = _TMP_67 == 0;
            ctx.V = ((Int32)(_TMP_65 ^ _TMP_66) & (Int32)(_TMP_65 ^ _TMP_67)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041698, true);
                goto L_02041698;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041680, 2, true);
            Memory.Write16(ctx.R4 + 28, (UInt16)(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02041698, true);
            goto L_02041698;
            L_02041688:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041680, 7, true);
            // When the fourth argument's halfword is zero, FUN_01FF979C is called with R0 = 0, R1
            // = record+8 and R2 = 20, and then the index at record+28 is set to 0 from R6. This
            // call is charged a flat 2 cycles instead of JumpCycles.
            ctx.R1 = ctx.R4;
            ctx.R0 = 0;
            var _TMP_68 = ctx.R1;
            var _TMP_69 = (uint)(Int32)(8);
            var _TMP_70 = _TMP_68 + _TMP_69;
            ctx.C = _TMP_70 < _TMP_68;
            ctx.V = ((Int32)(_TMP_68 ^ _TMP_70) & (Int32)(_TMP_69 ^ _TMP_70)) < 0;
            ctx.R1 = _TMP_70;
            ctx.R2 = 20;
            var _TMP_71 = 0u;
            ctx.N = (Int32)(_TMP_71) < 0;
            ctx.Z = _TMP_71 == 0;
            ctx.R6 = _TMP_71;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02041697;
            Recomp.PushActiveCall(0x02041696);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041696)) return;
            L_02041696:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041680, 1, true);
            Memory.Write16(ctx.R4 + 28, (UInt16)(ctx.R6));
            L_02041698:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041680, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041880);
            // R7 gets a third constant for the call to 0x022808A0, R0 the same constant used with
            // 0x02280828, and R2 = 0. Before the call, record+30 is cleared; the loop later keeps
            // it within 0 to 15.
            ctx.R7 = 36176837;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041870);
            ctx.R0 = 33800341;
            ctx.R6 = 0;
            var _TMP_72 = ctx.R7;
            var _TMP_73 = (uint)(Int32)(0);
            var _TMP_74 = _TMP_72 + _TMP_73;
            ctx.C = _TMP_74 < _TMP_72;
            ctx.V = ((Int32)(_TMP_72 ^ _TMP_74) & (Int32)(_TMP_73 ^ _TMP_74)) < 0;
            ctx.R1 = _TMP_74;
            var _TMP_75 = 0u;
            ctx.N = (Int32)(_TMP_75) < 0;
            ctx.Z = _TMP_75 == 0;
            ctx.R2 = _TMP_75;
            Memory.Write16(ctx.R4 + 30, (UInt16)(ctx.R6));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022808A0, false);
            ctx.R14 = 0x020416A9;
            Recomp.PushActiveCall(0x020416A8);
            Recomp.LookupFunc(0x022808A0).Invoke(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020416A8)) return;
            L_020416A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416A0, 3, true);
            // R6 becomes 1 only when R0 returns ~R7. Here R6 = 0, a mismatch, is the case that
            // calls OV0_FUN_0228031C, and a match skips the call.
            ctx.R1 = ~ctx.R7;
            var _TMP_76 = ctx.R1 - ctx.R0;
            ctx.Z = _TMP_76 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020416B0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020416A0, 1, true);
                ctx.R6 = 1;
            }
            L_020416B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416A0, 2, true);
            var _TMP_77 = ctx.R6;
            var _TMP_78 = (uint)(Int32)(0);
            var _TMP_79 = _TMP_77 - _TMP_78;
            ctx.N = (Int32)(_TMP_79) < 0;
            ctx.Z = _TMP_79 == 0;
            ctx.C = _TMP_77 >= _TMP_78;
            ctx.V = ((Int32)(_TMP_77 ^ _TMP_78) & (Int32)(_TMP_77 ^ _TMP_79)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020416B8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020416A0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228031C, true);
                ctx.R14 = 0x020416B9;
                Recomp.PushActiveCall(0x020416B8);
                Funcs.OV0_FUN_0228031C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020416B8)) return;
            }
            L_020416B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416A0, 3, true);
            // A first argument of 0 calls FUN_020B4C30(0) and then FUN_02024758(8, 3). Any other
            // value calls only FUN_020B4C30(1). Both paths join at L_020416D4.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            var _TMP_80 = ctx.R0;
            var _TMP_81 = (uint)(Int32)(0);
            var _TMP_82 = _TMP_80 - _TMP_81;
            ctx.Z = _TMP_82 == 0;
            ctx.C = _TMP_80 >= _TMP_81;
            ctx.V = ((Int32)(_TMP_80 ^ _TMP_81) & (Int32)(_TMP_80 ^ _TMP_82)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020416CE, true);
                goto L_020416CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416A0, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416C0, 2, true);
            var _TMP_83 = 0u;
            ctx.N = (Int32)(_TMP_83) < 0;
            ctx.Z = _TMP_83 == 0;
            ctx.R0 = _TMP_83;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30, true);
            ctx.R14 = 0x020416C5;
            Recomp.PushActiveCall(0x020416C4);
            Funcs.FUN_020B4C30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020416C4)) return;
            L_020416C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416C0, 4, true);
            ctx.R0 = 8;
            var _TMP_84 = 3u;
            ctx.N = (Int32)(_TMP_84) < 0;
            ctx.Z = _TMP_84 == 0;
            ctx.R1 = _TMP_84;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
            ctx.R14 = 0x020416CD;
            Recomp.PushActiveCall(0x020416CC);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020416CC)) return;
            L_020416CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020416D4, true);
            goto L_020416D4;
            L_020416CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416C0, 3, true);
            var _TMP_85 = 1u;
            ctx.N = (Int32)(_TMP_85) < 0;
            ctx.Z = _TMP_85 == 0;
            ctx.R0 = _TMP_85;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30, true);
            ctx.R14 = 0x020416D5;
            Recomp.PushActiveCall(0x020416D4);
            Funcs.FUN_020B4C30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020416D4)) return;
            L_020416D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416C0, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416E0, 10, true);
            // Loop setup. SP+24 is written with R4 and then with R4+28, so it ends as the index
            // address, and SP+28 likewise ends as R4+8. SP+32 gets the limit sign-extended from
            // its low 16 bits by the arithmetic shift pair, so a limit of 6 stays 6. R6 =
            // record+30 and R7 = 0, the starting state.
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = ctx.R0 + 28;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = ctx.R0 + 8;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R6 = ctx.R4;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((Int32)(ctx.R0) >> 16);
            ctx.R7 = 0;
            ctx.R6 = ctx.R6 + 30;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            // Entry jumps to the loop test at L_020419AA, past L_020419A6. The first pass
            // therefore starts without a FUN_020249A8 call, while every later pass ends with one.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020419AA, true);
            goto L_020419AA;
            // Loop head. Each pass reports the block and services due events, then branches on R7.
            // R7 = 1 edits the halfword at R5+4, and any other state value runs L_020417BC, which
            // edits record+30.
            L_020416F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416E0, 2, true);
            Recomp.NoteBlock(ctx, 0x020416F4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020416F4);
            var _TMP_86 = ctx.R7 - 1;
            ctx.Z = _TMP_86 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020417BC, true);
                goto L_020417BC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020416E0, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041700, 3, true);
            // In state 1 the halfword at a fixed address is reread before each bit test. Bit 0x10
            // adds 1 and bit 0x20 subtracts 1 from the signed halfword at R5+4. Bits 0x80 and 0x40
            // add and subtract the signed halfword at R5+8. Each bit is applied independently, in
            // that order.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041884);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 16;
            ctx.R0 = ctx.R0 & (ctx.R1);
            // The AND followed by the logical shift pair leaves 0 or the tested bit. Z set means
            // the bit is clear, and the update is skipped.
            ctx.R0 = ctx.R0 << 16;
            var _TMP_87 = ctx.R0 >> 16;
            ctx.Z = _TMP_87 == 0;
            ctx.R0 = _TMP_87;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204170E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041700, 4, true);
                ctx.R0 = 4;
                // R5+4 is read sign-extended, changed in 32 bits and stored truncated to 16 bits,
                // so 32767 + 1 is stored as 0x8000 and reads back as -32768.
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = (uint)(Int32)(ctx.R0) + (uint)(Int32)(1);
                Memory.Write16(ctx.R5 + 4, (UInt16)(ctx.R0));
            }
            L_0204170E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041700, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041884);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 32;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_88 = ctx.R0 >> 16;
            ctx.Z = _TMP_88 == 0;
            ctx.R0 = _TMP_88;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041724, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041700, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041720, 2, true);
                ctx.R0 = 4;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = (uint)(Int32)(ctx.R0) - (uint)(Int32)(1);
                Memory.Write16(ctx.R5 + 4, (UInt16)(ctx.R0));
            }
            L_02041724:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041720, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041884);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 128;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_89 = ctx.R0 >> 16;
            ctx.Z = _TMP_89 == 0;
            ctx.R0 = _TMP_89;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204173E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041720, 6, true);
                ctx.R0 = 4;
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = 8;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = (uint)(Int32)(ctx.R1) + (uint)(Int32)(ctx.R0);
                Memory.Write16(ctx.R5 + 4, (UInt16)(ctx.R0));
            }
            L_0204173E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041720, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041740, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041884);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 64;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_90 = ctx.R0 >> 16;
            ctx.Z = _TMP_90 == 0;
            ctx.R0 = _TMP_90;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041758, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041740, 6, true);
                ctx.R0 = 4;
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = 8;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = (uint)(Int32)(ctx.R1) - (uint)(Int32)(ctx.R0);
                Memory.Write16(ctx.R5 + 4, (UInt16)(ctx.R0));
            }
            L_02041758:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041740, 4, true);
            // Wraps R5+4 at most once per side. A negative value gets the product of R5+8 and
            // R5+10 added, and the next block subtracts that product when the value is at or above
            // it. With 1 and 10 at R5+8 and R5+10, -1 becomes 9 and 10 becomes 0.
            ctx.R0 = 4;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            var _TMP_91 = ctx.R0;
            var _TMP_92 = (uint)(Int32)(0);
            var _TMP_93 = _TMP_91 - _TMP_92;
            ctx.N = (Int32)(_TMP_93) < 0;
            ctx.V = ((Int32)(_TMP_91 ^ _TMP_92) & (Int32)(_TMP_91 ^ _TMP_93)) < 0;
            // N equal to V after subtracting 0 means the value is >= 0 as a signed number, so the
            // add is skipped.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041776, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041760, 11, true);
                ctx.R0 = 4;
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = 8;
                ctx.R2 = 10;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                // Signed 32-bit product of R5+8 and R5+10, reduced to 16 bits with sign by the
                // shift pair before it is added. For example, 3 * 4 = 12 added to -2 gives 10.
                var _TMP_94 = (uint)((Int32)(ctx.R0) * (Int32)(ctx.R2));
                ctx.R2 = _TMP_94;
                ctx.R0 = ctx.R2 << 16;
                ctx.R0 = (uint)((Int32)(ctx.R0) >> 16);
                ctx.R0 = (uint)(Int32)(ctx.R1) + (uint)(Int32)(ctx.R0);
                Memory.Write16(ctx.R5 + 4, (UInt16)(ctx.R0));
            }
            L_02041776:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041760, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041780, 4, true);
            ctx.R0 = 8;
            ctx.R1 = 10;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            // Here the product is compared in full 32 bits, and only the copy that gets subtracted
            // is reduced to a 16-bit signed value.
            var _TMP_95 = (uint)((Int32)(ctx.R0) * (Int32)(ctx.R1));
            ctx.R1 = _TMP_95;
            ctx.R0 = 4;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            var _TMP_96 = ctx.R0;
            var _TMP_97 = ctx.R1;
            var _TMP_98 = _TMP_96 - _TMP_97;
            ctx.N = (Int32)(_TMP_98) < 0;
            ctx.V = ((Int32)(_TMP_96 ^ _TMP_97) & (Int32)(_TMP_96 ^ _TMP_98)) < 0;
            // Skipped when value < product as signed numbers, that is, when N differs from V after
            // the subtract.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041794, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041780, 6, true);
                ctx.R0 = 4;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = (uint)((Int32)(ctx.R1) >> 16);
                var _TMP_99 = ctx.R0;
                var _TMP_100 = ctx.R1;
                var _TMP_101 = _TMP_99 - _TMP_100;
                ctx.V = ((Int32)(_TMP_99 ^ _TMP_100) & (Int32)(_TMP_99 ^ _TMP_101)) < 0;
                ctx.R0 = _TMP_101;
                Memory.Write16(ctx.R5 + 4, (UInt16)(ctx.R0));
            }
            L_02041794:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041780, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020417A0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041884);
            // Bit 0x2 in state 1. When it is clear, the pass goes straight to the bit-0x1 test at
            // L_020418D4. When it is set, FUN_020CCAA0(40, 0, 0, 16) and FUN_020B5820 run and R7
            // is reset to 0 before that test, so a set bit 0x1 in the same pass is handled as
            // state 0.
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_102 = ctx.R0 >> 16;
            ctx.Z = _TMP_102 == 0;
            // C takes bit 15 of the shifted value, as a flag-setting shift right by 16 would. With
            // only bit 1 kept, that bit is 0, so C is false.
            ctx.C = (ctx.R0 & 32768) != 0;
            ctx.R0 = _TMP_102;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020417A4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020417A0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020418D4, true);
                goto L_020418D4;
            }
            L_020417A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020417A0, 8, true);
            ctx.R0 = 0;
            // The word at SP+0 is FUN_020CCAA0's fifth argument and is stored before R0-R3 are
            // loaded. Every call to it here passes 0 there, 0, 0 and 16 in R1-R3, and 40 or 39 in
            // R0.
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 40;
            ctx.R1 = 0;
            ctx.R2 = 0;
            var _TMP_103 = 16u;
            ctx.N = (Int32)(_TMP_103) < 0;
            ctx.Z = _TMP_103 == 0;
            ctx.R3 = _TMP_103;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x020417B5;
            Recomp.PushActiveCall(0x020417B4);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020417B4)) return;
            L_020417B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020417A0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5820, true);
            ctx.R14 = 0x020417B9;
            Recomp.PushActiveCall(0x020417B8);
            Funcs.FUN_020B5820(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020417B8)) return;
            L_020417B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020417A0, 2, true);
            ctx.R7 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020418D4, true);
            goto L_020418D4;
            L_020417BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020417A0, 2, true);
            // State 0, and any R7 other than 1, edits the signed halfword at record+30 through R6.
            // Bit 0x10 adds 1, 0x20 subtracts 1, 0x80 adds 4 and 0x40 subtracts 4. Each bit is
            // applied independently, in that order.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020417C0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041884);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 16;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_104 = ctx.R0 >> 16;
            ctx.Z = _TMP_104 == 0;
            ctx.R0 = _TMP_104;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020417D2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020417C0, 4, true);
                ctx.R0 = 0;
                // R0 = 0 serves as the offset register, so record+30 is loaded as R6 + 0.
                ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                ctx.R0 = (uint)(Int32)(ctx.R0) + (uint)(Int32)(1);
                Memory.Write16(ctx.R6, (UInt16)(ctx.R0));
            }
            L_020417D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020417C0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041884);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 32;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_105 = ctx.R0 >> 16;
            ctx.Z = _TMP_105 == 0;
            ctx.R0 = _TMP_105;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020417E8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020417E0, 4, true);
                ctx.R0 = 0;
                ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                ctx.R0 = (uint)(Int32)(ctx.R0) - (uint)(Int32)(1);
                Memory.Write16(ctx.R6, (UInt16)(ctx.R0));
            }
            L_020417E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020417E0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041884);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 128;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_106 = ctx.R0 >> 16;
            ctx.Z = _TMP_106 == 0;
            ctx.R0 = _TMP_106;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020417FE, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020417E0, 4, true);
                ctx.R0 = 0;
                ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                ctx.R0 = (uint)(Int32)(ctx.R0) + (uint)(Int32)(4);
                Memory.Write16(ctx.R6, (UInt16)(ctx.R0));
            }
            L_020417FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020417E0, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041800, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041884);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 64;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_107 = ctx.R0 >> 16;
            ctx.Z = _TMP_107 == 0;
            ctx.R0 = _TMP_107;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041814, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041800, 4, true);
                ctx.R0 = 0;
                ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                ctx.R0 = (uint)(Int32)(ctx.R0) - (uint)(Int32)(4);
                Memory.Write16(ctx.R6, (UInt16)(ctx.R0));
            }
            L_02041814:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041800, 4, true);
            // Wraps record+30 into 0-15 with one correction per side: below 0 adds 16, and 16 or
            // more subtracts 16. So 14 + 4 = 18 becomes 2, and 1 - 4 = -3 becomes 13. Each check
            // rereads the stored value.
            ctx.R0 = 30;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            var _TMP_108 = ctx.R0;
            var _TMP_109 = (uint)(Int32)(0);
            var _TMP_110 = _TMP_108 - _TMP_109;
            ctx.N = (Int32)(_TMP_110) < 0;
            ctx.V = ((Int32)(_TMP_108 ^ _TMP_109) & (Int32)(_TMP_108 ^ _TMP_110)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041824, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041800, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041820, 2, true);
                ctx.R0 = 0;
                ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                ctx.R0 = (uint)(Int32)(ctx.R0) + (uint)(Int32)(16);
                Memory.Write16(ctx.R6, (UInt16)(ctx.R0));
            }
            L_02041824:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041820, 4, true);
            ctx.R0 = 30;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            var _TMP_111 = ctx.R0;
            var _TMP_112 = (uint)(Int32)(16);
            var _TMP_113 = _TMP_111 - _TMP_112;
            ctx.N = (Int32)(_TMP_113) < 0;
            ctx.V = ((Int32)(_TMP_111 ^ _TMP_112) & (Int32)(_TMP_111 ^ _TMP_113)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041834, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041820, 4, true);
                ctx.R0 = 0;
                ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                var _TMP_114 = ctx.R0;
                var _TMP_115 = (uint)(Int32)(16);
                var _TMP_116 = _TMP_114 - _TMP_115;
                ctx.V = ((Int32)(_TMP_114 ^ _TMP_115) & (Int32)(_TMP_114 ^ _TMP_116)) < 0;
                ctx.R0 = _TMP_116;
                Memory.Write16(ctx.R6, (UInt16)(ctx.R0));
            }
            L_02041834:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041820, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041840, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02041884);
            // Bit 0x2 in state 0 works on the halfword table at record+8, using the index at
            // record+28. The entry address is record + 2*index + 8, so index 3 reads record+14.
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_117 = ctx.R0 >> 16;
            ctx.Z = _TMP_117 == 0;
            ctx.R0 = _TMP_117;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020418A2, true);
                goto L_020418A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041840, 7, true);
            ctx.R0 = 28;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R0 << 1;
            ctx.R1 = ctx.R4 + ctx.R0;
            // A nonzero entry is cleared at L_02041888, followed by FUN_020B4C30(1). A zero entry
            // instead moves the index back by one and stops at 0, so 3 becomes 2, while 0 becomes
            // -1 and is reset to 0. Both paths then call FUN_020CCAA0(40, 0, 0, 16).
            ctx.R0 = Loads.Halfword(ctx.R1 + 8);
            var _TMP_118 = ctx.R0;
            var _TMP_119 = (uint)(Int32)(0);
            var _TMP_120 = _TMP_118 - _TMP_119;
            ctx.Z = _TMP_120 == 0;
            ctx.C = _TMP_118 >= _TMP_119;
            ctx.V = ((Int32)(_TMP_118 ^ _TMP_119) & (Int32)(_TMP_118 ^ _TMP_120)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041888, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041840, 8, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041860, 2, true);
                // The index is decremented through its address saved at SP+24 (record+28), because
                // R1 has been reused for the table entry's address.
                ctx.R1 = Loads.Word(ctx.R13 + 24);
                ctx.R0 = 0;
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R1 = (uint)(Int32)(ctx.R0) - (uint)(Int32)(1);
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                Memory.Write16(ctx.R0, (UInt16)(ctx.R1));
                ctx.R0 = 28;
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                var _TMP_121 = ctx.R0;
                var _TMP_122 = (uint)(Int32)(0);
                var _TMP_123 = _TMP_121 - _TMP_122;
                ctx.N = (Int32)(_TMP_123) < 0;
                ctx.C = _TMP_121 >= _TMP_122;
                ctx.V = ((Int32)(_TMP_121 ^ _TMP_122) & (Int32)(_TMP_121 ^ _TMP_123)) < 0;
                // N equal to V after comparing with 0 means the new index is >= 0 and is kept. A
                // negative index is set back to 0.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02041892, true);
                    goto L_02041892;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02041860, 3, true);
                ctx.R0 = 0;
                Memory.Write16(ctx.R4 + 28, (UInt16)(ctx.R0));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041892, true);
                goto L_02041892;
            }
            L_02041888:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041880, 5, true);
            ctx.R0 = 0;
            // R1 still holds record + 2*index from the test above, so this store clears that same
            // table entry.
            Memory.Write16(ctx.R1 + 8, (UInt16)(ctx.R0));
            var _TMP_124 = 1u;
            ctx.N = (Int32)(_TMP_124) < 0;
            ctx.Z = _TMP_124 == 0;
            ctx.R0 = _TMP_124;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30, true);
            ctx.R14 = 0x02041893;
            Recomp.PushActiveCall(0x02041892);
            Funcs.FUN_020B4C30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041892)) return;
            L_02041892:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041880, 7, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418A0, 1, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 40;
            ctx.R1 = 0;
            ctx.R2 = 0;
            var _TMP_125 = 16u;
            ctx.N = (Int32)(_TMP_125) < 0;
            ctx.Z = _TMP_125 == 0;
            ctx.R3 = _TMP_125;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x020418A3;
            Recomp.PushActiveCall(0x020418A2);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020418A2)) return;
            L_020418A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418A0, 7, true);
            // Bit 0x8 in state 0 calls FUN_02041518 with record+8, taken from SP+28. A nonzero
            // result calls FUN_020CCAA0(39, 0, 0, 16) and FUN_020B5820 and leaves the loop at
            // L_020419B0 without calling FUN_020249A8. A zero result calls FUN_020CCE08(0) and
            // goes on to the bit-0x1 test.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020419F4);
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 8;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_126 = ctx.R0 >> 16;
            ctx.N = (Int32)(_TMP_126) < 0;
            ctx.Z = _TMP_126 == 0;
            ctx.C = (ctx.R0 & 32768) != 0;
            ctx.R0 = _TMP_126;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020418D4, true);
                goto L_020418D4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418A0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02041518, true);
            ctx.R14 = 0x020418B7;
            Recomp.PushActiveCall(0x020418B6);
            Funcs.FUN_02041518(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020418B6)) return;
            L_020418B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418A0, 2, true);
            var _TMP_127 = ctx.R0;
            var _TMP_128 = (uint)(Int32)(0);
            var _TMP_129 = _TMP_127 - _TMP_128;
            ctx.Z = _TMP_129 == 0;
            ctx.C = _TMP_127 >= _TMP_128;
            ctx.V = ((Int32)(_TMP_127 ^ _TMP_128) & (Int32)(_TMP_127 ^ _TMP_129)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020418CE, true);
                goto L_020418CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418A0, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418C0, 4, true);
            ctx.R1 = 0;
            ctx.R0 = 39;
            ctx.R2 = 0;
            var _TMP_130 = 16u;
            ctx.N = (Int32)(_TMP_130) < 0;
            ctx.Z = _TMP_130 == 0;
            ctx.R3 = _TMP_130;
            Memory.Write32(ctx.R13 + 0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x020418C9;
            Recomp.PushActiveCall(0x020418C8);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020418C8)) return;
            L_020418C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418C0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5820, true);
            ctx.R14 = 0x020418CD;
            Recomp.PushActiveCall(0x020418CC);
            Funcs.FUN_020B5820(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020418CC)) return;
            L_020418CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020419B0, true);
            goto L_020419B0;
            L_020418CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418C0, 3, true);
            var _TMP_131 = 0u;
            ctx.N = (Int32)(_TMP_131) < 0;
            ctx.Z = _TMP_131 == 0;
            ctx.R0 = _TMP_131;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCE08, true);
            ctx.R14 = 0x020418D5;
            Recomp.PushActiveCall(0x020418D4);
            Funcs.FUN_020CCE08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020418D4)) return;
            L_020418D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418C0, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418E0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020419F4);
            // Bit 0x1 acts on the current state. R7 = 0 goes to L_020418F0 and 1 to L_0204194E. R7
            // = 2 is incremented to 3 and so ends the loop, and any other value only reaches
            // FUN_020249A8. With the bit clear, the pass ends the same way.
            ctx.R0 = 34771354;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            var _TMP_132 = ctx.R0 >> 16;
            ctx.N = (Int32)(_TMP_132) < 0;
            ctx.Z = _TMP_132 == 0;
            ctx.C = (ctx.R0 & 32768) != 0;
            ctx.R0 = _TMP_132;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020419A6, true);
                goto L_020419A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418E0, 2, true);
            // R7 is tested with a plain zero check, then with R7 - 1 == 0, and then with a full
            // compare against 2.
            var _TMP_133 = ctx.R7;
            ctx.Z = _TMP_133 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020418F0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020418E0, 2, true);
                var _TMP_134 = ctx.R7 - 1;
                ctx.Z = _TMP_134 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204194E, true);
                    goto L_0204194E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020418E0, 2, true);
                var _TMP_135 = ctx.R7;
                var _TMP_136 = (uint)(Int32)(2);
                var _TMP_137 = _TMP_135 - _TMP_136;
                ctx.N = (Int32)(_TMP_137) < 0;
                ctx.Z = _TMP_137 == 0;
                ctx.C = _TMP_135 >= _TMP_136;
                ctx.V = ((Int32)(_TMP_135 ^ _TMP_136) & (Int32)(_TMP_135 ^ _TMP_137)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020419A4, true);
                    goto L_020419A4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020418E0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020419A6, true);
                goto L_020419A6;
            }
            L_020418F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418E0, 4, true);
            // State 0 with bit 0x1 set. When record+30 equals 15, FUN_02041518(record+8) decides:
            // zero calls FUN_020CCE08(0) and keeps looping, and nonzero calls FUN_020CCAA0(39, 0,
            // 0, 16) and FUN_020B5820 and sets R7 = 100. Any other value of record+30 takes
            // L_02041922.
            ctx.R0 = 30;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            var _TMP_138 = ctx.R0;
            var _TMP_139 = (uint)(Int32)(15);
            var _TMP_140 = _TMP_138 - _TMP_139;
            ctx.N = (Int32)(_TMP_140) < 0;
            ctx.Z = _TMP_140 == 0;
            ctx.C = _TMP_138 >= _TMP_139;
            ctx.V = ((Int32)(_TMP_138 ^ _TMP_139) & (Int32)(_TMP_138 ^ _TMP_140)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041922, true);
                goto L_02041922;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418E0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02041518, true);
            ctx.R14 = 0x020418FF;
            Recomp.PushActiveCall(0x020418FE);
            Funcs.FUN_02041518(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020418FE)) return;
            L_020418FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020418E0, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041900, 1, true);
            var _TMP_141 = ctx.R0;
            var _TMP_142 = (uint)(Int32)(0);
            var _TMP_143 = _TMP_141 - _TMP_142;
            ctx.Z = _TMP_143 == 0;
            ctx.C = _TMP_141 >= _TMP_142;
            ctx.V = ((Int32)(_TMP_141 ^ _TMP_142) & (Int32)(_TMP_141 ^ _TMP_143)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204191A, true);
                goto L_0204191A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041900, 8, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 39;
            ctx.R1 = 0;
            ctx.R2 = 0;
            var _TMP_144 = 16u;
            ctx.N = (Int32)(_TMP_144) < 0;
            ctx.Z = _TMP_144 == 0;
            ctx.R3 = _TMP_144;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x02041913;
            Recomp.PushActiveCall(0x02041912);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041912)) return;
            L_02041912:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041900, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5820, true);
            ctx.R14 = 0x02041917;
            Recomp.PushActiveCall(0x02041916);
            Funcs.FUN_020B5820(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041916)) return;
            L_02041916:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041900, 2, true);
            var _TMP_145 = 100u;
            ctx.N = (Int32)(_TMP_145) < 0;
            ctx.Z = _TMP_145 == 0;
            // Any R7 of 3 or more ends the loop at the next test, so R7 = 100 exits after one more
            // FUN_020249A8 call without matching state 0, 1 or 2.
            ctx.R7 = _TMP_145;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020419A6, true);
            goto L_020419A6;
            L_0204191A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041900, 3, true);
            var _TMP_146 = 0u;
            ctx.N = (Int32)(_TMP_146) < 0;
            ctx.Z = _TMP_146 == 0;
            ctx.R0 = _TMP_146;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCE08, true);
            ctx.R14 = 0x02041921;
            Recomp.PushActiveCall(0x02041920);
            Funcs.FUN_020CCE08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041920)) return;
            L_02041920:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041920, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020419A6, true);
            goto L_020419A6;
            L_02041922:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041920, 8, true);
            // When record+30 is not 15, FUN_020CCAA0(39, 0, 0, 16) runs, then FUN_020B4C00(40).
            // Its result becomes R5, the block that state 1 edits, and L_020419A4 then moves R7
            // from 0 to 1.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 39;
            ctx.R1 = 0;
            ctx.R2 = 0;
            var _TMP_147 = 16u;
            ctx.N = (Int32)(_TMP_147) < 0;
            ctx.Z = _TMP_147 == 0;
            ctx.R3 = _TMP_147;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x02041933;
            Recomp.PushActiveCall(0x02041932);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041932)) return;
            L_02041932:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041920, 3, true);
            var _TMP_148 = 40u;
            ctx.N = (Int32)(_TMP_148) < 0;
            ctx.Z = _TMP_148 == 0;
            ctx.R0 = _TMP_148;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C00, true);
            ctx.R14 = 0x02041939;
            Recomp.PushActiveCall(0x02041938);
            Funcs.FUN_020B4C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041938)) return;
            L_02041938:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041920, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041940, 6, true);
            // R5 takes the returned pointer through an add of 0. The block gets the first
            // argument's low 16 bits from SP+16 at +0, 0 at +4 and the signed record+30 value at
            // +2. FUN_020B5788 is then called with that value still in R0.
            var _TMP_149 = ctx.R0;
            var _TMP_150 = (uint)(Int32)(0);
            var _TMP_151 = _TMP_149 + _TMP_150;
            ctx.C = _TMP_151 < _TMP_149;
            ctx.V = ((Int32)(_TMP_149 ^ _TMP_151) & (Int32)(_TMP_150 ^ _TMP_151)) < 0;
            ctx.R5 = _TMP_151;
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            Memory.Write16(ctx.R5, (UInt16)(ctx.R0));
            ctx.R0 = 0;
            Memory.Write16(ctx.R5 + 4, (UInt16)(ctx.R0));
            var _TMP_152 = 30u;
            ctx.N = (Int32)(_TMP_152) < 0;
            ctx.Z = _TMP_152 == 0;
            ctx.R0 = _TMP_152;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            Memory.Write16(ctx.R5 + 2, (UInt16)(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5788, true);
            ctx.R14 = 0x0204194D;
            Recomp.PushActiveCall(0x0204194C);
            Funcs.FUN_020B5788(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204194C)) return;
            L_0204194C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041940, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020419A4, true);
            goto L_020419A4;
            L_0204194E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041940, 8, true);
            // State 1 with bit 0x1 set. The halfword at R5+6 is written to the table entry at
            // record + 2*index + 8, and then FUN_020B5820 and FUN_020B4C30(1) are called.
            ctx.R1 = 28;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R0 = Loads.Halfword(ctx.R5 + 6);
            ctx.R1 = ctx.R1 << 1;
            var _TMP_153 = ctx.R4;
            var _TMP_154 = ctx.R1;
            var _TMP_155 = _TMP_153 + _TMP_154;
            ctx.N = (Int32)(_TMP_155) < 0;
            ctx.Z = _TMP_155 == 0;
            ctx.C = _TMP_155 < _TMP_153;
            ctx.V = ((Int32)(_TMP_153 ^ _TMP_155) & (Int32)(_TMP_154 ^ _TMP_155)) < 0;
            ctx.R1 = _TMP_155;
            Memory.Write16(ctx.R1 + 8, (UInt16)(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5820, true);
            ctx.R14 = 0x0204195F;
            Recomp.PushActiveCall(0x0204195E);
            Funcs.FUN_020B5820(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204195E)) return;
            L_0204195E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041940, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041960, 2, true);
            var _TMP_156 = 1u;
            ctx.N = (Int32)(_TMP_156) < 0;
            ctx.Z = _TMP_156 == 0;
            ctx.R0 = _TMP_156;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30, true);
            ctx.R14 = 0x02041965;
            Recomp.PushActiveCall(0x02041964);
            Funcs.FUN_020B4C30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02041964)) return;
            L_02041964:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041960, 11, true);
            // Moves the index forward through SP+24. A new index that is still <= the limit at
            // SP+20 is kept; otherwise it is set to the sign-extended limit from SP+32. With limit
            // 6, index 6 becomes 7 and is reset to 6. Both paths call FUN_020CCAA0(39, 0, 0, 16)
            // and return R7 to 0.
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R0 = 0;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R1 = (uint)(Int32)(ctx.R0) + (uint)(Int32)(1);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            Memory.Write16(ctx.R0, (UInt16)(ctx.R1));
            ctx.R0 = 28;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            var _TMP_157 = ctx.R1;
            var _TMP_158 = ctx.R0;
            var _TMP_159 = _TMP_157 - _TMP_158;
            ctx.N = (Int32)(_TMP_159) < 0;
            ctx.Z = _TMP_159 == 0;
            ctx.C = _TMP_157 >= _TMP_158;
            ctx.V = ((Int32)(_TMP_157 ^ _TMP_158) & (Int32)(_TMP_157 ^ _TMP_159)) < 0;
            // Signed less-or-equal: Z is set, or N differs from V.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02041990, true);
                goto L_02041990;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041960, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041980, 5, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 39;
            ctx.R1 = 0;
            ctx.R2 = 0;
            var _TMP_160 = 16u;
            ctx.N = (Int32)(_TMP_160) < 0;
            ctx.Z = _TMP_160 == 0;
            ctx.R3 = _TMP_160;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x0204198B;
            Recomp.PushActiveCall(0x0204198A);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204198A)) return;
            L_0204198A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041980, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            Memory.Write16(ctx.R4 + 28, (UInt16)(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020419A0, true);
            goto L_020419A0;
            L_02041990:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02041980, 8, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 39;
            ctx.R1 = 0;
            ctx.R2 = 0;
            var _TMP_161 = 16u;
            ctx.N = (Int32)(_TMP_161) < 0;
            ctx.Z = _TMP_161 == 0;
            ctx.R3 = _TMP_161;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
            ctx.R14 = 0x020419A1;
            Recomp.PushActiveCall(0x020419A0);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020419A0)) return;
            L_020419A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020419A0, 2, true);
            // R7 = 0 returns the loop to state 0 on both index paths of the state-1 bit-0x1
            // handler.
            var _TMP_162 = 0u;
            ctx.N = (Int32)(_TMP_162) < 0;
            ctx.Z = _TMP_162 == 0;
            ctx.R7 = _TMP_162;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020419A6, true);
            goto L_020419A6;
            L_020419A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020419A0, 1, true);
            // R7 + 1 moves from 0 to 1 after FUN_020B4C00 and FUN_020B5788, or from 2 to 3, which
            // ends the loop.
            var _TMP_163 = ctx.R7;
            var _TMP_164 = (uint)(Int32)(1);
            var _TMP_165 = _TMP_163 + _TMP_164;
            ctx.N = (Int32)(_TMP_165) < 0;
            ctx.Z = _TMP_165 == 0;
            ctx.C = _TMP_165 < _TMP_163;
            ctx.V = ((Int32)(_TMP_163 ^ _TMP_165) & (Int32)(_TMP_164 ^ _TMP_165)) < 0;
            ctx.R7 = _TMP_165;
            L_020419A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020419A0, 2, true);
            // FUN_020249A8 runs once at the end of every pass that reaches here. It is skipped
            // before the first test, and when bit 0x8 leaves the loop directly.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x020419AB;
            Recomp.PushActiveCall(0x020419AA);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020419AA)) return;
            L_020419AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020419A0, 2, true);
            // The loop continues while R7 < 3 as signed numbers (N differing from V after R7 - 3).
            // States 0 and 1 continue, while 3 or 100 exit to L_020419B0.
            var _TMP_166 = ctx.R7;
            var _TMP_167 = (uint)(Int32)(3);
            var _TMP_168 = _TMP_166 - _TMP_167;
            ctx.N = (Int32)(_TMP_168) < 0;
            ctx.V = ((Int32)(_TMP_166 ^ _TMP_167) & (Int32)(_TMP_166 ^ _TMP_168)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020419B0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020419A0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020416F4, true);
                goto L_020416F4;
            }
            L_020419B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020419A0, 5, true);
            // Exit path. R4 is advanced to record+8, and FUN_0203C1A0 is called with the fourth
            // argument in R0 and record+8 in R1. This is the reverse order of the call made when
            // the fourth argument's halfword was nonzero, and this call always runs.
            ctx.R4 = ctx.R4 + 8;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            var _TMP_169 = ctx.R4;
            var _TMP_170 = (uint)(Int32)(0);
            var _TMP_171 = _TMP_169 + _TMP_170;
            ctx.N = (Int32)(_TMP_171) < 0;
            ctx.Z = _TMP_171 == 0;
            ctx.C = _TMP_171 < _TMP_169;
            ctx.V = ((Int32)(_TMP_169 ^ _TMP_171) & (Int32)(_TMP_170 ^ _TMP_171)) < 0;
            ctx.R1 = _TMP_171;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0, true);
            ctx.R14 = 0x020419BB;
            Recomp.PushActiveCall(0x020419BA);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020419BA)) return;
            L_020419BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020419A0, 3, true);
            // A first argument of 0 also calls FUN_02024700(8, 3, 0) before teardown. Other values
            // skip it.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            var _TMP_172 = ctx.R0;
            var _TMP_173 = (uint)(Int32)(0);
            var _TMP_174 = _TMP_172 - _TMP_173;
            ctx.Z = _TMP_174 == 0;
            ctx.C = _TMP_172 >= _TMP_173;
            ctx.V = ((Int32)(_TMP_172 ^ _TMP_173) & (Int32)(_TMP_172 ^ _TMP_174)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020419CA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020419C0, 5, true);
                ctx.R0 = 8;
                ctx.R1 = 3;
                var _TMP_175 = 0u;
                ctx.N = (Int32)(_TMP_175) < 0;
                ctx.Z = _TMP_175 == 0;
                ctx.R2 = _TMP_175;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
                ctx.R14 = 0x020419CB;
                Recomp.PushActiveCall(0x020419CA);
                Funcs.FUN_02024700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020419CA)) return;
            }
            L_020419CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020419C0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020419F8);
            // Closing check with a fourth constant. R1 = R5 = that constant, R0 = the same
            // constant passed before, R2 = 0 and R4 = 0. R4 becomes 1 only when 0x02280954 returns
            // ~R5, and R4 = 0 leads to a call to OV0_FUN_02280404.
            ctx.R5 = 36176721;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020419FC);
            ctx.R0 = 33800341;
            var _TMP_176 = ctx.R5;
            var _TMP_177 = (uint)(Int32)(0);
            var _TMP_178 = _TMP_176 + _TMP_177;
            ctx.C = _TMP_178 < _TMP_176;
            ctx.V = ((Int32)(_TMP_176 ^ _TMP_178) & (Int32)(_TMP_177 ^ _TMP_178)) < 0;
            ctx.R1 = _TMP_178;
            ctx.R2 = 0;
            var _TMP_179 = 0u;
            ctx.N = (Int32)(_TMP_179) < 0;
            ctx.Z = _TMP_179 == 0;
            ctx.R4 = _TMP_179;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280954, false);
            ctx.R14 = 0x020419D9;
            Recomp.PushActiveCall(0x020419D8);
            Recomp.LookupFunc(0x02280954).Invoke(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020419D8)) return;
            L_020419D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020419C0, 3, true);
            ctx.R1 = ~ctx.R5;
            var _TMP_180 = ctx.R1 - ctx.R0;
            ctx.Z = _TMP_180 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020419E0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020419C0, 1, true);
                ctx.R4 = 1;
            }
            L_020419E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020419E0, 2, true);
            var _TMP_181 = ctx.R4;
            var _TMP_182 = (uint)(Int32)(0);
            var _TMP_183 = _TMP_181 - _TMP_182;
            ctx.N = (Int32)(_TMP_183) < 0;
            ctx.Z = _TMP_183 == 0;
            ctx.C = _TMP_181 >= _TMP_182;
            ctx.V = ((Int32)(_TMP_181 ^ _TMP_182) & (Int32)(_TMP_181 ^ _TMP_183)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020419E8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020419E0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280404, true);
                ctx.R14 = 0x020419E9;
                Recomp.PushActiveCall(0x020419E8);
                Funcs.OV0_FUN_02280404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020419E8)) return;
            }
            L_020419E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020419E0, 3, true);
            // FUN_020DA084(1) is the last call. R0 is then set to 1 again, and that is the value
            // the method returns in R0.
            var _TMP_184 = 1u;
            ctx.N = (Int32)(_TMP_184) < 0;
            ctx.Z = _TMP_184 == 0;
            ctx.R0 = _TMP_184;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA084, true);
            ctx.R14 = 0x020419EF;
            Recomp.PushActiveCall(0x020419EE);
            Funcs.FUN_020DA084(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020419EE)) return;
            // One extra cycle is charged on top of the fetch cost of this final block.
            L_020419EE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020419E0, 3, true);
            var _TMP_185 = 1u;
            ctx.N = (Int32)(_TMP_185) < 0;
            ctx.Z = _TMP_185 == 0;
            ctx.R0 = _TMP_185;
            // Teardown mirrors the prologue. SP += 40 drops the frame, the six saved words are
            // read back into R3-R7 and a local return address, and SP += 24 gives the caller its
            // stack pointer back. R3 too regains its value from entry.
            ctx.R13 = ctx.R13 + 40;
            var _TMP_186 = ctx.R13;
            var _TMP_187 = _TMP_186;
            ctx.R3 = Memory.Read32(_TMP_187);
            ctx.R4 = Memory.Read32(_TMP_187 + 4);
            ctx.R5 = Memory.Read32(_TMP_187 + 8);
            ctx.R6 = Memory.Read32(_TMP_187 + 12);
            ctx.R7 = Memory.Read32(_TMP_187 + 16);
            // The return address is kept in a local, not a register. It drives the jump cost, the
            // label dispatch below and the Thumb bit written to the CPSR at the end.
            var _TMP_188 = Memory.Read32(_TMP_187 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_TMP_187, 6, false);
            ctx.R13 = _TMP_186 + 24;
            // The jump cost takes the Thumb state from bit 0 of the popped address.
            Scheduler.Cycles += CPUTiming.JumpCycles(_TMP_188, (_TMP_188 & 1) != 0);
            // A popped address that matches the entry R14, ignoring bit 0, is a normal return and
            // skips the switch. A different address that matches a label of this method jumps
            // there with the stack pointer and registers just restored.
            if ((_TMP_188 & 0xFFFFFFFE) != _TMP_0)
            {
                var _TMP_189 = _TMP_188 & 0xFFFFFFFE;
                switch (_TMP_189)
                {
                    case 0x0204158C:
                        goto L_0204158C;
                    case 0x02041592:
                        goto L_02041592;
                    case 0x020415F2:
                        goto L_020415F2;
                    case 0x020415F4:
                        goto L_020415F4;
                    case 0x0204160C:
                        goto L_0204160C;
                    case 0x02041610:
                        goto L_02041610;
                    case 0x02041616:
                        goto L_02041616;
                    case 0x02041634:
                        goto L_02041634;
                    case 0x0204163A:
                        goto L_0204163A;
                    case 0x02041658:
                        goto L_02041658;
                    case 0x0204165C:
                        goto L_0204165C;
                    case 0x02041660:
                        goto L_02041660;
                    case 0x02041688:
                        goto L_02041688;
                    case 0x02041698:
                        goto L_02041698;
                    case 0x020416B0:
                        goto L_020416B0;
                    case 0x020416B8:
                        goto L_020416B8;
                    case 0x020416CE:
                        goto L_020416CE;
                    case 0x020416D4:
                        goto L_020416D4;
                    case 0x020416F4:
                        goto L_020416F4;
                    case 0x0204170E:
                        goto L_0204170E;
                    case 0x02041724:
                        goto L_02041724;
                    case 0x0204173E:
                        goto L_0204173E;
                    case 0x02041758:
                        goto L_02041758;
                    case 0x02041776:
                        goto L_02041776;
                    case 0x02041794:
                        goto L_02041794;
                    case 0x020417A4:
                        goto L_020417A4;
                    case 0x020417BC:
                        goto L_020417BC;
                    case 0x020417D2:
                        goto L_020417D2;
                    case 0x020417E8:
                        goto L_020417E8;
                    case 0x020417FE:
                        goto L_020417FE;
                    case 0x02041814:
                        goto L_02041814;
                    case 0x02041824:
                        goto L_02041824;
                    case 0x02041834:
                        goto L_02041834;
                    case 0x02041888:
                        goto L_02041888;
                    case 0x02041892:
                        goto L_02041892;
                    case 0x020418A2:
                        goto L_020418A2;
                    case 0x020418CE:
                        goto L_020418CE;
                    case 0x020418D4:
                        goto L_020418D4;
                    case 0x020418F0:
                        goto L_020418F0;
                    case 0x0204191A:
                        goto L_0204191A;
                    case 0x02041922:
                        goto L_02041922;
                    case 0x0204194E:
                        goto L_0204194E;
                    case 0x02041990:
                        goto L_02041990;
                    case 0x020419A0:
                        goto L_020419A0;
                    case 0x020419A4:
                        goto L_020419A4;
                    case 0x020419A6:
                        goto L_020419A6;
                    case 0x020419AA:
                        goto L_020419AA;
                    case 0x020419B0:
                        goto L_020419B0;
                    case 0x020419CA:
                        goto L_020419CA;
                    case 0x020419E0:
                        goto L_020419E0;
                    case 0x020419E8:
                        goto L_020419E8;
                    default:
                        // An address inside this method's range that matches no label raises
                        // Recomp.JumpError. The unsigned subtraction makes one compare cover both
                        // ends: it accepts 0x0204153E up to, but not including, 0x0204153E + 1218
                        // = 0x02041A00, while lower addresses wrap to huge values and fail the
                        // test.
                        if (((_TMP_188 & 0xFFFFFFFE) - 0x0204153E) < 1218)
                        {
                            throw Recomp.JumpError("FUN_0204153C", 0x020419F2, _TMP_188);
                        }
                        // An address outside that range goes to Recomp.IndirectJump.
                        // Recomp.TailJump then gets the R14 value read before that call together
                        // with the entry return address, and the CPSR write below still runs after
                        // the break.
                        var _TMP_190 = ctx.R14;
                        Recomp.IndirectJump(ctx, _TMP_188);
                        Recomp.TailJump(ctx, _TMP_190, _TMP_0);
                    break;
                }
            }
            // Bit 5 of the CPSR (0x20) is the Thumb state bit. It is set from bit 0 of the popped
            // return address, and every other CPSR bit is kept.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_TMP_188 & 1) << 5), 0xFF);
        }
    }
}
