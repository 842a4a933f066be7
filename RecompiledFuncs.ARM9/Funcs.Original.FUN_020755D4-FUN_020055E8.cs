/*
 * Each public method stands in for one Thumb routine and runs its instructions against the
 * registers and flags in ctx, using an emulated stack addressed through ctx.R13. A normal call
 * charges fetch cycles, runs due scheduler events, pushes registers, sets up arguments, and calls
 * other routines. Each call sets R14 to a return address with bit 0 set and is bracketed by
 * PushActiveCall and PopActiveCall. The pending-resume and unwinding checks from Recomp can enter
 * a routine at a call's return point or leave it early. The epilogue pops the return address and
 * returns normally, throws, or jumps on through Recomp, depending on where that address points.
 */
using System;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
public static partial class Original {

/// <summary>
/// Keeps the entry R0 in R4, calls FUN_0202E040 with R0 + 4, then FUN_0205799C with the entry R0,
/// and returns the entry R0 in R0. For example, entry R0 0x02100000 gives 0x02100004 to the first
/// call and 0x02100000 to the second.
/// </summary>
public static void FUN_020755D4(RecompContext ctx) {
    Recomp.NoteEntry(0x020755D4);
    // Bit 0 is cleared so the comparison with the popped return address ignores the Thumb marker.
    uint returnAddress = ctx.R14 & ~1u;
    // A resume that matches one of the two return points jumps straight past the prologue. It
    // relies on ctx registers and the emulated stack still holding their state from that call.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020755DE)) goto resume_block_020755DE;
        if (Recomp.TakePendingResume(0x020755E4)) goto resume_block_020755E4;
    }

    Scheduler.Cycles += FetchCycles(0x020755C0, 5, true);
block_020755D4:
    Recomp.NoteBlock(ctx, 0x020755D4);
    // Due scheduler events run before any register is pushed.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020755D4);
    {
        // R4 goes to the new SP and R14 to SP+4. SP is lowered only after both writes, and the
        // epilogue reads the words back at the same offsets.
        uint local_src = ctx.R13;
        uint local_dst = local_src - 8u;
        Write32(local_dst + 0, ctx.R4);
        Write32(local_dst + 4, ctx.R14);
        Scheduler.Cycles -= SequentialSaving(local_dst, 2, true);
        ctx.R13 = ctx.R13 - 8;
    }
    // R4 is pushed above, so it can hold the argument across both calls.
    ctx.R4 = ctx.R0;
    {
        // Flags follow a Thumb add. With constant 4, C is set only when R4 is 0xFFFFFFFC or more,
        // and V only when the sum crosses into negative, e.g. 0x7FFFFFFC + 4 = 0x80000000.
        uint local_lhs = ctx.R4;
        uint local_sum = local_lhs + 4u;
        ctx.N = (int)local_sum < 0;
        ctx.Z = local_sum == 0;
        ctx.C = local_sum < local_lhs;
        ctx.V = (int)((local_lhs ^ local_sum) & (4u ^ local_sum)) < 0;
        ctx.R0 = local_sum;
    }

    Scheduler.Cycles += JumpCycles(0x0202E040, true);
    // The odd address marks a Thumb return. The even one passed to PushActiveCall is also the
    // resume label below.
    ctx.R14 = 0x020755DF;
    Recomp.PushActiveCall(0x020755DE);
    Funcs.FUN_0202E040(ctx);
    Recomp.PopActiveCall();
    // If an unwind is in progress, the routine returns at once unless TryResumeAt accepts this
    // return point.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020755DE)) return;
resume_block_020755DE:

    Scheduler.Cycles += FetchCycles(0x020755C0, 1, true) + FetchCycles(0x020755E0, 2, true);
    {
        // Adding 0 is a flag-setting copy: N and Z follow R4, while C and V always end false
        // because the sum equals the operand.
        uint local_lhs = ctx.R4;
        uint local_sum = local_lhs + 0u;
        ctx.N = (int)local_sum < 0;
        ctx.Z = local_sum == 0;
        ctx.C = local_sum < local_lhs;
        ctx.V = (int)((local_lhs ^ local_sum) & (0u ^ local_sum)) < 0;
        ctx.R0 = local_sum;
    }

