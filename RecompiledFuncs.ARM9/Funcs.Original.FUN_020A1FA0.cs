/*
 * Runs the Thumb routine at 0x020A1FA0 on the register file in ctx and on emulated memory, taking
 * R0 as a pointer to a structure whose fields from 0x68 to 0xB8 it tests and updates. FUN_020A1FA0
 * is a loop over a switch keyed by block start address. Each case adds cycles to
 * NtrScheduler.Cycles, does its work and then assigns the next block, so control moves by
 * reassigning block. The entry block pushes R4-R6 and LR, and the non-unwinding exits go through
 * PopReturn_020A1FA0, which pops them and either ends the method or names another block to run.
 * ResumePoints_020A1FA0 and the Recomp resume calls let an interrupted run re-enter at a block
 * boundary instead of at the entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NtrScheduler = NTRModern.ARM9.Scheduler;
using NtrMemory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
public static partial class Original
{
    /// <summary>
    /// Block addresses the method can start at when a resume is pending. FUN_020A1FA0 scans them in
    /// order and takes the first one that Recomp.TakePendingResume accepts. Each of them is also a
    /// case label of the block switch.
    /// </summary>
    private static readonly uint[] ResumePoints_020A1FA0 =
    {
        0x020A1FB8, 0x020A1FCC, 0x020A1FD2, 0x020A1FE4, 0x020A200C, 0x020A200E, 0x020A2040,
        0x020A2060, 0x020A2066, 0x020A2086, 0x020A209E, 0x020A20A8, 0x020A20AE,
    };

    /// <summary>Pops r4-r6 and the return address, then returns the block to continue at, or 0 when the function has returned.</summary>
    private static uint PopReturn_020A1FA0(RecompContext ctx, uint retloc, uint site)
    {
        // ea is the stack pointer before the pop. The words sit in the order the entry block
        // stored them: R4 at ea, R5 at +4, R6 at +8 and the return address at +12.
        uint ea = ctx.R13;
        ctx.R4 = NtrMemory.Read32(ea);
        ctx.R5 = NtrMemory.Read32(ea + 4);
        ctx.R6 = NtrMemory.Read32(ea + 8);
        uint target = NtrMemory.Read32(ea + 12);
        NtrScheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, false);
        // Moves SP past the 16 bytes pushed at entry.
        ctx.R13 = ea + 16;
        // The jump cycles are charged before the code knows whether the popped address is a plain
        // return.
        NtrScheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        // Bit 0 selects Thumb state and is not part of the address, so 0x020A1FD3 gives dest
        // 0x020A1FD2.
        uint dest = target & 0xFFFFFFFE;
        // A dest equal to retloc, which is the caller's LR with bit 0 cleared, is the ordinary
        // return. Any other address is a jump made by the pop.
        if (dest != retloc)
        {
            // Ten of this routine's block starts are handed back to the switch loop, so execution
            // continues there in the same method. Other addresses fall through to the checks
            // below.
            switch (dest)
            {
                case 0x020A1FB8:
                case 0x020A1FCC:
                case 0x020A1FD2:
                case 0x020A1FE4:
                case 0x020A200C:
                case 0x020A200E:
                case 0x020A2066:
                case 0x020A2086:
                case 0x020A209E:
                case 0x020A20A8:
                    return dest;
                default: break;
            }
            // The unsigned subtraction works as a range test. A dest from 0x020A1FA2 up to
            // 0x020A20C3 gives a value below 0x122, and anything below 0x020A1FA2 wraps to a large
            // number. An address inside that range that was not listed above raises
            // Recomp.JumpError with the call site.
            if (dest - 0x020A1FA2 < 0x122) throw Recomp.JumpError("FUN_020A1FA0", site, target);
            // R14 is read before Recomp.IndirectJump runs, so TailJump receives the value it had
            // at the pop, together with retloc.
            uint saved_reg_LR = ctx.R14;
            // Addresses outside the range are run through Recomp.IndirectJump. After that, control
            // still reaches the CPSR update and the method returns 0.
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, saved_reg_LR, retloc);
        }
        // CPSR bit 5 (the Thumb bit) is set from bit 0 of the popped address.
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 0x1) << 5), 0xFF);
        // 0 tells FUN_020A1FA0 to return. No block starts at address 0.
        return 0;
    }

    /// <summary>0x020A1FA0: FUN_020A1FA0</summary>
    public static void FUN_020A1FA0(RecompContext ctx)
    {
        // 34217888 is 0x020A1FA0 written in decimal. The same decimal form of addresses is used
        // throughout for cycle and block bookkeeping.
        Recomp.NoteEntry(34217888u);
        // retloc is the caller's return address without the Thumb bit. PopReturn compares the
        // popped address against it to recognise a plain return.
        uint retloc = ctx.R14 & 0xFFFFFFFE;
        uint block = 0x020A1FA0;
        // With no pending resume, the run starts at the entry block. Otherwise the first listed
        // point that is accepted becomes the starting block, and the push in the entry block is
        // not repeated.
        if (Recomp.HasPendingResume)
        {
            foreach (uint point in ResumePoints_020A1FA0)
            {
                if (Recomp.TakePendingResume(point))
                {
                    block = point;
                    break;
                }
            }
        }
        // Each pass runs one block and assigns the next block address. The loop ends only through
        // a return.
        while (true)
        {
            switch (block)
            {
                case 0x020A1FA0:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34217888u, 7, true);
                    Recomp.NoteBlock(ctx, 34217888u);
                    // Pending scheduler events are handled only here, at the entry block, once the
                    // accumulated cycle count reaches NtrScheduler.NextEvent.
                    if (NtrScheduler.Cycles >= NtrScheduler.NextEvent) Recomp.HandleEvents(ctx, 34217888u);
                    {
                        // Pushes R4, R5, R6 and LR as a 16-byte frame below SP, with the lowest
                        // register at the lowest address, matching the order PopReturn reads them
                        // back.
                        uint ea = ctx.R13 - 16;
                        NtrMemory.Write32(ea + 0, ctx.R4);
                        NtrMemory.Write32(ea + 4, ctx.R5);
                        NtrMemory.Write32(ea + 8, ctx.R6);
                        NtrMemory.Write32(ea + 12, ctx.R14);
                        NtrScheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
                        ctx.R13 = ea;
                    }
                    // R5 holds the incoming R0 pointer, and every later structure field is
                    // addressed relative to it.
                    ctx.R5 = ctx.R0;
                    ctx.R1 = Loads.Word(ctx.R5 + 0x88);
                    {
                        // Compares with zero. Z is set when the word at +0x88 is zero, C always
                        // ends up set because any value is >= 0, and V stays clear.
                        uint a = ctx.R1;
                        uint b = 0x00000000;
                        uint r = a - b;
                        ctx.Z = r == 0;
                        ctx.C = a >= b;
                        ctx.V = (((a ^ b) & (a ^ r)) >> 31) != 0;
                    }
                    // A zero word at +0x88 moves on to the +0x84 check. A nonzero word clears bit
                    // 3 (value 8) of the word at +0x68 and returns.
                    if (ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34217912u, true);
                        block = 0x020A1FB8;
                        break;
                    }
                    NtrScheduler.Cycles += 1L + CPUTiming.FetchCycles(34217888u, 5, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 0x68);
                    ctx.R0 = 0x00000008;
                    // Clears bit 3. For example, 0x0000000D & ~8 gives 0x00000005.
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0;
                    NtrMemory.Write32(ctx.R5 + 0x68, ctx.R1);
                    // Site 34217910 is 0x020A1FB6, passed along for a jump error report.
                    block = PopReturn_020A1FA0(ctx, retloc, 34217910u);
                    if (block == 0) return;
                    break;
                }
                case 0x020A1FB8:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34217888u, 4, true) + CPUTiming.FetchCycles(34217920u, 1, true);
                    // This is the same zero test as in the entry block, applied to the word at
                    // +0x84, except that N is also updated here.
                    ctx.R1 = Loads.Word(ctx.R5 + 0x84);
                    {
                        uint a = ctx.R1;
                        uint b = 0x00000000;
                        uint r = a - b;
                        ctx.N = (int)r < 0;
                        ctx.Z = r == 0;
                        ctx.C = a >= b;
                        ctx.V = (((a ^ b) & (a ^ r)) >> 31) != 0;
                    }
                    if (ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34217932u, true);
                        block = 0x020A1FCC;
                        break;
                    }
                    NtrScheduler.Cycles += 1L + CPUTiming.FetchCycles(34217920u, 5, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 0x68);
                    ctx.R0 = 0x00000008;
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0;
                    NtrMemory.Write32(ctx.R5 + 0x68, ctx.R1);
                    // A nonzero +0x84 takes the same early exit as a nonzero +0x88: bit 3 of +0x68
                    // is cleared before returning.
                    block = PopReturn_020A1FA0(ctx, retloc, 34217930u);
                    if (block == 0) return;
                    break;
                }
                case 0x020A1FCC:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34217920u, 3, true);
                    // On the paths from the entry block, R0 still equals R5. The first word of the
                    // structure is a pointer, and the word at offset 0x18 of what it points to is
                    // the address called next.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 0x18);
                    {
                        uint target = ctx.R1;
                        // The return address 34217939 is 0x020A1FD3, which is the resume point
                        // 0x020A1FD2 with bit 0 set for Thumb state.
                        ctx.R14 = 34217939u;
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                        ctx.R14 = 34217939u;
                        // The callee is found by address at run time through Recomp.LookupFunc.
                        // During unwinding, the run continues only if Recomp.TryResumeAt accepts
                        // 0x020A1FD2. Otherwise the method returns without popping its frame.
                        Recomp.LookupFunc(target).Invoke(ctx);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34217938u)) return;
                    }
                    block = 0x020A1FD2;
                    break;
                }
                case 0x020A1FD2:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34217920u, 5, true);
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 0xB8;
                    // The word at +0xB8 is written back as zero only when it is currently nonzero.
                    // Either way, control goes to 0x020A1FE4.
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.Z = ctx.R0 == 0;
                    if (ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34217956u, true);
                    }
                    else
                    {
                        NtrScheduler.Cycles += CPUTiming.FetchCycles(34217920u, 2, true) + CPUTiming.FetchCycles(34217952u, 2, true);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = 0x00000000;
                        ctx.R0 = ctx.R0 + 0xB8;
                        NtrMemory.Write32(ctx.R0, ctx.R1);
                    }
                    block = 0x020A1FE4;
                    break;
                }
                case 0x020A1FE4:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34217952u, 9, true);
                    // Clears bit 7 (0x80) of the word at +0x68 and stores it. R0 then gets bit 0
                    // of the result by shifting left 31 and right 31. For example, 0x85 becomes
                    // 0x05 and R0 becomes 1.
                    ctx.R1 = Loads.Word(ctx.R5 + 0x68);
                    ctx.R0 = 0x00000080;
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.R2 = ctx.R5;
                    ctx.R0 = ctx.R1 << 31;
                    ctx.R2 = ctx.R2 + 0x68;
                    NtrMemory.Write32(ctx.R5 + 0x68, ctx.R1);
                    ctx.R0 = ctx.R0 >> 31;
                    ctx.Z = ctx.R0 == 0;
                    // With bit 0 clear, the routine skips straight to the final call at
                    // 0x020A20A8.
                    if (ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34218152u, true);
                        block = 0x020A20A8;
                        break;
                    }
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34217952u, 5, true) + CPUTiming.FetchCycles(34217984u, 4, true);
                    ctx.R0 = 0x00000001;
                    // With bit 0 set, that bit is cleared as well and the word is stored again
                    // through R2, which still holds R5+0x68.
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 0x78;
                    NtrMemory.Write32(ctx.R2, ctx.R1);
                    // R0 ends as 1 when the halfword at +0x78 equals 0xFFFF and as 0 otherwise,
                    // via 0x020A200C. Block 0x020A200E branches on that value.
                    ctx.R1 = Loads.Halfword(ctx.R0);
                    NtrScheduler.Cycles += CPUTiming.ReadWordCycles(34218160u);
                    ctx.R0 = 0x0000FFFF;
                    ctx.Z = ctx.R1 - ctx.R0 == 0;
                    if (!ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34217996u, true);
                        block = 0x020A200C;
                    }
                    else
                    {
                        NtrScheduler.Cycles += CPUTiming.FetchCycles(34217984u, 2, true);
                        ctx.R0 = 0x00000001;
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34217998u, true);
                        block = 0x020A200E;
                    }
                    break;
                }
                case 0x020A200C:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34217984u, 1, true);
                    // Reached when the halfword at +0x78 is not 0xFFFF.
                    ctx.R0 = 0x00000000;
                    block = 0x020A200E;
                    break;
                }
                case 0x020A200E:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34217984u, 2, true);
                    // Any of three conditions sends control straight to 0x020A2066: the +0x78
                    // halfword was 0xFFFF, bit 2 of +0x68 is set, or bit 1 of +0x68 is set.
                    ctx.Z = ctx.R0 == 0;
                    if (!ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34218086u, true);
                        block = 0x020A2066;
                        break;
                    }
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34217984u, 4, true);
                    ctx.R0 = Loads.Word(ctx.R5 + 0x68);
                    // Shifting left 29 and then right 31 isolates bit 2, and the later left-30
                    // shift isolates bit 1. A word of 0x04 gives R1 = 1 here. A word of 0x02 gives
                    // R1 = 0 here, but R0 = 1 at the second test.
                    ctx.R1 = ctx.R0 << 29;
                    ctx.R1 = ctx.R1 >> 31;
                    ctx.Z = ctx.R1 == 0;
                    if (!ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34218086u, true);
                        block = 0x020A2066;
                        break;
                    }
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34217984u, 3, true);
                    ctx.R0 = ctx.R0 << 30;
                    ctx.R0 = ctx.R0 >> 31;
                    ctx.Z = ctx.R0 == 0;
                    if (!ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34218086u, true);
                        block = 0x020A2066;
                        break;
                    }
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34218016u, 16, true);
                    ctx.R0 = ctx.R5;
                    {
                        uint a = ctx.R0;
                        uint b = 0x6D;
                        uint r = a + b;
                        ctx.C = r < a;
                        ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                        ctx.R0 = r;
                    }
                    // The byte at +0x6D indexes 0xB0-byte records. The word at 0x021A5EF0 plus
                    // index*0xB0 gets bit 0 set, and the byte at 0x021A5EEE plus the same offset
                    // is cleared. For example, index 2 gives offset 0x160, which selects the word
                    // at 0x021A6050 and the byte at 0x021A604E.
                    ctx.R2 = NtrMemory.Read8(ctx.R0);
                    ctx.R0 = 0x000000B0;
                    NtrScheduler.Cycles += CPUTiming.ReadWordCycles(34218164u);
                    ctx.R1 = 0x021A5EF0;
                    ctx.R0 = unchecked(ctx.R2 * ctx.R0);
                    ctx.R3 = Loads.Word(ctx.R1 + ctx.R0);
                    ctx.R2 = 0x00000001;
                    ctx.R2 = ctx.R2 | ctx.R3;
                    NtrMemory.Write32(ctx.R1 + ctx.R0, ctx.R2);
                    NtrScheduler.Cycles += CPUTiming.ReadWordCycles(34218168u);
                    ctx.R1 = 0x021A5EEE;
                    // R6 is zeroed for the halfword store in the next block. The entry push saved
                    // the caller's R6, and PopReturn restores it.
                    ctx.R6 = 0x00000000;
                    NtrMemory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R6);
                    ctx.R0 = 0x00000000;
                    {
                        uint result = ctx.R0;
                        ctx.N = (result >> 31) != 0;
                        ctx.Z = result == 0;
                    }
                    NtrScheduler.Cycles += CPUTiming.JumpCycles(34158260u, true);
                    ctx.R14 = 34218049u;
                    // Direct calls are bracketed by PushActiveCall and PopActiveCall with the
                    // call's resume address. Afterwards, unwinding continues here only if
                    // TryResumeAt accepts 0x020A2040.
                    Recomp.PushActiveCall(34218048u);
                    Funcs.FUN_020936B4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218048u)) return;
                    block = 0x020A2040;
                    break;
                }
                case 0x020A2040:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34218048u, 16, true);
                    // R4 keeps the R0 value that FUN_020936B4 returned and is used as a base
                    // address. The byte at +0x6E is read twice and written to both R4+6 and R4+7.
                    ctx.R4 = ctx.R0;
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 0x6E;
                    ctx.R0 = NtrMemory.Read8(ctx.R0);
                    ctx.R1 = ctx.R4;
                    NtrMemory.Write8(ctx.R4 + 6, (byte)ctx.R0);
                    ctx.R0 = ctx.R5;
                    {
                        uint a = ctx.R0;
                        uint b = 0x6E;
                        uint r = a + b;
                        ctx.C = r < a;
                        ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                        ctx.R0 = r;
                    }
                    ctx.R0 = NtrMemory.Read8(ctx.R0);
                    NtrMemory.Write8(ctx.R4 + 7, (byte)ctx.R0);
                    ctx.R0 = 0x00000008;
                    // Writes the constant 8 as the byte at R4+0.
                    NtrMemory.Write8(ctx.R4, (byte)ctx.R0);
                    ctx.R0 = 0x00000000;
                    {
                        uint result = ctx.R0;
                        ctx.N = (result >> 31) != 0;
                        ctx.Z = result == 0;
                    }
                    // Stores R6's zero as the halfword at R4+12, with R1 = R4 and R0 = 0 in place
                    // for FUN_02092380.
                    NtrMemory.Write16(ctx.R4 + 12, (ushort)ctx.R6);
                    NtrScheduler.Cycles += CPUTiming.JumpCycles(34153344u, true);
                    ctx.R14 = 34218081u;
                    Recomp.PushActiveCall(34218080u);
                    Funcs.FUN_02092380(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218080u)) return;
                    block = 0x020A2060;
                    break;
                }
                case 0x020A2060:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34218080u, 3, true);
                    {
                        // Adding zero copies R4 into R0 and sets N and Z from it, with C and V
                        // left clear, before FUN_020936EC is called.
                        uint a = ctx.R4;
                        uint b = 0x0;
                        uint r = a + b;
                        ctx.N = (int)r < 0;
                        ctx.Z = r == 0;
                        ctx.C = r < a;
                        ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                        ctx.R0 = r;
                    }
                    NtrScheduler.Cycles += CPUTiming.JumpCycles(34158316u, true);
                    ctx.R14 = 34218087u;
                    Recomp.PushActiveCall(34218086u);
                    Funcs.FUN_020936EC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218086u)) return;
                    block = 0x020A2066;
                    break;
                }
                case 0x020A2066:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34218080u, 13, true) + CPUTiming.FetchCycles(34218112u, 2, true);
                    // Clears the byte at 0x021A5EE8 plus index*0xB0, using the same record index
                    // and stride as before.
                    ctx.R1 = ctx.R5;
                    ctx.R1 = ctx.R1 + 0x6D;
                    ctx.R2 = NtrMemory.Read8(ctx.R1);
                    ctx.R1 = 0x000000B0;
                    ctx.R0 = 0x00000000;
                    ctx.R3 = ctx.R2;
                    ctx.R3 = unchecked(ctx.R1 * ctx.R3);
                    NtrScheduler.Cycles += CPUTiming.ReadWordCycles(34218172u);
                    ctx.R1 = 0x021A5EE8;
                    NtrMemory.Write8(ctx.R1 + ctx.R3, (byte)ctx.R0);
                    ctx.R1 = ctx.R5;
                    ctx.R1 = ctx.R1 + 0x78;
                    // R0 was preset to 0 and becomes 1 only when the halfword at +0x78 is 0xFFFF,
                    // the same test as in 0x020A1FE4.
                    ctx.R2 = Loads.Halfword(ctx.R1);
                    NtrScheduler.Cycles += CPUTiming.ReadWordCycles(34218160u);
                    ctx.R1 = 0x0000FFFF;
                    ctx.Z = ctx.R2 - ctx.R1 == 0;
                    if (!ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34218118u, true);
                    }
                    else
                    {
                        NtrScheduler.Cycles += CPUTiming.FetchCycles(34218112u, 1, true);
                        ctx.R0 = 0x00000001;
                    }
                    block = 0x020A2086;
                    break;
                }
                case 0x020A2086:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34218112u, 2, true);
                    // When R0 is 0, meaning the halfword is not 0xFFFF, control goes to
                    // 0x020A209E. Otherwise the record byte at 0x021A5EF5 plus index*0xB0 decides:
                    // a value of 4 also leads to 0x020A209E, and any other value skips to
                    // 0x020A20A8.
                    ctx.Z = ctx.R0 == 0;
                    if (ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34218142u, true);
                        block = 0x020A209E;
                        break;
                    }
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34218112u, 10, true);
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 0x6D;
                    ctx.R1 = NtrMemory.Read8(ctx.R0);
                    ctx.R0 = 0x000000B0;
                    ctx.R2 = ctx.R1;
                    ctx.R2 = unchecked(ctx.R0 * ctx.R2);
                    NtrScheduler.Cycles += CPUTiming.ReadWordCycles(34218176u);
                    ctx.R0 = 0x021A5EF5;
                    ctx.R0 = NtrMemory.Read8(ctx.R0 + ctx.R2);
                    ctx.Z = ctx.R0 - 4 == 0;
                    if (!ctx.Z)
                    {
                        NtrScheduler.Cycles += CPUTiming.JumpCycles(34218152u, true);
                        block = 0x020A20A8;
                        break;
                    }
                    block = 0x020A209E;
                    break;
                }
                case 0x020A209E:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34218112u, 1, true) + CPUTiming.FetchCycles(34218144u, 4, true);
                    // Passes the byte at +0x6E in R0 to FUN_020988D8. N, Z, C and V come from the
                    // address sum, not from the loaded byte.
                    ctx.R0 = ctx.R5;
                    {
                        uint a = ctx.R0;
                        uint b = 0x6E;
                        uint r = a + b;
                        ctx.N = (int)r < 0;
                        ctx.Z = r == 0;
                        ctx.C = r < a;
                        ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                        ctx.R0 = r;
                    }
                    ctx.R0 = NtrMemory.Read8(ctx.R0);
                    NtrScheduler.Cycles += CPUTiming.JumpCycles(34179288u, true);
                    ctx.R14 = 34218153u;
                    Recomp.PushActiveCall(34218152u);
                    Funcs.FUN_020988D8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218152u)) return;
                    block = 0x020A20A8;
                    break;
                }
                case 0x020A20A8:
                {
                    NtrScheduler.Cycles += CPUTiming.FetchCycles(34218144u, 3, true);
                    {
                        // Every path past the early exits ends here, calling FUN_020C4CC8 with the
                        // structure pointer in R0.
                        uint a = ctx.R5;
                        uint b = 0x0;
                        uint r = a + b;
                        ctx.N = (int)r < 0;
                        ctx.Z = r == 0;
                        ctx.C = r < a;
                        ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                        ctx.R0 = r;
                    }
                    NtrScheduler.Cycles += CPUTiming.JumpCycles(34360520u, true);
                    ctx.R14 = 34218159u;
                    Recomp.PushActiveCall(34218158u);
                    Funcs.FUN_020C4CC8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34218158u)) return;
                    block = 0x020A20AE;
                    break;
                }
                case 0x020A20AE:
                {
                    // Restores R4-R6 and returns through PopReturn. Site 34218158 is 0x020A20AE.
                    NtrScheduler.Cycles += 1L + CPUTiming.FetchCycles(34218144u, 1, true);
                    block = PopReturn_020A1FA0(ctx, retloc, 34218158u);
                    if (block == 0) return;
                    break;
                }
            }
        }
    }
}
}
