/*
 * Emulates a routine that works on an owner's table of 8-byte entries at [R0+0x18], using a source
 * object passed in R1. Field 0x24 of the source's [+0x28] record picks one of two copy loops, and
 * both paths meet at the shared block 0x20ad34a. A failed range check, or a zero from
 * FUN_020A8F14, sends R0 = 0 to the epilogue at 0x20ad490. Stack slots in the 0x60-byte frame
 * carry values across the many calls, and every call site doubles as a resume label. The epilogue
 * pops R4–R7 and the saved LR, then returns, continues at a listed label, or jumps indirectly.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Sets up an object for the owner passed in R0 from the source passed in R1. R2 is
            /// used as an entry offset, R3 is checked against field 0x40 of [R1+0x28], the first
            /// stack argument is a base entry index into the owner table at [R0+0x18], and only the
            /// low byte of the second stack argument is passed on. Returns 1 in R0 on success and 0
            /// on failure; R4–R7 and SP are restored on every return.
            /// </summary>
            public static void FUN_020AD270(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20ad270u);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped address against it to recognise a plain return.
                uint recompTarget = ctx.R14 & ~1u;
                // Resuming jumps straight to the recorded label and skips the prologue. The frame,
                // the pushed R4–R7/R14 and the live R4–R7 must therefore already be in emulated
                // memory and ctx. Labels are tried in address order, and the first one taken wins.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x20ad298u))
                    {
                        goto ResumePoint_20ad298;
                    }
                    if (Recomp.TakePendingResume(0x20ad29eu))
                    {
                        goto ResumePoint_20ad29e;
                    }
                    if (Recomp.TakePendingResume(0x20ad2a2u))
                    {
                        goto ResumePoint_20ad2a2;
                    }
                    if (Recomp.TakePendingResume(0x20ad2b2u))
                    {
                        goto ResumePoint_20ad2b2;
                    }
                    if (Recomp.TakePendingResume(0x20ad2c2u))
                    {
                        goto ResumePoint_20ad2c2;
                    }
                    // A pending resume at 0x20ad2d6 lands after the first FUN_020A4174 call of a
                    // first-path pass. R4, R5 and R6 and the slots sp+16 and sp+24 must therefore
                    // already hold that pass's values.
                    if (Recomp.TakePendingResume(0x20ad2d6u))
                    {
                        goto ResumePoint_20ad2d6;
                    }
                    if (Recomp.TakePendingResume(0x20ad2e0u))
                    {
                        goto ResumePoint_20ad2e0;
                    }
                    if (Recomp.TakePendingResume(0x20ad2e8u))
                    {
                        goto ResumePoint_20ad2e8;
                    }
                    if (Recomp.TakePendingResume(0x20ad2f8u))
                    {
                        goto ResumePoint_20ad2f8;
                    }
                    if (Recomp.TakePendingResume(0x20ad306u))
                    {
                        goto ResumePoint_20ad306;
                    }
                    if (Recomp.TakePendingResume(0x20ad30cu))
                    {
                        goto ResumePoint_20ad30c;
                    }
                    if (Recomp.TakePendingResume(0x20ad30eu))
                    {
                        goto ResumePoint_20ad30e;
                    }
                    if (Recomp.TakePendingResume(0x20ad326u))
                    {
                        goto ResumePoint_20ad326;
                    }
                    if (Recomp.TakePendingResume(0x20ad33cu))
                    {
                        goto ResumePoint_20ad33c;
                    }
                    if (Recomp.TakePendingResume(0x20ad33eu))
                    {
                        goto ResumePoint_20ad33e;
                    }
                    if (Recomp.TakePendingResume(0x20ad346u))
                    {
                        goto ResumePoint_20ad346;
                    }
                    if (Recomp.TakePendingResume(0x20ad34au))
                    {
                        goto ResumePoint_20ad34a;
                    }
                    if (Recomp.TakePendingResume(0x20ad362u))
                    {
                        goto ResumePoint_20ad362;
                    }
                    if (Recomp.TakePendingResume(0x20ad374u))
                    {
                        goto ResumePoint_20ad374;
                    }
                    if (Recomp.TakePendingResume(0x20ad37eu))
                    {
                        goto ResumePoint_20ad37e;
                    }
                    if (Recomp.TakePendingResume(0x20ad38cu))
                    {
                        goto ResumePoint_20ad38c;
                    }
                    if (Recomp.TakePendingResume(0x20ad392u))
                    {
                        goto ResumePoint_20ad392;
                    }
                    if (Recomp.TakePendingResume(0x20ad3ccu))
                    {
                        goto ResumePoint_20ad3cc;
                    }
                    if (Recomp.TakePendingResume(0x20ad3e4u))
                    {
                        goto ResumePoint_20ad3e4;
                    }
                    if (Recomp.TakePendingResume(0x20ad3ecu))
                    {
                        goto ResumePoint_20ad3ec;
                    }
                    if (Recomp.TakePendingResume(0x20ad400u))
                    {
                        goto ResumePoint_20ad400;
                    }
                    if (Recomp.TakePendingResume(0x20ad408u))
                    {
                        goto ResumePoint_20ad408;
                    }
                    if (Recomp.TakePendingResume(0x20ad410u))
                    {
                        goto ResumePoint_20ad410;
                    }
                    if (Recomp.TakePendingResume(0x20ad418u))
                    {
                        goto ResumePoint_20ad418;
                    }
                    if (Recomp.TakePendingResume(0x20ad422u))
                    {
                        goto ResumePoint_20ad422;
                    }
                    if (Recomp.TakePendingResume(0x20ad428u))
                    {
                        goto ResumePoint_20ad428;
                    }
                    if (Recomp.TakePendingResume(0x20ad43eu))
                    {
                        goto ResumePoint_20ad43e;
                    }
                    if (Recomp.TakePendingResume(0x20ad44au))
                    {
                        goto ResumePoint_20ad44a;
                    }
                    if (Recomp.TakePendingResume(0x20ad450u))
                    {
                        goto ResumePoint_20ad450;
                    }
                    if (Recomp.TakePendingResume(0x20ad466u))
                    {
                        goto ResumePoint_20ad466;
                    }
                    if (Recomp.TakePendingResume(0x20ad470u))
                    {
                        goto ResumePoint_20ad470;
                    }
                    if (Recomp.TakePendingResume(0x20ad482u))
                    {
                        goto ResumePoint_20ad482;
                    }
                    if (Recomp.TakePendingResume(0x20ad488u))
                    {
                        goto ResumePoint_20ad488;
                    }
                    if (Recomp.TakePendingResume(0x20ad48eu))
                    {
                        goto ResumePoint_20ad48e;
                    }
                    if (Recomp.TakePendingResume(0x20ad490u))
                    {
                        // 0x20ad490 resumes directly in the epilogue, so R0 must already hold the
                        // result to return.
                        goto ResumePoint_20ad490;
                    }
                }
                // Each block's cost is charged before the block runs. The FetchCycles bases are
                // multiples of 0x20, so a block that crosses such a boundary, like this one
                // starting at 0x20ad270, is charged as two calls: counts 8 at 0x20ad260 and 9 at
                // 0x20ad280.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad260, 8, true) + CPUTiming.FetchCycles(0x20ad280, 9, true);
                Recomp.NoteBlock(ctx, 0x20ad270u);
                // Events are polled at the entry and at every NoteBlock site, including the heads
                // of both copy loops, so pending events are serviced once per loop iteration.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x20ad270u);
                }
                // Pushes R4–R7 and R14 as five words below SP, lowest register at the lowest
                // address. The epilogue reads them back at the same offsets, so the order must
                // match, and the R14 word becomes the return target.
                uint _9SP4464 = ctx.R13;
                // Example: SP 0x2300000 gives a base of 0x22FFFEC, so R4 is stored there and R14
                // at 0x22FFFFC, the word just below the old SP.
                uint _9Write2465A = _9SP4464 - 0x14;
                Memory.Write32(_9Write2465A, ctx.R4);
                Memory.Write32(_9Write2465A + 4, ctx.R5);
                Memory.Write32(_9Write2465A + 8, ctx.R6);
                Memory.Write32(_9Write2465A + 12, ctx.R7);
                Memory.Write32(_9Write2465A + 16, ctx.R14);
                // Subtracts CPUTiming's saving for five consecutive word stores from the cycles
                // already charged.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_9Write2465A, 5, true);
                // SP is lowered only after all five stores, which address through the saved base
                // rather than R13.
                ctx.R13 = _9SP4464 - 0x14;
                // The locals take another 0x4c bytes, 0x60 in total. This puts the caller's first
                // stack argument at sp+0x60 and its second at sp+0x64.
                ctx.R13 = ctx.R13 - 0x4c;
                // The owner goes to R5, the source to R7 and R3 to R4, because every call below
                // overwrites R0–R3 while R4–R7 are preserved under the ARM calling convention. R2
                // is kept at [sp].
                ctx.R7 = ctx.R1;
                ctx.R1 = Loads.Word(ctx.R13 + 0x60);
                ctx.R5 = ctx.R0;
                Memory.Write32(ctx.R13 + 0x60, ctx.R1);
                // [R7+0x28] is kept at sp+0x1c. Its field 0x40 goes to R6, which is compared with
                // R4 below, and its field 0x1c is saved at sp+0x20 for the call to FUN_020AFE0C.
                ctx.R1 = Loads.Word(ctx.R7 + 0x28);
                // [sp] keeps the R2 argument. It is read back for the +32 store in the [R5+0x84]
                // record, as R2 for FUN_020AD528, and as the entry offset added to [R5+0x28].
                Memory.Write32(ctx.R13, ctx.R2);
                Memory.Write32(ctx.R13 + 0x1c, ctx.R1);
                ctx.R6 = Loads.Word(ctx.R1 + 0x40);
                ctx.R1 = Loads.Word(ctx.R1 + 0x1c);
                ctx.R4 = ctx.R3;
                // sp+0x20 is read only at 0x20ad362, for FUN_020AFE0C, which both copy paths
                // reach.
                Memory.Write32(ctx.R13 + 0x20, ctx.R1);
                // R1 held field 0x1c after the last load, so the [R7+0x28] pointer is read back
                // from sp+0x1c before its field 0x24 is tested.
                ctx.R1 = Loads.Word(ctx.R13 + 0x1c);
                // A zero at field 0x24 selects the second copy path at 0x20ad30e; any other value
                // runs the first path.
                ctx.R1 = Loads.Word(ctx.R1 + 0x24);
                {
                    uint _9RD4463 = ctx.R1;
                    ctx.Z = _9RD4463 == 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad30e, true);
                        goto ResumePoint_20ad30e;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad280, 3, true);
                // This path needs R4 >= R6 - 1 as signed integers. Otherwise FUN_020B30B4 is
                // called with the owner and the routine returns 0. Example: with R6 = 3, R4 = 1
                // fails, while R4 = 2 passes with a count of 0, so the loop body never runs but
                // the calls around it still do.
                ctx.R1 = (uint)((int)(ctx.R6) - 1);
                {
                    uint _9RD4465 = ctx.R4;
                    uint _9RD4489;
                    _9RD4489 = ctx.R1;
                    uint _9Result5645 = (uint)((int)(_9RD4465) - (int)(_9RD4489));
                    ctx.N = ((int)_9Result5645) < 0;
                    ctx.Z = _9Result5645 == 0;
                    ctx.C = _9RD4465 >= _9RD4489;
                    ctx.V = ((((_9RD4465 ^ _9RD4489) & (_9RD4465 ^ _9Result5645)) & 0x80000000) != 0);
                    // N == V after R4 − R1 is the signed R4 >= R1 test, and it holds even when the
                    // subtraction overflows. With R4 = 0x7FFFFFFF and R6 = 0, R1 = −1 and the
                    // difference is 0x80000000 with N and V both set, so the first path is taken.
                    if ((ctx.N == ctx.V))
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad2a2, true);
                        goto ResumePoint_20ad2a2;
                    }
                }
            // When this label is reached by falling through from the failed check, R0 still holds
            // the owner passed at entry, because nothing above writes R0. The route from 0x20ad346
            // sets R0 to the owner explicitly.
            ResumePoint_20ad298:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad280, 3, true);
                Recomp.NoteBlock(ctx, 0x20ad298u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x20ad298u);
                }
                // Each constant in this routine is preceded by a word-read charge at an address
                // from 0x20ad494 to 0x20ad4a4, past the epilogue. Here 0x20ad494 pays for the
                // value placed in R1.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad494);
                ctx.R1 = 0x210a215;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20b30b4, true);
                // R14 is the return address with bit 0 set to mark Thumb. PushActiveCall records
                // this call site. If the callee is unwinding and this site cannot take the resume,
                // the routine returns at once and leaves ctx as it is.
                ctx.R14 = 0x20ad29f;
                Recomp.PushActiveCall(0x20ad29eu);
                // FUN_020B30B4 receives the owner in R0 and the constant in R1. Its result is not
                // used, because R0 is set to 0 right after.
                Funcs.FUN_020B30B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad29eu)) return;
            ResumePoint_20ad29e:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad280, 1, true) + CPUTiming.FetchCycles(0x20ad2a0, 1, true);
                Recomp.NoteBlock(ctx, 0x20ad29eu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x20ad29eu);
                }
                // Every failure path ends here and returns 0 in R0.
                ctx.R0 = 0;
                // Only N and Z are written: with R0 = 0, Z is set and N is clear, while C and V
                // keep earlier values.
                ctx.N = ((int)(ctx.R0) < 0);
                ctx.Z = ctx.R0 == 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad490, true);
                goto ResumePoint_20ad490;
            ResumePoint_20ad2a2:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad2a0, 8, true);
                // Entry count = R4 - (R6 - 1). Example: R6 = 3, R4 = 5 gives 3. The count is kept
                // at sp+24 and passed, with the word at [R5+140], to FUN_020A675C; its result is
                // kept at sp+20.
                ctx.R0 = (uint)((int)(ctx.R4) - (int)(ctx.R1));
                Memory.Write32(ctx.R13 + 24, ctx.R0);
                // 140 is 0x8c, the same owner field that is read into R6 before the allocation at
                // 0x20ad3e4.
                ctx.R0 = ctx.R5;
                {
                    uint _9Add5646 = ctx.R0;
                    uint _9RD4491 = 140;
                    ulong _9Wide0005647;
                    // The add is done in 64 bits so that C can be taken from bit 32; the truncated
                    // low word is the address that is loaded.
                    _9Wide0005647 = ((ulong)(_9Add5646) + _9RD4491);
                    uint _9Result5648 = ((uint)(_9Wide0005647));
                    ctx.N = ((int)_9Result5648) < 0;
                    ctx.Z = _9Result5648 == 0;
                    ctx.C = (_9Wide0005647 >> 32) != 0;
                    ctx.V = ((((_9Add5646 ^ _9Result5648) & (_9RD4491 ^ _9Result5648)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5648;
                    ctx.R0 = Loads.Word(ctx.R0);
                }
                // The count is reloaded from sp+24 because R0 now holds the loaded word that goes
                // in as the first argument.
                ctx.R1 = Loads.Word(ctx.R13 + 24);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a675c, true);
                ctx.R14 = 0x20ad2b3;
                Recomp.PushActiveCall(0x20ad2b2u);
                Funcs.FUN_020A675C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad2b2u)) return;
            ResumePoint_20ad2b2:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad2a0, 7, true) + CPUTiming.FetchCycles(0x20ad2c0, 1, true);
                // sp+20 is the same slot as sp+0x14, where the loop body and the FUN_020A67B4 call
                // read this result back.
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                // R0 gets the first stack argument, the base index into the owner table.
                ctx.R0 = Loads.Word(ctx.R13 + 0x60);
                // Start index = first stack argument + R6 - 1. sp+8 keeps it for after the loop
                // and sp+16 is the running index. Example: argument 10 with R6 = 3 gives 12.
                ctx.R1 = (uint)((int)(ctx.R6) - 1);
                {
                    uint _9RD4492 = ctx.R0;
                    uint _9RD4501;
                    _9RD4501 = ctx.R1;
                    ctx.R0 = (uint)((int)(_9RD4492) + (int)(_9RD4501));
                }
                // Storing the start index twice lets the loop advance sp+16 while sp+8 keeps the
                // first value for the FUN_020A4174 call after the loop.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                // R4 stops holding the R3 argument here and becomes the pass counter, starting at
                // 0.
                ctx.R4 = 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad2e8, true);
                goto ResumePoint_20ad2e8;
            ResumePoint_20ad2c2:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad2c0, 10, true);
                Recomp.NoteBlock(ctx, 0x20ad2c2u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x20ad2c2u);
                }
                // The running index is read from sp+16 at the start of each pass, so a resume at
                // 0x20ad2c2 needs no register to hold it.
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                // Entries are 8 bytes, hence the shifts by 3. Each pass first calls FUN_020A4174
                // with new-table entry R4 (field 0x18 of the table at sp+20) and owner entry
                // [sp+16]. It then calls it again with that same owner entry and the fixed address
                // 0x21a75f8. Continuing the example, owner entries 12, 13, 14 go to new entries 0,
                // 1, 2.
                ctx.R6 = (ctx.R0 << 3);
                ctx.R0 = Loads.Word(ctx.R13 + 0x14);
                ctx.R1 = Loads.Word(ctx.R0 + 0x18);
                ctx.R0 = (ctx.R4 << 3);
                ctx.R0 = ctx.R1 + ctx.R0;
                // Example: running index 12 gives R6 = 96, so with [R5+0x18] = 0x2100000 the owner
                // entry is at 0x2100060.
                ctx.R1 = Loads.Word(ctx.R5 + 0x18);
                {
                    uint _9Add5653 = ctx.R1;
                    uint _9RD4505 = ctx.R6;
                    ulong _9Wide0025654;
                    _9Wide0025654 = ((ulong)(_9Add5653) + _9RD4505);
                    uint _9Result5655 = ((uint)(_9Wide0025654));
                    ctx.N = ((int)_9Result5655) < 0;
                    ctx.Z = _9Result5655 == 0;
                    ctx.C = (_9Wide0025654 >> 32) != 0;
                    ctx.V = ((((_9Add5653 ^ _9Result5655) & (_9RD4505 ^ _9Result5655)) & 0x80000000) != 0);
                    ctx.R1 = _9Result5655;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
                ctx.R14 = 0x20ad2d7;
                Recomp.PushActiveCall(0x20ad2d6u);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad2d6u)) return;
            ResumePoint_20ad2d6:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad2c0, 5, true);
                // R6 still holds the owner entry's byte offset, but the base [R5+0x18] is loaded
                // again and the sum is rebuilt for the second call.
                ctx.R0 = Loads.Word(ctx.R5 + 0x18);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad498);
                ctx.R1 = 0x21a75f8;
                {
                    uint _9Add5656 = ctx.R0;
                    uint _9RD4507 = ctx.R6;
                    ulong _9Wide0035657;
                    _9Wide0035657 = ((ulong)(_9Add5656) + _9RD4507);
                    uint _9Result5658 = ((uint)(_9Wide0035657));
                    ctx.N = ((int)_9Result5658) < 0;
                    ctx.Z = _9Result5658 == 0;
                    ctx.C = (_9Wide0035657 >> 32) != 0;
                    ctx.V = ((((_9Add5656 ^ _9Result5658) & (_9RD4507 ^ _9Result5658)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5658;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
                ctx.R14 = 0x20ad2e1;
                Recomp.PushActiveCall(0x20ad2e0u);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad2e0u)) return;
            ResumePoint_20ad2e0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad2e0, 4, true);
                // Both counters advance once per pass: R4 in its register and the owner index in
                // its stack slot, which the next pass reloads at 0x20ad2c2.
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R4 = ctx.R4 + 1;
                ctx.R0 = ctx.R0 + 1;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
            ResumePoint_20ad2e8:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad2e0, 3, true);
                // Loops while R4 < count, compared as signed integers; a count of 0 or below skips
                // the body.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                {
                    // The count is reloaded from sp+24 on every test because R0 is overwritten by
                    // each call in the body. Only N and V are updated, which is all the branch
                    // reads.
                    uint _9RD4511 = ctx.R4;
                    uint _9RD4534;
                    _9RD4534 = ctx.R0;
                    uint _9Result5659 = (uint)((int)(_9RD4511) - (int)(_9RD4534));
                    ctx.N = ((int)_9Result5659) < 0;
                    ctx.V = ((((_9RD4511 ^ _9RD4534) & (_9RD4511 ^ _9Result5659)) & 0x80000000) != 0);
                    if ((ctx.N != ctx.V))
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad2c2, true);
                        goto ResumePoint_20ad2c2;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad2e0, 5, true);
                // After the loop, FUN_020A67B4 is called with a temporary at sp+0x3c and the new
                // table. That temporary is then passed with owner entry [sp+8], the first index
                // copied, to FUN_020A4174, and finally to FUN_020A414C.
                ctx.R4 = ctx.R13 + 0x3c;
                // R1 gets the FUN_020A675C table again from sp+0x14. R4 now holds the sp+0x3c
                // address and is used for the next two calls.
                ctx.R1 = Loads.Word(ctx.R13 + 0x14);
                {
                    // Adding 0 is a move that sets N and Z from the value. C and V always come out
                    // clear because the sum equals the input, and the same pattern recurs
                    // throughout this routine.
                    uint _9Add5660 = ctx.R4;
                    uint _9RD4545 = 0;
                    ulong _9Wide0045661;
                    _9Wide0045661 = ((ulong)(_9Add5660) + _9RD4545);
                    uint _9Result5662 = ((uint)(_9Wide0045661));
                    ctx.N = ((int)_9Result5662) < 0;
                    ctx.Z = _9Result5662 == 0;
                    ctx.C = (_9Wide0045661 >> 32) != 0;
                    ctx.V = ((((_9Add5660 ^ _9Result5662) & (_9RD4545 ^ _9Result5662)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5662;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a67b4, true);
                ctx.R14 = 0x20ad2f9;
                Recomp.PushActiveCall(0x20ad2f8u);
                Funcs.FUN_020A67B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad2f8u)) return;
            ResumePoint_20ad2f8:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad2e0, 4, true) + CPUTiming.FetchCycles(0x20ad300, 3, true);
                // sp+8 holds the first owner index copied; continuing the example, 12 gives R0 =
                // [R5+0x18] + 96.
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R1 = Loads.Word(ctx.R5 + 0x18);
                ctx.R0 = (ctx.R0 << 3);
                ctx.R0 = ctx.R1 + ctx.R0;
                {
                    uint _9Add5666 = ctx.R4;
                    uint _9RD4551 = 0;
                    ulong _9Wide0065667;
                    _9Wide0065667 = ((ulong)(_9Add5666) + _9RD4551);
                    uint _9Result5668 = ((uint)(_9Wide0065667));
                    ctx.N = ((int)_9Result5668) < 0;
                    ctx.Z = _9Result5668 == 0;
                    ctx.C = (_9Wide0065667 >> 32) != 0;
                    ctx.V = ((((_9Add5666 ^ _9Result5668) & (_9RD4551 ^ _9Result5668)) & 0x80000000) != 0);
                    ctx.R1 = _9Result5668;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
                ctx.R14 = 0x20ad307;
                Recomp.PushActiveCall(0x20ad306u);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad306u)) return;
            ResumePoint_20ad306:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad300, 3, true);
                {
                    uint _9Add5669 = ctx.R4;
                    uint _9RD4553 = 0;
                    ulong _9Wide0075670;
                    _9Wide0075670 = ((ulong)(_9Add5669) + _9RD4553);
                    uint _9Result5671 = ((uint)(_9Wide0075670));
                    ctx.N = ((int)_9Result5671) < 0;
                    ctx.Z = _9Result5671 == 0;
                    ctx.C = (_9Wide0075670 >> 32) != 0;
                    ctx.V = ((((_9Add5669 ^ _9Result5671) & (_9RD4553 ^ _9Result5671)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5671;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
                ctx.R14 = 0x20ad30d;
                Recomp.PushActiveCall(0x20ad30cu);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad30cu)) return;
            ResumePoint_20ad30c:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad300, 1, true);
                // The first path ends here and continues at the shared block 0x20ad34a, skipping
                // all of the second path.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad34a, true);
                goto ResumePoint_20ad34a;
            // Reached from the entry check when field 0x24 is zero. At that point R4 is still the
            // R3 argument and R6 is still field 0x40, as loaded at entry.
            ResumePoint_20ad30e:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad300, 2, true);
                {
                    // On the second path, R6 == R4 means there is nothing to copy, and control
                    // goes straight to the common tail.
                    uint _9RD4561 = ctx.R6;
                    uint _9RD4565 = ctx.R4;
                    uint _9Result5672 = (uint)((int)(_9RD4561) - (int)(_9RD4565));
                    ctx.Z = _9Result5672 == 0;
                }
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad34a, true);
                    goto ResumePoint_20ad34a;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad300, 5, true);
                // Field 0x58 of [R7+0x28] is the upper bound, kept at sp+12. A zero bound, or R4
                // >= R6 as signed integers, fails through 0x20ad346 and returns 0.
                ctx.R0 = Loads.Word(ctx.R13 + 0x1c);
                ctx.R0 = Loads.Word(ctx.R0 + 0x58);
                // sp+12 is reread at each loop test because R0 is used for call arguments inside
                // the loop.
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                {
                    uint _9RD4566 = ctx.R0;
                    ctx.Z = _9RD4566 == 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad346, true);
                        goto ResumePoint_20ad346;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad300, 2, true);
                {
                    uint _9RD4568 = ctx.R4;
                    uint _9RD4592;
                    _9RD4592 = ctx.R6;
                    uint _9Result5673 = (uint)((int)(_9RD4568) - (int)(_9RD4592));
                    ctx.N = ((int)_9Result5673) < 0;
                    ctx.V = ((((_9RD4568 ^ _9RD4592) & (_9RD4568 ^ _9Result5673)) & 0x80000000) != 0);
                    if ((ctx.N == ctx.V))
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad346, true);
                        goto ResumePoint_20ad346;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad320, 3, true);
                // The source index starts at bound - (R6 - R4), so the entries just below the
                // bound are taken. Example: R6 = 5, R4 = 2, bound 10 copy source entries 7, 8, 9
                // to owner entries arg + 2, arg + 3, arg + 4.
                ctx.R1 = (uint)((int)(ctx.R6) - (int)(ctx.R4));
                // From here R6 is the source index, not field 0x40. With R4 < R6 and no overflow,
                // R1 is at least 1, so the start lies below the bound and the loop runs at least
                // once.
                ctx.R6 = (uint)((int)(ctx.R0) - (int)(ctx.R1));
                // The jump goes to the test at 0x20ad33e first, so the bound is checked before the
                // first pass.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad33e, true);
                goto ResumePoint_20ad33e;
            ResumePoint_20ad326:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad320, 11, true);
                Recomp.NoteBlock(ctx, 0x20ad326u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x20ad326u);
                }
                // The destination is owner entry (first stack argument + R4) and the source is
                // entry R6 of the table at [R7+0x30]. Both advance by one per pass.
                ctx.R1 = Loads.Word(ctx.R13 + 0x60);
                ctx.R0 = Loads.Word(ctx.R5 + 0x18);
                ctx.R1 = ctx.R1 + ctx.R4;
                ctx.R1 = (ctx.R1 << 3);
                ctx.R0 = ctx.R0 + ctx.R1;
                // Continuing the example, the first pass uses destination entry arg + 2 and source
                // entry 7, at byte offsets (arg + 2) × 8 and 56.
                ctx.R2 = Loads.Word(ctx.R7 + 0x30);
                ctx.R1 = (ctx.R6 << 3);
                ctx.R1 = ctx.R2 + ctx.R1;
                {
                    // R4 rises before the call and R6 only after it, so a resume at 0x20ad33c
                    // finds R4 already advanced and only R6 left to step.
                    uint _9Add5674 = ctx.R4;
                    uint _9RD4577 = 1;
                    ulong _9Wide0085675;
                    _9Wide0085675 = ((ulong)(_9Add5674) + _9RD4577);
                    uint _9Result5676 = ((uint)(_9Wide0085675));
                    ctx.N = ((int)_9Result5676) < 0;
                    ctx.Z = _9Result5676 == 0;
                    ctx.C = (_9Wide0085675 >> 32) != 0;
                    ctx.V = ((((_9Add5674 ^ _9Result5676) & (_9RD4577 ^ _9Result5676)) & 0x80000000) != 0);
                    ctx.R4 = _9Result5676;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
                ctx.R14 = 0x20ad33d;
                Recomp.PushActiveCall(0x20ad33cu);
                // FUN_020A4174 gets the owner destination entry in R0 and the source entry in R1,
                // both computed just above.
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad33cu)) return;
            ResumePoint_20ad33c:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad320, 1, true);
                ctx.R6 = ctx.R6 + 1;
            ResumePoint_20ad33e:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad320, 1, true) + CPUTiming.FetchCycles(0x20ad340, 2, true);
                // The bound saved at sp+12 is reloaded for every test.
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                {
                    uint _9RD4597 = ctx.R6;
                    uint _9RD4604;
                    _9RD4604 = ctx.R0;
                    uint _9Result5680 = (uint)((int)(_9RD4597) - (int)(_9RD4604));
                    ctx.N = ((int)_9Result5680) < 0;
                    ctx.V = ((((_9RD4597 ^ _9RD4604) & (_9RD4597 ^ _9Result5680)) & 0x80000000) != 0);
                    // Loops while R6 < bound, compared as signed integers.
                    if ((ctx.N != ctx.V))
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad326, true);
                        goto ResumePoint_20ad326;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad340, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad34a, true);
                goto ResumePoint_20ad34a;
            ResumePoint_20ad346:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad340, 2, true);
                {
                    // Puts the owner in R0 for FUN_020B30B4 at 0x20ad298, after which the routine
                    // returns 0.
                    uint _9Add5681 = ctx.R5;
                    uint _9RD4605 = 0;
                    ulong _9Wide0115682;
                    _9Wide0115682 = ((ulong)(_9Add5681) + _9RD4605);
                    uint _9Result5683 = ((uint)(_9Wide0115682));
                    ctx.N = ((int)_9Result5683) < 0;
                    ctx.Z = _9Result5683 == 0;
                    ctx.C = (_9Wide0115682 >> 32) != 0;
                    ctx.V = ((((_9Add5681 ^ _9Result5683) & (_9RD4605 ^ _9Result5683)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5683;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad298, true);
                goto ResumePoint_20ad298;
            ResumePoint_20ad34a:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad340, 4, true);
                // Only when [R7+0x18] equals 0x8010000 is owner entry (first stack argument)
                // passed, together with [R7+0x1c] + 12, to FUN_020A4350.
                ctx.R1 = Loads.Word(ctx.R7 + 0x18);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad49c);
                ctx.R0 = 0x8010000;
                {
                    uint _9RD4606 = ctx.R1;
                    uint _9RD4607 = ctx.R0;
                    uint _9Result5684 = (uint)((int)(_9RD4606) - (int)(_9RD4607));
                    // Only Z is set from the difference, so the test is plain equality: any value
                    // other than 0x8010000 skips to 0x20ad362.
                    ctx.Z = _9Result5684 == 0;
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad362, true);
                    goto ResumePoint_20ad362;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad340, 7, true) + CPUTiming.FetchCycles(0x20ad360, 1, true);
                // The owner entry uses the same 8-byte scaling; a first stack argument of 10 gives
                // byte offset 80 from [R5+0x18].
                ctx.R0 = Loads.Word(ctx.R13 + 0x60);
                ctx.R1 = Loads.Word(ctx.R5 + 0x18);
                ctx.R0 = (ctx.R0 << 3);
                ctx.R0 = ctx.R1 + ctx.R0;
                // R1 becomes [R7+0x1c] plus 12, an address 12 bytes past the word the source holds
                // at +0x1c.
                ctx.R1 = Loads.Word(ctx.R7 + 0x1c);
                {
                    uint _9Add5685 = ctx.R1;
                    uint _9RD4608 = 12;
                    ulong _9Wide0125686;
                    _9Wide0125686 = ((ulong)(_9Add5685) + _9RD4608);
                    uint _9Result5687 = ((uint)(_9Wide0125686));
                    ctx.N = ((int)_9Result5687) < 0;
                    ctx.Z = _9Result5687 == 0;
                    ctx.C = (_9Wide0125686 >> 32) != 0;
                    ctx.V = ((((_9Add5685 ^ _9Result5687) & (_9RD4608 ^ _9Result5687)) & 0x80000000) != 0);
                    ctx.R1 = _9Result5687;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4350, true);
                ctx.R14 = 0x20ad363;
                Recomp.PushActiveCall(0x20ad362u);
                Funcs.FUN_020A4350(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad362u)) return;
            ResumePoint_20ad362:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad360, 9, true);
                // FUN_020AFE0C receives the owner, the first stack argument, that argument plus
                // the word saved at sp+0x20, and only the low byte of the second stack argument.
                ctx.R1 = Loads.Word(ctx.R13 + 0x60);
                ctx.R2 = Loads.Word(ctx.R13 + 0x20);
                ctx.R3 = ctx.R1;
                // Example: a first stack argument of 10 with [sp+0x20] = 6 gives R2 = 16.
                ctx.R2 = (uint)((int)(ctx.R3) + (int)(ctx.R2));
                // R3 first holds the address sp+0x60. The byte at its +4 comes from the second
                // stack argument's slot at sp+0x64.
                ctx.R3 = ctx.R13 + 0x60;
                ctx.R3 = Memory.Read8(ctx.R3 + 4);
                {
                    uint _9Add5688 = ctx.R5;
                    uint _9RD4609 = 0;
                    ulong _9Wide0135689;
                    _9Wide0135689 = ((ulong)(_9Add5688) + _9RD4609);
                    uint _9Result5690 = ((uint)(_9Wide0135689));
                    ctx.N = ((int)_9Result5690) < 0;
                    ctx.Z = _9Result5690 == 0;
                    ctx.C = (_9Wide0135689 >> 32) != 0;
                    ctx.V = ((((_9Add5688 ^ _9Result5690) & (_9RD4609 ^ _9Result5690)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5690;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20afe0c, true);
                ctx.R14 = 0x20ad375;
                Recomp.PushActiveCall(0x20ad374u);
                Funcs.FUN_020AFE0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad374u)) return;
            ResumePoint_20ad374:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad360, 5, true);
                // sp+0x34 holds a temporary that FUN_020AD4A8 gets together with the source. The
                // temporary is passed with [R5+0x84] + 8 to FUN_020A4174, then to FUN_020A414C.
                ctx.R4 = ctx.R13 + 0x34;
                ctx.R0 = ctx.R4;
                {
                    uint _9Add5691 = ctx.R7;
                    uint _9RD4610 = 0;
                    ulong _9Wide0145692;
                    _9Wide0145692 = ((ulong)(_9Add5691) + _9RD4610);
                    uint _9Result5693 = ((uint)(_9Wide0145692));
                    ctx.N = ((int)_9Result5693) < 0;
                    ctx.Z = _9Result5693 == 0;
                    ctx.C = (_9Wide0145692 >> 32) != 0;
                    ctx.V = ((((_9Add5691 ^ _9Result5693) & (_9RD4610 ^ _9Result5693)) & 0x80000000) != 0);
                    ctx.R1 = _9Result5693;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad4a8, true);
                ctx.R14 = 0x20ad37f;
                Recomp.PushActiveCall(0x20ad37eu);
                Funcs.FUN_020AD4A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad37eu)) return;
            ResumePoint_20ad37e:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad360, 1, true) + CPUTiming.FetchCycles(0x20ad380, 6, true);
                ctx.R0 = ctx.R5;
                // The word at [R5+0x84] is used as an address and 8 is added to it, so the first
                // argument points 8 bytes into that record; R1 gets the temporary.
                ctx.R0 = ctx.R0 + 0x84;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = ctx.R4;
                {
                    uint _9Add5694 = ctx.R0;
                    uint _9RD4611 = 0x8;
                    ulong _9Wide0155695;
                    _9Wide0155695 = ((ulong)(_9Add5694) + _9RD4611);
                    uint _9Result5696 = ((uint)(_9Wide0155695));
                    ctx.N = ((int)_9Result5696) < 0;
                    ctx.Z = _9Result5696 == 0;
                    ctx.C = (_9Wide0155695 >> 32) != 0;
                    ctx.V = ((((_9Add5694 ^ _9Result5696) & (_9RD4611 ^ _9Result5696)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5696;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
                ctx.R14 = 0x20ad38d;
                Recomp.PushActiveCall(0x20ad38cu);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad38cu)) return;
            ResumePoint_20ad38c:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad380, 3, true);
                {
                    uint _9Add5697 = ctx.R4;
                    uint _9RD4614 = 0;
                    ulong _9Wide0165698;
                    _9Wide0165698 = ((ulong)(_9Add5697) + _9RD4614);
                    uint _9Result5699 = ((uint)(_9Wide0165698));
                    ctx.N = ((int)_9Result5699) < 0;
                    ctx.Z = _9Result5699 == 0;
                    ctx.C = (_9Wide0165698 >> 32) != 0;
                    ctx.V = ((((_9Add5697 ^ _9Result5699) & (_9RD4614 ^ _9Result5699)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5699;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
                ctx.R14 = 0x20ad393;
                Recomp.PushActiveCall(0x20ad392u);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad392u)) return;
            ResumePoint_20ad392:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad380, 7, true) + CPUTiming.FetchCycles(0x20ad3a0, 16, true) + CPUTiming.FetchCycles(0x20ad3c0, 1, true);
                // Fills the record at [R5+0x84]: +4 gets field 0x3c of [R7+0x28], +0 gets
                // [R7+0x28] + 0x64, and +32 gets the R2 argument. The record pointer is reloaded
                // from R5 before each store.
                ctx.R0 = Loads.Word(ctx.R13 + 0x1c);
                ctx.R1 = Loads.Word(ctx.R0 + 0x3c);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x84;
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13 + 0x1c);
                ctx.R0 = ctx.R0 + 0x64;
                // This overwrites sp+0x1c with [R7+0x28] + 0x64. Later code that needs [R7+0x28]
                // reloads it from R7 rather than from this slot.
                Memory.Write32(ctx.R13 + 0x1c, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x84;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x1c);
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x84;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13);
                // [sp] still holds the R2 argument saved in the prologue; this routine writes no
                // other value to that slot.
                Memory.Write32(ctx.R1 + 32, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x48;
                // A nonzero byte at [R5+0x48] adds a call to FUN_020AEFCC with the owner, 0x63 and
                // 0.
                ctx.R0 = Memory.Read8(ctx.R0);
                {
                    uint _9RD4617 = ctx.R0;
                    // The whole byte is tested, so any nonzero value, not only 1, runs the call.
                    ctx.Z = _9RD4617 == 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad3cc, true);
                        goto ResumePoint_20ad3cc;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad3c0, 5, true);
                {
                    uint _9Add5700 = ctx.R5;
                    uint _9RD4618 = 0;
                    ulong _9Wide0175701;
                    _9Wide0175701 = ((ulong)(_9Add5700) + _9RD4618);
                    uint _9Result5702 = ((uint)(_9Wide0175701));
                    ctx.C = (_9Wide0175701 >> 32) != 0;
                    ctx.V = ((((_9Add5700 ^ _9Result5702) & (_9RD4618 ^ _9Result5702)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5702;
                    // R1 = 0x63 and R2 = 0 complete the arguments. N and Z here come from R2, so Z
                    // ends set.
                    ctx.R1 = 0x63;
                    ctx.R2 = 0;
                    ctx.N = ((int)ctx.R2 < 0);
                    ctx.Z = ctx.R2 == 0;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20aefcc, true);
                ctx.R14 = 0x20ad3cd;
                Recomp.PushActiveCall(0x20ad3ccu);
                Funcs.FUN_020AEFCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad3ccu)) return;
            ResumePoint_20ad3cc:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad3c0, 6, true);
                ctx.R0 = Loads.Word(ctx.R7 + 0x28);
                // sp+4 gets the [R7+0x28] pointer because sp+0x1c now holds that pointer plus
                // 0x64. The block at 0x20ad43e reads it back from sp+4.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R0 + 0x20;
                // A zero byte at field 0x20 of [R7+0x28] skips creating the object and returns 1.
                ctx.R0 = Memory.Read8(ctx.R0);
                {
                    uint _9RD4619 = ctx.R0;
                    uint _9RD4622 = 0;
                    uint _9Result5703 = (uint)((int)(_9RD4619) - (int)(_9RD4622));
                    ctx.Z = _9Result5703 == 0;
                    // Compared with 0, C always ends set and V clear; only Z decides the branch.
                    ctx.C = _9RD4619 >= _9RD4622;
                    ctx.V = ((((_9RD4619 ^ _9RD4622) & (_9RD4619 ^ _9Result5703)) & 0x80000000) != 0);
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad48e, true);
                        goto ResumePoint_20ad48e;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad3c0, 4, true) + CPUTiming.FetchCycles(0x20ad3e0, 2, true);
                ctx.R0 = ctx.R5;
                {
                    uint _9Add5704 = ctx.R0;
                    uint _9RD4623 = 0x8c;
                    ulong _9Wide0185705;
                    _9Wide0185705 = ((ulong)(_9Add5704) + _9RD4623);
                    uint _9Result5706 = ((uint)(_9Wide0185705));
                    ctx.C = (_9Wide0185705 >> 32) != 0;
                    ctx.V = ((((_9Add5704 ^ _9Result5706) & (_9RD4623 ^ _9Result5706)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5706;
                    // [R5+0x8c] is read into R6 before the call because R6 survives calls. It is
                    // later stored at +20 in the new object and, plus 0x44, passed to FUN_020ABB24
                    // with the object.
                    ctx.R6 = Loads.Word(ctx.R0);
                }
                // FUN_020A8BA0 is called with 0x68, and its result is kept in R4 as the new
                // object.
                ctx.R0 = 0x68;
                ctx.N = ((int)ctx.R0 < 0);
                ctx.Z = ctx.R0 == 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8ba0, true);
                ctx.R14 = 0x20ad3e5;
                Recomp.PushActiveCall(0x20ad3e4u);
                Funcs.FUN_020A8BA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad3e4u)) return;
            ResumePoint_20ad3e4:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad3e0, 2, true);
                {
                    uint _9Add5707 = ctx.R0;
                    uint _9RD4624 = 0;
                    ulong _9Wide0195708;
                    _9Wide0195708 = ((ulong)(_9Add5707) + _9RD4624);
                    uint _9Result5709 = ((uint)(_9Wide0195708));
                    ctx.N = ((int)_9Result5709) < 0;
                    ctx.Z = _9Result5709 == 0;
                    ctx.C = (_9Wide0195708 >> 32) != 0;
                    ctx.V = ((((_9Add5707 ^ _9Result5709) & (_9RD4624 ^ _9Result5709)) & 0x80000000) != 0);
                    ctx.R4 = _9Result5709;
                    // The Z flag set by the move above is the null test on the allocation result.
                    // On 0, initialisation is skipped, but FUN_020A8F14 still runs with R4 = 0,
                    // and only its result decides failure.
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad43e, true);
                        goto ResumePoint_20ad43e;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad3e0, 2, true);
                // R0 still holds the allocation result that was copied to R4, so FUN_020A450C
                // receives the new object.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a450c, true);
                ctx.R14 = 0x20ad3ed;
                Recomp.PushActiveCall(0x20ad3ecu);
                Funcs.FUN_020A450C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad3ecu)) return;
            ResumePoint_20ad3ec:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad3e0, 10, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad4a0);
                ctx.R0 = 0x2109e7c;
                // FUN_020A450C has already run on the object before these stores. Word 0 gets
                // 0x2109e7c, +24 gets 0x1000001 and +0x1c gets 0.
                Memory.Write32(ctx.R4, ctx.R0);
                // The same word at 0x20ad4a4 is charged again when 0x20ad450 loads 0x1000001 for
                // the stack temporary.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad4a4);
                ctx.R0 = 0x1000001;
                Memory.Write32(ctx.R4 + 24, ctx.R0);
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 0x1c, ctx.R0);
                // The members at +0x20, +0x2c and +0x58 are each passed to their own routine, in
                // this order.
                ctx.R0 = ctx.R4;
                {
                    // Each member address is formed from R4, which holds the object through these
                    // calls, while R0 is rebuilt before every call.
                    uint _9Add5710 = ctx.R0;
                    uint _9RD4625 = 0x20;
                    ulong _9Wide0205711;
                    _9Wide0205711 = ((ulong)(_9Add5710) + _9RD4625);
                    uint _9Result5712 = ((uint)(_9Wide0205711));
                    ctx.N = ((int)_9Result5712) < 0;
                    ctx.Z = _9Result5712 == 0;
                    ctx.C = (_9Wide0205711 >> 32) != 0;
                    ctx.V = ((((_9Add5710 ^ _9Result5712) & (_9RD4625 ^ _9Result5712)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5712;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a463c, true);
                ctx.R14 = 0x20ad401;
                Recomp.PushActiveCall(0x20ad400u);
                Funcs.FUN_020A463C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad400u)) return;
            ResumePoint_20ad400:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad400, 4, true);
                ctx.R0 = ctx.R4;
                {
                    uint _9Add5713 = ctx.R0;
                    uint _9RD4626 = 0x2c;
                    ulong _9Wide0215714;
                    _9Wide0215714 = ((ulong)(_9Add5713) + _9RD4626);
                    uint _9Result5715 = ((uint)(_9Wide0215714));
                    ctx.N = ((int)_9Result5715) < 0;
                    ctx.Z = _9Result5715 == 0;
                    ctx.C = (_9Wide0215714 >> 32) != 0;
                    ctx.V = ((((_9Add5713 ^ _9Result5715) & (_9RD4626 ^ _9Result5715)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5715;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ac9b8, true);
                ctx.R14 = 0x20ad409;
                Recomp.PushActiveCall(0x20ad408u);
                Funcs.FUN_020AC9B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad408u)) return;
            ResumePoint_20ad408:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad400, 4, true);
                ctx.R0 = ctx.R4;
                {
                    uint _9Add5716 = ctx.R0;
                    uint _9RD4629 = 0x58;
                    ulong _9Wide0225717;
                    _9Wide0225717 = ((ulong)(_9Add5716) + _9RD4629);
                    uint _9Result5718 = ((uint)(_9Wide0225717));
                    ctx.N = ((int)_9Result5718) < 0;
                    ctx.Z = _9Result5718 == 0;
                    ctx.C = (_9Wide0225717 >> 32) != 0;
                    ctx.V = ((((_9Add5716 ^ _9Result5718) & (_9RD4629 ^ _9Result5718)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5718;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ac820, true);
                ctx.R14 = 0x20ad411;
                Recomp.PushActiveCall(0x20ad410u);
                Funcs.FUN_020AC820(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad410u)) return;
            ResumePoint_20ad410:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad400, 4, true);
                // A temporary at sp+0x24 is built from the source by FUN_020AD4A8. It is passed
                // with object field +0x18 to FUN_020A4174, then to FUN_020A414C.
                ctx.R0 = ctx.R13 + 0x24;
                {
                    uint _9Add5719 = ctx.R7;
                    uint _9RD4632 = 0;
                    ulong _9Wide0235720;
                    _9Wide0235720 = ((ulong)(_9Add5719) + _9RD4632);
                    uint _9Result5721 = ((uint)(_9Wide0235720));
                    ctx.N = ((int)_9Result5721) < 0;
                    ctx.Z = _9Result5721 == 0;
                    ctx.C = (_9Wide0235720 >> 32) != 0;
                    ctx.V = ((((_9Add5719 ^ _9Result5721) & (_9RD4632 ^ _9Result5721)) & 0x80000000) != 0);
                    ctx.R1 = _9Result5721;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad4a8, true);
                ctx.R14 = 0x20ad419;
                Recomp.PushActiveCall(0x20ad418u);
                Funcs.FUN_020AD4A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad418u)) return;
            ResumePoint_20ad418:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad400, 4, true) + CPUTiming.FetchCycles(0x20ad420, 1, true);
                ctx.R0 = ctx.R4;
                {
                    uint _9Add5722 = ctx.R0;
                    uint _9RD4633 = 0x18;
                    ulong _9Wide0245723;
                    _9Wide0245723 = ((ulong)(_9Add5722) + _9RD4633);
                    uint _9Result5724 = ((uint)(_9Wide0245723));
                    ctx.N = ((int)_9Result5724) < 0;
                    ctx.Z = _9Result5724 == 0;
                    ctx.C = (_9Wide0245723 >> 32) != 0;
                    ctx.V = ((((_9Add5722 ^ _9Result5724) & (_9RD4633 ^ _9Result5724)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5724;
                    // R1 is set to sp+0x24 again, the same temporary that FUN_020AD4A8 received in
                    // R0.
                    ctx.R1 = ctx.R13 + 0x24;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
                ctx.R14 = 0x20ad423;
                Recomp.PushActiveCall(0x20ad422u);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad422u)) return;
            ResumePoint_20ad422:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad420, 3, true);
                // The temporary's address is recomputed from SP because R4–R7 now hold the object,
                // owner, [R5+0x8c] value and source.
                ctx.R0 = ctx.R13 + 0x24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
                ctx.R14 = 0x20ad429;
                Recomp.PushActiveCall(0x20ad428u);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad428u)) return;
            ResumePoint_20ad428:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad420, 11, true);
                // Clears the words at +100, +60, +12 and +16, and stores the [R5+0x8c] value at
                // +20.
                ctx.R0 = 0;
                Memory.Write32(ctx.R4 + 100, ctx.R0);
                Memory.Write32(ctx.R4 + 60, ctx.R0);
                Memory.Write32(ctx.R4 + 12, ctx.R0);
                Memory.Write32(ctx.R4 + 16, ctx.R0);
                Memory.Write32(ctx.R4 + 20, ctx.R6);
                // Example: a [R5+0x8c] value of 0x2200000 is stored at +20 unchanged, and
                // 0x2200044 goes to FUN_020ABB24 in R0, with the object in R1.
                ctx.R6 = ctx.R6 + 0x44;
                ctx.R0 = ctx.R6;
                {
                    uint _9Add5725 = ctx.R4;
                    uint _9RD4634 = 0;
                    ulong _9Wide0255726;
                    _9Wide0255726 = ((ulong)(_9Add5725) + _9RD4634);
                    uint _9Result5727 = ((uint)(_9Wide0255726));
                    ctx.N = ((int)_9Result5727) < 0;
                    ctx.Z = _9Result5727 == 0;
                    ctx.C = (_9Wide0255726 >> 32) != 0;
                    ctx.V = ((((_9Add5725 ^ _9Result5727) & (_9RD4634 ^ _9Result5727)) & 0x80000000) != 0);
                    ctx.R1 = _9Result5727;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20abb24, true);
                ctx.R14 = 0x20ad43f;
                Recomp.PushActiveCall(0x20ad43eu);
                Funcs.FUN_020ABB24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad43eu)) return;
            ResumePoint_20ad43e:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad420, 1, true) + CPUTiming.FetchCycles(0x20ad440, 5, true);
                // FUN_020A8F14 receives the object (or 0), the owner, and field 0x1c of [R7+0x28]
                // reloaded through sp+4. A zero result returns 0 through 0x20ad29e.
                ctx.R2 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = ctx.R4;
                ctx.R2 = Loads.Word(ctx.R2 + 0x1c);
                {
                    uint _9Add5728 = ctx.R5;
                    uint _9RD4635 = 0;
                    ulong _9Wide0265729;
                    _9Wide0265729 = ((ulong)(_9Add5728) + _9RD4635);
                    uint _9Result5730 = ((uint)(_9Wide0265729));
                    ctx.N = ((int)_9Result5730) < 0;
                    ctx.Z = _9Result5730 == 0;
                    ctx.C = (_9Wide0265729 >> 32) != 0;
                    ctx.V = ((((_9Add5728 ^ _9Result5730) & (_9RD4635 ^ _9Result5730)) & 0x80000000) != 0);
                    ctx.R1 = _9Result5730;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8f14, true);
                ctx.R14 = 0x20ad44b;
                Recomp.PushActiveCall(0x20ad44au);
                Funcs.FUN_020A8F14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad44au)) return;
            ResumePoint_20ad44a:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad440, 2, true);
                {
                    uint _9RD4636 = ctx.R0;
                    uint _9RD4638 = 0;
                    uint _9Result5731 = (uint)((int)(_9RD4636) - (int)(_9RD4638));
                    ctx.Z = _9Result5731 == 0;
                    ctx.C = _9RD4636 >= _9RD4638;
                    ctx.V = ((((_9RD4636 ^ _9RD4638) & (_9RD4636 ^ _9Result5731)) & 0x80000000) != 0);
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad450, true);
                        goto ResumePoint_20ad450;
                    }
                }
                // A zero result enters at 0x20ad29e, past the FUN_020B30B4 call at 0x20ad298, so
                // this failure returns 0 without making that call.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad440, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad29e, true);
                goto ResumePoint_20ad29e;
            ResumePoint_20ad450:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad440, 8, true) + CPUTiming.FetchCycles(0x20ad460, 3, true);
                // A temporary at sp+0x44 gets 0x1000001 and 0, the same pair written to the
                // object's +24 and +0x1c. It is passed as R3 to FUN_020AD528 along with the owner,
                // 1 and the R2 argument.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad4a4);
                ctx.R0 = 0x1000001;
                // 68 and 72 are sp+0x44 and sp+0x48. R6 keeps the temporary's address across the
                // four calls before the last FUN_020A414C, which receives it.
                ctx.R6 = ctx.R13 + 68;
                Memory.Write32(ctx.R13 + 68, ctx.R0);
                ctx.R0 = 0;
                Memory.Write32(ctx.R13 + 72, ctx.R0);
                ctx.R2 = Loads.Word(ctx.R13);
                ctx.R0 = ctx.R5;
                ctx.R1 = 1;
                {
                    uint _9Add6725 = ctx.R6;
                    uint _9RD4641 = 0;
                    ulong _9Wide0256726;
                    _9Wide0256726 = ((ulong)(_9Add6725) + _9RD4641);
                    uint _9Result6727 = ((uint)(_9Wide0256726));
                    ctx.N = ((int)_9Result6727) < 0;
                    ctx.Z = _9Result6727 == 0;
                    ctx.C = (_9Wide0256726 >> 32) != 0;
                    ctx.V = ((((_9Add6725 ^ _9Result6727) & (_9RD4641 ^ _9Result6727)) & 0x80000000) != 0);
                    ctx.R3 = _9Result6727;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad528, true);
                ctx.R14 = 0x20ad467;
                Recomp.PushActiveCall(0x20ad466u);
                Funcs.FUN_020AD528(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad466u)) return;
            ResumePoint_20ad466:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad460, 5, true);
                // sp+0x2c holds a temporary built by FUN_020AD4E8 from the object. It is passed,
                // with owner entry [R5+0x28] + R2 argument, to FUN_020A4174. Example: [R5+0x28] =
                // 4 and R2 = 2 give entry 6, byte offset 48.
                ctx.R7 = ctx.R13 + 0x2c;
                ctx.R0 = ctx.R7;
                {
                    uint _9Add5728 = ctx.R4;
                    uint _9RD4642 = 0;
                    ulong _9Wide0275729;
                    _9Wide0275729 = ((ulong)(_9Add5728) + _9RD4642);
                    uint _9Result5730 = ((uint)(_9Wide0275729));
                    ctx.N = ((int)_9Result5730) < 0;
                    ctx.Z = _9Result5730 == 0;
                    ctx.C = (_9Wide0275729 >> 32) != 0;
                    ctx.V = ((((_9Add5728 ^ _9Result5730) & (_9RD4642 ^ _9Result5730)) & 0x80000000) != 0);
                    ctx.R1 = _9Result5730;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad4e8, true);
                ctx.R14 = 0x20ad471;
                Recomp.PushActiveCall(0x20ad470u);
                Funcs.FUN_020AD4E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad470u)) return;
            ResumePoint_20ad470:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad460, 8, true) + CPUTiming.FetchCycles(0x20ad480, 1, true);
                ctx.R2 = Loads.Word(ctx.R5 + 0x28);
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R0 = Loads.Word(ctx.R5 + 0x18);
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = (ctx.R1 << 3);
                ctx.R0 = ctx.R0 + ctx.R1;
                {
                    uint _9Add5737 = ctx.R7;
                    uint _9RD4648 = 0;
                    ulong _9Wide0305738;
                    _9Wide0305738 = ((ulong)(_9Add5737) + _9RD4648);
                    uint _9Result5739 = ((uint)(_9Wide0305738));
                    ctx.N = ((int)_9Result5739) < 0;
                    ctx.Z = _9Result5739 == 0;
                    ctx.C = (_9Wide0305738 >> 32) != 0;
                    ctx.V = ((((_9Add5737 ^ _9Result5739) & (_9RD4648 ^ _9Result5739)) & 0x80000000) != 0);
                    ctx.R1 = _9Result5739;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
                ctx.R14 = 0x20ad483;
                Recomp.PushActiveCall(0x20ad482u);
                Funcs.FUN_020A4174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad482u)) return;
            ResumePoint_20ad482:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad480, 3, true);
                {
                    uint _9Add5740 = ctx.R7;
                    uint _9RD4649 = 0;
                    ulong _9Wide0315741;
                    _9Wide0315741 = ((ulong)(_9Add5740) + _9RD4649);
                    uint _9Result5742 = ((uint)(_9Wide0315741));
                    ctx.N = ((int)_9Result5742) < 0;
                    ctx.Z = _9Result5742 == 0;
                    ctx.C = (_9Wide0315741 >> 32) != 0;
                    ctx.V = ((((_9Add5740 ^ _9Result5742) & (_9RD4649 ^ _9Result5742)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5742;
                }
                // Both temporaries, sp+0x2c and then sp+0x44, go to FUN_020A414C after their last
                // use.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
                ctx.R14 = 0x20ad489;
                Recomp.PushActiveCall(0x20ad488u);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad488u)) return;
            ResumePoint_20ad488:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad480, 3, true);
                {
                    // R6 still holds sp+0x44 from 0x20ad450, so this temporary is released last.
                    uint _9Add5743 = ctx.R6;
                    uint _9RD4650 = 0;
                    ulong _9Wide0325744;
                    _9Wide0325744 = ((ulong)(_9Add5743) + _9RD4650);
                    uint _9Result5745 = ((uint)(_9Wide0325744));
                    ctx.N = ((int)_9Result5745) < 0;
                    ctx.Z = _9Result5745 == 0;
                    ctx.C = (_9Wide0325744 >> 32) != 0;
                    ctx.V = ((((_9Add5743 ^ _9Result5745) & (_9RD4650 ^ _9Result5745)) & 0x80000000) != 0);
                    ctx.R0 = _9Result5745;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
                ctx.R14 = 0x20ad48f;
                Recomp.PushActiveCall(0x20ad48eu);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad48eu)) return;
            // The field 0x20 byte only gates creating the object; when the skip reaches here, the
            // copies and the [R5+0x84] record updates have already run.
            ResumePoint_20ad48e:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad480, 1, true);
                {
                    // All success paths meet here and return 1 in R0.
                    uint _9RD4291 = 1;
                    ctx.N = ((int)_9RD4291 < 0);
                    ctx.Z = _9RD4291 == 0;
                    ctx.R0 = _9RD4291;
                }
                uint jumpTarget;
            // Both results reach this label with R0 already set, 0 from 0x20ad29e and 1 from just
            // above, and nothing in the epilogue writes R0.
            ResumePoint_20ad490:
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ad480, 2, true);
                    // Drops the 0x4c bytes of locals, then pops R4–R7 and takes the saved R14 as
                    // the jump target, the reverse of the prologue.
                    ctx.R13 = ctx.R13 + 0x4c;
                    {
                        uint _9RD5746 = ctx.R13;
                        uint _9RD5751;
                        _9RD5751 = _9RD5746;
                        ctx.R4 = Memory.Read32(_9RD5751);
                        ctx.R5 = Memory.Read32(_9RD5751 + 4);
                        ctx.R6 = Memory.Read32(_9RD5751 + 8);
                        ctx.R7 = Memory.Read32(_9RD5751 + 12);
                        jumpTarget = Memory.Read32(_9RD5751 + 16);
                        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_9RD5751, 5, false);
                        // The net SP change is zero: entry S, frame S − 0x60, plus 0x4c gives S −
                        // 0x14, and plus 0x14 gives S back.
                        ctx.R13 = _9RD5746 + 0x14;
                    }
                    // JumpCycles is charged using bit 0 of the popped address before that address
                    // is classified.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 0x1u) != 0);
                    uint addr = jumpTarget & ~1u;
                    // A popped address equal to the caller's R14 is an ordinary return. Both
                    // values have bit 0 cleared, so the compare ignores the Thumb bit.
                    if (addr == recompTarget)
                    {
                        goto TailReturn_20ad270u;
                    }
                    // Reached only when the saved-R14 word is not the caller's return address. If
                    // it names one of this routine's labels, execution continues there in place.
                    switch (addr)
                    {
                        // 0x20ad2b2, for one, is not listed, so a popped address naming it reaches
                        // the jump error below. A target of 0x20ad490 reruns the epilogue and pops
                        // again.
                        case 0x20ad298u: goto ResumePoint_20ad298;
                        case 0x20ad29eu: goto ResumePoint_20ad29e;
                        case 0x20ad2a2u: goto ResumePoint_20ad2a2;
                        case 0x20ad2c2u: goto ResumePoint_20ad2c2;
                        case 0x20ad2e8u: goto ResumePoint_20ad2e8;
                        case 0x20ad30eu: goto ResumePoint_20ad30e;
                        case 0x20ad326u: goto ResumePoint_20ad326;
                        case 0x20ad33eu: goto ResumePoint_20ad33e;
                        case 0x20ad346u: goto ResumePoint_20ad346;
                        case 0x20ad34au: goto ResumePoint_20ad34a;
                        case 0x20ad362u: goto ResumePoint_20ad362;
                        case 0x20ad3ccu: goto ResumePoint_20ad3cc;
                        case 0x20ad43eu: goto ResumePoint_20ad43e;
                        case 0x20ad450u: goto ResumePoint_20ad450;
                        case 0x20ad48eu: goto ResumePoint_20ad48e;
                        case 0x20ad490u: goto ResumePoint_20ad490;
                    }
                    // Any other target inside this routine's own address range is not a valid
                    // entry point, so it raises a jump error instead of resuming mid-block. The
                    // range runs from 0x20ad272 up to 0x20ad272 + 0x236 = 0x20ad4a8, which is
                    // where FUN_020AD4A8 starts. For the entry address 0x20ad270 the subtraction
                    // wraps to a huge value, so it falls through to the indirect jump below.
                    if ((jumpTarget & ~1u) - 0x20ad272u < 0x236u)
                    {
                        throw Recomp.JumpError("FUN_020AD270", 0x20ad492u, jumpTarget);
                    }
                    // ctx.R14 is read before IndirectJump, so TailJump gets the value from before
                    // the jump, together with the caller's return address.
                    uint fallbackReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget);
                    Recomp.TailJump(ctx, fallbackReturn, recompTarget);
                }
            TailReturn_20ad270u:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (jumpTarget & 1u) << 5, 0xff);
            }
        }
    }
}
