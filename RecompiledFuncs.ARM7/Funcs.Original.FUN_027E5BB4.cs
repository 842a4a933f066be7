/*
 * Runs one ARM7 routine as a state machine over its block addresses, with `next` choosing the
 * block. It saves R4–R11 and R14, reads fields of the record at R0 and of a structure reached
 * through a word at a fixed address, and leaves a status in R8. That status comes from
 * FUN_027E7F70 or is set to 3 or 0 without the call. Status 2 goes straight to the epilogue; any
 * other status has FUN_038050B8 supply a buffer in R0, which is filled and passed to FUN_0380506C.
 * A pending resume can re-enter after any of the three calls or at the epilogue.
 */
using NTRModern.ARM7;
using System.Runtime.CompilerServices;
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM7.Recomp;
using CPUTiming = LibRecomp.ARM7.CPUTiming;
using Ld = LibRecomp.ARM7.Loads;
using M = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027E5BB4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E5BB4u);
            // args keeps the caller's return address with bit 0 cleared; the epilogue compares the
            // popped R14 against it to tell a normal return from other targets.
            uint args = ctx.R14 & ~1u;
            uint next = 0x027E5BB4u;
            // A resume is taken only for one of the four addresses this routine can continue from;
            // if none matches, next stays at the entry and the routine runs from the start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027E5C48u)) next = 0x027E5C48u;
                else if (Recomp.TakePendingResume(0x027E5C4Cu)) next = 0x027E5C4Cu;
                else if (Recomp.TakePendingResume(0x027E5C58u)) next = 0x027E5C58u;
                else if (Recomp.TakePendingResume(0x027E5CE0u)) next = 0x027E5CE0u;
            }

            if (next == 0x027E5BB4u)
            {
                Scheduler.Cycles += 160L;
                Recomp.NoteBlock(ctx, 0x027E5BB4u);
                // Pending scheduler events are serviced before the prologue once the cycle count
                // reaches the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027E5BB4u);
                {
                    // Pushes nine registers full-descending, R4 lowest and R14 at SP-4, matching
                    // the pop order in the epilogue.
                    uint a = ctx.R13 - 9 * 4u;
                    M.Write32(a, ctx.R4);
                    M.Write32(a + 4u, ctx.R5);
                    M.Write32(a + 8u, ctx.R6);
                    M.Write32(a + 12u, ctx.R7);
                    M.Write32(a + 16u, ctx.R8);
                    M.Write32(a + 20u, ctx.R9);
                    M.Write32(a + 24u, ctx.R10);
                    M.Write32(a + 28u, ctx.R11);
                    M.Write32(a + 32u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(a, 9);
                }
                ctx.R13 -= 9 * 4u;
                // Reserves 20 bytes of locals: SP+0 to SP+12 hold the four stacked arguments for
                // FUN_027E7F70, and SP+16 holds a saved halfword.
                ctx.R13 -= 20u;
                // The word at this fixed address is a base whose word at +1360 becomes R10, used
                // through the rest of the routine.
                ctx.R1 = Ld.Word(0x027E5CECu);
                ctx.R2 = Ld.Word(ctx.R0 + 16u);
                ctx.R10 = Ld.Word(ctx.R1 + 1360u);
                ctx.R5 = Ld.Word(ctx.R0 + 8u);
                ctx.R4 = ctx.R10 + 256u;
                ctx.R3 = Ld.Word(ctx.R0 + 20u);
                // R8 is the halfword at R10+392 (R4 is R10+256); nonzero forces R5 to 1 below and
                // later decides which halfword goes to buffer offset 36.
                ctx.R8 = Ld.Halfword(ctx.R4 + 136u);
                // Shifting left 16 then right 16, here and for R2 and R3, keeps only the low
                // halfword: 0x12345678 becomes 0x5678.
                ctx.R1 = ctx.R5 << 16;
                ctx.R9 = Ld.Halfword(ctx.R4 + 130u);
                ctx.R11 = Ld.Word(ctx.R0 + 4u);
                ctx.R5 = Ld.Word(ctx.R0 + 12u);
                {
                    uint a = ctx.R8;
                    ctx.Z = a == 0u;
                }
                ctx.R6 = Ld.Word(ctx.R0 + 24u);
                ctx.R7 = Ld.Word(ctx.R0 + 28u);
                ctx.R2 = ctx.R2 << 16;
                ctx.R0 = ctx.R2 >> 16;
                // The low half of record+16 is kept at SP+16 because R2 is reused; it is read back
                // as the third call argument and for buffer offset 10.
                M.Write32(ctx.R13 + 16u, ctx.R0);
                ctx.R0 = Ld.Word(ctx.R10 + 12u);
                // A nonzero halfword at R10+392 replaces the record's word at +12 with 1 in R5.
                if (!ctx.Z)
                {
                    ctx.R5 = 1u;
                }
                {
                    // Z is set when the word at R10+12 is zero, which chooses status 3 and skips
                    // the call.
                    uint a = ctx.R0;
                    uint b = 0u;
                    uint r = a - b;
                    ctx.Z = (r == 0u);
                    ctx.C = (a >= b);
                    ctx.V = ((((a) ^ (b)) & ((a) ^ (r))) >> 31) != 0u;
                }
                ctx.R3 = ctx.R3 << 16;
                ctx.R4 = ctx.R1 >> 16;
                ctx.R1 = ctx.R3 >> 16;
                if (ctx.Z)
                {
                    ctx.R8 = 3u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    next = 0x027E5C4Cu;
                }
                else
                {
                    Scheduler.Cycles += 12L;
                    {
                        // Tests R5 against the halfword mask R9 from R10+386; with no common bit
                        // the status is 0 and the call is skipped, for example R5 = 1 and R9 = 2.
                        uint r = ctx.R5 & ctx.R9;
                        ctx.N = ((int)r < 0);
                        ctx.Z = (r == 0u);
                    }
                    if (ctx.Z)
                    {
                        ctx.R8 = 0u;
                    }
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22L;
                        next = 0x027E5C4Cu;
                    }
                    else
                    {
                        Scheduler.Cycles += 72L;
                        // Stack arguments: SP+0 = record+4, SP+4 = low half of record+8, SP+8 =
                        // record+24, SP+12 = record+28; registers are R0 = R9, R1 = low half of
                        // record+20, R2 = low half of record+16, R3 = R5.
                        M.Write32(ctx.R13, ctx.R11);
                        {
                            uint a = ctx.R13 + 4u;
                            M.Write32(a, ctx.R4);
                            M.Write32(a + 4u, ctx.R6);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(a, 2);
                        }
                        ctx.R2 = Ld.Word(ctx.R13 + 16u);
                        ctx.R0 = ctx.R9;
                        ctx.R3 = ctx.R5;
                        M.Write32(ctx.R13 + 12u, ctx.R7);
                        Scheduler.Cycles += 22L;
                        // R14 is set to the resume address; if the call is unwinding and this
                        // address cannot take the resume, the routine exits at once.
                        ctx.R14 = 0x027E5C48u;
                        Recomp.PushActiveCall(0x027E5C48u);
                        Funcs.FUN_027E7F70(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5C48u)) return;
                        next = 0x027E5C48u;
                    }
                }
            }

            if (next == 0x027E5C48u)
            {
                Scheduler.Cycles += 4L;
                // The callee's R0 result becomes the status in R8.
                ctx.R8 = ctx.R0;
                next = 0x027E5C4Cu;
            }

            uint tx;
            uint ty;
            uint tbb;
            // The loop lets the epilogue dispatch back to 0x027E5C4C or 0x027E5CE0; with next at
            // 0x027E5CE0 both blocks are skipped and only the epilogue runs.
            while (true)
            {
                if (next == 0x027E5C4Cu)
                {
                    Scheduler.Cycles += 8L;
                    {
                        uint a2 = ctx.R8;
                        uint b = 2u;
                        uint r = a2 - b;
                        ctx.N = ((int)r < 0);
                        ctx.Z = (r == 0u);
                        ctx.C = (a2 >= b);
                        ctx.V = ((((a2) ^ (b)) & ((a2) ^ (r))) >> 31) != 0u;
                    }
                    // Status 2 skips the buffer build and both calls.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22L;
                        next = 0x027E5CE0u;
                    }
                    else
                    {
                        Scheduler.Cycles += 4L;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x027E5C58u;
                        Recomp.PushActiveCall(0x027E5C58u);
                        // FUN_038050B8 gets whatever R0 to R3 already hold; the next block uses
                        // its returned R0 as the buffer base.
                        Funcs.FUN_038050B8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5C58u)) return;
                        next = 0x027E5C58u;
                    }
                }

                if (next == 0x027E5C58u)
                {
                    // Fills the buffer: +0 = 129, +2 = status, +8 = 20, +10 = saved halfword, +12
                    // = R5, +16 = 0, +24 = low half of record+8, and words +20, +28, +32 from
                    // record+4, +24, +28.
                    Scheduler.Cycles += 344L;
                    ctx.R1 = 129u;
                    M.Write16(ctx.R0, (ushort)ctx.R1);
                    M.Write16(ctx.R0 + 2u, (ushort)ctx.R8);
                    ctx.R1 = 20u;
                    M.Write16(ctx.R0 + 8u, (ushort)ctx.R1);
                    ctx.R1 = Ld.Word(ctx.R13 + 16u);
                    {
                        // Offset 14 gets R5 & R9 only when the status is 10, otherwise 0; status
                        // 10 with R5 = 3 and R9 = 6 writes 2.
                        uint r = ctx.R8 - 10u;
                        ctx.Z = (r == 0u);
                    }
                    M.Write16(ctx.R0 + 10u, (ushort)ctx.R1);
                    ctx.R1 = ctx.R5 & ctx.R9;
                    M.Write16(ctx.R0 + 12u, (ushort)ctx.R5);
                    if (!ctx.Z)
                    {
                        ctx.R1 = 0u;
                    }
                    M.Write16(ctx.R0 + 14u, (ushort)ctx.R1);
                    ctx.R1 = 0u;
                    M.Write16(ctx.R0 + 16u, (ushort)ctx.R1);
                    M.Write16(ctx.R0 + 24u, (ushort)ctx.R4);
                    M.Write32(ctx.R0 + 20u, ctx.R11);
                    M.Write32(ctx.R0 + 28u, ctx.R6);
                    // Offset 26 receives only the low half of the word at 0x027E5CF0.
                    ctx.R1 = Ld.Word(0x027E5CF0u);
                    M.Write32(ctx.R0 + 32u, ctx.R7);
                    M.Write16(ctx.R0 + 26u, (ushort)ctx.R1);
                    ctx.R1 = ctx.R10 + 256u;
                    ctx.R1 = Ld.Halfword(ctx.R1 + 136u);
                    ctx.R2 = Ld.Halfword(ctx.R10 + 48u);
                    {
                        uint a = ctx.R1;
                        ctx.Z = (a == 0u);
                    }
                    ctx.R3 = Ld.Halfword(ctx.R10 + 50u);
                    // With the halfword at R10+392 zero, offset 36 gets the halfword at R10+48 and
                    // offset 38 the one at R10+50; when nonzero the two are swapped.
                    if (ctx.Z)
                    {
                        ctx.R1 = ctx.R2;
                    }
                    if (!ctx.Z)
                    {
                        ctx.R1 = ctx.R3;
                    }
                    M.Write16(ctx.R0 + 36u, (ushort)ctx.R1);
                    ctx.R1 = ctx.R10 + 256u;
                    ctx.R1 = Ld.Halfword(ctx.R1 + 136u);
                    {
                        uint a = ctx.R1;
                        uint b = 0u;
                        uint r = a - b;
                        ctx.N = ((int)r < 0);
                        ctx.Z = (r == 0u);
                        ctx.C = (a >= b);
                        ctx.V = ((((a) ^ (b)) & ((a) ^ (r))) >> 31) != 0u;
                    }
                    if (!ctx.Z)
                    {
                        ctx.R3 = ctx.R2;
                    }
                    M.Write16(ctx.R0 + 38u, (ushort)ctx.R3);
                    Scheduler.Cycles += 4L;
                    ctx.R14 = 0x027E5CE0u;
                    Recomp.PushActiveCall(0x027E5CE0u);
                    // FUN_0380506C receives the filled buffer in R0.
                    Funcs.FUN_0380506C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5CE0u)) return;
                    next = 0x027E5CE0u;
                }

                // Epilogue at 0x027E5CE0: frees the 20 bytes of locals, then pops the nine saved
                // registers and moves SP past them.
                Scheduler.Cycles += 14L;
                ctx.R13 = ctx.R13 + 20u;
                {
                    uint a = ctx.R13;
                    ctx.R4 = M.Read32(a);
                    ctx.R5 = M.Read32(a + 4u);
                    ctx.R6 = M.Read32(a + 8u);
                    ctx.R7 = M.Read32(a + 12u);
                    ctx.R8 = M.Read32(a + 16u);
                    ctx.R9 = M.Read32(a + 20u);
                    ctx.R10 = M.Read32(a + 24u);
                    ctx.R11 = M.Read32(a + 28u);
                    ctx.R14 = M.Read32(a + 32u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(a, 9);
                    ctx.R13 = a + 36u;
                }
                tx = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tx, (tx & 1u) != 0u);
                // A popped address equal to the caller's return is a normal return; CPSR bit 5 is
                // set from bit 0 of R14 before leaving.
                if ((tx & ~1u) == args)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                ty = tx & ~1u;
                // A popped address at one of this routine's own block addresses continues the loop
                // there instead of returning.
                if (ty == 0x027E5C4Cu)
                {
                    next = 0x027E5C4Cu;
                    continue;
                }
                if (ty == 0x027E5CE0u)
                {
                    next = 0x027E5CE0u;
                    continue;
                }
                break;
            }
            // Unsigned subtraction makes addresses below 0x027E5BB6 wrap high, so only targets
            // from 0x027E5BB6 to 0x027E5CEB raise the jump error; others are jumped to.
            if ((tx & ~1u) - 0x027E5BB6u < 0x136u)
                throw Recomp.JumpError("FUN_027E5BB4", 0x027E5CE8u, tx);
            // tbb captures the popped R14 before the indirect jump so TailJump receives it
            // together with args.
            tbb = ctx.R14;
            Recomp.IndirectJump(ctx, tx);
            Recomp.TailJump(ctx, tbb, args);
        }
    }
}
