/*
 * Emulates an ARM9 routine that takes an object address in R0 and writes a fixed word to offset 0.
 * For each of the fields at offsets 12 and 16 that is nonzero, it calls FUN_02026CE8 with its
 * value and then stores 0 back. It returns the object address in R0 without any further call. The
 * epilogue is a loop, because a popped return address can point back into this routine's own
 * blocks.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202AD64(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202AD64);
            uint linkTarget = ctx.R14 & ~1u;
            // The keys are the return addresses of the two FUN_02026CE8 calls (0x0202AD76,
            // 0x0202AD84) plus the field 16 check and the epilogue (0x0202AD7A, 0x0202AD88); the
            // first key accepted picks the label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202AD76)) goto L19;
                if (Recomp.TakePendingResume(0x0202AD7A)) goto L55;
                if (Recomp.TakePendingResume(0x0202AD84)) goto L80;
                if (Recomp.TakePendingResume(0x0202AD88)) goto L94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD60, 7, true);

            Recomp.NoteBlock(ctx, 0x0202AD64);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202AD64);
            uint _base1 = ctx.R13;
            uint _addr2 = _base1 - 8;
            Memory.Write32(_addr2, ctx.R4);
            Memory.Write32(_addr2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 2, true);
            ctx.R13 = _base1 - 8;
            ctx.R4 = ctx.R0;
            // The cost of obtaining the fixed word is charged as a word read at 0x0202AD8C.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202AD8C);
            ctx.R0 = 34581900u;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Word(ctx.R4 + 12);
            uint _lhs3 = ctx.R0;
            uint _rhs4 = 0u;
            uint _diff5 = _lhs3 - _rhs4;
            ctx.N = (int)_diff5 < 0;
            ctx.Z = _diff5 == 0;
            ctx.C = _lhs3 >= _rhs4;
            ctx.V = (int)((_lhs3 ^ _rhs4) & (_lhs3 ^ _diff5)) < 0;
            // When field 12 is 0, its call and store are skipped and control goes to the field 16
            // check.
            if (ctx.Z)
            {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AD7A, true);
            goto L55;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x0202AD77;
            Recomp.PushActiveCall(0x0202AD76);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AD76)) return;

            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD60, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 12, ctx.R0);

            L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD60, 3, true);
            ctx.R0 = Word(ctx.R4 + 16);
            uint _lhs7 = ctx.R0;
            uint _rhs8 = 0u;
            uint _diff9 = _lhs7 - _rhs8;
            ctx.N = (int)_diff9 < 0;
            ctx.Z = _diff9 == 0;
            ctx.C = _lhs7 >= _rhs8;
            ctx.V = (int)((_lhs7 ^ _rhs8) & (_lhs7 ^ _diff9)) < 0;
            // When field 16 is 0, control goes straight to the epilogue.
            if (ctx.Z)
            {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AD88, true);
            goto L94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD80, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x0202AD85;
            Recomp.PushActiveCall(0x0202AD84);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AD84)) return;

            L80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD80, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 16, ctx.R0);

            L94:
            uint _pcLoad18;
            uint _branchTargetTmp19;
            // Each pass restores R4 and the return address from the stack and raises R13 by 8. A
            // target of 0x0202AD88 repeats the pass, which pops the next two words.
            do
            {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202AD80, 2, true);
            uint _op13 = ctx.R4;
            uint _op14 = 0u;
            uint _sum15 = _op13 + _op14;
            ctx.N = (int)_sum15 < 0;
            ctx.Z = _sum15 == 0;
            ctx.C = _sum15 < _op13;
            ctx.V = (int)((_op13 ^ _sum15) & (_op14 ^ _sum15)) < 0;
            // On the first pass R0 gets the object address; on a repeated pass R4 has already been
            // reloaded from the stack, so R0 gets that popped value instead.
            ctx.R0 = _sum15;
            uint _base16 = ctx.R13;
            uint _addr17 = _base16;
            ctx.R4 = Memory.Read32(_addr17);
            _pcLoad18 = Memory.Read32(_addr17 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr17, 2, false);
            ctx.R13 = _base16 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pcLoad18, (_pcLoad18 & 1u) != 0);
            // On a normal return the popped address matches the caller's link, and only the Thumb
            // bit is left to set.
            if ((_pcLoad18 & ~1u) == linkTarget) goto L104;
            _branchTargetTmp19 = _pcLoad18 & ~1u;
            // 0x0202AD7A is the field 16 check, so control re-enters L55 with the current R4.
            if (_branchTargetTmp19 == 0x0202AD7Au)
                goto L55;
            } while (_branchTargetTmp19 == 0x0202AD88u);
            // Here 0x0202AD7A and 0x0202AD88 were already handled, and any other address in
            // 0x0202AD66..0x0202AD8F throws. For example, 0x0202AD77 masks to 0x0202AD76 and gives
            // 16, which is below 42.
            if ((_pcLoad18 & ~1u) - 0x0202AD66u < 42)
                throw Recomp.JumpError("FUN_0202AD64", 0x0202AD8Au, _pcLoad18);
            uint _tailLink = ctx.R14;
            Recomp.IndirectJump(ctx, _pcLoad18);
            Recomp.TailJump(ctx, _tailLink, linkTarget);
            // The tail-jump path falls through to here too, so the Thumb bit is set from the
            // popped address on both paths.
            L104:
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((_pcLoad18 & 1u) << 5)), 0xFF);
        }
    }
}