    Scheduler.Cycles += JumpCycles(0x0205799C, true);
    ctx.R14 = 0x020755E5;
    Recomp.PushActiveCall(0x020755E4);
    Funcs.FUN_0205799C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020755E4)) return;
resume_block_020755E4:

    Scheduler.Cycles += 1L + FetchCycles(0x020755E0, 2, true);
    {
        // R0 gets the entry argument again, so it is the routine's result.
        uint local_lhs = ctx.R4;
        uint local_sum = local_lhs + 0u;
        ctx.N = (int)local_sum < 0;
        ctx.Z = local_sum == 0;
        ctx.C = local_sum < local_lhs;
        ctx.V = (int)((local_lhs ^ local_sum) & (0u ^ local_sum)) < 0;
        ctx.R0 = local_sum;
    }
    {
        uint local_addr = ctx.R13;
        ctx.R4 = Read32(local_addr + 0);
        // The popped return address is kept aside rather than loaded into a register, because it
        // decides how the method leaves.
        var switchTmp0 = Read32(local_addr + 4);
        Scheduler.Cycles -= SequentialSaving(local_addr, 2, false);
        ctx.R13 = ctx.R13 + 8;
        Scheduler.Cycles += JumpCycles(switchTmp0, (switchTmp0 & 1u) != 0u);
        // When the popped address matches the entry R14, the C# method simply returns to its
        // caller.
        if ((switchTmp0 & ~1u) != returnAddress) {
            // The unsigned subtraction wraps addresses below 0x020755D6 to large values, so only
            // targets 0x020755D6 through 0x020755E7 throw. For example, 0x020755E0 gives 10, which
            // is under 18.
            if ((switchTmp0 & ~1u) - 0x020755D6 < 18u) throw Recomp.JumpError("FUN_020755D4", 0x020755E6, switchTmp0);
            // R14 is captured before IndirectJump so TailJump gets it together with the entry
            // return address.
            uint tco = ctx.R14;
            Recomp.IndirectJump(ctx, switchTmp0);
            Recomp.TailJump(ctx, tco, returnAddress);
        }
        // Bit 5 of CPSR, the Thumb state, takes bit 0 of the return address. The 0xFF mask limits
        // the write to the low control byte.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((switchTmp0 & 1u) << 5), 0xFF);
    }
}

// Thumb

public static void FUN_020755E8(RecompContext ctx) {
    // Has the same body as FUN_020755D4: R0 + 4 goes to FUN_0202E040, then the entry R0 goes to
    // FUN_0205799C and is returned in R0.
    Recomp.NoteEntry(0x020755E8);
    uint returnAddress = ctx.R14 & ~1u;
    // Each return point is tried in turn, and a match skips everything before that call.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x020755F2)) goto resume_block_020755F2;
        if (Recomp.TakePendingResume(0x020755F8)) goto resume_block_020755F8;
    }

    Scheduler.Cycles += FetchCycles(0x020755E0, 5, true);
block_020755E8:
    Recomp.NoteBlock(ctx, 0x020755E8);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020755E8);
    {
        uint local_src = ctx.R13;
        uint local_dst = local_src - 8u;
        Write32(local_dst + 0, ctx.R4);
        Write32(local_dst + 4, ctx.R14);
        Scheduler.Cycles -= SequentialSaving(local_dst, 2, true);
        ctx.R13 = ctx.R13 - 8;
    }
    // R4 carries the argument across both calls because it is restored from the stack at exit.
    ctx.R4 = ctx.R0;
    {
        uint local_lhs = ctx.R4;
        uint local_sum = local_lhs + 4u;
        ctx.N = (int)local_sum < 0;
        ctx.Z = local_sum == 0;
        ctx.C = local_sum < local_lhs;
        ctx.V = (int)((local_lhs ^ local_sum) & (4u ^ local_sum)) < 0;
        ctx.R0 = local_sum;
    }

    Scheduler.Cycles += JumpCycles(0x0202E040, true);
    ctx.R14 = 0x020755F3;
    Recomp.PushActiveCall(0x020755F2);
    Funcs.FUN_0202E040(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020755F2)) return;
