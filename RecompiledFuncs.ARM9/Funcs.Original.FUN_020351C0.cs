// Auto-generated from disassembly
// Functions: FUN_020351C0
namespace RecompiledFuncs.ARM9
{
    using LibRecomp;
    using static LibRecomp.ARM9.Loads;
    using static LibRecomp.ARM9.Recomp;
    using static LibRecomp.ARM9.CPUTiming;
    using static NTRModern.ARM9.Memory;
    using static NTRModern.ARM9.Scheduler;
	public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Runs the routine at 0x020351C0 on the register file in ctx. It saves R4–R6 and the
            /// return address, reserves a 24-byte frame, calls FUN_020A532C with the first
            /// argument, and passes a four-word block on the stack to FUN_02032DFC. A result of
            /// 0x01000001 leads to one call through a loaded function pointer. Any other result
            /// leads to a chain of calls that ends in one of two waiting loops around FUN_020249A8.
            /// R0 returns R5, which is zero on every path that reaches FUN_02058240.
            /// </summary>
            public static void FUN_020351C0(RecompContext ctx)
        {
            NoteEntry(0x020351C0u);
            // Every call below overwrites R14, so the entry return address is captured here with
            // bit 0 cleared. The epilogue compares the popped address against it.
            uint __retAddr = ctx.R14 & ~1u;
            // When a resume is pending, each label that follows a call is tried in turn, and
            // execution continues at the first one TakePendingResume accepts, skipping the
            // prologue. These labels match the addresses passed to PushActiveCall and TryResumeAt
            // below.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020351CAu)) goto L_020351CA;
                if (TakePendingResume(0x020351DEu)) goto L_020351DE;
                if (TakePendingResume(0x020351F2u)) goto L_020351F2;
                if (TakePendingResume(0x020351F4u)) goto L_020351F4;
                if (TakePendingResume(0x020351FCu)) goto L_020351FC;
                if (TakePendingResume(0x0203520Eu)) goto L_0203520E;
                if (TakePendingResume(0x02035210u)) goto L_02035210;
                if (TakePendingResume(0x02035216u)) goto L_02035216;
                if (TakePendingResume(0x0203521Cu)) goto L_0203521C;
                if (TakePendingResume(0x02035230u)) goto L_02035230;
                if (TakePendingResume(0x02035236u)) goto L_02035236;
                if (TakePendingResume(0x0203523Au)) goto L_0203523A;
                if (TakePendingResume(0x0203523Cu)) goto L_0203523C;
                if (TakePendingResume(0x02035242u)) goto L_02035242;
                if (TakePendingResume(0x02035246u)) goto L_02035246;
                if (TakePendingResume(0x0203524Au)) goto L_0203524A;
                if (TakePendingResume(0x0203524Cu)) goto L_0203524C;
                if (TakePendingResume(0x02035256u)) goto L_02035256;
                if (TakePendingResume(0x0203525Au)) goto L_0203525A;
                if (TakePendingResume(0x0203525Cu)) goto L_0203525C;
            }

