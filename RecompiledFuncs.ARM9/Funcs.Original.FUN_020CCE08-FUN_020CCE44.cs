/*
 * Two routines that run guest ARM Thumb code against an emulated CPU context, adding each step's
 * cost to Scheduler.Cycles and handling due events on entry. Each pushes registers to the guest
 * stack, sets up arguments, calls other routines, and stores a result into a structure at
 * 0x0210DD78. A pending resume re-enters a routine at one of its call-return labels. After each
 * call, the routine returns at once if unwinding is active and resuming at that return address
 * fails. On exit, the popped return address either ends the routine normally, loops back to one of
 * its own labels, or leads to an indirect jump or an error.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
#pragma warning disable CS0162
namespace RecompiledFuncs.ARM9
{
    using ARM9 = LibRecomp.ARM9;

    public static partial class Funcs
    {
        public static partial class Original {




            [MethodImpl(MethodImplOptions.NoInlining)]
public static void /*020c,ce08*/ FUN_020CCE08(RecompContext ctx)
{
    ARM9.Recomp.NoteEntry(0x020CCE08);


    // Bit 0 is cleared so the final popped return address can be compared with the caller's
    // address whatever its Thumb bit.
    uint r14 = ctx.R14 & ~1u;

    if (ARM9.Recomp.HasPendingResume)
    {
    if (ARM9.Recomp.TakePendingResume(0x020CCE12)) 
    { goto L_020CCE12; }
    if (ARM9.Recomp.TakePendingResume(0x020CCE2C)) 
    { goto L_020CCE2C; }
    if (ARM9.Recomp.TakePendingResume(0x020CCE2E)) 
    { goto L_020CCE2E; }
    if (ARM9.Recomp.TakePendingResume(0x020CCE3C)) 
    { goto L_020CCE3C; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCE00, 4, true);

    ARM9.Recomp.NoteBlock(ctx, 0x020CCE08);

    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        ARM9.Recomp.HandleEvents(ctx, 0x020CCE08);
    }
    // The slots at offsets 0 and 4 double as stack arguments for the calls below, so R2 and R3 are
    // popped from whatever those slots hold at exit, not from their entry values.
    uint old_r13_0 = ctx.R13;
    uint addr = old_r13_0 - 0x10;

    Memory.Write32(addr + 0x0, ctx.R2);
    Memory.Write32(addr + 0x4, ctx.R3);
    Memory.Write32(addr + 0x8, ctx.R4);
    Memory.Write32(addr + 0xC, ctx.R14);

    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);


    ctx.R13 = old_r13_0 - 0x10;

    // R1 becomes 0x29 when R0 is zero and 0x27 otherwise; for example, R0 = 5 gives R1 = 0x27.
    ctx.R1 = 0x29;
    uint uVar2 = ctx.R0;
    ctx.Z = uVar2 == 0;
    if (ctx.Z)
    {
        // BEQ
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCE12, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCE00, 1, true);
        ctx.R1 = 0x27;
    }
L_020CCE12:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCE00, 6, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCE40);
    ctx.R4 = 0x0210DD78;
    ctx.R2 = 0;
    // The word at offset 8 is compared with 0xFFFFFFFF, which is R2 after the NOT. Equality skips
    // to L_020CCE2E; for example, a stored 0xFFFFFFFF takes that path and 0x1234 does not.
    ctx.R0 = Loads.Word(ctx.R4 + 0x8);
    ctx.R2 = ~ctx.R2;
    uint uVar4 = ctx.R0;
    uint uVar1 = ctx.R2;
    uint uVar3 = uVar4 - uVar1;
    ctx.Z = uVar3 == 0;
    ctx.C = uVar4 >= uVar1;
    ctx.V = ((int)(uVar4 ^ uVar1) & (int)(uVar4 ^ uVar3)) < 0;
    if (ctx.Z)
    {
        // BEQ
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCE2E, true);
        goto L_020CCE2E;
    }
    // This path passes 0x10 and 0 as stack arguments and R3 = 0 to FUN_020CCB20, along with the
    // old word in R0, the chosen R1 and R2 = 0.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCE00, 1, true) + CPUTiming.FetchCycles(0x020CCE20, 6, true);
    ctx.R2 = 0x10;
    Memory.Write32(ctx.R13, ctx.R2);
    ctx.R2 = 0;
    uVar2 = 0;
    ctx.N = ((int)(uVar2)) < 0;
    ctx.Z = uVar2 == 0;
    ctx.R3 = uVar2;
    Memory.Write32(ctx.R13 + 0x4, ctx.R2);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccb20, true);
    // The return address has bit 0 set so the return stays in Thumb state.
    ctx.R14 = 0x020CCE2C + 1;
    ARM9.Recomp.PushActiveCall(0x020CCE2C);
    Funcs.FUN_020CCB20(ctx);
    ARM9.Recomp.PopActiveCall();
    if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(0x020CCE2C)) return;