resume_block_020755F2:

    Scheduler.Cycles += FetchCycles(0x020755E0, 3, true);
    {
        // This flag-setting copy leaves C and V false.
        uint local_lhs = ctx.R4;
        uint local_sum = local_lhs + 0u;
        ctx.N = (int)local_sum < 0;
        ctx.Z = local_sum == 0;
        ctx.C = local_sum < local_lhs;
        ctx.V = (int)((local_lhs ^ local_sum) & (0u ^ local_sum)) < 0;
        ctx.R0 = local_sum;
    }

    Scheduler.Cycles += JumpCycles(0x0205799C, true);
    ctx.R14 = 0x020755F9;
    Recomp.PushActiveCall(0x020755F8);
    Funcs.FUN_0205799C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020755F8)) return;
resume_block_020755F8:

    Scheduler.Cycles += 1L + FetchCycles(0x020755E0, 2, true);
    {
        uint local_lhs = ctx.R4;
        uint local_sum = local_lhs + 0u;
        ctx.N = (int)local_sum < 0;
        ctx.Z = local_sum == 0;
        ctx.C = local_sum < local_lhs;
        ctx.V = (int)((local_lhs ^ local_sum) & (0u ^ local_sum)) < 0;
        ctx.R0 = local_sum;
    }
    {
        uint local_addr = ctx.R13;
        ctx.R4 = Read32(local_addr + 0);
        var switchTmp0 = Read32(local_addr + 4);
        Scheduler.Cycles -= SequentialSaving(local_addr, 2, false);
        ctx.R13 = ctx.R13 + 8;
        Scheduler.Cycles += JumpCycles(switchTmp0, (switchTmp0 & 1u) != 0u);
        if ((switchTmp0 & ~1u) != returnAddress) {
            // Throws only for targets 0x020755EA through 0x020755FB. Addresses below that wrap and
            // fall through to the indirect jump.
            if ((switchTmp0 & ~1u) - 0x020755EA < 18u) throw Recomp.JumpError("FUN_020755E8", 0x020755FA, switchTmp0);
            uint tco = ctx.R14;
            Recomp.IndirectJump(ctx, switchTmp0);
            Recomp.TailJump(ctx, tco, returnAddress);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((switchTmp0 & 1u) << 5), 0xFF);
    }
}

// Thumb

public static void FUN_020755FC(RecompContext ctx) {
    // Has the same body as the two routines above, at its own addresses.
    Recomp.NoteEntry(0x020755FC);
    uint returnAddress = ctx.R14 & ~1u;
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x02075606)) goto resume_block_02075606;
        if (Recomp.TakePendingResume(0x0207560C)) goto resume_block_0207560C;
    }

    Scheduler.Cycles += FetchCycles(0x020755E0, 2, true) + FetchCycles(0x02075600, 3, true);
block_020755FC:
    Recomp.NoteBlock(ctx, 0x020755FC);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020755FC);
    {
        uint local_src = ctx.R13;
        uint local_dst = local_src - 8u;
        Write32(local_dst + 0, ctx.R4);
        Write32(local_dst + 4, ctx.R14);
        Scheduler.Cycles -= SequentialSaving(local_dst, 2, true);
        ctx.R13 = ctx.R13 - 8;
    }
    // The entry R0 is both the base for R0 + 4 and the value returned.
    ctx.R4 = ctx.R0;
    {
        uint local_lhs = ctx.R4;
        uint local_sum = local_lhs + 4u;
        ctx.N = (int)local_sum < 0;
        ctx.Z = local_sum == 0;
        ctx.C = local_sum < local_lhs;
        ctx.V = (int)((local_lhs ^ local_sum) & (4u ^ local_sum)) < 0;
        ctx.R0 = local_sum;
    }

    Scheduler.Cycles += JumpCycles(0x0202E040, true);
    ctx.R14 = 0x02075607;
    Recomp.PushActiveCall(0x02075606);
    Funcs.FUN_0202E040(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075606)) return;
resume_block_02075606:

    Scheduler.Cycles += FetchCycles(0x02075600, 3, true);
    {
        uint local_lhs = ctx.R4;
        uint local_sum = local_lhs + 0u;
        ctx.N = (int)local_sum < 0;
        ctx.Z = local_sum == 0;
        ctx.C = local_sum < local_lhs;
        ctx.V = (int)((local_lhs ^ local_sum) & (0u ^ local_sum)) < 0;
        ctx.R0 = local_sum;
    }

    Scheduler.Cycles += JumpCycles(0x0205799C, true);
    ctx.R14 = 0x0207560D;
    Recomp.PushActiveCall(0x0207560C);
    Funcs.FUN_0205799C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207560C)) return;
