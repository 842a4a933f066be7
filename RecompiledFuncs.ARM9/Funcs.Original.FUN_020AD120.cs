/*
 * Runs a Thumb routine against the register context ctx. It saves R3–R6 and R14 on the emulated
 * stack and reserves a 12-byte local area. It then tests the word at R1. When bit 25 is set and a
 * field reached through R1+4 is nonzero, it calls FUN_020B0008 and FUN_020AFCAC, and a nonzero
 * result ends the routine early. Otherwise, or when that result is zero, it chains FUN_020A8D40,
 * FUN_020A8D4C, FUN_020A410C, FUN_020A4174 and FUN_020A414C, passing the local buffer at SP+4.
 * Each call records its return address so an unwinding call can later re-enter this method at the
 * matching label, and every block adds its cost to Scheduler.Cycles.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020AD120(RecompContext ctx) {
            NoteEntry(0x020ad120u);
            // Bit 0 (the Thumb flag) is cleared so the value can be compared at the exit with the
            // popped return address, which may carry that bit.
            uint _lr = ctx.R14 & ~1u;
            // When a resume is pending for one of these return addresses, control jumps straight
            // past that call. The prologue is skipped, so the saved registers and locals must
            // already be in emulated memory.
            if (HasPendingResume) {
                if (TakePendingResume(0x020ad140u)) goto L_020ad140;
                if (TakePendingResume(0x020ad14eu)) goto L_020ad14e;
                if (TakePendingResume(0x020ad152u)) goto L_020ad152;
                if (TakePendingResume(0x020ad158u)) goto L_020ad158;
                if (TakePendingResume(0x020ad166u)) goto L_020ad166;
                if (TakePendingResume(0x020ad170u)) goto L_020ad170;
                if (TakePendingResume(0x020ad178u)) goto L_020ad178;
                if (TakePendingResume(0x020ad17eu)) goto L_020ad17e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ad120u, 10, true);
            NoteBlock(ctx, 0x020ad120u);
            // Pending events run once the accumulated cycle count reaches Scheduler.NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020ad120u);
            // Pushes five words below SP: R3 at SP-20 through R14 at SP-4. SP then points at the
            // saved R3.
            uint __rn0 = ctx.R13; uint __addr0 = __rn0 - 20u; Memory.Write32(__addr0, ctx.R3); Memory.Write32(__addr0 + 4u, ctx.R4); Memory.Write32(__addr0 + 8u, ctx.R5); Memory.Write32(__addr0 + 12u, ctx.R6); Memory.Write32(__addr0 + 16u, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr0, 5, true); ctx.R13 = __rn0 - 20u;
            // Local area: SP+0 holds the extra argument for FUN_020AFCAC, and SP+4 is the buffer
            // passed to the last three calls.
            ctx.R13 = ctx.R13 - 12u;
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            // R2 becomes 2 << 24 = 0x02000000, so the AND below tests bit 25 of the word at R4
            // (the incoming R1).
            ctx.R2 = 2u;
            ctx.R3 = Loads.Word(ctx.R4);
            ctx.R2 = ctx.R2 << 24;
            ctx.R5 = ctx.R0;
            uint _clear0 = ctx.R2 & ctx.R3;
            ctx.Z = _clear0 == 0u;
            // With bit 25 clear, both calls before L_020ad152 are skipped.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020ad152u, true); goto L_020ad152; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ad120u, 4, true);
            ctx.R2 = Loads.Word(ctx.R4 + 4u);
            // Follows the pointer stored at R4+4 and reads the word at offset 24. A zero value
            // skips the same two calls.
            ctx.R2 = Loads.Word(ctx.R2 + 24u);
            uint _a0 = ctx.R2, _b0 = 0u, _res0 = _a0 - _b0;
            ctx.N = (int)_res0 < 0; ctx.Z = _res0 == 0u; ctx.C = _a0 >= _b0; ctx.V = (int)((_a0 ^ _b0) & (_a0 ^ _res0)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020ad152u, true); goto L_020ad152; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ad120u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008u, true);
            // The return address has bit 0 set to mark Thumb state. After the call, an unwind that
            // cannot resume here leaves this method.
            ctx.R14 = 0x020ad141u; PushActiveCall(0x020ad140u); Funcs.FUN_020B0008(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ad140u)) return;
        L_020ad140:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ad140u, 7, true);
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            // Adding 0 copies R5 into R0 while updating C and V; N and Z keep their values.
            uint _a1 = ctx.R5, _b1 = 0u, _res1 = _a1 + _b1;
            ctx.C = _res1 < _a1; ctx.V = (int)((_a1 ^ _res1) & (_b1 ^ _res1)) < 0;
            ctx.R0 = _res1;
            ctx.R2 = 8u;
            uint _res2 = 1u;
            ctx.N = (int)_res2 < 0; ctx.Z = _res2 == 0u;
            ctx.R3 = _res2;
            // The incoming R2, kept in R6, is stored at SP+0 as a stack argument next to R0=R5,
            // R2=8 and R3=1.
            Memory.Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020afcacu, true);
            ctx.R14 = 0x020ad14fu; PushActiveCall(0x020ad14eu); Funcs.FUN_020AFCAC(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ad14eu)) return;
        L_020ad14e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ad140u, 2, true);
            uint _a3 = ctx.R0, _b3 = 0u, _res3 = _a3 - _b3;
            ctx.N = (int)_res3 < 0; ctx.Z = _res3 == 0u; ctx.C = _a3 >= _b3; ctx.V = (int)((_a3 ^ _b3) & (_a3 ^ _res3)) < 0;
            // A nonzero result from FUN_020AFCAC goes straight to the epilogue.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020ad17eu, true); goto L_020ad17e; }
        L_020ad152:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ad140u, 3, true);
            uint _a4 = ctx.R4, _b4 = 0u, _res4 = _a4 + _b4;
            ctx.N = (int)_res4 < 0; ctx.Z = _res4 == 0u; ctx.C = _res4 < _a4; ctx.V = (int)((_a4 ^ _res4) & (_b4 ^ _res4)) < 0;
            ctx.R0 = _res4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d40u, true);
            ctx.R14 = 0x020ad159u; PushActiveCall(0x020ad158u); Funcs.FUN_020A8D40(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ad158u)) return;
        L_020ad158:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ad140u, 4, true) + CPUTiming.FetchCycles(0x020ad180u, 3, true);
            ctx.R2 = 0u;
            // R5 is advanced by 140 and the word at that address becomes R0. The previous result
            // moves to R1.
            ctx.R5 = ctx.R5 + 140u;
            uint _a5 = ctx.R0, _b5 = 0u, _res5 = _a5 + _b5;
            ctx.C = _res5 < _a5; ctx.V = (int)((_a5 ^ _res5) & (_b5 ^ _res5)) < 0;
            ctx.R1 = _res5;
            ctx.R0 = Loads.Word(ctx.R5);
            // NOT of 0 makes R2 0xFFFFFFFF.
            uint _res6 = ~ctx.R2;
            ctx.N = (int)_res6 < 0; ctx.Z = _res6 == 0u;
            ctx.R2 = _res6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8d4cu, true);
            ctx.R14 = 0x020ad167u; PushActiveCall(0x020ad166u); Funcs.FUN_020A8D4C(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ad166u)) return;
        L_020ad166:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ad180u, 5, true);
            // R4 now holds the address of the local buffer at SP+4. It is passed as R0 to
            // FUN_020A410C and FUN_020A414C, and as R1 to FUN_020A4174.
            ctx.R4 = ctx.R13 + 4u;
            ctx.R1 = ctx.R0;
            uint _a7 = ctx.R4, _b7 = 0u, _res7 = _a7 + _b7;
            ctx.N = (int)_res7 < 0; ctx.Z = _res7 == 0u; ctx.C = _res7 < _a7; ctx.V = (int)((_a7 ^ _res7) & (_b7 ^ _res7)) < 0;
            ctx.R0 = _res7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a410cu, true);
            ctx.R14 = 0x020ad171u; PushActiveCall(0x020ad170u); Funcs.FUN_020A410C(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ad170u)) return;
        L_020ad170:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ad180u, 4, true);
            // The incoming R2 is passed again, this time as R0.
            ctx.R0 = ctx.R6;
            uint _a8 = ctx.R4, _b8 = 0u, _res8 = _a8 + _b8;
            ctx.N = (int)_res8 < 0; ctx.Z = _res8 == 0u; ctx.C = _res8 < _a8; ctx.V = (int)((_a8 ^ _res8) & (_b8 ^ _res8)) < 0;
            ctx.R1 = _res8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4174u, true);
            ctx.R14 = 0x020ad179u; PushActiveCall(0x020ad178u); Funcs.FUN_020A4174(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ad178u)) return;
        L_020ad178:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ad180u, 3, true);
            uint _a9 = ctx.R4, _b9 = 0u, _res9 = _a9 + _b9;
            ctx.N = (int)_res9 < 0; ctx.Z = _res9 == 0u; ctx.C = _res9 < _a9; ctx.V = (int)((_a9 ^ _res9) & (_b9 ^ _res9)) < 0;
            ctx.R0 = _res9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cu, true);
            ctx.R14 = 0x020ad17fu; PushActiveCall(0x020ad17eu); Funcs.FUN_020A414C(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020ad17eu)) return;
        L_020ad17e:;
            uint _pc;
            // do/while(false) lets the return-address checks leave the block with goto or fall
            // through to the error and indirect-jump path.
            do {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ad180u, 1, true) + CPUTiming.FetchCycles(0x020ad1a0u, 1, true);
            // The 12-byte local area is released first, so the pop reads back the five words
            // pushed in the prologue. _pc receives the saved R14.
            ctx.R13 = ctx.R13 + 12u;
            uint __rn1 = ctx.R13; uint __addr1 = __rn1; ctx.R3 = Memory.Read32(__addr1); ctx.R4 = Memory.Read32(__addr1 + 4u); ctx.R5 = Memory.Read32(__addr1 + 8u); ctx.R6 = Memory.Read32(__addr1 + 12u); _pc = Memory.Read32(__addr1 + 16u); Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr1, 5, false); ctx.R13 = __rn1 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            // A popped address equal to the entry return address is a normal return.
            if ((_pc & ~1u) == _lr) goto L_020ad1ac;
            {
            uint _jt = (_pc & ~1u);
            // Popped addresses that name labels in this method continue inside it.
            if (_jt == 0x020ad152u) { goto L_020ad152; }
            if (_jt == 0x020ad17eu) { goto L_020ad17e; }
            }
            } while (false);
            // Any other target inside this method's code range has no label, so it raises
            // JumpError.
            if ((_pc & ~1u) >= 0x020ad122u && (_pc & ~1u) <= 0x020ad181u) throw JumpError("FUN_020AD120", 0x020ad1a0u, _pc);
            // Targets outside the method go through IndirectJump, and TailJump then receives R14
            // from before that jump together with the entry return address.
            uint __rf1 = ctx.R14; IndirectJump(ctx, _pc); TailJump(ctx, __rf1, _lr);
        L_020ad1ac:;
            // Bit 5 of CPSR is the Thumb bit; it is set from bit 0 of the return address so the
            // caller resumes in the state encoded in its return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_pc & 1u) << 5, 0xFF);
        }
    }
}