L_020CCE2C:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCE20, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCE3C, true);
    goto L_020CCE3C;
L_020CCE2E:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCE20, 7, true);
    // This path calls FUN_020CCAA0 with R0 set to the chosen value, R1 = R2 = 0, R3 = 0x10 and a
    // zero stack argument.
    ctx.R2 = 0;
    uVar4 = ctx.R1;
    uVar1 = 0;
    uVar3 = uVar4 + uVar1;
    ctx.C = uVar3 < uVar4;
    ctx.V = ((int)(uVar4 ^ uVar3) & (int)(uVar1 ^ uVar3)) < 0;
    ctx.R0 = uVar3;
    ctx.R1 = 0;
    uint uVar5 = 0x10;
    ctx.N = ((int)(uVar5)) < 0;
    ctx.Z = uVar5 == 0;
    ctx.R3 = uVar5;
    Memory.Write32(ctx.R13, ctx.R2);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);
    ctx.R14 = 0x020CCE3C + 1;
    ARM9.Recomp.PushActiveCall(0x020CCE3C);
    Funcs.FUN_020CCAA0(ctx);
    ARM9.Recomp.PopActiveCall();
    if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(0x020CCE3C)) return;
    uint jump;
L_020CCE3C:
    do
    {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCE20, 2, true);
    // Both paths arrive here, and the callee's R0 replaces the word at offset 8 before the frame
    // is popped.
    Memory.Write32(ctx.R4 + 0x8, ctx.R0);
    uint addr_020CCE42 = ctx.R13;

    ctx.R2 = Memory.Read32(addr_020CCE42 + 0x0);
    ctx.R3 = Memory.Read32(addr_020CCE42 + 0x4);
    ctx.R4 = Memory.Read32(addr_020CCE42 + 0x8);
    // The saved link register is popped into jump rather than straight into PC, so it can be
    // checked before control moves.
    jump = Memory.Read32(addr_020CCE42 + 0xC);

    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020CCE42, 4, false);
    ctx.R13 = addr_020CCE42 + 0x10;

    Scheduler.Cycles += CPUTiming.JumpCycles(jump, (jump & 1) != 0);

    if ((jump & ~1u) == r14)
    {
        goto L_020CCE46;
    }
    // A popped address that points back to one of this routine's labels continues inside the
    // routine instead of leaving it.
    switch (jump & ~1u)
    {
            case 0x020CCE12: goto L_020CCE12;
            case 0x020CCE2E: goto L_020CCE2E;
    }
    } while ((jump & ~1u) == 0x020CCE3C);

    // The unsigned subtraction makes one comparison test a range. For example, jump 0x020CCE20
    // gives 0x16, which is below 0x3A, so it throws. Addresses below the start wrap to large
    // values and pass through to IndirectJump.
    if ((jump & ~1u) - (0x020CCE08 + 2) < 0x03A)
        throw ARM9.Recomp.JumpError("FUN_020CCE08", 0x020CCE3A + 4, jump);
    uint return_020CCE46 = ctx.R14;
    ARM9.Recomp.IndirectJump(ctx, jump);
    ARM9.Recomp.TailJump(ctx, return_020CCE46, r14);

// Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the popped address.
L_020CCE46:
    ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((jump & 1) << 5)), 0xff);
}


        
            /// <summary>
            /// Stores the low half of FUN_020CCD14's result at offset 2 and FUN_020CCAA0's result
            /// at offset 0xC of the structure at 0x0210DD78.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
public static void /*020c,ce44*/ FUN_020CCE44(RecompContext ctx)
{
    ARM9.Recomp.NoteEntry(0x020CCE44);


    uint r14 = ctx.R14 & ~1u;

    if (ARM9.Recomp.HasPendingResume)
    {
    if (ARM9.Recomp.TakePendingResume(0x020CCE52)) 
    { goto L_020CCE52; }
    if (ARM9.Recomp.TakePendingResume(0x020CCE5C)) 
    { goto L_020CCE5C; }
    if (ARM9.Recomp.TakePendingResume(0x020CCE6C)) 
    { goto L_020CCE6C; }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCE40, 7, true);

    ARM9.Recomp.NoteBlock(ctx, 0x020CCE44);

    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        ARM9.Recomp.HandleEvents(ctx, 0x020CCE44);
    }
    uint old_r13_0 = ctx.R13;
    uint addr = old_r13_0 - 0x18;

    Memory.Write32(addr + 0x0, ctx.R3);
    Memory.Write32(addr + 0x4, ctx.R4);
    Memory.Write32(addr + 0x8, ctx.R5);
    Memory.Write32(addr + 0xC, ctx.R6);
    Memory.Write32(addr + 0x10, ctx.R7);
    Memory.Write32(addr + 0x14, ctx.R14);

    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);


    ctx.R13 = old_r13_0 - 0x18;

    // The four incoming arguments are moved into callee-saved R5, R4, R6 and R7 so that they
    // survive the first two calls.
    ctx.R5 = ctx.R0;
    ctx.R4 = ctx.R1;
    ctx.R6 = ctx.R2;
    uint uVar1 = ctx.R3;
    uint uVar2 = 0;
    uint uVar3 = uVar1 + uVar2;
    ctx.N = ((int)(uVar3)) < 0;
    ctx.Z = uVar3 == 0;
    ctx.C = uVar3 < uVar1;
    ctx.V = ((int)(uVar1 ^ uVar3) & (int)(uVar2 ^ uVar3)) < 0;
    ctx.R7 = uVar3;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccd14, true);
    ctx.R14 = 0x020CCE52 + 1;
    ARM9.Recomp.PushActiveCall(0x020CCE52);
    Funcs.FUN_020CCD14(ctx);
    ARM9.Recomp.PopActiveCall();
    if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(0x020CCE52)) return;
