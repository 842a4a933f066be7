/*
 * Three routines that run against a shared RecompContext register file and the ARM9 memory and
 * scheduler, charging fetch, access and jump cycles as they go and servicing scheduler events once
 * the cycle count reaches the next event. FUN_0205F6E0 saves R4 and R14, calls FUN_02025094, then
 * stores a constant word into the object its caller passed in R0 and returns that object.
 * FUN_0205F6F4 updates two halfwords of the object in R0 and jumps on to a fixed Thumb target
 * without touching the stack. FUN_0205F714 reads a two-bit mode from a halfword of the object in
 * R0 and, through a block loop, either calls FUN_0202C2FC and FUN_0202C328 or stores R1, before
 * popping its saved registers. Each return compares the popped address with the R14 seen at entry
 * and routes any other target through Recomp's jump helpers.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps the object pointer from R0 in R4 across the call to FUN_02025094, then writes a
        /// constant into the first word of that object and returns the pointer in R0. The call is
        /// bracketed by PushActiveCall and PopActiveCall so that an unwind can resume at 33945320.
        /// </summary>
        public static void FUN_0205F6E0(RecompContext ctx)
        {
            { uint _origLR = ctx.R14 & ~(uint)1; 
            Recomp.NoteEntry(33945312);
            // When a resume for 33945320 is pending and taken, the prologue and call are skipped
            // and execution continues with the code after the call, relying on the frame and R4
            // set up earlier.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33945320))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33945312, 4, true);
                Recomp.NoteBlock(ctx, 33945312);
                // Events are serviced only once the accumulated cycle count reaches NextEvent, so
                // block starts are where pending scheduler work gets to run.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33945312);
                }
                // The stack grows downward: R4 goes at the lower address and R14 above it, the
                // order in which the epilogue reads them back from R13 and R13+4.
                var ptr = ctx.R13;
                ctx.R13 -= 8;
                NTRModern.ARM9.Memory.Write32(ptr - 8, (uint)ctx.R4);
                NTRModern.ARM9.Memory.Write32(ptr - 4, (uint)ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr - 8, 2, true);
                // R4 is restored by the epilogue, so the incoming R0 survives FUN_02025094 and
                // serves as the store address afterwards. The flags mirror a flag-setting move: N
                // from bit 31, Z on zero, C and V cleared.
                ctx.R4 = ctx.R0;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0;
                ctx.C = false;
                ctx.V = false;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33706132, true);
                // The return address is the resume point 33945320 with bit 0 set, marking a Thumb
                // return; PushActiveCall records the even form.
                ctx.R14 = 33945321;
                Recomp.PushActiveCall(33945320);
                FUN_02025094(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind and this frame cannot resume at the return
                // point, the function exits at once, leaving the stack frame as it is.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33945320))
                {
                    return;
                }
            }

            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33945312, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33945328);
            ctx.R0 = 34602816;
            // The constant goes into the word at the address held in R4, the first word of the
            // object passed in at entry; R0 then returns the same pointer.
            NTRModern.ARM9.Memory.Write32(ctx.R4, (uint)ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            // The epilogue reads R4 and the return address from the frame and releases 8 bytes,
            // undoing the prologue's push.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ctx.R13);
            uint target2 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            ctx.R13 += 8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1) != 0);
            // A return to anywhere other than the caller's address is handled as an indirect jump,
            // except that a target inside this function's own body cannot be honoured and raises
            // JumpError.
            if ((target2 & ~(uint)1) != _origLR)
            {
                if ((target2 & ~(uint)1) >= 33945314 && (target2 & ~(uint)1) < 33945332)
                {
                    throw Recomp.JumpError("FUN_0205F6E0", 33945326, target2);
                }
                var _lr = ctx.R14;
                Recomp.IndirectJump(ctx, target2);
                Recomp.TailJump(ctx, _lr, _origLR);
            }
            // Thumb BX — mode switch
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (target2 & 1) << 5, 255);
            return;
            }
        }

        /// <summary>
        /// Clears bit 4 and then bits 0-3 of the halfword at R0+24, stores the low 16 bits of R1 at
        /// R0+26, and passes R1 = 1 and R2 = 0 on to a fixed target. No frame is built and no call
        /// is made, so there is no resume handling.
        /// </summary>
        public static void FUN_0205F6F4(RecompContext ctx)
        {
            { uint _origLR = ctx.R14 & ~(uint)1; 
            Recomp.NoteEntry(33945332);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33945312, 6, true) + CPUTiming.FetchCycles(33945344, 7, true);
            Recomp.NoteBlock(ctx, 33945332);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33945332);
            }
            // Each clear is a separate read-modify-write: a halfword of 0x003F becomes 0x002F
            // after clearing mask 16, then 0x0020 after clearing mask 15.
            ctx.R3 = Loads.Halfword(ctx.R0 + 24);
            ctx.R2 = 16;
            NTRModern.ARM9.Memory.Write16((ctx.R0 + 26), (ushort)ctx.R1);
            NTRModern.ARM9.Memory.Write16((ctx.R0 + 24), (ushort)(ctx.R3 &= ~ctx.R2));
            ctx.R3 = Loads.Halfword(ctx.R0 + 24);
            ctx.R2 = 15;
            ctx.R1 = 1;
            NTRModern.ARM9.Memory.Write16((ctx.R0 + 24), (ushort)(ctx.R3 &= ~ctx.R2));
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33945360);
            // The target 33703897 is odd, so the jump is charged and entered as a Thumb target.
            ctx.R3 = 33703897;
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0;
            uint target3 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target3, (target3 & 1) != 0);
            // Unless the target equals the caller's return address, the jump goes through
            // IndirectJump and TailJump; targets inside this function's span raise JumpError.
            if ((target3 & ~(uint)1) != _origLR)
            {
                if ((target3 & ~(uint)1) >= 33945334 && (target3 & ~(uint)1) < 33945364)
                {
                    throw Recomp.JumpError("FUN_0205F6F4", 33945356, target3);
                }
                var _lr = ctx.R14;
                Recomp.IndirectJump(ctx, target3);
                Recomp.TailJump(ctx, _lr, _origLR);
            }
            // Thumb BX — mode switch
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (ctx.R14 & 1) << 5, 255);
            return;
            }
        }

        /// <summary>
        /// Saves R4-R6 and R14, keeps the object in R5 and the incoming R2 in R6, and picks a path
        /// from the low two bits of the halfword at R5+4. The body is a loop over block keys so
        /// that an unwind can re-enter at any call return point or branch target.
        /// </summary>
        public static void FUN_0205F714(RecompContext ctx)
        {
            { uint _origLR = ctx.R14 & ~(uint)1; 
            Recomp.NoteEntry(33945364);

            // The loop starts at the entry key unless a pending resume matches one of the listed
            // keys, in which case it starts there and skips the prologue, relying on the frame
            // pushed earlier.
            uint block = 33945364;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33945390)) block = 33945390;
                else if (Recomp.TakePendingResume(33945402)) block = 33945402;
                else if (Recomp.TakePendingResume(33945408)) block = 33945408;
                else if (Recomp.TakePendingResume(33945432)) block = 33945432;
                else if (Recomp.TakePendingResume(33945438)) block = 33945438;
                else if (Recomp.TakePendingResume(33945442)) block = 33945442;
                else if (Recomp.TakePendingResume(33945452)) block = 33945452;
            }

            // Pops R4-R6 and the return address; yields the block to continue at, or 0 when done.
            uint PopAndReturn(uint site)
            {
                var sp = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp + 8);
                uint target = NTRModern.ARM9.Memory.Read32(sp + 12);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                ctx.R13 = sp + 16;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~(uint)1) != _origLR)
                {
                    // Return targets that are known block starts in this function are continued by
                    // the loop rather than raised as bad jumps; any other target from 33945366 up
                    // to 33945454 throws with the given site.
                    switch (target & ~(uint)1)
                    {
                        case 33945390:
                        case 33945408:
                        case 33945438:
                        case 33945442:
                            return target & ~(uint)1;
                    }
                    if ((target & ~(uint)1) >= 33945366 && (target & ~(uint)1) < 33945454)
                    {
                        throw Recomp.JumpError("FUN_0205F714", site, target);
                    }
                    var _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, _lr, _origLR);
                }
                // Thumb BX — mode switch
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (target & 1) << 5, 255);
                // Returning 0 ends the block loop.
                return 0;
            }

            // Each case sets block to the next key; the loop ends when PopAndReturn returns 0, or
            // early on an unwind that cannot resume.
            while (block != 0)
            {
                switch (block)
                {
                    case 33945364:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33945344, 6, true) + CPUTiming.FetchCycles(33945376, 2, true);
                        Recomp.NoteBlock(ctx, 33945364);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 33945364);
                        }
                        var ptr = ctx.R13;
                        ctx.R13 -= 16;
                        NTRModern.ARM9.Memory.Write32(ptr - 16, (uint)ctx.R4);
                        NTRModern.ARM9.Memory.Write32(ptr - 12, (uint)ctx.R5);
                        NTRModern.ARM9.Memory.Write32(ptr - 8, (uint)ctx.R6);
                        NTRModern.ARM9.Memory.Write32(ptr - 4, (uint)ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr - 16, 4, true);
                        // R5 holds the object pointer and R6 the incoming R2 for the whole
                        // routine, since PopAndReturn restores both registers.
                        ctx.R5 = ctx.R0;
                        ctx.R0 = Loads.Halfword(ctx.R5 + 4);
                        ctx.R6 = ctx.R2;
                        // Shifting left and then right by 30 keeps only the low two bits, giving 0
                        // to 3; a halfword of 6 (binary 110) becomes 2, which selects the 33945438
                        // path.
                        ctx.R0 = ctx.R0 << 30;
                        ctx.R0 = ctx.R0 >> 30;

                        // Flags follow a compare with 1: Z when equal, C when no borrow, V from
                        // the signed-overflow rule for subtraction.
                        uint diff = ctx.R0 - 1;
                        ctx.Z = diff == 0;
                        ctx.C = ctx.R0 >= 1;
                        ctx.V = (int)((ctx.R0 ^ 1) & (ctx.R0 ^ diff)) < 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33945390, true);
                            block = 33945390;
                            break;
                        }

                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33945376, 2, true);
                        diff = ctx.R0 - 2;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = ctx.R0 >= 2;
                        ctx.V = (int)((ctx.R0 ^ 2) & (ctx.R0 ^ diff)) < 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33945438, true);
                            block = 33945438;
                            break;
                        }

                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33945376, 2, true);
                        diff = ctx.R0 - 3;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = ctx.R0 >= 3;
                        ctx.V = (int)((ctx.R0 ^ 3) & (ctx.R0 ^ diff)) < 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33945442, true);
                            block = 33945442;
                            break;
                        }

                        // Because R0 is limited to 0-3, this fall-through after the tests for 1, 2
                        // and 3 is reached only for 0, which pops the frame and returns without
                        // further work.
                        NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33945376, 1, true);
                        block = PopAndReturn(33945388);
                        break;
                    }
                    case 33945390:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33945376, 6, true);
                        // Mode 1 passes the word at R5+16 to FUN_0202C2FC with R2 and R3 zero and
                        // R1 as received; R4 is cleared first so the bit computed next defaults to
                        // 0.
                        ctx.R0 = Loads.Word(ctx.R5 + 16);
                        ctx.R2 = 0;
                        ctx.R3 = 0;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R4 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735420, true);
                        ctx.R14 = 33945403;
                        Recomp.PushActiveCall(33945402);
                        FUN_0202C2FC(ctx);
                        Recomp.PopActiveCall();
                        // An unwind that cannot resume at this return point leaves the function
                        // with the frame still pushed.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33945402))
                        {
                            return;
                        }
                        block = 33945402;
                        break;
                    }
                    case 33945402:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33945376, 2, true);
                        // R4 becomes 1 only when the incoming R2, kept in R6, is nonzero; either
                        // way control moves on to 33945408 and only the charged cycles differ.
                        ctx.Z = ctx.R6 == 0;
                        ctx.V = false;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33945408, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33945376, 1, true);
                            ctx.R4 = 1;
                        }
                        block = 33945408;
                        break;
                    }
                    case 33945408:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33945408, 12, true);
                        // Bit 2 of the halfword at R5+4 is replaced with bit 0 of R4: the shifts
                        // by 16, 31 and 29 isolate that bit and move it to position 2, so R4 = 1
                        // gives R1 = 4 and R4 = 0 gives R1 = 0.
                        ctx.R0 = Loads.Halfword(ctx.R5 + 4);
                        ctx.R1 = 4;
                        ctx.R0 &= ~ctx.R1;
                        ctx.R1 = ctx.R4 << 16;
                        ctx.R1 = ctx.R1 >> 16;
                        ctx.R1 = ctx.R1 << 31;
                        ctx.C = (ctx.R1 & 0x10000000) != 0;
                        ctx.R1 = ctx.R1 >> 29;
                        ctx.R0 |= ctx.R1;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0;
                        NTRModern.ARM9.Memory.Write16((ctx.R5 + 4), (ushort)ctx.R0);
                        // The word at R5+16 is passed again, this time to FUN_0202C328, whose
                        // result in R0 is used by the next block.
                        ctx.R0 = Loads.Word(ctx.R5 + 16);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735464, true);
                        ctx.R14 = 33945433;
                        Recomp.PushActiveCall(33945432);
                        FUN_0202C328(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33945432))
                        {
                            return;
                        }
                        block = 33945432;
                        break;
                    }
                    case 33945432:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33945408, 3, true);
                        // Carry takes bit 20, the last bit shifted out by a left shift of 12, and
                        // the result scaled by 4096 is stored at R5+8; a result of 3 stores 12288.
                        ctx.C = (ctx.R0 & 0x100000) != 0;
                        ctx.R0 <<= 12;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0;
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 8, ctx.R0);
                        block = PopAndReturn(33945436);
                        break;
                    }
                    case 33945438:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33945408, 1, true) + CPUTiming.FetchCycles(33945440, 1, true);
                        // Mode 2 stores the incoming R1 at R5+32 and returns without any call.
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 32, ctx.R1);
                        block = PopAndReturn(33945440);
                        break;
                    }
                    case 33945442:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33945440, 5, true);
                        // Mode 3 makes the same call to FUN_0202C2FC as mode 1, with R0 from R5+16
                        // and R2, R3 zero, but skips the bit update at R5+4 and the FUN_0202C328
                        // call.
                        ctx.R0 = Loads.Word(ctx.R5 + 16);
                        ctx.R2 = 0;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R3 = 0;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735420, true);
                        ctx.R14 = 33945453;
                        Recomp.PushActiveCall(33945452);
                        FUN_0202C2FC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33945452))
                        {
                            return;
                        }
                        block = 33945452;
                        break;
                    }
                    case 33945452:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33945440, 1, true);
                        // After mode 3's call returns, the frame is popped and the routine
                        // returns.
                        block = PopAndReturn(33945452);
                        break;
                    }
                }
            }
            return;
            }
        }
    }
}
