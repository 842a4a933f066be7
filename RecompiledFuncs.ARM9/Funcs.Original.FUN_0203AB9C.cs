/*
 * Runs one guest Thumb routine against the ARM9 context. It saves R4–R7 and the return address,
 * reserves 164 bytes of stack, and then makes a fixed chain of calls to other routines, passing
 * values through ctx registers and stack slots. Between the calls it fills fields of the block
 * returned by FUN_02026998, skipping that step when the result is zero. It also derives two values
 * from halfwords reached through FUN_020234A0's result and hands them, with other values, to a
 * series of calls that share the stack area at SP+24. Every call site has a resume label so an
 * unwound run can re-enter after that call, cycle costs are charged to Scheduler throughout, and
 * the routine returns 1 in R0.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{

public static partial class Original
{
    
/// <summary>
/// ctx carries the guest registers and flags in and out. R0 is the input argument, kept in R4 and
/// on the stack. On the normal return path R0 holds 1, and R4–R7 and R13 come back as they were at
/// entry.
/// </summary>
public static void FUN_0203AB9C(RecompContext ctx)
{
    Recomp.NoteEntry(33794972u);
    // This is the caller's return address with the Thumb bit cleared. The epilogue compares the
    // popped return address with it to choose between a plain return and a jump elsewhere.
    uint resResult = ctx.R14 & ~1u;
    // When an earlier run was unwound mid-call, the pending resume address selects the label just
    // after that call, so execution re-enters without repeating the prologue or the earlier calls.
    // Each address here is one that a call site below passes to TryResumeAt.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(33794982u))
        {
            goto L0;
        }
        if (Recomp.TakePendingResume(33795002u))
        {
            goto L1;
        }
        if (Recomp.TakePendingResume(33795012u))
        {
            goto L2;
        }
        if (Recomp.TakePendingResume(33795020u))
        {
            goto L3;
        }
        if (Recomp.TakePendingResume(33795026u))
        {
            goto L4;
        }
        if (Recomp.TakePendingResume(33795208u))
        {
            goto L5;
        }
        if (Recomp.TakePendingResume(33795242u))
        {
            goto L6;
        }
        if (Recomp.TakePendingResume(33795246u))
        {
            goto L7;
        }
        if (Recomp.TakePendingResume(33795260u))
        {
            goto L8;
        }
        if (Recomp.TakePendingResume(33795302u))
        {
            goto L9;
        }
        if (Recomp.TakePendingResume(33795316u))
        {
            goto L10;
        }
        if (Recomp.TakePendingResume(33795334u))
        {
            goto L11;
        }
        if (Recomp.TakePendingResume(33795352u))
        {
            goto L12;
        }
        if (Recomp.TakePendingResume(33795356u))
        {
            goto L13;
        }
        if (Recomp.TakePendingResume(33795362u))
        {
            goto L14;
        }
        if (Recomp.TakePendingResume(33795368u))
        {
            goto L15;
        }
        if (Recomp.TakePendingResume(33795378u))
        {
            goto L16;
        }
        if (Recomp.TakePendingResume(33795388u))
        {
            goto L17;
        }
        if (Recomp.TakePendingResume(33795398u))
        {
            goto L18;
        }
        if (Recomp.TakePendingResume(33795408u))
        {
            goto L19;
        }
        if (Recomp.TakePendingResume(33795418u))
        {
            goto L20;
        }
        if (Recomp.TakePendingResume(33795428u))
        {
            goto L21;
        }
        if (Recomp.TakePendingResume(33795434u))
        {
            goto L22;
        }
    }
    // Fetch cycles for the prologue instructions are charged before anything runs. Once Cycles
    // reaches NextEvent, pending scheduler events are serviced before the block continues.
    Scheduler.Cycles += CPUTiming.FetchCycles(33794944u, 2, thumb: true) + CPUTiming.FetchCycles(33794976u, 3, thumb: true);
    Recomp.NoteBlock(ctx, 33794972u);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        Recomp.HandleEvents(ctx, 33794972u);
    }
    // This pushes R4–R7 and LR as five words stored upward from SP-20, so LR lands at SP-4 and the
    // epilogue reads them back in the same order. SequentialSaving takes back cycles for the
    // sequential accesses.
    uint r13_0 = ctx.R13;
    uint writeAddr = r13_0 - 20;
    Memory.Write32(writeAddr, ctx.R4);
    Memory.Write32(writeAddr + 4, ctx.R5);
    Memory.Write32(writeAddr + 8, ctx.R6);
    Memory.Write32(writeAddr + 12, ctx.R7);
    Memory.Write32(writeAddr + 16, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(writeAddr, 5, true);
    ctx.R13 = r13_0 - 20u;
    // This reserves 164 bytes of locals. The slots used below are SP+0 (the flag passed as R3),
    // SP+4 (the second derived value), SP+8 to SP+20, and the areas starting at SP+24 and SP+36.
    ctx.R13 -= 164u;
    // Adding zero copies R0 into R4 and sets N and Z from the value, while C and V always come out
    // false. The same flag-setting move recurs throughout the routine.
    uint op1_0 = ctx.R0;
    uint op2_0 = 0u;
    uint result_0 = op1_0 + op2_0;
    ctx.N = (int)result_0 < 0;
    ctx.Z = result_0 == 0;
    ctx.C = result_0 < op1_0;
    ctx.V = (int)((op1_0 ^ result_0) & (op2_0 ^ result_0)) < 0;
    ctx.R4 = result_0;
    Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, thumb: true);
    // The link value is the resume address plus 1, which marks a Thumb return. PushActiveCall and
    // TryResumeAt use the even address, which the resume table at the top matches.
    ctx.R14 = 33794983u;
    Recomp.PushActiveCall(33794982u);
    Funcs.FUN_020A532C(ctx);
    Recomp.PopActiveCall();
    // If the callee started an unwind that is not meant to resume here, this routine returns at
    // once and leaves the rest undone.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794982u))
    {
        return;
    }
L0:
    Scheduler.Cycles += CPUTiming.FetchCycles(33794976u, 10, thumb: true);
    // FUN_020A532C's result is stored at SP+16 and SP+8, and the input argument (R4) at SP+20 and
    // SP+12. FUN_02032D04 then gets R0 = SP+8 and R1 = 0. The word at SP+12 is read back as R0
    // before the call to FUN_020A5B2C.
    ctx.R1 = ctx.R13 + 8u;
    Memory.Write32(ctx.R13 + 16u, ctx.R0);
    Memory.Write32(ctx.R13 + 8u, ctx.R0);
    uint op1_1 = ctx.R1;
    uint op2_1 = 0u;
    uint add_1 = op1_1 + op2_1;
    ctx.C = add_1 < op1_1;
    ctx.V = (int)((op1_1 ^ add_1) & (op2_1 ^ add_1)) < 0;
    ctx.R0 = add_1;
    ctx.R1 = 0u;
    Memory.Write32(ctx.R13 + 20u, ctx.R4);
    Memory.Write32(ctx.R13 + 12u, ctx.R4);
    uint result_1 = 0u;
    ctx.N = (int)result_1 < 0;
    ctx.Z = result_1 == 0;
    // R5 becomes zero here, and no instruction in this routine writes R5 again before the field
    // setup, which uses it as the source for every zeroed word and halfword.
    ctx.R5 = result_1;
    Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
    ctx.R14 = 33795003u;
    Recomp.PushActiveCall(33795002u);
    Funcs.FUN_02032D04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795002u))
    {
        return;
    }
L1:
    Scheduler.Cycles += CPUTiming.FetchCycles(33794976u, 3, thumb: true) + CPUTiming.FetchCycles(33795008u, 2, thumb: true);
    // FUN_02032D04's result becomes R2 for FUN_0200FBC4, which also gets a constant address in R1
    // and the area at SP+36 in R0.
    uint op1_2 = ctx.R0;
    uint op2_2 = 0u;
    uint result_2 = op1_2 + op2_2;
    ctx.N = (int)result_2 < 0;
    ctx.Z = result_2 == 0;
    ctx.C = result_2 < op1_2;
    ctx.V = (int)((op1_2 ^ result_2) & (op2_2 ^ result_2)) < 0;
    ctx.R2 = result_2;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795440u);
    ctx.R1 = 34587466u;
    ctx.R0 = ctx.R13 + 36u;
    Scheduler.Cycles += CPUTiming.JumpCycles(33618884u, thumb: true);
    ctx.R14 = 33795013u;
    Recomp.PushActiveCall(33795012u);
    Funcs.FUN_0200FBC4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795012u))
    {
        return;
    }
L2:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795008u, 4, thumb: true);
    ctx.R0 = 0u;
    uint op1_3 = ctx.R0;
    uint op2_3 = 152u;
    uint result_3 = op1_3 - op2_3;
    ctx.N = (int)result_3 < 0;
    ctx.Z = result_3 == 0;
    ctx.C = op1_3 >= op2_3;
    ctx.V = (int)((op1_3 ^ op2_3) & (op1_3 ^ result_3)) < 0;
    ctx.R0 = result_3;
    Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, thumb: true);
    ctx.R14 = 33795021u;
    Recomp.PushActiveCall(33795020u);
    Funcs.FUN_02026998(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795020u))
    {
        return;
    }
L3:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795008u, 3, thumb: true);
    // FUN_02026998's result is kept in R4 for the rest of the routine and is tested against zero
    // after FUN_02026E04 returns.
    uint op1_4 = ctx.R0;
    uint op2_4 = 0u;
    uint result_4 = op1_4 + op2_4;
    ctx.N = (int)result_4 < 0;
    ctx.Z = result_4 == 0;
    ctx.C = result_4 < op1_4;
    ctx.V = (int)((op1_4 ^ result_4) & (op2_4 ^ result_4)) < 0;
    ctx.R4 = result_4;
    Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, thumb: true);
    ctx.R14 = 33795027u;
    Recomp.PushActiveCall(33795026u);
    Funcs.FUN_02026E04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795026u))
    {
        return;
    }
L4:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795008u, 6, thumb: true);
    // This writes 152 and then 1 as the first two words at the address FUN_02026E04 returned.
    ctx.R1 = 152u;
    Memory.Write32(ctx.R0, ctx.R1);
    ctx.R1 = 1u;
    Memory.Write32(ctx.R0 + 4, ctx.R1);
    // Subtracting zero only sets flags. Z is true when FUN_02026998 returned zero, and in that
    // case all field setup and the updates to offsets 80 and 148 are skipped, jumping straight to
    // L6.
    uint op1_5 = ctx.R4;
    uint op2_5 = 0u;
    uint result_5 = op1_5 - op2_5;
    ctx.N = (int)result_5 < 0;
    ctx.Z = result_5 == 0;
    ctx.C = op1_5 >= op2_5;
    ctx.V = (int)((op1_5 ^ op2_5) & (op1_5 ^ result_5)) < 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33795242u, thumb: true);
        goto L6;
    }
    // Field setup for the block at R4 uses R5 = 0 for cleared fields. Words at offsets 4, 8, 12,
    // 16, 100, 108, 112, 116, 124 and 140 and halfwords at 86, 90 and 98 are zeroed. Offset 20
    // loses its low two bits, and words 0 and 92 get constant addresses.
    Scheduler.Cycles += CPUTiming.FetchCycles(33795008u, 1, thumb: true) + CPUTiming.FetchCycles(33795040u, 16, thumb: true) + CPUTiming.FetchCycles(33795072u, 16, thumb: true) + CPUTiming.FetchCycles(33795104u, 16, thumb: true) + CPUTiming.FetchCycles(33795136u, 16, thumb: true) + CPUTiming.FetchCycles(33795168u, 16, thumb: true) + CPUTiming.FetchCycles(33795200u, 4, thumb: true);
    Memory.Write32(ctx.R4 + 4, ctx.R5);
    Memory.Write32(ctx.R4 + 12, ctx.R5);
    Memory.Write32(ctx.R4 + 8, ctx.R5);
    Memory.Write32(ctx.R4 + 16, ctx.R5);
    ctx.R0 = Loads.Word(ctx.R4 + 20);
    ctx.R2 = 3u;
    // A BIC with R2 = 3 clears bits 0 and 1 of the word at offset 20. R2 stays 3 for the later
    // halfword edits.
    ctx.R0 = ctx.R0 &~ ctx.R2;
    Memory.Write32(ctx.R4 + 20, ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795444u);
    ctx.R0 = 34587880u;
    ctx.R3 = 8u;
    Memory.Write32(ctx.R4, ctx.R0);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795448u);
    ctx.R0 = 34581984u;
    Memory.Write32(ctx.R4 + 92, ctx.R0);
    Memory.Write32(ctx.R4 + 108, ctx.R5);
    ctx.R0 = ctx.R4;
    Memory.Write32(ctx.R4 + 116, ctx.R5);
    ctx.R0 = ctx.R0 + 92;
    // The halfword at R4+96 (R0+4 with R0 = R4+92) is edited in three passes: bit 3 is cleared,
    // bit 2 is replaced by bit 3, and bits 0–1 are replaced by bit 2. Each pass rereads the
    // halfword, so each copy sees the previous clear. Bit 3 is already 0 when copied, so bit 2
    // becomes 0, and then bits 0–1 become 0.
    ctx.R6 = Loads.Halfword(ctx.R0 + 4);
    ctx.R6 = ctx.R6 &~ ctx.R3;
    Memory.Write16(ctx.R0 + 4, (ushort)ctx.R6);
    ctx.R3 = Loads.Halfword(ctx.R0 + 4);
    ctx.R6 = 4u;
    ctx.R3 = ctx.R3 &~ ctx.R6;
    ctx.R6 = ctx.R4;
    ctx.R6 = ctx.R6 + 96;
    ctx.R6 = Loads.Halfword(ctx.R6);
    // Shifting left 28 and then right 31 isolates bit 3, and shifting left 31 and then right 29
    // moves it to bit 2. For 0x0008 the chain gives 1 and then 0x4; here bit 3 was just cleared,
    // so it yields 0.
    ctx.R6 = ctx.R6 << 28;
    ctx.R6 = ctx.R6 >> 31;
    ctx.R6 = ctx.R6 << 31;
    ctx.R6 = ctx.R6 >> 29;
    ctx.R3 = ctx.R3 | ctx.R6;
    Memory.Write16(ctx.R0 + 4, (ushort)ctx.R3);
    ctx.R3 = Loads.Halfword(ctx.R0 + 4);
    ctx.R3 = ctx.R3 &~ ctx.R2;
    ctx.R2 = ctx.R4;
    ctx.R2 = ctx.R2 + 96;
    ctx.R2 = Loads.Halfword(ctx.R2);
    // Shifting left 29 and then right 31 isolates bit 2 as 0 or 1, and the AND with 3 keeps it
    // within bits 0–1.
    ctx.R2 = ctx.R2 << 29;
    ctx.R6 = ctx.R2 >> 31;
    ctx.R2 = 3u;
    ctx.R6 = ctx.R6 & ctx.R2;
    ctx.R3 = ctx.R3 | ctx.R6;
    Memory.Write16(ctx.R0 + 4, (ushort)ctx.R3);
    Memory.Write32(ctx.R4 + 100, ctx.R5);
    // R1 still holds 1 from the header write, so offset 104 receives 1 << 12 = 4096.
    ctx.R0 = ctx.R1 << 12;
    Memory.Write32(ctx.R4 + 104, ctx.R0);
    ctx.R0 = ctx.R4;
    Memory.Write32(ctx.R4 + 112, ctx.R5);
    ctx.R0 = ctx.R0 + 98;
    Memory.Write16(ctx.R0, (ushort)ctx.R5);
    ctx.R0 = ctx.R4;
    Memory.Write32(ctx.R4 + 124, ctx.R5);
    ctx.R0 = ctx.R0 + 144;
    // Offset 144 gets 3 from R2. L9 later compares this word with 3 to choose the flag passed to
    // FUN_0202B0BC.
    Memory.Write32(ctx.R0, ctx.R2);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795452u);
    ctx.R0 = 34582740u;
    // Offsets 132 and 136 receive single words read from two constant bases, at offset 100 and
    // offset 52 respectively.
    ctx.R1 = Loads.Word(ctx.R0 + 100);
    ctx.R0 = ctx.R4;
    ctx.R0 = ctx.R0 + 132;
    Memory.Write32(ctx.R0, ctx.R1);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795456u);
    ctx.R0 = 34582868u;
    ctx.R1 = Loads.Word(ctx.R0 + 52);
    ctx.R0 = ctx.R4;
    ctx.R0 = ctx.R0 + 136;
    Memory.Write32(ctx.R0, ctx.R1);
    ctx.R0 = ctx.R4;
    ctx.R0 = ctx.R0 + 140;
    Memory.Write32(ctx.R0, ctx.R5);
    ctx.R0 = ctx.R4;
    // The halfwords at offsets 84, 86, 88 and 90 become 31, 0, 32767 and 0.
    ctx.R1 = 31u;
    ctx.R0 = ctx.R0 + 84;
    Memory.Write16(ctx.R0, (ushort)ctx.R1);
    ctx.R0 = ctx.R4;
    ctx.R0 = ctx.R0 + 86;
    Memory.Write16(ctx.R0, (ushort)ctx.R5);
    ctx.R0 = ctx.R4;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795460u);
    ctx.R1 = 32767u;
    ctx.R0 = ctx.R0 + 88;
    Memory.Write16(ctx.R0, (ushort)ctx.R1);
    ctx.R0 = ctx.R4;
    ctx.R0 = ctx.R0 + 90;
    Memory.Write16(ctx.R0, (ushort)ctx.R5);
    ctx.R0 = ctx.R4;
    // FUN_020290C0 gets R4+56, the address later written with R7 << 12. Its jump is charged as an
    // ARM-state target (thumb: false).
    uint op1_6 = ctx.R0;
    uint op2_6 = 56u;
    uint result_6 = op1_6 + op2_6;
    ctx.N = (int)result_6 < 0;
    ctx.Z = result_6 == 0;
    ctx.C = result_6 < op1_6;
    ctx.V = (int)((op1_6 ^ result_6) & (op2_6 ^ result_6)) < 0;
    ctx.R0 = result_6;
    Scheduler.Cycles += CPUTiming.JumpCycles(33722560u, thumb: false);
    ctx.R14 = 33795209u;
    Recomp.PushActiveCall(33795208u);
    Funcs.FUN_020290C0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795208u))
    {
        return;
    }
L5:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795200u, 12, thumb: true) + CPUTiming.FetchCycles(33795232u, 5, thumb: true);
    // After FUN_020290C0 returns, offset 80 is written from R5, and the word at offset 148 gets
    // bit 0 cleared and then bit 1 set, each as a separate read-modify-write.
    ctx.R0 = ctx.R4;
    Memory.Write32(ctx.R4 + 80, ctx.R5);
    ctx.R0 = ctx.R0 + 148;
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R0 = 1u;
    ctx.R1 = ctx.R1 &~ ctx.R0;
    ctx.R0 = ctx.R4;
    ctx.R0 = ctx.R0 + 148;
    Memory.Write32(ctx.R0, ctx.R1);
    ctx.R0 = ctx.R4;
    ctx.R0 = ctx.R0 + 148;
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R0 = 2u;
    ctx.R1 = ctx.R1 | ctx.R0;
    ctx.R0 = ctx.R4;
    uint op1_7 = ctx.R0;
    uint op2_7 = 148u;
    uint result_7 = op1_7 + op2_7;
    ctx.N = (int)result_7 < 0;
    ctx.Z = result_7 == 0;
    ctx.C = result_7 < op1_7;
    ctx.V = (int)((op1_7 ^ result_7) & (op2_7 ^ result_7)) < 0;
    ctx.R0 = result_7;
    Memory.Write32(ctx.R0, ctx.R1);
// Both paths meet here: the zero-result branch above and the path through field setup.
L6:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795232u, 2, thumb: true);
    Scheduler.Cycles += CPUTiming.JumpCycles(33943296u, thumb: true);
    ctx.R14 = 33795247u;
    Recomp.PushActiveCall(33795246u);
    Funcs.FUN_0205EF00(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795246u))
    {
        return;
    }
L7:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795232u, 7, thumb: true);
    // SP+0 is preset to 0 as the flag that L9 may raise to 1. FUN_020234A0 gets the SP+36 area in
    // R1, 3 in R2 and 0 in R3.
    ctx.R3 = 0u;
    Memory.Write32(ctx.R13, ctx.R3);
    ctx.R1 = ctx.R13 + 36u;
    ctx.R2 = 3u;
    uint op1_8 = 0u;
    ctx.N = (int)op1_8 < 0;
    ctx.Z = op1_8 == 0;
    ctx.R3 = op1_8;
    Scheduler.Cycles += CPUTiming.JumpCycles(33698976u, thumb: true);
    ctx.R14 = 33795261u;
    Recomp.PushActiveCall(33795260u);
    Funcs.FUN_020234A0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795260u))
    {
        return;
    }
L8:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795232u, 2, thumb: true) + CPUTiming.FetchCycles(33795264u, 16, thumb: true) + CPUTiming.FetchCycles(33795296u, 3, thumb: true);
    // This follows FUN_020234A0's result to the word at +24, adds 184 to it, and reads the
    // halfwords at +16 and +18 of that address into R6 and R5.
    ctx.R1 = ctx.R0;
    ctx.R0 = Loads.Word(ctx.R1 + 24);
    ctx.R0 = ctx.R0 + 184;
    ctx.R6 = Loads.Halfword(ctx.R0 + 16);
    ctx.R5 = Loads.Halfword(ctx.R0 + 18);
    // The sign bit is added before an arithmetic right shift by 1, which halves while rounding
    // toward zero. The halfwords are zero-extended, so the sign bit is 0. For example, 40 in R6
    // gives 20 and R7 = 128 - 20 = 108, and 30 in R5 gives 15 and SP+4 = 96 - 15 = 81.
    ctx.R0 = ctx.R6 >> 31;
    ctx.R0 = ctx.R6 + ctx.R0;
    ctx.R2 = (uint)((int)ctx.R0 >> 1);
    ctx.R0 = 128u;
    ctx.R7 = ctx.R0 - ctx.R2;
    ctx.R0 = ctx.R5 >> 31;
    ctx.R0 = ctx.R5 + ctx.R0;
    ctx.R2 = (uint)((int)ctx.R0 >> 1);
    ctx.R0 = 96u;
    ctx.R0 = ctx.R0 - ctx.R2;
    Memory.Write32(ctx.R13 + 4, ctx.R0);
    ctx.R0 = ctx.R4;
    uint op1_9 = ctx.R0;
    uint op2_9 = 92u;
    uint result_9 = op1_9 + op2_9;
    ctx.N = (int)result_9 < 0;
    ctx.Z = result_9 == 0;
    ctx.C = result_9 < op1_9;
    ctx.V = (int)((op1_9 ^ result_9) & (op2_9 ^ result_9)) < 0;
    ctx.R0 = result_9;
    // This is an indirect call: it loads the pointer stored at R4+92 and calls the word at offset
    // 12 of what that pointer addresses, with R0 = R4+92. LookupFunc resolves the address, and bit
    // 0 picks Thumb or ARM timing. No PushActiveCall is made here, but the return point still has
    // a resume label.
    ctx.R2 = Loads.Word(ctx.R0);
    ctx.R2 = Loads.Word(ctx.R2 + 12);
    uint addr_0 = ctx.R2;
    ctx.R14 = 33795303u;
    Scheduler.Cycles += CPUTiming.JumpCycles(addr_0, (addr_0 & 1) != 0);
    ctx.R14 = 33795303u;
    Recomp.LookupFunc(addr_0)(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795302u))
    {
        return;
    }
L9:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795296u, 5, thumb: true);
    // If the word at R4+144 equals 3, as the field setup stores, SP+0 becomes 1; otherwise it
    // keeps the 0 set in L7.
    ctx.R0 = ctx.R4;
    ctx.R0 = ctx.R0 + 144;
    ctx.R0 = Loads.Word(ctx.R0);
    uint eq_0 = ctx.R0 - 3u;
    ctx.Z = eq_0 == 0;
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(33795316u, thumb: true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(33795296u, 2, thumb: true);
        ctx.R0 = 1u;
        Memory.Write32(ctx.R13, ctx.R0);
    }
L10:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795296u, 6, thumb: true) + CPUTiming.FetchCycles(33795328u, 3, thumb: true);
    // FUN_0202B0BC receives R0 = R4+24, R1 = the word at R4+120, R2 = the word at R4+140 and R3 =
    // the SP+0 flag.
    ctx.R2 = ctx.R4;
    ctx.R2 = ctx.R2 + 140;
    ctx.R0 = ctx.R4;
    ctx.R1 = Loads.Word(ctx.R4 + 120);
    ctx.R2 = Loads.Word(ctx.R2);
    ctx.R3 = Loads.Word(ctx.R13);
    uint op1_10 = ctx.R0;
    uint op2_10 = 24u;
    uint result_10 = op1_10 + op2_10;
    ctx.N = (int)result_10 < 0;
    ctx.Z = result_10 == 0;
    ctx.C = result_10 < op1_10;
    ctx.V = (int)((op1_10 ^ result_10) & (op2_10 ^ result_10)) < 0;
    ctx.R0 = result_10;
    Scheduler.Cycles += CPUTiming.JumpCycles(33730748u, thumb: true);
    ctx.R14 = 33795335u;
    Recomp.PushActiveCall(33795334u);
    Funcs.FUN_0202B0BC(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795334u))
    {
        return;
    }
L11:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795328u, 9, thumb: true);
    // The two derived values are stored shifted left by 12 at R4+56 and R4+64. With 108 and 81
    // these are 442368 and 331776.
    ctx.R0 = ctx.R7 << 12;
    Memory.Write32(ctx.R4 + 56, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R13 + 4);
    ctx.R0 = ctx.R0 << 12;
    Memory.Write32(ctx.R4 + 64, ctx.R0);
    uint op1_11 = ctx.R4;
    uint op2_11 = 0u;
    uint result_11 = op1_11 + op2_11;
    ctx.N = (int)result_11 < 0;
    ctx.Z = result_11 == 0;
    ctx.C = result_11 < op1_11;
    ctx.V = (int)((op1_11 ^ result_11) & (op2_11 ^ result_11)) < 0;
    ctx.R0 = result_11;
    // This is an indirect call through the word at offset 44 of the address stored at R4, which
    // the field setup sets to a constant, with R0 = R4.
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 44);
    uint addr_1 = ctx.R1;
    ctx.R14 = 33795353u;
    Scheduler.Cycles += CPUTiming.JumpCycles(addr_1, (addr_1 & 1) != 0);
    ctx.R14 = 33795353u;
    Recomp.LookupFunc(addr_1)(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795352u))
    {
        return;
    }
L12:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795328u, 2, thumb: true);
    // FUN_0205EF00 is called again with whatever registers the previous call left. R0 as it leaves
    // that call goes on to FUN_020339F4, with R1 = 0.
    Scheduler.Cycles += CPUTiming.JumpCycles(33943296u, thumb: true);
    ctx.R14 = 33795357u;
    Recomp.PushActiveCall(33795356u);
    Funcs.FUN_0205EF00(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795356u))
    {
        return;
    }
L13:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795328u, 2, thumb: true) + CPUTiming.FetchCycles(33795360u, 1, thumb: true);
    uint op1_12 = 0u;
    ctx.N = (int)op1_12 < 0;
    ctx.Z = op1_12 == 0;
    ctx.R1 = op1_12;
    Scheduler.Cycles += CPUTiming.JumpCycles(33765876u, thumb: true);
    ctx.R14 = 33795363u;
    Recomp.PushActiveCall(33795362u);
    Funcs.FUN_020339F4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795362u))
    {
        return;
    }
L14:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795360u, 3, thumb: true);
    // The area at SP+24 is passed as R0 to FUN_020B2E8C and to the calls that follow, ending with
    // FUN_020B2560, so these steps all work on the same local structure.
    ctx.R0 = ctx.R13 + 24u;
    Scheduler.Cycles += CPUTiming.JumpCycles(34287244u, thumb: true);
    ctx.R14 = 33795369u;
    Recomp.PushActiveCall(33795368u);
    Funcs.FUN_020B2E8C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795368u))
    {
        return;
    }
L15:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795360u, 5, thumb: true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795464u);
    // Each of these calls gets R0 = SP+24, a constant address in R1 and a value in R2. R2 holds
    // the block pointer R4 here, then R6, R5, R7 and the SP+4 value in the next four calls.
    ctx.R1 = 34587484u;
    ctx.R0 = ctx.R13 + 24u;
    uint op1_13 = ctx.R4;
    uint op2_13 = 0u;
    uint result_13 = op1_13 + op2_13;
    ctx.N = (int)result_13 < 0;
    ctx.Z = result_13 == 0;
    ctx.C = result_13 < op1_13;
    ctx.V = (int)((op1_13 ^ result_13) & (op2_13 ^ result_13)) < 0;
    ctx.R2 = result_13;
    Scheduler.Cycles += CPUTiming.JumpCycles(34285864u, thumb: true);
    ctx.R14 = 33795379u;
    Recomp.PushActiveCall(33795378u);
    Funcs.FUN_020B2928(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795378u))
    {
        return;
    }
L16:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795360u, 5, thumb: true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795468u);
    ctx.R1 = 34587488u;
    ctx.R0 = ctx.R13 + 24u;
    uint op1_14 = ctx.R6;
    uint op2_14 = 0u;
    uint result_14 = op1_14 + op2_14;
    ctx.N = (int)result_14 < 0;
    ctx.Z = result_14 == 0;
    ctx.C = result_14 < op1_14;
    ctx.V = (int)((op1_14 ^ result_14) & (op2_14 ^ result_14)) < 0;
    ctx.R2 = result_14;
    Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, thumb: true);
    ctx.R14 = 33795389u;
    Recomp.PushActiveCall(33795388u);
    Funcs.FUN_020B28D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795388u))
    {
        return;
    }
L17:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795360u, 2, thumb: true) + CPUTiming.FetchCycles(33795392u, 3, thumb: true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795472u);
    ctx.R1 = 34587490u;
    ctx.R0 = ctx.R13 + 24u;
    uint op1_15 = ctx.R5;
    uint op2_15 = 0u;
    uint result_15 = op1_15 + op2_15;
    ctx.N = (int)result_15 < 0;
    ctx.Z = result_15 == 0;
    ctx.C = result_15 < op1_15;
    ctx.V = (int)((op1_15 ^ result_15) & (op2_15 ^ result_15)) < 0;
    ctx.R2 = result_15;
    Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, thumb: true);
    ctx.R14 = 33795399u;
    Recomp.PushActiveCall(33795398u);
    Funcs.FUN_020B28D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795398u))
    {
        return;
    }
L18:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795392u, 5, thumb: true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795476u);
    ctx.R1 = 34585304u;
    ctx.R0 = ctx.R13 + 24u;
    uint op1_16 = ctx.R7;
    uint op2_16 = 0u;
    uint result_16 = op1_16 + op2_16;
    ctx.N = (int)result_16 < 0;
    ctx.Z = result_16 == 0;
    ctx.C = result_16 < op1_16;
    ctx.V = (int)((op1_16 ^ result_16) & (op2_16 ^ result_16)) < 0;
    ctx.R2 = result_16;
    Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, thumb: true);
    ctx.R14 = 33795409u;
    Recomp.PushActiveCall(33795408u);
    Funcs.FUN_020B28D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795408u))
    {
        return;
    }
L19:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795392u, 5, thumb: true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(33795480u);
    ctx.R1 = 34585306u;
    ctx.R2 = Loads.Word(ctx.R13 + 4);
    ctx.R0 = ctx.R13 + 24u;
    Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, thumb: true);
    ctx.R14 = 33795419u;
    Recomp.PushActiveCall(33795418u);
    Funcs.FUN_020B28D8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795418u))
    {
        return;
    }
L20:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33795392u, 3, thumb: true) + CPUTiming.FetchCycles(33795424u, 2, thumb: true);
    // This loads two words from SP+28 into R1 and R2 and advances R3 by 8 to SP+36, the area
    // passed to FUN_0200FBC4 and FUN_020234A0. R0 is the input argument saved at SP+12.
    ctx.R3 = ctx.R13 + 28u;
    ctx.R0 = Loads.Word(ctx.R13 + 12);
    uint addr_2 = ctx.R3;
    uint base_0 = addr_2;
    ctx.R1 = Memory.Read32(base_0);
    ctx.R2 = Memory.Read32(base_0 + 4);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(base_0, 2, false);
    ctx.R3 = ctx.R3 + 8;
    Scheduler.Cycles += CPUTiming.JumpCycles(34233132u, thumb: true);
    ctx.R14 = 33795429u;
    Recomp.PushActiveCall(33795428u);
    Funcs.FUN_020A5B2C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795428u))
    {
        return;
    }
L21:
    Scheduler.Cycles += CPUTiming.FetchCycles(33795424u, 3, thumb: true);
    ctx.R0 = ctx.R13 + 24u;
    Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, thumb: true);
    ctx.R14 = 33795435u;
    Recomp.PushActiveCall(33795434u);
    Funcs.FUN_020B2560(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795434u))
    {
        return;
    }
L22:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33795424u, 3, thumb: true);
    // The routine returns 1 in R0. It frees the 164-byte frame and then pops R4–R7 and the saved
    // return address in push order.
    uint op2_17 = 1u;
    ctx.N = (int)op2_17 < 0;
    ctx.Z = op2_17 == 0;
    ctx.R0 = op2_17;
    ctx.R13 = ctx.R13 + 164;
    uint base_1 = ctx.R13;
    uint addr_3 = base_1;
    ctx.R4 = Memory.Read32(addr_3);
    ctx.R5 = Memory.Read32(addr_3 + 4);
    ctx.R6 = Memory.Read32(addr_3 + 8);
    ctx.R7 = Memory.Read32(addr_3 + 12);
    uint tmp_0 = Memory.Read32(addr_3 + 16);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(base_1, 5, false);
    ctx.R13 = ctx.R13 + 20u;
    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_0, (tmp_0 & 1) != 0);
    // A popped address that differs from the caller's return address is treated as a jump. Known
    // labels inside this routine are taken directly, other addresses inside it raise JumpError,
    // and anything outside is dispatched through IndirectJump and TailJump.
    if ((tmp_0 & ~1u) != resResult)
    {
        if ((tmp_0 & ~1u) <= 33795302)
        {
            switch (tmp_0 & ~1u)
            {
            case 33795242:
                goto L6;
            case 33795302:
                goto L9;
            }
        }
        else
        {
            switch (tmp_0 & ~1u)
            {
            case 33795316:
                goto L10;
            case 33795352:
                goto L12;
            }
        }
        // Unsigned subtraction makes this a range test. Addresses from 33794974 up to 33795483
        // pass, while lower ones wrap to large values and fail.
        if ((tmp_0 & ~1u) - 33794974u < 510u)
        {
            throw Recomp.JumpError("FUN_0203AB9C", 33795438u, tmp_0);
        }
        uint ra = ctx.R14;
        Recomp.IndirectJump(ctx, tmp_0);
        Recomp.TailJump(ctx, ra, resResult);
    }
    // Sets CPSR bit 5 from bit 0 of the return address, so an odd return address resumes in Thumb
    // state and an even one in ARM state.
    ctx.WriteCPSR((ctx.CPSR &~ 32u) | ((tmp_0 & 1u) << 5), 255);
}
}
}
