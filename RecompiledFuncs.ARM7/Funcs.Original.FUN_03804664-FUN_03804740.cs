/*
 * Runs six Thumb-mode ARM7 routines against a RecompContext that holds the guest registers and
 * flags. Guest memory is reached through Memory and Loads, and each block's cycle cost is added to
 * Scheduler.Cycles, with Recomp.HandleEvents called at block entry once that count reaches
 * Scheduler.NextEvent. FUN_038046A8 checks a word field and a status byte and then calls either
 * FUN_03804740 or FUN_038046D8, which in turn calls FUN_03804734; FUN_03804664 calls FUN_03804698
 * as one link in a fixed chain of calls. Every guest call sets R14 to the return address with bit
 * 0 set and is wrapped in PushActiveCall/PopActiveCall, and a label after the call lets a pending
 * resume re-enter the method there. Each method ends by comparing its jump target with the return
 * address captured on entry: a match returns, an in-method label is jumped to, any other address
 * inside the method throws JumpError, and farther targets go through IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // -----------------------------------------------------------------
        // Entry 0x03804664
        // -----------------------------------------------------------------
        public static void FUN_03804664(RecompContext ctx) {
            Recomp.NoteEntry(0x03804664u);
            // Bit 0 is cleared here so the final jump matches the caller's address whether or not
            // the target carries the Thumb bit.
            uint __retAddrM = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, each TakePendingResume call checks one address, and the
            // first one accepted jumps to the label after that call, skipping the prologue and the
            // earlier calls.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x03804672u)) { goto PRE_03804672; }
                if (Recomp.TakePendingResume(0x03804678u)) { goto PRE_03804678; }
                if (Recomp.TakePendingResume(0x0380467cu)) { goto PRE_0380467c; }
                if (Recomp.TakePendingResume(0x03804682u)) { goto PRE_03804682; }
                if (Recomp.TakePendingResume(0x03804686u)) { goto PRE_03804686; }
                if (Recomp.TakePendingResume(0x0380468cu)) { goto PRE_0380468c; }
                if (Recomp.TakePendingResume(0x0380468eu)) { goto POST_0380468e; }
                if (Recomp.TakePendingResume(0x03804692u)) { goto PRE_03804692; }
            }
            // This is the only HandleEvents check in this method, so the chain of calls below runs
            // without another event check here.
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x03804664u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03804664u); }
            // Pushes R4 and R14 as two words below SP, lower address first, then subtracts the
            // saving for the two-word sequential store; SP is lowered only after both writes.
            uint _sp0 = ctx.R13;
            uint _sp1 = _sp0 - 8;
            Memory.Write32(_sp1, ctx.R4);
            Memory.Write32(_sp1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp1, 2);
            ctx.R13 = _sp0 - 8;
            ctx.R0 = 0x0000003Fu;
            // R0 = R1 & 0x3F keeps the low six bits and the compare with 1 sets all four flags.
            // For example, R1 = 0x41 gives 1 and runs the call chain, while R1 = 0x40 gives 0 and
            // goes straight to the FUN_037F8400 call.
            ctx.R0 &= ctx.R1;
            uint _lr_idx3b = ctx.R0;
            uint _ri4c = 1u;
            uint _cv5d = (uint)((int)_lr_idx3b - (int)_ri4c);
            ctx.N = unchecked((int)_cv5d < 0);
            ctx.Z = (_cv5d == 0u);
            ctx.C = (_lr_idx3b >= _ri4c);
            ctx.V = (int)((_lr_idx3b ^ _ri4c) & (_lr_idx3b ^ _cv5d)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += 4;
                goto POST_0380468e;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            // R14 gets the resume address plus 1 so the callee returns in Thumb state. If an
            // unwind is under way and TryResumeAt does not accept that address, this method
            // returns without running its remaining code.
            ctx.R14 = 0x03804673u;
            Recomp.PushActiveCall(0x03804672u);
            Funcs.FUN_037FE7AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804672u)) { return; }
            PRE_03804672: ;
            Scheduler.Cycles += 6;
            // R0 is cleared and only N and Z are updated, so FUN_03804BD4 always receives 0 in R0.
            uint _cv6e = 0;
            ctx.N = unchecked((int)_cv6e < 0);
            ctx.Z = (_cv6e == 0u);
            ctx.R0 = _cv6e;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804679u;
            Recomp.PushActiveCall(0x03804678u);
            Funcs.FUN_03804BD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804678u)) { return; }
            PRE_03804678: ;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x0380467du;
            Recomp.PushActiveCall(0x0380467cu);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380467cu)) { return; }
            PRE_0380467c: ;
            Scheduler.Cycles += 6;
            // R4 = R0 + 0 keeps FUN_037FE740's result across the next two calls. R4 was pushed in
            // the prologue, so the caller's value comes back at exit.
            uint _id6f = ctx.R0;
            uint _ri70 = 0u;
            uint _res71 = _id6f + _ri70;
            ctx.N = unchecked((int)_res71 < 0);
            ctx.Z = (_res71 == 0u);
            ctx.C = _res71 < _id6f;
            ctx.V = (int)((_id6f ^ _res71) & (_ri70 ^ _res71)) < 0;
            ctx.R4 = _res71;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804683u;
            Recomp.PushActiveCall(0x03804682u);
            Funcs.FUN_037FEDF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804682u)) { return; }
            PRE_03804682: ;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804687u;
            Recomp.PushActiveCall(0x03804686u);
            Funcs.FUN_03804698(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804686u)) { return; }
            PRE_03804686: ;
            Scheduler.Cycles += 6;
            // The kept result is handed back in R0 as the argument to FUN_037FE74C.
            uint _id72 = ctx.R4;
            uint _ri73 = 0u;
            uint _res74 = _id72 + _ri73;
            ctx.N = unchecked((int)_res74 < 0);
            ctx.Z = (_res74 == 0u);
            ctx.C = _res74 < _id72;
            ctx.V = (int)((_id72 ^ _res74) & (_ri73 ^ _res74)) < 0;
            ctx.R0 = _res74;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x0380468du;
            Recomp.PushActiveCall(0x0380468cu);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380468cu)) { return; }
            PRE_0380468c: ;
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            // Both paths join here, so FUN_037F8400 is called whether or not the low six bits
            // equalled 1; a jump to 0x0380468e from the exit dispatch also lands here.
            POST_0380468e: ;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804693u;
            Recomp.PushActiveCall(0x03804692u);
            Funcs.FUN_037F8400(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804692u)) { return; }
            PRE_03804692: ;
            Scheduler.Cycles += 10;
            // Pops the saved R4, then pops the saved return address into R3 rather than PC, so the
            // return passes through the dispatch below.
            uint _sp75 = ctx.R13;
            uint _a076 = _sp75;
            ctx.R4 = Memory.Read32(_a076);
            ctx.R13 = _sp75 + 4;
            uint _sp77 = ctx.R13;
            uint _a178 = _sp77;
            ctx.R3 = Memory.Read32(_a178);
            ctx.R13 = _sp77 + 4;
            uint _jtgt79 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jtgt79, (_jtgt79 & 1u) != 0u);
            // A target equal to __retAddrM goes straight to the CPSR update. 0x0380468e re-enters
            // the join point. Any other target in 0x03804666..0x03804697 throws, because the
            // unsigned subtraction turns targets below the start into large values. Farther
            // targets run through IndirectJump and then TailJump. Bit 0 of the target is finally
            // written into CPSR bit 5 (0x20), the T flag.
            if ((_jtgt79 & ~1u) != __retAddrM) { 
            if ((_jtgt79 & ~1u) == 0x0380468eu) { goto POST_0380468e; }
            if (((_jtgt79 & ~1u) - 0x03804666u) < 50) { throw Recomp.JumpError("FUN_03804664", 0x03804696u, _jtgt79); }
            var __callsiteRa80 = ctx.R14; Recomp.IndirectJump(ctx, _jtgt79); Recomp.TailJump(ctx, __callsiteRa80, __retAddrM);
            } ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((_jtgt79 & 1u)) << 5), 0xFF); return;
        }

        // -----------------------------------------------------------------
        // Entry 0x03804698
        // -----------------------------------------------------------------
        public static void FUN_03804698(RecompContext ctx) {
            // Resuming at 0x0380469c skips only the entry accounting. Both paths then load a fixed
            // target into R12 and jump to it with R14 untouched, so that code receives this
            // method's caller as its return address.
            Recomp.NoteEntry(0x03804698u);
            uint __retAddrM = ctx.R14 & 0xFFFFFFFEu;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0380469cu)) {
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x03804698u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03804698u); }
                Scheduler.Cycles += 4;
            }
            while (true) {
            Scheduler.Cycles += 8;
            ctx.R12 = 0x027E0F0Du;
            uint _jtgt81 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jtgt81, (_jtgt81 & 1u) != 0u);
            // The target is constant and lies outside 0x0380469a..0x038046a7, so neither in-method
            // branch can match. Unless the caller's return address equals the target, the jump
            // always goes through IndirectJump and TailJump and then breaks out.
            if ((_jtgt81 & ~1u) != __retAddrM) { 
            if ((_jtgt81 & ~1u) == 0x0380469cu) { continue; }
            if (((_jtgt81 & ~1u) - 0x0380469au) < 14) { throw Recomp.JumpError("FUN_03804698", 0x038046a0u, _jtgt81); }
            var __callsiteRa82 = ctx.R14; Recomp.IndirectJump(ctx, _jtgt81); Recomp.TailJump(ctx, __callsiteRa82, __retAddrM);
            } break; }
            // The T bit comes from bit 0 of R14 as it stands after the jump.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF); return;
        }

        // -----------------------------------------------------------------
        // Entry 0x038046a8
        // -----------------------------------------------------------------
        public static void FUN_038046A8(RecompContext ctx) {
            Recomp.NoteEntry(0x038046a8u);
            uint __retAddrM = ctx.R14 & 0xFFFFFFFEu;
            // 0x038046c0 resumes after the FUN_038046D8 call, and 0x038046c2 re-enters just before
            // the FUN_03804740 call. 0x038046c6 resumes at the shared exit.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x038046c0u)) { goto PRE_038046c0; }
                if (Recomp.TakePendingResume(0x038046c2u)) { goto PRE_038046c2; }
                if (Recomp.TakePendingResume(0x038046c6u)) { goto PRE_038046c6; }
            }
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 0x038046a8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x038046a8u); }
            // Pushes R3 and R14. At exit the R3 slot is popped into R3 first, and R3 is then
            // overwritten by the return address.
            uint _sp83 = ctx.R13;
            uint _sp184 = _sp83 - 8;
            Memory.Write32(_sp184, ctx.R3);
            Memory.Write32(_sp184 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp184, 2);
            ctx.R13 = _sp83 - 8;
            // R0 = the word at offset 12 of the structure whose address is stored at 0x038046D0. A
            // nonzero value skips both calls and goes to the exit, which reads the same field
            // again.
            ctx.R0 = Loads.Word(0x038046D0u);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            uint _lr_idx0c = ctx.R0;
            uint _ri1d = 0u;
            uint _cv1e = (uint)((int)_lr_idx0c - (int)_ri1d);
            ctx.N = unchecked((int)_cv1e < 0);
            ctx.Z = (_cv1e == 0u);
            ctx.C = (_lr_idx0c >= _ri1d);
            ctx.V = (int)((_lr_idx0c ^ _ri1d) & (_lr_idx0c ^ _cv1e)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += 4;
                goto PRE_038046c6;
            }
            Scheduler.Cycles += 14;
            // Reads one byte through the pointer stored at 0x038046D4 and tests bit 7. For
            // example, 0x85 & 0x80 = 0x80 calls FUN_038046D8, while 0x05 gives 0 and calls
            // FUN_03804740.
            ctx.R0 = Loads.Word(0x038046D4u);
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = 0x00000080u;
            uint _lr_idx2f = ctx.R0;
            uint _ri30 = ctx.R1;
            uint _res31 = _lr_idx2f & _ri30;
            ctx.N = unchecked((int)_res31 < 0);
            ctx.Z = (_res31 == 0u);
            if (ctx.Z) { Scheduler.Cycles += 4;
                goto PRE_038046c2;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x038046c1u;
            Recomp.PushActiveCall(0x038046c0u);
            Funcs.FUN_038046D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038046c0u)) { return; }
            // After FUN_038046D8 returns, the FUN_03804740 call is skipped and control goes to the
            // exit.
            PRE_038046c0: ;
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto PRE_038046c6;
            PRE_038046c2: ;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x038046c7u;
            Recomp.PushActiveCall(0x038046c6u);
            Funcs.FUN_03804740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038046c6u)) { return; }
            PRE_038046c6: ;
            // R0 is reloaded from the offset-12 field, so the caller gets that field's value after
            // whichever call ran, not the callee's R0.
            uint _jtgt36;
            do {
            Scheduler.Cycles += 18;
            ctx.R0 = Loads.Word(0x038046D0u);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            uint _sp032 = ctx.R13;
            uint _a033 = _sp032;
            ctx.R3 = Memory.Read32(_a033);
            ctx.R13 = _sp032 + 4;
            uint _sp134 = ctx.R13;
            uint _a135 = _sp134;
            ctx.R3 = Memory.Read32(_a135);
            ctx.R13 = _sp134 + 4;
            _jtgt36 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jtgt36, (_jtgt36 & 1u) != 0u);
            // The return address leaves the loop, 0x038046c2 re-runs the FUN_03804740 call, and
            // 0x038046c6 repeats this exit block. Other targets in 0x038046aa..0x038046cf throw,
            // and the rest go through IndirectJump and TailJump before the loop breaks.
            if ((_jtgt36 & ~1u) == __retAddrM) { goto POST_038046ce; }
            if ((_jtgt36 & ~1u) == 0x038046c2u) { goto PRE_038046c2; }
            if ((_jtgt36 & ~1u) == 0x038046c6u) { continue; }
            if (((_jtgt36 & ~1u) - 0x038046aau) < 38) { throw Recomp.JumpError("FUN_038046A8", 0x038046ceu, _jtgt36); }
            var __callsiteRa37 = ctx.R14; Recomp.IndirectJump(ctx, _jtgt36); Recomp.TailJump(ctx, __callsiteRa37, __retAddrM);
            break; } while (true);
            // CPSR's T bit (0x20) takes bit 0 of the popped target.
            POST_038046ce: ; ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((_jtgt36 & 1u)) << 5), 0xFF); return;
        }

        // -----------------------------------------------------------------
        // Entry 0x038046d8
        // -----------------------------------------------------------------
        public static void FUN_038046D8(RecompContext ctx) {
            Recomp.NoteEntry(0x038046d8u);
            uint __retAddrM = ctx.R14 & 0xFFFFFFFEu;
            // Resume labels follow each of the five calls, plus the join at 0x03804706 before
            // FUN_03804558 and the exit block at 0x0380471e.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x038046e0u)) { goto PRE_038046e0; }
                if (Recomp.TakePendingResume(0x038046f0u)) { goto PRE_038046f0; }
                if (Recomp.TakePendingResume(0x038046feu)) { goto PRE_038046fe; }
                if (Recomp.TakePendingResume(0x03804706u)) { goto PRE_03804706; }
                if (Recomp.TakePendingResume(0x0380470eu)) { goto PRE_0380470e; }
                if (Recomp.TakePendingResume(0x03804716u)) { goto PRE_03804716; }
                if (Recomp.TakePendingResume(0x0380471eu)) { goto PRE_0380471e; }
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x038046d8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x038046d8u); }
            // Pushes R3, R4, R5 and R14 (16 bytes). The slot at SP, which holds the saved R3, is
            // reused below as a scratch word.
            uint _sp38 = ctx.R13;
            uint _sp139 = _sp38 - 16;
            Memory.Write32(_sp139, ctx.R3);
            Memory.Write32(_sp139 + 4, ctx.R4);
            Memory.Write32(_sp139 + 8, ctx.R5);
            Memory.Write32(_sp139 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp139, 4);
            ctx.R13 = _sp38 - 16;
            // R5 starts at 1 and becomes the value returned in R0. It drops to 0 only when the
            // FUN_03804424 check below finds a mismatch.
            uint _lr_idx5d = 0x00000001u;
            ctx.N = unchecked((int)_lr_idx5d < 0);
            ctx.Z = (_lr_idx5d == 0u);
            ctx.R5 = _lr_idx5d;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x038046e1u;
            Recomp.PushActiveCall(0x038046e0u);
            Funcs.FUN_03804540(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038046e0u)) { return; }
            PRE_038046e0: ;
            Scheduler.Cycles += 8;
            // R4 keeps FUN_03804540's result, and R0 = R5 - 4 = 1 - 4 = 0xFFFFFFFD. A result of
            // 0xFFFFFFFD skips the next four calls and goes to the R1 setup with R5 still 1; only
            // Z and V are updated by this compare.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R5 - 0x00000004;
            uint _id6e = ctx.R4;
            uint _ri6f = ctx.R0;
            uint _res70 = _id6e - _ri6f;
            ctx.Z = (_res70 == 0u);
            ctx.V = (int)((_id6e ^ _ri6f) & (_id6e ^ _res70)) < 0;
            if (ctx.Z) { Scheduler.Cycles += 4;
                goto PRE_03804716;
            }
            Scheduler.Cycles += 8;
            // Shifting R4 left and then right by 16 keeps its low halfword, so R4 = 0x00012345
            // gives 0x2345. The same zero-extended value is passed to FUN_03804734, FUN_03804558
            // and FUN_03804564.
            ctx.R0 = ctx.R4 << 0x00000010;
            uint _lr_idx47 = ctx.R0 >> 0x00000010;
            ctx.N = unchecked((int)_lr_idx47 < 0);
            ctx.Z = (_lr_idx47 == 0u);
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = _lr_idx47;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x038046f1u;
            Recomp.PushActiveCall(0x038046f0u);
            Funcs.FUN_03804734(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038046f0u)) { return; }
            PRE_038046f0: ;
            Scheduler.Cycles += 4;
            // A nonzero result from FUN_03804734 jumps to the FUN_03804564 call, skipping both the
            // FUN_03804424 check and the FUN_03804558 call.
            uint _id71 = ctx.R0;
            uint _ri72 = 0u;
            uint _res73 = _id71 - _ri72;
            ctx.N = unchecked((int)_res73 < 0);
            ctx.Z = (_res73 == 0u);
            ctx.C = _id71 >= _ri72;
            ctx.V = (int)((_id71 ^ _ri72) & (_id71 ^ _res73)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += 4;
                goto PRE_0380470e;
            }
            Scheduler.Cycles += 14;
            // The word found through the pointer at 0x0380472C is stored in the stack slot before
            // FUN_03804424 and read back afterwards, so it is kept in memory across the call
            // rather than in a register.
            ctx.R0 = Loads.Word(0x0380472Cu);
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x038046ffu;
            Recomp.PushActiveCall(0x038046feu);
            Funcs.FUN_03804424(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038046feu)) { return; }
            PRE_038046fe: ;
            Scheduler.Cycles += 8;
            ctx.R1 = Loads.Word(ctx.R13);
            uint _id74 = ctx.R0;
            uint _ri75 = ctx.R1;
            uint _res76 = _id74 - _ri75;
            ctx.Z = (_res76 == 0u);
            ctx.V = (int)((_id74 ^ _ri75) & (_id74 ^ _res76)) < 0;
            // If FUN_03804424 returns a value different from the stored word, R5 becomes 0; an
            // equal value leaves R5 at 1. Each branch charges its own cycle cost.
            if (ctx.Z) { Scheduler.Cycles += 4;
            } else { Scheduler.Cycles += 2;
                ctx.R5 = 0u;
            }
            PRE_03804706: ;
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R4 << 0x00000010;
            uint _lr_idx52 = ctx.R0 >> 0x00000010;
            ctx.N = unchecked((int)_lr_idx52 < 0);
            ctx.Z = (_lr_idx52 == 0u);
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = _lr_idx52;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x0380470fu;
            Recomp.PushActiveCall(0x0380470eu);
            Funcs.FUN_03804558(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380470eu)) { return; }
            PRE_0380470e: ;
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R4 << 0x00000010;
            uint _lr_idx57 = ctx.R0 >> 0x00000010;
            ctx.N = unchecked((int)_lr_idx57 < 0);
            ctx.Z = (_lr_idx57 == 0u);
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = _lr_idx57;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804717u;
            Recomp.PushActiveCall(0x03804716u);
            Funcs.FUN_03804564(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03804716u)) { return; }
            PRE_03804716: ;
            Scheduler.Cycles += 6;
            // R1 is the inverse of R5: R5 = 1 gives R1 = 0, and R5 = 0 gives R1 = 1.
            ctx.R1 = 0x00000001u;
            uint _id78 = ctx.R5;
            ctx.Z = (_id78 == 0u);
            if (ctx.Z) { Scheduler.Cycles += 4;
            } else { Scheduler.Cycles += 2;
                ctx.R1 = 0u;
            }
            PRE_0380471e: ;
            uint _jtgt86;
            do {
            Scheduler.Cycles += 18;
            // Stores R1 at offset 12 of the structure whose address is stored at 0x03804730, then
            // returns R5 in R0 through an add of 0 that also sets all four flags.
            ctx.R0 = Loads.Word(0x03804730u);
            Memory.Write32(ctx.R0 + 12, ctx.R1);
            uint _lr_idx79 = ctx.R5;
            uint _ri80 = 0u;
            uint _res81 = _lr_idx79 + _ri80;
            ctx.N = unchecked((int)_res81 < 0);
            ctx.Z = (_res81 == 0u);
            ctx.C = _res81 < _lr_idx79;
            ctx.V = (int)((_lr_idx79 ^ _res81) & (_ri80 ^ _res81)) < 0;
            ctx.R0 = _res81;
            // Restores R3, R4 and R5 in one three-word load, then pops the return address into R3
            // for the dispatch.
            uint _sp82 = ctx.R13;
            uint _a083 = _sp82;
            ctx.R3 = Memory.Read32(_a083);
            ctx.R4 = Memory.Read32(_a083 + 4);
            ctx.R5 = Memory.Read32(_a083 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a083, 3);
            ctx.R13 = _sp82 + 12;
            uint _sp84 = ctx.R13;
            uint _a185 = _sp84;
            ctx.R3 = Memory.Read32(_a185);
            ctx.R13 = _sp84 + 4;
            _jtgt86 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jtgt86, (_jtgt86 & 1u) != 0u);
            // Labels 0x03804706, 0x0380470e, 0x03804716 and 0x0380471e re-enter this method, and
            // any other target within 0x038046da..0x03804729 throws.
            if ((_jtgt86 & ~1u) == __retAddrM) { goto POST_03804728; }
            if ((_jtgt86 & ~1u) == 0x03804706u) { goto PRE_03804706; }
            if ((_jtgt86 & ~1u) == 0x0380470eu) { goto PRE_0380470e; }
            if ((_jtgt86 & ~1u) == 0x03804716u) { goto PRE_03804716; }
            if ((_jtgt86 & ~1u) == 0x0380471eu) { continue; }
            if (((_jtgt86 & ~1u) - 0x038046dau) < 80) { throw Recomp.JumpError("FUN_038046D8", 0x03804728u, _jtgt86); }
            var __callsiteRa87 = ctx.R14; Recomp.IndirectJump(ctx, _jtgt86); Recomp.TailJump(ctx, __callsiteRa87, __retAddrM);
            break; } while (true);
            POST_03804728: ; ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((_jtgt86 & 1u)) << 5), 0xFF); return;
        }

        // -----------------------------------------------------------------
        // Entry 0x03804734
        // -----------------------------------------------------------------
        public static void FUN_03804734(RecompContext ctx) {
            Recomp.NoteEntry(0x03804734u);
            uint __retAddrM = ctx.R14 & 0xFFFFFFFEu;
            // Resuming at 0x03804738 skips only the entry accounting.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03804738u)) {
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x03804734u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03804734u); }
                Scheduler.Cycles += 4;
            }
            while (true) {
            Scheduler.Cycles += 4;
            // The jump target is the word at 0x0380473C, and false is passed to JumpCycles as the
            // Thumb flag. R14 is left unchanged, so the target receives this method's caller as
            // its return address.
            uint _lr_idx88 = Loads.Word(0x0380473Cu);
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr_idx88, false);
            if ((_lr_idx88 & ~1u) != __retAddrM) { 
            if ((_lr_idx88 & ~1u) == 0x03804738u) { continue; }
            // Apart from 0x03804738, any target within 0x03804736..0x0380473b throws. A target
            // equal to __retAddrM breaks out and returns.
            if (((_lr_idx88 & ~1u) - 0x03804736u) < 6) { throw Recomp.JumpError("FUN_03804734", 0x03804738u, _lr_idx88); }
            var __callsiteRa89 = ctx.R14; Recomp.IndirectJump(ctx, _lr_idx88); Recomp.TailJump(ctx, __callsiteRa89, __retAddrM);
            } break; }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF); return;
        }

        // -----------------------------------------------------------------
        // Entry 0x03804740
        // -----------------------------------------------------------------
        public static void FUN_03804740(RecompContext ctx) {
            Recomp.NoteEntry(0x03804740u);
            uint __retAddrM = ctx.R14 & 0xFFFFFFFEu;
            // Resuming at 0x03804754 skips the whole body and goes straight to the return through
            // R14.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03804754u)) {
                Scheduler.Cycles += 18;
                Recomp.NoteBlock(ctx, 0x03804740u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03804740u); }
                // R2 = the word read through the pointer at 0x03804758, and R1 = 1 << 20 =
                // 0x00100000. The carry gets bit 12 of R3, which is 0 for R3 = 1.
                ctx.R1 = Loads.Word(0x03804758u);
                ctx.R3 = 0x00000001u;
                ctx.R2 = Loads.Word(ctx.R1);
                uint _lr_idx90 = ctx.R3 << 0x00000014;
                ctx.C = (ctx.R3 & 0x00001000u) != 0u;
                ctx.R1 = _lr_idx90;
                ctx.R0 = 0x00000001u;
                uint _lr_idx91 = ctx.R1;
                uint _ri92 = ctx.R2;
                uint _res93 = _lr_idx91 & _ri92;
                ctx.N = unchecked((int)_res93 < 0);
                ctx.Z = (_res93 == 0u);
            // If bit 20 of R2 is clear, the method returns 1 in R0. If it is set, it returns 0 and
            // also writes R3 = 1 to offset 12 of the structure whose address is stored at
            // 0x0380475C.
            if (ctx.Z) { Scheduler.Cycles += 4;
            } else { Scheduler.Cycles += 8;
                ctx.R1 = Loads.Word(0x0380475Cu);
                uint _z094 = 0u;
                ctx.N = unchecked((int)_z094 < 0);
                ctx.Z = (_z094 == 0u);
                ctx.R0 = _z094;
                Memory.Write32(ctx.R1 + 12, ctx.R3);
            }
            }
            while (true) {
            Scheduler.Cycles += 2;
            // The body never writes R14, so the return target is compared with the value R14 held
            // at entry.
            uint _lr_idx95 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr_idx95, (_lr_idx95 & 1u) != 0u);
            if ((_lr_idx95 & ~1u) != __retAddrM) { 
            if ((_lr_idx95 & ~1u) == 0x03804754u) { continue; }
            if (((_lr_idx95 & ~1u) - 0x03804742u) < 20) { throw Recomp.JumpError("FUN_03804740", 0x03804754u, _lr_idx95); }
            var __callsiteRa96 = ctx.R14; Recomp.IndirectJump(ctx, _lr_idx95); Recomp.TailJump(ctx, __callsiteRa96, __retAddrM);
            } break; }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF); return;
        }
    }
}
