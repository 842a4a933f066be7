/*
 * Emulates a group of small ARM routines on a RecompContext. Each routine works on guest registers
 * and flags, guest memory, and the shared Scheduler cycle count. Seven of the methods share one
 * shape: push R4 and R14 onto the guest stack at R13, copy the incoming R0 into R4, call
 * FUN_0202E040 with R0 plus 4, then pop R4 and the return target and return with R0 taken from R4.
 * FUN_02075814 instead swaps R0 into a fixed guest word and, when the new value is at least
 * 100000000 unsigned, calls FUN_02079684 with 40. Every method can be re-entered just past its
 * call through the Recomp pending-resume mechanism, so the code after the call runs on both the
 * normal and the resumed path.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs{
    public static partial class Original{
    /// <summary>
    /// Sends the entry R0 plus 4 to FUN_0202E040 and returns with R0 set from R4, which held the
    /// entry R0 before the call. It needs R13 to point at guest stack with 8 bytes free below it.
    /// </summary>
    public static void FUN_020757A4(RecompContext ctx) {
        Recomp.NoteEntry(34035620);
        // Captured before R14 is overwritten for the call below; the popped return target is
        // checked against this value to tell an ordinary return from any other.
        uint return_addr = ctx.R14 & ~1u;
        // When a resume targets this call's return point, TakePendingResume consumes it and the
        // prologue and call are skipped, so only the epilogue below runs.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34035630)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34035616, 5, true);
            Recomp.NoteBlock(ctx, 34035620);
            // Lets due scheduler events run once the cycle count reaches NextEvent, before this
            // block touches guest memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34035620); }
            uint ea = ctx.R13;
            // Pushes R4 at R13-8 and R14 at R13-4; the epilogue reads them back from the same two
            // slots in the same order.
            uint ea1 = ea - 8;
            Memory.Write32(ea1, ctx.R4);
            Memory.Write32(ea1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, true);
            ctx.R13 = ea - 8;
            // R0 is replaced by the argument below, so the entry value is kept in R4 for the
            // return.
            ctx.R4 = ctx.R0;
            uint d = ctx.R4;
            uint sum = d + 4;
            ctx.N = (int)(sum) < 0;
            ctx.Z = (sum) == 0;
            // C marks unsigned wraparound: d = 0xFFFFFFFE gives sum = 2, and 2 < d. V marks signed
            // overflow: d = 0x7FFFFFFE gives sum = 0x80000002, so both d^sum and 4^sum have bit 31
            // set and their AND is negative.
            ctx.C = sum < d;
            ctx.V = ((int)((d ^ sum) & (4 ^ sum)) < 0);
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            // The link value is the resume point with bit 0 set (34035630 + 1), so the return
            // lands on the resume point in Thumb state.
            ctx.R14 = 34035631;
            // PushActiveCall and PopActiveCall bracket the call with the same resume point that
            // TakePendingResume and TryResumeAt use.
            Recomp.PushActiveCall(34035630);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves an unwind in progress that does not resume here, the method
            // returns at once and skips its epilogue, passing the unwind outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34035630)) { return; }
        }
        // This line sits outside the resume check, so the epilogue's cycles are charged on both
        // the normal and the resumed path.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34035616, 2, true);
        uint d1 = ctx.R4;
        // Adding 0 copies R4 into R0 and sets flags from it. C and V always come out false,
        // because sum equals d and d^sum is zero.
        uint sum1 = d1 + 0;
        ctx.N = (int)(sum1) < 0;
        ctx.Z = (sum1) == 0;
        ctx.C = sum1 < d1;
        ctx.V = ((int)((d1 ^ sum1) & (0 ^ sum1)) < 0);
        ctx.R0 = sum1;
        uint ea2 = ctx.R13;
        uint ea3 = ea2;
        ctx.R4 = Memory.Read32(ea3);
        uint t = Memory.Read32(ea3 + 4);
        // Pops R4 and then the saved return target t from the pushed layout, and R13 moves back up
        // by 8.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea3, 2, false);
        ctx.R13 = ea2 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
        // A popped target equal to the caller's return address needs no dispatch. Any other target
        // goes to IndirectJump and then to TailJump, which gets the current R14 and return_addr.
        if ((t & ~1u) != return_addr) {
            // Unsigned subtraction lets one test cover both bounds: only targets 34035622 to
            // 34035633 throw. For example, 34035630 gives 8 and throws, while the entry value
            // 34035620 wraps to a huge number and is dispatched.
            if ((t & ~1u) - 34035622 < 12) { throw Recomp.JumpError("FUN_020757A4", 34035632, t); }
            uint ret_lr = ctx.R14;
            Recomp.IndirectJump(ctx, t);
            Recomp.TailJump(ctx, ret_lr, return_addr);
        }
        // Copies bit 0 of the return address into CPSR bit 5 (T). The other bits of the low byte
        // are kept.
        ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t & 0x00000001u) << 5, 0x000000FF);
    }

    /// <summary>
    /// Runs the same sequence as FUN_020757A4 with its own entry and resume values; only the
    /// epilogue's cycle charge differs.
    /// </summary>
    public static void FUN_020757B4(RecompContext ctx) {
        Recomp.NoteEntry(34035636);
        // As in FUN_020757A4, this must be read before R14 is replaced for the call.
        uint return_addr = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34035646)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34035616, 5, true);
            Recomp.NoteBlock(ctx, 34035636);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34035636); }
            uint ea = ctx.R13;
            uint ea1 = ea - 8;
            Memory.Write32(ea1, ctx.R4);
            Memory.Write32(ea1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, true);
            ctx.R13 = ea - 8;
            ctx.R4 = ctx.R0;
            uint d = ctx.R4;
            uint sum = d + 4;
            ctx.N = (int)(sum) < 0;
            ctx.Z = (sum) == 0;
            ctx.C = sum < d;
            ctx.V = ((int)((d ^ sum) & (4 ^ sum)) < 0);
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34035647;
            Recomp.PushActiveCall(34035646);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34035646)) { return; }
        }
        // The epilogue's fetch cost is split into two FetchCycles calls of one instruction each,
        // with different base values. FUN_020757A4 instead charges two instructions from one base.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34035616, 1, true) + CPUTiming.FetchCycles(34035648, 1, true);
        uint d1 = ctx.R4;
        uint sum1 = d1 + 0;
        ctx.N = (int)(sum1) < 0;
        ctx.Z = (sum1) == 0;
        ctx.C = sum1 < d1;
        ctx.V = ((int)((d1 ^ sum1) & (0 ^ sum1)) < 0);
        ctx.R0 = sum1;
        uint ea2 = ctx.R13;
        uint ea3 = ea2;
        ctx.R4 = Memory.Read32(ea3);
        uint t = Memory.Read32(ea3 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea3, 2, false);
        ctx.R13 = ea2 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
        if ((t & ~1u) != return_addr) {
            // The window that throws runs from 34035638 to 34035649, starting two past this
            // method's entry value 34035636.
            if ((t & ~1u) - 34035638 < 12) { throw Recomp.JumpError("FUN_020757B4", 34035648, t); }
            uint ret_lr = ctx.R14;
            Recomp.IndirectJump(ctx, t);
            Recomp.TailJump(ctx, ret_lr, return_addr);
        }
        ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t & 0x00000001u) << 5, 0x000000FF);
    }

    /// <summary>
    /// Same shape as FUN_020757A4: the resume point is the entry value plus 10, and R14 is set to
    /// that plus 1.
    /// </summary>
    public static void FUN_020757C4(RecompContext ctx) {
        Recomp.NoteEntry(34035652);
        uint return_addr = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34035662)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34035648, 5, true);
            Recomp.NoteBlock(ctx, 34035652);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34035652); }
            uint ea = ctx.R13;
            uint ea1 = ea - 8;
            Memory.Write32(ea1, ctx.R4);
            Memory.Write32(ea1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, true);
            ctx.R13 = ea - 8;
            ctx.R4 = ctx.R0;
            uint d = ctx.R4;
            // Example: an entry R0 of 0x1000 reaches FUN_0202E040 as 0x1004, while R4 still holds
            // 0x1000.
            uint sum = d + 4;
            ctx.N = (int)(sum) < 0;
            ctx.Z = (sum) == 0;
            ctx.C = sum < d;
            ctx.V = ((int)((d ^ sum) & (4 ^ sum)) < 0);
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34035663;
            Recomp.PushActiveCall(34035662);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34035662)) { return; }
        }
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34035648, 2, true);
        uint d1 = ctx.R4;
        uint sum1 = d1 + 0;
        ctx.N = (int)(sum1) < 0;
        ctx.Z = (sum1) == 0;
        ctx.C = sum1 < d1;
        ctx.V = ((int)((d1 ^ sum1) & (0 ^ sum1)) < 0);
        ctx.R0 = sum1;
        uint ea2 = ctx.R13;
        uint ea3 = ea2;
        ctx.R4 = Memory.Read32(ea3);
        uint t = Memory.Read32(ea3 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea3, 2, false);
        ctx.R13 = ea2 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
        if ((t & ~1u) != return_addr) {
            // The window that throws runs from 34035654 to 34035665, starting two past the entry
            // value 34035652.
            if ((t & ~1u) - 34035654 < 12) { throw Recomp.JumpError("FUN_020757C4", 34035664, t); }
            uint ret_lr = ctx.R14;
            Recomp.IndirectJump(ctx, t);
            Recomp.TailJump(ctx, ret_lr, return_addr);
        }
        ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t & 0x00000001u) << 5, 0x000000FF);
    }

    /// <summary>
    /// Follows FUN_020757B4, including the epilogue charge split across two fetch bases.
    /// </summary>
    public static void FUN_020757D4(RecompContext ctx) {
        Recomp.NoteEntry(34035668);
        uint return_addr = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34035678)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34035648, 5, true);
            Recomp.NoteBlock(ctx, 34035668);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34035668); }
            uint ea = ctx.R13;
            uint ea1 = ea - 8;
            Memory.Write32(ea1, ctx.R4);
            Memory.Write32(ea1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, true);
            ctx.R13 = ea - 8;
            ctx.R4 = ctx.R0;
            uint d = ctx.R4;
            uint sum = d + 4;
            ctx.N = (int)(sum) < 0;
            ctx.Z = (sum) == 0;
            ctx.C = sum < d;
            ctx.V = ((int)((d ^ sum) & (4 ^ sum)) < 0);
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34035679;
            Recomp.PushActiveCall(34035678);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34035678)) { return; }
        }
        // The two one-instruction charges use bases 34035648 and 34035680.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34035648, 1, true) + CPUTiming.FetchCycles(34035680, 1, true);
        uint d1 = ctx.R4;
        uint sum1 = d1 + 0;
        ctx.N = (int)(sum1) < 0;
        ctx.Z = (sum1) == 0;
        ctx.C = sum1 < d1;
        ctx.V = ((int)((d1 ^ sum1) & (0 ^ sum1)) < 0);
        ctx.R0 = sum1;
        uint ea2 = ctx.R13;
        uint ea3 = ea2;
        ctx.R4 = Memory.Read32(ea3);
        uint t = Memory.Read32(ea3 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea3, 2, false);
        ctx.R13 = ea2 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
        if ((t & ~1u) != return_addr) {
            // The window that throws runs from 34035670 to 34035681, starting two past the entry
            // value 34035668.
            if ((t & ~1u) - 34035670 < 12) { throw Recomp.JumpError("FUN_020757D4", 34035680, t); }
            uint ret_lr = ctx.R14;
            Recomp.IndirectJump(ctx, t);
            Recomp.TailJump(ctx, ret_lr, return_addr);
        }
        ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t & 0x00000001u) << 5, 0x000000FF);
    }

    /// <summary>
    /// Same as FUN_020757A4 apart from its entry value, resume point and fetch base.
    /// </summary>
    public static void FUN_020757E4(RecompContext ctx) {
        Recomp.NoteEntry(34035684);
        uint return_addr = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34035694)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34035680, 5, true);
            Recomp.NoteBlock(ctx, 34035684);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34035684); }
            uint ea = ctx.R13;
            uint ea1 = ea - 8;
            Memory.Write32(ea1, ctx.R4);
            Memory.Write32(ea1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, true);
            ctx.R13 = ea - 8;
            ctx.R4 = ctx.R0;
            uint d = ctx.R4;
            uint sum = d + 4;
            ctx.N = (int)(sum) < 0;
            ctx.Z = (sum) == 0;
            ctx.C = sum < d;
            ctx.V = ((int)((d ^ sum) & (4 ^ sum)) < 0);
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34035695;
            Recomp.PushActiveCall(34035694);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34035694)) { return; }
        }
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34035680, 2, true);
        uint d1 = ctx.R4;
        uint sum1 = d1 + 0;
        ctx.N = (int)(sum1) < 0;
        ctx.Z = (sum1) == 0;
        ctx.C = sum1 < d1;
        ctx.V = ((int)((d1 ^ sum1) & (0 ^ sum1)) < 0);
        ctx.R0 = sum1;
        uint ea2 = ctx.R13;
        uint ea3 = ea2;
        ctx.R4 = Memory.Read32(ea3);
        uint t = Memory.Read32(ea3 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea3, 2, false);
        ctx.R13 = ea2 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
        if ((t & ~1u) != return_addr) {
            // The window that throws runs from 34035686 to 34035697, starting two past the entry
            // value 34035684.
            if ((t & ~1u) - 34035686 < 12) { throw Recomp.JumpError("FUN_020757E4", 34035696, t); }
            uint ret_lr = ctx.R14;
            Recomp.IndirectJump(ctx, t);
            Recomp.TailJump(ctx, ret_lr, return_addr);
        }
        ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t & 0x00000001u) << 5, 0x000000FF);
    }

    /// <summary>
    /// Follows FUN_020757B4, with the epilogue charge split across bases 34035680 and 34035712.
    /// </summary>
    public static void FUN_020757F4(RecompContext ctx) {
        Recomp.NoteEntry(34035700);
        uint return_addr = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34035710)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34035680, 5, true);
            Recomp.NoteBlock(ctx, 34035700);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34035700); }
            uint ea = ctx.R13;
            uint ea1 = ea - 8;
            Memory.Write32(ea1, ctx.R4);
            Memory.Write32(ea1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, true);
            ctx.R13 = ea - 8;
            ctx.R4 = ctx.R0;
            uint d = ctx.R4;
            uint sum = d + 4;
            ctx.N = (int)(sum) < 0;
            ctx.Z = (sum) == 0;
            ctx.C = sum < d;
            ctx.V = ((int)((d ^ sum) & (4 ^ sum)) < 0);
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34035711;
            Recomp.PushActiveCall(34035710);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34035710)) { return; }
        }
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34035680, 1, true) + CPUTiming.FetchCycles(34035712, 1, true);
        uint d1 = ctx.R4;
        uint sum1 = d1 + 0;
        ctx.N = (int)(sum1) < 0;
        ctx.Z = (sum1) == 0;
        ctx.C = sum1 < d1;
        ctx.V = ((int)((d1 ^ sum1) & (0 ^ sum1)) < 0);
        ctx.R0 = sum1;
        uint ea2 = ctx.R13;
        uint ea3 = ea2;
        ctx.R4 = Memory.Read32(ea3);
        uint t = Memory.Read32(ea3 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea3, 2, false);
        ctx.R13 = ea2 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
        if ((t & ~1u) != return_addr) {
            // The window that throws runs from 34035702 to 34035713, starting two past the entry
            // value 34035700.
            if ((t & ~1u) - 34035702 < 12) { throw Recomp.JumpError("FUN_020757F4", 34035712, t); }
            uint ret_lr = ctx.R14;
            Recomp.IndirectJump(ctx, t);
            Recomp.TailJump(ctx, ret_lr, return_addr);
        }
        ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t & 0x00000001u) << 5, 0x000000FF);
    }

    /// <summary>
    /// Same as FUN_020757A4 apart from its entry value, resume point and fetch base 34035712.
    /// </summary>
    public static void FUN_02075804(RecompContext ctx) {
        Recomp.NoteEntry(34035716);
        uint return_addr = ctx.R14 & ~1u;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34035726)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34035712, 5, true);
            Recomp.NoteBlock(ctx, 34035716);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34035716); }
            uint ea = ctx.R13;
            uint ea1 = ea - 8;
            Memory.Write32(ea1, ctx.R4);
            Memory.Write32(ea1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, true);
            ctx.R13 = ea - 8;
            ctx.R4 = ctx.R0;
            uint d = ctx.R4;
            uint sum = d + 4;
            ctx.N = (int)(sum) < 0;
            ctx.Z = (sum) == 0;
            ctx.C = sum < d;
            ctx.V = ((int)((d ^ sum) & (4 ^ sum)) < 0);
            ctx.R0 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34035727;
            Recomp.PushActiveCall(34035726);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34035726)) { return; }
        }
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34035712, 2, true);
        uint d1 = ctx.R4;
        uint sum1 = d1 + 0;
        ctx.N = (int)(sum1) < 0;
        ctx.Z = (sum1) == 0;
        ctx.C = sum1 < d1;
        ctx.V = ((int)((d1 ^ sum1) & (0 ^ sum1)) < 0);
        ctx.R0 = sum1;
        uint ea2 = ctx.R13;
        uint ea3 = ea2;
        ctx.R4 = Memory.Read32(ea3);
        uint t = Memory.Read32(ea3 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ea3, 2, false);
        ctx.R13 = ea2 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
        if ((t & ~1u) != return_addr) {
            // The window that throws runs from 34035718 to 34035729, starting two past the entry
            // value 34035716.
            if ((t & ~1u) - 34035718 < 12) { throw Recomp.JumpError("FUN_02075804", 34035728, t); }
            uint ret_lr = ctx.R14;
            Recomp.IndirectJump(ctx, t);
            Recomp.TailJump(ctx, ret_lr, return_addr);
        }
        ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t & 0x00000001u) << 5, 0x000000FF);
    }

    /// <summary>
    /// Writes R0 to the word at 35256168 and returns with R0 set from R4, which held that word's
    /// previous value before the optional call. New values of 100000000 or more, unsigned, first
    /// trigger FUN_02079684 with R0 = 40.
    /// </summary>
    public static void FUN_02075814(RecompContext ctx) {
        Recomp.NoteEntry(34035732);
        uint return_addr = ctx.R14 & ~1u;
        // The resume point follows the optional call, so a resume skips the store, the compare and
        // the call.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34035752)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34035712, 6, true) + CPUTiming.FetchCycles(34035744, 1, true);
            Recomp.NoteBlock(ctx, 34035732);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34035732); }
            uint ea = ctx.R13;
            uint ea1 = ea - 8;
            Memory.Write32(ea1, ctx.R4);
            Memory.Write32(ea1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea1, 2, true);
            ctx.R13 = ea - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34035756);
            ctx.R1 = 35256168;
            // The old word must be read into R4 before R0 is written there; swapping this line
            // with the next would make R4 hold the new value.
            ctx.R4 = Loads.Word(ctx.R1);
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34035760);
            // This compare is done as a subtraction and only updates C and V; N and Z keep their
            // earlier values.
            ctx.R1 = 100000000;
            uint d = ctx.R0;
            uint d1 = ctx.R1;
            uint diff = d - d1;
            // C is set when R0 >= 100000000 unsigned. R0 = 150000000 sets it and takes the call,
            // while R0 = 5 clears it and only charges the jump to the epilogue. Values of
            // 0x80000000 and above also count as large here.
            ctx.C = d >= d1;
            ctx.V = ((int)((d ^ d1) & (d ^ diff)) < 0);
            if (!(ctx.C)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34035752, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34035744, 3, true);
                // Setting R0 to the constant 40 sets N and Z from it, so both are false, while C
                // and V from the compare remain.
                ctx.N = (int)(40) < 0;
                ctx.Z = (40) == 0;
                ctx.R0 = 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(34051716, true);
                // As in the other methods, the link value is the resume point plus 1.
                ctx.R14 = 34035753;
                Recomp.PushActiveCall(34035752);
                Funcs.FUN_02079684(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34035752)) { return; }
            }
        }
        uint t;
        // The loop lets a popped target equal to this method's own resume point rerun the epilogue
        // instead of being dispatched; each pass pops another 8 bytes and compares again.
        while (true) {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34035744, 2, true);
            uint d2 = ctx.R4;
            uint d3 = 0;
            uint sum = d2 + d3;
            ctx.N = (int)(sum) < 0;
            ctx.Z = (sum) == 0;
            ctx.C = sum < d2;
            ctx.V = ((int)((d2 ^ sum) & (d3 ^ sum)) < 0);
            ctx.R0 = sum;
            uint ea2 = ctx.R13;
            uint ea3 = ea2;
            ctx.R4 = Memory.Read32(ea3);
            t = Memory.Read32(ea3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea3, 2, false);
            ctx.R13 = ea2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
            if ((t & ~1u) != return_addr) {
                if ((t & ~1u) == 34035752) { continue; }
                // The window that throws runs from 34035734 to 34035763, starting two past the
                // entry value 34035732. The resume point 34035752 inside it is already caught by
                // the continue above.
                if ((t & ~1u) - 34035734 < 30) { throw Recomp.JumpError("FUN_02075814", 34035754, t); }
                uint ret_lr = ctx.R14;
                Recomp.IndirectJump(ctx, t);
                Recomp.TailJump(ctx, ret_lr, return_addr);
            }
            // Reached only when the popped target equals return_addr.
            break;
        }
        // Uses t from the last pass of the loop.
        ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t & 0x00000001u) << 5, 0x000000FF);
    }
}}