resume_block_0207560C:

    Scheduler.Cycles += 1L + FetchCycles(0x02075600, 2, true);
    {
        uint local_lhs = ctx.R4;
        uint local_sum = local_lhs + 0u;
        ctx.N = (int)local_sum < 0;
        ctx.Z = local_sum == 0;
        ctx.C = local_sum < local_lhs;
        ctx.V = (int)((local_lhs ^ local_sum) & (0u ^ local_sum)) < 0;
        ctx.R0 = local_sum;
    }
    {
        uint local_addr = ctx.R13;
        ctx.R4 = Read32(local_addr + 0);
        var switchTmp0 = Read32(local_addr + 4);
        Scheduler.Cycles -= SequentialSaving(local_addr, 2, false);
        ctx.R13 = ctx.R13 + 8;
        Scheduler.Cycles += JumpCycles(switchTmp0, (switchTmp0 & 1u) != 0u);
        if ((switchTmp0 & ~1u) != returnAddress) {
            // Throws only for targets 0x020755FE through 0x0207560F.
            if ((switchTmp0 & ~1u) - 0x020755FE < 18u) throw Recomp.JumpError("FUN_020755FC", 0x0207560E, switchTmp0);
            uint tco = ctx.R14;
            Recomp.IndirectJump(ctx, switchTmp0);
            Recomp.TailJump(ctx, tco, returnAddress);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((switchTmp0 & 1u) << 5), 0xFF);
    }
}

/// <summary>
/// Calls FUN_0200569C with R0 = 20, R1 = entry R0, R2 = entry R1, R3 = entry R2, and the word at SP
/// set to 0.
/// </summary>
public static void FUN_020055B8(RecompContext ctx) {
    Recomp.NoteEntry(0x020055B8);
    uint returnAddress = ctx.R14 & ~1u;
    // With a single return point, a matching resume skips the whole body inside the if and lands
    // at the epilogue.
    if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020055CE)) {
        Scheduler.Cycles += FetchCycles(0x020055A0, 4, true) + FetchCycles(0x020055C0, 7, true);
block_020055B8:
        Recomp.NoteBlock(ctx, 0x020055B8);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020055B8);
        {
            uint local_src = ctx.R13;
            uint local_dst = local_src - 16u;
            Write32(local_dst + 0, ctx.R3);
            Write32(local_dst + 4, ctx.R4);
            Write32(local_dst + 8, ctx.R5);
            Write32(local_dst + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(local_dst, 4, true);
            ctx.R13 = ctx.R13 - 16;
        }
        ctx.R5 = ctx.R0;
        ctx.R4 = ctx.R1;
        ctx.R0 = 0u;
        ctx.R3 = ctx.R2;
        // This is the slot where R3 was pushed. The 0 written there is the stack argument, and the
        // epilogue later pops this slot into R3 instead of the entry R3.
        Write32(ctx.R13 + 0, ctx.R0);
        ctx.R0 = 20u;
        ctx.R1 = ctx.R5;
        {
            // R2 takes the entry R1 through a flag-setting copy, which leaves C and V false.
            uint local_lhs = ctx.R4;
            uint local_sum = local_lhs + 0u;
            ctx.N = (int)local_sum < 0;
            ctx.Z = local_sum == 0;
            ctx.C = local_sum < local_lhs;
            ctx.V = (int)((local_lhs ^ local_sum) & (0u ^ local_sum)) < 0;
            ctx.R2 = local_sum;
        }

        Scheduler.Cycles += JumpCycles(0x0200569C, true);
        ctx.R14 = 0x020055CF;
        Recomp.PushActiveCall(0x020055CE);
        Funcs.FUN_0200569C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020055CE)) return;
    }

    Scheduler.Cycles += 1L + FetchCycles(0x020055C0, 1, true);
    {
        uint local_addr = ctx.R13;
        ctx.R3 = Read32(local_addr + 0);
        ctx.R4 = Read32(local_addr + 4);
        ctx.R5 = Read32(local_addr + 8);
        var switchTmp0 = Read32(local_addr + 12);
        Scheduler.Cycles -= SequentialSaving(local_addr, 4, false);
        ctx.R13 = ctx.R13 + 16;
        Scheduler.Cycles += JumpCycles(switchTmp0, (switchTmp0 & 1u) != 0u);
        if ((switchTmp0 & ~1u) != returnAddress) {
            // Throws only for targets 0x020055BA through 0x020055CF, which is 22 bytes.
            if ((switchTmp0 & ~1u) - 0x020055BA < 22u) throw Recomp.JumpError("FUN_020055B8", 0x020055CE, switchTmp0);
            uint tco = ctx.R14;
            Recomp.IndirectJump(ctx, switchTmp0);
            Recomp.TailJump(ctx, tco, returnAddress);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((switchTmp0 & 1u) << 5), 0xFF);
    }
}

