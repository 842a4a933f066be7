/*
 * Runs the emulated ARM9 Thumb routine at 0x0206447C on the shared RecompContext register file,
 * adding fetch, literal-load and jump costs to Scheduler.Cycles as it goes. It saves R4–R7 and LR,
 * reserves a 76-byte frame, keeps the four incoming argument registers in R4–R7, and sets up stack
 * slots at SP+64 and SP+52 through helper calls. If FUN_020B27D8 returns non-zero for SP+52, both
 * slots are passed to FUN_020B2560 and the routine returns 0. Otherwise it fills a slot at SP+40
 * with the four register arguments and one stacked argument, passes it through further calls, and
 * returns 1 or 0 depending on FUN_02062AFC's result. Each call site can be re-entered through the
 * pending-resume table, and the epilogue chooses where control continues from the popped LR.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
public static partial class Original {
/// <summary>
/// Arguments arrive in ctx.R0–R3 plus one word on the caller's stack, and the result is left in
/// ctx.R0 as 0 or 1.
/// </summary>
public static void FUN_0206447C(RecompContext ctx) {
    Recomp.NoteEntry(0x0206447C);
    // This is the caller's return address with the Thumb bit cleared. The epilogue compares the
    // popped LR against it to detect a plain return.
    uint targetAddress = ctx.R14 & ~1U;
    // When a resume is pending, the prologue is skipped and control jumps to the label that
    // follows the recorded call site. Addresses 0x020644C0, 0x02064522 and 0x02064542 map to
    // branch targets rather than to code after a call.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0206448C)) goto resume_1;
        if (Recomp.TakePendingResume(0x02064496)) goto resume_2;
        if (Recomp.TakePendingResume(0x020644A0)) goto resume_3;
        if (Recomp.TakePendingResume(0x020644A6)) goto resume_4;
        if (Recomp.TakePendingResume(0x020644B0)) goto resume_5;
        if (Recomp.TakePendingResume(0x020644B6)) goto resume_6;
        if (Recomp.TakePendingResume(0x020644BC)) goto resume_7;
        if (Recomp.TakePendingResume(0x020644C0)) goto label_36_branch_taken_1;
        if (Recomp.TakePendingResume(0x020644C6)) goto resume_8;
        if (Recomp.TakePendingResume(0x020644D0)) goto resume_9;
        if (Recomp.TakePendingResume(0x020644DA)) goto resume_10;
        if (Recomp.TakePendingResume(0x020644E4)) goto resume_11;
        if (Recomp.TakePendingResume(0x020644EE)) goto resume_12;
        if (Recomp.TakePendingResume(0x020644F8)) goto resume_13;
        if (Recomp.TakePendingResume(0x02064508)) goto resume_14;
        if (Recomp.TakePendingResume(0x02064512)) goto resume_15;
        if (Recomp.TakePendingResume(0x0206451A)) goto resume_16;
        if (Recomp.TakePendingResume(0x02064522)) goto label_324_call_target;
        if (Recomp.TakePendingResume(0x02064528)) goto resume_17;
        if (Recomp.TakePendingResume(0x0206452E)) goto resume_18;
        if (Recomp.TakePendingResume(0x02064534)) goto resume_19;
        if (Recomp.TakePendingResume(0x0206453A)) goto resume_20;
        if (Recomp.TakePendingResume(0x02064540)) goto resume_21;
        if (Recomp.TakePendingResume(0x02064542)) goto label_108514_return;
    }
    // The entry fetch is charged and due events are handled before any register is saved, so
    // events see the registers exactly as the caller left them.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064460, 2, true) + CPUTiming.FetchCycles(0x2064480, 6, true);
    Recomp.NoteBlock(ctx, 0x0206447C);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206447C);
    // Pushes R4–R7 and LR into the 20 bytes below the entry SP, with R4 at the lowest address and
    // LR at sp0−4.
    var sp0 = ctx.R13;
    var sp1 = sp0 - 20;
    Write32(sp1 + 0U, ctx.R4);
    Write32(sp1 + 4U, ctx.R5);
    Write32(sp1 + 8U, ctx.R6);
    Write32(sp1 + 12U, ctx.R7);
    Write32(sp1 + 16U, ctx.R14);
    // The five consecutive stores from sp1 are billed together, so CPUTiming's sequential discount
    // is taken off the cycle count.
    Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)sp1, 5, true);
    // The frame ends 96 bytes below the entry SP: 20 bytes hold saved registers and 76 hold locals
    // at offsets 0, 12, 40, 52 and 64.
    ctx.R13 = sp0 - 20;
    ctx.R13 -= 76;
    // Incoming R0, R1 and R2 are moved into callee-saved R5, R4 and R6 so they survive the helper
    // calls; R3 goes to R7 just below.
    ctx.R5 = ctx.R0;
    ctx.R4 = ctx.R1;
    ctx.R6 = ctx.R2;
    // This register move is done as an add of zero. N and Z follow the value, while C and V always
    // come out clear because r7 equals r3. For example, r3 = 0x80000000 gives N=1, Z=0, C=0, V=0.
    var r3 = ctx.R3;
    var r3_0 = 0U;
    var r7 = r3 + r3_0;
    ctx.N = (int)r7 < 0;
    ctx.Z = r7 == 0U;
    ctx.C = r7 < r3;
    ctx.V = (int)((r3 ^ r7) & (r3_0 ^ r7)) < 0;
    ctx.R7 = r7;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2EE0, true);
    // LR gets the odd address 0x0206448D so the callee returns in Thumb state. PushActiveCall
    // records this call site while the callee runs.
    ctx.R14 = 0x206448D;
    Recomp.PushActiveCall(0x206448C);
    Funcs.FUN_020B2EE0(ctx);
    Recomp.PopActiveCall();
    // If an unwind is in progress and this site is not its resume point, the method returns at
    // once so the unwind keeps climbing the host stack.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206448C)) return;
    resume_1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064480, 5, true);
    // The value FUN_020B2EE0 returned in R0 becomes R1 for the next call.
    var r0_7 = ctx.R0;
    var r0_8 = 0U;
    var r1_14 = r0_7 + r0_8;
    ctx.N = (int)r1_14 < 0;
    ctx.Z = r1_14 == 0U;
    ctx.C = r1_14 < r0_7;
    ctx.V = (int)((r0_7 ^ r1_14) & (r0_8 ^ r1_14)) < 0;
    ctx.R1 = r1_14;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064548);
    // The ReadWordCycles charge stands for loading 0x020FFC21 from the literal word at 0x02064548.
    // R0 = SP+64 makes this FUN_020B2B28 call work on that slot.
    ctx.R2 = 0x020FFC21U;
    ctx.R0 = ctx.R13 + 64;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2B28, true);
    ctx.R14 = 0x2064497;
    Recomp.PushActiveCall(0x2064496);
    Funcs.FUN_020B2B28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064496)) return;
    resume_2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064480, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206454C);
    // The second FUN_020B2B28 call targets SP+52 and takes SP+64 in R1, so the previous call must
    // have run first.
    ctx.R2 = 0x020FFC30U;
    ctx.R0 = ctx.R13 + 52;
    ctx.R1 = ctx.R13 + 64;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2B28, true);
    ctx.R14 = 0x20644A1;
    Recomp.PushActiveCall(0x20644A0);
    Funcs.FUN_020B2B28(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644A0)) return;
    resume_3:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644A0, 3, true);
    // FUN_020B27D8 is called on the SP+52 slot, and its R0 result picks the path below.
    ctx.R0 = ctx.R13 + 52;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B27D8, true);
    ctx.R14 = 0x20644A7;
    Recomp.PushActiveCall(0x20644A6);
    Funcs.FUN_020B27D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644A6)) return;
    resume_4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644A0, 2, true);
    // This compares R0 with zero. Subtracting 0 always sets C and never sets V, so only Z decides
    // the branch.
    var r1 = ctx.R0;
    var r1_0 = 0U;
    var r1_1 = r1 - r1_0;
    ctx.N = (int)r1_1 < 0;
    ctx.Z = r1_1 == 0U;
    ctx.C = r1 >= r1_0;
    ctx.V = (int)((r1 ^ r1_0) & (r1 ^ r1_1)) < 0;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20644C0, true);
        goto label_36_branch_taken_1;
    }
    // For a non-zero result, FUN_020B27D8 is called on SP+52 again, then SP+52 and SP+64 are each
    // passed to FUN_020B2560 before returning 0.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644A0, 3, true);
    ctx.R0 = ctx.R13 + 52;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B27D8, true);
    ctx.R14 = 0x20644B1;
    Recomp.PushActiveCall(0x20644B0);
    Funcs.FUN_020B27D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644B0)) return;
    resume_5:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644A0, 3, true);
    ctx.R0 = ctx.R13 + 52;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2560, true);
    ctx.R14 = 0x20644B7;
    Recomp.PushActiveCall(0x20644B6);
    Funcs.FUN_020B2560(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644B6)) return;
    resume_6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644A0, 3, true);
    ctx.R0 = ctx.R13 + 64;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2560, true);
    ctx.R14 = 0x20644BD;
    Recomp.PushActiveCall(0x20644BC);
    Funcs.FUN_020B2560(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644BC)) return;
    resume_7:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644A0, 2, true);
    // R0 = 0 becomes the result. Only N and Z are updated here; C and V keep their earlier values.
    var r1_2 = 0U;
    ctx.N = (int)r1_2 < 0;
    ctx.Z = r1_2 == 0U;
    ctx.R0 = r1_2;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2064542, true);
    goto label_108514_return;
    label_36_branch_taken_1:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644C0, 3, true);
    ctx.R0 = ctx.R13 + 40;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2E8C, true);
    ctx.R14 = 0x20644C7;
    Recomp.PushActiveCall(0x20644C6);
    Funcs.FUN_020B2E8C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644C6)) return;
    resume_8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644C0, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064550);
    // Each FUN_020B28D8 call pairs a literal word in R1 with one saved argument in R2. The order
    // is R5 (incoming R0), R4 (incoming R1), R6 (incoming R2), R7 (incoming R3), then the stacked
    // argument.
    ctx.R1 = 0x020FFC3DU;
    ctx.R0 = ctx.R13 + 40;
    var r0 = ctx.R5;
    var r1_3 = 0U;
    var r2 = r0 + r1_3;
    ctx.N = (int)r2 < 0;
    ctx.Z = r2 == 0U;
    ctx.C = r2 < r0;
    ctx.V = (int)((r0 ^ r2) & (r1_3 ^ r2)) < 0;
    ctx.R2 = r2;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
    ctx.R14 = 0x20644D1;
    Recomp.PushActiveCall(0x20644D0);
    Funcs.FUN_020B28D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644D0)) return;
    resume_9:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644C0, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064554);
    ctx.R1 = 0x020FFC42U;
    ctx.R0 = ctx.R13 + 40;
    var r0_0 = ctx.R4;
    var r1_4 = 0U;
    var r2_0 = r0_0 + r1_4;
    ctx.N = (int)r2_0 < 0;
    ctx.Z = r2_0 == 0U;
    ctx.C = r2_0 < r0_0;
    ctx.V = (int)((r0_0 ^ r2_0) & (r1_4 ^ r2_0)) < 0;
    ctx.R2 = r2_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
    ctx.R14 = 0x20644DB;
    Recomp.PushActiveCall(0x20644DA);
    Funcs.FUN_020B28D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644DA)) return;
    resume_10:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644C0, 3, true) + CPUTiming.FetchCycles(0x20644E0, 2, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064558);
    ctx.R1 = 0x020FFC47U;
    ctx.R0 = ctx.R13 + 40;
    var r0_1 = ctx.R6;
    var r1_5 = 0U;
    var r2_1 = r0_1 + r1_5;
    ctx.N = (int)r2_1 < 0;
    ctx.Z = r2_1 == 0U;
    ctx.C = r2_1 < r0_1;
    ctx.V = (int)((r0_1 ^ r2_1) & (r1_5 ^ r2_1)) < 0;
    ctx.R2 = r2_1;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
    ctx.R14 = 0x20644E5;
    Recomp.PushActiveCall(0x20644E4);
    Funcs.FUN_020B28D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644E4)) return;
    resume_11:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644E0, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206455C);
    ctx.R1 = 0x020FFC4AU;
    ctx.R0 = ctx.R13 + 40;
    var r2_2 = ctx.R7;
    var r1_6 = 0U;
    var r2_3 = r2_2 + r1_6;
    ctx.N = (int)r2_3 < 0;
    ctx.Z = r2_3 == 0U;
    ctx.C = r2_3 < r2_2;
    ctx.V = (int)((r2_2 ^ r2_3) & (r1_6 ^ r2_3)) < 0;
    ctx.R2 = r2_3;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
    ctx.R14 = 0x20644EF;
    Recomp.PushActiveCall(0x20644EE);
    Funcs.FUN_020B28D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644EE)) return;
    resume_12:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644E0, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064560);
    ctx.R1 = 0x020FFC51U;
    // SP+96 equals the entry SP (76 bytes of locals + 20 saved bytes), so this reads the first
    // argument the caller placed on its stack.
    ctx.R2 = Loads.Word(ctx.R13 + 96);
    ctx.R0 = ctx.R13 + 40;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
    ctx.R14 = 0x20644F9;
    Recomp.PushActiveCall(0x20644F8);
    Funcs.FUN_020B28D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020644F8)) return;
    resume_13:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x20644E0, 4, true) + CPUTiming.FetchCycles(0x2064500, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064564);
    // R1 is set to the word stored at 0x021A77F0, not to that address itself.
    ctx.R1 = 0x021A77F0U;
    // R4 now keeps SP+12, replacing the incoming R1, which has already been passed on. The pointer
    // must live in a callee-saved register because FUN_02062AFC needs it again two calls later.
    ctx.R4 = ctx.R13 + 12;
    ctx.R1 = Loads.Word(ctx.R1 + 0U);
    var r0_2 = ctx.R4;
    var r1_7 = 0U;
    var r0_3 = r0_2 + r1_7;
    ctx.N = (int)r0_3 < 0;
    ctx.Z = r0_3 == 0U;
    ctx.C = r0_3 < r0_2;
    ctx.V = (int)((r0_2 ^ r0_3) & (r1_7 ^ r0_3)) < 0;
    ctx.R0 = r0_3;
    // FUN_02062BC8 receives SP+12, the loaded word, and the two slots SP+64 and SP+52.
    ctx.R2 = ctx.R13 + 64;
    ctx.R3 = ctx.R13 + 52;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2062BC8, true);
    ctx.R14 = 0x2064509;
    Recomp.PushActiveCall(0x2064508);
    Funcs.FUN_02062BC8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2064508)) return;
    resume_14:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064500, 5, true);
    // R5 now holds SP+0 in place of the incoming R0. FUN_020395E4 gets SP+0 in R0 and SP+40 in R1.
    ctx.R5 = ctx.R13 + 0U;
    var r1_8 = ctx.R5;
    var r1_9 = 0U;
    var r1_10 = r1_8 + r1_9;
    ctx.N = (int)r1_10 < 0;
    ctx.Z = r1_10 == 0U;
    ctx.C = r1_10 < r1_8;
    ctx.V = (int)((r1_8 ^ r1_10) & (r1_9 ^ r1_10)) < 0;
    ctx.R0 = r1_10;
    ctx.R1 = ctx.R13 + 40;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20395E4, true);
    ctx.R14 = 0x2064513;
    Recomp.PushActiveCall(0x2064512);
    Funcs.FUN_020395E4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064512)) return;
    resume_15:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064500, 4, true);
    // FUN_02062AFC receives SP+12 and SP+0, taken from R4 and R5, which the previous call cannot
    // overwrite.
    ctx.R0 = ctx.R4 + 0U;
    var r2_4 = ctx.R5;
    var r1_11 = 0U;
    var r2_5 = r2_4 + r1_11;
    ctx.N = (int)r2_5 < 0;
    ctx.Z = r2_5 == 0U;
    ctx.C = r2_5 < r2_4;
    ctx.V = (int)((r2_4 ^ r2_5) & (r1_11 ^ r2_5)) < 0;
    ctx.R1 = r2_5;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2062AFC, true);
    ctx.R14 = 0x206451B;
    Recomp.PushActiveCall(0x206451A);
    Funcs.FUN_02062AFC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206451A)) return;
    resume_16:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064500, 3, true);
    // R4 turns the R0 result into a flag: 1 for any non-zero result and 0 for zero. For example,
    // R0 = 7 leaves R4 = 1. R4 is used because the calls below overwrite R0.
    ctx.R4 = 1U;
    var r0_4 = ctx.R0;
    var r1_12 = 0U;
    var r2_6 = r0_4 - r1_12;
    ctx.N = (int)r2_6 < 0;
    ctx.Z = r2_6 == 0U;
    ctx.C = r0_4 >= r1_12;
    ctx.V = (int)((r0_4 ^ r1_12) & (r0_4 ^ r2_6)) < 0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2064522, true);
        goto label_324_call_target;
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2064520, 1, true);
        var r4_0 = 0U;
        ctx.N = (int)r4_0 < 0;
        ctx.Z = r4_0 == 0U;
        ctx.R4 = r4_0;
    }
    label_324_call_target:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064520, 3, true);
    ctx.R0 = ctx.R13 + 0U;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2560, true);
    ctx.R14 = 0x2064529;
    Recomp.PushActiveCall(0x2064528);
    Funcs.FUN_020B2560(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2064528)) return;
    resume_17:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064520, 3, true);
    ctx.R0 = ctx.R13 + 12;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x2062BE8, true);
    ctx.R14 = 0x206452F;
    Recomp.PushActiveCall(0x206452E);
    Funcs.FUN_02062BE8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206452E)) return;
    resume_18:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064520, 3, true);
    ctx.R0 = ctx.R13 + 40;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2560, true);
    ctx.R14 = 0x2064535;
    Recomp.PushActiveCall(0x2064534);
    Funcs.FUN_020B2560(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064534)) return;
    resume_19:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064520, 3, true);
    ctx.R0 = ctx.R13 + 52;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2560, true);
    ctx.R14 = 0x206453B;
    Recomp.PushActiveCall(0x206453A);
    Funcs.FUN_020B2560(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206453A)) return;
    resume_20:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064520, 3, true);
    ctx.R0 = ctx.R13 + 64;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2560, true);
    ctx.R14 = 0x2064541;
    Recomp.PushActiveCall(0x2064540);
    Funcs.FUN_020B2560(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064540)) return;
    resume_21:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x2064540, 1, true);
    // The flag saved in R4 becomes the return value in R0. The add of zero leaves C and V clear.
    var r0_5 = ctx.R4;
    var r1_13 = 0U;
    var r0_6 = r0_5 + r1_13;
    ctx.N = (int)r0_6 < 0;
    ctx.Z = r0_6 == 0U;
    ctx.C = r0_6 < r0_5;
    ctx.V = (int)((r0_5 ^ r0_6) & (r1_13 ^ r0_6)) < 0;
    ctx.R0 = r0_6;
    label_108514_return:
    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2064540, 2, true);
    ctx.R13 = ctx.R13 + 76U;
    var sp2 = ctx.R13;
    var tA = (uint)sp2;
    ctx.R4 = Read32(tA + 0U);
    ctx.R5 = Read32(tA + 4U);
    ctx.R6 = Read32(tA + 8U);
    ctx.R7 = Read32(tA + 12U);
    var lr = Read32(tA + 16U);
    Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)tA, 5, false);
    ctx.R13 = sp2 + 20U;
    // The return jump is charged in the state given by LR bit 0.
    Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1U) != 0U);
    // In the normal case the popped LR matches the return address captured at entry.
    if ((lr & ~1U) == targetAddress) goto return_found; // Within current function
    // If the popped LR lands on a label inside this method, execution continues there instead of
    // returning.
    var callTarget_1 = lr & ~1U;
    if (callTarget_1 == 0x20644C0) goto label_36_branch_taken_1;
    if (callTarget_1 == 0x2064522) goto label_324_call_target;
    if (callTarget_1 == 0x2064542) goto label_108514_return;
    // 33965182 is 0x0206447E, so any other target up to 0x02064567 falls inside this routine
    // without a label and throws. For example, lr = 0x02064500 throws.
    if ((lr & ~1U) - 33965182U < 234U) { throw Recomp.JumpError(nameof(FUN_0206447C), 0x2064544, lr); }
    // ctx.R14 is read before IndirectJump runs and is then handed to TailJump together with
    // targetAddress.
    var retTarget = ctx.R14;
    Recomp.IndirectJump(ctx, lr);
    Recomp.TailJump(ctx, retTarget, targetAddress);
    return_found:
    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((lr & ~0xFFFFFFFEU) << 5), 0xFF);
}
}
}