            // Charges fetch cycles for the opening block before its work, and lets HandleEvents
            // run with this block's address once the cycle count reaches NextEvent.
            Cycles += FetchCycles(0x020351C0u, 5, true);
            NoteBlock(ctx, 0x020351C0u);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x020351C0u);
            }
            {
                // Pushes R4, R5, R6 and R14 as four words below the old stack pointer, with R4 at
                // the lowest address and R14 at the highest. The epilogue reads them back in the
                // same order, so the R14 slot becomes its branch target. SP is lowered only after
                // all four writes.
                uint _addr = ctx.R13;
                uint _addr2 = (_addr) - (16u);
                Write32((_addr2), ctx.R4);
                Write32((_addr2 + 4), ctx.R5);
                Write32((_addr2 + 8), ctx.R6);
                Write32((_addr2 + 12), ctx.R14);
                Cycles -= SequentialSaving(_addr2, 4, true);
                ctx.R13 = (_addr) - (16u);
            }
            
            // Reserves 24 bytes. Under the standard ARM calling convention, sp+0 and sp+4 carry
            // the fifth and sixth arguments for FUN_0206F5F0. Offsets sp+8 to sp+20 hold a
            // four-word block whose address is passed to FUN_02032DFC, FUN_02032CE4 and
            // FUN_02032D04.
            ctx.R13 = ctx.R13 - (24u);
            
            {
                // Copies the first argument into R4 with flags set. Adding zero never carries or
                // overflows, so C and V always end false while N and Z follow the value.
                uint _src = ctx.R0;
                uint _result = (_src) + (0u);
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < _src;
                ctx.V = (int)((_src ^ _result) & (0u ^ _result)) < 0;
                ctx.R4 = _result;
            }
            
            // Each direct call follows this pattern. R14 gets the return label with bit 0 set, and
            // PushActiveCall records that label. After the call, an unwind that TryResumeAt does
            // not claim for this label makes this method return at once, leaving the rest to its
            // caller.
            Cycles += JumpCycles(0x020A532Cu, true);
            ctx.R14 = 0x020351CBu;
            PushActiveCall(0x020351CAu);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020351CAu))
            {
                return;
            }
            L_020351CA:;
            
            Cycles += FetchCycles(0x020351C0u, 10, true);
            // Fills the block: sp+8 and sp+16 get FUN_020A532C's result from R0, and sp+12 and
            // sp+20 get the first argument kept in R4. R0 then points at sp+8 and R1 is 0 for
            // FUN_02032DFC, while R5 starts at 0.
            ctx.R6 = ctx.R13 + (8u);
            Write32((ctx.R13 + (16u)), ctx.R0);
            Write32((ctx.R13 + (8u)), ctx.R0);
            {
                uint _result = (ctx.R6) + (0u);
                ctx.C = _result < ctx.R6;
                ctx.V = (int)((ctx.R6 ^ _result) & (0u ^ _result)) < 0;
                ctx.R0 = _result;
            }
            ctx.R1 = 0u;
            Write32((ctx.R13 + (20u)), ctx.R4);
            Write32((ctx.R13 + (12u)), ctx.R4);
            {
                uint _result = 0u;
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.R5 = _result;
            }
            
            Cycles += JumpCycles(0x02032DFCu, true);
            ctx.R14 = 0x020351DFu;
            PushActiveCall(0x020351DEu);
            Funcs.FUN_02032DFC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020351DEu))
            {
                return;
            }
            L_020351DE:;
            
            Cycles += FetchCycles(0x020351C0u, 1, true) + FetchCycles(0x020351E0u, 2, true);
            Cycles += ReadWordCycles(0x02035264u);
            ctx.R1 = 0x01000001u;
            // Only Z is computed because only the equality test reads it. A result of exactly
            // 0x01000001 falls through to the indirect call, and any other value jumps to
            // L_020351F4.
            ctx.Z = ((ctx.R0 - ctx.R1) == 0u);
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020351F4u, true);
                goto L_020351F4;
            }
            Cycles += FetchCycles(0x020351E0u, 7, true);
            Cycles += ReadWordCycles(0x02035268u);
            ctx.R0 = 0x02121CF4u;
            {
                uint _result = (ctx.R5) + (0u);
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ _result) & (0u ^ _result)) < 0;
                ctx.R1 = _result;
            }
            // Follows a pointer chain from the constant 0x02121CF4: the word at +44, then the word
            // at +20 of that, becomes R0. The first word of that object, then the word at +12 of
            // what it points to, becomes the call target.
            ctx.R0 = Word(ctx.R0 + 44u);
            ctx.R0 = Word(ctx.R0 + 20u);
            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + 12u);
            uint _target = ctx.R2;
            ctx.R14 = 0x020351F3u;
            // JumpCycles is told whether bit 0 of the target is set. LookupFunc then resolves the
            // address to a callable; unlike the direct calls, this one has no PushActiveCall or
            // PopActiveCall around it.
            Cycles += JumpCycles(_target, (_target & 1u) != 0u);
            ctx.R14 = 0x020351F3u;
            LookupFunc(_target)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020351F2u))
            {
                return;
            }
            L_020351F2:;
            
            // This path skips everything else and returns R5 through the shared epilogue. R1 was
            // given R5's value before the call.
            Cycles += FetchCycles(0x020351E0u, 1, true);
            Cycles += JumpCycles(0x0203525Cu, true);
            goto L_0203525C;
            
            L_020351F4:;
            Cycles += FetchCycles(0x020351E0u, 4, true);
            // R0 points at the block and R1 carries R5, which is 0 on the normal path from
            // L_020351CA.
            ctx.R0 = ctx.R6;
            {
                uint _result = (ctx.R5) + (0u);
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ _result) & (0u ^ _result)) < 0;
                ctx.R1 = _result;
            }
            Cycles += JumpCycles(0x02032CE4u, true);
            ctx.R14 = 0x020351FDu;
            PushActiveCall(0x020351FCu);
            Funcs.FUN_02032CE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020351FCu))
            {
                return;
            }
            L_020351FC:;
            
            Cycles += FetchCycles(0x020351E0u, 2, true) + FetchCycles(0x02035200u, 3, true);
            // R4 keeps FUN_02032CE4's result for FUN_02062454. The first word of the block is
            // reread after the calls that received its address, and that word minus 1 is then
            // compared with 1.
            ctx.R4 = ctx.R0;
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R0 = ctx.R0 - 1u;
            {
                uint _result = ctx.R0 - 1u;
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.V = (int)((ctx.R0 ^ 1u) & (ctx.R0 ^ _result)) < 0;
            }
            // This is a signed less-or-equal test. A block word of 3 gives 2, and 2 - 1 = 1 is
            // positive, so FUN_02032D04 runs. A word of 2 gives 1 and sets Z, and a word of 0
            // gives 0xFFFFFFFF, which is -1 signed; both skip the call and leave R5 unchanged.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02035210u, true);
                goto L_02035210;
            }
            Cycles += FetchCycles(0x02035200u, 4, true);
            {
                // FUN_02032D04 gets the block address and 1. Its result becomes the count in R5
                // that selects and drives the loops below.
                uint _result = (ctx.R6) + (0u);
                ctx.C = _result < ctx.R6;
                ctx.V = (int)((ctx.R6 ^ _result) & (0u ^ _result)) < 0;
                ctx.R0 = _result;
            }
            {
                uint _result = 1u;
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.R1 = _result;
            }
            Cycles += JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x0203520Fu;
            PushActiveCall(0x0203520Eu);
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203520Eu))
            {
                return;
            }
            L_0203520E:;
            
            Cycles += FetchCycles(0x02035200u, 1, true);
            ctx.R5 = ctx.R0;
            
            L_02035210:;
            Cycles += FetchCycles(0x02035200u, 3, true);
            {
                // Passes R4, the result of FUN_02032CE4, to FUN_02062454.
                uint _result = (ctx.R4) + (0u);
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ _result) & (0u ^ _result)) < 0;
                ctx.R0 = _result;
            }
            Cycles += JumpCycles(0x02062454u, true);
            ctx.R14 = 0x02035217u;
            PushActiveCall(0x02035216u);
            Funcs.FUN_02062454(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02035216u))
            {
                return;
            }
            L_02035216:;
            
            Cycles += FetchCycles(0x02035200u, 3, true);
            {
                // R4 holds FUN_02062454's result across the call to FUN_0205821C. The zero test
                // that follows therefore checks that earlier result, not FUN_0205821C's return
                // value.
                uint _src = ctx.R0;
                uint _result = (_src) + (0u);
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < _src;
                ctx.V = (int)((_src ^ _result) & (0u ^ _result)) < 0;
                ctx.R4 = _result;
            }
            Cycles += JumpCycles(0x0205821Cu, true);
            ctx.R14 = 0x0203521Du;
            PushActiveCall(0x0203521Cu);
            Funcs.FUN_0205821C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203521Cu))
            {
                return;
            }
            L_0203521C:;
            
            Cycles += FetchCycles(0x02035200u, 2, true);
            {
                uint _result = (ctx.R4) - (0u);
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.C = ctx.R4 >= 0u;
                ctx.V = (int)((ctx.R4 ^ 0u) & (ctx.R4 ^ _result)) < 0;
            }
            // A zero result skips FUN_0206F5F0 and both loops and goes straight to FUN_02058240.
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x02035256u, true);
                goto L_02035256;
            }
            Cycles += FetchCycles(0x02035220u, 8, true);
            // Calls FUN_0206F5F0 with R0 set to that result, R1 = 0, R2 = 0, R3 = 1, and 1 in both
            // stack slots at sp and sp+4.
            ctx.R3 = 1u;
            Write32(ctx.R13, ctx.R3);
            {
                uint _result = (ctx.R4) + (0u);
                ctx.C = _result < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ _result) & (0u ^ _result)) < 0;
                ctx.R0 = _result;
            }
            ctx.R1 = 0u;
            {
                uint _result = 0u;
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.R2 = _result;
            }
            Write32(ctx.R13 + 4u, ctx.R3);
            Cycles += JumpCycles(0x0206F5F0u, true);
            ctx.R14 = 0x02035231u;
            PushActiveCall(0x02035230u);
            Funcs.FUN_0206F5F0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02035230u))
            {
                return;
            }
            L_02035230:;
            
            Cycles += FetchCycles(0x02035220u, 2, true);
            {
                uint _result = ctx.R5 - 0u;
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.V = (int)((ctx.R5 ^ 0u) & (ctx.R5 ^ _result)) < 0;
            }
            // Signed test on R5: a positive count runs the downward loop at L_02035236. Zero or a
            // negative count goes to the halfword-polling loop at L_02035242.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02035242u, true);
                goto L_02035242;
            }
            Cycles += FetchCycles(0x02035220u, 1, true);
            Cycles += JumpCycles(0x0203523Cu, true);
            goto L_0203523C;
            
            // This is the loop head. NoteBlock and the event check run on every pass, so pending
            // events are handled between calls to FUN_020249A8.
            L_02035236:;
            Cycles += FetchCycles(0x02035220u, 2, true);
            NoteBlock(ctx, 0x02035236u);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x02035236u);
            }
            Cycles += JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x0203523Bu;
            PushActiveCall(0x0203523Au);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203523Au))
            {
                return;
            }
            L_0203523A:;
            
            Cycles += FetchCycles(0x02035220u, 1, true);
            // Counts down: with R5 = 3, the loop calls FUN_020249A8 three times and leaves when R5
            // reaches 0.
            ctx.R5 = ctx.R5 - 1u;
            
            L_0203523C:;
            Cycles += FetchCycles(0x02035220u, 2, true);
            {
                uint _result = (ctx.R5) - (0u);
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.C = ctx.R5 >= 0u;
                ctx.V = (int)((ctx.R5 ^ 0u) & (ctx.R5 ^ _result)) < 0;
            }
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x02035236u, true);
                goto L_02035236;
            }
            Cycles += FetchCycles(0x02035240u, 1, true);
            Cycles += JumpCycles(0x02035256u, true);
            goto L_02035256;
            
            L_02035242:;
            Cycles += FetchCycles(0x02035240u, 2, true);
            Cycles += ReadWordCycles(0x0203526Cu);
            // R4 now holds the address 0x0212919A, whose halfword is reread on each pass of the
            // loop below.
            ctx.R4 = 0x0212919Au;
            Cycles += JumpCycles(0x0203524Cu, true);
            goto L_0203524C;
            
            L_02035246:;
            Cycles += FetchCycles(0x02035240u, 2, true);
            NoteBlock(ctx, 0x02035246u);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x02035246u);
            }
            Cycles += JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x0203524Bu;
            PushActiveCall(0x0203524Au);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203524Au))
            {
                return;
            }
            L_0203524A:;
            
            Cycles += FetchCycles(0x02035240u, 1, true);
            // Counts a negative R5 up toward zero. With R5 = -2 and the halfword reading 0 each
            // time, FUN_020249A8 runs twice and the loop ends at R5 = 0.
            ctx.R5 = ctx.R5 + 1u;
            
            L_0203524C:;
            Cycles += FetchCycles(0x02035240u, 2, true);
            {
                uint _result = (ctx.R5) - (0u);
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.C = ctx.R5 >= 0u;
                ctx.V = (int)((ctx.R5 ^ 0u) & (ctx.R5 ^ _result)) < 0;
            }
            if (ctx.Z)
            {
                // When R5 is zero, control falls through to L_02035256 without a goto; only the
                // jump cycles are charged.
                Cycles += JumpCycles(0x02035256u, true);
            }
            else
            {
                Cycles += FetchCycles(0x02035240u, 3, true);
                // Any nonzero halfword ends the loop early, even while R5 is still negative. The
                // halfword is reread after each FUN_020249A8 call and event check, so a change
                // made there can end the wait.
                ctx.R0 = Halfword(ctx.R4);
                uint _y = ctx.R0 - 0u;
                ctx.N = ((int)(_y)) < 0;
                ctx.Z = _y == 0u;
                ctx.C = (ctx.R0 >= 0u);
                ctx.V = (int)((ctx.R0 ^ 0u) & (ctx.R0 ^ _y)) < 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x02035246u, true);
                    goto L_02035246;
                }
            }
            
            // The zero test, both loops and the early halfword exit all meet here. R5 is cleared
            // after FUN_02058240, so these paths return 0.
            L_02035256:;
            Cycles += FetchCycles(0x02035240u, 2, true);
            Cycles += JumpCycles(0x02058240u, true);
            ctx.R14 = 0x0203525Bu;
            PushActiveCall(0x0203525Au);
            Funcs.FUN_02058240(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203525Au))
            {
                return;
            }
            L_0203525A:;
            
            Cycles += FetchCycles(0x02035240u, 1, true);
            ctx.R5 = 0u;
            
            L_0203525C:;
            Cycles += 1L + FetchCycles(0x02035240u, 2, true) + FetchCycles(0x02035260u, 1, true);
            {
                // R0 takes R5 as the return value, with flags set from it.
                uint _result = (ctx.R5) + (0u);
                ctx.N = ((int)(_result)) < 0;
                ctx.Z = _result == 0u;
                ctx.C = _result < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ _result) & (0u ^ _result)) < 0;
                ctx.R0 = _result;
            }
            // Releases the 24-byte frame first so that SP points at the four saved words. It then
            // restores R4–R6 and loads the saved R14 slot as the branch target instead of putting
            // it back in a register.
            ctx.R13 = ctx.R13 + 24u;
            uint _addr3 = ctx.R13;
            uint _addr4 = _addr3;
            ctx.R4 = Read32(_addr4);
            ctx.R5 = Read32(_addr4 + 4);
            ctx.R6 = Read32(_addr4 + 8);
            uint _target2 = Read32(_addr4 + 12);
            Cycles -= SequentialSaving(_addr4, 4, false);
            ctx.R13 = _addr3 + 16;
            Cycles += JumpCycles(_target2, (_target2 & 1u) != 0u);
            // This is the usual case: the popped address, ignoring bit 0, equals the entry return
            // address, so control goes to L_ret and returns to the caller.
            if ((_target2 & ~1u) == __retAddr) goto L_ret;
            uint __target = _target2 & ~1u;
            // Otherwise, a popped address equal to one of these labels continues inside this
            // method. The label is found by splitting the address range in two, and each half in
            // two again, before each switch.
            if (__target <= 0x0203523Cu)
            {
                if (__target <= 0x020351F4u)
                {
                    switch (__target)
                    {
                        case 0x020351F2u: goto L_020351F2;
                        case 0x020351F4u: goto L_020351F4;
                    }
                }
                else
                {
                    switch (__target)
                    {
                        case 0x02035210u: goto L_02035210;
                        case 0x02035236u: goto L_02035236;
                        case 0x0203523Cu: goto L_0203523C;
                    }
                }
            }
            else
            {
                if (__target <= 0x02035246u)
                {
                    switch (__target)
                    {
                        case 0x02035242u: goto L_02035242;
                        case 0x02035246u: goto L_02035246;
                    }
                }
                else
                {
                    switch (__target)
                    {
                        case 0x0203524Cu: goto L_0203524C;
                        case 0x02035256u: goto L_02035256;
                        case 0x0203525Cu: goto L_0203525C;
                    }
                }
            }
            // One unsigned subtraction checks both bounds, because addresses below 0x020351C2 wrap
            // to large values. For example, 0x02035200 gives 0x3E, under 0xAE, so an in-range
            // address with no label raises JumpError. 0x02035270 gives exactly 0xAE and is not
            // caught.
            if ((_target2 & ~1u) - 0x020351C2u < 0xAEu)
            {
                throw JumpError(nameof(FUN_020351C0), 0x02035260u, _target2);
            }
            // Any other address leaves the method. IndirectJump runs the target, then TailJump
            // receives the R14 value held before that jump together with the entry return address.
            uint _tmpLR = ctx.R14;
            IndirectJump(ctx, _target2);
            TailJump(ctx, _tmpLR, __retAddr);
            L_ret:;
            // Bit 0 of the return address becomes CPSR bit 5, so execution returns in the
            // instruction set that the return address names.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((_target2 & 1u) << 5)), 0xFF);
        }
        }
    }
}
