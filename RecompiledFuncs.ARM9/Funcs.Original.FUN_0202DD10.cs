/*
 * Emulates one ARM9 Thumb routine on a RecompContext. It saves R4–R6 and the return address and
 * reserves a 96-byte frame, then picks a path from the low two bits of the word at R0+80; when
 * those bits are 0 it returns 0. Path 1 passes the object and mode to FUN_0202E090 and feeds that
 * result to FUN_02026998. Paths 2 and 3 multiply R1 by a word from the object and pass the product
 * to FUN_02026998. On every path that calls FUN_02026998, its result is kept in R6, passed on to
 * later calls, and returned in R0. Each step charges cycles to the shared ARM9 scheduler, and each
 * call records a resume point so an unwinding callee can re-enter at the label after it.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
public static void FUN_0202DD10(RecompContext ctx)
{
    Recomp.NoteEntry(0x202dd10);
    // The caller's return address with the Thumb bit cleared. The epilogue compares the popped
    // address with this value to tell an ordinary return from a jump back into this routine or
    // elsewhere.
    uint thumbOffset = ctx.R14 & ~1u;
    // When a resume is pending, each resume point is offered in turn. The first one
    // TakePendingResume accepts jumps straight into the body and skips the prologue, so the
    // registers and the stack frame must already hold the state they had at that point.
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd2e)) goto __loc_r0202dd2e;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd32)) goto __loc_r0202dd32;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd38)) goto __loc_r0202dd38;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd42)) goto __loc_r0202dd42;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd4c)) goto __loc_r0202dd4c;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd5c)) goto __loc_r0202dd5c;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd62)) goto __loc_r0202dd62;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd68)) goto __loc_r0202dd68;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd6c)) goto __loc_r0202dd6c;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd6e)) goto __loc_r0202dd6e;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd76)) goto __loc_r0202dd76;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd84)) goto __loc_r0202dd84;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd94)) goto __loc_r0202dd94;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dd9a)) goto __loc_r0202dd9a;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202dda2)) goto __loc_r0202dda2;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202ddac)) goto __loc_r0202ddac;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202ddb4)) goto __loc_r0202ddb4;
    if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x202ddb8)) goto __loc_r0202ddb8;
    // Charges the fetch cost of the entry block before anything runs. Blocks charge their cost at
    // entry, which keeps the scheduler check below up to date.
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd00, 8, true) + CPUTiming.FetchCycles(0x202dd20, 2, true);
    Recomp.NoteBlock(ctx, 0x202dd10);
    // Once the cycle counter reaches the next scheduled event, pending events are serviced before
    // the routine touches any state.
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x202dd10);
    uint _sp0 = ctx.R13;
    uint _ofs0 = _sp0 - 16;
    // Stores R4, R5, R6 and R14 as a block at SP-16, lowest register at the lowest address. The
    // epilogue reads them back in the same layout.
    NTRModern.ARM9.Memory.Write32(_ofs0, ctx.R4);
    NTRModern.ARM9.Memory.Write32(_ofs0 + 4, ctx.R5);
    NTRModern.ARM9.Memory.Write32(_ofs0 + 8, ctx.R6);
    NTRModern.ARM9.Memory.Write32(_ofs0 + 12, ctx.R14);
    // The four stores are consecutive words, so part of their cost is taken back off the counter
    // as sequential accesses.
    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_ofs0, 4, true);
    ctx.R13 = _sp0 - 16;
    // Reserves 96 bytes of locals. Paths 2 and 3 each build a local at SP+48 or SP+0 and later
    // read a word 16 bytes into it.
    ctx.R13 -= 96;
    // R4 keeps the object pointer and R5 the second argument for the rest of the routine.
    ctx.R4 = ctx.R0;
    ctx.R5 = ctx.R1;
    ctx.R1 = Loads.Word(ctx.R4 + 80);
    // R6 is the return value. If none of the three modes matches, it stays 0 and the routine
    // returns 0.
    ctx.R6 = 0;
    // The shift pair keeps only bits 0–1. For example, 0x0000000E becomes 0x80000000 after the
    // left shift and 2 after the right shift, which selects the path at 0x202dd42.
    ctx.R1 <<= 30;
    ctx.R1 >>= 30;
    uint _sub7 = (uint)(ctx.R1 - 1);
    ctx.N = ((int)(_sub7) < 0);
    ctx.Z = _sub7 == 0;
    ctx.C = ((uint)ctx.R1 >= (uint)1);
    ctx.V = (((uint)ctx.R1 ^ (uint)1) & ((uint)ctx.R1 ^ _sub7)) >> 31 != 0;
    // Mode 1 falls through to the label below. Modes 2 and 3 branch away, and mode 0 goes straight
    // to the epilogue.
    if (ctx.Z)
    {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202dd2e, true);
    }
    else
    {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd20, 2, true);
        uint _sub9 = (uint)(ctx.R1 - 2);
        ctx.Z = _sub9 == 0;
        if (ctx.Z)
        {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202dd42, true);
            goto __loc_r0202dd42;
        }
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd20, 2, true);
        uint _sub10 = (uint)(ctx.R1 - 3);
        ctx.Z = _sub10 == 0;
        if (ctx.Z)
        {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202dd6e, true);
            goto __loc_r0202dd6e;
        }
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd20, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202ddb8, true);
        goto __loc_r0202ddb8;
    }
__loc_r0202dd2e:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd20, 2, true);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202e090, true);
    // Bit 0 of this return address is set to mark a Thumb return. The label after the call is also
    // pushed as the active call site.
    ctx.R14 = 0x202dd33;
    Recomp.PushActiveCall(0x202dd32);
    Funcs.FUN_0202E090(ctx);
    Recomp.PopActiveCall();
    // If a callee is unwinding and this call site cannot take the resume, the unwind passes on to
    // the caller without running the rest of this routine.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202dd32))
        return;
__loc_r0202dd32:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd20, 3, true);
    uint _add12 = (uint)(ctx.R0 + 0);
    ctx.N = ((int)(_add12) < 0);
    ctx.Z = _add12 == 0;
    ctx.C = _add12 < ctx.R0;
    ctx.V = (((uint)ctx.R0 ^ _add12) & (0 ^ _add12)) >> 31 != 0;
    // Path 1: the result of FUN_0202E090 replaces the second argument in R5. That result is passed
    // on to FUN_02026998 and later becomes R2.
    ctx.R5 = _add12;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
    ctx.R14 = 0x202dd39;
    Recomp.PushActiveCall(0x202dd38);
    Funcs.FUN_02026998(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202dd38))
        return;
__loc_r0202dd38:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd20, 4, true) + CPUTiming.FetchCycles(0x202dd40, 1, true);
    // Path 1 then calls FUN_0202E19C with (object, FUN_02026998 result, FUN_0202E090 result) and
    // returns the FUN_02026998 result.
    ctx.R6 = ctx.R0;
    ctx.R0 = ctx.R4;
    ctx.R1 = ctx.R6;
    uint _add14 = (uint)(ctx.R5 + 0);
    ctx.N = ((int)(_add14) < 0);
    ctx.Z = _add14 == 0;
    ctx.C = _add14 < ctx.R5;
    ctx.V = (((uint)ctx.R5 ^ _add14) & (0 ^ _add14)) >> 31 != 0;
    ctx.R2 = _add14;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202ddb4, true);
    goto __loc_r0202ddb4;
__loc_r0202dd42:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd40, 5, true);
    // Path 2: R0 becomes the word at object+92 times R5, wrapping modulo 2^32 in C#'s default
    // unchecked context. For example, 12 × 5 passes 60 to FUN_02026998.
    ctx.R1 = Loads.Word(ctx.R4 + 92);
    uint _add16 = ctx.R1 + 0;
    ctx.C = _add16 < ctx.R1;
    ctx.V = ((ctx.R1 ^ _add16) & (0 ^ _add16)) >> 31 != 0;
    ctx.R0 = _add16;
    uint _mul17 = ctx.R5 * ctx.R0;
    ctx.R0 = _mul17;
    ctx.N = ((int)(_mul17) < 0);
    ctx.Z = _mul17 == 0;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
    ctx.R14 = 0x202dd4d;
    Recomp.PushActiveCall(0x202dd4c);
    Funcs.FUN_02026998(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202dd4c))
        return;
__loc_r0202dd4c:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd40, 8, true);
    ctx.R6 = ctx.R0;
    // R5 now holds the address of the local at SP+48, since the second argument is no longer
    // needed on this path. FUN_0202DA64 gets (local, object, result, word at object+100).
    ctx.R5 = ctx.R13 + 48;
    ctx.R3 = Loads.Word(ctx.R4 + 100);
    ctx.R0 = ctx.R5;
    ctx.R1 = ctx.R4;
    uint _add19 = ctx.R6 + 0;
    ctx.N = ((int)(_add19) < 0);
    ctx.Z = _add19 == 0;
    ctx.C = _add19 < ctx.R6;
    ctx.V = ((ctx.R6 ^ _add19) & (0 ^ _add19)) >> 31 != 0;
    ctx.R2 = _add19;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202da64, true);
    ctx.R14 = 0x202dd5d;
    Recomp.PushActiveCall(0x202dd5c);
    Funcs.FUN_0202DA64(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202dd5c))
        return;
__loc_r0202dd5c:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd40, 2, true) + CPUTiming.FetchCycles(0x202dd60, 1, true);
    // The same local is then passed alone to FUN_0202DAF4.
    uint _add22 = ctx.R5 + 0;
    ctx.N = ((int)(_add22) < 0);
    ctx.Z = _add22 == 0;
    ctx.C = _add22 < ctx.R5;
    ctx.V = (((uint)ctx.R5 ^ _add22) & (0 ^ _add22)) >> 31 != 0;
    ctx.R0 = _add22;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202daf4, true);
    ctx.R14 = 0x202dd63;
    Recomp.PushActiveCall(0x202dd62);
    Funcs.FUN_0202DAF4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202dd62))
        return;
__loc_r0202dd62:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd60, 3, true);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202ddc0);
    // After FUN_0202DAF4 returns, the constant is stored over the first word of the local. R0 then
    // takes the word 16 bytes into it for FUN_02026CE8.
    ctx.R0 = 0x20faf94;
    NTRModern.ARM9.Memory.Write32(ctx.R13 + 48, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R13 + 64);
__loc_r0202dd68:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd60, 2, true);
    // Paths 2 and 3 meet at this block, so it checks for due scheduler events again before the
    // call.
    Recomp.NoteBlock(ctx, 0x202dd68);
    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
        Recomp.HandleEvents(ctx, 0x202dd68);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2026ce8, true);
    ctx.R14 = 0x202dd6d;
    Recomp.PushActiveCall(0x202dd6c);
    Funcs.FUN_02026CE8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202dd6c))
        return;
__loc_r0202dd6c:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd60, 1, true);
    // After FUN_02026CE8, both paths return R6, the FUN_02026998 result.
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202ddb8, true);
    goto __loc_r0202ddb8;
__loc_r0202dd6e:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd60, 4, true);
    // Path 3: FUN_0202E128 gets the object (R0 still holds it) and 16 plus the word at object+84.
    ctx.R1 = Loads.Word(ctx.R4 + 84);
    uint _add26 = ctx.R1 + 16;
    ctx.N = ((int)(_add26) < 0);
    ctx.Z = _add26 == 0;
    ctx.C = _add26 < ctx.R1;
    ctx.V = (((uint)ctx.R1 ^ _add26) & (16 ^ _add26)) >> 31 != 0;
    ctx.R1 = _add26;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202e128, true);
    ctx.R14 = 0x202dd77;
    Recomp.PushActiveCall(0x202dd76);
    Funcs.FUN_0202E128(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202dd76))
        return;
__loc_r0202dd76:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd60, 3, true);
    // A zero word at object+92 sends path 3 to 0x202dda2, which sizes its call from the word at
    // object+100 instead.
    ctx.R1 = Loads.Word(ctx.R4 + 92);
    uint _add28 = ctx.R1 + 0;
    ctx.Z = _add28 == 0;
    if (ctx.Z)
    {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202dda2, true);
        goto __loc_r0202dda2;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd60, 2, true) + CPUTiming.FetchCycles(0x202dd80, 2, true);
    uint _add31 = ctx.R1 + 0;
    ctx.C = _add31 < ctx.R1;
    ctx.V = ((ctx.R1 ^ _add31) & (0 ^ _add31)) >> 31 != 0;
    ctx.R0 = _add31;
    // R5 still holds the second argument here, as on path 2. The product goes to FUN_02026998.
    uint _mul32 = ctx.R5 * ctx.R0;
    ctx.R0 = _mul32;
    ctx.N = ((int)(_mul32) < 0);
    ctx.Z = _mul32 == 0;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
    ctx.R14 = 0x202dd85;
    Recomp.PushActiveCall(0x202dd84);
    Funcs.FUN_02026998(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202dd84))
        return;
__loc_r0202dd84:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd80, 8, true);
    ctx.R6 = ctx.R0;
    // Path 3 builds its local at SP+0 instead of SP+48 and otherwise repeats path 2's calls.
    ctx.R5 = ctx.R13;
    ctx.R3 = Loads.Word(ctx.R4 + 100);
    ctx.R0 = ctx.R5;
    ctx.R1 = ctx.R4;
    uint _add34 = ctx.R6 + 0;
    ctx.N = ((int)(_add34) < 0);
    ctx.Z = _add34 == 0;
    ctx.C = _add34 < ctx.R6;
    ctx.V = ((ctx.R6 ^ _add34) & (0 ^ _add34)) >> 31 != 0;
    ctx.R2 = _add34;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202da64, true);
    ctx.R14 = 0x202dd95;
    Recomp.PushActiveCall(0x202dd94);
    Funcs.FUN_0202DA64(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202dd94))
        return;
__loc_r0202dd94:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd80, 3, true);
    uint _add37 = ctx.R5 + 0;
    ctx.N = ((int)(_add37) < 0);
    ctx.Z = _add37 == 0;
    ctx.C = _add37 < ctx.R5;
    ctx.V = (((uint)ctx.R5 ^ _add37) & (0 ^ _add37)) >> 31 != 0;
    ctx.R0 = _add37;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202daf4, true);
    ctx.R14 = 0x202dd9b;
    Recomp.PushActiveCall(0x202dd9a);
    Funcs.FUN_0202DAF4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202dd9a))
        return;
__loc_r0202dd9a:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dd80, 3, true) + CPUTiming.FetchCycles(0x202dda0, 1, true);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202ddc0);
    ctx.R0 = 0x20faf94;
    // The constant overwrites the first word of the local at SP+0, and R0 reads its word at offset
    // 16 before joining the shared block at 0x202dd68.
    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R13 + 16);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202dd68, true);
    goto __loc_r0202dd68;
__loc_r0202dda2:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dda0, 5, true);
    // Reached when the word at object+92 is 0: R0 becomes R5 times the word at object+100.
    ctx.R1 = Loads.Word(ctx.R4 + 100);
    uint _add44 = ctx.R1 + 0;
    ctx.C = _add44 < ctx.R1;
    ctx.V = ((ctx.R1 ^ _add44) & (0 ^ _add44)) >> 31 != 0;
    ctx.R0 = _add44;
    uint _mul45 = ctx.R5 * ctx.R0;
    ctx.R0 = _mul45;
    ctx.N = ((int)(_mul45) < 0);
    ctx.Z = _mul45 == 0;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
    ctx.R14 = 0x202ddad;
    Recomp.PushActiveCall(0x202ddac);
    Funcs.FUN_02026998(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202ddac))
        return;
__loc_r0202ddac:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dda0, 4, true);
    ctx.R6 = ctx.R0;
    // Sets up FUN_0202E19C as (object, FUN_02026998 result, word at object+100) and falls through
    // to the shared call below.
    ctx.R2 = Loads.Word(ctx.R4 + 100);
    ctx.R0 = ctx.R4;
    uint _add47 = ctx.R6 + 0;
    ctx.N = ((int)(_add47) < 0);
    ctx.Z = _add47 == 0;
    ctx.C = _add47 < ctx.R6;
    ctx.V = ((ctx.R6 ^ _add47) & (0 ^ _add47)) >> 31 != 0;
    ctx.R1 = _add47;
__loc_r0202ddb4:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x202dda0, 2, true);
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202e19c, true);
    ctx.R14 = 0x202ddb9;
    Recomp.PushActiveCall(0x202ddb8);
    Funcs.FUN_0202E19C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202ddb8))
        return;
__loc_r0202ddb8:
    do
    {
        // The extra cycle covers the internal step of the pop that ends the routine.
        NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202dda0, 3, true);
        uint _add49 = ctx.R6 + 0;
        ctx.N = ((int)(_add49) < 0);
        ctx.Z = _add49 == 0;
        ctx.C = _add49 < ctx.R6;
        ctx.V = (((uint)ctx.R6 ^ _add49) & (0 ^ _add49)) >> 31 != 0;
        // The return value is always R6. On mode 0 that is the 0 set at entry.
        ctx.R0 = _add49;
        // Frees the 96-byte frame, so SP points back at the block of saved registers.
        ctx.R13 += 96;
        uint _memAddr50 = ctx.R13;
        uint _addr51 = _memAddr50;
        ctx.R4 = NTRModern.ARM9.Memory.Read32(_addr51);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(_addr51 + 4);
        ctx.R6 = NTRModern.ARM9.Memory.Read32(_addr51 + 8);
        uint _rettmp52 = NTRModern.ARM9.Memory.Read32(_addr51 + 12);
        // The popped return address goes to a temporary rather than to a register, because the
        // code after the pop decides where control goes next.
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr51, 4, false);
        ctx.R13 = _memAddr50 + 16;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_rettmp52, (_rettmp52 & 0x1) != 0);
        // The usual case: the popped address is the caller's, so the routine only sets the Thumb
        // flag and returns.
        if ((_rettmp52 & ~1u) == thumbOffset)
            goto __thumbReturn;
        uint _switchValue55 = _rettmp52 & ~1u;
        // A popped address that names a label in this routine continues there. The checks split by
        // address range first.
        if (_switchValue55 <= 0x202dd68)
        {
            switch (_switchValue55)
            {
                case 0x202dd2e:
                    goto __loc_r0202dd2e;
                case 0x202dd42:
                    goto __loc_r0202dd42;
                case 0x202dd68:
                    goto __loc_r0202dd68;
            }
        }
        else if (_switchValue55 <= 0x202dda2)
        {
            switch (_switchValue55)
            {
                case 0x202dd6e:
                    goto __loc_r0202dd6e;
                case 0x202dda2:
                    goto __loc_r0202dda2;
            }
        }
        else if (_switchValue55 == 0x202ddb4)
        {
            goto __loc_r0202ddb4;
        }
        else if (_switchValue55 == 0x202ddb8)
        {
            goto __loc_r0202ddb8;
        }
        // Any other address between 0x202dd12 and 0x202ddc4 lands inside this routine but on no
        // known label, so it throws rather than running the wrong code.
        if (_switchValue55 >= 0x202dd12 && _switchValue55 < 0x202ddc4)
        {
            throw Recomp.JumpError("FUN_0202DD10", 0x202ddbc, _rettmp52);
        }
        // R14 is saved before IndirectJump. TailJump then gets that value together with the entry
        // return address.
        uint _lrtmp53 = ctx.R14;
        Recomp.IndirectJump(ctx, _rettmp52);
        Recomp.TailJump(ctx, _lrtmp53, thumbOffset);
    __thumbReturn:;
        // Bit 5 of CPSR (the Thumb flag) is copied from bit 0 of the popped return address. Every R14 value written in
        // this routine has that bit set.
        ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_rettmp52 & 1) << 5), 255);
    } while (false);
}
}
}
