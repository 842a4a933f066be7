/*
 * Runs one Thumb routine of the ARM9 guest on a RecompContext as a loop over basic blocks. The
 * local `block` holds the guest address of the next block, and each case emulates that block's
 * instructions on registers, flags and guest memory. The entry block saves R3–R7 and the return
 * address, reserves 16 bytes of locals at SP, and keeps the incoming R0 in R5, which every call
 * then gets as its first argument. If the second call returns a negative value the routine returns
 * 0. Otherwise it fills R4 and R7 from locals or fixed constants, makes a fixed series of calls,
 * loops on FUN_020A5A88 with a counter in R4 until that call returns 0, and returns 1. Every block
 * adds its cycle costs to Scheduler.Cycles, and each call site records a resume point so an unwind
 * can re-enter after that call.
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
        /// <summary>
        /// Takes its argument in ctx.R0 and the return address in ctx.R14, uses the guest stack
        /// through ctx.R13, and leaves its result in ctx.R0: 1 after the loop finishes, 0 when the
        /// second call reports a negative value. R13 is restored to its entry value before any
        /// return.
        /// </summary>
        public static void FUN_020A63FC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020a63fcU);
            // Bit 0 of the link register marks a Thumb return and is cleared here. This lets the
            // epilogue compare it with the popped return address after masking that address the
            // same way.
            uint callerResume = ctx.R14 & ~1U;
            // Starts at the entry block unless a pending resume names one of this method's
            // re-entry points.
            uint block = 0x020a63fcU;
            if (Recomp.HasPendingResume)
            {
                // Each candidate is either the block that follows a call or a branch target inside
                // the routine. The first address TakePendingResume accepts becomes the starting
                // block. Starting past the entry block skips the prologue, so the saved registers,
                // the 16-byte local area and R4–R7 must already be in ctx and guest memory as they
                // were when execution left that block.
                if (Recomp.TakePendingResume(0x020a640cU))
                    block = 0x020a640cU;
                else if (Recomp.TakePendingResume(0x020a6416U))
                    block = 0x020a6416U;
                else if (Recomp.TakePendingResume(0x020a6426U))
                    block = 0x020a6426U;
                else if (Recomp.TakePendingResume(0x020a642eU))
                    block = 0x020a642eU;
                else if (Recomp.TakePendingResume(0x020a6434U))
                    block = 0x020a6434U;
                else if (Recomp.TakePendingResume(0x020a6440U))
                    block = 0x020a6440U;
                else if (Recomp.TakePendingResume(0x020a644cU))
                    block = 0x020a644cU;
                else if (Recomp.TakePendingResume(0x020a645eU))
                    block = 0x020a645eU;
                else if (Recomp.TakePendingResume(0x020a6468U))
                    block = 0x020a6468U;
                else if (Recomp.TakePendingResume(0x020a6472U))
                    block = 0x020a6472U;
                else if (Recomp.TakePendingResume(0x020a647cU))
                    block = 0x020a647cU;
                else if (Recomp.TakePendingResume(0x020a6486U))
                    block = 0x020a6486U;
                else if (Recomp.TakePendingResume(0x020a648eU))
                    block = 0x020a648eU;
                else if (Recomp.TakePendingResume(0x020a6498U))
                    block = 0x020a6498U;
                else if (Recomp.TakePendingResume(0x020a64a2U))
                    block = 0x020a64a2U;
                else if (Recomp.TakePendingResume(0x020a64a8U))
                    block = 0x020a64a8U;
                else if (Recomp.TakePendingResume(0x020a64b2U))
                    block = 0x020a64b2U;
                else if (Recomp.TakePendingResume(0x020a64bcU))
                    block = 0x020a64bcU;
                else if (Recomp.TakePendingResume(0x020a64c4U))
                    block = 0x020a64c4U;
                else if (Recomp.TakePendingResume(0x020a64ceU))
                    block = 0x020a64ceU;
                else if (Recomp.TakePendingResume(0x020a64d6U))
                    block = 0x020a64d6U;
                else if (Recomp.TakePendingResume(0x020a64d8U))
                    block = 0x020a64d8U;
                else if (Recomp.TakePendingResume(0x020a64e2U))
                    block = 0x020a64e2U;
                else if (Recomp.TakePendingResume(0x020a64f2U))
                    block = 0x020a64f2U;
                else if (Recomp.TakePendingResume(0x020a64f6U))
                    block = 0x020a64f6U;
                else if (Recomp.TakePendingResume(0x020a64f8U))
                    block = 0x020a64f8U;
            }

            // Every case sets `block` and breaks out of the switch only, so the loop dispatches
            // the next block. The method leaves only through a `return` or a thrown jump error.
            while (true)
            {
                switch (block)
                {
                    // Entry block: prologue, then the first call with R1 = 0xFFFFFFFF and R2
                    // pointing at the new local area.
                    case 0x020a63fcU:
                    {
                        // The fetch cost is split between the aligned regions 0x020a63e0 and
                        // 0x020a6400 because this block starts at 0x020a63fc, just before that
                        // boundary.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a63e0U, 2, true) + CPUTiming.FetchCycles(0x020a6400U, 6, true);
                        Recomp.NoteBlock(ctx, 0x020a63fcU);
                        // Scheduled events get a chance to run on entry, before any guest state is
                        // changed.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x020a63fcU);
                        {
                            // Emulates pushing R3–R7 and LR: six words stored downward from SP,
                            // with the lowest register at the lowest address.
                            uint __oldSP = ctx.R13;
                            const uint __totalBytes = 24U;
                            uint __baseAddr = __oldSP - __totalBytes;
                            // These offsets must match the pops in the epilogue block, which reads
                            // R3 at +0 through the return address at +20.
                            Memory.Write32(__baseAddr + 0U, ctx.R3);
                            Memory.Write32(__baseAddr + 4U, ctx.R4);
                            Memory.Write32(__baseAddr + 8U, ctx.R5);
                            Memory.Write32(__baseAddr + 12U, ctx.R6);
                            Memory.Write32(__baseAddr + 16U, ctx.R7);
                            Memory.Write32(__baseAddr + 20U, ctx.R14);
                            // Six sequential stores cost less than six separate ones, so the
                            // saving that CPUTiming reports is taken back off the count.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(__baseAddr, 6, true);
                            ctx.R13 = __oldSP - __totalBytes;
                            // Reserves a 16-byte local area. Its words at SP+0, +4, +8 and +12 are
                            // read later, and the saved registers sit above it at SP+16 to SP+39.
                            ctx.R13 -= 16U;
                        }
                        ctx.R1 = 0U;
                        // 0 inverted gives R1 = 0xFFFFFFFF, which the call receives as its second
                        // argument.
                        ctx.R1 = ~ctx.R1;
                        // The call gets a pointer to local word 0, which is read back right after
                        // it returns.
                        ctx.R2 = ctx.R13;
                        {
                            // A flag-setting move: R5 = R0 + 0. With `__b` = 0 the result equals
                            // `__a`, so C and V always come out clear, and N and Z follow the
                            // value. R5 keeps the argument for the rest of the routine.
                            uint __a = ctx.R0;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R5 = __r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5080U, true);
                        // The return address has bit 0 set (0x020a640d) to mark Thumb state. The
                        // block key used for resuming is the even address 0x020a640c.
                        ctx.R14 = 0x020a640dU;
                        // The active-call record brackets the callee. If the callee leaves while
                        // unwinding, TryResumeAt decides whether this method continues at its
                        // return block; if not, the method returns at once so the unwind carries
                        // on to its caller.
                        Recomp.PushActiveCall(0x020a640cU);
                        Funcs.FUN_020A5080(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a640cU)) return;
                        block = 0x020a640cU;
                        break;
                    }
                    case 0x020a640cU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6400U, 5, true);
                        // Local word 0, at SP, is read after the first call and passed on in R1.
                        ctx.R1 = Loads.Word(ctx.R13);
                        {
                            uint __a = ctx.R5;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }
                        // R2 points at local word 1. Words 1 and 2 (SP+4 and SP+8) are read as
                        // soon as the next block starts.
                        ctx.R2 = ctx.R13 + 4U;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020b301cU, true);
                        ctx.R14 = 0x020a6417U;
                        Recomp.PushActiveCall(0x020a6416U);
                        Funcs.FUN_020B301C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6416U)) return;
                        block = 0x020a6416U;
                        break;
                    }
                    case 0x020a6416U:
                    {
                        // Compares the value returned in R0 with 0.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6400U, 2, true);
                        {
                            // Subtracting 0 always sets C and always clears V, so the N != V test
                            // below reduces to "R0 is negative". For example, R0 = 0xFFFFFFFF
                            // gives N = true, V = false and takes the branch; R0 = 0 or 5 falls
                            // through. Z is not computed here because no later step of this block
                            // reads it.
                            uint __a = ctx.R0;
                            uint __b = 0U;
                            uint __r = __a - __b;
                            ctx.N = (int)__r < 0;
                            ctx.C = __a >= __b;
                            ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                        }
                        // A negative result skips everything else and goes straight to the block
                        // that returns 0.
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a64f6U, true);
                            block = 0x020a64f6U;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6400U, 3, true) + CPUTiming.FetchCycles(0x020a6420U, 2, true);
                        // Charges the cost of reading the literal word at 0x020a64fc, whose value
                        // is the constant placed in R4 on the next line.
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a64fcU);
                        ctx.R4 = 0x0210930fU;
                        // Local word 1 is loaded. R7 starts as the same constant as R4 and may be
                        // replaced in the next block.
                        ctx.R0 = Loads.Word(ctx.R13 + 4U);
                        ctx.R7 = ctx.R4;
                        {
                            uint __v = ctx.R0;
                            ctx.Z = __v == 0U;
                        }
                        // A zero in local word 1 keeps the constant in R4. Any other value
                        // replaces it, and the skipped instruction costs one fetch instead of a
                        // jump.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a6426U, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6420U, 1, true);
                            ctx.R4 = ctx.R0;
                        }
                        block = 0x020a6426U;
                        break;
                    }
                    case 0x020a6426U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6420U, 3, true);
                        // Local word 2 plays the same role for R7: if it is nonzero it replaces
                        // the constant R7 was given in the previous block.
                        ctx.R0 = Loads.Word(ctx.R13 + 8U);
                        {
                            uint __v = ctx.R0;
                            ctx.Z = __v == 0U;
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a642eU, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6420U, 1, true);
                            ctx.R7 = ctx.R0;
                        }
                        block = 0x020a642eU;
                        break;
                    }
                    case 0x020a642eU:
                    {
                        // Calls FUN_020A451C with only R0 = R5 set by this block.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6420U, 3, true);
                        {
                            uint __a = ctx.R5;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a451cU, true);
                        ctx.R14 = 0x020a6435U;
                        Recomp.PushActiveCall(0x020a6434U);
                        Funcs.FUN_020A451C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6434U)) return;
                        block = 0x020a6434U;
                        break;
                    }
                    case 0x020a6434U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6420U, 6, true);
                        // Together with the inversion below, this leaves R2 = 0xFFFFFFFF for the
                        // call.
                        ctx.R2 = 0U;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a6500U);
                        // Charges for the literal read at 0x020a6500 and loads its constant as the
                        // second argument.
                        ctx.R1 = 0x02109317U;
                        {
                            uint __a = ctx.R5;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }
                        {
                            // A flag-setting NOT: ~0 = 0xFFFFFFFF, so N is set and Z is clear.
                            uint __v = ~ctx.R2;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R2 = __v;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458U, true);
                        ctx.R14 = 0x020a6441U;
                        Recomp.PushActiveCall(0x020a6440U);
                        Funcs.FUN_020A4458(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6440U)) return;
                        block = 0x020a6440U;
                        break;
                    }
                    // Calls FUN_020A4458 again, this time with R4 (local word 1 or its default) as
                    // the second argument and R2 = 0xFFFFFFFF.
                    case 0x020a6440U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6440U, 6, true);
                        ctx.R2 = 0U;
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R4;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R1 = __r;
                        }
                        {
                            uint __v = ~ctx.R2;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R2 = __v;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458U, true);
                        ctx.R14 = 0x020a644dU;
                        Recomp.PushActiveCall(0x020a644cU);
                        Funcs.FUN_020A4458(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a644cU)) return;
                        block = 0x020a644cU;
                        break;
                    }
                    case 0x020a644cU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6440U, 9, true);
                        // R1 = 0xFFFFFFFF, then R6 = 0xFFFFFFFF - 2 = 0xFFFFFFFD. R6 keeps that
                        // value as the second argument of the FUN_020A53D4 calls until the block
                        // at 0x020a64a8 overwrites it.
                        ctx.R1 = 0U;
                        ctx.R1 = ~ctx.R1;
                        ctx.R6 = ctx.R1 - 2U;
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R6;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R1 = __r;
                        }
                        // R2 = 0 is the third argument. The flag-setting move then zeroes R4,
                        // which the following blocks use both as a base for -1 values and, later,
                        // as the loop counter.
                        ctx.R2 = 0U;
                        {
                            uint __v = 0U;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R4 = __v;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a53d4U, true);
                        ctx.R14 = 0x020a645fU;
                        Recomp.PushActiveCall(0x020a645eU);
                        Funcs.FUN_020A53D4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a645eU)) return;
                        block = 0x020a645eU;
                        break;
                    }
                    case 0x020a645eU:
                    {
                        // Charges for the literal at 0x020a6504 and passes its constant as R1.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6440U, 1, true) + CPUTiming.FetchCycles(0x020a6460U, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a6504U);
                        ctx.R1 = 0x0210931cU;
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R4;
                            uint __b = 1U;
                            // If R4 still holds the 0 set before the previous call, this gives R2
                            // = 0 - 1 = 0xFFFFFFFF with N set and C clear.
                            uint __r = __a - __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __a >= __b;
                            ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                            ctx.R2 = __r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458U, true);
                        ctx.R14 = 0x020a6469U;
                        Recomp.PushActiveCall(0x020a6468U);
                        Funcs.FUN_020A4458(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6468U)) return;
                        block = 0x020a6468U;
                        break;
                    }
                    case 0x020a6468U:
                    {
                        // Same call shape as before, but R1 is R7 (local word 2 or its default).
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6460U, 5, true);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R7;
                        {
                            uint __a = ctx.R4;
                            uint __b = 1U;
                            uint __r = __a - __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __a >= __b;
                            ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                            ctx.R2 = __r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458U, true);
                        ctx.R14 = 0x020a6473U;
                        Recomp.PushActiveCall(0x020a6472U);
                        Funcs.FUN_020A4458(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6472U)) return;
                        block = 0x020a6472U;
                        break;
                    }
                    // Calls FUN_020A53D4 again with R1 = R6 (0xFFFFFFFD) and R2 = 0.
                    case 0x020a6472U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6460U, 5, true);
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R6;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R1 = __r;
                        }
                        {
                            uint __v = 0U;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R2 = __v;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a53d4U, true);
                        ctx.R14 = 0x020a647dU;
                        Recomp.PushActiveCall(0x020a647cU);
                        Funcs.FUN_020A53D4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a647cU)) return;
                        block = 0x020a647cU;
                        break;
                    }
                    case 0x020a647cU:
                    {
                        // Charges for the literal at 0x020a6508 and passes its constant as R1,
                        // with R2 = R4 - 1.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6460U, 2, true) + CPUTiming.FetchCycles(0x020a6480U, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a6508U);
                        ctx.R1 = 0x02109320U;
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R4;
                            uint __b = 1U;
                            uint __r = __a - __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __a >= __b;
                            ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                            ctx.R2 = __r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458U, true);
                        ctx.R14 = 0x020a6487U;
                        Recomp.PushActiveCall(0x020a6486U);
                        Funcs.FUN_020A4458(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6486U)) return;
                        block = 0x020a6486U;
                        break;
                    }
                    case 0x020a6486U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6480U, 4, true);
                        // Local word 3, at SP+12, is passed to FUN_020A4490. This is its only use.
                        ctx.R1 = Loads.Word(ctx.R13 + 12U);
                        {
                            uint __a = ctx.R5;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4490U, true);
                        ctx.R14 = 0x020a648fU;
                        Recomp.PushActiveCall(0x020a648eU);
                        Funcs.FUN_020A4490(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a648eU)) return;
                        block = 0x020a648eU;
                        break;
                    }
                    // Repeats the FUN_020A53D4 call with R1 = R6 and R2 = 0.
                    case 0x020a648eU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6480U, 5, true);
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R6;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R1 = __r;
                        }
                        {
                            uint __v = 0U;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R2 = __v;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a53d4U, true);
                        ctx.R14 = 0x020a6499U;
                        Recomp.PushActiveCall(0x020a6498U);
                        Funcs.FUN_020A53D4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a6498U)) return;
                        block = 0x020a6498U;
                        break;
                    }
                    case 0x020a6498U:
                    {
                        // Charges for the literal at 0x020a650c and passes its constant as R1,
                        // with R2 = R4 - 1.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a6480U, 4, true) + CPUTiming.FetchCycles(0x020a64a0U, 1, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a650cU);
                        ctx.R1 = 0x02109325U;
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R4;
                            uint __b = 1U;
                            uint __r = __a - __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __a >= __b;
                            ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0;
                            ctx.R2 = __r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458U, true);
                        ctx.R14 = 0x020a64a3U;
                        Recomp.PushActiveCall(0x020a64a2U);
                        Funcs.FUN_020A4458(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a64a2U)) return;
                        block = 0x020a64a2U;
                        break;
                    }
                    case 0x020a64a2U:
                    {
                        // Calls FUN_020A451C again with R0 = R5.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64a0U, 3, true);
                        {
                            uint __a = ctx.R5;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a451cU, true);
                        ctx.R14 = 0x020a64a9U;
                        Recomp.PushActiveCall(0x020a64a8U);
                        Funcs.FUN_020A451C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a64a8U)) return;
                        block = 0x020a64a8U;
                        break;
                    }
                    case 0x020a64a8U:
                    {
                        // Derives the loop's fixed arguments from R4. With R4 = 0: R0 =
                        // 0xFFFFFFFF, R6 = 0xFFFFFFFE, and R7 = 0xFFFFFFFF - 3 = 0xFFFFFFFC. R0 is
                        // recomputed before the subtraction for R7 because R6 has already consumed
                        // it.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64a0U, 5, true);
                        ctx.R0 = ctx.R4 - 1U;
                        ctx.R6 = ctx.R0 - 1U;
                        ctx.R0 = ctx.R4 - 1U;
                        ctx.R7 = ctx.R0 - 3U;
                        // Enters the loop at its test rather than its body, so the body runs only
                        // if the first FUN_020A5A88 call returns nonzero.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a64d8U, true);
                        block = 0x020a64d8U;
                        break;
                    }
                    // Loop body. It starts with a nonzero R1 from the loop test, makes four calls,
                    // and then increments R4.
                    case 0x020a64b2U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64a0U, 5, true);
                        // This block is the target of the loop's backward branch. Checking for
                        // events here lets scheduled events run between iterations of a long loop.
                        Recomp.NoteBlock(ctx, 0x020a64b2U);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x020a64b2U);
                        // R1 still holds the nonzero value the loop test got from FUN_020A5A88. It
                        // is passed here with R2 = 0xFFFFFFFF after the inversion below.
                        ctx.R2 = 0U;
                        {
                            uint __a = ctx.R5;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }
                        {
                            uint __v = ~ctx.R2;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R2 = __v;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4458U, true);
                        ctx.R14 = 0x020a64bdU;
                        Recomp.PushActiveCall(0x020a64bcU);
                        Funcs.FUN_020A4458(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a64bcU)) return;
                        block = 0x020a64bcU;
                        break;
                    }
                    case 0x020a64bcU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64a0U, 2, true) + CPUTiming.FetchCycles(0x020a64c0U, 2, true);
                        ctx.R0 = ctx.R5;
                        {
                            // R1 = R6 (0xFFFFFFFE once the loop has started).
                            uint __a = ctx.R6;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R1 = __r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5000U, true);
                        ctx.R14 = 0x020a64c5U;
                        Recomp.PushActiveCall(0x020a64c4U);
                        Funcs.FUN_020A5000(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a64c4U)) return;
                        block = 0x020a64c4U;
                        break;
                    }
                    case 0x020a64c4U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64c0U, 5, true);
                        ctx.R0 = ctx.R5;
                        {
                            // R1 = R7 (0xFFFFFFFC) and R2 = 0 for FUN_020A53D4.
                            uint __a = ctx.R7;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R1 = __r;
                        }
                        {
                            uint __v = 0U;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R2 = __v;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a53d4U, true);
                        ctx.R14 = 0x020a64cfU;
                        Recomp.PushActiveCall(0x020a64ceU);
                        Funcs.FUN_020A53D4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a64ceU)) return;
                        block = 0x020a64ceU;
                        break;
                    }
                    case 0x020a64ceU:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64c0U, 4, true);
                        {
                            uint __a = ctx.R5;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }
                        {
                            // A flag-setting move of 1 into R1, the second argument for
                            // FUN_020A5368.
                            uint __v = 1U;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R1 = __v;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5368U, true);
                        ctx.R14 = 0x020a64d7U;
                        Recomp.PushActiveCall(0x020a64d6U);
                        Funcs.FUN_020A5368(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a64d6U)) return;
                        block = 0x020a64d6U;
                        break;
                    }
                    case 0x020a64d6U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64c0U, 1, true);
                        // Advances the loop counter, so the next test call gets the next index: 0
                        // on the first test, 1 after one pass through the body, and so on.
                        ctx.R4 = ctx.R4 + 1U;
                        block = 0x020a64d8U;
                        break;
                    }
                    case 0x020a64d8U:
                    {
                        // Loop test: calls FUN_020A5A88 with R5, local word 0 (re-read from SP on
                        // every pass) and the counter R4.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64c0U, 4, true) + CPUTiming.FetchCycles(0x020a64e0U, 1, true);
                        ctx.R1 = Loads.Word(ctx.R13);
                        ctx.R0 = ctx.R5;
                        {
                            uint __a = ctx.R4;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.N = (int)__r < 0;
                            ctx.Z = __r == 0U;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R2 = __r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5a88U, true);
                        ctx.R14 = 0x020a64e3U;
                        Recomp.PushActiveCall(0x020a64e2U);
                        Funcs.FUN_020A5A88(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a64e2U)) return;
                        block = 0x020a64e2U;
                        break;
                    }
                    case 0x020a64e2U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64e0U, 2, true);
                        {
                            // The result is copied into R1 with Z set from it. A nonzero result
                            // stays in R1 as an argument for the body's first call.
                            uint __v = ctx.R0;
                            ctx.Z = __v == 0U;
                            ctx.R1 = __v;
                        }
                        // A nonzero result runs another pass of the body. Zero ends the loop.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a64b2U, true);
                            block = 0x020a64b2U;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64e0U, 6, true);
                        // After the loop: R1 = ~2 = 0xFFFFFFFD, the same value R6 held earlier,
                        // with R2 = 0 for a final FUN_020A53D4 call.
                        ctx.R1 = 2U;
                        {
                            uint __a = ctx.R5;
                            uint __b = 0U;
                            uint __r = __a + __b;
                            ctx.C = __r < __a;
                            ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                            ctx.R0 = __r;
                        }
                        ctx.R1 = ~ctx.R1;
                        {
                            uint __v = 0U;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R2 = __v;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a53d4U, true);
                        ctx.R14 = 0x020a64f3U;
                        Recomp.PushActiveCall(0x020a64f2U);
                        Funcs.FUN_020A53D4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a64f2U)) return;
                        block = 0x020a64f2U;
                        break;
                    }
                    case 0x020a64f2U:
                    {
                        // A flag-setting move of 1 into R0. This is the result after the loop
                        // completes.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64e0U, 2, true);
                        {
                            uint __v = 1U;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R0 = __v;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020a64f8U, true);
                        block = 0x020a64f8U;
                        break;
                    }
                    // Failure path, taken when the second call returned a negative value. It sets
                    // R0 = 0 and runs into the epilogue.
                    case 0x020a64f6U:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020a64e0U, 1, true);
                        {
                            uint __v = 0U;
                            ctx.N = (int)__v < 0;
                            ctx.Z = __v == 0U;
                            ctx.R0 = __v;
                        }
                        block = 0x020a64f8U;
                        break;
                    }
                    case 0x020a64f8U:
                    {
                        // The one extra cycle is added on top of the fetch cost for the two
                        // instructions charged to this block.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020a64e0U, 2, true);
                        // Frees the 16-byte local area, so SP points at the saved R3 again.
                        ctx.R13 = ctx.R13 + 16U;
                        uint __anchor = ctx.R13;
                        uint __base = __anchor;
                        // Emulates the matching pop: R3–R7 come back from the same offsets they
                        // were stored at. The last word is the return address, and it is kept
                        // aside instead of being written to a register.
                        ctx.R3 = Memory.Read32(__base + 0U);
                        ctx.R4 = Memory.Read32(__base + 4U);
                        ctx.R5 = Memory.Read32(__base + 8U);
                        ctx.R6 = Memory.Read32(__base + 12U);
                        ctx.R7 = Memory.Read32(__base + 16U);
                        uint __result = Memory.Read32(__base + 20U);
                        // As with the stores, six sequential loads get the saving back off the
                        // count. The false argument marks these as reads.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 6, false);
                        // SP ends 24 bytes above the anchor, exactly its value on entry.
                        ctx.R13 = __anchor + 24U;
                        // The jump cost depends on whether bit 0 of the popped address selects
                        // Thumb state.
                        Scheduler.Cycles += CPUTiming.JumpCycles(__result, (__result & 1U) != 0U);
                        uint __targetMasked = __result & ~1U;
                        // The usual case: the popped address is the caller's return point, so the
                        // method simply returns to its caller.
                        if (__targetMasked == callerResume)
                        {
                            // Bit 5 of CPSR is the Thumb state bit. It is rebuilt from bit 0 of the
                            // return address before returning, and the other bits are kept.
                            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((__result & 1U) << 5), 0xFF);
                            return;
                        }
                        // A popped address that is one of this routine's branch targets continues
                        // inside the dispatch loop. Splitting at 0x020a64b2 keeps each comparison
                        // list short.
                        if (__targetMasked <= 0x020a64b2U)
                        {
                            if (__targetMasked == 0x020a6426U || __targetMasked == 0x020a642eU || __targetMasked == 0x020a64b2U)
                            {
                                block = __targetMasked;
                                break;
                            }
                        }
                        else if (__targetMasked == 0x020a64d8U || __targetMasked == 0x020a64f6U || __targetMasked == 0x020a64f8U)
                        {
                            block = __targetMasked;
                            break;
                        }
                        // Unsigned wrap turns this into a range test for 0x020a63fe through
                        // 0x020a650f. For example, 0x020a6400 - 0x020a63fe = 2 is below 0x112 and
                        // throws, while 0x020a63f0 wraps to a value near 2^32 and passes.
                        // Addresses inside the routine that are not block starts listed above end
                        // up here.
                        if (__targetMasked - 0x020a63feU < 0x112U)
                            throw Recomp.JumpError("FUN_020A63FC", 0x020a64faU, __result);
                        // Any other address lies outside this routine. R14 is read before the
                        // indirect jump and handed to TailJump together with callerResume.
                        uint __returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, __result);
                        Recomp.TailJump(ctx, __returnAddress, callerResume);
                        // After the tail jump, the Thumb bit in CPSR is rebuilt from the popped
                        // address in the same way as the direct return above.
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((__result & 1U) << 5), 0xFF);
                        return;
                    }
                }
            }
        }
    }
}