// Thumb

public static void FUN_020055D0(RecompContext ctx) {
    // Calls FUN_0200569C with R0 = 21, R1 = entry R0, R2 = entry R1, R3 = 0, and 0 in the word at
    // SP.
    Recomp.NoteEntry(0x020055D0);
    uint returnAddress = ctx.R14 & ~1u;
    if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020055E4)) {
        Scheduler.Cycles += FetchCycles(0x020055C0, 8, true) + FetchCycles(0x020055E0, 2, true);
block_020055D0:
        Recomp.NoteBlock(ctx, 0x020055D0);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020055D0);
        {
            uint local_src = ctx.R13;
            uint local_dst = local_src - 12u;
            Write32(local_dst + 0, ctx.R3);
            Write32(local_dst + 4, ctx.R4);
            Write32(local_dst + 8, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(local_dst, 3, true);
            ctx.R13 = ctx.R13 - 12;
        }
        // A separate 4-byte slot below the saved registers holds the stack argument, so the pushed
        // R3 is left intact. The slot is released before the pop.
        ctx.R13 = ctx.R13 - 4;
        ctx.R4 = ctx.R0;
        ctx.R2 = ctx.R1;
        ctx.R3 = 0u;
        ctx.R0 = 21u;
        {
            uint local_lhs = ctx.R4;
            uint local_sum = local_lhs + 0u;
            ctx.N = (int)local_sum < 0;
            ctx.Z = local_sum == 0;
            ctx.C = local_sum < local_lhs;
            ctx.V = (int)((local_lhs ^ local_sum) & (0u ^ local_sum)) < 0;
            ctx.R1 = local_sum;
        }

        // R3 is 0 here, so it serves both as the fourth register argument and as the stack word.
        Write32(ctx.R13 + 0, ctx.R3);
        Scheduler.Cycles += JumpCycles(0x0200569C, true);
        ctx.R14 = 0x020055E5;
        Recomp.PushActiveCall(0x020055E4);
        Funcs.FUN_0200569C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020055E4)) return;
    }

    Scheduler.Cycles += 1L + FetchCycles(0x020055E0, 2, true);
    ctx.R13 = ctx.R13 + 4;
    {
        uint local_addr = ctx.R13;
        ctx.R3 = Read32(local_addr + 0);
        ctx.R4 = Read32(local_addr + 4);
        var switchTmp0 = Read32(local_addr + 8);
        Scheduler.Cycles -= SequentialSaving(local_addr, 3, false);
        ctx.R13 = ctx.R13 + 12;
        Scheduler.Cycles += JumpCycles(switchTmp0, (switchTmp0 & 1u) != 0u);
        if ((switchTmp0 & ~1u) != returnAddress) {
            // Throws only for targets 0x020055D2 through 0x020055E7.
            if ((switchTmp0 & ~1u) - 0x020055D2 < 22u) throw Recomp.JumpError("FUN_020055D0", 0x020055E6, switchTmp0);
            uint tco = ctx.R14;
            Recomp.IndirectJump(ctx, switchTmp0);
            Recomp.TailJump(ctx, tco, returnAddress);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((switchTmp0 & 1u) << 5), 0xFF);
    }
}

// Thumb

