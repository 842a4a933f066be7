/*
 * Each method carries out one guest ARM Thumb routine on the registers and flags in ctx, the
 * NM_ARM9 memory and the NM_ARM9.Scheduler cycle counter. Every method records its entry and
 * checks for a pending resume address that jumps straight to a label inside it. It then charges
 * fetch cycles and runs due events, pushes its saved registers, runs the body with guest branches
 * as gotos, and pops. Finally it dispatches on the popped return address. FUN_0208E0CC,
 * FUN_0208E11C and FUN_0208E150 all index a table of 176-byte records at 35282664. FUN_0208E0B0,
 * FUN_0208E11C and FUN_0208E150 return -1 or -2 in R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NM_ARM9 = NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Keeps the incoming R0 in R5 and calls FUN_02087174. It returns -1 (0xFFFFFFFF) when
            /// the callee's R0 is signed greater than or equal to the kept argument, otherwise -2
            /// (0xFFFFFFFE). Example: with argument 3, a callee result of 5 gives 5-3=2, so N=0 and
            /// V=0 and the result is -1; a callee result of 2 gives N=1 and V=0, so the result is
            /// -2.
            /// </summary>
            public static void FUN_0208E0B0(RecompContext ctx)
            {
                // The decimal address constants match the hex labels; 34136240 is 0x0208E0B0.
                Recomp.NoteEntry(34136240u);
                // The entry return address with bit 0 cleared; the epilogue compares the popped
                // return address against it to recognise an ordinary return.
                uint lr_ = ctx.R14 & 4294967294u;
                // A pending resume whose address matches one of this method's labels skips the
                // prologue and jumps there, so the frame is not pushed a second time.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34136252u)) {
                        goto L_0208E0BC;
                    }
                    if (Recomp.TakePendingResume(34136260u)) {
                        goto L_0208E0C4;
                    }
                    if (Recomp.TakePendingResume(34136262u)) {
                        goto L_0208E0C6;
                    }
                }
                // Cycles are charged before the event check, so HandleEvents already sees this
                // block's cost.
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136224u, 6, true);
                Recomp.NoteBlock(ctx, 34136240u);
                if (NM_ARM9.Scheduler.Cycles >= NM_ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34136240u);
                uint _sp = ctx.R13;
                // STMDB: the four registers are stored upward from SP-16 in register order, and SP
                // is lowered only afterwards; the pop reads them back at offsets 0 through 12.
                uint _t0 = _sp - 16u;
                NM_ARM9.Memory.Write32(_t0+0, ctx.R3);
                NM_ARM9.Memory.Write32(_t0+4, ctx.R4);
                NM_ARM9.Memory.Write32(_t0+8, ctx.R5);
                NM_ARM9.Memory.Write32(_t0+12, ctx.R14);
                NM_ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0, 4, true);
                ctx.R13 = _sp - 16u;
                // STMDB r13!, {r3-r5, lr}
                // adds r5, r0, #0
                {
                    // The guest's adds with #0 is a flag-setting copy: adding zero can neither
                    // carry nor overflow, so C and V always come out false here, and N and Z are
                    // left as they were.
                    uint _au = ctx.R0;
                    uint _ab = 0u;
                    uint _asum = _au + _ab;
                    ctx.C = _asum < _au;
                    ctx.V = (int)((_au ^ _asum) & (_ab ^ _asum)) < 0;
                    ctx.R5 = _asum;
                }
                // mov r4, #0x64 (100)
                ctx.N = 0 > 100;
                ctx.Z = 0 == 100u;
                // 100 is the base that both outcomes subtract from.
                ctx.R4 = 100u;
                // FUN_02087174
                NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34107764u, true);
                // Return address 0x0208E0BD is the resume label 0x0208E0BC with bit 0 set to mark
                // Thumb state.
                ctx.R14 = 34136253u;
                Recomp.PushActiveCall(34136252u);
                Funcs.FUN_02087174(ctx);
                Recomp.PopActiveCall();
                // If the callee leaves unwinding set and TryResumeAt does not accept this address,
                // the method returns without running the rest of its body.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34136252u)) return;
            // R0 now holds FUN_02087174's result, which is compared with the argument kept in R5.
            L_0208E0BC:
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136224u, 2, true);
                // cmp r0, r5
                ctx.N = (int)(ctx.R0 - ctx.R5) < 0;
                // Integer overflow detection
                ctx.V = (int)((ctx.R0 ^ ctx.R5) & (ctx.R0 ^ (ctx.R0 - ctx.R5))) < 0;
                // bge 0x0208E0C4 (target: 0x0208E0C4)
                if (ctx.N == ctx.V) {
            // The bge is taken when N equals V, that is, when R0 >= R5 as signed integers.
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136260u, true);
            goto L_0208E0C4;
                }
                // Signed less-than path: 100 - 102 = 0xFFFFFFFE (-2).
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136256u, 2, true);
                // sub r4, #0x66
                ctx.R4 = ctx.R4 - 102u;
                // b 0x0208E0C6 (target: 0x0208E0C6)
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136262u, true);
            goto L_0208E0C6;
            // Signed greater-or-equal path: 100 - 101 = 0xFFFFFFFF (-1).
            L_0208E0C4:
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136256u, 1, true);
                // sub r4, #0x65
                ctx.R4 = ctx.R4 - 101u;
            L_0208E0C6:
                NM_ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34136256u, 2, true);
                // adds r0, r4, #0
                {
                    // R4 is -1 or -2 here, so this copy into R0 always leaves N=1 and Z=0.
                    uint _au = ctx.R4;
                    uint _ab = 0u;
                    uint _asum = _au + _ab;
                    ctx.N = (int)_asum < 0;
                    ctx.Z = _asum == 0u;
                    ctx.C = _asum < _au;
                    ctx.V = (int)((_au ^ _asum) & (_ab ^ _asum)) < 0;
                    ctx.R0 = _asum;
                }
                // LDMIA r13!, {r3-r5, lr}
                ctx.R3 = NM_ARM9.Memory.Read32(ctx.R13+0u);
                ctx.R4 = NM_ARM9.Memory.Read32(ctx.R13+4u);
                ctx.R5 = NM_ARM9.Memory.Read32(ctx.R13+8u);
                // The saved return address goes into a local and not into R14.
                uint _lr = NM_ARM9.Memory.Read32(ctx.R13+12u);
            NM_ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
            ctx.R13 = ctx.R13 + 16u;
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
            // Popping exactly the entry return address is the normal return.
            if ((_lr & 4294967294u) == lr_) goto _done;
                // A popped address that lands on one of this method's own labels is taken as a
                // jump within the method.
                switch (_lr & 4294967294u) {
                case 34136260u: goto L_0208E0C4;
                case 34136262u: goto L_0208E0C6;
                }
                // The subtraction is unsigned, so addresses below 34136242 wrap to huge values;
                // only 34136242 through 34136265 that matched no label above raise JumpError.
                if ((_lr & 4294967294u) - 34136242u < 24) throw Recomp.JumpError("FUN_0208E0B0", 34136264u, _lr);
                // Any other address is handed to IndirectJump, and TailJump then receives the R14
                // read before that call together with the entry return address.
                uint _tb = ctx.R14;
                Recomp.IndirectJump(ctx, _lr);
                Recomp.TailJump(ctx, _tb, lr_);
            // Bit 5 of CPSR (the Thumb bit) is cleared and then set from bit 0 of the popped
            // address.
            _done:
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_lr & 1u) << 5, 0xFF);
            }

            /// <summary>
            /// Reads a mask word from the table at 34633240, indexed by the incoming R1. It scans
            /// indices 0 to 16 of the word table at 35282448 for the first value that is not -1 and
            /// whose 176-byte record has a word at offset 8 sharing a bit with the mask. It then
            /// calls FUN_0208DE4C with R0 set to the incoming R0, and with R1, R2 and R3 all set to
            /// the found value, or to -2 when nothing matches.
            /// </summary>
            public static void FUN_0208E0CC(RecompContext ctx)
            {
                Recomp.NoteEntry(34136268u);
                uint lr_ = ctx.R14 & 4294967294u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34136288u)) {
                        goto L_0208E0E0;
                    }
                    if (Recomp.TakePendingResume(34136318u)) {
                        goto L_0208E0FE;
                    }
                    if (Recomp.TakePendingResume(34136320u)) {
                        goto L_0208E100;
                    }
                    if (Recomp.TakePendingResume(34136324u)) {
                        goto L_0208E104;
                    }
                    if (Recomp.TakePendingResume(34136334u)) {
                        goto L_0208E10E;
                    }
                }
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136256u, 10, true);
                Recomp.NoteBlock(ctx, 34136268u);
                if (NM_ARM9.Scheduler.Cycles >= NM_ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34136268u);
                uint _sp = ctx.R13;
                uint _t0 = _sp - 24u;
                NM_ARM9.Memory.Write32(_t0+0, ctx.R3);
                NM_ARM9.Memory.Write32(_t0+4, ctx.R4);
                NM_ARM9.Memory.Write32(_t0+8, ctx.R5);
                NM_ARM9.Memory.Write32(_t0+12, ctx.R6);
                NM_ARM9.Memory.Write32(_t0+16, ctx.R7);
                NM_ARM9.Memory.Write32(_t0+20, ctx.R14);
                NM_ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0, 6, true);
                ctx.R13 = _sp - 24u;
                // STMDB r13!, {r3-r7, lr}
                // mov r2, #1
                ctx.R2 = 1u;
                // ldr r3, [0x0208E110]
                NM_ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34136336u);
                // The literal-pool word is inlined as a constant; ReadWordCycles only charges the
                // cost of reading the pool at 0x0208E110.
                ctx.R3 = 34633240u;
                // mov r1, r1, lsl #2
                ctx.R1 = ctx.R1 << 2;
                // mov r7, r0
                ctx.R7 = ctx.R0;
                // mvn r2, r2
                ctx.R2 = ~ctx.R2;
                // ldr r4, [r3, r1]
                ctx.R4 = Loads.Word(ctx.R3 + ctx.R1);
                // mov r0, #0
                ctx.R0 = 0u;
                // add r3, r2, #1
                ctx.R3 = ctx.R2 + 1u;
                // Entering at the loop test with R0=0 makes the body run for indices 0 through 16.
                NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136320u, true);
            goto L_0208E100;

            L_0208E0E0:
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136288u, 5, true);
                Recomp.NoteBlock(ctx, 34136288u);
                if (NM_ARM9.Scheduler.Cycles >= NM_ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34136288u);
                // ldr r1, [0x0208E114]
                NM_ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34136340u);
                // Base of the word table scanned by index R0.
                ctx.R1 = 35282448u;
                // mov r5, r0, lsl #2
                ctx.R5 = ctx.R0 << 2;
                // ldr r6, [r1, r5]
                ctx.R6 = Loads.Word(ctx.R1 + ctx.R5);
                // cmp r6, r3
                {
                    uint _rn = ctx.R6;
                    uint _op2 = ctx.R3;
                    uint _result = _rn - _op2;
                    ctx.Z = _result == 0u;
                }
                // beq 0x0208E0FE (target: 0x0208E0FE)
                if (ctx.Z) {
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136318u, true);
            goto L_0208E0FE;
                }
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136288u, 8, true);
                // mov r1, #0xB0 (176)
                ctx.R1 = 176u;
                // mul r5, r1, r6
                ctx.R5 = ctx.R6;
                // Record index times the 176-byte stride. Example: R6=5 gives R5=880, so the next
                // load reads the word at 35282664+880+8.
                ctx.R5 = ctx.R1 * ctx.R5;
                // ldr r1, [0x0208E118]
                NM_ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34136344u);
                ctx.R1 = 35282664u;
                ctx.R1 = ctx.R1 + ctx.R5;
                ctx.R1 = Loads.Word(ctx.R1 + 8u);
                // tst r1, r4
                uint _v1 = ctx.R1 & ctx.R4;
                // A zero AND means the record shares no bit with the mask, so this index is
                // skipped.
                ctx.Z = _v1 == 0u;
                // beq 0x0208E0FE (target: 0x0208E0FE)
                if (ctx.Z) {
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136318u, true);
            goto L_0208E0FE;
                }
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136288u, 2, true);
                // mov r2, r6
                ctx.R2 = ctx.R6;
                NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136324u, true);
            goto L_0208E104;
            L_0208E0FE:
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136288u, 1, true);
                // add r0, r0, #1
                ctx.R0 = ctx.R0 + 1u;
            // The loop continues while R0 < 17 as a signed value; N != V encodes signed less-than.
            L_0208E100:
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136320u, 2, true);
                // cmp r0, #0x11 (17)
                ctx.N = (int)(ctx.R0 - 17u) < 0;
                ctx.V = (int)((ctx.R0 ^ 17u) & (ctx.R0 ^ (ctx.R0 - 17u))) < 0;
                // blt 0x0208E0E0 (target: 0x0208E0E0)
                if (ctx.N != ctx.V) {
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136288u, true);
            goto L_0208E0E0;
                }
            // Reached with R2 holding either the matched index or the default -2.
            L_0208E104:
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136320u, 5, true);
                // mov r0, r7
                ctx.R0 = ctx.R7;
                // mov r1, r2
                ctx.R1 = ctx.R2;
                // adds r3, r2, #0
                uint _au = ctx.R2;
                uint _ab = 0u;
                uint _asum = _au + _ab;
                ctx.N = (int)_asum < 0;
                ctx.Z = _asum == 0u;
                ctx.C = _asum < _au;
                ctx.V = (int)((_au ^ _asum) & (_ab ^ _asum)) < 0;
                ctx.R3 = _asum;
                // bl 0x0208DE4C (target: 0x0208DE4C)
                NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34135628u, true);
                // Return address 0x0208E10F is the resume label 0x0208E10E with Thumb bit 0 set.
                ctx.R14 = 34136335u;
                Recomp.PushActiveCall(34136334u);
                Funcs.FUN_0208DE4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34136334u)) return;
            // Nothing after the call writes R0, so FUN_0208DE4C's R0 becomes this method's result.
            L_0208E10E:
                NM_ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34136320u, 1, true);
                // LDMIA r13!, {r3-r7, lr}
                ctx.R3 = NM_ARM9.Memory.Read32(ctx.R13+0u);
                ctx.R4 = NM_ARM9.Memory.Read32(ctx.R13+4u);
                ctx.R5 = NM_ARM9.Memory.Read32(ctx.R13+8u);
                ctx.R6 = NM_ARM9.Memory.Read32(ctx.R13+12u);
                ctx.R7 = NM_ARM9.Memory.Read32(ctx.R13+16u);
                uint _lr = NM_ARM9.Memory.Read32(ctx.R13+20u);
            NM_ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
            ctx.R13 = ctx.R13 + 24u;
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
            if ((_lr & 4294967294u) == lr_) goto _done;
                switch (_lr & 4294967294u) {
                case 34136288u: goto L_0208E0E0;
                case 34136318u: goto L_0208E0FE;
                case 34136320u: goto L_0208E100;
                case 34136324u: goto L_0208E104;
                }
                // Only 34136270 through 34136347 that matched no label raise JumpError.
                if ((_lr & 4294967294u) - 34136270u < 78) throw Recomp.JumpError("FUN_0208E0CC", 34136334u, _lr);
                uint _tb = ctx.R14;
                Recomp.IndirectJump(ctx, _lr);
                Recomp.TailJump(ctx, _tb, lr_);
            _done:
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_lr & 1u) << 5, 0xFF);
            }

            /// <summary>
            /// Scans records 7 to 16 of the 176-byte table at 35282664 for one whose signed
            /// halfword at offset 2 equals R0 and whose byte at offset 6 is nonzero. It returns -1
            /// at the first such record and -2 when none matches. R1 is the index, R2 the stride
            /// and R3 the halfword offset.
            /// </summary>
            public static void FUN_0208E11C(RecompContext ctx)
            {
                Recomp.NoteEntry(34136348u);
                uint lr_ = ctx.R14 & 4294967294u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34136360u)) {
                        goto L_0208E128;
                    }
                    if (Recomp.TakePendingResume(34136384u)) {
                        goto L_0208E140;
                    }
                    if (Recomp.TakePendingResume(34136386u)) {
                        goto L_0208E142;
                    }
                }
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136320u, 2, true) + CPUTiming.FetchCycles(34136352u, 4, true);
                Recomp.NoteBlock(ctx, 34136348u);
                if (NM_ARM9.Scheduler.Cycles >= NM_ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34136348u);
                uint _sp = ctx.R13;
                uint _t0 = _sp - 16u;
                NM_ARM9.Memory.Write32(_t0+0, ctx.R4);
                NM_ARM9.Memory.Write32(_t0+4, ctx.R5);
                NM_ARM9.Memory.Write32(_t0+8, ctx.R6);
                NM_ARM9.Memory.Write32(_t0+12, ctx.R14);
                NM_ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0, 4, true);
                ctx.R13 = _sp - 16u;
                // STMDB r13!, {r4-r6, lr}
                // mov r1, #7
                ctx.R1 = 7u;
                // ldr r5, [0x0208E14C]
                NM_ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34136396u);
                ctx.R5 = 35282664u;
                // mov r2, #0xB0 (176)
                ctx.R2 = 176u;
                // mov r3, #2
                ctx.R3 = 2u;
                // Entry goes to the loop test, so the body runs for indices 7 through 16.
                NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136386u, true);
            goto L_0208E142;

            L_0208E128:
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136352u, 6, true);
                Recomp.NoteBlock(ctx, 34136360u);
                if (NM_ARM9.Scheduler.Cycles >= NM_ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34136360u);
                // mov r4, r1
                ctx.R4 = ctx.R1;
                // mul r4, r2
                ctx.R4 = ctx.R2 * ctx.R4;
                // add r6, r5, r4
                ctx.R6 = ctx.R5 + ctx.R4;
                // ldrsh r4, [r6, r3]
                ctx.R4 = Loads.SignedHalfword(ctx.R6 + ctx.R3);
                // cmp r0, r4
                ctx.Z = (ctx.R0 - ctx.R4) == 0u;
                // bne 0x0208E140 (target: 0x0208E140)
                if (ctx.Z) {
            NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136352u, 3, true);
            // ldrb r4, [r6, #6]
            ctx.R4 = NM_ARM9.Memory.Read8(ctx.R6 + 6u);
            // cmp r4, #0
            {
                uint _rn = ctx.R4;
                uint _op2 = 0u;
                uint _result = _rn - _op2;
                ctx.Z = _result == 0u;
                ctx.C = _rn >= _op2;
                ctx.V = (int)((_rn ^ _op2) & (_rn ^ _result)) < 0;
            }
            // beq 0x0208E140 (target: 0x0208E140)
            if (!ctx.Z) {
                NM_ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34136352u, 3, true);
                // mov r0, #0
                ctx.R0 = 0u;
                // mvn r0, r0
                ctx.R0 = ~ctx.R0;
                // The mvn updates only N and Z; for -1 these are N=1 and Z=0.
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                // LDMIA r13!, {r4-r6, lr}
                ctx.R4 = NM_ARM9.Memory.Read32(ctx.R13+0u);
                ctx.R5 = NM_ARM9.Memory.Read32(ctx.R13+4u);
                ctx.R6 = NM_ARM9.Memory.Read32(ctx.R13+8u);
                // This early-return epilogue repeats the end-of-method dispatch with its own
                // JumpError address, 34136382.
                uint _retLr = NM_ARM9.Memory.Read32(ctx.R13+12u);
            NM_ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
            ctx.R13 = ctx.R13 + 16u;
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_retLr, (_retLr & 1) != 0);
            if ((_retLr & 4294967294u) != lr_) {
                switch (_retLr & 4294967294u) {
                case 34136360u: goto L_0208E128;
                case 34136384u: goto L_0208E140;
                case 34136386u: goto L_0208E142;
                }
                if ((_retLr & 4294967294u) - 34136350u < 50) throw Recomp.JumpError("FUN_0208E11C", 34136382u, _retLr);
                uint _retTb = ctx.R14;
                Recomp.IndirectJump(ctx, _retLr);
                Recomp.TailJump(ctx, _retTb, lr_);
            }
                // The Thumb bit comes from bit 0 of ctx.R14, which this path does not reload from
                // the stack.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
            }
            // The record matched but its byte at offset 6 is zero, so the scan moves on to the
            // next index.
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136384u, true);
                }
                else {
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136384u, true);
                }
        // Advances to the next record index.
        L_0208E140:
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136384u, 1, true);
            // add r1, r1, #1
            ctx.R1 = ctx.R1 + 1u;
        L_0208E142:
                    NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136384u, 2, true);
                // cmp r1, #0x11 (17)
                ctx.N = (int)(ctx.R1 - 17u) < 0;
                // C is computed by cmp but only N and V decide the blt.
                ctx.C = ctx.R1 >= 17u;
                ctx.V = (int)((ctx.R1 ^ 17u) & (ctx.R1 ^ (ctx.R1 - 17u))) < 0;
                // blt 0x0208E128 (target: 0x0208E128)
                if (ctx.N != ctx.V) {
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136360u, true);
            goto L_0208E128;
                }
                // All ten records were checked without a match: ~1 gives -2.
                NM_ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34136384u, 3, true);
                // mov r0, #1
                ctx.R0 = 1u;
                // mvn r0, r0
                ctx.R0 = ~ctx.R0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                // LDMIA r13!, {r4-r6, lr}
                ctx.R4 = NM_ARM9.Memory.Read32(ctx.R13+0u);
                ctx.R5 = NM_ARM9.Memory.Read32(ctx.R13+4u);
                ctx.R6 = NM_ARM9.Memory.Read32(ctx.R13+8u);
                uint _lr = NM_ARM9.Memory.Read32(ctx.R13+12u);
            NM_ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
            ctx.R13 = ctx.R13 + 16u;
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_lr, (_lr & 1) != 0);
            if ((_lr & 4294967294u) == lr_) goto _done;
                switch (_lr & 4294967294u) {
                case 34136360u: goto L_0208E128;
                case 34136384u: goto L_0208E140;
                case 34136386u: goto L_0208E142;
                }
                // Only 34136350 through 34136399 that matched no label raise JumpError.
                if ((_lr & 4294967294u) - 34136350u < 50) throw Recomp.JumpError("FUN_0208E11C", 34136394u, _lr);
                uint _tb = ctx.R14;
                Recomp.IndirectJump(ctx, _lr);
                Recomp.TailJump(ctx, _tb, lr_);
            _done:
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 1u) << 5, 0xFF);
            }

            /// <summary>
            /// A leaf routine with no stack frame, so R14 is its return target. It reads the byte
            /// at 35282833 + 176*R0, which is 35282664 + 169, so offset 169 of record R0. If that
            /// byte is nonzero it is used as a record index, and the byte at offset 6 of that
            /// record (35282670 = 35282664 + 6) is read. The result is -1 when both bytes are
            /// nonzero and -2 otherwise. Example: R0=2 reads address 35282833+352; if that holds 4,
            /// then 35282670+704 is read.
            /// </summary>
            public static void FUN_0208E150(RecompContext ctx)
            {
                Recomp.NoteEntry(34136400u);
                uint lr_ = ctx.R14 & 4294967294u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34136432u)) {
                        goto L_0208E170;
                    }
                }
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136384u, 7, true);
                Recomp.NoteBlock(ctx, 34136400u);
                if (NM_ARM9.Scheduler.Cycles >= NM_ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34136400u);
                // mov r2, r0
                ctx.R2 = ctx.R0;
                // mov r1, #0xB0 (176)
                ctx.R1 = 176u;
                // Charges the literal-pool read at 0x0208E178; the loaded value is inlined on the
                // next line.
                NM_ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34136440u);
                // ldr r0, [0x0208E178]
                ctx.R0 = 35282833u;
                // mul r2, r1
                ctx.R2 = ctx.R1 * ctx.R2;
                // ldrb r0, [r0, r2]
                ctx.R0 = NM_ARM9.Memory.Read8(ctx.R0 + ctx.R2);
                // cmp r0, #0
                {
                    uint _v = ctx.R0;
                    uint _c = 0u;
                    uint _r = _v - _c;
                    ctx.Z = _r == 0u;
                    ctx.C = _v >= _c;
                    ctx.V = (int)((_v ^ _c) & (_v ^ _r)) < 0;
                }
                // beq 0x0208E170 (target: 0x0208E170)
                if (ctx.Z) {
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136432u, true);
            goto L_0208E170;
                }
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136384u, 1, true) + CPUTiming.FetchCycles(34136416u, 5, true);
                // mov r2, r0
                ctx.R2 = ctx.R0;
                NM_ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34136444u);
                // ldr r0, [0x0208E17C]
                ctx.R0 = 35282670u;
                // mul r2, r1
                ctx.R2 = ctx.R1 * ctx.R2;
                // ldrb r0, [r0, r2]
                ctx.R0 = NM_ARM9.Memory.Read8(ctx.R0 + ctx.R2);
                // cmp r0, #0
                {
                    uint _v = ctx.R0;
                    uint _c = 0u;
                    uint _r = _v - _c;
                    ctx.Z = _r == 0u;
                    ctx.C = _v >= _c;
                    ctx.V = (int)((_v ^ _c) & (_v ^ _r)) < 0;
                }
                // beq 0x0208E170 (target: 0x0208E170)
                if (ctx.Z) {
            NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34136432u, true);
            goto L_0208E170;
                }
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136416u, 3, true);
                // sub r1, r1, #0xB1 (177)
                ctx.R1 = ctx.R1 - 177u;
                // adds r0, r1, #0
                {
                    uint _au = ctx.R1;
                    uint _ab = 0u;
                    uint _asum = _au + _ab;
                    ctx.N = (int)_asum < 0;
                    ctx.Z = _asum == 0u;
                    ctx.C = _asum < _au;
                    ctx.V = (int)((_au ^ _asum) & (_ab ^ _asum)) < 0;
                    ctx.R0 = _asum;
                }
                    // With no pop, the return goes through R14 directly; a target equal to
                    // 0x0208E170 stays inside this method.
                    uint _nextPC = ctx.R14;
                    NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_nextPC, (_nextPC & 1) != 0);
                    if ((_nextPC & 4294967294u) != lr_) {
                        if ((_nextPC & 4294967294u) == 34136432u) {
                            goto L_0208E170;
                        }
                        // Only 34136402 through 34136447, other than 0x0208E170, raise JumpError.
                        if ((_nextPC & 4294967294u) - 34136402u < 46) throw Recomp.JumpError("FUN_0208E150", 34136430u, _nextPC);
                            uint _tail = ctx.R14;
                            Recomp.IndirectJump(ctx, _nextPC);
                            Recomp.TailJump(ctx, _tail, lr_);
                    }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
            // The loop re-runs the -2 block only while R14 points back at 0x0208E170; any other
            // target leaves through break or the indirect jump.
            L_0208E170:
                while (true) {
                NM_ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34136416u, 3, true);
                // mov r0, #1
                ctx.R0 = 1u;
                // mvn r0, r0
                ctx.R0 = ~ctx.R0;
                // The mvn leaves N=1 and Z=0 for the -2 result.
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                    uint _loopPC = ctx.R14;
                    NM_ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_loopPC, (_loopPC & 1) != 0);
                    if ((_loopPC & 4294967294u) != lr_) {
                        if ((_loopPC & 4294967294u) == 34136432u) {
                            continue;
                        }
                        if ((_loopPC & 4294967294u) - 34136402u < 46) throw Recomp.JumpError("FUN_0208E150", 34136436u, _loopPC);
                            uint _loopTail = ctx.R14;
                            Recomp.IndirectJump(ctx, _loopPC);
                            Recomp.TailJump(ctx, _loopTail, lr_);
                    }
                    break;
                }
                // As on the other return paths, the Thumb bit follows bit 0 of R14.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }
    }
}
