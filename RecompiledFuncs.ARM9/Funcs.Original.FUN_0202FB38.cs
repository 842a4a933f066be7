/*
 * Sets up an object whose base address arrives in R0 by running an ARM9 Thumb routine against a
 * RecompContext. It saves R3–R7 and LR, stores the object from R1 into field +148 and increments
 * that object's first word, records the index from R2, then fills derived fields, a flag word at
 * +416 and a buffer of 48-byte entries through helper calls. Every step adds to Scheduler.Cycles,
 * and each call is wrapped in PushActiveCall/PopActiveCall so an unwinding can re-enter at the
 * matching Resume label. It ends by restoring the saved registers and returning through the popped
 * address, taking the Thumb state from its low bit.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
public static void FUN_0202FB38(RecompContext ctx) {
NoteEntry(0x0202FB38u);
// The caller's return address with bit 0 cleared; the epilogue compares the popped LR against it
// to tell a normal return from a redirected one.
uint _sc = ctx.R14 & ~1u;

    // When a pending resume is set, execution continues at the label after the call that was being
    // unwound, skipping the prologue so the stack frame already pushed is reused.
    if (HasPendingResume) {
        if (TakePendingResume(0x0202FB4Eu)) goto Resume_0202FB4E;
        if (TakePendingResume(0x0202FB6Cu)) goto Resume_0202FB6C;
        if (TakePendingResume(0x0202FBBEu)) goto Resume_0202FBBE;
        if (TakePendingResume(0x0202FBD2u)) goto Resume_0202FBD2;
        if (TakePendingResume(0x0202FBE0u)) goto Resume_0202FBE0;
        if (TakePendingResume(0x0202FBE8u)) goto Resume_0202FBE8;
        if (TakePendingResume(0x0202FBF2u)) goto Resume_0202FBF2;
        if (TakePendingResume(0x0202FBFEu)) goto Resume_0202FBFE;
        if (TakePendingResume(0x0202FC0Au)) goto Resume_0202FC0A;
        if (TakePendingResume(0x0202FC10u)) goto Resume_0202FC10;
        if (TakePendingResume(0x0202FC22u)) goto Resume_0202FC22;
        if (TakePendingResume(0x0202FC2Cu)) goto Resume_0202FC2C;
        if (TakePendingResume(0x0202FC3Cu)) goto Resume_0202FC3C;
    }

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FB20u, 4, true) + CPUTiming.FetchCycles(0x0202FB40u, 5, true);
    NoteBlock(ctx, 0x0202FB38u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202FB38u);
    // Pushes R3–R7 and LR as one 24-byte frame; the epilogue reads them back from the same
    // offsets, so the two layouts must stay in step.
    uint sp = ctx.R13;
    uint spA = sp - 24u;
    Memory.Write32(spA + 0u, ctx.R3);
    Memory.Write32(spA + 4u, ctx.R4);
    Memory.Write32(spA + 8u, ctx.R5);
    Memory.Write32(spA + 12u, ctx.R6);
    Memory.Write32(spA + 16u, ctx.R7);
    Memory.Write32(spA + 20u, ctx.R14);
    // Cycles are subtracted here because consecutive stores cost less than the per-access charge
    // already counted.
    Scheduler.Cycles -= CPUTiming.SequentialSaving(spA, 6, true);
    ctx.R13 = sp - 24u;
    // R5 keeps the object base and R6 keeps the R2 index for the rest of the routine, since helper
    // calls may overwrite R0–R3.
    ctx.R5 = ctx.R0;
    ctx.R4 = ctx.R1;
    ctx.R1 = ctx.R5;
    ctx.R1 = ctx.R1 + 148u;
    ctx.R1 = Loads.Word(ctx.R1);
    ctx.R6 = ctx.R2;
    uint calc_d0 = ctx.R1;
    uint calc_d1 = 0u;
    uint calc_d2 = calc_d0 - calc_d1;
    ctx.N = (int)(calc_d2) < 0;
    ctx.Z = calc_d2 == 0;
    ctx.C = calc_d0 >= calc_d1;
    ctx.V = ((int)((int)(calc_d0 ^ calc_d1) & (int)(calc_d0 ^ calc_d2)) < 0);
    // Z is set only when the word at +148 is zero; for a nonzero word the old object is passed to
    // FUN_0202FAE4 in R1, with R0 still holding the base.
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FB4Eu, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FB40u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FAE4u, true);
        // LR gets the resume address plus 1 so the callee returns in Thumb state, as every call
        // below does.
        ctx.R14 = 0x0202FB4Fu;
        PushActiveCall(0x0202FB4Eu);
        Funcs.FUN_0202FAE4(ctx);
        PopActiveCall();
        // While unwinding, a return happens unless TryResumeAt claims this address, in which case
        // execution carries on at the next label.
        if (IsUnwinding && !TryResumeAt(0x0202FB4Eu)) return;
    }
    Resume_0202FB4E:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FB40u, 9, true) + CPUTiming.FetchCycles(0x0202FB60u, 6, true);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 148u;
    Memory.Write32(ctx.R0, ctx.R4);
    ctx.R0 = Loads.Word(ctx.R4);
    ctx.R1 = ctx.R6;
    // Increments the first word of the object now stored at +148, after which +152 takes the index
    // from R6.
    ctx.R0 = ctx.R0 + 1u;
    Memory.Write32(ctx.R4, ctx.R0);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 152u;
    Memory.Write32(ctx.R0, ctx.R6);
    ctx.R0 = ctx.R5;
    uint calc_d3 = ctx.R0;
    uint calc_d4 = 148u;
    uint calc_d5 = calc_d3 + calc_d4;
    ctx.N = (int)(calc_d5) < 0;
    ctx.Z = calc_d5 == 0;
    ctx.C = calc_d5 < calc_d3;
    ctx.V = ((int)((int)(calc_d3 ^ calc_d5) & (int)(calc_d4 ^ calc_d5)) < 0);
    ctx.R0 = calc_d5;
    ctx.R0 = Loads.Word(ctx.R0);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F728u, true);
    ctx.R14 = 0x0202FB6Du;
    PushActiveCall(0x0202FB6Cu);
    Funcs.FUN_0202F728(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FB6Cu)) return;
    Resume_0202FB6C:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FB60u, 10, true) + CPUTiming.FetchCycles(0x0202FB80u, 16, true) + CPUTiming.FetchCycles(0x0202FBA0u, 15, true);
    ctx.R1 = ctx.R5;
    ctx.R1 = ctx.R1 + 160u;
    // The result of FUN_0202F728, which was given the +148 object and the index, goes to +160; R0
    // still holds it when byte 23 is read below.
    Memory.Write32(ctx.R1, ctx.R0);
    ctx.R1 = ctx.R5;
    ctx.R1 = ctx.R1 + 148u;
    ctx.R2 = Loads.Word(ctx.R1);
    // Field +156 gets the +148 object plus 48 plus index×16; for index 2 that is object+80.
    ctx.R1 = ctx.R6 << 4;
    ctx.R2 = ctx.R2 + 48u;
    ctx.R2 = ctx.R2 + ctx.R1;
    ctx.R1 = ctx.R5;
    ctx.R4 = 26u;
    ctx.R1 = ctx.R1 + 156u;
    Memory.Write32(ctx.R1, ctx.R2);
    // 26 shifted left by 4 gives 416, the offset of the flag word; R4 keeps 416 so later fields
    // are addressed as 416 minus a constant.
    ctx.R4 = ctx.R4 << 4;
    ctx.R2 = Loads.Word(ctx.R5 + ctx.R4);
    ctx.R1 = 4u;
    // Sets bit 2 and clears bits 4 and 3, writes the word, then sets the halfword at +412 to 1
    // before more bits are cleared.
    ctx.R1 = ctx.R1 | ctx.R2;
    ctx.R2 = 16u;
    ctx.R1 = ctx.R1 & ~ctx.R2;
    ctx.R2 = 8u;
    ctx.R1 = ctx.R1 & ~ctx.R2;
    Memory.Write32(ctx.R5 + ctx.R4, ctx.R1);
    ctx.R3 = 1u;
    ctx.R2 = ctx.R4 - 4u;
    Memory.Write16(ctx.R5 + ctx.R2, (ushort)ctx.R3);
    ctx.R2 = 128u;
    ctx.R1 = ctx.R1 & ~ctx.R2;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202FC40u);
    ctx.R2 = 4294967039u;
    ctx.R6 = 0u;
    // The two masks clear bit 8 and bit 9; together with the earlier bit 7 clear, the word is
    // written back and the halfword at +414 is zeroed.
    ctx.R2 = ctx.R2 & ctx.R1;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202FC44u);
    ctx.R1 = 4294966783u;
    ctx.R7 = 48u;
    ctx.R1 = ctx.R1 & ctx.R2;
    Memory.Write32(ctx.R5 + ctx.R4, ctx.R1);
    ctx.R1 = ctx.R4 - 2u;
    Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R6);
    ctx.R1 = Memory.Read8(ctx.R0 + 23u);
    uint calc_d6 = ctx.R1;
    uint calc_d7 = 0u;
    uint calc_d8 = calc_d6 + calc_d7;
    ctx.C = calc_d8 < calc_d6;
    ctx.V = ((int)((int)(calc_d6 ^ calc_d8) & (int)(calc_d7 ^ calc_d8)) < 0);
    ctx.R0 = calc_d8;
    // R0 becomes 48 times the count byte at offset 23 of the +160 object; a count of 3 gives 144,
    // passed to FUN_02026998, whose result is stored at +404.
    uint calc_d9 = (uint)(ctx.R7 * ctx.R0);
    ctx.R0 = calc_d9;
    ctx.N = (int)(calc_d9) < 0;
    ctx.Z = calc_d9 == 0;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
    ctx.R14 = 0x0202FBBFu;
    PushActiveCall(0x0202FBBEu);
    Funcs.FUN_02026998(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FBBEu)) return;
    Resume_0202FBBE:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FBA0u, 1, true) + CPUTiming.FetchCycles(0x0202FBC0u, 9, true);
    ctx.R1 = ctx.R4;
    ctx.R1 = ctx.R1 - 12u;
    Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
    ctx.R1 = ctx.R4;
    // 416 minus 96 gives +320; FUN_01FF97D0 is called with R0 = 0, R1 = base+320 and R2 = 32.
    ctx.R1 = ctx.R1 - 96u;
    ctx.R0 = 0u;
    uint calc_da = ctx.R5;
    uint calc_db = ctx.R1;
    uint calc_dc = calc_da + calc_db;
    ctx.C = calc_dc < calc_da;
    ctx.V = ((int)((int)(calc_da ^ calc_dc) & (int)(calc_db ^ calc_dc)) < 0);
    ctx.R1 = calc_dc;
    uint calc_dd = 32u;
    ctx.N = (int)(calc_dd) < 0;
    ctx.Z = calc_dd == 0;
    ctx.R2 = calc_dd;
    Scheduler.Cycles += 2;
    ctx.R14 = 0x0202FBD3u;
    PushActiveCall(0x0202FBD2u);
    Funcs.FUN_01FF97D0(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FBD2u)) return;
    Resume_0202FBD2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FBC0u, 7, true);
    ctx.R0 = 32u;
    ctx.R7 = ctx.R7 + 240u;
    // 32 minus 33 wraps to 0xFFFFFFFF, and R7 becomes 48+240 = 288, so the second call gets R0 =
    // 0xFFFFFFFF, R1 = base+288 and R2 = 32.
    ctx.R0 = ctx.R0 - 33u;
    uint calc_de = ctx.R5;
    uint calc_df = ctx.R7;
    uint calc_e0 = calc_de + calc_df;
    ctx.C = calc_e0 < calc_de;
    ctx.V = ((int)((int)(calc_de ^ calc_e0) & (int)(calc_df ^ calc_e0)) < 0);
    ctx.R1 = calc_e0;
    uint calc_e1 = 32u;
    ctx.N = (int)(calc_e1) < 0;
    ctx.Z = calc_e1 == 0;
    ctx.R2 = calc_e1;
    Scheduler.Cycles += 2;
    ctx.R14 = 0x0202FBE1u;
    PushActiveCall(0x0202FBE0u);
    Funcs.FUN_01FF97D0(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FBE0u)) return;
    Resume_0202FBE0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FBE0u, 4, true);
    uint calc_e2 = ctx.R5;
    uint calc_e3 = 0u;
    uint calc_e4 = calc_e2 + calc_e3;
    ctx.C = calc_e4 < calc_e2;
    ctx.V = ((int)((int)(calc_e2 ^ calc_e4) & (int)(calc_e3 ^ calc_e4)) < 0);
    ctx.R0 = calc_e4;
    uint calc_e5 = 1u;
    ctx.N = (int)(calc_e5) < 0;
    ctx.Z = calc_e5 == 0;
    ctx.R1 = calc_e5;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F660u, true);
    ctx.R14 = 0x0202FBE9u;
    PushActiveCall(0x0202FBE8u);
    Funcs.FUN_0202F660(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FBE8u)) return;
    Resume_0202FBE8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FBE0u, 5, true);
    ctx.R0 = ctx.R4;
    // 416 minus 64 gives +352, the address passed to FUN_01FF865C after FUN_0202F660 was called
    // with the base and 1.
    ctx.R0 = ctx.R0 - 64u;
    uint calc_e6 = ctx.R5;
    uint calc_e7 = ctx.R0;
    uint calc_e8 = calc_e6 + calc_e7;
    ctx.N = (int)(calc_e8) < 0;
    ctx.Z = calc_e8 == 0;
    ctx.C = calc_e8 < calc_e6;
    ctx.V = ((int)((int)(calc_e6 ^ calc_e8) & (int)(calc_e7 ^ calc_e8)) < 0);
    ctx.R0 = calc_e8;
    Scheduler.Cycles += 2;
    ctx.R14 = 0x0202FBF3u;
    PushActiveCall(0x0202FBF2u);
    Funcs.FUN_01FF865C(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FBF2u)) return;
    Resume_0202FBF2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FBE0u, 6, true);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 160u;
    ctx.R0 = Loads.Word(ctx.R0);
    // Loop setup: R4 becomes 404, where the buffer pointer was stored, R7 re-reads the count byte,
    // and R6 is still the zero set earlier as the loop index.
    ctx.R4 = ctx.R4 - 12u;
    ctx.R7 = Memory.Read8(ctx.R0 + 23u);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FC10u, true);
    goto Resume_0202FC10;
    Resume_0202FBFE:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FBE0u, 1, true) + CPUTiming.FetchCycles(0x0202FC00u, 5, true);
    NoteBlock(ctx, 0x0202FBFEu);
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202FBFEu);
    ctx.R0 = 48u;
    ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
    // Each pass hands FUN_01FF865C the buffer address plus index×48, so entry 2 is at buffer+96.
    uint calc_e9 = (uint)(ctx.R6 * ctx.R0);
    ctx.R0 = calc_e9;
    uint calc_ea = ctx.R1;
    uint calc_eb = ctx.R0;
    uint calc_ec = calc_ea + calc_eb;
    ctx.N = (int)(calc_ec) < 0;
    ctx.Z = calc_ec == 0;
    ctx.C = calc_ec < calc_ea;
    ctx.V = ((int)((int)(calc_ea ^ calc_ec) & (int)(calc_eb ^ calc_ec)) < 0);
    ctx.R0 = calc_ec;
    Scheduler.Cycles += 2;
    ctx.R14 = 0x0202FC0Bu;
    PushActiveCall(0x0202FC0Au);
    Funcs.FUN_01FF865C(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FC0Au)) return;
    Resume_0202FC0A:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FC00u, 3, true);
    // The shifts keep the index to 8 bits, so 255 plus 1 becomes 0.
    ctx.R0 = ctx.R6 + 1u;
    ctx.R0 = ctx.R0 << 24;
    ctx.R6 = ctx.R0 >> 24;
    Resume_0202FC10:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FC00u, 2, true);
    uint calc_ed = ctx.R6;
    uint calc_ee = ctx.R7;
    // The unsigned compare ends the loop once index ≥ count; a count of zero skips the body
    // entirely.
    ctx.C = calc_ed >= calc_ee;
    if (!ctx.C) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FBFEu, true);
        goto Resume_0202FBFE;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FC00u, 6, true) + CPUTiming.FetchCycles(0x0202FC20u, 1, true);
    ctx.R1 = ctx.R5;
    ctx.R1 = ctx.R1 + 160u;
    ctx.R0 = ctx.R5;
    ctx.R1 = Loads.Word(ctx.R1);
    uint calc_ef = ctx.R0;
    uint calc_f0 = 164u;
    uint calc_f1 = calc_ef + calc_f0;
    ctx.N = (int)(calc_f1) < 0;
    ctx.Z = calc_f1 == 0;
    ctx.C = calc_f1 < calc_ef;
    ctx.V = ((int)((int)(calc_ef ^ calc_f1) & (int)(calc_f0 ^ calc_f1)) < 0);
    // FUN_0201C184 gets base+164 and the +160 result, then FUN_0201C338 gets base+164 and a
    // constant in R1.
    ctx.R0 = calc_f1;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C184u, true);
    ctx.R14 = 0x0202FC23u;
    PushActiveCall(0x0202FC22u);
    Funcs.FUN_0201C184(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FC22u)) return;
    Resume_0202FC22:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FC20u, 5, true);
    ctx.R0 = ctx.R5;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202FC48u);
    ctx.R1 = 33749333u;
    uint calc_f2 = ctx.R0;
    uint calc_f3 = 164u;
    uint calc_f4 = calc_f2 + calc_f3;
    ctx.N = (int)(calc_f4) < 0;
    ctx.Z = calc_f4 == 0;
    ctx.C = calc_f4 < calc_f2;
    ctx.V = ((int)((int)(calc_f2 ^ calc_f4) & (int)(calc_f3 ^ calc_f4)) < 0);
    ctx.R0 = calc_f4;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C338u, true);
    ctx.R14 = 0x0202FC2Du;
    PushActiveCall(0x0202FC2Cu);
    Funcs.FUN_0201C338(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FC2Cu)) return;
    Resume_0202FC2C:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FC20u, 8, true);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 208u;
    // The base is stored into its own field +208 before FUN_0202FEA0 is called with R0 = base+24
    // and R1 = base.
    Memory.Write32(ctx.R0, ctx.R5);
    ctx.R0 = ctx.R5;
    ctx.R0 = ctx.R0 + 24u;
    uint calc_f5 = ctx.R5;
    uint calc_f6 = 0u;
    uint calc_f7 = calc_f5 + calc_f6;
    ctx.N = (int)(calc_f7) < 0;
    ctx.Z = calc_f7 == 0;
    ctx.C = calc_f7 < calc_f5;
    ctx.V = ((int)((int)(calc_f5 ^ calc_f7) & (int)(calc_f6 ^ calc_f7)) < 0);
    ctx.R1 = calc_f7;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FEA0u, true);
    ctx.R14 = 0x0202FC3Du;
    PushActiveCall(0x0202FC3Cu);
    Funcs.FUN_0202FEA0(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FC3Cu)) return;
    Resume_0202FC3C:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202FC20u, 1, true);
    uint sp_e = ctx.R13;
    uint sp_f = sp_e;
    ctx.R3 = Memory.Read32(sp_f + 0u);
    ctx.R4 = Memory.Read32(sp_f + 4u);
    ctx.R5 = Memory.Read32(sp_f + 8u);
    ctx.R6 = Memory.Read32(sp_f + 12u);
    ctx.R7 = Memory.Read32(sp_f + 16u);
    uint or_lr = Memory.Read32(sp_f + 20u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_f, 6, false);
    ctx.R13 = sp_e + 24u;
    Scheduler.Cycles += CPUTiming.JumpCycles(or_lr, (or_lr & 1u) != 0);
    // When the popped address differs from the entry LR, it either names a label in this routine,
    // lies elsewhere inside the routine and is rejected, or leaves it by an indirect jump.
    if ((or_lr & ~1u) != _sc) {
        switch (or_lr & ~1u) {
            case 0x0202FB4E: goto Resume_0202FB4E;
            case 0x0202FBFE: goto Resume_0202FBFE;
            case 0x0202FC10: goto Resume_0202FC10;
        }
        // The unsigned subtraction checks 0x0202FB3A up to 0x0202FC4B in one compare, because
        // addresses below the start wrap to large values.
        if (((or_lr & ~1u) - 0x0202FB3Au) < 0x112u) throw JumpError("FUN_0202FB38", 0x0202FC3Cu, or_lr);
        // After the indirect jump, TailJump uses the LR as it was before the jump, together with
        // the entry return address.
        uint _rlr = ctx.R14; IndirectJump(ctx, or_lr); TailJump(ctx, _rlr, _sc);
    }
// The Thumb bit in CPSR follows bit 0 of the popped return address.
ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((or_lr & 1u) << 5), 0x000000FFu);
}
}
}
}
