/*
 * Runs a guest routine on the emulated CPU context ctx, with cycle accounting, against a structure
 * whose address arrives in R0. The routine compares three values read through the pointer at +0x8
 * with cached copies at +0x40, +0x44 and +0x48. When one of them has changed, it recomputes
 * derived fields on the two sub-objects at +0x24 and +0x28; those fields come from chains of calls
 * to FUN_02018310 or FUN_020182C8, then FUN_02018F44 or FUN_02019174, then FUN_020189D8. On every
 * pass that is not cut short by unwinding, it advances an accumulator at +0x38 by a step kept at
 * +0x3c and resets it past a limit at +0x30. It then copies the accumulator, the limit and a
 * clamped offset into both sub-objects. R4 holds the structure pointer across all calls, and the
 * return goes through the saved link register.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
/// <summary>
/// Takes the structure pointer in ctx.R0 and the return address in ctx.R14, and uses R0–R3 as
/// scratch. Each call site sets R14 to the resume label's address plus 1, marking that the return
/// lands in Thumb state.
/// </summary>
public static void FUN_0206BC60(RecompContext ctx)
{
    Recomp.NoteEntry(33995872);
    // The caller's return address with bit 0 cleared. At the end it tells an ordinary return apart
    // from a return that lands on one of this routine's own labels.
    uint entryLr = ctx.R14 & ~1U;
    // When a resume is pending, each call-site address is tried in turn, and control jumps to the
    // label just after the call that matches. Everything needed from that point on lives in ctx
    // registers and memory, chiefly R4, so no C# locals have to survive the jump.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(33995908)) goto L_0206bc84;
        if (Recomp.TakePendingResume(33995918)) goto L_0206bc8e;
        if (Recomp.TakePendingResume(33995920)) goto L_0206bc90;
        if (Recomp.TakePendingResume(33995926)) goto L_0206bc96;
        if (Recomp.TakePendingResume(33995934)) goto L_0206bc9e;
        if (Recomp.TakePendingResume(33995938)) goto L_0206bca2;
        if (Recomp.TakePendingResume(33995958)) goto L_0206bcb6;
        if (Recomp.TakePendingResume(33995968)) goto L_0206bcc0;
        if (Recomp.TakePendingResume(33995970)) goto L_0206bcc2;
        if (Recomp.TakePendingResume(33995976)) goto L_0206bcc8;
        if (Recomp.TakePendingResume(33995984)) goto L_0206bcd0;
        if (Recomp.TakePendingResume(33995988)) goto L_0206bcd4;
        if (Recomp.TakePendingResume(33996006)) goto L_0206bce6;
        if (Recomp.TakePendingResume(33996016)) goto L_0206bcf0;
        if (Recomp.TakePendingResume(33996018)) goto L_0206bcf2;
        if (Recomp.TakePendingResume(33996024)) goto L_0206bcf8;
        if (Recomp.TakePendingResume(33996032)) goto L_0206bd00;
        if (Recomp.TakePendingResume(33996036)) goto L_0206bd04;
        if (Recomp.TakePendingResume(33996056)) goto L_0206bd18;
        if (Recomp.TakePendingResume(33996066)) goto L_0206bd22;
        if (Recomp.TakePendingResume(33996068)) goto L_0206bd24;
        if (Recomp.TakePendingResume(33996074)) goto L_0206bd2a;
        if (Recomp.TakePendingResume(33996082)) goto L_0206bd32;
        if (Recomp.TakePendingResume(33996086)) goto L_0206bd36;
        if (Recomp.TakePendingResume(33996090)) goto L_0206bd3a;
        if (Recomp.TakePendingResume(33996116)) goto L_0206bd54;
        if (Recomp.TakePendingResume(33996126)) goto L_0206bd5e;
        if (Recomp.TakePendingResume(33996128)) goto L_0206bd60;
        if (Recomp.TakePendingResume(33996136)) goto L_0206bd68;
        if (Recomp.TakePendingResume(33996144)) goto L_0206bd70;
        if (Recomp.TakePendingResume(33996148)) goto L_0206bd74;
        if (Recomp.TakePendingResume(33996176)) goto L_0206bd90;
        if (Recomp.TakePendingResume(33996220)) goto L_0206bdbc;
        if (Recomp.TakePendingResume(33996240)) goto L_0206bdd0;
        if (Recomp.TakePendingResume(33996260)) goto L_0206bde4;
        if (Recomp.TakePendingResume(33996262)) goto L_0206bde6;
        if (Recomp.TakePendingResume(33996274)) goto L_0206bdf2;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33995872, 7, true);
    Recomp.NoteBlock(ctx, 33995872);
    // Pending scheduler events are serviced here, at entry only, once the accumulated cycles reach
    // the next event time.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33995872);
    // Pushes R4 and the return address as two words at sp-8 and sp-4. R4 is saved here so that it
    // can carry the structure pointer past every call below; the saved pair is reloaded before
    // returning.
    uint sp318 = ctx.R13;
    uint sp310 = sp318 - 8;
    Memory.Write32(sp310, ctx.R4);
    Memory.Write32(sp310 + 4, ctx.R14);
    // The two stack stores are consecutive, so the sequential-access saving is subtracted from the
    // cycles already charged.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp310, 2, true);
    ctx.R13 = sp318 - 8;
    ctx.R4 = ctx.R0;
    // The sub-object at +0x8 is the source of all three watched values, read at its offsets 0xc,
    // 0x20 and 0x24.
    ctx.R0 = Loads.Word(ctx.R4 + 0x8);
    ctx.R1 = Loads.Word(ctx.R0 + 0xc);
    ctx.R0 = Loads.Word(ctx.R4 + 0x40);
    {
        uint __result = ctx.R0 - ctx.R1;
        ctx.Z = __result == 0;
    }
    // If the value at +0x8→+0xc equals the copy cached at +0x40, nothing has changed, and all four
    // recomputations are skipped.
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996090, true);
        goto L_0206bd3a;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33995872, 3, true);
    // The cache is updated before the range checks, so an out-of-range value is still recorded and
    // is not retried on the next pass.
    Memory.Write32(ctx.R4 + 0x40, ctx.R1);
    uint r1_18 = ctx.R1;
    uint r0_34 = 0;
    {
        uint __result = r1_18 - r0_34;
        ctx.N = (int)(__result) < 0;
        ctx.V = (((int)(r1_18 ^ r0_34) & (int)(r1_18 ^ __result)) < 0);
    }
    // Subtracting zero and testing N != V is a signed less-than-zero test, so negative values skip
    // the recomputation.
    if (ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996090, true);
        goto L_0206bd3a;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33995872, 2, true);
    uint r1_27 = ctx.R1;
    uint imm_1 = 5;
    uint r0_39;
    {
        ctx.V = (((int)(r1_27 ^ imm_1) & (int)(r1_27 ^ (r0_39 = r1_27 - imm_1))) < 0);
        ctx.N = (int)(r0_39) < 0;
        ctx.Z = r0_39 == 0;
    }
    // The condition !Z && N == V means signed greater-than. Values above 5 skip, so only 0 through
    // 5 reach the four call chains.
    if (!ctx.Z && ctx.N == ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996090, true);
        goto L_0206bd3a;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33995872, 3, true);
    ctx.R0 = Loads.Word(ctx.R4 + 0x34);
    // The first product is [+0x34] * [+0x40]. A zero product takes the alternate path at
    // L_0206bc90, which passes its arguments to the second call in the opposite order.
    uint r1_42 = ctx.R0 * ctx.R1;
    ctx.R1 = r1_42;
    ctx.Z = r1_42 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33995920, true);
        goto L_0206bc90;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33995872, 1, true) + CPUTiming.FetchCycles(33995904, 2, true);
    // The product is shifted left by 12 before FUN_02018310. For example, a product of 6 passes as
    // 0x6000.
    uint r1_49 = ctx.R1 << 12;
    ctx.N = (int)(r1_49) < 0;
    ctx.Z = r1_49 == 0;
    ctx.C = (ctx.R1 & 0x100000) != 0;
    ctx.R0 = r1_49;
    Scheduler.Cycles += CPUTiming.JumpCycles(33653520, false);
    ctx.R14 = 33995909;
    Recomp.PushActiveCall(33995908);
    Funcs.FUN_02018310(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995908)) return;
L_0206bc84:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995904, 5, true);
    uint r0_118 = ctx.R0;
    uint imm4_1 = 0;
        // Adding zero moves the FUN_02018310 result into R1. R0 then becomes 0x3F000000 (0x3F
        // shifted left by 24), so FUN_02018F44 receives the constant first and the result second.
        ctx.R1 = r0_118 + imm4_1;
        ctx.V = (((int)(r0_118 ^ ctx.R1) & (int)(imm4_1 ^ ctx.R1)) < 0);
    ctx.R0 = 0x3f;
    uint r0_125 = ctx.R0 << 24;
    ctx.N = (int)(r0_125) < 0;
    ctx.Z = r0_125 == 0;
    ctx.C = (ctx.R0 & 0x100) != 0;
    ctx.R0 = r0_125;
    Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
    ctx.R14 = 33995919;
    Recomp.PushActiveCall(33995918);
    Funcs.FUN_02018F44(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995918)) return;
L_0206bc8e:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995904, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33995934, true);
    // This path skips the zero-product path and rejoins at the shared FUN_020189D8 call.
    goto L_0206bc9e;
L_0206bc90:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995904, 3, true);
    // This path is reached only when the product was zero, so R0 becomes 0 before FUN_02018310 is
    // called.
    uint r1_71 = ctx.R1 << 12;
    ctx.N = (int)(r1_71) < 0;
    ctx.Z = r1_71 == 0;
    ctx.C = (ctx.R1 & 0x100000) != 0;
    ctx.R0 = r1_71;
    Scheduler.Cycles += CPUTiming.JumpCycles(33653520, false);
    ctx.R14 = 33995927;
    Recomp.PushActiveCall(33995926);
    Funcs.FUN_02018310(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995926)) return;
L_0206bc96:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995904, 4, true);
    // Here the FUN_02018310 result stays in R0 and the constant 0x3F000000 goes in R1, the reverse
    // of the nonzero path, before FUN_02019174 is called.
    ctx.R1 = 0x3f;
    uint r1_78 = ctx.R1 << 24;
    ctx.N = (int)(r1_78) < 0;
    ctx.Z = r1_78 == 0;
    ctx.C = (ctx.R1 & 0x100) != 0;
    ctx.R1 = r1_78;
    Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
    ctx.R14 = 33995935;
    Recomp.PushActiveCall(33995934);
    Funcs.FUN_02019174(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995934)) return;
L_0206bc9e:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995904, 1, true) + CPUTiming.FetchCycles(33995936, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
    ctx.R14 = 33995939;
    Recomp.PushActiveCall(33995938);
    Funcs.FUN_020189D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995938)) return;
L_0206bca2:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995936, 7, true);
    ctx.R1 = Loads.Word(ctx.R4 + 0x24);
    // The first chain's result lands at offset 0x1c of the sub-object at +0x24.
    Memory.Write32(ctx.R1 + 0x1c, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R4 + 0x40);
    ctx.R1 = Loads.Word(ctx.R4 + 0x34);
    uint r0_101 = ctx.R0;
    uint imm_2 = 1;
    uint r0_104;
    {
        // The second chain uses [+0x34] * ([+0x40] + 1). With [+0x34] = 3 and [+0x40] = 2, the
        // first product is 6 and this one is 9.
        ctx.V = (((int)(r0_101 ^ (r0_104 = r0_101 + imm_2)) & (int)(imm_2 ^ r0_104)) < 0);
        ctx.R0 = r0_104;
    }
    uint r0_105 = ctx.R1 * ctx.R0;
    ctx.R0 = r0_105;
    ctx.Z = r0_105 == 0;
    // A zero product follows the same reversed-argument path as in the first chain.
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33995970, true);
        goto L_0206bcc2;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33995936, 3, true);
    uint r0_112 = ctx.R0 << 12;
    ctx.N = (int)(r0_112) < 0;
    ctx.Z = r0_112 == 0;
    ctx.C = (ctx.R0 & 0x100000) != 0;
    ctx.R0 = r0_112;
    Scheduler.Cycles += CPUTiming.JumpCycles(33653520, false);
    ctx.R14 = 33995959;
    Recomp.PushActiveCall(33995958);
    Funcs.FUN_02018310(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995958)) return;
L_0206bcb6:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995936, 5, true);
    uint r0_119 = ctx.R0;
    uint imm4_2 = 0;
        ctx.R1 = r0_119 + imm4_2;
        ctx.V = (((int)(r0_119 ^ ctx.R1) & (int)(imm4_2 ^ ctx.R1)) < 0);
    ctx.R0 = 0x3f;
    uint r0_126 = ctx.R0 << 24;
    ctx.N = (int)(r0_126) < 0;
    ctx.Z = r0_126 == 0;
    ctx.C = (ctx.R0 & 0x100) != 0;
    ctx.R0 = r0_126;
    Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
    ctx.R14 = 33995969;
    Recomp.PushActiveCall(33995968);
    Funcs.FUN_02018F44(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995968)) return;
L_0206bcc0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995968, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33995984, true);
    goto L_0206bcd0;
L_0206bcc2:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995968, 3, true);
    uint r0_129 = ctx.R0 << 12;
    ctx.N = (int)(r0_129) < 0;
    ctx.Z = r0_129 == 0;
    ctx.C = (ctx.R0 & 0x100000) != 0;
    ctx.R0 = r0_129;
    Scheduler.Cycles += CPUTiming.JumpCycles(33653520, false);
    ctx.R14 = 33995977;
    Recomp.PushActiveCall(33995976);
    Funcs.FUN_02018310(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995976)) return;
L_0206bcc8:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995968, 4, true);
    ctx.R1 = 0x3f;
    uint r1_163 = ctx.R1 << 24;
    ctx.N = (int)(r1_163) < 0;
    ctx.Z = r1_163 == 0;
    ctx.C = (ctx.R1 & 0x100) != 0;
    ctx.R1 = r1_163;
    Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
    ctx.R14 = 33995985;
    Recomp.PushActiveCall(33995984);
    Funcs.FUN_02019174(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995984)) return;
L_0206bcd0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995968, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
    ctx.R14 = 33995989;
    Recomp.PushActiveCall(33995988);
    Funcs.FUN_020189D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33995988)) return;
L_0206bcd4:
    Scheduler.Cycles += CPUTiming.FetchCycles(33995968, 6, true);
    ctx.R1 = Loads.Word(ctx.R4 + 0x24);
    // The second chain's result goes to offset 0x2c of the same sub-object.
    Memory.Write32(ctx.R1 + 0x2c, ctx.R0);
    ctx.R1 = Loads.Word(ctx.R4 + 0x34);
    ctx.R0 = Loads.Word(ctx.R4 + 0x40);
    // The third chain repeats the first product, [+0x34] * [+0x40], for the sub-object at +0x28.
    // Both sub-objects therefore end up with the same pair of results.
    uint r1_147 = ctx.R1 * ctx.R0;
    ctx.R0 = r1_147;
    ctx.Z = r1_147 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996018, true);
        goto L_0206bcf2;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33996000, 3, true);
    uint r0_154 = ctx.R0 << 12;
    ctx.N = (int)(r0_154) < 0;
    ctx.Z = r0_154 == 0;
    ctx.C = (ctx.R0 & 0x100000) != 0;
    ctx.R0 = r0_154;
    Scheduler.Cycles += CPUTiming.JumpCycles(33653520, false);
    ctx.R14 = 33996007;
    Recomp.PushActiveCall(33996006);
    Funcs.FUN_02018310(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996006)) return;
L_0206bce6:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996000, 5, true);
    uint r0_172 = ctx.R0;
    uint imm4_3 = 0;
        ctx.R1 = r0_172 + imm4_3;
        ctx.V = (((int)(r0_172 ^ ctx.R1) & (int)(imm4_3 ^ ctx.R1)) < 0);
    ctx.R0 = 0x3f;
    uint r0_179 = ctx.R0 << 24;
    ctx.N = (int)(r0_179) < 0;
    ctx.Z = r0_179 == 0;
    ctx.C = (ctx.R0 & 0x100) != 0;
    ctx.R0 = r0_179;
    Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
    ctx.R14 = 33996017;
    Recomp.PushActiveCall(33996016);
    Funcs.FUN_02018F44(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996016)) return;
L_0206bcf0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996000, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33996032, true);
    goto L_0206bd00;
L_0206bcf2:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996000, 3, true);
    uint r0_182 = ctx.R0 << 12;
    ctx.N = (int)(r0_182) < 0;
    ctx.Z = r0_182 == 0;
    ctx.C = (ctx.R0 & 0x100000) != 0;
    ctx.R0 = r0_182;
    Scheduler.Cycles += CPUTiming.JumpCycles(33653520, false);
    ctx.R14 = 33996025;
    Recomp.PushActiveCall(33996024);
    Funcs.FUN_02018310(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996024)) return;
L_0206bcf8:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996000, 4, true);
    ctx.R1 = 0x3f;
    uint r1_210 = ctx.R1 << 24;
    ctx.N = (int)(r1_210) < 0;
    ctx.Z = r1_210 == 0;
    ctx.C = (ctx.R1 & 0x100) != 0;
    ctx.R1 = r1_210;
    Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
    ctx.R14 = 33996033;
    Recomp.PushActiveCall(33996032);
    Funcs.FUN_02019174(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996032)) return;
L_0206bd00:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996032, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
    ctx.R14 = 33996037;
    Recomp.PushActiveCall(33996036);
    Funcs.FUN_020189D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996036)) return;
L_0206bd04:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996032, 7, true);
    ctx.R1 = Loads.Word(ctx.R4 + 0x28);
    // The third result goes to offset 0x1c of the sub-object at +0x28.
    Memory.Write32(ctx.R1 + 0x1c, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R4 + 0x40);
    ctx.R1 = Loads.Word(ctx.R4 + 0x34);
    uint r0_165 = ctx.R0;
    uint imm_3 = 1;
    uint r0_168;
    {
        // The fourth chain again uses ([+0x40] + 1) * [+0x34].
        ctx.V = (((int)(r0_165 ^ (r0_168 = r0_165 + imm_3)) & (int)(imm_3 ^ r0_168)) < 0);
        ctx.R0 = r0_168;
    }
    uint r0_169 = ctx.R1 * ctx.R0;
    ctx.R0 = r0_169;
    ctx.Z = r0_169 == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996068, true);
        goto L_0206bd24;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33996032, 3, true);
    uint r0_176 = ctx.R0 << 12;
    ctx.N = (int)(r0_176) < 0;
    ctx.Z = r0_176 == 0;
    ctx.C = (ctx.R0 & 0x100000) != 0;
    ctx.R0 = r0_176;
    Scheduler.Cycles += CPUTiming.JumpCycles(33653520, false);
    ctx.R14 = 33996057;
    Recomp.PushActiveCall(33996056);
    Funcs.FUN_02018310(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996056)) return;
L_0206bd18:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996032, 4, true) + CPUTiming.FetchCycles(33996064, 1, true);
    uint r0_184 = ctx.R0;
    uint imm4_4 = 0;
        ctx.R1 = r0_184 + imm4_4;
        ctx.V = (((int)(r0_184 ^ ctx.R1) & (int)(imm4_4 ^ ctx.R1)) < 0);
    ctx.R0 = 0x3f;
    uint r0_191 = ctx.R0 << 24;
    ctx.N = (int)(r0_191) < 0;
    ctx.Z = r0_191 == 0;
    ctx.C = (ctx.R0 & 0x100) != 0;
    ctx.R0 = r0_191;
    Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
    ctx.R14 = 33996067;
    Recomp.PushActiveCall(33996066);
    Funcs.FUN_02018F44(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996066)) return;
L_0206bd22:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996064, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33996082, true);
    goto L_0206bd32;
L_0206bd24:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996064, 3, true);
    uint r0_194 = ctx.R0 << 12;
    ctx.N = (int)(r0_194) < 0;
    ctx.Z = r0_194 == 0;
    ctx.C = (ctx.R0 & 0x100000) != 0;
    ctx.R0 = r0_194;
    Scheduler.Cycles += CPUTiming.JumpCycles(33653520, false);
    ctx.R14 = 33996075;
    Recomp.PushActiveCall(33996074);
    Funcs.FUN_02018310(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996074)) return;
L_0206bd2a:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996064, 4, true);
    ctx.R1 = 0x3f;
    uint r1_226 = ctx.R1 << 24;
    ctx.N = (int)(r1_226) < 0;
    ctx.Z = r1_226 == 0;
    ctx.C = (ctx.R1 & 0x100) != 0;
    ctx.R1 = r1_226;
    Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
    ctx.R14 = 33996083;
    Recomp.PushActiveCall(33996082);
    Funcs.FUN_02019174(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996082)) return;
L_0206bd32:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996064, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
    ctx.R14 = 33996087;
    Recomp.PushActiveCall(33996086);
    Funcs.FUN_020189D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996086)) return;
L_0206bd36:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996064, 2, true);
    ctx.R1 = Loads.Word(ctx.R4 + 0x28);
    // The fourth result goes to offset 0x2c of the sub-object at +0x28, completing the four
    // updates that run only when the value at +0x40 changed.
    Memory.Write32(ctx.R1 + 0x2c, ctx.R0);
L_0206bd3a:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996064, 3, true) + CPUTiming.FetchCycles(33996096, 2, true);
    // The second watched value is read from +0x8→+0x20 and compared with the copy cached at +0x44.
    // When they are equal, the step at +0x3c is kept.
    ctx.R2 = Loads.Word(ctx.R4 + 0x8);
    ctx.R0 = Loads.Word(ctx.R4 + 0x44);
    ctx.R1 = Loads.Word(ctx.R2 + 0x20);
    {
        uint __result = ctx.R1 - ctx.R0;
        ctx.Z = __result == 0;
    }
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996176, true);
        goto L_0206bd90;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33996096, 4, true);
    // The new value is cached at once. The branch below then splits on its sign.
    Memory.Write32(ctx.R4 + 0x44, ctx.R1);
    uint r1_235 = ctx.R1;
    uint r0_201 = 0;
    {
        uint __result = r1_235 - r0_201;
        ctx.N = (int)(__result) < 0;
        ctx.Z = __result == 0;
        ctx.V = (((int)(r1_235 ^ r0_201) & (int)(r1_235 ^ __result)) < 0);
    }
    // The same word is loaded again into R0, which is the argument for the FUN_020182C8 call on
    // both branches.
    ctx.R0 = Loads.Word(ctx.R2 + 0x20);
    // The condition Z || N != V means signed less-or-equal. Zero or negative values take
    // L_0206bd60, which uses FUN_02019174 with the constant in R1; positive values use
    // FUN_02018F44 with the constant in R0.
    if (ctx.Z || ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996128, true);
        goto L_0206bd60;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33996096, 4, true);
    // This store repeats the one above with the same word, and it is done on both branches.
    Memory.Write32(ctx.R4 + 0x44, ctx.R0);
    // The input is shifted left by 12 before FUN_020182C8. For example, 2 passes as 0x2000.
    uint r0_208 = ctx.R0 << 12;
    ctx.N = (int)(r0_208) < 0;
    ctx.Z = r0_208 == 0;
    ctx.C = (ctx.R0 & 0x100000) != 0;
    ctx.R0 = r0_208;
    Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
    ctx.R14 = 33996117;
    Recomp.PushActiveCall(33996116);
    Funcs.FUN_020182C8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996116)) return;
L_0206bd54:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996096, 5, true);
    uint r0_215 = ctx.R0;
    uint imm4_5 = 0;
        ctx.R1 = r0_215 + imm4_5;
        ctx.V = (((int)(r0_215 ^ ctx.R1) & (int)(imm4_5 ^ ctx.R1)) < 0);
    ctx.R0 = 0x3f;
    uint r0_222 = ctx.R0 << 24;
    ctx.N = (int)(r0_222) < 0;
    ctx.Z = r0_222 == 0;
    ctx.C = (ctx.R0 & 0x100) != 0;
    ctx.R0 = r0_222;
    Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
    ctx.R14 = 33996127;
    Recomp.PushActiveCall(33996126);
    Funcs.FUN_02018F44(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996126)) return;
L_0206bd5e:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996096, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33996144, true);
    goto L_0206bd70;
L_0206bd60:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996128, 4, true);
    Memory.Write32(ctx.R4 + 0x44, ctx.R0);
    uint r0_229 = ctx.R0 << 12;
    ctx.N = (int)(r0_229) < 0;
    ctx.Z = r0_229 == 0;
    ctx.C = (ctx.R0 & 0x100000) != 0;
    ctx.R0 = r0_229;
    Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
    ctx.R14 = 33996137;
    Recomp.PushActiveCall(33996136);
    Funcs.FUN_020182C8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996136)) return;
L_0206bd68:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996128, 4, true);
    ctx.R1 = 0x3f;
    uint r1_240 = ctx.R1 << 24;
    ctx.N = (int)(r1_240) < 0;
    ctx.Z = r1_240 == 0;
    ctx.C = (ctx.R1 & 0x100) != 0;
    ctx.R1 = r1_240;
    Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
    ctx.R14 = 33996145;
    Recomp.PushActiveCall(33996144);
    Funcs.FUN_02019174(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996144)) return;
L_0206bd70:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996128, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
    ctx.R14 = 33996149;
    Recomp.PushActiveCall(33996148);
    Funcs.FUN_020189D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33996148)) return;
L_0206bd74:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996128, 6, true) + CPUTiming.FetchCycles(33996160, 8, true);
    // This builds the 64-bit value R0 << 10 in R3:R2, sign-extending through R3, then adds 0x800
    // with carry and keeps bits 12–43. The result is R0 * 0x400 / 0x1000, rounded, with no 32-bit
    // overflow. For example, R0 = 0x1000 gives 0x400800 >> 12 = 0x400, and R0 = 6 gives (0x1800 +
    // 0x800) >> 12 = 2.
    ctx.R2 = (uint)((int)(ctx.R0) >> 31);
    ctx.R3 = ctx.R2 << 10;
    ctx.R1 = ctx.R0 >> 22;
    ctx.R2 = ctx.R0 << 10;
    ctx.R0 = 2;
    ctx.R3 = ctx.R3 | ctx.R1;
    ctx.R1 = 0;
    ctx.R0 = ctx.R0 << 10;
    uint r2_54 = ctx.R2;
    uint r0_234 = ctx.R0;
    uint r2_57;
    {
        ctx.C = (r2_57 = r2_54 + r0_234) < r2_54;
        ctx.R2 = r2_57;
        ctx.R3 = ctx.R3 + ctx.R1 + (uint)(ctx.C ? 1 : 0);
    }
    ctx.R0 = ctx.R3 << 20;
    ctx.R1 = ctx.R2 >> 12;
    ctx.R1 = ctx.R1 | ctx.R0;
    // The rounded value becomes the step that is added to the accumulator on every pass below.
    Memory.Write32(ctx.R4 + 0x3c, ctx.R1);
L_0206bd90:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996160, 5, true);
    // The third watched value is read from +0x8→+0x24 and compared with the copy cached at +0x48.
    // When they are equal, the table lookups are skipped.
    ctx.R0 = Loads.Word(ctx.R4 + 0x8);
    ctx.R1 = Loads.Word(ctx.R0 + 0x24);
    ctx.R0 = Loads.Word(ctx.R4 + 0x48);
    {
        uint __result = ctx.R1 - ctx.R0;
        ctx.Z = __result == 0;
    }
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996220, true);
        goto L_0206bdbc;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33996160, 3, true);
    Memory.Write32(ctx.R4 + 0x48, ctx.R1);
    {
        uint r1_245 = ctx.R1;
        uint r0_240 = 0;
        uint r1_258;
        {
            ctx.N = (int)(r1_258 = r1_245 - r0_240) < 0;
            ctx.V = (((int)(r1_245 ^ r0_240) & (int)(r1_245 ^ r1_258)) < 0);
        }
        // A negative value is cached but leaves the halfword fields unchanged.
        if (ctx.N != ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(33996220, true);
            goto L_0206bdbc;
        }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33996192, 2, true);
    uint r1_266 = ctx.R1;
    uint r0_245 = 4;
    uint r1_273;
    {
        ctx.N = (int)(r1_273 = r1_266 - r0_245) < 0;
        ctx.Z = r1_273 == 0;
        ctx.V = (((int)(r1_266 ^ r0_245) & (int)(r1_266 ^ r1_273)) < 0);
    }
    // Values above 4 also skip, so only indexes 0 through 4 reach the table.
    if (!ctx.Z && ctx.N == ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996220, true);
        goto L_0206bdbc;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33996192, 12, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33996316);
    // The index is doubled to address halfwords in the table at 0x20E4D50. For example, index 3
    // reads the entry at byte offset 6.
    ctx.R2 = 0x20e4d50;
    ctx.R0 = ctx.R1 << 1;
    ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R0);
    ctx.R0 = Loads.Word(ctx.R4 + 0x24);
    ctx.R0 = ctx.R0 + 0x58;
    // The same table entry is written at offset 0x58 of both sub-objects. The second lookup reuses
    // the index just cached at +0x48.
    Memory.Write16(ctx.R0, (ushort)(ctx.R1));
    ctx.R0 = Loads.Word(ctx.R4 + 0x48);
    ctx.R0 = ctx.R0 << 1;
    ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R0);
    ctx.R0 = Loads.Word(ctx.R4 + 0x28);
    ctx.R0 = ctx.R0 + 0x58;
    Memory.Write16(ctx.R0, (ushort)(ctx.R1));
L_0206bdbc:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996192, 2, true) + CPUTiming.FetchCycles(33996224, 5, true);
    // The accumulator at +0x38 grows by the step at +0x3c and is compared, signed, with the limit
    // at +0x30.
    ctx.R1 = Loads.Word(ctx.R4 + 0x38);
    ctx.R0 = Loads.Word(ctx.R4 + 0x3c);
    ctx.R1 = ctx.R1 + ctx.R0;
    ctx.R0 = Loads.Word(ctx.R4 + 0x30);
    Memory.Write32(ctx.R4 + 0x38, ctx.R1);
    uint r1_282 = ctx.R1;
    uint r0_258 = ctx.R0;
    {
        uint __result = r1_282 - r0_258;
        ctx.N = (int)(__result) < 0;
        ctx.Z = __result == 0;
        ctx.V = (((int)(r1_282 ^ r0_258) & (int)(r1_282 ^ __result)) < 0);
    }
    if (ctx.Z || ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996240, true);
        goto L_0206bdd0;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33996224, 3, true);
    ctx.R0 = 1;
    ctx.R0 = ctx.R0 << 12;
    // Past the limit, the accumulator restarts at 0x1000. For example, 0x3000 + 0x400 = 0x3400
    // exceeds a limit of 0x3200, so it becomes 0x1000.
    Memory.Write32(ctx.R4 + 0x38, ctx.R0);
L_0206bdd0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996224, 6, true);
    ctx.R0 = Loads.Word(ctx.R4 + 0x24);
    // The reference halfword is read unsigned, at offset 0x10 of the object that the sub-object at
    // +0x24 points to from its offset 0x78.
    ctx.R0 = Loads.Word(ctx.R0 + 0x78);
    ctx.R1 = Loads.Halfword(ctx.R0 + 0x10);
    ctx.R0 = Loads.Word(ctx.R4 + 0x38);
    {
        uint r0_251 = ctx.R0;
        uint r0_266 = 0;
        uint r0_279;
        {
            ctx.N = (int)(r0_279 = r0_251 - r0_266) < 0;
            ctx.V = (((int)(r0_251 ^ r0_266) & (int)(r0_251 ^ r0_279)) < 0);
        }
        // A non-negative accumulator is shifted right by 12 directly.
        if (ctx.N == ctx.V)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(33996260, true);
            goto L_0206bde4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33996224, 2, true) + CPUTiming.FetchCycles(33996256, 2, true);
        // A negative accumulator is negated, shifted and negated back, so the division rounds
        // toward zero. For example, -0x1800 gives -1, where a plain arithmetic shift would give
        // -2.
        ctx.R0 = 0 - ctx.R0;
        ctx.R0 = (uint)((int)(ctx.R0) >> 12);
        ctx.R0 = 0 - ctx.R0;
        Scheduler.Cycles += CPUTiming.JumpCycles(33996262, true);
        goto L_0206bde6;
    }
L_0206bde4:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996256, 1, true);
    ctx.R0 = (uint)((int)(ctx.R0) >> 12);
L_0206bde6:
    Scheduler.Cycles += CPUTiming.FetchCycles(33996256, 5, true);
    {
        // The offset is (reference - accumulator / 0x1000) << 5. For example, a reference of 0x20
        // and an accumulator of 0x1000 give 31 << 5 = 0x3E0.
        ctx.R0 = ctx.R1 - ctx.R0;
        ctx.R1 = ctx.R0 << 5;
    }
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33996320);
    ctx.R0 = 0x5ff;
    uint r1_303 = ctx.R1;
    uint r0_286 = ctx.R0;
    uint r0_292;
    {
        ctx.N = (int)(r0_292 = r1_303 - r0_286) < 0;
        ctx.Z = r0_292 == 0;
        ctx.C = r1_303 >= r0_286;
        ctx.V = (((int)(r1_303 ^ r0_286) & (int)(r1_303 ^ r0_292)) < 0);
    }
    // The comparison is signed, so results up to 0x5FF, including negative ones, are kept as they
    // are.
    if (ctx.Z || ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33996274, true);
        goto L_0206bdf2;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(33996256, 1, true);
    // Results above 0x5FF are replaced by 0. For example, a reference of 0x40 with an accumulator
    // of 0x3000 gives 61 << 5 = 0x7A0, which becomes 0.
    ctx.R1 = 0;
    uint lr_21;
L_0206bdf2:
    do
    {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33996256, 7, true) + CPUTiming.FetchCycles(33996288, 13, true);
        ctx.R0 = Loads.Word(ctx.R4 + 0x28);
        // The offset is stored as 16 bits in the sub-object at +0x28, then read back sign-extended
        // and copied to offset 0x30 of the sub-object at +0x24. For example, -32 is stored as
        // 0xFFE0 and read back as -32.
        Memory.Write16(ctx.R0 + 0x20, (ushort)(ctx.R1));
        ctx.R1 = Loads.Word(ctx.R4 + 0x28);
        ctx.R0 = 0x20;
        ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
        ctx.R0 = Loads.Word(ctx.R4 + 0x24);
        Memory.Write16(ctx.R0 + 0x30, (ushort)(ctx.R1));
        ctx.R1 = Loads.Word(ctx.R4 + 0x38);
        ctx.R0 = Loads.Word(ctx.R4 + 0x24);
        // The sub-object at +0x24 receives the accumulator at 0x18 and the limit at 0x28. The
        // sub-object at +0x28 receives 0 at 0x18 and the accumulator at 0x28.
        Memory.Write32(ctx.R0 + 0x18, ctx.R1);
        ctx.R1 = Loads.Word(ctx.R4 + 0x30);
        ctx.R0 = Loads.Word(ctx.R4 + 0x24);
        Memory.Write32(ctx.R0 + 0x28, ctx.R1);
        ctx.R0 = Loads.Word(ctx.R4 + 0x28);
        ctx.R1 = 0;
        {
            ctx.N = (int)(ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
        }
        Memory.Write32(ctx.R0 + 0x18, ctx.R1);
        ctx.R1 = Loads.Word(ctx.R4 + 0x38);
        ctx.R0 = Loads.Word(ctx.R4 + 0x28);
        Memory.Write32(ctx.R0 + 0x28, ctx.R1);
        sp310 = ctx.R13;
        // Reloads the R4 and return address pushed on entry, then releases the 8 bytes of stack.
        ctx.R4 = Memory.Read32(sp310);
        lr_21 = Memory.Read32(sp310 + 0x4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp310, 2, false);
        ctx.R13 = sp310 + 8;
        Scheduler.Cycles += CPUTiming.JumpCycles(lr_21, (lr_21 & 1) != 0);
        // Returning to the caller's own address ends the routine through L_exit.
        if ((lr_21 &~ 1U) == entryLr) goto L_exit;
        // A return address that lands on one of these labels inside the routine continues there,
        // with the registers as they now stand.
        switch (lr_21 &~ 1U)
        {
            case 33995920: goto L_0206bc90;
            case 33995934: goto L_0206bc9e;
            case 33995970: goto L_0206bcc2;
            case 33995984: goto L_0206bcd0;
            case 33996018: goto L_0206bcf2;
            case 33996032: goto L_0206bd00;
            case 33996068: goto L_0206bd24;
            case 33996082: goto L_0206bd32;
            case 33996090: goto L_0206bd3a;
            case 33996128: goto L_0206bd60;
            case 33996144: goto L_0206bd70;
            case 33996176: goto L_0206bd90;
            case 33996220: goto L_0206bdbc;
            case 33996240: goto L_0206bdd0;
            case 33996260: goto L_0206bde4;
            case 33996262: goto L_0206bde6;
        }
    } while ((lr_21 &~ 1U) == 33996274);
    // Any other address within this routine's own range is not a valid landing point and raises a
    // jump error.
    if (((lr_21 &~ 1U) - 33995874) < 450)
    {
        throw Recomp.JumpError("FUN_0206BC60", 33996312, lr_21);
    }
    // Any address outside the routine is handed to the indirect-jump handler. TailJump then
    // receives the link register as it stood before that handler ran, together with the entry
    // return address.
    uint savedLr = ctx.R14;
    Recomp.IndirectJump(ctx, lr_21);
    Recomp.TailJump(ctx, savedLr, entryLr);
// Bit 0 of the return address sets the CPSR T bit (bit 5), selecting the instruction state returned
// to.
L_exit:
    ctx.WriteCPSR((ctx.CPSR &~ 0x20U) | ((lr_21 & 1) << 5), 0xFF);
}
    }
}
