/*
 * Emulates five ARM7 routines against a shared RecompContext: registers and flags live in ctx,
 * stack frames go through Memory, and each step adds its cost to Scheduler.Cycles, handing control
 * to Recomp.HandleEvents once NextEvent is reached. FUN_037FB4E4 and FUN_037FB4F8 form one unit:
 * the first pushes a seven-word frame and zeroes R4, and the second tests the 64-bit pairs R1:R0
 * and R3:R2 before popping that same frame. The other three are self-contained 64-bit helpers on
 * R1:R0 (high:low): a multiply by R3:R2, and logical left and right shifts by R2. Every return
 * first compares the popped or link address with the entry link and treats any other target as an
 * indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Original ARM7 function at 0x037FB4E4
        public static void FUN_037FB4E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FB4E4);
            // Bit 0 of the link only selects the instruction set, so it is cleared here; later
            // exits treat a target equal to retLink as an ordinary return.
            uint retLink = ctx.R14 & ~1U;
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 0x037FB4E4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FB4E4);
            uint stack = ctx.R13;
            // The frame holds seven words (R4-R7, R11, R12, R14 at offsets 0 to 24). FUN_037FB4F8
            // pops exactly this layout, so the two must stay in step.
            uint stackBase = stack - 28;
            Memory.Write32(stackBase + 0, ctx.R4);
            Memory.Write32(stackBase + 4, ctx.R5);
            Memory.Write32(stackBase + 8, ctx.R6);
            Memory.Write32(stackBase + 12, ctx.R7);
            Memory.Write32(stackBase + 16, ctx.R11);
            Memory.Write32(stackBase + 20, ctx.R12);
            Memory.Write32(stackBase + 24, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase, 7);
            ctx.R13 = stack - 28;
            // R4 is read again at 0x037FB518 in FUN_037FB4F8, where a zero value leaves R0
            // untouched.
            ctx.R4 = 0u;
            Scheduler.Cycles += 4L; // mov r4,#0x0
            // R14 is not changed before the call, so FUN_037FB4F8 takes the same link as its
            // retLink, and the R14 it pops from the frame matches it on a normal exit.
            uint branchTarget = ctx.R14;
            // bl      0x37fb4f8
            Funcs.FUN_037FB4F8(ctx);
            Recomp.TailJump(ctx, branchTarget, retLink);
        }

        // Original ARM7 function at 0x037FB4F8
        public static void FUN_037FB4F8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FB4F8);
            uint retLink = ctx.R14 & ~1U;
            while (true)
            {
                // A pending resume re-enters at one of the two labels below instead of starting
                // from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FB508)) goto L_0x037fb508;
                    if (Recomp.TakePendingResume(0x037FB518)) goto L_0x037fb518;
                }
                Scheduler.Cycles += 4L; // orrs    ip,r3,r2
                Recomp.NoteBlock(ctx, 0x037FB4F8);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FB4F8);
                // Z is set only when both R2 and R3 are zero, for example R3 = 0 and R2 = 0; then
                // the frame is popped at once. The OR result lands in R5.
                uint ip = ctx.R3 | ctx.R2;
                ctx.N = (int)ip < 0;
                ctx.Z = ip == 0;
                ctx.R5 = ip;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += 4L; // b       0x37fb508
                }
                else
                {
                    Scheduler.Cycles += 6L;
                    uint addr = ctx.R13;
                    uint tx = addr;
                    ctx.R4 = Memory.Read32(tx);
                    ctx.R5 = Memory.Read32(tx + 4);
                    ctx.R6 = Memory.Read32(tx + 8);
                    ctx.R7 = Memory.Read32(tx + 12);
                    ctx.R11 = Memory.Read32(tx + 16);
                    ctx.R12 = Memory.Read32(tx + 20);
                    ctx.R14 = Memory.Read32(tx + 24);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tx, 7);
                    ctx.R13 = addr + 28;
                    uint branchTarget = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1) != 0); // pop     {r4,r5,r6,r7,r11,ip,pc}
                    // A popped target at 0x037FB508 loops back inside. Any other target in this
                    // routine's own range throws. Anything else runs through IndirectJump and
                    // TailJump.
                    if ((branchTarget & ~1U) != retLink)
                    {
                        if ((branchTarget & ~1U) == 0x037FB508U) goto L_0x037fb508;
                        // Example: target 0x037FB520 gives 0x26 < 0x32 and throws. The entry
                        // 0x037FB4F8 wraps to 0xFFFFFFFE and is allowed.
                        if (((branchTarget & ~1U) - 0x037FB4FAU) < 0x32U) throw Recomp.JumpError("FUN_037FB4F8", 0x037FB504, branchTarget);
                        uint retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, branchTarget);
                        Recomp.TailJump(ctx, retAddr, retLink);
                    }
                    // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
                    return;
                }
                L_0x037fb508:
                Scheduler.Cycles += 4L; // orrs    ip,r3,r1
                // This tests R1 and R3 for zero together, and the result again goes to R5.
                uint ip_37fb51c = ctx.R1 | ctx.R3;
                ctx.N = (int)ip_37fb51c < 0;
                ctx.Z = ip_37fb51c == 0;
                ctx.R5 = ip_37fb51c;
                if (ctx.Z == false)
                {
                    Scheduler.Cycles += 4L; // bl      0x37fb3a8
                    // On the nonzero path R14 still holds the caller's link, and control continues
                    // there through TailJump after static_1_037FB3A8.
                    uint funcRetTarget = ctx.R14;
                    Funcs.static_1_037FB3A8(ctx);
                    Recomp.TailJump(ctx, funcRetTarget, retLink);
                    return;
                }
                else
                {
                    Scheduler.Cycles += 4L; // mov     r1,r2
                    // R2 moves into R1 before the call; the call sets R14 to the resume point and
                    // brackets it with PushActiveCall and PopActiveCall.
                    ctx.R1 = ctx.R2;
                    Scheduler.Cycles += 4L; // bl      0x37fb7c0
                    ctx.R14 = 0x037FB518;
                    Recomp.PushActiveCall(0x037FB518);
                    Funcs.FUN_037FB7C0(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, execution carries on only if 0x037FB518 is the resume point
                    // being sought; otherwise it returns immediately.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FB518)) return;
                }
                L_0x037fb518:
                Scheduler.Cycles += 12L; // subs    r0,r4,#0x0
                uint r0 = ctx.R4;
                uint r1 = 0;
                // With the subtrahend fixed at 0, C always comes out true and V always false; only
                // N and Z depend on R4.
                uint r2 = r0 - r1;
                ctx.N = (int)r2 < 0;
                ctx.Z = r2 == 0;
                ctx.C = r0 >= r1;
                ctx.V = (int)((r0 ^ r1) & (r0 ^ r2)) < 0;
                // R0 takes R1 only when R4 is nonzero, and FUN_037FB4E4 enters with R4 = 0.
                if (ctx.Z == false)
                {
                    ctx.R0 = ctx.R1;
                }
                // Clearing R1 leaves a 64-bit result whose high word is zero.
                ctx.R1 = 0;
                uint fp = ctx.R13;
                uint ty = fp;
                ctx.R4 = Memory.Read32(ty);
                ctx.R5 = Memory.Read32(ty + 4);
                ctx.R6 = Memory.Read32(ty + 8);
                ctx.R7 = Memory.Read32(ty + 12);
                ctx.R11 = Memory.Read32(ty + 16);
                ctx.R12 = Memory.Read32(ty + 20);
                ctx.R14 = Memory.Read32(ty + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ty, 7);
                ctx.R13 = fp + 28;
                uint branchTarget_37fb54c = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget_37fb54c, (branchTarget_37fb54c & 1) != 0); // pop     {r4,r5,r6,r7,r11,ip,pc}
                if ((branchTarget_37fb54c & ~1U) != retLink)
                {
                    if ((branchTarget_37fb54c & ~1U) == 0x037FB508U) goto L_0x037fb508;
                    if (((branchTarget_37fb54c & ~1U) - 0x037FB4FAU) < 0x32U) throw Recomp.JumpError("FUN_037FB4F8", 0x037FB528, branchTarget_37fb54c);
                    uint retAddr_37fb51c = ctx.R14;
                    Recomp.IndirectJump(ctx, branchTarget_37fb54c);
                    Recomp.TailJump(ctx, retAddr_37fb51c, retLink);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
                return;
            }
        }

        // Original ARM7 function at 0x037FB52C
        // 64-bit multiply helper.
        public static void FUN_037FB52C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FB52C);
            uint retLink = ctx.R14 & ~1U;
            Scheduler.Cycles += 18L;
            Recomp.NoteBlock(ctx, 0x037FB52C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FB52C);
            uint stack = ctx.R13;
            // A three-word frame holds R4, R5 and R14, restored below before returning.
            uint stackBase = stack - 12;
            Memory.Write32(stackBase + 0, ctx.R4);
            Memory.Write32(stackBase + 4, ctx.R5);
            Memory.Write32(stackBase + 8, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackBase, 3);
            ctx.R13 = stack - 12;
            Scheduler.Cycles += 2 + CPUTiming.UnsignedMultiply(ctx.R2);
            // The full 64-bit R0*R2 product seeds the result: R5 holds the low word and R4 the
            // high word.
            ulong lo = (ulong)ctx.R0 * ctx.R2;
            ctx.R5 = (uint)lo;
            ctx.R4 = (uint)(lo >> 32);
            Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R3);
            // Each cross product affects only the high word, so it is kept modulo 2^32. R1*R3 is
            // omitted because it affects only bits 64 and above.
            uint hi1 = ctx.R0 * ctx.R3 + ctx.R4;
            ctx.R4 = hi1;
            Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R1);
            // Example: R1:R0 = 0:0x10000 and R3:R2 = 0:0x10000 give lo = 0x1_00000000, so R5 = 0
            // and R4 = 1. Both cross terms are zero, so the result R1:R0 = 1:0 equals 2^32.
            uint final_hi = ctx.R2 * ctx.R1 + ctx.R4;
            ctx.R4 = final_hi;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint fp = ctx.R13;
            uint tz = fp;
            ctx.R4 = Memory.Read32(tz);
            ctx.R5 = Memory.Read32(tz + 4);
            ctx.R14 = Memory.Read32(tz + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tz, 3);
            ctx.R13 = fp + 12;
            uint branchTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1) != 0);
            if ((branchTarget & ~1U) != retLink)
            {
                // The range 0x037FB52E to 0x037FB54B covers this routine's own body, which is not
                // a valid return target.
                if (((branchTarget & ~1U) - 0x037FB52EU) < 0x1EU) throw Recomp.JumpError("FUN_037FB52C", 0x037FB548, branchTarget);
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, branchTarget);
                Recomp.TailJump(ctx, retAddr, retLink);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
        }

        // Original ARM7 function at 0x037FB54C
        // 64-bit left shift helper.
        public static void FUN_037FB54C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FB54C);
            uint retLink = ctx.R14 & ~1U;
            // A resume at 0x037FB570 skips the count test and goes straight to the count-32 shift,
            // using R3 as it stands.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FB570))
            {
                Scheduler.Cycles += 4L; // ands    r2,r2,#0x3f
                Recomp.NoteBlock(ctx, 0x037FB54C);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FB54C);
                // Only the low six bits count, so 64 becomes 0 and 65 becomes 1. A zero count
                // returns R1:R0 unchanged, and N can never be set.
                uint count = ctx.R2 & 63;
                ctx.N = (int)count < 0;
                ctx.Z = count == 0;
                ctx.R2 = count;
                if (ctx.Z == true)
                {
                    uint branchTarget = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1) != 0);
                    if ((branchTarget & ~1U) != retLink)
                    {
                        if ((branchTarget & ~1U) == 0x037FB570U) goto L_0x037fb570;
                        if (((branchTarget & ~1U) - 0x037FB54EU) < 0x2EU) throw Recomp.JumpError("FUN_037FB54C", 0x037FB550, branchTarget);
                        uint retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, branchTarget);
                        Recomp.TailJump(ctx, retAddr, retLink);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
                    return;
                }
                else
                {
                    Scheduler.Cycles += 4L; // subs    r3,r2,#0x20
                    uint shift = ctx.R2;
                    uint tmp = 32;
                    uint res = shift - tmp;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = shift >= tmp;
                    ctx.V = (int)((shift ^ tmp) & (shift ^ res)) < 0;
                    ctx.R3 = res;
                    // N == V means count >= 32 as a signed comparison. That path adds 4 cycles and
                    // falls through to L_0x037fb570.
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += 4L;
                    }
                    else
                    {
                        Scheduler.Cycles += 16L; // rsb     r3,r2,#0x20
                        // For counts 1 to 31 the high word gains the bits shifted out of the low
                        // word. Example: count 4 with R1:R0 = 0:0xF0000000 gives R1 = 0xF and R0 =
                        // 0.
                        ctx.R3 = 32 - ctx.R2;
                        ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 255);
                        ctx.R1 = ctx.R1 | Shifter.LSR(ctx.R0, ctx.R3 & 255);
                        ctx.R0 = Shifter.LSL(ctx.R0, ctx.R2 & 255);
                        uint branchTarget = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1) != 0);
                        if ((branchTarget & ~1U) != retLink)
                        {
                            if ((branchTarget & ~1U) == 0x037FB570U) goto L_0x037fb570;
                            if (((branchTarget & ~1U) - 0x037FB54EU) < 0x2EU) throw Recomp.JumpError("FUN_037FB54C", 0x037FB56C, branchTarget);
                            uint retAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, branchTarget);
                            Recomp.TailJump(ctx, retAddr, retLink);
                        }
                        ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
                        return;
                    }
                }
            }
            L_0x037fb570:
            while (true)
            {
                Scheduler.Cycles += 8L; // lsl     r1,r0,r3
                // Here R3 = count - 32, from 0 to 31. Example: count 40 gives R1 = R0 << 8 and R0
                // = 0, and count 32 moves R0 into R1 unchanged.
                ctx.R1 = Shifter.LSL(ctx.R0, ctx.R3 & 255);
                ctx.R0 = 0;
                uint branchTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1) != 0);
                if ((branchTarget & ~1U) != retLink)
                {
                    // A return target equal to this block re-runs the shift instead of leaving.
                    if ((branchTarget & ~1U) == 0x037FB570U) continue;
                    if (((branchTarget & ~1U) - 0x037FB54EU) < 0x2EU) throw Recomp.JumpError("FUN_037FB54C", 0x037FB578, branchTarget);
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, branchTarget);
                    Recomp.TailJump(ctx, retAddr, retLink);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
        }

        // Original ARM7 function at 0x037FB57C
        // 64-bit right shift helper.
        public static void FUN_037FB57C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FB57C);
            uint retLink = ctx.R14 & ~1U;
            // A resume at 0x037FB5A0 goes straight to the count-32 shift with the current R3.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FB5A0))
            {
                Scheduler.Cycles += 4L; // ands    r2,r2,#0x3f
                Recomp.NoteBlock(ctx, 0x037FB57C);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FB57C);
                // As in the left shift, the count is taken modulo 64, and zero returns the pair
                // unchanged.
                uint count = ctx.R2 & 63;
                ctx.N = (int)count < 0;
                ctx.Z = count == 0;
                ctx.R2 = count;
                if (ctx.Z == true)
                {
                    uint branchTarget = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1) != 0);
                    if ((branchTarget & ~1U) != retLink)
                    {
                        if ((branchTarget & ~1U) == 0x037FB5A0U) goto L_0x037fb5a0;
                        if (((branchTarget & ~1U) - 0x037FB57EU) < 0x2EU) throw Recomp.JumpError("FUN_037FB57C", 0x037FB580, branchTarget);
                        uint retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, branchTarget);
                        Recomp.TailJump(ctx, retAddr, retLink);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
                    return;
                }
                else
                {
                    Scheduler.Cycles += 4L; // subs    r3,r2,#0x20
                    uint shift = ctx.R2;
                    uint tmp = 32;
                    uint res = shift - tmp;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = shift >= tmp;
                    ctx.V = (int)((shift ^ tmp) & (shift ^ res)) < 0;
                    ctx.R3 = res;
                    // count >= 32 falls through to L_0x037fb5a0; smaller counts use the two-word
                    // form below.
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += 4L;
                    }
                    else
                    {
                        Scheduler.Cycles += 16L; // rsb     r3,r2,#0x20
                        ctx.R3 = 32 - ctx.R2;
                        // Bits shifted out of the high word refill the top of the low word.
                        // Example: count 8 with R1:R0 = 0xAB:0 gives R0 = 0xAB000000 and R1 = 0.
                        ctx.R0 = Shifter.LSR(ctx.R0, ctx.R2 & 255);
                        ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R1, ctx.R3 & 255);
                        ctx.R1 = Shifter.LSR(ctx.R1, ctx.R2 & 255);
                        uint branchTarget = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1) != 0);
                        if ((branchTarget & ~1U) != retLink)
                        {
                            if ((branchTarget & ~1U) == 0x037FB5A0U) goto L_0x037fb5a0;
                            if (((branchTarget & ~1U) - 0x037FB57EU) < 0x2EU) throw Recomp.JumpError("FUN_037FB57C", 0x037FB59C, branchTarget);
                            uint retAddr = ctx.R14;
                            Recomp.IndirectJump(ctx, branchTarget);
                            Recomp.TailJump(ctx, retAddr, retLink);
                        }
                        ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
                        return;
                    }
                }
            }
            L_0x037fb5a0:
            while (true)
            {
                Scheduler.Cycles += 8L; // lsr     r0,r1,r3
                // The shift is logical, so the high word becomes zero. Example: count 36 gives R3
                // = 4 and R0 = R1 >> 4.
                ctx.R0 = Shifter.LSR(ctx.R1, ctx.R3 & 255);
                ctx.R1 = 0;
                uint branchTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1) != 0);
                if ((branchTarget & ~1U) != retLink)
                {
                    // A target equal to this block loops; one inside 0x037FB57E to 0x037FB5AB
                    // throws.
                    if ((branchTarget & ~1U) == 0x037FB5A0U) continue;
                    if (((branchTarget & ~1U) - 0x037FB57EU) < 0x2EU) throw Recomp.JumpError("FUN_037FB57C", 0x037FB5A8, branchTarget);
                    uint retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, branchTarget);
                    Recomp.TailJump(ctx, retAddr, retLink);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
