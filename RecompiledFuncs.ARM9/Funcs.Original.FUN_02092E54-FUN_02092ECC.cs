/*
 * Two ARM9 routines run against an emulated CPU context, keeping registers, flags, stack memory
 * and a cycle count in step with the emulated machine. FUN_02092E54 scales the index in R0 by 176
 * to read a signed halfword. It scales that halfword by 112 to reach a record and scans nine byte
 * pairs there for one whose first byte equals R1 and whose second is nonzero. On a match it calls
 * FUN_02087174 with 100, and if the result is signed-less than R2 it calls FUN_02092CD0 and
 * returns 1; otherwise it returns 0. FUN_02092ECC rewrites several fields at the index-times-176
 * offset, using FUN_02087174, FUN_02088EC0 and a global word. Both functions can resume at a call
 * site after an unwind, charge cycles per block, and check the popped return address before
 * leaving.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {

// Function: FUN_02092E54 at 0x02092e54
public static void FUN_02092E54(LibRecomp.RecompContext ctx)
{
    // Records entry at this function's own address. The return target is R14 with the Thumb bit
    // cleared, and both exits compare the popped link value against it.
    LibRecomp.ARM9.Recomp.NoteEntry(34156116);
    var returnTarget = ctx.R14 & ~1u;
    // When an unwind left a pending resume point inside this function, control jumps straight to
    // the matching label and skips the prologue. This works because the registers and the stack
    // frame are already live in ctx and memory.
    if (LibRecomp.ARM9.Recomp.HasPendingResume)
    {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156148)) goto L_02092e74;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156170)) goto L_02092e8a;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156172)) goto L_02092e8c;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156180)) goto L_02092e94;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156194)) goto L_02092ea2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156218)) goto L_02092eba;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156222)) goto L_02092ebe;
    }
    // Charges fetch cycles for the block, records it, and services scheduled events once the cycle
    // count reaches the next event time. Every later block repeats this step.
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156096, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34156128, 10, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34156116);
    if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34156116);
    // Pushes R1–R7 and R14 as eight words below SP, in ascending order from SP-32. The
    // sequential-access saving is then subtracted because the burst is cheaper than eight separate
    // stores.
    var R13_value = ctx.R13;
    var temp_2092e88_addr = R13_value - 32;
    Memory.Write32(temp_2092e88_addr, ctx.R1);
    Memory.Write32(temp_2092e88_addr + 4, ctx.R2);
    Memory.Write32(temp_2092e88_addr + 8, ctx.R3);
    Memory.Write32(temp_2092e88_addr + 12, ctx.R4);
    Memory.Write32(temp_2092e88_addr + 16, ctx.R5);
    Memory.Write32(temp_2092e88_addr + 20, ctx.R6);
    Memory.Write32(temp_2092e88_addr + 24, ctx.R7);
    Memory.Write32(temp_2092e88_addr + 28, ctx.R14);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_2092e88_addr, 8, true);
    ctx.R13 = R13_value - 32;
    // Keeps the incoming arguments in callee-saved registers: R6 gets the index, R5 the byte to
    // match, and R7 the threshold for the call result.
    ctx.R6 = ctx.R0;
    ctx.R5 = ctx.R1;
    ctx.R7 = ctx.R2;
    ctx.R1 = 176u;
    ctx.R2 = ctx.R6;
    // Offset = index × 176. For example, index 2 gives 352, so the halfword comes from 35282666 +
    // 352.
    var temp_2092e9a = ctx.R1 * ctx.R2;
    ctx.R2 = temp_2092e9a;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156228);
    ctx.R1 = 35282666u;
    // Reuses the saved-R2 slot at SP+4 to hold the incoming R3. Both exits pop that slot into R2,
    // so R2 is not the entry value on return.
    Memory.Write32(ctx.R13 + 4, ctx.R3);
    ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R2);
    ctx.R1 = 112u;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156232);
    ctx.R0 = 35261388u;
    // The halfword is sign-extended, then multiplied by 112 and added to 35261388 to give the
    // record base in R1. For example, a halfword of 3 gives base 35261388 + 336. R4 starts the
    // pair counter at 0 before the loop test.
    var temp_2092ea2 = ctx.R2 * ctx.R1;
    ctx.R1 = temp_2092ea2;
    ctx.R4 = 0u;
    ctx.R1 = ctx.R0 + ctx.R1;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34156172, true);
    goto L_02092e8c;
L_02092e74:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156128, 6, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34156148);
    if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34156148);
    // Each step reads the byte at base + 2×R4 + 58. For example, R4 = 4 reads base + 66. A
    // mismatch with R5 moves on to the next pair.
    ctx.R0 = ctx.R4 << 1;
    ctx.R2 = ctx.R1 + ctx.R0;
    ctx.R2 = ctx.R2 + 58u;
    ctx.R2 = Memory.Read8(ctx.R2);
    var temp_R5 = ctx.R5;
    var temp_R5_2 = temp_R5 - ctx.R2;
    ctx.Z = temp_R5_2 == 0u;
    if (!ctx.Z)
    {
        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34156170, true);
        goto L_02092e8a;
    }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156160, 5, true);
    // On a match, the byte just after it (base + 2×R4 + 59) is tested. Carry is set when that byte
    // is at least 1, so any nonzero byte ends the search with R4 holding the found position.
    ctx.R0 = ctx.R1 + ctx.R0;
    ctx.R0 = ctx.R0 + 59u;
    ctx.R0 = Memory.Read8(ctx.R0);
    var temp_0_2 = ctx.R0;
    {
        var rhs = 1u;
        ctx.C = temp_0_2 >= rhs;
    }
    if (ctx.C)
    {
        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34156180, true);
        goto L_02092e94;
    }
L_02092e8a:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156160, 1, true);
    ctx.R4 = ctx.R4 + 1u;
L_02092e8c:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156160, 2, true);
    {
        // This is a signed compare of R4 against 9: N ≠ V means R4 < 9. Positions 0 through 8 are
        // tried, nine in total, before the loop gives up.
        var lhs = ctx.R4;
        var rhs = 9u;
        var temp_2092e98 = lhs - rhs;
        ctx.N = (int)temp_2092e98 < 0;
        ctx.V = (int)((lhs ^ rhs) & (lhs ^ temp_2092e98)) < 0;
    }
    if (ctx.N != ctx.V)
    {
        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34156148, true);
        goto L_02092e74;
    }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156160, 2, true);
    // The loop ran out, so R4 becomes 0xFFFFFFFF as the not-found marker.
    ctx.R4 = 0u;
    ctx.R4 = ~ctx.R4;
L_02092e94:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156160, 4, true);
    ctx.R0 = 0u;
    ctx.R0 = ~ctx.R0;
    var temp_R4 = ctx.R4;
    var temp_R0 = ctx.R0;
    {
        var lhs = temp_R4;
        var rhs = temp_R0;
        var temp_2092eca = lhs - rhs;
        ctx.Z = temp_2092eca == 0u;
        ctx.C = lhs >= rhs;
        ctx.V = (int)((lhs ^ rhs) & (lhs ^ temp_2092eca)) < 0;
    }
    if (ctx.Z)
    {
        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34156222, true);
        goto L_02092ebe;
    }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156160, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34156192, 1, true);
    // Passes 100 in R0 to FUN_02087174. R14 is set to the resume address plus one, marking a Thumb
    // return.
    var temp_2092ece = 0x00000064u;
    ctx.N = (int)temp_2092ece < 0;
    ctx.Z = temp_2092ece == 0u;
    ctx.R0 = temp_2092ece;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34107764, true);
    ctx.R14 = 34156195u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34156194);
    Funcs.FUN_02087174(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    // If an unwind is in progress and cannot resume here, this function returns at once and leaves
    // its stack frame for the unwinder.
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34156194)) { return; }
L_02092ea2:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156192, 2, true);
    var temp_2092ed2 = ctx.R0;
    var temp_2092ed5 = ctx.R7;
    {
        var lhs = temp_2092ed2;
        var rhs = temp_2092ed5;
        var temp_2092ed6 = lhs - rhs;
        ctx.N = (int)temp_2092ed6 < 0;
        ctx.C = lhs >= rhs;
        ctx.V = (int)((lhs ^ rhs) & (lhs ^ temp_2092ed6)) < 0;
    }
    if (ctx.N == ctx.V)
    {
        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34156222, true);
        goto L_02092ebe;
    }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156192, 10, true);
    // Copies the value stored at SP+4 into SP+0, so FUN_02092CD0 finds it at the top of the stack
    // as an extra argument.
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
    // R2 becomes the low 16 bits of the match byte, sign-extended by the arithmetic shift. R3
    // becomes the low 16 bits of the found position, zero-extended by the logical shift. For
    // example, R4 = 3 gives R3 = 3.
    ctx.R2 = ctx.R5 << 16;
    ctx.R3 = ctx.R4 << 16;
    Memory.Write32(ctx.R13, ctx.R0);
    // Adding zero copies the index into R0 and updates only V. R1 is fixed at 2 for the call.
    var temp_ec_1 = ctx.R6;
    var temp_ec_3 = 0u;
    var temp_ec_52 = temp_ec_1 + temp_ec_3;
    ctx.V = (int)((temp_ec_1 ^ temp_ec_52) & (temp_ec_3 ^ temp_ec_52)) < 0;
    ctx.R0 = temp_ec_52;
    ctx.R1 = 0x00000002u;
    ctx.R2 = (uint)((int)ctx.R2 >> 16);
    {
        var temp_0 = ctx.R3 >> 16;
        ctx.N = (int)temp_0 < 0;
        ctx.Z = temp_0 == 0u;
        ctx.C = (ctx.R3 & 0x8000) != 0u;
        ctx.R3 = temp_0;
    }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34155728, true);
    ctx.R14 = 34156219u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34156218);
    Funcs.FUN_02092CD0(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34156218)) { return; }
// Success exit: R0 = 1 with N and Z set from it. The saved registers and the link value are then
// popped.
L_02092eba:
    Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34156192, 2, true);
    var temp_ec_2_5 = 0x00000001u;
    ctx.N = (int)temp_ec_2_5 < 0;
    ctx.Z = temp_ec_2_5 == 0u;
    ctx.R0 = temp_ec_2_5;
    var temp_R13_38 = ctx.R13;
    var temp_R13_163 = temp_R13_38;
    ctx.R1 = Memory.Read32(temp_R13_163);
    ctx.R2 = Memory.Read32(temp_R13_163 + 4u);
    ctx.R3 = Memory.Read32(temp_R13_163 + 8u);
    ctx.R4 = Memory.Read32(temp_R13_163 + 12u);
    ctx.R5 = Memory.Read32(temp_R13_163 + 16u);
    ctx.R6 = Memory.Read32(temp_R13_163 + 20u);
    ctx.R7 = Memory.Read32(temp_R13_163 + 24u);
    var temp_2092ec2_1 = Memory.Read32(temp_R13_163 + 28u);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_R13_163, 8, false);
    ctx.R13 = temp_R13_38 + 32u;
    // If the popped link value differs from the entry return target, it is dispatched to a label
    // inside this function when it matches one. An address inside the function's range with no
    // label raises a jump error. Any other address goes through an indirect jump, followed by a
    // tail jump back to the entry target.
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_2092ec2_1, (temp_2092ec2_1 & 0x1u) != 0u);
    if ((temp_2092ec2_1 & ~1u) != returnTarget)
    {
        {
            var temp_indirect_2092ef2 = temp_2092ec2_1 & ~1u;
            if (temp_indirect_2092ef2 <= 0x02092e8a)
            {
                switch (temp_indirect_2092ef2)
                {
                    case 0x02092e74: goto L_02092e74;
                    case 0x02092e8a: goto L_02092e8a;
                }
            }
            else
            {
                switch (temp_indirect_2092ef2)
                {
                    case 0x02092e8c: goto L_02092e8c;
                    case 0x02092e94: goto L_02092e94;
                    case 0x02092ebe: goto L_02092ebe;
                }
            }
            if (((temp_2092ec2_1 & ~1u) - 0x02092e56u) < 0x76)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02092E54", 34156220, temp_2092ec2_1);
            }
        }
        var temp_jr_2092ef2 = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_2092ec2_1);
        LibRecomp.ARM9.Recomp.TailJump(ctx, temp_jr_2092ef2, returnTarget);
    }
    // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address before returning normally.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_2092ec2_1 & 0x1u) << 5), 0xFF);
    return;
// Failure exit: same pop and dispatch as the success exit, but with R0 = 0 and N and Z set from
// zero.
L_02092ebe:
    Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34156192, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34156224, 1, true);
    var temp_ec_2 = 0x00000000u;
    ctx.N = (int)temp_ec_2 < 0;
    ctx.Z = temp_ec_2 == 0u;
    ctx.R0 = temp_ec_2;
    var temp_R13_39 = ctx.R13;
    var temp_R13 = temp_R13_39;
    ctx.R1 = Memory.Read32(temp_R13);
    ctx.R2 = Memory.Read32(temp_R13 + 4u);
    ctx.R3 = Memory.Read32(temp_R13 + 8u);
    ctx.R4 = Memory.Read32(temp_R13 + 12u);
    ctx.R5 = Memory.Read32(temp_R13 + 16u);
    ctx.R6 = Memory.Read32(temp_R13 + 20u);
    ctx.R7 = Memory.Read32(temp_R13 + 24u);
    var temp_2092ec2 = Memory.Read32(temp_R13 + 28u);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_R13, 8, false);
    ctx.R13 = temp_R13_39 + 32u;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_2092ec2, (temp_2092ec2 & 0x1u) != 0u);
    if ((temp_2092ec2 & ~1u) != returnTarget)
    {
        {
            var temp_indirect = temp_2092ec2 & ~1u;
            if (temp_indirect <= 0x02092e8a)
            {
                switch (temp_indirect)
                {
                    case 0x02092e74: goto L_02092e74;
                    case 0x02092e8a: goto L_02092e8a;
                }
            }
            else
            {
                switch (temp_indirect)
                {
                    case 0x02092e8c: goto L_02092e8c;
                    case 0x02092e94: goto L_02092e94;
                    case 0x02092ebe: goto L_02092ebe;
                }
            }
            if (((temp_2092ec2 & ~1u) - 0x02092e56u) < 0x76)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02092E54", 34156224, temp_2092ec2);
            }
        }
        var temp_jr = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_2092ec2);
        LibRecomp.ARM9.Recomp.TailJump(ctx, temp_jr, returnTarget);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_2092ec2 & 0x1u) << 5), 0xFF);
}


// Function: FUN_02092ECC at 0x02092ecc
public static void FUN_02092ECC(LibRecomp.RecompContext ctx)
{
    // Takes an index in R0 and keeps it in R5. It saves R4–R6 and R14 as four words at SP-16.
    LibRecomp.ARM9.Recomp.NoteEntry(34156236);
    var returnTarget = ctx.R14 & ~1u;
    if (LibRecomp.ARM9.Recomp.HasPendingResume)
    {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156266)) goto L_02092eea;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156272)) goto L_02092ef0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156278)) goto L_02092ef6;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156284)) goto L_02092efc;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156300)) goto L_02092f0c;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34156326)) goto L_02092f26;
    }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156224, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34156256, 2, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34156236);
    if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34156236);
    var R13_value = ctx.R13;
    var temp_2092f14_addr = R13_value - 16;
    Memory.Write32(temp_2092f14_addr, ctx.R4);
    Memory.Write32(temp_2092f14_addr + 4, ctx.R5);
    Memory.Write32(temp_2092f14_addr + 8, ctx.R6);
    Memory.Write32(temp_2092f14_addr + 12, ctx.R14);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_2092f14_addr, 4, true);
    ctx.R13 = R13_value - 16;
    ctx.R5 = ctx.R0;
    ctx.R0 = 176u;
    ctx.R4 = ctx.R5;
    // R4 = index × 176 is the offset used for every field below. For example, index 2 gives 352.
    var temp_2092f0a = ctx.R0 * ctx.R4;
    ctx.R4 = temp_2092f0a;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156332);
    ctx.R0 = 35282707u;
    ctx.R1 = 0u;
    // Clears the byte at 35282707 + offset. It then tests the byte at 35282676 + offset to choose
    // between the two FUN_02087174 calls.
    Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156336);
    ctx.R0 = 35282676u;
    ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
    var temp_0_2 = ctx.R0;
    {
        var rhs = 0u;
        var temp_2092f2e = temp_0_2 - rhs;
        ctx.Z = temp_2092f2e == 0u;
        ctx.C = temp_0_2 >= rhs;
        ctx.V = (int)((temp_0_2 ^ rhs) & (temp_0_2 ^ temp_2092f2e)) < 0;
    }
    if (!ctx.Z)
    {
        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34156272, true);
        goto L_02092ef0;
    }
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156256, 3, true);
    // Zero byte: FUN_02087174 is called with 3, and its result is stored unchanged as a halfword
    // at 35282710 + offset.
    var temp_2092ef6 = 0x00000003u;
    ctx.N = (int)temp_2092ef6 < 0;
    ctx.Z = temp_2092ef6 == 0u;
    ctx.R0 = temp_2092ef6;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34107764, true);
    ctx.R14 = 34156267u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34156266);
    Funcs.FUN_02087174(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34156266)) { return; }
L_02092eea:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156256, 3, true);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156340);
    ctx.R1 = 35282710u;
    Memory.Write16(ctx.R1 + ctx.R4, (ushort)ctx.R0);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34156284, true);
    goto L_02092efc;
L_02092ef0:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156256, 3, true);
    // Nonzero byte: FUN_02087174 is called with 5. After the call, result + 4 is stored as a
    // halfword at the same 35282710 + offset field.
    var temp_2092f06 = 0x00000005u;
    ctx.N = (int)temp_2092f06 < 0;
    ctx.Z = temp_2092f06 == 0u;
    ctx.R0 = temp_2092f06;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34107764, true);
    ctx.R14 = 34156279u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34156278);
    Funcs.FUN_02087174(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34156278)) { return; }
L_02092ef6:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156256, 3, true);
    ctx.R1 = ctx.R0 + 4u;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156340);
    ctx.R0 = 35282710u;
    Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R1);
L_02092efc:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156256, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34156288, 6, true);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156344);
    // Both branches meet here. The code clears the halfword at 35282712 + offset and R6 is zeroed.
    ctx.R0 = 35282712u;
    ctx.R6 = 0u;
    Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R6);
    // Calls FUN_02088EC0 with the original index in R0 and 1 in R1. R5 is set to 1 before the call
    // so that R5 - 2 after it yields 0xFFFFFFFF.
    var temp_2092030 = ctx.R5;
    var temp_2092031 = 0u;
    var temp_2092032 = temp_2092030 + temp_2092031;
    ctx.C = temp_2092032 < temp_2092030;
    ctx.V = (int)((temp_2092030 ^ temp_2092032) & (temp_2092031 ^ temp_2092032)) < 0;
    ctx.R0 = temp_2092032;
    ctx.R1 = 0x00000001u;
    var temp_2092037 = 0x00000001u;
    ctx.N = (int)temp_2092037 < 0;
    ctx.Z = temp_2092037 == 0u;
    ctx.R5 = temp_2092037;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34115264, true);
    ctx.R14 = 34156301u;
    LibRecomp.ARM9.Recomp.PushActiveCall(34156300);
    Funcs.FUN_02088EC0(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34156300)) { return; }
L_02092f0c:
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34156288, 5, true);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156348);
    ctx.R0 = 35282448u;
    // Loads the global word at 35282448 and compares it with R5 - 2 = 0xFFFFFFFF. Equality selects
    // the exit that writes the zero in R6.
    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
    ctx.R0 = ctx.R5 - 2u;
    var temp_2092048 = ctx.R2;
    var temp_2092049 = ctx.R0;
    {
        var lhs = temp_2092048;
        var rhs = temp_2092049;
        var temp_2092050 = lhs - rhs;
        ctx.N = (int)temp_2092050 < 0;
        ctx.Z = temp_2092050 == 0u;
        ctx.C = lhs >= rhs;
        ctx.V = (int)((lhs ^ rhs) & (lhs ^ temp_2092050)) < 0;
    }
    if (ctx.Z)
    {
        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34156326, true);
        goto L_02092f26;
    }
    Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34156288, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34156320, 3, true);
    // The global word is scaled by 176 and used to read a byte at 35282664. That byte is copied to
    // 35282725 at this index's offset. For example, a word of 1 reads 35282664 + 176.
    ctx.R0 = 0x000000B0u;
    var temp_2092056 = ctx.R2;
    var temp_2092057 = 0u;
    var temp_2092058 = temp_2092056 + temp_2092057;
    ctx.C = temp_2092058 < temp_2092056;
    ctx.V = (int)((temp_2092056 ^ temp_2092058) & (temp_2092057 ^ temp_2092058)) < 0;
    ctx.R1 = temp_2092058;
    var temp_2092060 = ctx.R0 * ctx.R1;
    ctx.R1 = temp_2092060;
    ctx.N = (int)temp_2092060 < 0;
    ctx.Z = temp_2092060 == 0u;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156352);
    ctx.R0 = 35282664u;
    ctx.R1 = Memory.Read8(ctx.R0 + ctx.R1);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156356);
    ctx.R0 = 35282725u;
    Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
    // Pops R4–R6 and the link value. The exit then follows the same return-target check, label
    // dispatch, jump-error range test and Thumb-bit update as FUN_02092E54.
    var temp_R13_36 = ctx.R13;
    var temp_R13_169 = temp_R13_36;
    ctx.R4 = Memory.Read32(temp_R13_169);
    ctx.R5 = Memory.Read32(temp_R13_169 + 4u);
    ctx.R6 = Memory.Read32(temp_R13_169 + 8u);
    var temp_2092042 = Memory.Read32(temp_R13_169 + 12u);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_R13_169, 4, false);
    ctx.R13 = temp_R13_36 + 16u;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_2092042, (temp_2092042 & 0x1u) != 0u);
    if ((temp_2092042 & ~1u) != returnTarget)
    {
        {
            var temp_indirect_20920e6 = temp_2092042 & ~1u;
            switch (temp_indirect_20920e6)
            {
                case 0x02092ef0: goto L_02092ef0;
                case 0x02092efc: goto L_02092efc;
                case 0x02092f26: goto L_02092f26;
            }
            if (((temp_2092042 & ~1u) - 0x02092eceu) < 0x7a)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02092ECC", 34156324, temp_2092042);
            }
        }
        var temp_jr_20920e6 = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_2092042);
        LibRecomp.ARM9.Recomp.TailJump(ctx, temp_jr_20920e6, returnTarget);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_2092042 & 0x1u) << 5), 0xFF);
    return;
// Reached when the global word is 0xFFFFFFFF. The byte at 35282725 + offset gets 0 from R6 before
// the same pop-and-return sequence.
L_02092f26:
    Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34156320, 3, true);
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34156356);
    ctx.R0 = 35282725u;
    Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R6);
    var temp_R13_34 = ctx.R13;
    var temp_R13 = temp_R13_34;
    ctx.R4 = Memory.Read32(temp_R13);
    ctx.R5 = Memory.Read32(temp_R13 + 4u);
    ctx.R6 = Memory.Read32(temp_R13 + 8u);
    var temp_2092042_2 = Memory.Read32(temp_R13 + 12u);
    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_R13, 4, false);
    ctx.R13 = temp_R13_34 + 16u;
    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_2092042_2, (temp_2092042_2 & 0x1u) != 0u);
    if ((temp_2092042_2 & ~1u) != returnTarget)
    {
        {
            var temp_indirect = temp_2092042_2 & ~1u;
            switch (temp_indirect)
            {
                case 0x02092ef0: goto L_02092ef0;
                case 0x02092efc: goto L_02092efc;
                case 0x02092f26: goto L_02092f26;
            }
            if (((temp_2092042_2 & ~1u) - 0x02092eceu) < 0x7a)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02092ECC", 34156330, temp_2092042_2);
            }
        }
        var temp_jr = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_2092042_2);
        LibRecomp.ARM9.Recomp.TailJump(ctx, temp_jr, returnTarget);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((temp_2092042_2 & 0x1u) << 5), 0xFF);
}


    }
}