L_020CCE52:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCE40, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCE74);
    ctx.R1 = 0x0210DD78;
    // Only the low 16 bits of FUN_020CCD14's R0 are kept.
    Memory.Write16(ctx.R1 + 0x2, (ushort)ctx.R0);
    uint uVar5 = 0;
    ctx.N = ((int)(uVar5)) < 0;
    ctx.Z = uVar5 == 0;
    // FUN_020CC6F0 is called with R0 = 0.
    ctx.R0 = uVar5;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020cc6f0, true);
    ctx.R14 = 0x020CCE5C + 1;
    ARM9.Recomp.PushActiveCall(0x020CCE5C);
    Funcs.FUN_020CC6F0(ctx);
    ARM9.Recomp.PopActiveCall();
    if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(0x020CCE5C)) return;
L_020CCE5C:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCE40, 2, true) + CPUTiming.FetchCycles(0x020CCE60, 6, true);
    // R13 + 0x18 lies just above the six saved words, so this reads the caller's first stack
    // argument and passes it on as this call's stack argument. The original R0 to R3 are restored
    // from the saved copies.
    ctx.R0 = Loads.Word(ctx.R13 + 0x18);
    ctx.R1 = ctx.R4;
    Memory.Write32(ctx.R13, ctx.R0);
    ctx.R0 = ctx.R5;
    ctx.R2 = ctx.R6;
    uVar3 = ctx.R7;
    uVar1 = 0;
    uVar2 = uVar3 + uVar1;
    ctx.N = ((int)(uVar2)) < 0;
    ctx.Z = uVar2 == 0;
    ctx.C = uVar2 < uVar3;
    ctx.V = ((int)(uVar3 ^ uVar2) & (int)(uVar1 ^ uVar2)) < 0;
    ctx.R3 = uVar2;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);
    ctx.R14 = 0x020CCE6C + 1;
    ARM9.Recomp.PushActiveCall(0x020CCE6C);
    Funcs.FUN_020CCAA0(ctx);
    ARM9.Recomp.PopActiveCall();
    if (ARM9.Recomp.IsUnwinding && !ARM9.Recomp.TryResumeAt(0x020CCE6C)) return;
L_020CCE6C:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCE60, 3, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCE74);
    ctx.R1 = 0x0210DD78;
    // FUN_020CCAA0's R0 is stored at offset 0xC before the registers are restored.
    Memory.Write32(ctx.R1 + 0xC, ctx.R0);
    uint addr_020CCE7E = ctx.R13;

    ctx.R3 = Memory.Read32(addr_020CCE7E + 0x0);
    ctx.R4 = Memory.Read32(addr_020CCE7E + 0x4);
    ctx.R5 = Memory.Read32(addr_020CCE7E + 0x8);
    ctx.R6 = Memory.Read32(addr_020CCE7E + 0xC);
    ctx.R7 = Memory.Read32(addr_020CCE7E + 0x10);
    uint jump = Memory.Read32(addr_020CCE7E + 0x14);

    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020CCE7E, 6, false);
    ctx.R13 = addr_020CCE7E + 0x18;

    Scheduler.Cycles += CPUTiming.JumpCycles(jump, (jump & 1) != 0);

    // Only an address that differs from the entry link register takes the indirect-jump path; a
    // match falls through to the Thumb-bit update.
    if ((jump & ~1u) != r14)
    {
    // The range runs from 0x020CCE46 for 0x32 bytes, so a return into this routine's own body
    // throws instead of jumping.
    if ((jump & ~1u) - (0x020CCE44 + 2) < 0x032)
        throw ARM9.Recomp.JumpError("FUN_020CCE44", 0x020CCE6C + 4, jump);
    uint return_020CCE80 = ctx.R14;
    ARM9.Recomp.IndirectJump(ctx, jump);
    ARM9.Recomp.TailJump(ctx, return_020CCE80, r14);
}

    ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((jump & 1) << 5)), 0xff);
}

        }
    }
}
