/*
 * Emulates a chain of ARM7 Thumb routines that share one RecompContext, charge each step to the
 * global Cycles counter and run HandleEvents once Cycles reaches NextEvent. FUN_03801804 loads the
 * word at SP+0x3C into R2 and falls into FUN_03801806. That routine tail-jumps away when R2 is
 * nonzero and otherwise increments a counter reached through two pointers. It then falls into
 * FUN_03801816, which calls FUN_037FF51C and, on a zero result, releases its stack frame and
 * returns. FUN_03801840 picks helper calls by the value in R1, FUN_03801878 jumps to an address
 * held in a literal word, and labels reached through TakePendingResume let a routine restart just
 * after a call site.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
using static RecompiledFuncs.ARM7.Funcs.Original;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_03801804(RecompContext ctx)
            {
            // Records entry, charges the block's cycles and services due events before any
            // register work.
            NoteEntry(0x03801804);
            Cycles += 4;
            NoteBlock(ctx, 0x03801804);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x03801804);
            }
            ctx.R2 = Word(ctx.R13 + 0x3C);
            // Continues into FUN_03801806 instead of returning, so that routine tests the R2
            // loaded here.
            Funcs.FUN_03801806(ctx);
            return;
            }
            
            public static void FUN_03801806(RecompContext ctx)
            {
            NoteEntry(0x03801806);
            // prev is the caller's return address with the Thumb bit cleared, and it is later
            // handed to TailJump.
            uint prev = ctx.R14 & 0xFFFFFFFE;
            // When a pending resume for 0x0380180C is taken, the zero test is skipped and
            // execution starts at the counter increment below.
            if (!HasPendingResume || !TakePendingResume(0x0380180C)) {
                Cycles += 4;
                NoteBlock(ctx, 0x03801806);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 0x03801806);
                }
                // R2 is compared with zero and only Z decides the branch. A zero R2 costs 4 cycles
                // and falls through to the increment, while any other value tail-jumps into
                // FUN_0380140C and returns without touching the counter.
                uint _tmp_2 = ctx.R2;
                uint _res_3 = _tmp_2 - 0;
                ctx.N = (int)_res_3 < 0;
                ctx.Z = _res_3 == 0;
                ctx.C = _tmp_2 >= 0;
                ctx.V = (int)((_tmp_2 ^ 0) & (_tmp_2 ^ _res_3)) < 0;
                if (ctx.Z) {
                    Cycles += 4;
                } else {
                Cycles += 2;
                Cycles += 4;
                uint next_5 = ctx.R14;
                Funcs.FUN_0380140C(ctx);
                TailJump(ctx, next_5, prev);
                return;
                }
            }
            Cycles += 16;
            // The literal at 0x03801834 holds the address of a pointer, so R1 becomes that pointer
            // and R0 the word it points to. For example, a stored count of 5 is written back as 6
            // through R1.
            ctx.R0 = Word(0x03801834);
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R1);
            uint _tmp_4 = ctx.R0;
            // The add of 1 updates all flags, and 0xFFFFFFFF wraps to 0 with Z and C set.
            uint _res_5 = _tmp_4 + 1;
            ctx.N = (int)_res_5 < 0;
            ctx.Z = _res_5 == 0;
            ctx.C = _res_5 < _tmp_4;
            ctx.V = (int)((_tmp_4 ^ _res_5) & (1 ^ _res_5)) < 0;
            ctx.R0 = _res_5;
            Write32(ctx.R1, ctx.R0);
            Funcs.FUN_03801816(ctx);
            return;
            }
            
            public static void FUN_03801816(RecompContext ctx)
            {
            NoteEntry(0x03801816);
            uint prev = ctx.R14 & 0xFFFFFFFE;
            // The resume at 0x03801820 re-enters just after the FUN_037FF51C call with its result
            // in R0, and the one at 0x03801826 re-enters at the exit sequence.
            if (HasPendingResume) {
                if (TakePendingResume(0x03801820)) {
                    goto l4;
                }
                if (TakePendingResume(0x03801826)) {
                    goto l10;
                }
            }
            Cycles += 12;
            NoteBlock(ctx, 0x03801816);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x03801816);
            }
            // The arguments for FUN_037FF51C are R0 from the literal at 0x0380183C, R1 pointing 56
            // bytes into the stack frame and R2 set to zero. The flag writes match a flag-setting
            // move of zero.
            ctx.R0 = Word(0x0380183C);
            ctx.R1 = ctx.R13 + 56;
            ctx.N = ((int)0) < 0;
            ctx.Z = 0 == 0;
            ctx.R2 = 0;
            Cycles += 4;
            // The return address 0x03801821 is the resume address 0x03801820 with bit 0 set to
            // mark Thumb state.
            ctx.R14 = 0x03801821;
            PushActiveCall(0x03801820);
            Funcs.FUN_037FF51C(ctx);
            PopActiveCall();
            // If the callee is unwinding and this site cannot take over at 0x03801820, the routine
            // returns at once so the unwind continues outward.
            if (IsUnwinding) {
                if (!TryResumeAt(0x03801820)) {
                    return;
                }
            }
            l4:
            Cycles += 4;
            // A nonzero result from FUN_037FF51C hands control to FUN_038013EA as a tail jump, and
            // a zero result drops into the exit sequence at l10.
            uint _tmp_5 = ctx.R0;
            uint _res_7 = _tmp_5 - 0;
            ctx.N = (int)_res_7 < 0;
            ctx.Z = _res_7 == 0;
            ctx.C = _tmp_5 >= 0;
            ctx.V = (int)((_tmp_5 ^ 0) & (_tmp_5 ^ _res_7)) < 0;
            if (ctx.Z) {
                Cycles += 4;
            } else {
            Cycles += 2;
            Cycles += 4;
            uint next_15 = ctx.R14;
            Funcs.FUN_038013EA(ctx);
            TailJump(ctx, next_15, prev);
            return;
            }
            l10:
            uint _tmp_23;
            // The exit sequence drops 84 bytes of locals, reloads R4 through R7 and pops the
            // return address into R3, leaving R13 104 bytes higher than it was at l10.
            while (true) {
            Cycles += 12;
            ctx.R13 = ctx.R13 + 84;
            uint _addr_19 = ctx.R13;
            ctx.R4 = Read32(_addr_19);
            ctx.R5 = Read32(_addr_19 + 4);
            ctx.R6 = Read32(_addr_19 + 8);
            ctx.R7 = Read32(_addr_19 + 12);
            Cycles -= CPUTiming.SequentialSaving(_addr_19, 4);
            ctx.R13 = _addr_19 + 16;
            uint _addr_21 = ctx.R13;
            ctx.R3 = Read32(_addr_21);
            ctx.R13 = _addr_21 + 4;
            _tmp_23 = ctx.R3;
            Cycles += CPUTiming.JumpCycles(_tmp_23, (_tmp_23 & 1) != 0);
            // A target equal to the caller's address needs no extra work. A target equal to
            // 0x03801826 reruns this sequence, any other target from 0x03801818 to 0x0380182D
            // raises JumpError, and addresses outside that range go through IndirectJump.
            if ((_tmp_23 & 0xFFFFFFFE) != prev) {
            if ((_tmp_23 & 0xFFFFFFFE) == 0x03801826) {
                continue;
            }
            if ((_tmp_23 & 0xFFFFFFFE) >= 0x03801818 && (_tmp_23 & 0xFFFFFFFE) < 0x0380182E) {
                throw JumpError("FUN_03801816", 0x0380182C, _tmp_23);
            }
            uint next_24 = ctx.R14;
            IndirectJump(ctx, _tmp_23);
            TailJump(ctx, next_24, prev);
            }
            break;
            }
            // CPSR bit 5 (Thumb state) is cleared and then set from bit 0 of the return address.
            // For example, the return address = 0x03801821 sets it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_tmp_23 & 1) << 5), 0xFF);
            return;
            }
            
            /// <summary>
            /// Saves R3, R4, R5 and LR, keeps R1 in R5 and the result of FUN_037FE740 in R4,
            /// chooses a path on R5, and then passes R4 to FUN_037FE74C before returning.
            /// </summary>
            public static void FUN_03801840(RecompContext ctx)
            {
            NoteEntry(0x03801840);
            uint prev = ctx.R14 & 0xFFFFFFFE;
            // Each resume address is either the instruction after a call or a branch target inside
            // this routine.
            if (HasPendingResume) {
                if (TakePendingResume(0x03801848)) {
                    goto l7;
                }
                if (TakePendingResume(0x0380185C)) {
                    goto l15;
                }
                if (TakePendingResume(0x0380185E)) {
                    goto l18;
                }
                if (TakePendingResume(0x03801866)) {
                    goto l22;
                }
                if (TakePendingResume(0x0380186C)) {
                    goto l26;
                }
            }
            Cycles += 8;
            NoteBlock(ctx, 0x03801840);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x03801840);
            }
            // Pushes four words below the stack pointer in ascending register order, and the pops
            // at l26 read them back in the same layout.
            uint _addr_4 = ctx.R13;
            uint _tmp_5 = _addr_4 - 16;
            Write32(_tmp_5, ctx.R3);
            Write32(_tmp_5 + 4, ctx.R4);
            Write32(_tmp_5 + 8, ctx.R5);
            Write32(_tmp_5 + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(_tmp_5, 4);
            ctx.R13 = _addr_4 - 16;
            uint _tmp_7 = ctx.R1;
            // Copies R1 into R5 with an add of zero, which also sets the flags.
            uint _res_9 = _tmp_7 + 0;
            ctx.N = (int)_res_9 < 0;
            ctx.Z = _res_9 == 0;
            ctx.C = _res_9 < _tmp_7;
            ctx.V = (int)((_tmp_7 ^ _res_9) & (0 ^ _res_9)) < 0;
            ctx.R5 = _res_9;
            Cycles += 4;
            ctx.R14 = 0x03801849;
            PushActiveCall(0x03801848);
            Funcs.FUN_037FE740(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x03801848)) {
                    return;
                }
            }
            l7:
            Cycles += 10;
            ctx.R4 = ctx.R0;
            // R0 becomes 2 << 24 = 0x02000000, and the carry from the unsigned test R5 >= R0
            // selects the path. For R5 = 0x02000100 the carry is set and FUN_03801878 is called
            // with R1 = 0x02000100 and R2 = 0. For R5 = 0x01FFFFFF the carry is clear and control
            // goes to l18.
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 24;
            uint _tmp_11 = ctx.R5;
            uint _tmp_12 = ctx.R0;
            ctx.C = _tmp_11 >= _tmp_12;
            if (!ctx.C) {
                Cycles += 4;
                goto l18;
            }
            Cycles += 12;
            ctx.R0 = Word(0x03801874);
            uint _tmp_16 = ctx.R5;
            uint _res_18 = _tmp_16 + 0;
            ctx.C = _res_18 < _tmp_16;
            ctx.V = (int)((_tmp_16 ^ _res_18) & (0 ^ _res_18)) < 0;
            ctx.R1 = _res_18;
            uint _tmp_19 = 0;
            ctx.N = (int)_tmp_19 < 0;
            ctx.Z = _tmp_19 == 0;
            ctx.R2 = _tmp_19;
            Cycles += 4;
            ctx.R14 = 0x0380185D;
            PushActiveCall(0x0380185C);
            Funcs.FUN_03801878(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x0380185C)) {
                    return;
                }
            }
            l15:
            Cycles += 2;
            Cycles += 4;
            goto l22;
            l18:
            Cycles += 4;
            // Only a zero R5 calls FUN_037FF434, and any other value below 0x02000000 goes
            // straight to l22.
            uint _tmp_25 = ctx.R5;
            uint _tmp_26 = 0;
            uint _res_28 = _tmp_25 - _tmp_26;
            ctx.N = (int)_res_28 < 0;
            ctx.Z = _res_28 == 0;
            ctx.C = _tmp_25 >= _tmp_26;
            ctx.V = (int)((_tmp_25 ^ _tmp_26) & (_tmp_25 ^ _res_28)) < 0;
            if (!ctx.Z) {
                Cycles += 4;
            } else {
            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x03801867;
            PushActiveCall(0x03801866);
            Funcs.FUN_037FF434(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x03801866)) {
                    return;
                }
            }
            }
            l22:
            Cycles += 6;
            // FUN_037FE74C receives the value that FUN_037FE740 returned, which R4 has held across
            // the middle calls.
            uint _tmp_31 = ctx.R4;
            uint _tmp_32 = 0;
            uint _res_34 = _tmp_31 + _tmp_32;
            ctx.N = (int)_res_34 < 0;
            ctx.Z = _res_34 == 0;
            ctx.C = _res_34 < _tmp_31;
            ctx.V = (int)((_tmp_31 ^ _res_34) & (_tmp_32 ^ _res_34)) < 0;
            ctx.R0 = _res_34;
            Cycles += 4;
            ctx.R14 = 0x0380186D;
            PushActiveCall(0x0380186C);
            Funcs.FUN_037FE74C(ctx);
            PopActiveCall();
            if (IsUnwinding) {
                if (!TryResumeAt(0x0380186C)) {
                    return;
                }
            }
            l26:
            Cycles += 10;
            uint _addr_36 = ctx.R13;
            // R3 is restored from the first slot and then overwritten by the saved LR, which
            // becomes the return target.
            ctx.R3 = Read32(_addr_36);
            ctx.R4 = Read32(_addr_36 + 4);
            ctx.R5 = Read32(_addr_36 + 8);
            Cycles -= CPUTiming.SequentialSaving(_addr_36, 3);
            ctx.R13 = _addr_36 + 12;
            uint _addr_39 = ctx.R13;
            ctx.R3 = Read32(_addr_39);
            ctx.R13 = _addr_39 + 4;
            uint _tmp_41 = ctx.R3;
            Cycles += CPUTiming.JumpCycles(_tmp_41, (_tmp_41 & 1) != 0);
            if ((_tmp_41 & 0xFFFFFFFE) != prev) {
            // Targets 0x0380185E and 0x03801866 re-enter this routine at l18 and l22. Other
            // targets from 0x03801842 to 0x03801871 raise JumpError, and addresses outside that
            // range go through IndirectJump.
            switch (_tmp_41 & 0xFFFFFFFE) {
            case 0x0380185E: goto l18;
            case 0x03801866: goto l22;
            }
            if ((_tmp_41 & 0xFFFFFFFE) >= 0x03801842 && (_tmp_41 & 0xFFFFFFFE) < 0x03801872) {
                throw JumpError("FUN_03801840", 0x03801870, _tmp_41);
            }
            uint next_42 = ctx.R14;
            IndirectJump(ctx, _tmp_41);
            TailJump(ctx, next_42, prev);
            }
            // Thumb state follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_tmp_41 & 1) << 5), 0xFF);
            return;
            }
            
            /// <summary>
            /// Loads a jump target from the literal word at 0x03801880 and transfers there, so R0
            /// to R2 from callers such as FUN_03801840 reach that target unchanged.
            /// </summary>
            public static void FUN_03801878(RecompContext ctx)
            {
            NoteEntry(0x03801878);
            uint prev = ctx.R14 & 0xFFFFFFFE;
            if (!HasPendingResume || !TakePendingResume(0x0380187C)) {
                Cycles += 2;
                NoteBlock(ctx, 0x03801878);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 0x03801878);
                }
                Cycles += 4;
            }
            l3:
            Cycles += 4;
            uint _tmp_7 = Word(0x03801880);
            // The jump is costed as a non-Thumb one. A target of 0x0380187C repeats the load, one
            // from 0x0380187A to 0x0380187F raises JumpError, and any other address besides the
            // caller's goes through IndirectJump and TailJump.
            Cycles += CPUTiming.JumpCycles(_tmp_7, false);
            if ((_tmp_7 & 0xFFFFFFFE) != prev) {
            if ((_tmp_7 & 0xFFFFFFFE) == 0x0380187C) {
                goto l3;
            }
            if ((_tmp_7 & 0xFFFFFFFE) >= 0x0380187A && (_tmp_7 & 0xFFFFFFFE) < 0x03801880) {
                throw JumpError("FUN_03801878", 0x0380187C, _tmp_7);
            }
            uint next_8 = ctx.R14;
            IndirectJump(ctx, _tmp_7);
            TailJump(ctx, next_8, prev);
            }
            // Thumb state is taken from bit 0 of R14, not from the loaded target. When this
            // routine is called from FUN_03801840, R14 is 0x0380185D, so the bit is set.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            }
        }
    }
    
}
