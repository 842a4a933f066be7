/*
 * Emulates an ARM9 routine that takes an object address in R0 and writes a fixed word to offset 0.
 * For each of the fields at offsets 12 and 16 that is nonzero, it calls FUN_02026CE8 with that
 * value in R0 and then stores 0 back; a field that is already 0 gets no call and no store. It then
 * calls FUN_0205799C with the object address and returns that address in R0. R4 holds the object
 * throughout, and the caller's R4 is saved at entry and restored at exit. Resume labels sit after
 * each call and at each branch target.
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
        public static void FUN_0202AD30(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202AD30);
            uint linkTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // The keys are the return addresses of the three calls plus the branch targets
                // 0x0202AD46 (field 16 check) and 0x0202AD54 (the FUN_0205799C call); the first
                // key accepted picks the label.
                if (Recomp.TakePendingResume(0x0202AD42)) goto L19;
                if (Recomp.TakePendingResume(0x0202AD46)) goto L55;
                if (Recomp.TakePendingResume(0x0202AD50)) goto L80;
                if (Recomp.TakePendingResume(0x0202AD54)) goto L94;
                if (Recomp.TakePendingResume(0x0202AD5A)) goto L134;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD20, 7, true);

            Recomp.NoteBlock(ctx, 0x0202AD30);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202AD30);
            uint _base1 = ctx.R13;
            uint _addr2 = _base1 - 8;
            Memory.Write32(_addr2, ctx.R4);
            Memory.Write32(_addr2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 2, true);
            ctx.R13 = _base1 - 8;
            ctx.R4 = ctx.R0;
            // The cost of obtaining the fixed word is charged as a word read at 0x0202AD60.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202AD60);
            ctx.R0 = 34581900u;
            // Offset 0 is overwritten before either field is examined.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Word(ctx.R4 + 12);
            uint _lhs3 = ctx.R0;
            uint _rhs4 = 0u;
            // This compares with zero: Z picks the branch, C is always set and V always clear,
            // since subtracting 0 never borrows or overflows.
            uint _diff5 = _lhs3 - _rhs4;
            ctx.N = (int)_diff5 < 0;
            ctx.Z = _diff5 == 0;
            ctx.C = _lhs3 >= _rhs4;
            ctx.V = (int)((_lhs3 ^ _rhs4) & (_lhs3 ^ _diff5)) < 0;
            // When field 12 is 0, both its call and its clearing store are skipped.
            if (ctx.Z)
            {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AD46, true);
            goto L55;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD20, 1, true) + CPUTiming.FetchCycles(0x0202AD40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x0202AD43;
            Recomp.PushActiveCall(0x0202AD42);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AD42)) return;

            // This is also the resume target after FUN_02026CE8 returns, so the field is still
            // cleared on a resumed entry.
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD40, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 12, ctx.R0);

            L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD40, 3, true);
            ctx.R0 = Word(ctx.R4 + 16);
            uint _lhs7 = ctx.R0;
            uint _rhs8 = 0u;
            uint _diff9 = _lhs7 - _rhs8;
            ctx.N = (int)_diff9 < 0;
            ctx.Z = _diff9 == 0;
            ctx.C = _lhs7 >= _rhs8;
            ctx.V = (int)((_lhs7 ^ _rhs8) & (_lhs7 ^ _diff9)) < 0;
            // When field 16 is 0, control goes straight to the FUN_0205799C call.
            if (ctx.Z)
            {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AD54, true);
            goto L94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD40, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x0202AD51;
            Recomp.PushActiveCall(0x0202AD50);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AD50)) return;

            L80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD40, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 16, ctx.R0);

            L94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AD40, 3, true);
            // R0 is 0 here on both paths (either the zero field or the stored 0), so the object
            // address is moved back in as the argument.
            uint _op13 = ctx.R4;
            uint _op14 = 0u;
            uint _sum15 = _op13 + _op14;
            ctx.N = (int)_sum15 < 0;
            ctx.Z = _sum15 == 0;
            ctx.C = _sum15 < _op13;
            ctx.V = (int)((_op13 ^ _sum15) & (_op14 ^ _sum15)) < 0;
            ctx.R0 = _sum15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x0202AD5B;
            Recomp.PushActiveCall(0x0202AD5A);
            FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AD5A)) return;

            L134:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202AD40, 2, true);
            // The object address is the return value.
            uint _op17 = ctx.R4;
            uint _op18 = 0u;
            uint _sum19 = _op17 + _op18;
            ctx.N = (int)_sum19 < 0;
            ctx.Z = _sum19 == 0;
            ctx.C = _sum19 < _op17;
            ctx.V = (int)((_op17 ^ _sum19) & (_op18 ^ _sum19)) < 0;
            ctx.R0 = _sum19;
            uint _base10 = ctx.R13;
            uint _addr11 = _base10;
            ctx.R4 = Memory.Read32(_addr11);
            uint _pcLoad12 = Memory.Read32(_addr11 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr11, 2, false);
            ctx.R13 = _base10 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pcLoad12, (_pcLoad12 & 1u) != 0);
            if ((_pcLoad12 & ~1u) != linkTarget)
            {
            // A popped 0x0202AD46 or 0x0202AD54 is treated as a jump back into this routine,
            // running the field 16 check or the FUN_0205799C call with R4 as just restored from
            // the stack.
            switch (_pcLoad12 & ~1u)
            {
            case 0x0202AD46u: goto L55;
            case 0x0202AD54u: goto L94;
            }
            // Any other address in 0x0202AD32..0x0202AD63 throws. For example, 0x0202AD5B masks to
            // 0x0202AD5A and gives 40, which is below 50.
            if ((_pcLoad12 & ~1u) - 0x0202AD32u < 50)
                throw Recomp.JumpError("FUN_0202AD30", 0x0202AD5Cu, _pcLoad12);
            uint _tailLink = ctx.R14;
            Recomp.IndirectJump(ctx, _pcLoad12);
            Recomp.TailJump(ctx, _tailLink, linkTarget);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((_pcLoad12 & 1u) << 5)), 0xFF);
        }
    }
}
