/*
 * Four emulated routines share one shape. Each pushes R4 and the return address onto the emulated
 * stack and copies the incoming R0 into R4. It then calls one or two other emulated routines,
 * reloading R0 from R4 before the second call. Finally it puts R4 back in R0, pops R4 and returns
 * through the popped address. FUN_02069398 and FUN_020693C4 make two calls; FUN_020693AC and
 * FUN_020693B8 make one. Each call is wrapped in PushActiveCall/PopActiveCall and followed by an
 * unwinding check, and a pending resume taken at entry lets a routine skip finished steps and
 * continue after the matching call.
 */
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
public static partial class Original {

    /// <summary>
    /// Calls FUN_0202BAE0 and then FUN_0205799C, both with the entry R0, and returns that same
    /// value in R0.
    /// </summary>
    public static void FUN_02069398(RecompContext ctx) {
        Recomp.NoteEntry(0x02069398u);
        // The caller's return address with bit 0 cleared, captured before the first call
        // overwrites R14. At the end the popped address is compared with it to tell a plain return
        // from a redirected one.
        uint uVar_6_LR_1 = ctx.R14 & ~1u;
        // resumePoint 0 runs from the top, 1 continues after the first call and 2 after the
        // second. Each later block runs while resumePoint is at most its index, so a resume falls
        // through the remaining blocks in order.
        int resumePoint = 0;
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x020693A0u)) { resumePoint = 1; }
            else if (Recomp.TakePendingResume(0x020693A6u)) { resumePoint = 2; }
        }
        if (resumePoint == 0) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069380u, 4, true);
            Recomp.NoteBlock(ctx, 0x02069398u);
            // Pending scheduler events are handled only here at entry, once the cycle count has
            // reached NextEvent. They are not checked again between the calls.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02069398u);
            }
            uint uVar_13_SP_1 = ctx.R13;
            // Push of {R4, LR}: R4 goes to SP-8 and R14 to SP-4, the same two words the pop at the
            // end reads back. SP is lowered only after both stores.
            uint uVar_12_EA_1 = uVar_13_SP_1 - 8;
            Memory.Write32(uVar_12_EA_1, ctx.R4);
            Memory.Write32(uVar_12_EA_1 + 4, ctx.R14);
            // The two stores are one sequential access, so the cycle count is reduced by what
            // SequentialSaving reports for a two-word write.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar_12_EA_1, 2, true);
            ctx.R13 = uVar_13_SP_1 - 8;
            uint uVar15_15_var1 = ctx.R0;
            uint uVarmask_14_var2 = 0;
            // Adding zero copies R0 into R4 while setting flags. C and V always come out false:
            // the result equals the input, so result < input fails and input ^ result is 0. N and
            // Z follow the value, e.g. R0 = 0x80000000 gives N true and Z false.
            uint uVar14_add_result = uVar15_15_var1 + uVarmask_14_var2;
            ctx.N = (int)(uVar14_add_result) < 0;
            ctx.Z = (uVar14_add_result == 0);
            ctx.C = (uVar14_add_result < uVar15_15_var1);
            ctx.V = (((uint)((uVar15_15_var1 ^ uVar14_add_result) & (uVarmask_14_var2 ^ uVar14_add_result)) >> 31) != 0);
            ctx.R4 = uVar14_add_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BAE0u, true);
            // The return address carries bit 0 set, while the active-call record and the resume
            // address use the same address without it.
            ctx.R14 = 0x020693A1u;
            Recomp.PushActiveCall(0x020693A0u);
            Funcs.FUN_0202BAE0(ctx);
            Recomp.PopActiveCall();
            // While unwinding, execution goes on only if TryResumeAt accepts this call site.
            // Otherwise the routine returns at once, leaving the pushed words on the emulated
            // stack and SP lowered.
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x020693A0u)) { return; }
            }
        }
        if (resumePoint <= 1) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020693A0u, 3, true);
            // R0 is reloaded from R4, so the second call sees the entry R0 even if the first call
            // changed R0.
            uint uVar_4_R0_1 = ctx.R4;
            uint uVar15_15_var = uVar_4_R0_1;
            uint uVarmask_14_var = 0;
            uint uVar14_add_result2 = uVar15_15_var + uVarmask_14_var;
            ctx.N = (int)(uVar14_add_result2) < 0;
            ctx.Z = (uVar14_add_result2 == 0);
            ctx.C = (uVar14_add_result2 < uVar15_15_var);
            ctx.V = (((uint)((uVar15_15_var ^ uVar14_add_result2) & (uVarmask_14_var ^ uVar14_add_result2)) >> 31) != 0);
            ctx.R0 = uVar14_add_result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020693A7u;
            Recomp.PushActiveCall(0x020693A6u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x020693A6u)) { return; }
            }
        }
        // The epilogue block charges one cycle on top of its fetch cost.
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020693A0u, 2, true);
        uint uVar_4_R0_2 = ctx.R4;
        uint uVar15_27_var = uVar_4_R0_2;
        uint uVarmask_26_var = 0;
        uint uVar14_add_result3 = uVar15_27_var + uVarmask_26_var;
        ctx.N = (int)(uVar14_add_result3) < 0;
        ctx.Z = (uVar14_add_result3 == 0);
        ctx.C = (uVar14_add_result3 < uVar15_27_var);
        ctx.V = (((uint)((uVar15_27_var ^ uVar14_add_result3) & (uVarmask_26_var ^ uVar14_add_result3)) >> 31) != 0);
        ctx.R0 = uVar14_add_result3;
        uint uVar_14_SP_3 = ctx.R13;
        uint uVar_12_EA_3 = uVar_14_SP_3;
        // Pop: R4 and the return address come back from SP and SP+4, then SP rises by 8, undoing
        // the push.
        ctx.R4 = Memory.Read32(uVar_12_EA_3);
        uint uVar_6_temp_pc = Memory.Read32(uVar_12_EA_3 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar_12_EA_3, 2, false);
        ctx.R13 = uVar_14_SP_3 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(uVar_6_temp_pc, (uVar_6_temp_pc & 1) != 0);
        // When the popped address, bit 0 ignored, differs from the entry LR, control does not
        // return normally.
        if ((uVar_6_temp_pc & ~1u) != uVar_6_LR_1) {
            // A target inside this routine, [0x0206939A, 0x020693AA), raises a JumpError. The
            // unsigned subtraction wraps addresses below the start to large values: 0x020693A0
            // gives 6 and throws, while 0x02069390 wraps and does not.
            if ((((uint)(uVar_6_temp_pc & ~1u) - 0x0206939Au) < 0x10u)) { throw Recomp.JumpError("FUN_02069398", 0x020693A8u, uVar_6_temp_pc); }
            // R14 is captured before IndirectJump runs, then handed to TailJump together with the
            // entry LR.
            uint uVar_14_R12_4 = ctx.R14;
            Recomp.IndirectJump(ctx, uVar_6_temp_pc);
            Recomp.TailJump(ctx, uVar_14_R12_4, uVar_6_LR_1);
        }
        // CPSR bit 5 is replaced by bit 0 of the current the return address. All other bits are
        // kept.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((uVar_6_temp_pc & 1u) << 5), 0x000000FF);
        return;
    }

    /// <summary>
    /// Calls FUN_0202BAE0 with the entry R0 and returns that same value in R0.
    /// </summary>
    public static void FUN_020693AC(RecompContext ctx) {
        Recomp.NoteEntry(0x020693ACu);
        uint uVar_6_LR_1 = ctx.R14 & ~1u;
        // There is one resume point. A pending resume at 0x020693B4 skips the push and the call;
        // with no pending resume, or one for another address, the routine runs from the top.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020693B4u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020693A0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020693ACu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020693ACu);
            }
            uint uVar_13_SP_1 = ctx.R13;
            uint uVar_12_EA_1 = uVar_13_SP_1 - 8;
            Memory.Write32(uVar_12_EA_1, ctx.R4);
            Memory.Write32(uVar_12_EA_1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar_12_EA_1, 2, true);
            ctx.R13 = uVar_13_SP_1 - 8;
            uint uVar15_15_var1 = ctx.R0;
            uint uVarmask_14_var2 = 0;
            // Flag-setting copy of R0 into R4; as with any add of zero, C and V end up false.
            uint uVar14_add_result = uVar15_15_var1 + uVarmask_14_var2;
            ctx.N = (int)(uVar14_add_result) < 0;
            ctx.Z = (uVar14_add_result == 0);
            ctx.C = (uVar14_add_result < uVar15_15_var1);
            ctx.V = (((uint)((uVar15_15_var1 ^ uVar14_add_result) & (uVarmask_14_var2 ^ uVar14_add_result)) >> 31) != 0);
            ctx.R4 = uVar14_add_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BAE0u, true);
            ctx.R14 = 0x020693B5u;
            Recomp.PushActiveCall(0x020693B4u);
            Funcs.FUN_0202BAE0(ctx);
            Recomp.PopActiveCall();
            // When unwinding is refused here, the routine returns with SP still 8 lower than at
            // entry.
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x020693B4u)) { return; }
            }
        }
        // Return value: R0 takes R4, which holds the entry R0 copied before the call.
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020693A0u, 2, true);
        uint uVar_4_R0_2 = ctx.R4;
        uint uVar15_16_var = uVar_4_R0_2;
        uint uVarmask_15_var = 0;
        uint uVar14_add_result2 = uVar15_16_var + uVarmask_15_var;
        ctx.N = (int)(uVar14_add_result2) < 0;
        ctx.Z = (uVar14_add_result2 == 0);
        ctx.C = (uVar14_add_result2 < uVar15_16_var);
        ctx.V = (((uint)((uVar15_16_var ^ uVar14_add_result2) & (uVarmask_15_var ^ uVar14_add_result2)) >> 31) != 0);
        ctx.R0 = uVar14_add_result2;
        uint uVar_14_SP_3 = ctx.R13;
        uint uVar_12_EA_3 = uVar_14_SP_3;
        // Restores the caller's R4 from the word pushed at entry.
        ctx.R4 = Memory.Read32(uVar_12_EA_3);
        uint uVar_6_temp_pc = Memory.Read32(uVar_12_EA_3 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar_12_EA_3, 2, false);
        ctx.R13 = uVar_14_SP_3 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(uVar_6_temp_pc, (uVar_6_temp_pc & 1) != 0);
        if ((uVar_6_temp_pc & ~1u) != uVar_6_LR_1) {
            // Rejected targets are [0x020693AE, 0x020693B8), a span of 0xA bytes. For example,
            // 0x020693B0 gives 2 and throws.
            if ((((uint)(uVar_6_temp_pc & ~1u) - 0x020693AEu) < 0xAu)) { throw Recomp.JumpError("FUN_020693AC", 0x020693B6u, uVar_6_temp_pc); }
            uint uVar_14_R12_4 = ctx.R14;
            Recomp.IndirectJump(ctx, uVar_6_temp_pc);
            Recomp.TailJump(ctx, uVar_14_R12_4, uVar_6_LR_1);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((uVar_6_temp_pc & 1u) << 5), 0x000000FF);
        return;
    }

    /// <summary>
    /// Same layout as FUN_020693AC, but the single call goes to FUN_0202FAB8.
    /// </summary>
    public static void FUN_020693B8(RecompContext ctx) {
        Recomp.NoteEntry(0x020693B8u);
        uint uVar_6_LR_1 = ctx.R14 & ~1u;
        // A pending resume at 0x020693C0 skips straight to the epilogue; otherwise the push and
        // the call run first.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020693C0u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020693A0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020693B8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020693B8u);
            }
            uint uVar_13_SP_1 = ctx.R13;
            uint uVar_12_EA_1 = uVar_13_SP_1 - 8;
            Memory.Write32(uVar_12_EA_1, ctx.R4);
            Memory.Write32(uVar_12_EA_1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar_12_EA_1, 2, true);
            ctx.R13 = uVar_13_SP_1 - 8;
            uint uVar15_15_var1 = ctx.R0;
            uint uVarmask_14_var2 = 0;
            uint uVar14_add_result = uVar15_15_var1 + uVarmask_14_var2;
            ctx.N = (int)(uVar14_add_result) < 0;
            ctx.Z = (uVar14_add_result == 0);
            ctx.C = (uVar14_add_result < uVar15_15_var1);
            ctx.V = (((uint)((uVar15_15_var1 ^ uVar14_add_result) & (uVarmask_14_var2 ^ uVar14_add_result)) >> 31) != 0);
            ctx.R4 = uVar14_add_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FAB8u, true);
            // The return address is 0x020693C1, with bit 0 set; 0x020693C0 is used both for the
            // active-call record and as this call's resume address.
            ctx.R14 = 0x020693C1u;
            Recomp.PushActiveCall(0x020693C0u);
            Funcs.FUN_0202FAB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x020693C0u)) { return; }
            }
        }
        // The epilogue is charged one cycle beyond its fetch cost, as in the other routines.
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020693C0u, 2, true);
        uint uVar_4_R0_2 = ctx.R4;
        uint uVar15_16_var = uVar_4_R0_2;
        uint uVarmask_15_var = 0;
        uint uVar14_add_result2 = uVar15_16_var + uVarmask_15_var;
        ctx.N = (int)(uVar14_add_result2) < 0;
        ctx.Z = (uVar14_add_result2 == 0);
        ctx.C = (uVar14_add_result2 < uVar15_16_var);
        ctx.V = (((uint)((uVar15_16_var ^ uVar14_add_result2) & (uVarmask_15_var ^ uVar14_add_result2)) >> 31) != 0);
        // R0 is returned holding R4, the value copied in from the entry R0.
        ctx.R0 = uVar14_add_result2;
        uint uVar_14_SP_3 = ctx.R13;
        uint uVar_12_EA_3 = uVar_14_SP_3;
        ctx.R4 = Memory.Read32(uVar_12_EA_3);
        uint uVar_6_temp_pc = Memory.Read32(uVar_12_EA_3 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar_12_EA_3, 2, false);
        ctx.R13 = uVar_14_SP_3 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(uVar_6_temp_pc, (uVar_6_temp_pc & 1) != 0);
        // Only a popped address other than the entry LR takes the error or indirect-jump path.
        if ((uVar_6_temp_pc & ~1u) != uVar_6_LR_1) {
            // Rejected targets are [0x020693BA, 0x020693C4). For example, 0x020693C2 gives 8 and
            // throws, while the entry address 0x020693B8 wraps and passes.
            if ((((uint)(uVar_6_temp_pc & ~1u) - 0x020693BAu) < 0xAu)) { throw Recomp.JumpError("FUN_020693B8", 0x020693C2u, uVar_6_temp_pc); }
            uint uVar_14_R12_4 = ctx.R14;
            Recomp.IndirectJump(ctx, uVar_6_temp_pc);
            Recomp.TailJump(ctx, uVar_14_R12_4, uVar_6_LR_1);
        }
        // The CPSR update uses the popped address, so bit 0 of the saved return address decides
        // the new state bit.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((uVar_6_temp_pc & 1u) << 5), 0x000000FF);
        return;
    }

    /// <summary>
    /// Calls FUN_0202FAB8 and then FUN_0205799C with the entry R0, and returns it in R0.
    /// </summary>
    public static void FUN_020693C4(RecompContext ctx) {
        Recomp.NoteEntry(0x020693C4u);
        uint uVar_6_LR_1 = ctx.R14 & ~1u;
        int resumePoint = 0;
        if (Recomp.HasPendingResume) {
            // resumePoint 1 continues after the FUN_0202FAB8 call (0x020693CC), 2 after the
            // FUN_0205799C call (0x020693D2). An unmatched pending resume leaves 0, so the routine
            // runs from the start.
            if (Recomp.TakePendingResume(0x020693CCu)) { resumePoint = 1; }
            else if (Recomp.TakePendingResume(0x020693D2u)) { resumePoint = 2; }
        }
        if (resumePoint == 0) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020693C0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020693C4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020693C4u);
            }
            uint uVar_13_SP_1 = ctx.R13;
            uint uVar_12_EA_1 = uVar_13_SP_1 - 8;
            Memory.Write32(uVar_12_EA_1, ctx.R4);
            Memory.Write32(uVar_12_EA_1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar_12_EA_1, 2, true);
            ctx.R13 = uVar_13_SP_1 - 8;
            uint uVar15_15_var1 = ctx.R0;
            uint uVarmask_14_var2 = 0;
            uint uVar14_add_result = uVar15_15_var1 + uVarmask_14_var2;
            ctx.N = (int)(uVar14_add_result) < 0;
            ctx.Z = (uVar14_add_result == 0);
            ctx.C = (uVar14_add_result < uVar15_15_var1);
            ctx.V = (((uint)((uVar15_15_var1 ^ uVar14_add_result) & (uVarmask_14_var2 ^ uVar14_add_result)) >> 31) != 0);
            // R4 keeps the entry R0 across both calls, and it is the value returned in R0.
            ctx.R4 = uVar14_add_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FAB8u, true);
            ctx.R14 = 0x020693CDu;
            Recomp.PushActiveCall(0x020693CCu);
            Funcs.FUN_0202FAB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x020693CCu)) { return; }
            }
        }
        if (resumePoint <= 1) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020693C0u, 3, true);
            // R0 is set again from R4 before the second call.
            uint uVar_4_R0_1 = ctx.R4;
            uint uVar15_15_var = uVar_4_R0_1;
            uint uVarmask_14_var = 0;
            uint uVar14_add_result2 = uVar15_15_var + uVarmask_14_var;
            ctx.N = (int)(uVar14_add_result2) < 0;
            ctx.Z = (uVar14_add_result2 == 0);
            ctx.C = (uVar14_add_result2 < uVar15_15_var);
            ctx.V = (((uint)((uVar15_15_var ^ uVar14_add_result2) & (uVarmask_14_var ^ uVar14_add_result2)) >> 31) != 0);
            ctx.R0 = uVar14_add_result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020693D3u;
            Recomp.PushActiveCall(0x020693D2u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            // A refused resume returns without popping, so SP stays 8 below its entry value.
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x020693D2u)) { return; }
            }
        }
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020693C0u, 2, true);
        uint uVar_4_R0_2 = ctx.R4;
        uint uVar15_27_var = uVar_4_R0_2;
        uint uVarmask_26_var = 0;
        uint uVar14_add_result3 = uVar15_27_var + uVarmask_26_var;
        ctx.N = (int)(uVar14_add_result3) < 0;
        ctx.Z = (uVar14_add_result3 == 0);
        ctx.C = (uVar14_add_result3 < uVar15_27_var);
        ctx.V = (((uint)((uVar15_27_var ^ uVar14_add_result3) & (uVarmask_26_var ^ uVar14_add_result3)) >> 31) != 0);
        ctx.R0 = uVar14_add_result3;
        uint uVar_14_SP_3 = ctx.R13;
        uint uVar_12_EA_3 = uVar_14_SP_3;
        // R4 is restored and the return address popped from the two words pushed at entry.
        ctx.R4 = Memory.Read32(uVar_12_EA_3);
        uint uVar_6_temp_pc = Memory.Read32(uVar_12_EA_3 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(uVar_12_EA_3, 2, false);
        ctx.R13 = uVar_14_SP_3 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(uVar_6_temp_pc, (uVar_6_temp_pc & 1) != 0);
        if ((uVar_6_temp_pc & ~1u) != uVar_6_LR_1) {
            // Rejected targets are [0x020693C6, 0x020693D6), a span of 0x10 bytes. For example,
            // 0x020693D2 gives 0xC and throws.
            if ((((uint)(uVar_6_temp_pc & ~1u) - 0x020693C6u) < 0x10u)) { throw Recomp.JumpError("FUN_020693C4", 0x020693D4u, uVar_6_temp_pc); }
            uint uVar_14_R12_4 = ctx.R14;
            Recomp.IndirectJump(ctx, uVar_6_temp_pc);
            Recomp.TailJump(ctx, uVar_14_R12_4, uVar_6_LR_1);
        }
        // Bit 0 of the popped address sets CPSR bit 5, as in the other three routines.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((uVar_6_temp_pc & 1u) << 5), 0x000000FF);
        return;
    }
}
}
