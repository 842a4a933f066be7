/*
 * Four guest-CPU routines run against a shared RecompContext register file and emulated memory.
 * Each one charges cycles to Scheduler and polls for due events at the start of each block.
 * FUN_0200877C loops while the word at 0x02115CE8 is nonzero. On each pass it tests masks 2, 4 and
 * 8 of the word at 0x020F9ED8, calls FUN_020049E8 or FUN_020049DC or reads a halfword, and calls
 * FUN_020060B8 when a result matches. FUN_020087D0 is a guarded store, FUN_020087D8 fires a
 * callback held in the block at 0x02115CBC once, and FUN_020087F4 waits until the word at
 * 0x02FFFC3C changes. Every routine can be entered partway through via a pending resume. Each
 * leaves through one epilogue that routes the popped link value, then sets the CPSR Thumb bit from
 * its low bit.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;

#pragma warning disable CS0162
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Saves R3–R7 and the link register in a 24-byte frame. The loop relies on R4–R7
            /// keeping the values set before it, since this routine never reassigns them inside the
            /// loop.
            /// </summary>
            public static void FUN_0200877C(RecompContext ctx)
            {
                Recomp.NoteEntry(33589116u);
                // Caller's return address with bit 0 stripped. The epilogue compares the popped
                // link value against it to tell a plain return from any other target.
                uint returnAddress = (ctx.R14 & 0xFFFFFFFEU);
                // A pending resume re-enters at a saved point instead of the top. Each address
                // tried is the decimal form of a label below, for example 33589132 is 0x0200878C.
                // The prologue and its stack push are skipped on that path.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33589132u)) goto L_0200878C;
                    if (Recomp.TakePendingResume(33589142u)) goto L_02008796;
                    if (Recomp.TakePendingResume(33589146u)) goto L_0200879A;
                    if (Recomp.TakePendingResume(33589158u)) goto L_020087A6;
                    if (Recomp.TakePendingResume(33589162u)) goto L_020087AA;
                    if (Recomp.TakePendingResume(33589176u)) goto L_020087B8;
                    if (Recomp.TakePendingResume(33589180u)) goto L_020087BC;
                    if (Recomp.TakePendingResume(33589186u)) goto L_020087C2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33589088u, 2, true) + CPUTiming.FetchCycles(33589120u, 3, true);
                Recomp.NoteBlock(ctx, 0x0200877Cu);
                // HandleEvents runs only once the accumulated cycle count reaches
                // Scheduler.NextEvent. The same check repeats at the loop head, so long loops
                // still service events.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33589116u);
                uint sp = (ctx.R13);
                // The six words sit below SP with R3 at the lowest address. L_020087C2 reads them
                // back in the same order and adds 24 to SP.
                uint frame = (sp - 0x18u);
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R4);
                Memory.Write32(frame + 8, ctx.R5);
                Memory.Write32(frame + 12, ctx.R6);
                Memory.Write32(frame + 16, ctx.R7);
                Memory.Write32(frame + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = (sp - 0x18u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33589188u);
                ctx.R5 = 0x02115CE8u;
                ctx.R0 = Loads.Word(ctx.R5);
                // If the word at R5 is zero the loop is skipped entirely. Against zero, C always
                // ends up true and V false.
                uint pending = ctx.R0;
                uint pendingZero = 0u;
                uint pendingDiff = (pending - pendingZero);
                ctx.N = ((int)pendingDiff < 0);
                ctx.Z = (pendingDiff == 0u);
                ctx.C = (pending >= pendingZero);
                ctx.V = (((int)((pending ^ pendingZero) & (pending ^ pendingDiff))) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33589186u, true);
                    goto L_020087C2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33589120u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33589192u);
                // R6 is the halfword address read under mask 8, R4 the flags word and R7 the mask
                // 2.
                ctx.R6 = 0x04000208u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33589196u);
                ctx.R4 = 0x020F9ED8u;
                ctx.R7 = 0x00000002u;
            // Loop head. The flags word at R4 is re-read before each mask test, so a change made
            // by a called routine is seen by the next test.
            L_0200878C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33589120u, 3, true);
                Recomp.NoteBlock(ctx, 33589132u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33589132u);
                ctx.R0 = Loads.Word(ctx.R4);
                // Only N and Z are updated by this AND. A clear bit skips to the mask-4 test.
                uint maskedFlags = (ctx.R0 & ctx.R7);
                ctx.N = ((int)maskedFlags < 0);
                ctx.Z = (maskedFlags == 0u);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33589146u, true);
                    goto L_0200879A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33589120u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573352u, false);
                // 0x02008797 is L_02008796 with bit 0 set. The same address is in the entry resume
                // list and is passed to TryResumeAt.
                ctx.R14 = 0x02008797u;
                Recomp.PushActiveCall(33589142u);
                Funcs.FUN_020049E8(ctx);
                Recomp.PopActiveCall();
                // If an unwind is under way and cannot resume here, the routine returns at once
                // without running its epilogue.
                if (Recomp.IsUnwinding)
                    if (!Recomp.TryResumeAt(33589142u)) return;
            L_02008796:
                Scheduler.Cycles += CPUTiming.FetchCycles(33589120u, 2, true);
                // A result of 0x12 jumps to the FUN_020060B8 call, skipping the mask-4 and mask-8
                // tests on this pass. Any other value falls through to them.
                uint firstResult = ctx.R0;
                uint firstExpected = 0x12u;
                uint firstDiff = (firstResult - firstExpected);
                ctx.N = ((int)firstDiff < 0);
                ctx.Z = (firstDiff == 0u);
                ctx.C = (firstResult >= firstExpected);
                ctx.V = (((int)((firstResult ^ firstExpected) & (firstResult ^ firstDiff))) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33589176u, true);
                    goto L_020087B8;
                }
            L_0200879A:
                Scheduler.Cycles += CPUTiming.FetchCycles(33589120u, 3, true) + CPUTiming.FetchCycles(33589152u, 1, true);
                ctx.R1 = Loads.Word(ctx.R4);
                // The value 4 serves as the mask and is still in R0 when FUN_020049DC is called.
                ctx.R0 = 0x00000004u;
                uint flag4 = (ctx.R0 & ctx.R1);
                ctx.N = ((int)flag4 < 0);
                ctx.Z = (flag4 == 0u);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33589162u, true);
                    goto L_020087AA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33589152u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573340u, false);
                ctx.R14 = 0x020087A7u;
                Recomp.PushActiveCall(33589158u);
                Funcs.FUN_020049DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                    if (!Recomp.TryResumeAt(33589158u)) return;
            L_020087A6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33589152u, 2, true);
                // Same pattern with 0x80: an equal result goes to the FUN_020060B8 call, anything
                // else goes on to the mask-8 test.
                uint secondResult = ctx.R0;
                uint secondExpected = 0x00000080u;
                uint secondDiff = (secondResult - secondExpected);
                ctx.N = ((int)secondDiff < 0);
                ctx.Z = (secondDiff == 0u);
                ctx.C = (secondResult >= secondExpected);
                ctx.V = (((int)((secondResult ^ secondExpected) & (secondResult ^ secondDiff))) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33589176u, true);
                    goto L_020087B8;
                }
            L_020087AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(33589152u, 4, true);
                ctx.R1 = Loads.Word(ctx.R4);
                ctx.R0 = 0x00000008u;
                uint flag8 = (ctx.R0 & ctx.R1);
                ctx.Z = (flag8 == 0u);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33589180u, true);
                    goto L_020087BC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33589152u, 3, true);
                ctx.R0 = Loads.Halfword(ctx.R6);
                uint ioValue = ctx.R0;
                uint ioZero = 0u;
                uint ioDiff = (ioValue - ioZero);
                ctx.N = ((int)ioDiff < 0);
                ctx.Z = (ioDiff == 0u);
                ctx.C = (ioValue >= ioZero);
                ctx.V = (((int)((ioValue ^ ioZero) & (ioValue ^ ioDiff))) < 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33589180u, true);
                    goto L_020087BC;
                }
            // All three triggers share this call site. R0 holds 0x12, 0x80 or the zero halfword,
            // depending on the path taken. Return address 0x020087BD lands on L_020087BC.
            L_020087B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33589152u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33579192u, true);
                ctx.R14 = 0x020087BDu;
                Recomp.PushActiveCall(33589180u);
                Funcs.FUN_020060B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                    if (!Recomp.TryResumeAt(33589180u)) return;
            // Loop condition: the word at R5 is re-read after every pass, and the loop ends as
            // soon as it reads zero.
            L_020087BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33589152u, 2, true) + CPUTiming.FetchCycles(33589184u, 1, true);
                ctx.R0 = Loads.Word(ctx.R5);
                uint loopValue = ctx.R0;
                uint loopZero = 0u;
                uint loopDiff = (loopValue - loopZero);
                ctx.N = ((int)loopDiff < 0);
                ctx.Z = (loopDiff == 0u);
                ctx.C = (loopValue >= loopZero);
                ctx.V = (((int)((loopValue ^ loopZero) & (loopValue ^ loopDiff))) < 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33589132u, true);
                    goto L_0200878C;
                }
            // Pops R3–R7 and the saved link word, then treats that word as a branch target. Equal
            // to returnAddress means a normal finish; 0x020087BD would send the switch back to
            // L_020087BC.
            L_020087C2:
                uint savedLr;
                do { Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33589184u, 1, true);
                uint restoreSp = (ctx.R13);
                uint restoreFrame = restoreSp;
                ctx.R3 = Memory.Read32(restoreFrame);
                ctx.R4 = Memory.Read32(restoreFrame + 4);
                ctx.R5 = Memory.Read32(restoreFrame + 8);
                ctx.R6 = Memory.Read32(restoreFrame + 12);
                ctx.R7 = Memory.Read32(restoreFrame + 16);
                savedLr = Memory.Read32(restoreFrame + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreFrame, 6, false);
                ctx.R13 = (restoreSp + 24u);
                Scheduler.Cycles += CPUTiming.JumpCycles(savedLr, (savedLr & 1u) != 0u);
                if ((savedLr & 0xFFFFFFFEU) == returnAddress) goto L_020087EE;
                switch (savedLr & 0xFFFFFFFEU)
                {
                    case 33589132U: goto L_0200878C;
                    case 33589146U: goto L_0200879A;
                    case 33589162U: goto L_020087AA;
                    case 33589176U: goto L_020087B8;
                    case 33589180U: goto L_020087BC;
                    case 33589186U: goto L_020087C2;
                }
                // Unsigned wrap lets one comparison cover 33589118 through 33589199
                // (0x0200877E–0x020087CF). A target inside this routine that is not a listed label
                // raises JumpError, while lower addresses wrap to large values and fail the test.
                if ((savedLr & 0xFFFFFFFEU) - 33589118U < 82U)
                    throw Recomp.JumpError("FUN_0200877C", 33589186u, savedLr);
                // Any other target runs through IndirectJump, then TailJump with the link value
                // and the caller's return address, before finishing.
                uint currentLr = ctx.R14;
                Recomp.IndirectJump(ctx, savedLr);
                Recomp.TailJump(ctx, currentLr, returnAddress); goto L_020087EE;
            } while (true);

            // Bit 0 of the return address is copied into CPSR bit 5, the Thumb flag. An odd
            // return address such as 0x020087BD sets the flag; an even one clears it.
            L_020087EE:
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((savedLr & 0x00000001u) << 5), 0xFF);
            }

            /// <summary>
            /// Writes R0 to the address in R1 unless R1 is zero, then returns through R14 without a
            /// stack frame. With R1 = 0, memory is left untouched.
            /// </summary>
            public static void FUN_020087D0(RecompContext ctx)
            {
                Recomp.NoteEntry(33589200u);
                uint returnAddress = (ctx.R14 & 0xFFFFFFFEU);
                // Resuming at 33589206 (0x020087D6) skips the test and the store and goes straight
                // to the return step.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33589206u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33589184u, 2, true);
                    Recomp.NoteBlock(ctx, 0x020087D0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 33589200u);
                    uint target = ctx.R1;
                    uint targetZero = 0u;
                    uint targetDiff = (target - targetZero);
                    ctx.N = ((int)targetDiff < 0);
                    ctx.Z = (targetDiff == 0u);
                    ctx.C = (target >= targetZero);
                    ctx.V = (((int)((target ^ targetZero) & (target ^ targetDiff))) < 0);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33589206u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33589184u, 1, true);
                        Memory.Write32(ctx.R1, ctx.R0);
                    }
                }
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33589184u, 1, true);
                    // No frame was pushed, so the return target is R14 itself. 0x020087D6 repeats
                    // the return step, and any other target from 33589202 to 33589207 raises
                    // JumpError.
                    uint savedLr = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(savedLr, (savedLr & 1u) != 0u);
                    if ((savedLr & 0xFFFFFFFEU) != returnAddress)
                    {
                        if ((savedLr & 0xFFFFFFFEU) == 33589206U) continue;
                        if ((savedLr & 0xFFFFFFFEU) - 33589202U < 6U)
                            throw Recomp.JumpError("FUN_020087D0", 33589206u, savedLr);
                        uint currentLr = ctx.R14;
                        Recomp.IndirectJump(ctx, savedLr);
                        Recomp.TailJump(ctx, currentLr, returnAddress);
                    }
                    break;
                }
                // The Thumb bit is taken from ctx.R14 as read here, not from the savedLr captured
                // in the loop.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
            }

            /// <summary>
            /// Clears the word at +0x2C of the block at 0x02115CBC. When the pointer at +0x30 is
            /// nonzero, it clears that word too and calls the pointer with R1 loaded from +0x34. R4
            /// and the link register are kept in an 8-byte frame around the call.
            /// </summary>
            public static void FUN_020087D8(RecompContext ctx)
            {
                Recomp.NoteEntry(33589208u);
                uint returnAddress = (ctx.R14 & 0xFFFFFFFEU);
                // Resuming at 0x020087EC skips the setup and the call and goes to the frame pop.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33589228u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33589184u, 4, true) + CPUTiming.FetchCycles(33589216u, 4, true);
                    Recomp.NoteBlock(ctx, 0x020087D8u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 33589208u);
                    uint sp = (ctx.R13);
                    uint frame = (sp - 0x8u);
                    Memory.Write32(frame, ctx.R4);
                    Memory.Write32(frame + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                    ctx.R13 = (sp - 0x8u);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33589232u);
                    ctx.R2 = 0x02115CBCu;
                    ctx.R3 = 0x00000000u;
                    ctx.R4 = Loads.Word(ctx.R2 + 0x30);
                    ctx.R1 = Loads.Word(ctx.R2 + 0x34);
                    // The flags come from the pointer before the store to +0x2C, and the store
                    // leaves them alone, so the branch still tests the pointer. A zero pointer
                    // skips the call, but +0x2C is still cleared.
                    uint callback = ctx.R4;
                    uint callbackZero = 0u;
                    uint callbackDiff = (callback - callbackZero);
                    ctx.N = ((int)callbackDiff < 0);
                    ctx.Z = (callbackDiff == 0u);
                    ctx.C = (callback >= callbackZero);
                    ctx.V = (((int)((callback ^ callbackZero) & (callback ^ callbackDiff))) < 0);
                    Memory.Write32(ctx.R2 + 0x2C, ctx.R3);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33589228u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33589216u, 2, true);
                        // Because +0x30 is zeroed before the call, a later run skips the call
                        // unless +0x30 has been written again in between.
                        Memory.Write32(ctx.R2 + 0x30, ctx.R3);
                        uint callTarget = ctx.R4;
                        ctx.R14 = 0x020087EDu;
                        Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0u);
                        ctx.R14 = 0x020087EDu;
                        // The target is resolved at run time through LookupFunc, and its low bit
                        // is passed to JumpCycles above. R14 = 0x020087ED returns to 0x020087EC,
                        // the resume address checked at entry.
                        Recomp.LookupFunc(callTarget)(ctx);
                        if (Recomp.IsUnwinding)
                            if (!Recomp.TryResumeAt(33589228u)) return;
                    }
                }
                // Declared outside the loop because the Thumb bit is set from it after the loop
                // ends.
                uint savedLr;
                while (true)
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33589216u, 1, true);
                    uint restoreSp = (ctx.R13);
                    uint restoreFrame = restoreSp;
                    ctx.R4 = Memory.Read32(restoreFrame);
                    savedLr = Memory.Read32(restoreFrame + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreFrame, 2, false);
                    ctx.R13 = (restoreSp + 8u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(savedLr, (savedLr & 1u) != 0u);
                    if ((savedLr & 0xFFFFFFFEU) != returnAddress)
                    {
                        if ((savedLr & 0xFFFFFFFEU) == 33589228U) continue;
                        // 33589210 through 33589235 (0x020087DA–0x020087F3) is this routine's
                        // body. A popped target there other than 0x020087EC raises JumpError.
                        if ((savedLr & 0xFFFFFFFEU) - 33589210U < 26U)
                            throw Recomp.JumpError("FUN_020087D8", 33589228u, savedLr);
                        uint currentLr = ctx.R14;
                        Recomp.IndirectJump(ctx, savedLr);
                        Recomp.TailJump(ctx, currentLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((savedLr & 0x00000001u) << 5), 0xFF);
            }

            /// <summary>
            /// Copies the word at 0x02FFFC3C into a stack slot and spins until a fresh read
            /// differs. It returns with the snapshot in R0 and the new value in R1, and R3 is saved
            /// and restored around the wait.
            /// </summary>
            public static void FUN_020087F4(RecompContext ctx)
            {
                Recomp.NoteEntry(33589236u);
                uint returnAddress = (ctx.R14 & 0xFFFFFFFEU);
                // Resuming at 0x020087FE skips the snapshot and enters the wait loop, comparing
                // against whatever word is already in the slot at SP.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33589246u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33589216u, 5, true);
                    Recomp.NoteBlock(ctx, 0x020087F4u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 33589236u);
                    uint sp = (ctx.R13);
                    Memory.Write32(sp - 4u, ctx.R3);
                    ctx.R13 = (sp - 4u);
                    // This second 4-byte decrement makes the snapshot slot at SP, with the saved
                    // R3 above it at SP+4.
                    ctx.R13 = (ctx.R13 - 0x4u);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33589260u);
                    ctx.R2 = 0x02FFFC3Cu;
                    ctx.R0 = Loads.Word(ctx.R2);
                    Memory.Write32(ctx.R13, ctx.R0);
                }
                // Loop head at 0x020087FE. Each pass adds fetch cycles and runs HandleEvents once
                // the count reaches NextEvent, so due events are serviced while waiting.
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33589216u, 1, true) + CPUTiming.FetchCycles(33589248u, 3, true);
                    Recomp.NoteBlock(ctx, 0x020087FEu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 33589246u);
                    ctx.R1 = Loads.Word(ctx.R2);
                    ctx.R0 = Loads.Word(ctx.R13);
                    uint stored = ctx.R0;
                    uint current = ctx.R1;
                    uint change = (stored - current);
                    ctx.N = ((int)change < 0);
                    ctx.Z = (change == 0u);
                    ctx.C = (stored >= current);
                    ctx.V = (((int)((stored ^ current) & (stored ^ change))) < 0);
                    // Equal values fall through to the next pass, so only a changed word leaves
                    // the loop.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33589246u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33589248u, 3, true);
                        // Releases the snapshot slot first, then pops R3, so SP returns to its
                        // entry value.
                        ctx.R13 = (ctx.R13 + 0x4u);
                        uint restoreSp = (ctx.R13);
                        uint restoreFrame = restoreSp;
                        ctx.R3 = Memory.Read32(restoreFrame);
                        ctx.R13 = (restoreSp + 4u);
                        uint savedLr = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(savedLr, (savedLr & 1u) != 0u);
                        if ((savedLr & 0xFFFFFFFEU) != returnAddress)
                        {
                            // A link target of 0x020087FE restarts the wait loop. Other targets
                            // from 33589238 to 33589263 raise JumpError.
                            if ((savedLr & 0xFFFFFFFEU) == 33589246U) continue;
                            if ((savedLr & 0xFFFFFFFEU) - 33589238U < 26U)
                                throw Recomp.JumpError("FUN_020087F4", 33589258u, savedLr);
                            uint currentLr = ctx.R14;
                            Recomp.IndirectJump(ctx, savedLr);
                            Recomp.TailJump(ctx, currentLr, returnAddress);
                        }
                        break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
            }
        }
    }
}
