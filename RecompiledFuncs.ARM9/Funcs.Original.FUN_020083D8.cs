/*
 * Runs one Thumb routine that takes a record pointer in R0 and keeps it in R4. If the pointer is
 * zero, the routine writes halfword 0 at 0x02115C80+52 and returns. Otherwise it calls
 * FUN_02004984 and keeps its R0 result in R6. It then runs two passes over the signed halfwords at
 * R4+4 and R4+6: a nonzero value is written into the I/O registers from 0x04000280, bit 15 there
 * is polled until clear, and the word read from 0x040002A0 is stored at R5+36 or R5+48; a zero
 * value stores zeros instead. Finally it passes R6 to FUN_02004998 and writes halfword 1 at R5+52,
 * with labels named after guest addresses letting resumes and the return dispatch reenter
 * mid-function.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020083D8(RecompContext ctx)
        {
            // Records entry to 0x020083D8 before any resume or block logic runs.
            Recomp.NoteEntry(0x020083D8);
            
            // Caller's return address with the Thumb bit cleared; both exits compare the popped
            // return address against it to choose between a plain return and a jump dispatch.
            uint lr = ctx.R14 & ~1u;
            
            // Find each possible block to jump back to
            if (Recomp.HasPendingResume)
            {
                // Each TakePendingResume call tests one resumable address in turn, and the first
                // match jumps straight to its label, skipping the prologue and push; the exits
                // still pop 24 bytes from R13, so the frame built by the earlier run has to be on
                // the stack.
                if (Recomp.TakePendingResume(0x020083E6))
                {
                    goto l_020083E6;
                }
                if (Recomp.TakePendingResume(0x020083EA))
                {
                    goto l_020083EA;
                }
                if (Recomp.TakePendingResume(0x02008410))
                {
                    goto l_02008410;
                }
                if (Recomp.TakePendingResume(0x0200841C))
                {
                    goto l_0200841C;
                }
                if (Recomp.TakePendingResume(0x02008422))
                {
                    goto l_02008422;
                }
                if (Recomp.TakePendingResume(0x0200844A))
                {
                    goto l_0200844A;
                }
                if (Recomp.TakePendingResume(0x02008456))
                {
                    goto l_02008456;
                }
                if (Recomp.TakePendingResume(0x0200845C))
                {
                    goto l_0200845C;
                }
                if (Recomp.TakePendingResume(0x02008464))
                {
                    goto l_02008464;
                }
            }
            
            // Block prologue - 0x020083D8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020083C0, 4, true);
            Recomp.NoteBlock(ctx, 0x020083D8);
            // The event check runs before the block body, and HandleEvents is given this block's
            // address.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020083D8);
            
            // push {r3-r7, lr}
            uint pushSp = ctx.R13;
            // Frame layout is R3 at SP-24, R4 at SP-20, R5 at SP-16, R6 at SP-12, R7 at SP-8 and
            // R14 at SP-4, so both exits read the registers back in the same order from the
            // lowered SP.
            uint pushBase = pushSp - 24u;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 4u, ctx.R4);
            Memory.Write32(pushBase + 8u, ctx.R5);
            Memory.Write32(pushBase + 12u, ctx.R6);
            Memory.Write32(pushBase + 16u, ctx.R7);
            Memory.Write32(pushBase + 20u, ctx.R14);
            // The cycles that SequentialSaving computes for the six consecutive stores are
            // subtracted from the running count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
            ctx.R13 = pushSp - 24u;
            
            // ldr r5, =0x02115C80
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200846C);
            // R5 is the base 0x02115C80 for every field written later: words at +28 through +48
            // and a halfword at +52.
            ctx.R5 = 0x02115C80;
            
            // adds r4, r0, #0
            uint source = ctx.R0;
            uint addend = 0u;
            uint sum = source + addend;
            // With an addend of zero, C and V always come out false and Z is set only when R0 is
            // zero, so the branch below is a zero test of the argument.
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < source;
            ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
            ctx.R4 = sum;
            
            // A nonzero argument continues at 0x020083E6; a zero argument takes the early exit in
            // the else branch.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020083E6, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020083E0, 3, true);
                
                // movs r0, #0
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0u;
                ctx.R0 = zero;
                // Writes halfword 0 at 0x02115CB4 (0x02115C80 + 52), the same field that the
                // normal exit sets to 1.
                Memory.Write16(ctx.R5 + 52u, (ushort)ctx.R0);
                
                // pop {r3-r7, lr}; bx lr
                uint popSp = ctx.R13;
                uint popBase = popSp;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4u);
                ctx.R5 = Memory.Read32(popBase + 8u);
                ctx.R6 = Memory.Read32(popBase + 12u);
                ctx.R7 = Memory.Read32(popBase + 16u);
                uint returnAddress = Memory.Read32(popBase + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = popSp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                // A popped address equal to the entry lr falls through to the plain return; any
                // other address is dispatched below.
                if ((returnAddress & ~1u) != lr)
                {
                    uint target = returnAddress & ~1u;
                    switch (target)
                    {
                        case 0x020083E6:
                            goto l_020083E6;
                        case 0x02008410:
                            goto l_02008410;
                        case 0x0200841C:
                            goto l_0200841C;
                        case 0x02008422:
                            goto l_02008422;
                        case 0x0200844A:
                            goto l_0200844A;
                        case 0x02008456:
                            goto l_02008456;
                        case 0x0200845C:
                            goto l_0200845C;
                    }
                    // 0x020083DA + 0x9E = 0x02008478. Unsigned subtraction wraps addresses below
                    // the start to large values, so this single compare catches any unlabelled
                    // target inside that range; for example, 0x02008400 gives 0x26 and throws.
                    if (target - 0x020083DAu < 0x9Eu)
                    {
                        throw Recomp.JumpError("FUN_020083D8", 0x020083E4, returnAddress);
                    }
                    uint savedLr = ctx.R14;
                    // Targets outside the function go through IndirectJump, and TailJump is then
                    // given the R14 value saved before that call along with the masked entry lr.
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, savedLr, lr);
                }
                // CPSR bit 5 (Thumb state) is taken from bit 0 of the popped
                // return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 255);
                return;
            }
            
            // From 0x020083E6 (Yield)
            l_020083E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020083E0, 2, true);
            // bl FUN_02004984
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            // 0x020083EB is the next instruction, 0x020083EA, with bit 0 set for Thumb state.
            ctx.R14 = 0x020083EB;
            Recomp.PushActiveCall(0x020083EA);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If unwinding is under way and TryResumeAt(0x020083EA) does not accept it, the
            // function returns at once without running the rest or popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020083EA))
            {
                return;
            }
            
            // From 0x020083EA (Yield)
            l_020083EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020083E0, 5, true);
            // R6 carries FUN_02004984's result across both passes until it becomes FUN_02004998's
            // argument.
            ctx.R6 = ctx.R0;
            ctx.R0 = 4u;
            // The first pass reads the signed halfword at R4+4; if it is zero, the register
            // sequence is skipped and execution jumps to 0x0200841C.
            ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            uint firstDivisor = ctx.R2;
            ctx.Z = firstDivisor == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200841C, true);
                goto l_0200841C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020083E0, 6, true) + CPUTiming.FetchCycles(0x02008400, 8, true);
            
            // ldr r1, =0x04000280
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008470);
            ctx.R1 = 0x04000280;
            ctx.R3 = 0u;
            ctx.R7 = 1u;
            ctx.R0 = ctx.R1;
            // Write order is halfword 0 to 0x04000280, word 0x10000000 to 0x04000290, R2 to
            // 0x04000298, and zero to 0x0400029C.
            Memory.Write16(ctx.R1, (ushort)ctx.R3);
            ctx.R7 = ctx.R7 << 28;
            Memory.Write32(ctx.R1 + 16u, ctx.R7);
            ctx.R0 = ctx.R0 + 24u;
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R0 + 4u, ctx.R3);
            // R3 is still zero here, so this reads the signed halfword at R4+0 and stores it at
            // R5+28, with the nonzero R4+4 value at R5+32.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R3);
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            Memory.Write32(ctx.R5 + 32u, ctx.R2);
            // 0x10000000 >> 13 = 0x8000, the bit-15 mask polled below.
            ctx.R0 = ctx.R7 >> 13;
            
            // From 0x02008410 (Yield)
            l_02008410:
            // Block prologue - 0x02008410
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008400, 3, true);
            // Because the poll loop jumps back to this label, each pass adds fetch cycles and
            // checks Scheduler.NextEvent, so pending events are handled between reads of the
            // halfword at R1.
            Recomp.NoteBlock(ctx, 0x02008410);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02008410);
            
            // R1 and R0 keep the address and mask across loop iterations and resumes; the loop
            // repeats while bit 15 stays set.
            ctx.R2 = Loads.Halfword(ctx.R1);
            uint firstBusy = ctx.R2 & ctx.R0;
            ctx.Z = firstBusy == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008410, true);
                goto l_02008410;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008400, 3, true);
            
            // ldr r0, =0x040002A0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008474);
            ctx.R0 = 0x040002A0;
            // The word read from 0x040002A0 is carried in R0 to l_02008422, which stores it at
            // R5+36.
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008422, true);
            goto l_02008422;
            
            // From 0x0200841C - Resolved Conditional Jump
            l_0200841C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008400, 2, true) + CPUTiming.FetchCycles(0x02008420, 1, true);
            // In this zero path R5+28 and R5+32 become zero, and R0 = 0 is then stored at R5+36 at
            // l_02008422.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            Memory.Write32(ctx.R5 + 32u, ctx.R0);
            
            // From 0x02008422 (Yield)
            l_02008422:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008420, 5, true);
            Memory.Write32(ctx.R5 + 36u, ctx.R0);
            ctx.R0 = 6u;
            // The second pass mirrors the first using the field at R4+6; if that field is zero,
            // execution jumps to 0x02008456.
            ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            uint secondDivisor = ctx.R2;
            ctx.Z = secondDivisor == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008456, true);
                goto l_02008456;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008420, 10, true) + CPUTiming.FetchCycles(0x02008440, 5, true);
            
            // ldr r1, =0x04000280
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008470);
            ctx.R1 = 0x04000280;
            ctx.R3 = 0u;
            ctx.R7 = 1u;
            ctx.R0 = ctx.R1;
            Memory.Write16(ctx.R1, (ushort)ctx.R3);
            ctx.R7 = ctx.R7 << 28;
            Memory.Write32(ctx.R1 + 16u, ctx.R7);
            ctx.R0 = ctx.R0 + 24u;
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R0 + 4u, ctx.R3);
            // Unlike the first pass, this reads the signed halfword at R4+2; it goes to R5+40,
            // with the R4+6 value at R5+44.
            ctx.R0 = 2u;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            Memory.Write32(ctx.R5 + 40u, ctx.R0);
            Memory.Write32(ctx.R5 + 44u, ctx.R2);
            ctx.R0 = ctx.R7 >> 13;
            
            // From 0x0200844A (Yield)
            l_0200844A:
            // Block prologue - 0x0200844A
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008440, 3, true);
            // Poll-loop prologue, handled the same way as at 0x02008410, so events are serviced
            // between reads.
            Recomp.NoteBlock(ctx, 0x0200844A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200844A);
            
            ctx.R2 = Loads.Halfword(ctx.R1);
            uint secondBusy = ctx.R2 & ctx.R0;
            ctx.Z = secondBusy == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200844A, true);
                goto l_0200844A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008440, 3, true);
            
            // ldr r0, =0x040002A0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008474);
            ctx.R0 = 0x040002A0;
            // The word from 0x040002A0 reaches l_0200845C in R0 and is stored at R5+48.
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200845C, true);
            goto l_0200845C;
            
            // From 0x02008456 - Resolved Conditional Jump
            l_02008456:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008440, 3, true);
            // In this zero path R5+40, R5+44 and, through R0, R5+48 all become zero.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + 40u, ctx.R0);
            Memory.Write32(ctx.R5 + 44u, ctx.R0);
            
            // From 0x0200845C (Yield)
            l_0200845C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008440, 2, true) + CPUTiming.FetchCycles(0x02008460, 2, true);
            // R0 holds either the word read from 0x040002A0 or zero, depending on which path
            // reached this label.
            Memory.Write32(ctx.R5 + 48u, ctx.R0);
            
            // adds r0, r6, #0
            uint argSource = ctx.R6;
            uint argAddend = 0u;
            uint argSum = argSource + argAddend;
            ctx.N = (int)argSum < 0;
            ctx.Z = argSum == 0u;
            ctx.C = argSum < argSource;
            ctx.V = (int)((argSource ^ argSum) & (argAddend ^ argSum)) < 0;
            // Restores FUN_02004984's result from R6 as the argument in R0 for FUN_02004998.
            ctx.R0 = argSum;
            
            // bl FUN_02004998
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            // 0x02008465 is the resume address 0x02008464 with bit 0 set for Thumb state.
            ctx.R14 = 0x02008465;
            Recomp.PushActiveCall(0x02008464);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            // Follows the same unwind rule as the first call, using resume address 0x02008464.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008464))
            {
                return;
            }
            
            // From 0x02008464 (Yield)
            l_02008464:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02008460, 3, true);
            
            // movs r0, #1
            uint one = 1u;
            ctx.N = (int)one < 0;
            ctx.Z = one == 0u;
            ctx.R0 = one;
            // Halfword 1 reaches R5+52 only after both passes and both calls finish; the
            // zero-argument exit writes 0 there instead.
            Memory.Write16(ctx.R5 + 52u, (ushort)ctx.R0);
            
            // pop {r3-r7, lr}; bx lr
            uint exitSp = ctx.R13;
            uint exitBase = exitSp;
            ctx.R3 = Memory.Read32(exitBase);
            ctx.R4 = Memory.Read32(exitBase + 4u);
            ctx.R5 = Memory.Read32(exitBase + 8u);
            ctx.R6 = Memory.Read32(exitBase + 12u);
            ctx.R7 = Memory.Read32(exitBase + 16u);
            uint exitAddress = Memory.Read32(exitBase + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(exitBase, 6, false);
            ctx.R13 = exitSp + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(exitAddress, (exitAddress & 1u) != 0u);
            // Uses the same dispatch as the early exit, reporting 0x02008468 as the failing site
            // in JumpError.
            if ((exitAddress & ~1u) != lr)
            {
                uint exitTarget = exitAddress & ~1u;
                switch (exitTarget)
                {
                    case 0x020083E6:
                        goto l_020083E6;
                    case 0x02008410:
                        goto l_02008410;
                    case 0x0200841C:
                        goto l_0200841C;
                    case 0x02008422:
                        goto l_02008422;
                    case 0x0200844A:
                        goto l_0200844A;
                    case 0x02008456:
                        goto l_02008456;
                    case 0x0200845C:
                        goto l_0200845C;
                }
                if (exitTarget - 0x020083DAu < 0x9Eu)
                {
                    throw Recomp.JumpError("FUN_020083D8", 0x02008468, exitAddress);
                }
                uint exitLr = ctx.R14;
                Recomp.IndirectJump(ctx, exitAddress);
                Recomp.TailJump(ctx, exitLr, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((exitAddress & 1u) << 5), 255);
        }
    }
}
