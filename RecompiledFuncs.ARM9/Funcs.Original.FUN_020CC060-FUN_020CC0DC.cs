/*
 * Runs four ARM Thumb routines as C# against the register file and flags held in RecompContext,
 * adding each step's cost to Scheduler.Cycles as it goes. FUN_020CC060 and FUN_020CC074 each load
 * a signed byte from a fixed address and tail-jump with it, and 1 in R1, to the Thumb code at
 * 0x20cbf90. FUN_020CC088 compares its R0 argument with a halfword kept at 0x21ab728 + 0xC. Only
 * when they differ does it run a chain of calls, one of them to FUN_020CC0DC on a 128-byte table
 * entry, and then record the new value there. FUN_020CC0DC walks up to sixteen 8-byte records and
 * dispatches on each record's first word. When a callee unwinds, a call resumes through labels
 * keyed by its call-site address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Puts the byte at 0x21ab91c + 0x10 = 0x21ab92c, sign-extended, in R0 and 1 in R1,
            /// then jumps to 0x20cbf91. The odd target marks a Thumb-state jump to 0x20cbf90.
            /// </summary>
            public static void FUN_020CC060(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20cc060);
                // Caller's return address with bit 0 cleared. Jump and pop targets are compared
                // with it to recognise a plain return.
                uint returnTarget = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc060, 6, true);
                Recomp.NoteBlock(ctx, 0x20cc060);
                // Lets any scheduler event that is due run at block entry, before the block
                // changes registers or memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20cc060); }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20cc06c);
                ctx.R1 = 0x21ab91c;
                ctx.R0 = 0x10;
                // The byte is sign-extended, so a stored 0xFF arrives in R0 as 0xFFFFFFFF.
                ctx.R0 = (uint)(sbyte) Memory.Read8(ctx.R1 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20cc070);
                ctx.R3 = 0x20cbf91;
                // Matches a flag-setting move of 1: N and Z end up false, while C and V keep their
                // earlier values.
                ctx.N = ((int)1 < 0); ctx.Z = (1 == 0); ctx.R1 = 1;
                uint jumpTarget = (ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                // A target equal to the caller's return address is treated as a plain return. Any
                // other target goes through the indirect-jump path.
                if ((jumpTarget & ~1u) != returnTarget)
                {
                    // A target inside this routine's own body (0x20cc062 to 0x20cc073) raises a
                    // jump error. The unsigned subtraction wraps lower addresses to large values,
                    // so one comparison checks both bounds.
                    if ((jumpTarget & ~1u) - 0x20cc062 < 0x12) { throw Recomp.JumpError("FUN_020CC060", 0x20cc06a, jumpTarget); }
                    // Runs the target, then gives the saved LR and returnTarget to TailJump to
                    // carry control on toward the caller.
                    uint savedLR = ctx.R14; Recomp.IndirectJump(ctx, jumpTarget); Recomp.TailJump(ctx, savedLR, returnTarget);
                }
                // Sets the CPSR T bit (0x20) from bit 0 of LR, as BX LR would, so the caller
                // resumes in the state encoded in its return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uint)(ctx.R14 & 1u) << 5, 0xFF);
            }
            /// <summary>
            /// Same load and tail jump as FUN_020CC060, reading 0x21ab92c and jumping to 0x20cbf90.
            /// Here the jump-error range is 0x20cc076 to 0x20cc087.
            /// </summary>
            public static void FUN_020CC074(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20cc074);
                uint returnTarget = ctx.R14 & 0xfffffffeu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc060, 6, true);
                Recomp.NoteBlock(ctx, 0x20cc074);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20cc074); }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20cc080);
                ctx.R1 = 0x21ab91c;
                ctx.R0 = 0x10;
                ctx.R0 = (uint)(sbyte) Memory.Read8(ctx.R1 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20cc084);
                ctx.R3 = 0x20cbf91;
                ctx.N = ((int)1 < 0); ctx.Z = (1 == 0); ctx.R1 = 1;
                uint jumpTarget = (ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                if ((jumpTarget & ~1u) != returnTarget)
                {
                    if ((jumpTarget & ~1u) - 0x20cc076 < 0x12) { throw Recomp.JumpError("FUN_020CC074", 0x20cc07e, jumpTarget); }
                    uint savedLR = ctx.R14; Recomp.IndirectJump(ctx, jumpTarget); Recomp.TailJump(ctx, savedLR, returnTarget);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uint)(ctx.R14 & 1u) << 5, 0xFF);
            }
            /// <summary>
            /// Applies the value in R0 only if it differs from the halfword at 0x21ab734, then
            /// records it there. On return R4 to R6 hold what they held on entry.
            /// </summary>
            public static void FUN_020CC088(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20cc088);
                uint returnTarget = ctx.R14 & 0xfffffffeu;
                // When an unwind is being resumed, jumps straight to the label after the recorded
                // call site. The prologue and its pushes are skipped.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20cc09e)) { goto L0; }
                    if (Recomp.TakePendingResume(0x20cc0ac)) { goto L1; }
                    if (Recomp.TakePendingResume(0x20cc0b2)) { goto L2; }
                    if (Recomp.TakePendingResume(0x20cc0b4)) { goto L3; }
                    if (Recomp.TakePendingResume(0x20cc0b6)) { goto L4; }
                    if (Recomp.TakePendingResume(0x20cc0bc)) { goto L5; }
                    if (Recomp.TakePendingResume(0x20cc0c0)) { goto L6; }
                    if (Recomp.TakePendingResume(0x20cc0ce)) { goto L7; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc080, 7, true);
                Recomp.NoteBlock(ctx, 0x20cc088);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20cc088); }
                // Pushes R4, R5, R6 and LR, in that order, into the 16 bytes below SP. The pop at
                // L7 reads them back from the same offsets.
                uint stackPointer = (ctx.R13);
                uint frame = stackPointer - 0x10;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 0x04u, ctx.R5);
                Memory.Write32(frame + 0x08u, ctx.R6);
                Memory.Write32(frame + 0x0cu, ctx.R14);
                // Takes back the saving that SequentialSaving computes for storing the four words
                // as one run.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = stackPointer - 0x10;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20cc0d0);
                ctx.R4 = 0x21ab728;
                // R5 holds the argument for the rest of the routine. It is tested against zero,
                // scaled into a table offset, and finally stored at +0xC.
                ctx.R5 = ctx.R0;
                ctx.R0 = 0xc;
                // The halfword is sign-extended before the compare. A stored 0xFFFF therefore
                // matches an argument of 0xFFFFFFFF but not one of 0xFFFF.
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                uint cmpLeft = ctx.R0; uint cmpRight = ctx.R5; uint cmpResult = cmpLeft - cmpRight;
                ctx.N = ((int)cmpResult < 0); ctx.Z = (cmpResult == 0);
                ctx.C = (cmpLeft >= cmpRight); ctx.V = ((int)((cmpLeft ^ cmpRight) & (cmpLeft ^ cmpResult)) < 0);
                // An argument equal to the stored value skips all work and goes to the epilogue,
                // so passing the same value again does nothing.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc0ce, true); goto L7; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc080, 4, true);
                uint offset = 0x10;
                // R6 keeps 0x10 as the offset of the halfword at 0x21ab738, which L3 reloads.
                ctx.N = ((int)offset < 0); ctx.Z = (offset == 0); ctx.R6 = offset;
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
                // R14 gets the Thumb return address 0x20cc09f, and the call site 0x20cc09e is
                // recorded so an unwind can resume at L0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cbaf0, true); ctx.R14 = 0x20cc09f; Recomp.PushActiveCall(0x20cc09e); Funcs.FUN_020CBAF0(ctx); Recomp.PopActiveCall();
                // During an unwind, returns to the caller unless TryResumeAt claims this call
                // site. If it does, execution continues at L0.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20cc09e)) { return; }
            L0:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc080, 1, true) + CPUTiming.FetchCycles(0x20cc0a0, 1, true);
                uint argValue = (ctx.R5); uint zero = 0; uint argDiff = argValue - zero;
                ctx.N = ((int)argDiff < 0); ctx.Z = (argDiff == 0);
                ctx.C = (argValue >= zero); ctx.V = ((int)((argValue ^ zero) & (argValue ^ argDiff)) < 0);
                // An argument of 0 skips the table walk and FUN_02020AA4. Instead it reloads the
                // halfword at +0x10 as the value to store.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc0b4, true); goto L3; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0a0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20cc0d4);
                // Table entries are 128 bytes apart: for R5 = 3 the address is 0x20f90ac + (3 <<
                // 7) = 0x20f922c. The flags follow an ADDS, with C set on unsigned carry out.
                ctx.R1 = 0x20f90ac; ctx.R0 = ctx.R5 << 7; uint tableBase = ctx.R1, tableOffset = ctx.R0, tableAddress = tableBase + tableOffset; ctx.N = ((int)tableAddress < 0); ctx.Z = (tableAddress == 0); ctx.C = (tableAddress < tableBase); ctx.V = ((int)((tableBase ^ tableAddress) & (tableOffset ^ tableAddress)) < 0); ctx.R0 = tableAddress;
                // FUN_020CC0DC reads up to sixteen 8-byte records from that address, which
                // together fill one 128-byte entry.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc0dc, true); ctx.R14 = 0x20cc0ad; Recomp.PushActiveCall(0x20cc0ac); Funcs.FUN_020CC0DC(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20cc0ac)) { return; }
            L1:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0a0, 3, true);
                // The word at 0x21ab754 is the same word FUN_020CC0DC passes in R1 to its record
                // handlers.
                ctx.R0 = Loads.Word(ctx.R4 + 0x2cu);
                // R0 is left unchanged after this call until L4, so on this path the value stored
                // at +8 is FUN_02020AA4's result.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020aa4, true); ctx.R14 = 0x20cc0b3; Recomp.PushActiveCall(0x20cc0b2); Funcs.FUN_02020AA4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20cc0b2)) { return; }
            L2:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0a0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc0b6, true);
                goto L4;
            L3:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0a0, 1, true);
                // R6 still holds 0x10, so this rereads the halfword given to FUN_020CBAF0, which
                // that call's return value in R0 had replaced.
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R6);
            L4:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0a0, 3, true);
                // Both paths meet here and store the low 16 bits of R0 at 0x21ab730.
                Memory.Write16(ctx.R4 + 8u, (ushort)(ctx.R0));
                // FUN_020CBE40 and then FUN_020CBB94 receive whatever registers the previous step
                // left.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cbe40, true); ctx.R14 = 0x20cc0bd; Recomp.PushActiveCall(0x20cc0bc); Funcs.FUN_020CBE40(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20cc0bc)) { return; }
            L5:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0a0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cbb94, true); ctx.R14 = 0x20cc0c1; Recomp.PushActiveCall(0x20cc0c0); Funcs.FUN_020CBB94(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20cc0c0)) { return; }
            L6:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0c0, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20cc0d0);
                ctx.R1 = 0x21ab728;
                ctx.N = ((int)0x8 < 0); ctx.Z = (0x8 == 0); ctx.R0 = 0x8;
                // Reads back the halfword just stored at 0x21ab728 + 8, sign-extended.
                ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20cc0d8);
                ctx.R0 = 0x21ab81c;
                // Copies that halfword to both 0x21ab81e and 0x21ab81c.
                Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R2));
                Memory.Write16(ctx.R0, (ushort)(ctx.R2));
                // The argument is recorded at +0xC last, so the early-exit test only matches after
                // the whole update has run.
                Memory.Write16(ctx.R1 + 0xcu, (ushort)(ctx.R5));
            L7:
                ;
                uint poppedLR, popTarget;
                // Follows POP {R4-R6, PC}: restores the saved registers and SP, then branches on
                // the popped return address.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20cc0c0, 1, true);
                    uint popBase = (ctx.R13) + 0x00u ; ctx.R4 = Memory.Read32(popBase); ctx.R5 = Memory.Read32(popBase + 0x04u); ctx.R6 = Memory.Read32(popBase + 0x08u); poppedLR = Memory.Read32(popBase + 0x0cu);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false); ctx.R13 = (ctx.R13) + 0x10u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(poppedLR, (poppedLR & 1u) != 0u);
                    // A normal return matches returnTarget and leaves through L8.
                    if ((poppedLR & ~1u) == returnTarget) { goto L8; }
                    popTarget = ((poppedLR & ~1u));
                    // A popped address naming a label in this routine continues there. 0x20cc0ce
                    // is the epilogue itself, so the loop pops again.
                    if (popTarget == 0x20cc0b4){ goto L3; }
                    if (popTarget == 0x20cc0b6){ goto L4; }
                } while (popTarget == 0x20cc0ce);
                // Any other address from 0x20cc08a to 0x20cc0db raises a jump error. Addresses
                // outside the routine go through IndirectJump.
                if ((poppedLR & ~1u) - 0x20cc08a < 0x52) { throw Recomp.JumpError("FUN_020CC088", 0x20cc0ce, poppedLR); }
                uint savedLR = ctx.R14; Recomp.IndirectJump(ctx, poppedLR); Recomp.TailJump(ctx, savedLR, returnTarget);
            L8:
                ;
                // Sets T from bit 0 of the popped address, matching a POP into PC.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uint)(poppedLR & 1u) << 5, 0xFF);
            }
            /// <summary>
            /// Walks up to sixteen 8-byte records at R0. A first word of 0 sends the record's
            /// second word and the word at 0x21ab754 to FUN_02020C1C, and 1 sends them to
            /// FUN_02020C38. Other codes are skipped, and 0xFFFFFFFF ends the walk.
            /// </summary>
            public static void FUN_020CC0DC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20cc0dc);
                uint returnTarget = ctx.R14 & 0xfffffffeu;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20cc0e8)) { goto L0; }
                    if (Recomp.TakePendingResume(0x20cc0fc)) { goto L1; }
                    if (Recomp.TakePendingResume(0x20cc104)) { goto L2; }
                    if (Recomp.TakePendingResume(0x20cc106)) { goto L3; }
                    if (Recomp.TakePendingResume(0x20cc10e)) { goto L4; }
                    if (Recomp.TakePendingResume(0x20cc110)) { goto L5; }
                    if (Recomp.TakePendingResume(0x20cc114)) { goto L6; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0c0, 2, true) + CPUTiming.FetchCycles(0x20cc0e0, 4, true);
                Recomp.NoteBlock(ctx, 0x20cc0dc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20cc0dc); }
                // Saves R3, R4, R5, R6, R7 and LR in 24 bytes. The pop at L6 restores all six from
                // the same offsets.
                uint stackPointer = (ctx.R13);
                uint frame = stackPointer - 0x18;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 0x04u, ctx.R4);
                Memory.Write32(frame + 0x08u, ctx.R5);
                Memory.Write32(frame + 0x0cu, ctx.R6);
                Memory.Write32(frame + 0x10u, ctx.R7);
                Memory.Write32(frame + 0x14u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = stackPointer - 0x18;
                ctx.R4 = 0;
                ctx.R5 = ctx.R0;
                // R4 is the record index, starting at 0. R5 is the table base. R7 = 0 - 1 =
                // 0xFFFFFFFF is the end marker.
                ctx.R7 = ctx.R4 - 0x1u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20cc118);
                ctx.R6 = 0x21ab728;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc110, true);
                // Enters at the bound check at L5, which with R4 = 0 passes and lands on L0.
                goto L5;
            L0:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0e0, 5, true);
                Recomp.NoteBlock(ctx, 0x20cc0e8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20cc0e8); }
                // The record address is base + index * 8, so index 5 gives R5 + 40. R1 keeps it
                // for the second-word loads at L1 and L3.
                ctx.R0 = ctx.R4 << 3;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                uint entryValue = ctx.R0; uint endMarker = ctx.R7; uint endDiff = entryValue - endMarker;
                ctx.N = ((int)endDiff < 0); ctx.Z = (endDiff == 0);
                ctx.C = (entryValue >= endMarker); ctx.V = ((int)((entryValue ^ endMarker) & (entryValue ^ endDiff)) < 0);
                // An end marker stops the walk at once, and later records are not read.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc114, true); goto L6; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0e0, 2, true);
                uint zeroLeft = ctx.R0, zero = 0; uint zeroDiff = zeroLeft - zero;
                ctx.N = ((int)zeroDiff < 0); ctx.Z = (zeroDiff == 0);
                ctx.C = (zeroLeft >= zero); ctx.V = ((int)((zeroLeft ^ zero) & (zeroLeft ^ zeroDiff)) < 0);
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc0fc, true); goto L1; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0e0, 2, true);
                uint oneLeft = ctx.R0, one = 1; uint oneDiff = oneLeft - one;
                ctx.N = ((int)oneDiff < 0); ctx.Z = (oneDiff == 0);
                ctx.C = (oneLeft >= one); ctx.V = ((int)((oneLeft ^ one) & (oneLeft ^ oneDiff)) < 0);
                // Codes other than 0, 1 and the end marker go to L4 and only advance the index.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc106, true); goto L3; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0e0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc10e, true); goto L4;
            L1:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc0e0, 2, true) + CPUTiming.FetchCycles(0x20cc100, 2, true);
                // Both handlers get the record's second word in R0 and the word at 0x21ab754 in
                // R1. Only the routine called differs.
                ctx.R0 = Loads.Word(ctx.R1 + 0x04u);
                ctx.R1 = Loads.Word(ctx.R6 + 0x2cu);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020c1c, true); ctx.R14 = 0x20cc105; Recomp.PushActiveCall(0x20cc104); Funcs.FUN_02020C1C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20cc104)) { return; }
            L2:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc100, 1, true);
                // L1 rejoins at L4, skipping the FUN_02020C38 call below.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc10e, true);
                goto L4;
            L3:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc100, 4, true);
                ctx.R0 = Loads.Word(ctx.R1 + 0x04u);
                ctx.R1 = Loads.Word(ctx.R6 + 0x2cu);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020c38, true); ctx.R14 = 0x20cc10f; Recomp.PushActiveCall(0x20cc10e); Funcs.FUN_02020C38(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20cc10e)) { return; }
            L4:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc100, 1, true);
                // Moves to the next record; the bound check at L5 follows.
                ctx.R4 = ctx.R4 + 0x1u;
            L5:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20cc100, 2, true);
                // Compares the index with 16. N != V means signed less-than, so indices 0 to 15
                // are processed and 16 ends the loop.
                uint counter = ctx.R4, limit = 0x10, counterDiff = counter - limit; ctx.N = ((int)counterDiff < 0); ctx.Z = (counterDiff == 0); ctx.C = (counter >= limit); ctx.V = ((int)((counter ^ limit) & (counter ^ counterDiff)) < 0);
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20cc0e8, true); goto L0; }
            L6:
                ;
                // Restores R3 to R7 and reads the saved LR. A match with the caller's address
                // returns through L7.
                uint poppedLR, popTarget;
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20cc100, 1, true);
                    uint popBase = (ctx.R13) + 0x00u ; ctx.R3 = Memory.Read32(popBase); ctx.R4 = Memory.Read32(popBase + 0x04u); ctx.R5 = Memory.Read32(popBase + 0x08u); ctx.R6 = Memory.Read32(popBase + 0x0cu); ctx.R7 = Memory.Read32(popBase + 0x10u); poppedLR = Memory.Read32(popBase + 0x14u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false); ctx.R13 = (ctx.R13) + 0x18u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(poppedLR, (poppedLR & 1u) != 0u);
                    if ((poppedLR & ~1u) == returnTarget) { goto L7; }
                    popTarget = ((poppedLR & ~1u));
                    // A popped address naming a label in this routine resumes there. 0x20cc114 is
                    // the epilogue, so the loop pops another frame.
                    if (popTarget == 0x20cc0e8){ goto L0; }
                    if (popTarget == 0x20cc0fc){ goto L1; }
                    if (popTarget == 0x20cc106){ goto L3; }
                    if (popTarget == 0x20cc10e){ goto L4; }
                    if (popTarget == 0x20cc110){ goto L5; }
                } while (popTarget == 0x20cc114);
                // Other addresses from 0x20cc0de to 0x20cc11b raise a jump error. Addresses
                // outside the routine go through IndirectJump.
                if ((poppedLR & ~1u) - 0x20cc0de < 0x3e) { throw Recomp.JumpError("FUN_020CC0DC", 0x20cc114, poppedLR); }
                uint savedLR = ctx.R14; Recomp.IndirectJump(ctx, poppedLR); Recomp.TailJump(ctx, savedLR, returnTarget);
            L7:
                ;
                // Sets T from bit 0 of the popped address before returning to the caller.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uint)(poppedLR & 1u) << 5, 0xFF);
            }
        }
    }
}
