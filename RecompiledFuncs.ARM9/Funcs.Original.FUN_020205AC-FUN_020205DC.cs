/*
 * Recompiled Thumb routines that read and write one global word at 0x0211FA4C and chain calls into
 * other recompiled functions. Each routine turns guest instructions into operations on the shared
 * RecompContext registers and flags, and charges emulated cycles to Scheduler as it goes. On entry
 * every routine records itself, adds fetch cycles, and lets HandleEvents run once the cycle count
 * reaches the next scheduled event. The two larger routines push a register and the return address
 * onto the emulated stack, make calls wrapped in PushActiveCall/PopActiveCall, and return zero as
 * soon as a helper returns zero. At each exit the return address is compared with the entry link
 * register: a different address is dispatched elsewhere, and the Thumb bit is then set from the
 * address's low bit.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Swaps the word at 0x0211FA4C with R0. The old value comes back in R0 and the value
        /// passed in R0 is stored; for example, a stored 5 with R0 = 9 leaves the word at 9 and
        /// returns 5.
        /// </summary>
        public static void FUN_020205AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020205ACu);
            // Entry return address with the Thumb bit cleared; at exit it decides whether the
            // return is a plain one.
            uint savedLr = ctx.R14 & 0xFFFFFFFEu;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020205A0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020205ACu);
            // Events are handled before the block changes any guest state, so a handler sees the
            // registers as they were on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020205ACu);
            // Charges a word read from 0x020205B8 inside this routine's code; the constant
            // assigned to R1 next makes no memory access of its own.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020205B8u);
            ctx.R1 = 0x0211FA4Cu;
            // The old value is read before the write, so R2 holds what was stored there rather
            // than R0.
            ctx.R2 = Loads.Word(ctx.R1);
            M.Write32(ctx.R1, ctx.R0);
            {
                // Moves R2 into R0 and updates flags. Adding zero keeps the value and sets N and Z
                // from it; C and V always end up clear because result equals a.
                uint a = ctx.R2;
                uint b = 0x00000000u;
                uint result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R0 = result;
            }

            // R14 is read again at exit instead of reusing savedLr, so a changed link register is
            // followed.
            uint returnAddr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0u);
            // Equal addresses mean a normal return to the caller; only a different target goes
            // through dispatch.
            if ((returnAddr & 0xFFFFFFFEu) != savedLr)
            {
                // A target from 0x020205AE up to 0x020205BC lies inside this routine past its
                // entry halfword. It is reported through JumpError instead of being dispatched.
                if ((returnAddr & 0xFFFFFFFEu) >= 0x020205AEu && (returnAddr & 0xFFFFFFFEu) < 0x020205BCu) throw Recomp.JumpError("FUN_020205AC", 0x020205B4u, returnAddr);
                // The link register is kept before IndirectJump so TailJump can compare it with
                // savedLr after the jumped-to code runs.
                uint __retLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddr);
                Recomp.TailJump(ctx, __retLr, savedLr);
            }

            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, as a BX
            // return does. For example, R14 = 0x02001235 sets the bit and 0x02001234 clears it.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);

        }

        /// <summary>
        /// Returns in R0 the word at 0x0211FA4C without changing the word or the flags; it reads
        /// the same global that FUN_020205AC swaps.
        /// </summary>
        public static void FUN_020205BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020205BCu);
            uint savedLr = ctx.R14 & 0xFFFFFFFEu;

            // Fetch cost is charged in two parts, against 0x020205A0 and 0x020205C0, because the
            // routine's code crosses 0x020205C0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020205A0u, 2, true) + CPUTiming.FetchCycles(0x020205C0u, 1, true);
            Recomp.NoteBlock(ctx, 0x020205BCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020205BCu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020205C4u);
            ctx.R0 = 0x0211FA4Cu;
            // R0 first holds the address and is then overwritten by the loaded value, so no other
            // register is touched.
            ctx.R0 = Loads.Word(ctx.R0);

            uint returnAddr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0u);
            if ((returnAddr & 0xFFFFFFFEu) != savedLr)
            {
                // Same inside-the-body check as in FUN_020205AC, here for 0x020205BE up to
                // 0x020205C8.
                if ((returnAddr & 0xFFFFFFFEu) >= 0x020205BEu && (returnAddr & 0xFFFFFFFEu) < 0x020205C8u) throw Recomp.JumpError("FUN_020205BC", 0x020205C0u, returnAddr);
                uint __retLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddr);
                Recomp.TailJump(ctx, __retLr, savedLr);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);

        }

        /// <summary>
        /// Calls FUN_0202060C and returns zero if it returned zero; otherwise returns its result
        /// plus 4, so 0x02140010 becomes 0x02140014. R3 and the return address stay on the emulated
        /// stack while the call runs.
        /// </summary>
        public static void FUN_020205C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020205C8u);
            uint savedLr = ctx.R14 & 0xFFFFFFFEu;
            // If an unwind left a resume point pending inside this routine, execution jumps
            // straight to the code after the interrupted call, so the prologue does not run a
            // second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020205CEu)) goto _res_0x020205CE;
                if (Recomp.TakePendingResume(0x020205D6u)) goto _res_0x020205D6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020205C0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020205C8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020205C8u);
            {
                // Stores R3 at SP-8 and the return address at SP-4, the layout that both epilogues
                // read back.
                uint addr = ctx.R13 - 8u;
                M.Write32(addr, ctx.R3);
                M.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            }
            // SP moves only after both stores, matching a push that writes below the old SP.
            ctx.R13 = ctx.R13 - 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202060Cu, true);
            // The link register gets the resume address with bit 0 set, so the callee returns in
            // Thumb state.
            ctx.R14 = 0x020205CFu;

            // The even address is recorded as the active call site; it names the resume label used
            // if an unwind passes through this call.
            Recomp.PushActiveCall(0x020205CEu);
            Funcs.FUN_0202060C(ctx);
            Recomp.PopActiveCall();
            // During an unwind the routine returns at once, unless TryResumeAt claims this site;
            // in that case execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020205CEu)) return;
            _res_0x020205CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020205C0u, 2, true);
            {
                // Compares R0 with zero, and only Z drives the branch. C always ends up set and V
                // clear, and N is left untouched.
                uint a = ctx.R0;
                uint b = 0x00000000u;
                uint result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
            }

            uint returnValue;
            // A nonzero result branches to the add-4 tail; zero falls through and returns 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020205D6u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020205C0u, 2, true);
                {
                    // Loads zero into R0 with flags, leaving N clear and Z set.
                    uint result = 0x00000000u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }

                {
                    // Pops R3 and the saved return address, which restores SP to its value on
                    // entry.
                    uint addr = ctx.R13;
                    ctx.R3 = M.Read32(addr);
                    returnValue = M.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = (addr + 8u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnValue, (returnValue & 1u) != 0u);
                    if ((returnValue & 0xFFFFFFFEu) != savedLr)
                    {
                        // A popped address equal to the add-4 label continues there instead of
                        // dispatching, since that location is code within this routine.
                        if ((returnValue & 0xFFFFFFFEu) == 0x020205D6u) goto _res_0x020205D6;
                        // Other addresses from 0x020205CA up to 0x020205DA are inside the routine
                        // and are reported through JumpError.
                        if ((returnValue & 0xFFFFFFFEu) >= 0x020205CAu && (returnValue & 0xFFFFFFFEu) < 0x020205DAu) throw Recomp.JumpError("FUN_020205C8", 0x020205D4u, returnValue);
                        uint __retLr = ctx.R14;
                        Recomp.IndirectJump(ctx, returnValue);
                        Recomp.TailJump(ctx, __retLr, savedLr);
                    }

                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (returnValue & 1u) << 5, 0xFF);

                    return;
                }
            }

            // The loop lets a popped return address that names this same block re-run it through
            // continue; every other outcome leaves by break.
            _res_0x020205D6:
            while(true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020205C0u, 2, true);
                {
                    // Adds 4 to R0 with a full flag update; for example, 0xFFFFFFFE gives 2 with C
                    // set and Z clear.
                    uint a = ctx.R0;
                    uint b = 0x00000004u;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                    ctx.R0 = result;
                }

                {
                    uint addr = ctx.R13;
                    ctx.R3 = M.Read32(addr);
                    returnValue = M.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = (addr + 8u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnValue, (returnValue & 1u) != 0u);
                    if ((returnValue & 0xFFFFFFFEu) != savedLr)
                    {
                        // Jumping back to this block's own address repeats the add and the pop
                        // with the new stack contents.
                        if ((returnValue & 0xFFFFFFFEu) == 0x020205D6u) continue;
                        if ((returnValue & 0xFFFFFFFEu) >= 0x020205CAu && (returnValue & 0xFFFFFFFEu) < 0x020205DAu) throw Recomp.JumpError("FUN_020205C8", 0x020205D8u, returnValue);
                        uint __retLr = ctx.R14;
                        Recomp.IndirectJump(ctx, returnValue);
                        Recomp.TailJump(ctx, __retLr, savedLr);
                    }
                    break;
                }

            }
            // Reached only from the loop's break, with returnValue set by its last pop.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (returnValue & 1u) << 5, 0xFF);

        }

        /// <summary>
        /// Calls FUN_02020658, then FUN_02020918 on the word its result points to, then
        /// FUN_02022660 with that result in R0 and the caller's R1 in R1. A zero from any of them
        /// ends the routine with 0; after all three succeed, the last result plus 4 is returned. R4
        /// holds the caller's R1 across the calls and is restored on exit.
        /// </summary>
        public static void FUN_020205DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020205DCu);
            uint savedLr = ctx.R14 & 0xFFFFFFFEu;
            // Resume points cover the three sites after calls and the three branch targets, so an
            // unwind can re-enter at any of them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020205E4u)) goto _res_0x020205E4u;
                if (Recomp.TakePendingResume(0x020205ECu)) goto _res_0x020205ECu;
                if (Recomp.TakePendingResume(0x020205F2u)) goto _res_0x020205F2u;
                if (Recomp.TakePendingResume(0x020205FAu)) goto _res_0x020205FAu;
                if (Recomp.TakePendingResume(0x02020600u)) goto _res_0x02020600u;
                if (Recomp.TakePendingResume(0x02020608u)) goto _res_0x02020608u;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020205C0u, 2, true) + CPUTiming.FetchCycles(0x020205E0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020205DCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020205DCu);
            {
                // Saves R4 and the return address as an eight-byte frame, which frees R4 to carry
                // the caller's R1 across the calls.
                uint addr = ctx.R13 - 8u;
                M.Write32(addr, ctx.R4);
                M.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            }
            ctx.R13 = ctx.R13 - 8u;
            {
                // Copies R1 into R4, setting flags as a move, so the second argument survives
                // FUN_02020658 and FUN_02020918.
                uint a = ctx.R1;
                uint b = 0x00000000u;
                uint result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R4 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020658u, true);
            // Return address 0x020205E4 with the Thumb bit set.
            ctx.R14 = 0x020205E5u;

            Recomp.PushActiveCall(0x020205E4u);
            Funcs.FUN_02020658(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020205E4u)) return;
            _res_0x020205E4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020205E0u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 0x00000000u;
                uint result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
            }

            uint returnValue;
            // A zero from FUN_02020658 ends the routine with R0 = 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020205ECu, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020205E0u, 2, true);
                {
                    uint result = 0x00000000u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }

                {
                    uint addr = ctx.R13;
                    ctx.R4 = M.Read32(addr);
                    returnValue = M.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = (addr + 8u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnValue, (returnValue & 1u) != 0u);
                    if ((returnValue & 0xFFFFFFFEu) != savedLr)
                    {
                        // A popped address equal to one of the three branch targets inside this
                        // routine continues at that label instead of dispatching. Any other
                        // address inside the routine raises JumpError below.
                        switch (returnValue & 0xFFFFFFFEu)
                        {
                        case 0x020205ECu:
                            goto _res_0x020205ECu;
                        case 0x020205FAu:
                            goto _res_0x020205FAu;
                        case 0x02020608u:
                            goto _res_0x02020608u;
                        }
                        if ((returnValue & 0xFFFFFFFEu) >= 0x020205DEu && (returnValue & 0xFFFFFFFEu) < 0x0202060Cu) throw Recomp.JumpError("FUN_020205DC", 0x020205EAu, returnValue);
                        uint __retLr = ctx.R14;
                        Recomp.IndirectJump(ctx, returnValue);
                        Recomp.TailJump(ctx, __retLr, savedLr);
                    }

                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (returnValue & 1u) << 5, 0xFF);

                    return;
                }
            }

            _res_0x020205ECu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020205E0u, 3, true);
            // Dereferences the first helper's result, so FUN_02020918 receives the word it points
            // to, not the pointer.
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020918u, true);
            ctx.R14 = 0x020205F3u;

            Recomp.PushActiveCall(0x020205F2u);
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020205F2u)) return;
            // FUN_02020918's R0 decides the next step: zero returns 0, and any other value goes on
            // to the third call.
            _res_0x020205F2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020205E0u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 0x00000000u;
                uint result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020205FAu, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020205E0u, 2, true);
                {
                    uint result = 0x00000000u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }

                {
                    uint addr = ctx.R13;
                    ctx.R4 = M.Read32(addr);
                    returnValue = M.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = (addr + 8u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnValue, (returnValue & 1u) != 0u);
                    if ((returnValue & 0xFFFFFFFEu) != savedLr)
                    {
                        switch (returnValue & 0xFFFFFFFEu)
                        {
                        case 0x020205ECu:
                            goto _res_0x020205ECu;
                        case 0x020205FAu:
                            goto _res_0x020205FAu;
                        case 0x02020608u:
                            goto _res_0x02020608u;
                        }
                        if ((returnValue & 0xFFFFFFFEu) >= 0x020205DEu && (returnValue & 0xFFFFFFFEu) < 0x0202060Cu) throw Recomp.JumpError("FUN_020205DC", 0x020205F8u, returnValue);
                        uint __retLr = ctx.R14;
                        Recomp.IndirectJump(ctx, returnValue);
                        Recomp.TailJump(ctx, __retLr, savedLr);
                    }

                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (returnValue & 1u) << 5, 0xFF);

                    return;
                }
            }

            _res_0x020205FAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020205E0u, 3, true);
            {
                // Moves the saved second argument from R4 back into R1 for FUN_02022660, while R0
                // still holds FUN_02020918's result.
                uint a = ctx.R4;
                uint b = 0x00000000u;
                uint result = a + b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022660u, true);
            ctx.R14 = 0x02020601u;

            Recomp.PushActiveCall(0x02020600u);
            Funcs.FUN_02022660(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020600u)) return;
            _res_0x02020600u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020600u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 0x00000000u;
                uint result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result)) < 0);
            }

            // A zero from FUN_02022660 returns 0; any other value branches to the add-4 tail.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020608u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020600u, 2, true);
                {
                    uint result = 0x00000000u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }

                {
                    uint addr = ctx.R13;
                    ctx.R4 = M.Read32(addr);
                    returnValue = M.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = (addr + 8u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnValue, (returnValue & 1u) != 0u);
                    if ((returnValue & 0xFFFFFFFEu) != savedLr)
                    {
                        switch (returnValue & 0xFFFFFFFEu)
                        {
                        case 0x020205ECu:
                            goto _res_0x020205ECu;
                        case 0x020205FAu:
                            goto _res_0x020205FAu;
                        case 0x02020608u:
                            goto _res_0x02020608u;
                        }
                        if ((returnValue & 0xFFFFFFFEu) >= 0x020205DEu && (returnValue & 0xFFFFFFFEu) < 0x0202060Cu) throw Recomp.JumpError("FUN_020205DC", 0x02020606u, returnValue);
                        uint __retLr = ctx.R14;
                        Recomp.IndirectJump(ctx, returnValue);
                        Recomp.TailJump(ctx, __retLr, savedLr);
                    }

                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (returnValue & 1u) << 5, 0xFF);

                    return;
                }
            }

            // Same loop-and-pop tail as in FUN_020205C8, adding 4 to R0 before returning.
            _res_0x02020608u:
            while(true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020600u, 2, true);
                {
                    uint a = ctx.R0;
                    uint b = 0x00000004u;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = ((int)((a ^ result) & (b ^ result)) < 0);
                    ctx.R0 = result;
                }

                {
                    uint addr = ctx.R13;
                    ctx.R4 = M.Read32(addr);
                    returnValue = M.Read32(addr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = (addr + 8u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnValue, (returnValue & 1u) != 0u);
                    if ((returnValue & 0xFFFFFFFEu) != savedLr)
                    {
                        switch (returnValue & 0xFFFFFFFEu)
                        {
                        case 0x020205ECu:
                            goto _res_0x020205ECu;
                        case 0x020205FAu:
                            goto _res_0x020205FAu;
                        case 0x02020608u:
                            // Re-running this block for a popped 0x02020608 adds another 4 to R0
                            // and pops the next frame.
                            continue;
                        }
                        if ((returnValue & 0xFFFFFFFEu) >= 0x020205DEu && (returnValue & 0xFFFFFFFEu) < 0x0202060Cu) throw Recomp.JumpError("FUN_020205DC", 0x0202060Au, returnValue);
                        uint __retLr = ctx.R14;
                        Recomp.IndirectJump(ctx, returnValue);
                        Recomp.TailJump(ctx, __retLr, savedLr);
                    }
                    break;
                }

            }
            // The Thumb bit follows the final popped return address, as at every exit above.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (returnValue & 1u) << 5, 0xFF);

        }
    }
}
