/*
 * Runs the Thumb routine at 0x201b944 as a C# state machine: a switch on a guest pc value steps
 * through its basic blocks, adds their cost to Scheduler.Cycles and lets HandleEvents run at loop
 * heads. The routine reads a structure passed in R0 and clips two signed coordinate pairs to the
 * range 0..8. It then walks rows of packed 32-bit or 64-bit words, calls FUN_0201C074 for each
 * slot, and merges each nonzero result into a 4-bit or 8-bit field. All locals live in guest
 * memory below R13, so a call that unwinds can re-enter at the addresses in ResumePoints_0201B944.
 * PopFrame_0201B944 is the shared epilogue, reached from both exit blocks.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
/// <summary>
/// Addresses at which a pending resume may re-enter this routine; it holds every entry of the
/// dispatch table plus the four call return points 0x201b9f8, 0x201ba08, 0x201ba88 and 0x201ba98,
/// which only a resume after an unwound call can reach.
/// </summary>
private static readonly uint[] ResumePoints_0201B944 = {
    0x201b954u, 0x201b958u, 0x201b962u, 0x201b96cu, 0x201b976u, 0x201b97cu,
    0x201b984u, 0x201b9c8u, 0x201b9f8u, 0x201ba00u, 0x201ba08u, 0x201ba1eu,
    0x201ba24u, 0x201ba40u, 0x201ba54u, 0x201ba88u, 0x201ba90u, 0x201ba98u,
    0x201bab4u, 0x201bacau, 0x201bad0u, 0x201baeeu,
};
/// <summary>
/// Block addresses that a popped return address may name and still be handled inside this routine's
/// switch instead of leaving it.
/// </summary>
private static readonly uint[] DispatchTargets_0201B944 = {
    0x201b954u, 0x201b958u, 0x201b962u, 0x201b96cu, 0x201b976u, 0x201b97cu,
    0x201b984u, 0x201b9c8u, 0x201ba00u, 0x201ba1eu, 0x201ba24u, 0x201ba40u,
    0x201ba54u, 0x201ba90u, 0x201bab4u, 0x201bacau, 0x201bad0u, 0x201baeeu,
};
/// <summary>
/// Undoes the prologue of case 0x201b944 and decides where control goes next: it returns 0 when the
/// caller should return, or a nonzero block address for the switch to continue at; returnGuard is
/// the caller's link address, and errorSite is reported if the target falls inside this routine but
/// is not a known block.
/// </summary>
private static uint PopFrame_0201B944(RecompContext ctx, uint returnGuard, uint errorSite) {
    // Adding 60 drops the local area so that R13 points at the five words the prologue pushed, in
    // the order R4, R5, R6, R7, then the saved link.
    ctx.R13 = ctx.R13 + 60u;
    uint sp = ctx.R13;
    ctx.R4 = Memory.Read32(sp);
    ctx.R5 = Memory.Read32(sp + 4u);
    ctx.R6 = Memory.Read32(sp + 8u);
    ctx.R7 = Memory.Read32(sp + 12u);
    // The fifth pushed word is the R14 value saved on entry, and it is used as the return target.
    uint target = Memory.Read32(sp + 16u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
    ctx.R13 = sp + 20u;
    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
    // Bit 0 only selects the instruction set, so it is cleared before the target is compared with
    // addresses.
    uint address = target & ~1u;
    // A match means the routine is returning to whoever called it, so control drops to the CPSR
    // update and the method returns 0.
    if (address != returnGuard) {
        // A target inside the dispatch table goes back into this routine's loop at that block.
        if (Array.IndexOf(DispatchTargets_0201B944, address) >= 0) return address;
        // The unsigned subtraction wraps for lower addresses, so one test covers 0x201b946 through
        // 0x201baf1; for example 0x201b944 gives 0xFFFFFFFE, which is not below 428 and skips the
        // throw.
        if (address - 0x201b946u < 428u) throw JumpError("FUN_0201B944", errorSite, target);
        // R14 is captured before IndirectJump runs, so that TailJump receives the link value that
        // was current at the pop.
        uint savedLink = ctx.R14;
        IndirectJump(ctx, target);
        TailJump(ctx, savedLink, returnGuard);
    }
    // CPSR bit 5 (Thumb) is set from bit 0 of the popped target.
    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
    // Zero tells the calling case to return from FUN_0201B944.
    return 0u;
}
// 0201b944 @ FUN_0201b944
public static void FUN_0201B944(RecompContext ctx) {
    NoteEntry(0x201b944u);
    // The caller's return address is captured before the first call, because each call below
    // overwrites R14 with its own return address, such as 0x201b9f9.
    uint guardBit = ctx.R14 & ~1u;
    uint pc = 0x201b944u;
    // When a resume is pending, the first listed point that TakePendingResume accepts becomes the
    // start pc, and the prologue is skipped because the frame is already in guest memory.
    if (HasPendingResume) {
        foreach (uint point in ResumePoints_0201B944) {
            if (TakePendingResume(point)) {
                pc = point;
                break;
            }
        }
    }
    // Each case runs one block, sets pc to the next block and breaks; the loop ends only through a
    // return.
    while (true) {
        switch (pc) {
        // This is the prologue and first clipping step; the cost of the block is charged before
        // the event check so that HandleEvents sees it.
        case 0x201b944u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b940u, 6, true);
            NoteBlock(ctx, 0x201b944u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x201b944u);
            }
            // Pushes R4 to R7 and R14 as five words below R13, lowest address first, which is the
            // layout PopFrame_0201B944 reads back.
            uint dst = ctx.R13;
            uint addr = dst - 5 * 4;
            Memory.Write32(addr + 0 * 4, ctx.R4);
            Memory.Write32(addr + 1 * 4, ctx.R5);
            Memory.Write32(addr + 2 * 4, ctx.R6);
            Memory.Write32(addr + 3 * 4, ctx.R7);
            Memory.Write32(addr + 4 * 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
            ctx.R13 = dst - 5 * 4;
            // Reserves 60 bytes of locals. Slot sp+0 holds the start slot bit, sp+4 the row
            // stride, sp+36 the running bit offset and sp+40 the byte base; the other slots hold
            // row pointers or call records for one path or the other.
            ctx.R13 = ctx.R13 - 15 * 4;
            ctx.R4 = ctx.R0;
            // R4 keeps the structure pointer from here until the first call; the signed word at
            // offset 8 is clipped below.
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            {
                uint a = ctx.R0;
                uint b = 0;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // N != V is a signed less-than test, so a negative value stores 0 at sp+0 and any
            // other value stores itself; R0 itself keeps the signed value for later steps.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b954u, true);
                pc = 0x201b954u;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201b940u, 2, true);
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b958u, true);
                pc = 0x201b958u;
            }
            break;
        }
        // R1 is set to 0 only to be stored; the next block reloads R1 before reading it.
        case 0x201b954u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b940u, 2, true);
            ctx.R1 = 0x0u;
            Memory.Write32(ctx.R13, ctx.R1);
            pc = 0x201b958u;
            break;
        }
        // R2 becomes max(word at +12, 0), which is the first row index; R1 keeps the unclipped
        // signed value.
        case 0x201b958u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b940u, 4, true);
            ctx.R1 = Loads.Word(ctx.R4 + 12);
            ctx.R2 = ctx.R1;
            {
                uint a = ctx.R1;
                uint b = 0;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b962u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201b960u, 1, true);
                ctx.R2 = 0x0u;
            }
            pc = 0x201b962u;
            break;
        }
        // R5 becomes min(word at +8 + word at +16, 8) under a signed test, which is the end
        // column. For example, -2 and 5 give 3.
        case 0x201b962u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b960u, 4, true);
            ctx.R3 = Loads.Word(ctx.R4 + 16);
            ctx.R5 = ctx.R0 + ctx.R3;
            {
                uint a = ctx.R5;
                uint b = 8u;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b96cu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201b960u, 1, true);
                ctx.R5 = 0x8u;
            }
            pc = 0x201b96cu;
            break;
        }
        // R3 becomes min(word at +12 + word at +20, 8), which is the end row, using the same
        // signed clamp.
        case 0x201b96cu: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b960u, 4, true);
            ctx.R3 = Loads.Word(ctx.R4 + 20);
            ctx.R3 = ctx.R1 + ctx.R3;
            {
                uint a = ctx.R3;
                uint b = 8u;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b976u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201b960u, 1, true);
                ctx.R3 = 0x8u;
            }
            pc = 0x201b976u;
            break;
        }
        // The signed test keeps R1 only when it is zero or negative, so R1 becomes min(word at
        // +12, 0).
        case 0x201b976u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b960u, 2, true);
            {
                uint a3 = ctx.R1;
                uint b3 = 0;
                uint r3 = a3 - b3;
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0;
                ctx.V = (int)((a3 ^ b3) & (a3 ^ r3)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b97cu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201b960u, 1, true);
                ctx.R1 = 0x0u;
            }
            pc = 0x201b97cu;
            break;
        }
        // R6 becomes -min(word at +12, 0), the count of clipped rows, and R0 becomes min(word at
        // +8, 0) for the column count negated in the next block.
        case 0x201b97cu: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b960u, 2, true) + CPUTiming.FetchCycles(0x201b980u, 1, true);
            ctx.R6 = 0x0u - ctx.R1;
            {
                uint a4 = ctx.R0;
                uint b4 = 0;
                uint r4 = a4 - b4;
                ctx.N = (int)r4 < 0;
                ctx.Z = r4 == 0;
                ctx.V = (int)((a4 ^ b4) & (a4 ^ r4)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b984u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201b980u, 1, true);
                ctx.R0 = 0x0u;
            }
            pc = 0x201b984u;
            break;
        }
        // The starting bit offset at sp+36 is R6 times the stride at +24 plus the clipped column
        // count times the width at +28. For example, +8 = -2, +12 = 0 and +28 = 4 give 0 + 4 * 2 =
        // 8.
        case 0x201b984u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b980u, 14, true) + CPUTiming.FetchCycles(0x201b9a0u, 7, true);
            ctx.R1 = Loads.Word(ctx.R4 + 24);
            ctx.R7 = Loads.Word(ctx.R4 + 28);
            ctx.R0 = 0x0u - ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            uint val = ctx.R6 * ctx.R1;
            ctx.R1 = val;
            uint val2 = ctx.R7 * ctx.R0;
            ctx.R0 = val2;
            ctx.R0 = ctx.R1 + ctx.R0;
            // sp+36 advances by the stride at sp+4 after each row, and sp+40 keeps the byte base
            // read from +4.
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R6 = Loads.Word(ctx.R4 + 32);
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            uint val3 = ctx.R6 * ctx.R1;
            ctx.R1 = val3;
            uint val4 = ctx.R6 * ctx.R0;
            ctx.R0 = val4;
            // The column bounds are scaled by the word at +32: sp+0 becomes the first slot bit and
            // R5 the end bit. For example, with -2, 5 and a scale of 4, R5 is 12 and the slots sit
            // at bits 0, 4 and 8.
            ctx.R5 = ctx.R0;
            Memory.Write32(ctx.R13, ctx.R1);
            // Only a scale of exactly 4 takes the one-word path below; any other value goes to
            // 0x201ba40, which works on two words per row.
            uint val5 = ctx.R6 - 4;
            ctx.Z = val5 == 0;
            ctx.R0 = Loads.Word(ctx.R4);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ba40u, true);
                pc = 0x201ba40u;
                break;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b9a0u, 9, true) + CPUTiming.FetchCycles(0x201b9c0u, 3, true);
            // Rows are 4 bytes in this path, so sp+32 becomes the first row address (base + 4 *
            // first row) and sp+28 the end address.
            ctx.R1 = ctx.R2 << 2;
            ctx.R1 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 32, ctx.R1);
            ctx.R1 = ctx.R3 << 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 36);
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            // The value at +36 is parked at sp+24 because R6 holds the row word during the column
            // loop.
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            {
                uint a5 = ctx.R1;
                uint b5 = ctx.R0;
                uint r5 = a5 - b5;
                ctx.N = (int)r5 < 0;
                ctx.Z = r5 == 0;
                ctx.C = a5 >= b5;
                ctx.V = (int)((a5 ^ b5) & (a5 ^ r5)) < 0;
            }
            // An unsigned start at or past the end means there are no rows, so the routine exits
            // straight away.
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b9c8u, true);
                pc = 0x201b9c8u;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201b9c0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201baeeu, true);
                pc = 0x201baeeu;
            }
            break;
        }
        // This is the row loop head. R6 takes the current row word, and a call record is built at
        // sp+52 holding a byte address followed by two zero bytes at sp+56 and sp+57.
        case 0x201b9c8u: {
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201b9c0u, 12, true) + CPUTiming.FetchCycles(0x201b9e0u, 12, true);
            NoteBlock(ctx, 0x201b9c8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x201b9c8u);
            }
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R2 = Loads.Word(ctx.R13 + 36);
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R1 = 0x0u;
            ctx.R0 = ctx.R13 + 44;
            Memory.Write8(ctx.R0 + 12, (byte)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            // R1 is the bit offset modulo 8, worked out through shift, rotate and sign fix-up. For
            // example, an offset of 13 gives R3 = 0xA0000000, which rotates to 5; with R1 = 0, the
            // call gets byte base+1 and bit 5.
            ctx.R3 = ctx.R2 << 29;
            ctx.R1 = ctx.R0 >> 3;
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            ctx.R2 = 0x1Du;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 52, ctx.R0);
            ctx.R1 = 0x0u;
            ctx.R0 = ctx.R13 + 44;
            Memory.Write8(ctx.R0 + 13, (byte)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = ctx.R13 + 52;
            ctx.R1 = ctx.R1 >> 31;
            {
                uint a8 = ctx.R3;
                uint b8 = ctx.R1;
                uint r8 = a8 - b8;
                ctx.C = a8 >= b8;
                ctx.R3 = r8;
            }
            ctx.R3 = Shifter.ROR(ctx.R3, ctx.R2 & 0xFFu);
            {
                uint a9 = ctx.R1;
                uint b9 = ctx.R3;
                uint r9 = a9 + b9;
                ctx.N = (int)r9 < 0;
                ctx.Z = r9 == 0;
                ctx.C = r9 < a9;
                ctx.V = (int)((a9 ^ r9) & (b9 ^ r9)) < 0;
                ctx.R1 = r9;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201c074u, true);
            // The odd link value 0x201b9f9 marks a Thumb return, and it is also the resume address
            // pushed for the call.
            ctx.R14 = 0x201b9f9u;
            PushActiveCall(0x201b9f8u);
            Funcs.FUN_0201C074(ctx);
            PopActiveCall();
            // When the callee unwinds and no resume is taken at this return point, the method
            // returns at once and leaves its frame in guest memory.
            if (IsUnwinding && !TryResumeAt(0x201b9f8u)) return;
            pc = 0x201b9f8u;
            break;
        }
        case 0x201b9f8u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b9e0u, 4, true);
            // R4 restarts at the first slot bit for each row, because the call may have changed
            // the register.
            ctx.R4 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R4;
            {
                uint a10 = ctx.R0;
                uint b10 = ctx.R5;
                ctx.C = a10 >= b10;
            }
            // An unsigned compare against the end bit in R5 skips the column loop when the range
            // is empty.
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ba24u, true);
                pc = 0x201ba24u;
            } else {
                pc = 0x201ba00u;
            }
            break;
        }
        // This is the column loop. Each pass calls FUN_0201C074 with the same record and with R1
        // set to the width from +28.
        case 0x201ba00u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ba00u, 4, true);
            NoteBlock(ctx, 0x201ba00u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x201ba00u);
            }
            ctx.R0 = ctx.R13 + 52;
            uint addr1 = ctx.R7;
            uint b1 = 0;
            uint res1 = addr1 + b1;
            ctx.N = (int)res1 < 0;
            ctx.Z = res1 == 0;
            ctx.C = res1 < addr1;
            ctx.V = (int)((addr1 ^ res1) & (b1 ^ res1)) < 0;
            ctx.R1 = res1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201c074u, true);
            ctx.R14 = 0x201ba09u;
            PushActiveCall(0x201ba08u);
            Funcs.FUN_0201C074(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x201ba08u)) return;
            pc = 0x201ba08u;
            break;
        }
        case 0x201ba08u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ba00u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 0;
                uint r = a - b;
                ctx.Z = r == 0;
                ctx.C = a >= b;
            }
            // A zero result leaves the current nibble of the row word unchanged.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ba1eu, true);
            } else {
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x201ba00u, 9, true);
                ctx.R1 = 0xFu;
                // Replaces the 4 bits at position R4 with (sp+24 value + result) << R4. The sum is
                // not masked, so its bits above the nibble are ORed into the word as well.
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R4 & 0xFFu);
                ctx.R2 = Loads.Word(ctx.R13 + 24);
                ctx.R1 = ~ctx.R1;
                uint addrB = ctx.R2;
                uint bB = ctx.R0;
                uint resB = addrB + bB;
                ctx.C = resB < addrB;
                ctx.R0 = resB;
                ctx.R1 = ctx.R1 & ctx.R6;
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 0xFFu);
                ctx.R6 = ctx.R1;
                ctx.R6 = ctx.R6 | ctx.R0;
            }
            pc = 0x201ba1eu;
            break;
        }
        case 0x201ba1eu: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ba00u, 1, true) + CPUTiming.FetchCycles(0x201ba20u, 2, true);
            // Each column moves 4 bits, and the loop runs while R4 stays below R5.
            ctx.R4 = ctx.R4 + 4;
            {
                uint a6 = ctx.R4;
                uint b6 = ctx.R5;
                ctx.C = a6 >= b6;
            }
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ba00u, true);
                pc = 0x201ba00u;
            } else {
                pc = 0x201ba24u;
            }
            break;
        }
        // Writes the merged row word back, adds the stride to the bit offset, and moves the row
        // pointer on by 4 until it reaches sp+28.
        case 0x201ba24u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ba20u, 12, true);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            Memory.Write32(ctx.R0, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R1 = ctx.R0 + 4;
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            Memory.Write32(ctx.R13 + 32, ctx.R1);
            {
                uint al = ctx.R1;
                uint bl = ctx.R0;
                uint rl = al - bl;
                ctx.N = (int)rl < 0;
                ctx.Z = rl == 0;
                ctx.C = al >= bl;
                ctx.V = (int)((al ^ bl) & (al ^ rl)) < 0;
            }
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b9c8u, true);
                pc = 0x201b9c8u;
                break;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201ba20u, 2, true);
            // The end of the 4-bit path; a 0 return from the epilogue ends the method.
            pc = PopFrame_0201B944(ctx, guardBit, 0x201ba3eu);
            if (pc == 0u) return;
            break;
        }
        // This is the two-word path. Rows are 8 bytes, sp+20 and sp+16 hold the first and end row
        // addresses, and R6 keeps the value from +36 because the row words live in stack slots.
        case 0x201ba40u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ba40u, 10, true);
            ctx.R1 = ctx.R2 << 3;
            ctx.R1 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 20, ctx.R1);
            ctx.R1 = ctx.R3 << 3;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R6 = Loads.Word(ctx.R4 + 36);
            {
                uint ac = ctx.R1;
                uint bc = ctx.R0;
                uint rc = ac - bc;
                ctx.N = (int)rc < 0;
                ctx.Z = rc == 0;
                ctx.C = ac >= bc;
                ctx.V = (int)((ac ^ bc) & (ac ^ rc)) < 0;
            }
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201baeeu, true);
                pc = 0x201baeeu;
            } else {
                pc = 0x201ba54u;
            }
            break;
        }
        // This is the row loop head for the two-word path. The low word goes to sp+12 and the high
        // word to sp+8, and the call record is built at sp+44 with zero bytes at sp+48 and sp+49.
        case 0x201ba54u: {
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201ba40u, 6, true) + CPUTiming.FetchCycles(0x201ba60u, 16, true) + CPUTiming.FetchCycles(0x201ba80u, 4, true);
            NoteBlock(ctx, 0x201ba54u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x201ba54u);
            }
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R3 = ctx.R1 >> 3;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R1 = Loads.Word(ctx.R13 + 40);
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            ctx.R2 = ctx.R13 + 44;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 0x0u;
            Memory.Write8(ctx.R2 + 4, (byte)ctx.R0);
            ctx.R1 = ctx.R1 + ctx.R3;
            Memory.Write32(ctx.R13 + 44, ctx.R1);
            Memory.Write8(ctx.R2 + 5, (byte)ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            ctx.R2 = Loads.Word(ctx.R13 + 36);
            ctx.R1 = ctx.R1 >> 31;
            ctx.R3 = ctx.R2 << 29;
            {
                uint ad = ctx.R3;
                uint bd = ctx.R1;
                uint rd = ad - bd;
                ctx.C = ad >= bd;
                ctx.R3 = rd;
            }
            ctx.R2 = 0x1Du;
            // This is the same modulo-8 bit offset as in the 4-bit path, passed in R1 for the
            // first call on the row.
            ctx.R3 = Shifter.ROR(ctx.R3, ctx.R2 & 0xFFu);
            ctx.R0 = ctx.R13 + 44;
            {
                uint ae = ctx.R1;
                uint be = ctx.R3;
                uint re = ae + be;
                ctx.N = (int)re < 0;
                ctx.Z = re == 0;
                ctx.C = re < ae;
                ctx.V = (int)((ae ^ re) & (be ^ re)) < 0;
                ctx.R1 = re;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201c074u, true);
            ctx.R14 = 0x201ba89u;
            PushActiveCall(0x201ba88u);
            Funcs.FUN_0201C074(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x201ba88u)) return;
            pc = 0x201ba88u;
            break;
        }
        case 0x201ba88u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ba80u, 4, true);
            // The slot bit restarts from sp+0, and an empty range goes straight to storing the
            // row.
            ctx.R4 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R4;
            {
                uint af = ctx.R0;
                uint bf = ctx.R5;
                ctx.C = af >= bf;
            }
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201bad0u, true);
                pc = 0x201bad0u;
            } else {
                pc = 0x201ba90u;
            }
            break;
        }
        // This is the per-slot call; R1 again takes the width from +28.
        case 0x201ba90u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ba80u, 4, true);
            NoteBlock(ctx, 0x201ba90u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x201ba90u);
            }
            ctx.R0 = ctx.R13 + 44;
            uint ag = ctx.R7;
            uint bg = 0;
            uint rg = ag + bg;
            ctx.N = (int)rg < 0;
            ctx.Z = rg == 0;
            ctx.C = rg < ag;
            ctx.V = (int)((ag ^ rg) & (bg ^ rg)) < 0;
            ctx.R1 = rg;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201c074u, true);
            ctx.R14 = 0x201ba99u;
            PushActiveCall(0x201ba98u);
            Funcs.FUN_0201C074(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x201ba98u)) return;
            pc = 0x201ba98u;
            break;
        }
        case 0x201ba98u: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ba80u, 2, true);
            uint value = ctx.R0;
            ctx.Z = value == 0;
            ctx.R3 = value;
            // A zero result skips the merge, so the byte keeps its current value.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201bacau, true);
                pc = 0x201bacau;
                break;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ba80u, 2, true);
            {
                uint a2 = ctx.R4;
                uint b2 = 32;
                ctx.C = a2 >= b2;
            }
            // Bit positions of 32 and above belong to the high word at sp+8; lower positions
            // change the low word at sp+12.
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201bab4u, true);
                pc = 0x201bab4u;
            } else {
                // Replaces the byte at bit R4 of the low word with (R6 + result) << R4, and the
                // sum is not masked to 8 bits.
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x201baa0u, 10, true);
                ctx.R0 = 0xFFu;
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 0xFFu);
                ctx.R1 = ~ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R0 = ctx.R0 & ctx.R1;
                uint ra = ctx.R6;
                uint rb = ctx.R3;
                uint rC = ra + rb;
                ctx.C = rC < ra;
                ctx.R1 = rC;
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R4 & 0xFFu);
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201bacau, true);
                pc = 0x201bacau;
            }
            break;
        }
        // The shift is reduced by 32 for the high word. For example, R4 = 40 changes bits 8 to 15
        // of the word at sp+8.
        case 0x201bab4u: {
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x201baa0u, 6, true) + CPUTiming.FetchCycles(0x201bac0u, 5, true);
            ctx.R2 = ctx.R4;
            uint nb = ctx.R2;
            uint cB = 32;
            uint rB = nb - cB;
            ctx.C = nb >= cB;
            ctx.R2 = rB;
            ctx.R0 = 0xFFu;
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R2 & 0xFFu);
            ctx.R1 = ~ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R0 & ctx.R1;
            uint ra = ctx.R6;
            uint rb = ctx.R3;
            uint rC = ra + rb;
            ctx.C = rC < ra;
            ctx.R1 = rC;
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFFu);
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            pc = 0x201bacau;
            break;
        }
        case 0x201bacau: {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201bac0u, 3, true);
            // Each slot is 8 bits wide, and the loop runs while R4 is below R5.
            ctx.R4 = ctx.R4 + 8;
            {
                uint a = ctx.R4;
                uint b = ctx.R5;
                ctx.C = a >= b;
            }
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ba90u, true);
                pc = 0x201ba90u;
            } else {
                pc = 0x201bad0u;
            }
            break;
        }
        case 0x201bad0u: {
            // Stores both words back to the row, adds the stride to the bit offset, and moves on 8
            // bytes until the end address at sp+16.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201bac0u, 8, true) + CPUTiming.FetchCycles(0x201bae0u, 7, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R1 = ctx.R1 + 8;
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            Memory.Write32(ctx.R13 + 20, ctx.R1);
            {
                uint al = ctx.R1;
                uint bl = ctx.R0;
                uint rl = al - bl;
                ctx.N = (int)rl < 0;
                ctx.Z = rl == 0;
                ctx.C = al >= bl;
                ctx.V = (int)((al ^ bl) & (al ^ rl)) < 0;
            }
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ba54u, true);
                pc = 0x201ba54u;
            } else {
                pc = 0x201baeeu;
            }
            break;
        }
        case 0x201baeeu: {
            // This is the common exit for empty ranges and the end of the two-word path.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201bae0u, 2, true);
            pc = PopFrame_0201B944(ctx, guardBit, 0x201baf0u);
            if (pc == 0u) return;
            break;
        }
        }
    }
}
}
}
}