public static void FUN_020055E8(RecompContext ctx) {
    // Packs entry registers and caller stack words into bit fields and calls FUN_0200569C with R0
    // = 14. R2 passes through unchanged.
    Recomp.NoteEntry(0x020055E8);
    uint returnAddress = ctx.R14 & ~1u;
    if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02005618)) {
        Scheduler.Cycles += FetchCycles(0x020055E0, 12, true) + FetchCycles(0x02005600, 12, true);
block_020055E8:
        Recomp.NoteBlock(ctx, 0x020055E8);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020055E8);
        {
            // After this 16-byte push, the caller's stack words start at SP+16. The body reads the
            // six words at SP+16 through SP+36.
            uint local_src = ctx.R13;
            uint local_dst = local_src - 16u;
            Write32(local_dst + 0, ctx.R3);
            Write32(local_dst + 4, ctx.R4);
            Write32(local_dst + 8, ctx.R5);
            Write32(local_dst + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(local_dst, 4, true);
            ctx.R13 = ctx.R13 - 16;
        }
        // Only V is cleared here. N, Z and C are set further down, before the call.
        ctx.V = false;
        ctx.R5 = ctx.R0 + 0u;

        // The stack word is the result of the OR below: SP+36 word << 16, entry R1 << 24 and entry
        // R3 << 26, ORed with the SP+16 word. For example, R1 = 2, R3 = 1, SP+36 = 3 and SP+16 = 5
        // give 0x06030005.
        ctx.R0 = Loads.Word(ctx.R13 + 36);
        ctx.R3 = ctx.R3 << 26;
        ctx.R1 = ctx.R1 << 24;
        ctx.R1 = ctx.R1 | ctx.R3;
        ctx.R0 = ctx.R0 << 16;
        ctx.R0 = ctx.R0 | ctx.R1;
        ctx.R4 = Loads.Word(ctx.R13 + 16);
        ctx.R1 = Loads.Word(ctx.R13 + 32);
        ctx.R0 = ctx.R0 | ctx.R4;
        ctx.R1 = ctx.R1 << 16;
        // This stores into the pushed-R3 slot, so it is the stack argument and also the value the
        // epilogue pops into R3.
        Write32(ctx.R13 + 0, ctx.R0);
        ctx.R4 = Loads.Word(ctx.R13 + 24);
        // R1 becomes (SP+32 word << 16) | entry R0.
        ctx.R1 = ctx.R1 | ctx.R5;
        ctx.R5 = ctx.R4 << 24;
        ctx.R4 = Loads.Word(ctx.R13 + 28);
        ctx.R3 = Loads.Word(ctx.R13 + 20);
        var switchTmp0 = ctx.R4 << 22;
        // C takes bit 10, the last bit shifted out by a left shift of 22.
        ctx.C = (ctx.R4 & (1u << 10)) != 0;
        ctx.R4 = switchTmp0;
        ctx.R4 = ctx.R4 | ctx.R5;
        ctx.R0 = 14u;
        // R3 becomes SP+20 word | (SP+28 word << 22) | (SP+24 word << 24), and N and Z follow that
        // value.
        ctx.R3 = ctx.R3 | ctx.R4;
        ctx.N = (int)ctx.R3 < 0;
        ctx.Z = ctx.R3 == 0;
        ctx.R3 = ctx.R3 + 0u;

        Scheduler.Cycles += JumpCycles(0x0200569C, true);
        ctx.R14 = 0x02005619;
        Recomp.PushActiveCall(0x02005618);
        Funcs.FUN_0200569C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005618)) return;
    }

    Scheduler.Cycles += 1L + FetchCycles(0x02005600, 1, true);
    {
        uint local_addr = ctx.R13;
        ctx.R3 = Read32(local_addr + 0);
        ctx.R4 = Read32(local_addr + 4);
        ctx.R5 = Read32(local_addr + 8);
        var switchTmp0 = Read32(local_addr + 12);
        Scheduler.Cycles -= SequentialSaving(local_addr, 4, false);
        ctx.R13 = ctx.R13 + 16;
        Scheduler.Cycles += JumpCycles(switchTmp0, (switchTmp0 & 1u) != 0u);
        if ((switchTmp0 & ~1u) != returnAddress) {
            // Throws only for targets 0x020055EA through 0x02005619, which is 48 bytes.
            if ((switchTmp0 & ~1u) - 0x020055EA < 48u) throw Recomp.JumpError("FUN_020055E8", 0x02005618, switchTmp0);
            uint tco = ctx.R14;
            Recomp.IndirectJump(ctx, switchTmp0);
            Recomp.TailJump(ctx, tco, returnAddress);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((switchTmp0 & 1u) << 5), 0xFF);
    }
}

}
}
