/*
 * Writes flag and marker fields into 48-byte records at R2, using a count n from word R0[0] and
 * the two words at R1+32 and R1+36. Records n and n+1 get 1 at offset 16 when the word at R1+32 is
 * zero, else 0. Then each record k below n gets 0 at offset 20 and 1 at offset 40 if k equals the
 * word at R1+36, and -4 and 0 otherwise. The loop test sits in the epilogue block, so a signed n
 * of zero or less skips the loop.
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
        /// <summary>Entry: <c>0x020731e0</c></summary>
        [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Function name must match the recompiled source check below")]
        [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Emitted signature is fixed across all recomp output.")]
        [SuppressMessage("Style", "IDE0059:Unnecessary assignment of a value", Justification = "Over time we will need less and less of this.")]
        public static void FUN_020731E0(RecompContext ctx)
        {
        NoteEntry(0x20731e0u);
            // _t is the caller's return address without the Thumb bit, checked when the epilogue
            // dispatches.
            uint _t = ctx.R14 & ~1u;
        // A pending resume jumps to the first accepted address, skipping the prologue.
        if (HasPendingResume)
        {
            if (TakePendingResume(0x20731eeu)) goto L_20731ee;
            if (TakePendingResume(0x20731f0u)) goto L_20731f0;
            if (TakePendingResume(0x207320eu)) goto L_207320e;
            if (TakePendingResume(0x207321eu)) goto L_207321e;
            if (TakePendingResume(0x207322eu)) goto L_207322e;
            if (TakePendingResume(0x2073230u)) goto L_2073230;
        }
        Sched.Cycles += FetchCycles(0x20731e0u, 5, true);
            NoteBlock(ctx, 0x20731e0u);
        if (Sched.Cycles >= Sched.NextEvent) { HandleEvents(ctx, 0x20731e0u); }
            { uint _base = ctx.R13; uint _addr = _base - 24u;
              Mem.Write32(_addr, ctx.R3);
              Mem.Write32(_addr+4u, ctx.R4);
              Mem.Write32(_addr+8u, ctx.R5);
              Mem.Write32(_addr+12u, ctx.R6);
              Mem.Write32(_addr+16u, ctx.R7);
              Mem.Write32(_addr+20u, ctx.R14);
              Sched.Cycles -= SequentialSaving(_addr, 6, true);
              ctx.R13 = _base - 24u; }
            ctx.R4 = Word(ctx.R0);
            ctx.R0 = Word((ctx.R1 + 32u));
            { uint _op1 = ctx.R0; ctx.Z = _op1 == 0U; }
            // A nonzero word at R1+32 gives R0 = 0, and zero gives R0 = 1.
            if(!ctx.Z) { Sched.Cycles += JumpCycles(0x20731ee, true); goto L_20731ee; }
            Sched.Cycles += FetchCycles(0x20731e0u, 2, true);
            ctx.R0 = 1u;
            Sched.Cycles += JumpCycles(0x20731f0u, true);
            goto L_20731f0;
        L_20731ee:;
            Sched.Cycles += FetchCycles(0x20731e0u, 1, true);
            ctx.R0 = 0u;
        L_20731f0:;
            Sched.Cycles += FetchCycles(0x20731e0u, 8, true) + FetchCycles(0x2073200u, 7, true);
            // R6 = 48*(n+1) with R7 = R2+16 reaches offset 16 of record n+1, and R3 = 48*n reaches
            // record n; for n = 2 the flag goes to R2+160 and R2+112.
            ctx.R5 = ctx.R4 + 1u;
            ctx.R7 = ctx.R2;
            ctx.R6 = ctx.R5;
            ctx.R3 = 48u;
            { uint _op1 = ctx.R3; uint _op2 = ctx.R6; uint _r = _op1 * _op2; ctx.R6 = _r; }
            ctx.R7 = ctx.R7 + 16u;
            { uint _op1 = ctx.R4; uint _op2 = ctx.R3; uint _r = _op1 * _op2; ctx.R3 = _r; }
            Mem.Write32(ctx.R7 + ctx.R6, ctx.R0);
            ctx.R3 = ctx.R2 + ctx.R3;
            Mem.Write32(ctx.R3 + 16u, ctx.R0);
            ctx.R5 = 0u;
            // R6 is the selected index from R1+36, R3 = 0 and R1 = 1 are the values written to
            // that record, and R5 counts from 0.
            ctx.R6 = Word((ctx.R1 + 36u));
            ctx.R3 = ctx.R5;
            ctx.R1 = 1u;
            Sched.Cycles += JumpCycles(0x2073230u, true);
            goto L_2073230;
        L_207320e:;
            Sched.Cycles += FetchCycles(0x2073200u, 2, true);
            NoteBlock(ctx, 0x207320eu);
            if (Sched.Cycles >= Sched.NextEvent) { HandleEvents(ctx, 0x207320eu); }
            { uint _a = ctx.R5; uint _b = ctx.R6; uint _r = _a - _b; ctx.Z = _r == 0U; }
            // Any record other than the selected one branches to the marker path.
            if(!ctx.Z) { Sched.Cycles += JumpCycles(0x207321eu, true); goto L_207321e; }
            Sched.Cycles += FetchCycles(0x2073200u, 6, true);
            ctx.R0 = 48u;
            {
                uint _op1 = ctx.R5; uint _op2 = ctx.R0; uint _r = _op1 * _op2; ctx.R0 = _r;
            }
            ctx.R0 = ctx.R2 + ctx.R0;
            Mem.Write32(ctx.R0 + 20u, ctx.R3);
            Mem.Write32(ctx.R0 + 40u, ctx.R1);
            Sched.Cycles += JumpCycles(0x207322eu, true);
            goto L_207322e;
        L_207321e:;
            Sched.Cycles += FetchCycles(0x2073200u, 1, true) + FetchCycles(0x2073220u, 7, true);
            ctx.R0 = 48u;
            {
                uint _op1 = ctx.R5; uint _op2 = ctx.R0; uint _r = _op1 * _op2; ctx.R0 = _r;
            }
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R7 = 3u;
            // ~3 is 0xFFFFFFFC, -4 as a signed word; for n = 3 and selected index 1, records 0 and
            // 2 get -4 and 0 while record 1 gets 0 and 1, and an index outside 0 to n-1 selects
            // none.
            ctx.R7 = ~ctx.R7;
            Mem.Write32(ctx.R0 + 20u, ctx.R7);
            ctx.R7 = 0u;
            Mem.Write32(ctx.R0 + 40u, ctx.R7);
        L_207322e:;
            Sched.Cycles += FetchCycles(0x2073220u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
        L_2073230:;
            uint _as, _ld_0, _ret;
            do {
            Sched.Cycles += FetchCycles(0x2073220u, 2, true);
            { uint _a = ctx.R5; uint _b = ctx.R4; uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0U; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
            // Repeats while R5 < n signed, R4 still holding n.
            if(ctx.N != ctx.V) { Sched.Cycles += JumpCycles(0x207320eu, true); goto L_207320e; }
            Sched.Cycles += 1 + FetchCycles(0x2073220u, 1, true);
            // Pops R3-R7 and the return address from the six-word frame.
            _as = ctx.R13;
            _ld_0 = _as;
            ctx.R3 = Mem.Read32(_ld_0);
            ctx.R4 = Mem.Read32(_ld_0 + 4u);
            ctx.R5 = Mem.Read32(_ld_0 + 8u);
            ctx.R6 = Mem.Read32(_ld_0 + 12u);
            ctx.R7 = Mem.Read32(_ld_0 + 16u);
            _ret = Mem.Read32(_ld_0 + 20u);
            Sched.Cycles -= SequentialSaving(_ld_0, 6, false);
            ctx.R13 = _as + 24u;
            Sched.Cycles += JumpCycles(_ret, (_ret & 1u) != 0);
            // The caller's own address returns directly; a label inside this function resumes
            // there, and 0x2073230 reruns the loop test.
            if((_ret & ~1u) == _t) { goto L_2073234; }
            switch(_ret & ~1u) {
                case 0x20731eeu: goto L_20731ee;
                case 0x20731f0u: goto L_20731f0;
                case 0x207320eu: goto L_207320e;
                case 0x207321eu: goto L_207321e;
                case 0x207322eu: goto L_207322e;
                case 0x2073230u: break;
                // Only 0x020731E2 to 0x02073235 throw JumpError, since lower addresses wrap in the
                // unsigned subtraction; others leave through IndirectJump and TailJump.
                default: if((_ret & ~1u) - 0x020731e2u < 84u) throw JumpError("FUN_020731E0", 0x2073234u, _ret); var _t14 = ctx.R14; IndirectJump(ctx, _ret); TailJump(ctx, _t14, _t); goto L_2073234;
            }
            } while((_ret & ~1u) == 0x2073230u);
        L_2073234:;
            // Sets the Thumb bit, CPSR bit 5, from bit 0 of ctx.R14 rather than the popped
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
