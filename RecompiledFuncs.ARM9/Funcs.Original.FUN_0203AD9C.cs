/*
 * Runs a Thumb guest function against the shared RecompContext registers and flags and guest
 * Memory, charging CPU cycles to Scheduler as it goes. It pushes R3 to R7 and the return address
 * and reserves 56 bytes of locals. It then builds a 16-byte record from its R0 argument and the
 * value FUN_020A532C returns, and passes that record through a chain of helper calls on two stack
 * areas at sp+32 and sp+44. Two results obtained from the sp+44 area are passed to FUN_020B28D8 on
 * the sp+32 area, then shifted left by 12 and stored through the pointer FUN_020B2978 returned.
 * Each call is wrapped in active-call bookkeeping and followed by a resume label, so an unwind can
 * re-enter right after any call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in R0 and returns 0 in R0. R14 must hold the caller's return address
        /// on entry, because it is both pushed to the stack and kept in funcAddr for the exit
        /// check.
        /// </summary>
        public static void FUN_0203AD9C(RecompContext ctx)
        {
            // Marks entry at this function's start address, the same value later passed to
            // NoteBlock and HandleEvents for the first block.
            Recomp.NoteEntry(33795484u);
            // Bit 0 of the incoming R14 is masked off so the exit path can compare the popped
            // return address with it whether or not the Thumb bit is set.
            uint funcAddr = ctx.R14 & ~1u;
            // Each test names the resume address of one call below. A match jumps to the label
            // after that call, so execution continues there without rerunning the prologue or the
            // stack push, and relies on the registers and stack already holding that point's
            // state.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33795494u)) goto retL0;
                if (Recomp.TakePendingResume(33795516u)) goto retL1;
                if (Recomp.TakePendingResume(33795526u)) goto retL2;
                if (Recomp.TakePendingResume(33795538u)) goto retL3;
                if (Recomp.TakePendingResume(33795546u)) goto retL4;
                if (Recomp.TakePendingResume(33795554u)) goto retL5;
                if (Recomp.TakePendingResume(33795564u)) goto retL6;
                if (Recomp.TakePendingResume(33795574u)) goto retL7;
                if (Recomp.TakePendingResume(33795586u)) goto retL8;
                if (Recomp.TakePendingResume(33795596u)) goto retL9;
                if (Recomp.TakePendingResume(33795610u)) goto retL10;
                if (Recomp.TakePendingResume(33795616u)) goto retL11;
            }
            // The entry block's fetch cost is added before the event check, so a due event sees
            // the updated count.
            Scheduler.Cycles += CPUTiming.FetchCycles(33795456u, 2, true) + CPUTiming.FetchCycles(33795488u, 3, true);
            Recomp.NoteBlock(ctx, 33795484u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33795484u);
            // Stores R3 to R7 and R14 in ascending order just below the old stack pointer, the
            // layout the exit path reads back in the same order. SequentialSaving is then
            // subtracted for the six-word transfer.
            uint _saveSp0 = ctx.R13;
            uint _pushAddr1 = _saveSp0 - 24;
            Memory.Write32(_pushAddr1, ctx.R3);
            Memory.Write32(_pushAddr1 + 4, ctx.R4);
            Memory.Write32(_pushAddr1 + 8, ctx.R5);
            Memory.Write32(_pushAddr1 + 12, ctx.R6);
            Memory.Write32(_pushAddr1 + 16, ctx.R7);
            Memory.Write32(_pushAddr1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushAddr1, 6, true);
            ctx.R13 = _saveSp0 - 24;
            // Reserves 56 bytes of locals, so the whole frame is 80 bytes. The exit path undoes it
            // by adding 56 and then 24.
            ctx.R13 = ctx.R13 - 56;
            // Adding zero copies R0 into R5 and sets N and Z from it. With a zero operand, C and V
            // always come out false, and every later add-zero copy follows the same pattern.
            uint lhsFFFFFFFF = ctx.R0;
            uint rhs2 = 0u;
            uint resultFFFFFFFF = lhsFFFFFFFF + rhs2;
            ctx.N = (int)resultFFFFFFFF < 0;
            ctx.Z = resultFFFFFFFF == 0;
            ctx.C = resultFFFFFFFF < lhsFFFFFFFF;
            ctx.V = (int)(((lhsFFFFFFFF ^ resultFFFFFFFF) & (rhs2 ^ resultFFFFFFFF))) < 0;
            ctx.R5 = resultFFFFFFFF;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // R14 gets this call's resume address plus one, keeping bit 0 set for Thumb.
            // PushActiveCall and TryResumeAt use the same address without that bit.
            ctx.R14 = 33795495u;
            Recomp.PushActiveCall(33795494u);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and cannot resume here, the method returns at once and
            // leaves the guest stack frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795494u))
                return;
            retL0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33795488u, 11, true);
            // R4 holds sp+16, the start of a 16-byte record. The words at +16 and +24 get the
            // value FUN_020A532C returned, and the words at +20 and +28 get the caller's R0 that
            // was saved in R5.
            ctx.R4 = ctx.R13 + 16;
            Memory.Write32(ctx.R13 + 28, ctx.R5);
            Memory.Write32(ctx.R13 + 20, ctx.R5);
            ctx.R5 = ctx.R13;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            // FUN_02032F88 gets R0 = sp, R1 = the record and R2 = 0. The two words at sp are
            // loaded as the next call's R1 and R2.
            ctx.R0 = ctx.R5;
            uint lhs17B948AE = ctx.R4;
            uint rhs18 = 0u;
            uint result17B948AE = lhs17B948AE + rhs18;
            ctx.C = result17B948AE < lhs17B948AE;
            ctx.V = (int)(((lhs17B948AE ^ result17B948AE) & (rhs18 ^ result17B948AE))) < 0;
            ctx.R1 = result17B948AE;
            uint lhsC31A2D8A = 0u;
            ctx.N = (int)lhsC31A2D8A < 0;
            ctx.Z = lhsC31A2D8A == 0;
            ctx.R2 = lhsC31A2D8A;
            Scheduler.Cycles += CPUTiming.JumpCycles(33763208u, true);
            ctx.R14 = 33795517u;
            Recomp.PushActiveCall(33795516u);
            FUN_02032F88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795516u))
                return;
            retL1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33795488u, 2, true) + CPUTiming.FetchCycles(33795520u, 3, true);
            // R7 = sp+32 stays fixed for the rest of the method as the first stack area. The words
            // at sp become R1 and R2 for FUN_020B25C4 on that area.
            ctx.R7 = ctx.R13 + 32;
            uint _2 = ctx.R5;
            uint _3 = _2;
            ctx.R1 = Memory.Read32(_3);
            ctx.R2 = Memory.Read32(_3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_3, 2, false);
            ctx.R5 = _2 + 8;
            uint lhs65C8028C = ctx.R7;
            uint rhs66 = 0u;
            uint result65C8028C = lhs65C8028C + rhs66;
            ctx.N = (int)result65C8028C < 0;
            ctx.Z = result65C8028C == 0;
            ctx.C = result65C8028C < lhs65C8028C;
            ctx.V = (int)(((lhs65C8028C ^ result65C8028C) & (rhs66 ^ result65C8028C))) < 0;
            ctx.R0 = result65C8028C;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284996u, true);
            ctx.R14 = 33795527u;
            Recomp.PushActiveCall(33795526u);
            FUN_020B25C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795526u))
                return;
            retL2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33795520u, 6, true);
            // Repeats the FUN_02032F88 call with R0 = sp+8 and R2 = 1. The two words at sp+8 then
            // go, with R0 = sp+44, to FUN_020B25C4.
            ctx.R5 = ctx.R13 + 8;
            ctx.R0 = ctx.R5;
            uint lhsFF37984F = ctx.R4;
            uint rhs80 = 0u;
            uint resultFF37984F = lhsFF37984F + rhs80;
            ctx.C = resultFF37984F < lhsFF37984F;
            ctx.V = (int)(((lhsFF37984F ^ resultFF37984F) & (rhs80 ^ resultFF37984F))) < 0;
            ctx.R1 = resultFF37984F;
            uint lhs5832FF2F = 1u;
            ctx.N = (int)lhs5832FF2F < 0;
            ctx.Z = lhs5832FF2F == 0;
            ctx.R2 = lhs5832FF2F;
            Scheduler.Cycles += CPUTiming.JumpCycles(33763208u, true);
            ctx.R14 = 33795539u;
            Recomp.PushActiveCall(33795538u);
            FUN_02032F88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795538u))
                return;
            retL3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33795520u, 4, true);
            ctx.R0 = ctx.R13 + 44;
            uint _5 = ctx.R5;
            uint _6 = _5;
            ctx.R1 = Memory.Read32(_6);
            ctx.R2 = Memory.Read32(_6 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_6, 2, false);
            ctx.R5 = _5 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284996u, true);
            ctx.R14 = 33795547u;
            Recomp.PushActiveCall(33795546u);
            FUN_020B25C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795546u))
                return;
            retL4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33795520u, 3, true) + CPUTiming.FetchCycles(33795552u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33795624u);
            // R0 is the sp+32 area. The value FUN_020B2978 returns is copied into R5 and later
            // used as the base pointer for two stores.
            ctx.R1 = 34587484u;
            uint lhsDE3A0106 = ctx.R7;
            uint rhsDF = 0u;
            uint resultDE3A0106 = lhsDE3A0106 + rhsDF;
            ctx.N = (int)resultDE3A0106 < 0;
            ctx.Z = resultDE3A0106 == 0;
            ctx.C = resultDE3A0106 < lhsDE3A0106;
            ctx.V = (int)(((lhsDE3A0106 ^ resultDE3A0106) & (rhsDF ^ resultDE3A0106))) < 0;
            ctx.R0 = resultDE3A0106;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285944u, true);
            ctx.R14 = 33795555u;
            Recomp.PushActiveCall(33795554u);
            FUN_020B2978(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795554u))
                return;
            retL5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33795552u, 5, true);
            uint lhsA871A74C = ctx.R0;
            uint rhs90 = 0u;
            uint resultA871A74C = lhsA871A74C + rhs90;
            ctx.N = (int)resultA871A74C < 0;
            ctx.Z = resultA871A74C == 0;
            ctx.C = resultA871A74C < lhsA871A74C;
            ctx.V = (int)(((lhsA871A74C ^ resultA871A74C) & (rhs90 ^ resultA871A74C))) < 0;
            ctx.R5 = resultA871A74C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33795628u);
            // FUN_020B2B70 runs twice on the sp+44 area, with R1 constants that differ by 2. The
            // results are kept in R4 and then in R6.
            ctx.R1 = 34585304u;
            ctx.R0 = ctx.R13 + 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286448u, true);
            ctx.R14 = 33795565u;
            Recomp.PushActiveCall(33795564u);
            FUN_020B2B70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795564u))
                return;
            retL6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33795552u, 5, true);
            uint lhs51DF87A8 = ctx.R0;
            uint rhs9A = 0u;
            uint result51DF87A8 = lhs51DF87A8 + rhs9A;
            ctx.N = (int)result51DF87A8 < 0;
            ctx.Z = result51DF87A8 == 0;
            ctx.C = result51DF87A8 < lhs51DF87A8;
            ctx.V = (int)(((lhs51DF87A8 ^ result51DF87A8) & (rhs9A ^ result51DF87A8))) < 0;
            ctx.R4 = result51DF87A8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33795632u);
            ctx.R1 = 34585306u;
            ctx.R0 = ctx.R13 + 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286448u, true);
            ctx.R14 = 33795575u;
            Recomp.PushActiveCall(33795574u);
            FUN_020B2B70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795574u))
                return;
            retL7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33795552u, 5, true) + CPUTiming.FetchCycles(33795584u, 1, true);
            ctx.R6 = ctx.R0;
            // Each result goes to FUN_020B28D8 on the sp+32 area with the same R1 constant that
            // produced it: R4 with the first constant and R6 with the second.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33795628u);
            ctx.R1 = 34585304u;
            ctx.R0 = ctx.R7;
            uint lhsFD8D76CD = ctx.R4;
            uint rhsB0 = 0u;
            uint resultFD8D76CD = lhsFD8D76CD + rhsB0;
            ctx.N = (int)resultFD8D76CD < 0;
            ctx.Z = resultFD8D76CD == 0;
            ctx.C = resultFD8D76CD < lhsFD8D76CD;
            ctx.V = (int)(((lhsFD8D76CD ^ resultFD8D76CD) & (rhsB0 ^ resultFD8D76CD))) < 0;
            ctx.R2 = resultFD8D76CD;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
            ctx.R14 = 33795587u;
            Recomp.PushActiveCall(33795586u);
            FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795586u))
                return;
            retL8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33795584u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33795632u);
            ctx.R1 = 34585306u;
            ctx.R0 = ctx.R7;
            uint lhsC48B5C12 = ctx.R6;
            uint rhsB8 = 0u;
            uint resultC48B5C12 = lhsC48B5C12 + rhsB8;
            ctx.N = (int)resultC48B5C12 < 0;
            ctx.Z = resultC48B5C12 == 0;
            ctx.C = resultC48B5C12 < lhsC48B5C12;
            ctx.V = (int)(((lhsC48B5C12 ^ resultC48B5C12) & (rhsB8 ^ resultC48B5C12))) < 0;
            ctx.R2 = resultC48B5C12;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
            ctx.R14 = 33795597u;
            Recomp.PushActiveCall(33795596u);
            FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795596u))
                return;
            retL9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33795584u, 7, true);
            // A shift by 12 multiplies by 4096, so 3 becomes 12288. The first result goes to R5+56
            // and the second to R5+64. Only the second shift sets flags: C is bit 20 of R6, the
            // last bit shifted out, and N and Z come from the result.
            ctx.R0 = ctx.R4 << 12;
            Memory.Write32(ctx.R5 + 56, ctx.R0);
            uint lhsC = ctx.R6 << 12;
            ctx.N = (int)lhsC < 0;
            ctx.Z = lhsC == 0;
            ctx.C = (ctx.R6 & 1048576u) != 0;
            ctx.R0 = lhsC;
            Memory.Write32(ctx.R5 + 64, ctx.R0);
            // FUN_020B2560 is called on sp+44 and then on sp+32, the reverse of the order in which
            // the two areas were set up.
            ctx.R0 = ctx.R13 + 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33795611u;
            Recomp.PushActiveCall(33795610u);
            FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795610u))
                return;
            retL10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33795584u, 3, true);
            uint lhsCDC33CD6 = ctx.R7;
            uint rhsC1 = 0u;
            uint resultCDC33CD6 = lhsCDC33CD6 + rhsC1;
            ctx.N = (int)resultCDC33CD6 < 0;
            ctx.Z = resultCDC33CD6 == 0;
            ctx.C = resultCDC33CD6 < lhsCDC33CD6;
            ctx.V = (int)(((lhsCDC33CD6 ^ resultCDC33CD6) & (rhsC1 ^ resultCDC33CD6))) < 0;
            ctx.R0 = resultCDC33CD6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33795617u;
            Recomp.PushActiveCall(33795616u);
            FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795616u))
                return;
            retL11:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33795616u, 3, true);
            // R0 = 0 is the return value. The 56 local bytes are then released, and the six saved
            // words are read back, the last one as the return address.
            uint rhsD4 = 0u;
            ctx.N = (int)rhsD4 < 0;
            ctx.Z = rhsD4 == 0;
            ctx.R0 = rhsD4;
            ctx.R13 = ctx.R13 + 56;
            uint _8 = ctx.R13;
            uint _9 = _8;
            ctx.R3 = Memory.Read32(_9);
            ctx.R4 = Memory.Read32(_9 + 4);
            ctx.R5 = Memory.Read32(_9 + 8);
            ctx.R6 = Memory.Read32(_9 + 12);
            ctx.R7 = Memory.Read32(_9 + 16);
            uint nextAddr = Memory.Read32(_9 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_9, 6, false);
            ctx.R13 = _8 + 24;
            // The jump cost depends on the popped target and on its Thumb bit.
            Scheduler.Cycles += CPUTiming.JumpCycles(nextAddr, (nextAddr & 1) != 0);
            // A normal return is when the popped address equals the entry R14. Otherwise the
            // popped value is taken as an indirect jump target, and TailJump is run with the R14
            // held at that point.
            if ((nextAddr & ~1u) != funcAddr)
            {
                // Unsigned subtraction turns this into one range test. Targets from the lower
                // bound up to 149 bytes above it throw, while any lower target wraps to a huge
                // value and passes. For example, a target 4 bytes past the bound gives 4 < 150 and
                // throws.
                if ((nextAddr & ~1u) - 0x0203AD9Eu < 150u) throw Recomp.JumpError("FUN_0203AD9C", 0x0203AE24u, nextAddr);
                uint _savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, nextAddr);
                Recomp.TailJump(ctx, _savedLR, funcAddr);
            }
            // Like a BX return, bit 0 of the popped return address selects Thumb state by setting
            // or clearing CPSR bit 5 (0x20).
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((nextAddr & 1) << 5), 0xFF);
            return;

        }
    }
}
