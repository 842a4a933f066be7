/*
 * Fills ten 48-byte records at R2 + 48*(p[2] + k), where p is R0, using a signed word table at R1
 * indexed by i = p[0]. When entry q[i] is negative, records p[2] up to p[2]+p[1]-1 only get -1 at
 * offset 44, and the function returns. Otherwise it calls FUN_020185E8 ten times with R0 = q[i]
 * and R1 = 10, 100, up to 1,000,000,000, keeping one result word per call in a ten-slot stack
 * table. The next entry q[i+1] then decides how many of the ten records get a table slot at offset
 * 12 and 0 at offset 44; the rest get -1 at offset 44. Cycles are charged to Sched.Cycles
 * throughout, and due events are handled at block starts.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using Mem = NTRModern.ARM9.Memory;
using Sched = NTRModern.ARM9.Scheduler;
public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>Entry: <c>0x02073150</c></summary>
        [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Function name must match the recompiled source check below")]
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Emitted signature is fixed across all recomp output.")]
        [SuppressMessage("Style", "IDE0059:Unnecessary assignment of a value", Justification = "Over time we will need less and less of this.")]
        public static void FUN_02073150(RecompContext ctx)
        {
        NoteEntry(0x2073150u);
            // _t is the caller's return address with the Thumb bit cleared; the epilogue compares
            // the popped return address with it to choose between a plain return and a jump.
            uint _t = ctx.R14 & ~1u;
        // While a resume is pending, control jumps to the first listed address that
        // TakePendingResume accepts, skipping the prologue and using the stack frame already
        // built.
        if (HasPendingResume)
        {
            if (TakePendingResume(0x2073174u)) goto L_2073174;
            if (TakePendingResume(0x2073180u)) goto L_2073180;
            if (TakePendingResume(0x2073186u)) goto L_2073186;
            if (TakePendingResume(0x207318eu)) goto L_207318e;
            if (TakePendingResume(0x2073192u)) goto L_2073192;
            if (TakePendingResume(0x2073198u)) goto L_2073198;
            if (TakePendingResume(0x207319eu)) goto L_207319e;
            if (TakePendingResume(0x20731a8u)) goto L_20731a8;
            if (TakePendingResume(0x20731bau)) goto L_20731ba;
            if (TakePendingResume(0x20731d2u)) goto L_20731d2;
            if (TakePendingResume(0x20731d4u)) goto L_20731d4;
            if (TakePendingResume(0x20731dau)) goto L_20731da;
        }
        Sched.Cycles += FetchCycles(0x2073140u, 8, true)
                         + FetchCycles(0x2073160u, 6, true);
            NoteBlock(ctx, 0x2073150u);
        // Events become due once the charged cycles reach Sched.NextEvent, so they run before this
        // block's work.
        if (Sched.Cycles >= Sched.NextEvent) { HandleEvents(ctx, 0x2073150u); }
            { uint _base = ctx.R13; uint _addr = _base - 20u;
              Mem.Write32(_addr, ctx.R4);
              Mem.Write32(_addr+4u, ctx.R5);
              Mem.Write32(_addr+8u, ctx.R6);
              Mem.Write32(_addr+12u, ctx.R7);
              Mem.Write32(_addr+16u, ctx.R14);
              Sched.Cycles -= SequentialSaving(_addr, 5, true);
              ctx.R13 = _base - 20u; }
            // Reserves 44 bytes: [sp] holds q[i+1], and sp+4 to sp+43 hold the ten result slots.
            ctx.R13 = ctx.R13 - 44u;
            ctx.R3 = Word(ctx.R0);
            ctx.R7 = ctx.R2;
            // Shifting by 2 turns a word index into a byte offset, so R6 = q[i] and the next load
            // reads q[i+1].
            ctx.R2 = (ctx.R3 << 2);
            ctx.R6 = Word((ctx.R1 + ctx.R2));
            ctx.R2 = ctx.R3 + 1;
            ctx.R2 = (ctx.R2 << 2);
            ctx.R1 = Word((ctx.R1 + ctx.R2));
            // R4 = p[2] is the first record index on both paths; R1 = p[1] is the record count
            // used only on the negative path.
            ctx.R4 = Word((ctx.R0 + 8u));
            Mem.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Word((ctx.R0 + 4u));
            { uint _a = ctx.R6; uint _b = 0u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
            // N == V after subtracting zero means q[i] >= 0 as a signed value, which takes the
            // call path; negative entries fall through to the clearing loop.
            if(ctx.N == ctx.V) { Sched.Cycles += JumpCycles(0x2073186u, true); goto L_2073186; }
            Sched.Cycles += FetchCycles(0x2073160u, 4, true);
            ctx.R2 = 0u;
            // R0 = 0xFFFFFFFF is the -1 written to each record, and R3 = 48 is the record stride.
            ctx.R0 = ~0u;
            ctx.R3 = 48u;
            Sched.Cycles += JumpCycles(0x2073180, true);
            goto L_2073180;
        L_2073174:;
            Sched.Cycles += FetchCycles(0x2073160u, 6, true);
            NoteBlock(ctx, 0x2073174u);
            if (Sched.Cycles >= Sched.NextEvent) { HandleEvents(ctx, 0x2073174u); }
            // Record address is R7 + 48*(R4 + R2); with R4 = 5 and R2 = 1 the word goes to R7 +
            // 288 + 44.
            ctx.R5 = ctx.R2 + ctx.R4;
            ctx.R6 = ctx.R5;
            { uint _op1 = ctx.R3; uint _op2 = ctx.R6; uint _r = _op1 * _op2; ctx.R6 = _r; }
            ctx.R5 = ctx.R7 + ctx.R6;
            Mem.Write32(ctx.R5 + 44u, ctx.R0);
            ctx.R2 = ctx.R2 + 1u;
        L_2073180:;
            Sched.Cycles += FetchCycles(0x2073160u, 2, true);
            { uint _a = ctx.R2; uint _b = ctx.R1; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0U; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
            // Loops while R2 < p[1] signed, so a zero or negative p[1] writes no record before the
            // jump to the epilogue.
            if(ctx.N != ctx.V) { Sched.Cycles += JumpCycles(0x2073174, true); goto L_2073174; }
            Sched.Cycles += FetchCycles(0x2073160u, 1, true);
            Sched.Cycles += JumpCycles(0x20731dau, true);
            goto L_20731da;
        L_2073186:;
            Sched.Cycles += FetchCycles(0x2073160u, 4, true);
            {
                uint _op1 = ctx.R6; uint _op2 = 0u; uint _res = _op1 + _op2; ctx.C = _res < _op1; ctx.V = (int)((_op1 ^ _res) & (_op2 ^ _res)) < 0; ctx.R0 = _res;
            }
            { uint _r = 10u; ctx.N = (int)_r < 0; ctx.Z = _r == 0U; ctx.R1 = _r; }
            Sched.Cycles += JumpCycles(0x20185E8u, false);
            // R14 gets the resume address with bit 0 set; after the call, an unwind that
            // TryResumeAt does not accept here ends this function at once.
            ctx.R14 = 0x207318fu;
            PushActiveCall(0x207318eu);
            FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207318eu)) { return; }
        L_207318e:;
            Sched.Cycles += FetchCycles(0x2073160u, 2, true);
            // Slot 0 at sp+4 takes R1 from this first call, while slots 1 to 9 take R0 from the
            // later calls.
            Mem.Write32(ctx.R13 + 4u, ctx.R1);
            // R5 counts slots 1 to 9.
            ctx.R5 = 1u;
        L_2073192:;
            Sched.Cycles += FetchCycles(0x2073160u, 3, true);
            NoteBlock(ctx, 0x2073192u);
            if (Sched.Cycles >= Sched.NextEvent) { HandleEvents(ctx, 0x2073192u); }
            // The inner loop multiplies 1 by 10 R5 times, so R1 = 10^R5; for R5 = 3 it steps 1,
            // 10, 100, 1000. The largest, 10^9, fits in 32 bits.
            ctx.R1 = 1u;
            ctx.R2 = 0u;
            Sched.Cycles += JumpCycles(0x207319eu, true);
            goto L_207319e;
        L_2073198:;
            Sched.Cycles += FetchCycles(0x2073160u, 3, true);
            NoteBlock(ctx, 0x2073198u);
            if (Sched.Cycles >= Sched.NextEvent) { HandleEvents(ctx, 0x2073198u); }
            ctx.R0 = 10u;
            { uint _op1 = ctx.R0; uint _op2 = ctx.R1; uint _r = _op1 * _op2; ctx.R1 = _r; }
            ctx.R2 = ctx.R2 + 1u;
        L_207319e:;
            Sched.Cycles += FetchCycles(0x2073160u, 1, true) + FetchCycles(0x20731a0u, 1, true);
            { uint _a = ctx.R2; uint _b = ctx.R5; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
            if(ctx.N != ctx.V) { Sched.Cycles += JumpCycles(0x2073198, true); goto L_2073198; }
            Sched.Cycles += FetchCycles(0x20731a0u, 3, true);
            {
                // R0 is set back to q[i] before each call, so every call gets the same first
                // argument and only R1 changes.
                uint _op1 = ctx.R6; uint _op2 = 0u; uint _res = _op1 + _op2; ctx.Z = _res == 0; ctx.N = (int)_res < 0; ctx.C = _res < _op1; ctx.V = (int)((_op1 ^ _res) & (_op2 ^ _res)) < 0; ctx.R0 = _res;
            }
            Sched.Cycles += JumpCycles(0x20185E8u, false);
            ctx.R14 = 0x20731a9u;
            PushActiveCall(0x20731a8u);
            FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20731a8u)) { return; }
        L_20731a8:;
            Sched.Cycles += FetchCycles(0x20731a0u, 6, true);
            ctx.R2 = (ctx.R5 << 2);
            ctx.R1 = ctx.R13 + 4u;
            ctx.R5 = ctx.R5 + 1u;
            // Stores at sp+4 + 4*R5 using the old R5, then the loop repeats until R5 reaches 10.
            Mem.Write32(ctx.R1 + ctx.R2, ctx.R0);
            { uint _a = ctx.R5; uint _b = 10u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
            if(ctx.N != ctx.V) { Sched.Cycles += JumpCycles(0x2073192u, true); goto L_2073192; }
            Sched.Cycles += FetchCycles(0x20731a0u, 3, true);
            ctx.R3 = 0u;
            // R3 counts records 0 to 9, R6 = -1 marks unused records, and R0 = 0 marks filled
            // ones.
            ctx.R6 = ctx.R3 - 1u;
            ctx.R0 = ctx.R3;
        L_20731ba:;
            Sched.Cycles += FetchCycles(0x20731a0u, 3, true) + FetchCycles(0x20731c0u, 4, true);
            NoteBlock(ctx, 0x20731bau);
            if (Sched.Cycles >= Sched.NextEvent) { HandleEvents(ctx, 0x20731bau); }
            ctx.R5 = ctx.R3 + ctx.R4;
            ctx.R2 = 48u;
            { uint _op1 = ctx.R5; uint _op2 = ctx.R2; uint _r = _op1 * _op2; ctx.R2 = _r; }
            // R5 = [sp] = q[i+1], the number of records that get a table slot.
            ctx.R5 = Word(ctx.R13);
            ctx.R2 = ctx.R7 + ctx.R2;
            { uint _a = ctx.R3; uint _b = ctx.R5; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
            // Records with k >= q[i+1] signed get only -1 at offset 44; with q[i+1] = 4, records
            // 0-3 get slots 0-3 and records 4-9 get -1, and a q[i+1] of zero or less marks all
            // ten.
            if(ctx.N == ctx.V) { Sched.Cycles += JumpCycles(0x20731d2u, true); goto L_20731d2; }
            Sched.Cycles += FetchCycles(0x20731c0u, 5, true);
            ctx.R5 = ctx.R3 << 2;
            // R1 still holds sp+4 from the last slot store, so this reads slot k.
            ctx.R5 = Word((ctx.R1 + ctx.R5));
            Mem.Write32(ctx.R2 + 12u, ctx.R5);
            Mem.Write32(ctx.R2 + 44u, ctx.R0);
            Sched.Cycles += JumpCycles(0x20731d4u, true);
            goto L_20731d4;
        L_20731d2:;
            Sched.Cycles += FetchCycles(0x20731c0u, 1, true);
            Mem.Write32(ctx.R2 + 44u, ctx.R6);
        L_20731d4:;
            Sched.Cycles += FetchCycles(0x20731c0u, 3, true);
            ctx.R3 = ctx.R3 + 1u;
            { uint _a = ctx.R3; uint _b = 10u; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0U; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
            // Always walks exactly ten records.
            if(ctx.N != ctx.V) { Sched.Cycles += JumpCycles(0x20731bau, true); goto L_20731ba; }
        L_20731da:;
            uint _as, _ld_0, _ret;
            do {
            Sched.Cycles += 1 + FetchCycles(0x20731c0u, 2, true);
            // Drops the 44-byte frame before popping R4-R7 and the return address.
            ctx.R13 = ctx.R13 + 44u;
            _as = ctx.R13;
            _ld_0 = _as;
            ctx.R4 = Mem.Read32(_ld_0);
            ctx.R5 = Mem.Read32(_ld_0 + 4u);
            ctx.R6 = Mem.Read32(_ld_0 + 8u);
            ctx.R7 = Mem.Read32(_ld_0 + 12u);
            _ret = Mem.Read32(_ld_0 + 16u);
            Sched.Cycles -= SequentialSaving(_ld_0, 5, false);
            ctx.R13 = _as + 20u;
            Sched.Cycles += JumpCycles(_ret, (_ret & 1u) != 0);
            // Returning to the caller's own address skips the dispatch; a return into one of this
            // function's labels resumes there, and 0x20731da runs the epilogue again.
            if((_ret & ~1u) == _t) { goto L_20731dc; }
            switch(_ret & ~1u) {
                case 0x2073174u: goto L_2073174;
                case 0x2073180u: goto L_2073180;
                case 0x2073186u: goto L_2073186;
                case 0x2073192u: goto L_2073192;
                case 0x2073198u: goto L_2073198;
                case 0x207319eu: goto L_207319e;
                case 0x20731bau: goto L_20731ba;
                case 0x20731d2u: goto L_20731d2;
                case 0x20731d4u: goto L_20731d4;
                case 0x20731dau: break;
                // The unsigned subtraction accepts only 0x02073152 to 0x020731DD, since lower
                // addresses wrap to large values; such an address throws JumpError, while any
                // other goes through IndirectJump and TailJump.
                default: if((_ret & ~1u) - 0x02073152u < 140u) throw JumpError("FUN_02073150", 0x20731dcu, _ret); var _t14 = ctx.R14; IndirectJump(ctx, _ret); TailJump(ctx, _t14, _t); goto L_20731dc;
            }
            } while((_ret & ~1u) == 0x20731dau);
        L_20731dc:;
            // CPSR bit 5, the Thumb state bit, is taken from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_ret & 1u) << 5, 255);
        }
    }
}
