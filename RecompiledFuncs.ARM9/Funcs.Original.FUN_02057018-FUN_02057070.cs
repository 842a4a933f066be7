/*
 * Six small ARM9 routines, each run against an emulated CPU context. Each one saves R4 and the
 * link register on the emulated stack and keeps its R0 argument in R4. It then calls FUN_0202E040
 * with that argument plus 4; the first two routines also call FUN_0205799C with the argument
 * itself. Each returns the argument in R0. All of them share Scheduler.Cycles for timing, Memory
 * for the stack, and the active-call and pending-resume state used to re-enter a routine just
 * after one of its calls.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry address is 33910808, the decimal form of the hex in the method name; the two
        /// resume points, 33910818 and 33910824, sit just after its two calls.
        /// </summary>
        public static void FUN_02057018(RecompContext ctx)
        {
            NoteEntry(33910808u);
            // Bit 0 is cleared so that lr can later be compared with the popped return word
            // whatever its Thumb marker bit holds.
            uint lr = ctx.R14 & ~1u;
            // A resume jumps straight to a label and skips the prologue, the push and any earlier
            // call, so the stack frame pushed on the first run must still be in place.
            if (HasPendingResume)
            {
                if (TakePendingResume(33910818u)) { goto _L0; }
                if (TakePendingResume(33910824u)) { goto _L1; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33910784u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(33910816u, 1, true);
            NoteBlock(ctx, 33910808u);
            // Pending events are handled before the push, so a handler sees the stack pointer
            // exactly as the caller left it.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33910808u); }
            uint spBefore = ctx.R13;
            uint pushAddress = spBefore - 8u;
            // R4 goes at sp-8 and R14 at sp-4, the same two slots the epilogue pops in that order;
            // R13 is lowered only after both writes.
            Memory.Write32(pushAddress, ctx.R4);
            Memory.Write32(pushAddress + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
            ctx.R13 = spBefore - 8u;
            // The argument is parked in R4 so it is still at hand for the second call and becomes
            // the return value.
            ctx.R4 = ctx.R0;
            uint baseValue = ctx.R4;
            uint offset = 4u;
            uint result = baseValue + offset;
            // Flags follow an add of 4. For example, R4 = 0xFFFFFFFC gives result 0, so Z and C
            // are set and N is clear; V is clear because (base ^ result) & (4 ^ result) is 4, not
            // negative.
            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < baseValue; ctx.V = (int)(((baseValue ^ result) & (offset ^ result))) < 0;
            ctx.R0 = result;
            // 33742912 is FUN_0202E040's address in decimal, so the jump is charged at the
            // callee's entry.
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            // The return address is the resume point 33910818 with bit 0 set to mark a Thumb
            // return; PushActiveCall and TryResumeAt use the same address without that bit.
            ctx.R14 = 33910819u;
            PushActiveCall(33910818u);
            FUN_0202E040(ctx);
            PopActiveCall();
            // If unwinding is under way and TryResumeAt does not accept 33910818, the routine
            // returns at once and leaves its two-word frame unpopped on the emulated stack.
            if (IsUnwinding && !TryResumeAt(33910818u)) { return; }
            _L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33910816u, 3, true);
            uint movSource = ctx.R4;
            uint movZero = 0u;
            uint movResult = movSource + movZero;
            // Adding zero makes N and Z follow R4. C and V always end cleared, because the sum
            // cannot fall below its source and (source ^ result) is zero.
            ctx.N = (int)movResult < 0; ctx.Z = movResult == 0; ctx.C = movResult < movSource; ctx.V = (int)(((movSource ^ movResult) & (movZero ^ movResult))) < 0;
            ctx.R0 = movResult;
            // 33913244 is FUN_0205799C's address in decimal.
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
            ctx.R14 = 33910825u;
            PushActiveCall(33910824u);
            FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33910824u)) { return; }
            _L1:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910816u, 2, true);
            uint retSource = ctx.R4;
            uint retZero = 0u;
            uint retResult = retSource + retZero;
            ctx.N = (int)retResult < 0; ctx.Z = retResult == 0; ctx.C = retResult < retSource; ctx.V = (int)(((retSource ^ retResult) & (retZero ^ retResult))) < 0;
            // R0 gets the saved argument, so the routine hands back exactly what it received in
            // R0. The flags are taken from that value, with C and V cleared.
            ctx.R0 = retResult;
            uint spAfter = ctx.R13;
            uint popAddress = spAfter;
            // Reading the two slots written by the prologue restores the caller's R4 and, once R13
            // is raised, the stack pointer it had on entry.
            ctx.R4 = Memory.Read32(popAddress);
            uint returnTarget = Memory.Read32(popAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = spAfter + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
            // In the usual case the popped word matches the caller's link register, and the plain
            // C# return carries control back.
            if ((returnTarget & ~1u) != lr) {
                // This is an unsigned range test: target minus 33910810 is below 18 only for
                // targets 33910810 through 33910827, inside this routine. For example, 33910820
                // gives 10 and throws, while 33910800 wraps to a huge value and passes.
                if ((returnTarget & ~1u) - 33910810u < 18u) {
                    throw JumpError("FUN_02057018", 33910826u, returnTarget);
                }
                // TailJump receives the R14 read before IndirectJump runs, together with the entry
                // lr, so any change IndirectJump makes to R14 is not what it sees.
                uint linkRegister = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, linkRegister, lr);
            }
            // Bit 5 of the CPSR is the Thumb (T) bit. It is replaced with bit 0 of the return
            // address, and the 255 mask argument is passed unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((returnTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Same steps as FUN_02057018 with its own addresses: entry 33910828 and resume points
        /// 33910838 and 33910844. It makes a single fetch charge of 5 at 33910816 instead of two
        /// separate charges.
        /// </summary>
        public static void FUN_0205702C(RecompContext ctx)
        {
            NoteEntry(33910828u);
            uint lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(33910838u)) { goto _L0; }
                if (TakePendingResume(33910844u)) { goto _L1; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33910816u, 5, true);
            NoteBlock(ctx, 33910828u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33910828u); }
            uint spBefore = ctx.R13;
            uint pushAddress = spBefore - 8u;
            Memory.Write32(pushAddress, ctx.R4);
            Memory.Write32(pushAddress + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
            ctx.R13 = spBefore - 8u;
            ctx.R4 = ctx.R0;
            uint baseValue = ctx.R4;
            uint offset = 4u;
            uint result = baseValue + offset;
            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < baseValue; ctx.V = (int)(((baseValue ^ result) & (offset ^ result))) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            // 33910839 is the resume point 33910838 with the Thumb bit set.
            ctx.R14 = 33910839u;
            PushActiveCall(33910838u);
            FUN_0202E040(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33910838u)) { return; }
            _L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33910816u, 3, true);
            uint movSource = ctx.R4;
            uint movZero = 0u;
            uint movResult = movSource + movZero;
            ctx.N = (int)movResult < 0; ctx.Z = movResult == 0; ctx.C = movResult < movSource; ctx.V = (int)(((movSource ^ movResult) & (movZero ^ movResult))) < 0;
            ctx.R0 = movResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
            ctx.R14 = 33910845u;
            PushActiveCall(33910844u);
            FUN_0205799C(ctx);
            PopActiveCall();
            // Returning here leaves R4, R13 and the frame as they stood after FUN_0205799C, ready
            // for a later resume at _L1.
            if (IsUnwinding && !TryResumeAt(33910844u)) { return; }
            _L1:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910816u, 2, true);
            uint retSource = ctx.R4;
            uint retZero = 0u;
            uint retResult = retSource + retZero;
            ctx.N = (int)retResult < 0; ctx.Z = retResult == 0; ctx.C = retResult < retSource; ctx.V = (int)(((retSource ^ retResult) & (retZero ^ retResult))) < 0;
            ctx.R0 = retResult;
            uint spAfter = ctx.R13;
            uint popAddress = spAfter;
            ctx.R4 = Memory.Read32(popAddress);
            uint returnTarget = Memory.Read32(popAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = spAfter + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
            if ((returnTarget & ~1u) != lr) {
                // Targets 33910830 through 33910847 throw, since the unsigned difference is below
                // 18 only in that window.
                if ((returnTarget & ~1u) - 33910830u < 18u) {
                    throw JumpError("FUN_0205702C", 33910846u, returnTarget);
                }
                uint linkRegister = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, linkRegister, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((returnTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// This routine makes only one call, FUN_0202E040 with the argument plus 4, then returns
        /// the argument; 33910858 is its only resume point.
        /// </summary>
        public static void FUN_02057040(RecompContext ctx)
        {
            NoteEntry(33910848u);
            uint lr = ctx.R14 & ~1u;
            // With && the pending-resume lookup runs only when a resume is pending, and with one
            // call there is only one label to reach.
            if (HasPendingResume && TakePendingResume(33910858u)) { goto _L0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33910848u, 5, true);
            NoteBlock(ctx, 33910848u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33910848u); }
            uint spBefore = ctx.R13;
            uint pushAddress = spBefore - 8u;
            Memory.Write32(pushAddress, ctx.R4);
            Memory.Write32(pushAddress + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
            ctx.R13 = spBefore - 8u;
            ctx.R4 = ctx.R0;
            uint baseValue = ctx.R4;
            uint offset = 4u;
            uint result = baseValue + offset;
            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < baseValue; ctx.V = (int)(((baseValue ^ result) & (offset ^ result))) < 0;
            ctx.R0 = result;
            // The callee address is the same as in the two earlier routines, so all six charge the
            // same jump cost for this call.
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33910859u;
            PushActiveCall(33910858u);
            FUN_0202E040(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33910858u)) { return; }
            _L0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910848u, 2, true);
            uint retSource = ctx.R4;
            uint retZero = 0u;
            uint retResult = retSource + retZero;
            ctx.N = (int)retResult < 0; ctx.Z = retResult == 0; ctx.C = retResult < retSource; ctx.V = (int)(((retSource ^ retResult) & (retZero ^ retResult))) < 0;
            ctx.R0 = retResult;
            uint spAfter = ctx.R13;
            uint popAddress = spAfter;
            ctx.R4 = Memory.Read32(popAddress);
            uint returnTarget = Memory.Read32(popAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = spAfter + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
            if ((returnTarget & ~1u) != lr) {
                // The window is 12 wide, 33910850 through 33910861, for a body with one call
                // fewer.
                if ((returnTarget & ~1u) - 33910850u < 12u) {
                    throw JumpError("FUN_02057040", 33910860u, returnTarget);
                }
                uint linkRegister = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, linkRegister, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((returnTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Same as FUN_02057040 except for entry 33910864 and resume 33910874. Its first fetch is
        /// charged at 33910848, the address FUN_02057040 also uses.
        /// </summary>
        public static void FUN_02057050(RecompContext ctx)
        {
            NoteEntry(33910864u);
            uint lr = ctx.R14 & ~1u;
            if (HasPendingResume && TakePendingResume(33910874u)) { goto _L0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33910848u, 5, true);
            NoteBlock(ctx, 33910864u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33910864u); }
            uint spBefore = ctx.R13;
            uint pushAddress = spBefore - 8u;
            Memory.Write32(pushAddress, ctx.R4);
            Memory.Write32(pushAddress + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
            ctx.R13 = spBefore - 8u;
            ctx.R4 = ctx.R0;
            uint baseValue = ctx.R4;
            uint offset = 4u;
            uint result = baseValue + offset;
            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < baseValue; ctx.V = (int)(((baseValue ^ result) & (offset ^ result))) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33910875u;
            PushActiveCall(33910874u);
            FUN_0202E040(ctx);
            PopActiveCall();
            // After a refused resume, nothing below runs, so R0 is not set to the argument on that
            // path.
            if (IsUnwinding && !TryResumeAt(33910874u)) { return; }
            _L0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910848u, 2, true);
            uint retSource = ctx.R4;
            uint retZero = 0u;
            uint retResult = retSource + retZero;
            ctx.N = (int)retResult < 0; ctx.Z = retResult == 0; ctx.C = retResult < retSource; ctx.V = (int)(((retSource ^ retResult) & (retZero ^ retResult))) < 0;
            ctx.R0 = retResult;
            uint spAfter = ctx.R13;
            uint popAddress = spAfter;
            ctx.R4 = Memory.Read32(popAddress);
            uint returnTarget = Memory.Read32(popAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = spAfter + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
            if ((returnTarget & ~1u) != lr) {
                // Targets 33910866 through 33910877 throw.
                if ((returnTarget & ~1u) - 33910866u < 12u) {
                    throw JumpError("FUN_02057050", 33910876u, returnTarget);
                }
                uint linkRegister = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, linkRegister, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((returnTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Entry 33910880 with a single resume point at 33910890. Fetch charges here start from its
        /// own entry address.
        /// </summary>
        public static void FUN_02057060(RecompContext ctx)
        {
            NoteEntry(33910880u);
            uint lr = ctx.R14 & ~1u;
            if (HasPendingResume && TakePendingResume(33910890u)) { goto _L0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33910880u, 5, true);
            NoteBlock(ctx, 33910880u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33910880u); }
            uint spBefore = ctx.R13;
            uint pushAddress = spBefore - 8u;
            Memory.Write32(pushAddress, ctx.R4);
            Memory.Write32(pushAddress + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
            ctx.R13 = spBefore - 8u;
            ctx.R4 = ctx.R0;
            uint baseValue = ctx.R4;
            uint offset = 4u;
            uint result = baseValue + offset;
            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < baseValue; ctx.V = (int)(((baseValue ^ result) & (offset ^ result))) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33910891u;
            PushActiveCall(33910890u);
            FUN_0202E040(ctx);
            PopActiveCall();
            // A matching resume continues at _L0 with R4 expected to still hold the argument saved
            // before the call.
            if (IsUnwinding && !TryResumeAt(33910890u)) { return; }
            _L0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910880u, 2, true);
            uint retSource = ctx.R4;
            uint retZero = 0u;
            uint retResult = retSource + retZero;
            ctx.N = (int)retResult < 0; ctx.Z = retResult == 0; ctx.C = retResult < retSource; ctx.V = (int)(((retSource ^ retResult) & (retZero ^ retResult))) < 0;
            ctx.R0 = retResult;
            uint spAfter = ctx.R13;
            uint popAddress = spAfter;
            ctx.R4 = Memory.Read32(popAddress);
            uint returnTarget = Memory.Read32(popAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = spAfter + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
            if ((returnTarget & ~1u) != lr) {
                // Targets 33910882 through 33910893 throw.
                if ((returnTarget & ~1u) - 33910882u < 12u) {
                    throw JumpError("FUN_02057060", 33910892u, returnTarget);
                }
                uint linkRegister = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, linkRegister, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((returnTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// Entry 33910896 with resume point 33910906. Its fetches are charged at 33910880, shared
        /// with FUN_02057060.
        /// </summary>
        public static void FUN_02057070(RecompContext ctx)
        {
            NoteEntry(33910896u);
            uint lr = ctx.R14 & ~1u;
            if (HasPendingResume && TakePendingResume(33910906u)) { goto _L0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33910880u, 5, true);
            NoteBlock(ctx, 33910896u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33910896u); }
            uint spBefore = ctx.R13;
            uint pushAddress = spBefore - 8u;
            Memory.Write32(pushAddress, ctx.R4);
            Memory.Write32(pushAddress + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
            ctx.R13 = spBefore - 8u;
            ctx.R4 = ctx.R0;
            uint baseValue = ctx.R4;
            uint offset = 4u;
            uint result = baseValue + offset;
            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < baseValue; ctx.V = (int)(((baseValue ^ result) & (offset ^ result))) < 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33910907u;
            PushActiveCall(33910906u);
            FUN_0202E040(ctx);
            PopActiveCall();
            // As in the other routines, an unaccepted unwind returns before the epilogue, so R13
            // stays 8 below its entry value.
            if (IsUnwinding && !TryResumeAt(33910906u)) { return; }
            _L0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910880u, 2, true);
            uint retSource = ctx.R4;
            uint retZero = 0u;
            uint retResult = retSource + retZero;
            ctx.N = (int)retResult < 0; ctx.Z = retResult == 0; ctx.C = retResult < retSource; ctx.V = (int)(((retSource ^ retResult) & (retZero ^ retResult))) < 0;
            ctx.R0 = retResult;
            uint spAfter = ctx.R13;
            uint popAddress = spAfter;
            ctx.R4 = Memory.Read32(popAddress);
            uint returnTarget = Memory.Read32(popAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = spAfter + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
            if ((returnTarget & ~1u) != lr) {
                // Targets 33910898 through 33910909 throw.
                if ((returnTarget & ~1u) - 33910898u < 12u) {
                    throw JumpError("FUN_02057070", 33910908u, returnTarget);
                }
                uint linkRegister = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, linkRegister, lr);
            }
            // As in the other five routines, only the T bit of the CPSR changes, and it is set
            // from bit 0 of the popped return word.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((returnTarget & 1u) << 5), 255);
        }
    }

}
