/*
 * Builds a list of up to five 20-byte entries in each of twelve 100-byte rows of a caller-supplied
 * table, and returns in R0 how many entries it wrote. It runs ARM code as a state machine over the
 * shared RecompContext: `block` holds the address of the next basic block, and each case charges
 * fetch, jump and literal-load cycles to Scheduler.Cycles before choosing its successor. R4 walks
 * indices 0 to 2 of a signed byte array at 35256324. Each value other than -1 picks a record at
 * 35265420 plus value*598, whose 20-byte slots 4 to 8 are screened with FUN_0203D3B8,
 * FUN_0203C8C0, FUN_02075D5C and FUN_0203D398. Loop state that does not fit in registers lives in
 * a 96-byte local frame on the emulated stack. Every callee runs bracketed by
 * PushActiveCall/PopActiveCall, and the method can stop early or restart mid-body through the
 * Recomp resume and unwind machinery.
 */
using System;
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects the table base in ctx.R0 and the caller's return address in ctx.R14. R3 to
            /// R7 are saved on entry and restored on exit, and R0 carries back the number of
            /// entries written.
            /// </summary>
            public static void FUN_02040E68(RecompContext ctx) {
                Recomp.NoteEntry(33820264u);
                // Bit 0 is cleared so the epilogue can compare the popped pc against this address
                // without the Thumb bit getting in the way. A match means a plain return to the
                // caller.
                uint returnAddress = ctx.R14 & 4294967294u;
                uint block = 33820264u;
                // Each resume point is a loop-head block or the address just after a call. Only
                // the first one that TakePendingResume accepts is used, which skips the prologue.
                // It relies on ctx registers and the emulated stack frame already holding the
                // state they had when that point was left.
                if (Recomp.HasPendingResume) {
                    uint[] resumePoints = {
                        33820276u, 33820348u, 33820368u, 33820378u, 33820420u, 33820436u, 33820440u,
                        33820464u, 33820470u, 33820496u, 33820502u, 33820508u, 33820528u, 33820530u,
                        33820568u, 33820590u, 33820614u, 33820694u, 33820712u, 33820718u, 33820748u,
                        33820754u, 33820844u, 33820846u, 33820864u, 33820870u, 33820876u, 33820884u
                    };
                    foreach (uint resumePoint in resumePoints) {
                        // The loop breaks at the first accepted point, so at most one pending
                        // resume is consumed per entry. If none matches, execution starts at the
                        // prologue.
                        if (Recomp.TakePendingResume(resumePoint)) {
                            block = resumePoint;
                            break;
                        }
                    }
                }
                // Every case ends by setting `block` and breaking out of the switch. The method
                // leaves the loop only through a return in the epilogue, an unwind return after a
                // call, or the jump error.
                while (true) {
                    switch (block) {
                    case 33820264u: {
                        // Prologue: push r3-r7, lr and reserve the local frame.
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820256u, 6, true);
                        // NoteBlock and the event check appear only at the entry and at loop
                        // heads. Once Scheduler.Cycles reaches Scheduler.NextEvent, control goes
                        // to Recomp.HandleEvents before the block body runs.
                        Recomp.NoteBlock(ctx, 33820264u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 33820264u);
                        }
                        // The six saved words sit 24 bytes below the incoming stack pointer. R3 is
                        // at the lowest address and the link register at frame+20, which is where
                        // the epilogue reads them back.
                        uint stackTop = ctx.R13;
                        uint frame = stackTop - 24u;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4u, ctx.R4);
                        Memory.Write32(frame + 8u, ctx.R5);
                        Memory.Write32(frame + 12u, ctx.R6);
                        Memory.Write32(frame + 16u, ctx.R7);
                        Memory.Write32(frame + 20u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        // Reserves 96 bytes of locals. Offset 0 holds the table base, 24 the
                        // current row pointer, 36 the first-pass slot, 40 the found flag, 44 the
                        // mode, 48 the record-check flag and 52 the row number; other offsets hold
                        // pointers and scratch values.
                        ctx.R13 = frame - 96u;
                        ctx.R2 = 0u;
                        // The table base is kept at [sp+0] and reloaded whenever needed, because
                        // R0 and R1 are overwritten by arithmetic and by every call.
                        Memory.Write32(ctx.R13, ctx.R0);
                        // R4 starts at 0 and serves as the value the clearing loop stores. It is
                        // left at 0 afterwards, so it also starts the array index at zero.
                        ctx.R4 = ctx.R2;
                        ctx.R3 = 100u;
                        block = 33820276u;
                        break;
                    }
                    case 33820276u: {
                        // Clear the twelve table rows.
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820256u, 6, true) + CPUTiming.FetchCycles(33820288u, 16, true) + CPUTiming.FetchCycles(33820320u, 6, true);
                        Recomp.NoteBlock(ctx, 33820276u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 33820276u);
                        }
                        // R0 becomes the row offset, row*100; row 3 gives 300, for example. R1
                        // becomes the row's address.
                        ctx.R0 = ctx.R2;
                        ctx.R1 = Loads.Word(ctx.R13);
                        ctx.R0 = ctx.R3 * ctx.R0;
                        ctx.R1 = ctx.R1 + ctx.R0;
                        // The stores form a chain: zero goes to row+80, is read back and copied to
                        // +60, then +40, then +20 and finally +0. The net effect is that byte 0 of
                        // all five 20-byte entries in the row becomes R4's low byte.
                        ctx.R5 = ctx.R1 + 80u;
                        Memory.Write8(ctx.R5, (byte)ctx.R4);
                        ctx.R5 = ctx.R1 + 80u;
                        ctx.R6 = Memory.Read8(ctx.R5);
                        ctx.R5 = ctx.R1 + 60u;
                        Memory.Write8(ctx.R5, (byte)ctx.R6);
                        ctx.R5 = ctx.R1 + 60u;
                        ctx.R6 = Memory.Read8(ctx.R5);
                        ctx.R5 = ctx.R1 + 40u;
                        Memory.Write8(ctx.R5, (byte)ctx.R6);
                        ctx.R5 = ctx.R1 + 40u;
                        ctx.R5 = Memory.Read8(ctx.R5);
                        // Sets N and V as a signed compare of the new row count with 12. For row
                        // 11, diff is -1, so N is set and V is clear, and the loop repeats. At 12,
                        // diff is 0, both flags are clear, and the loop stops.
                        ctx.R2 = ctx.R2 + 1u;
                        uint row = ctx.R2;
                        uint diff = row - 12u;
                        ctx.N = (int)diff < 0;
                        ctx.V = (int)((row ^ 12u) & (row ^ diff)) < 0;
                        Memory.Write8(ctx.R1 + 20u, (byte)ctx.R5);
                        ctx.R1 = Loads.Word(ctx.R13);
                        // R1 was reloaded to the table base and R0 still holds row*100, so this
                        // clears byte 0 of the row's first entry.
                        Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R5);
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820276u, true);
                            block = 33820276u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820320u, 8, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820892u);
                        // Resets the word at 34809040+28 to R4, which is still 0. Every entry
                        // written by the second-pass paths later increments it.
                        ctx.R0 = 34809040u;
                        ctx.R6 = 4u;
                        Memory.Write32(ctx.R0 + 28u, ctx.R4);
                        // Sets up the outer state. [sp+48] starts at 1 so the first record gets
                        // its record-level check, [sp+52] is row 0, R7 is the running total and R6
                        // is the first slot, 4.
                        ctx.R0 = 1u;
                        ctx.R7 = ctx.R4;
                        Memory.Write32(ctx.R13 + 48u, ctx.R0);
                        Memory.Write32(ctx.R13 + 52u, ctx.R4);
                        // The jump lands on the row-bound test. With row 0 that test falls through
                        // to the row setup at 33820348.
                        Scheduler.Cycles += CPUTiming.JumpCycles(33820876u, true);
                        block = 33820876u;
                        break;
                    }
                    // Starts a row. [sp+44]=1 selects the first pass, [sp+24] holds base+row*100
                    // (row 2 gives base+200), and R5 resets to 0 entries in this row.
                    case 33820348u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820320u, 2, true) + CPUTiming.FetchCycles(33820352u, 8, true);
                        Recomp.NoteBlock(ctx, 33820348u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 33820348u);
                        }
                        ctx.R0 = 1u;
                        Memory.Write32(ctx.R13 + 44u, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 52u);
                        ctx.R1 = 100u;
                        ctx.R1 = ctx.R0 * ctx.R1;
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R5 = 0u;
                        ctx.R0 = ctx.R0 + ctx.R1;
                        Memory.Write32(ctx.R13 + 24u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33820864u, true);
                        block = 33820864u;
                        break;
                    }
                    case 33820368u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820352u, 3, true);
                        Recomp.NoteBlock(ctx, 33820368u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 33820368u);
                        }
                        // [sp+44] chooses between the first-pass scan at 33820378 (value 1) and
                        // the second-pass entry writer at 33820568 (any other value).
                        ctx.R0 = Loads.Word(ctx.R13 + 44u);
                        ctx.Z = ctx.R0 - 1u == 0u;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820568u, true);
                            block = 33820568u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820352u, 2, true);
                        ctx.R0 = 0u;
                        // [sp+40] is the found flag for the first pass. It is set to 1 when any
                        // check on the current record passes.
                        Memory.Write32(ctx.R13 + 40u, ctx.R0);
                        block = 33820378u;
                        break;
                    }
                    case 33820378u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820352u, 3, true) + CPUTiming.FetchCycles(33820384u, 6, true);
                        Recomp.NoteBlock(ctx, 33820378u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 33820378u);
                        }
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820896u);
                        // [sp+12] keeps the address of the R4-th byte of the array. The entry
                        // writer at 33820530 reads that byte again through it.
                        ctx.R0 = 35256324u;
                        ctx.R1 = 0u;
                        ctx.R0 = ctx.R0 + ctx.R4;
                        Memory.Write32(ctx.R13 + 12u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820896u);
                        ctx.R0 = 35256324u;
                        // R1 becomes 0xFFFFFFFF, and the byte is sign-extended. The equality
                        // therefore holds only for a 0xFF byte, and that index skips straight to
                        // the decision at 33820508.
                        ctx.R1 = ~ctx.R1;
                        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                        ctx.Z = ctx.R0 - ctx.R1 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820508u, true);
                            block = 33820508u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820384u, 9, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820900u);
                        // The record address is 35265420 + value*598. A value of 2 gives 35265420
                        // + 1196 = 35266616, which is saved at [sp+32].
                        ctx.R1 = 598u;
                        ctx.R2 = ctx.R0;
                        ctx.R2 = ctx.R1 * ctx.R2;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820904u);
                        ctx.R1 = 35265420u;
                        ctx.R1 = ctx.R1 + ctx.R2;
                        Memory.Write32(ctx.R13 + 32u, ctx.R1);
                        // When [sp+48] is zero, the call and the record-level test are skipped,
                        // and the scan goes directly to the slots.
                        ctx.R1 = Loads.Word(ctx.R13 + 48u);
                        ctx.Z = ctx.R1 == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820436u, true);
                            block = 33820436u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820384u, 1, true) + CPUTiming.FetchCycles(33820416u, 2, true);
                        ctx.N = false;
                        ctx.Z = false;
                        // FUN_0203D3B8 receives the sign-extended array value in R0 and 1 in R1.
                        // R14 is set to the next block's address with bit 0 set, so a return there
                        // lands on 33820420.
                        ctx.R1 = 1u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33805240u, true);
                        ctx.R14 = 33820421u;
                        Recomp.PushActiveCall(33820420u);
                        Funcs.FUN_0203D3B8(ctx);
                        Recomp.PopActiveCall();
                        // If an unwind is in progress when the callee returns, this method also
                        // returns at once, unless TryResumeAt accepts this call site. In that case
                        // execution continues at the following block.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33820420u)) {
                            return;
                        }
                        block = 33820420u;
                        break;
                    }
                    case 33820420u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820416u, 2, true);
                        // The record qualifies when the call returned nonzero and the byte at
                        // record+26 is below 20. A byte of 19 sets [sp+40]; a byte of 20 does not.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820436u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33820416u, 4, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 32u);
                            ctx.R0 = Memory.Read8(ctx.R0 + 26u);
                            ctx.C = ctx.R0 >= 20u;
                            if (ctx.C) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33820436u, true);
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(33820416u, 2, true);
                                ctx.R0 = 1u;
                                Memory.Write32(ctx.R13 + 40u, ctx.R0);
                            }
                        }
                        block = 33820436u;
                        break;
                    }
                    case 33820436u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820416u, 2, true);
                        // The first pass counts slots in [sp+36], starting from R6. R6 itself is
                        // left unchanged, and the second pass relies on that.
                        Memory.Write32(ctx.R13 + 36u, ctx.R6);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33820502u, true);
                        block = 33820502u;
                        break;
                    }
                    case 33820440u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820416u, 4, true) + CPUTiming.FetchCycles(33820448u, 8, true);
                        Recomp.NoteBlock(ctx, 33820440u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 33820440u);
                        }
                        // [sp+16] becomes the slot address, record + slot*20; slot 4 is at
                        // record+80. The flags computed from this add are not tested before the
                        // calls.
                        ctx.R1 = Loads.Word(ctx.R13 + 36u);
                        ctx.R0 = 20u;
                        ctx.R2 = ctx.R1;
                        ctx.R2 = ctx.R0 * ctx.R2;
                        ctx.R0 = Loads.Word(ctx.R13 + 32u);
                        uint augend = ctx.R0;
                        uint addend = ctx.R2;
                        uint sum = augend + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < augend;
                        ctx.V = (int)((augend ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        Memory.Write32(ctx.R13 + 16u, ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R13 + 16u);
                        // FUN_0203C8C0 receives the local buffer at sp+80 and the slot's halfword
                        // at +20. FUN_02075D5C is then called on the same buffer.
                        ctx.R0 = ctx.R13 + 80u;
                        ctx.R1 = Loads.Halfword(ctx.R1 + 20u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                        ctx.R14 = 33820465u;
                        Recomp.PushActiveCall(33820464u);
                        Funcs.FUN_0203C8C0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33820464u)) {
                            return;
                        }
                        block = 33820464u;
                        break;
                    }
                    case 33820464u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820448u, 3, true);
                        ctx.R0 = ctx.R13 + 80u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34037084u, true);
                        ctx.R14 = 33820471u;
                        Recomp.PushActiveCall(33820470u);
                        Funcs.FUN_02075D5C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33820470u)) {
                            return;
                        }
                        block = 33820470u;
                        break;
                    }
                    case 33820470u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820448u, 2, true);
                        // A slot qualifies when FUN_02075D5C returned nonzero, the byte at slot+28
                        // is below the halfword at slot+34 (unsigned), and the byte at slot+26 is
                        // below 20.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820496u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33820448u, 3, true) + CPUTiming.FetchCycles(33820480u, 2, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 16u);
                            ctx.R1 = Memory.Read8(ctx.R0 + 28u);
                            ctx.R0 = Loads.Halfword(ctx.R0 + 34u);
                            ctx.C = ctx.R1 >= ctx.R0;
                            if (ctx.C) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33820496u, true);
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(33820480u, 4, true);
                                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                                ctx.R0 = Memory.Read8(ctx.R0 + 26u);
                                ctx.C = ctx.R0 >= 20u;
                                if (ctx.C) {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(33820496u, true);
                                } else {
                                    Scheduler.Cycles += CPUTiming.FetchCycles(33820480u, 2, true);
                                    ctx.R0 = 1u;
                                    Memory.Write32(ctx.R13 + 40u, ctx.R0);
                                }
                            }
                        }
                        block = 33820496u;
                        break;
                    }
                    case 33820496u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820480u, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 36u);
                        // Advances the first-pass slot counter in the frame, not R6.
                        ctx.R0 = ctx.R0 + 1u;
                        Memory.Write32(ctx.R13 + 36u, ctx.R0);
                        block = 33820502u;
                        break;
                    }
                    case 33820502u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820480u, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 36u);
                        uint slot = ctx.R0;
                        // A signed test: slots below 9 loop back to 33820440. Starting from 4,
                        // this covers exactly slots 4 to 8.
                        uint diff = slot - 9u;
                        ctx.N = (int)diff < 0;
                        ctx.V = (int)((slot ^ 9u) & (slot ^ diff)) < 0;
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820440u, true);
                            block = 33820440u;
                            break;
                        }
                        block = 33820508u;
                        break;
                    }
                    case 33820508u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820480u, 2, true) + CPUTiming.FetchCycles(33820512u, 1, true);
                        // If any check in the first pass set [sp+40], an entry is written for this
                        // index at 33820530.
                        ctx.R0 = Loads.Word(ctx.R13 + 40u);
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820530u, true);
                            block = 33820530u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820512u, 6, true);
                        // Nothing qualified, so the scan moves to the next array index: R4 goes
                        // up, R6 returns to 4 and [sp+48] to 1. The test is signed less-or-equal,
                        // so R4 of 1 or 2 retries the same row, and R4 reaching 3 ends the whole
                        // function.
                        ctx.R0 = 1u;
                        ctx.R4 = ctx.R4 + 1u;
                        ctx.R6 = 4u;
                        Memory.Write32(ctx.R13 + 48u, ctx.R0);
                        uint group = ctx.R4;
                        uint diff = group - 2u;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.V = (int)((group ^ 2u) & (group ^ diff)) < 0;
                        if (ctx.Z || ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820528u, true);
                            block = 33820528u;
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33820512u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820884u, true);
                            block = 33820884u;
                        }
                        break;
                    }
                    case 33820528u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820512u, 1, true);
                        // Goes back to the scan at 33820378, skipping the flag reset at 33820368.
                        // That is fine because this path is taken only when [sp+40] is already
                        // zero.
                        Scheduler.Cycles += CPUTiming.JumpCycles(33820378u, true);
                        block = 33820378u;
                        break;
                    }
                    case 33820530u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820512u, 7, true) + CPUTiming.FetchCycles(33820544u, 12, true);
                        // The entry address is the row pointer plus R5*20; R5 of 2 gives row+40.
                        // Byte 0 of the entry is set to 1.
                        ctx.R3 = ctx.R5;
                        ctx.R0 = 20u;
                        ctx.R3 = ctx.R0 * ctx.R3;
                        ctx.R0 = Loads.Word(ctx.R13 + 24u);
                        ctx.R1 = 1u;
                        Memory.Write8(ctx.R0 + ctx.R3, (byte)ctx.R1);
                        ctx.R2 = ctx.R0 + ctx.R3;
                        ctx.R1 = Loads.Word(ctx.R13 + 12u);
                        ctx.R0 = 0u;
                        // Bytes 1 and 2 both receive the array value read through [sp+12]. R5
                        // counts the entry for this row and R7 for the total.
                        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                        ctx.R5 = ctx.R5 + 1u;
                        ctx.R7 = ctx.R7 + 1u;
                        Memory.Write8(ctx.R2 + 1u, (byte)ctx.R0);
                        ctx.R0 = 0u;
                        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                        Memory.Write8(ctx.R2 + 2u, (byte)ctx.R0);
                        ctx.R0 = 0u;
                        // Clearing [sp+44] sends the next visit to 33820368 into the second pass
                        // for the same index.
                        Memory.Write32(ctx.R13 + 44u, ctx.R0);
                        // At 33820846, R6 is still 4 because the first pass did not touch it.
                        // Control therefore continues to the row-full test.
                        Scheduler.Cycles += CPUTiming.JumpCycles(33820846u, true);
                        block = 33820846u;
                        break;
                    }
                    case 33820568u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820544u, 4, true) + CPUTiming.FetchCycles(33820576u, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820896u);
                        // [sp+8] keeps the address of the array byte. If that byte is 0xFF,
                        // [sp+48] is cleared so the record-level entry is not attempted.
                        ctx.R0 = 35256324u;
                        ctx.R1 = 0u;
                        ctx.R0 = ctx.R0 + ctx.R4;
                        Memory.Write32(ctx.R13 + 8u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820896u);
                        ctx.R0 = 35256324u;
                        ctx.R1 = ~ctx.R1;
                        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                        ctx.Z = ctx.R0 - ctx.R1 == 0u;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820590u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33820576u, 2, true);
                            ctx.R1 = 0u;
                            Memory.Write32(ctx.R13 + 48u, ctx.R1);
                        }
                        block = 33820590u;
                        break;
                    }
                    case 33820590u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820576u, 9, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820900u);
                        // [sp+28] receives the same record address formula as the first pass,
                        // 35265420 + value*598.
                        ctx.R1 = 598u;
                        ctx.R2 = ctx.R0;
                        ctx.R2 = ctx.R1 * ctx.R2;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820904u);
                        ctx.R1 = 35265420u;
                        ctx.R1 = ctx.R1 + ctx.R2;
                        Memory.Write32(ctx.R13 + 28u, ctx.R1);
                        // A nonzero [sp+48] selects the record-level entry, which happens once per
                        // index because 33820712 clears the flag. A zero value selects the slot
                        // scan at 33820718.
                        ctx.R1 = Loads.Word(ctx.R13 + 48u);
                        ctx.Z = ctx.R1 == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820718u, true);
                            block = 33820718u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820608u, 3, true);
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 1u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33805240u, true);
                        ctx.R14 = 33820615u;
                        Recomp.PushActiveCall(33820614u);
                        Funcs.FUN_0203D3B8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33820614u)) {
                            return;
                        }
                        block = 33820614u;
                        break;
                    }
                    case 33820614u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820608u, 2, true);
                        // The record-level entry requires a nonzero result from FUN_0203D3B8 and a
                        // byte at record+26 below 20. Otherwise only the flag is cleared.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820712u, true);
                            block = 33820712u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820608u, 4, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 28u);
                        ctx.R0 = Memory.Read8(ctx.R0 + 26u);
                        ctx.C = ctx.R0 >= 20u;
                        if (ctx.C) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820712u, true);
                            block = 33820712u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820608u, 7, true) + CPUTiming.FetchCycles(33820640u, 16, true) + CPUTiming.FetchCycles(33820672u, 11, true);
                        // [sp+20] holds the new entry's address, row + R5*20, and byte 0 is set to
                        // 1.
                        ctx.R0 = 20u;
                        ctx.R1 = Loads.Word(ctx.R13 + 24u);
                        ctx.R0 = ctx.R5 * ctx.R0;
                        ctx.R1 = ctx.R1 + ctx.R0;
                        Memory.Write32(ctx.R13 + 20u, ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R13 + 24u);
                        ctx.R2 = 1u;
                        Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
                        ctx.R0 = Loads.Word(ctx.R13 + 20u);
                        // 1 - 2 wraps to 0xFFFFFFFF, so byte 1 of the entry becomes 0xFF.
                        uint minuend = ctx.R2;
                        uint diff = minuend - 2u;
                        ctx.C = minuend >= 2u;
                        ctx.V = (int)((minuend ^ 2u) & (minuend ^ diff)) < 0;
                        ctx.R1 = diff;
                        Memory.Write8(ctx.R0 + 1u, (byte)ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R13 + 28u);
                        // Fills the entry's fields: halfword +8 from record+20, byte +6 = 11, byte
                        // +10 = 0, and halfword +4 = 0 in place of a slot number.
                        ctx.R1 = Loads.Halfword(ctx.R0 + 20u);
                        ctx.R0 = Loads.Word(ctx.R13 + 20u);
                        Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R1);
                        ctx.R1 = 11u;
                        Memory.Write8(ctx.R0 + 6u, (byte)ctx.R1);
                        ctx.R1 = 0u;
                        Memory.Write8(ctx.R0 + 10u, (byte)ctx.R1);
                        Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R13 + 8u);
                        ctx.R0 = 0u;
                        // Byte +2 receives the array value, and word +12 receives the record's
                        // halfword at +18.
                        ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 20u);
                        Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R13 + 28u);
                        ctx.R1 = Loads.Halfword(ctx.R0 + 18u);
                        ctx.R0 = Loads.Word(ctx.R13 + 20u);
                        Memory.Write32(ctx.R0 + 12u, ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R13 + 8u);
                        // FUN_0203D398 is called with the array value in R0. On return, its R0 is
                        // stored as the entry's word +16.
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R0 = 0u;
                        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33805208u, true);
                        ctx.R14 = 33820695u;
                        Recomp.PushActiveCall(33820694u);
                        Funcs.FUN_0203D398(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33820694u)) {
                            return;
                        }
                        block = 33820694u;
                        break;
                    }
                    case 33820694u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820672u, 5, true) + CPUTiming.FetchCycles(33820704u, 4, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 20u);
                        // Counts the entry in R5 and R7 and increments the word at 34809040+28
                        // with a read-modify-write.
                        ctx.R5 = ctx.R5 + 1u;
                        Memory.Write32(ctx.R1 + 16u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820892u);
                        ctx.R0 = 34809040u;
                        ctx.R7 = ctx.R7 + 1u;
                        ctx.R0 = Loads.Word(ctx.R0 + 28u);
                        ctx.R1 = ctx.R0 + 1u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33820892u);
                        ctx.R0 = 34809040u;
                        Memory.Write32(ctx.R0 + 28u, ctx.R1);
                        block = 33820712u;
                        break;
                    }
                    case 33820712u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820704u, 3, true);
                        ctx.R0 = 0u;
                        // Clearing [sp+48] means later visits for this index go to the slot scan,
                        // starting at slot R6.
                        Memory.Write32(ctx.R13 + 48u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33820846u, true);
                        block = 33820846u;
                        break;
                    }
                    case 33820718u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820704u, 9, true);
                        ctx.R0 = 20u;
                        // [sp+4] keeps the slot address, record + R6*20. A zero halfword at
                        // slot+20 skips the slot.
                        ctx.R1 = ctx.R6;
                        ctx.R1 = ctx.R0 * ctx.R1;
                        ctx.R0 = Loads.Word(ctx.R13 + 28u);
                        ctx.R0 = ctx.R0 + ctx.R1;
                        ctx.R1 = Loads.Halfword(ctx.R0 + 20u);
                        Memory.Write32(ctx.R13 + 4u, ctx.R0);
                        ctx.Z = ctx.R1 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820844u, true);
                            block = 33820844u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820736u, 3, true);
                        // A byte at slot+26 of 20 or more also skips the slot. Only the carry, an
                        // unsigned test, decides this.
                        ctx.R0 = Memory.Read8(ctx.R0 + 26u);
                        uint level = ctx.R0;
                        uint diff = level - 20u;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = level >= 20u;
                        ctx.V = (int)((level ^ 20u) & (level ^ diff)) < 0;
                        if (ctx.C) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820844u, true);
                            block = 33820844u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820736u, 3, true);
                        // This path uses a separate buffer at sp+64. R1 still holds the slot's
                        // halfword from +20 as the second argument to FUN_0203C8C0.
                        ctx.R0 = ctx.R13 + 64u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                        ctx.R14 = 33820749u;
                        Recomp.PushActiveCall(33820748u);
                        Funcs.FUN_0203C8C0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33820748u)) {
                            return;
                        }
                        block = 33820748u;
                        break;
                    }
                    case 33820748u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820736u, 3, true);
                        ctx.R0 = ctx.R13 + 64u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34037084u, true);
                        ctx.R14 = 33820755u;
                        Recomp.PushActiveCall(33820754u);
                        Funcs.FUN_02075D5C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33820754u)) {
                            return;
                        }
                        block = 33820754u;
                        break;
                    }
                    case 33820754u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820736u, 2, true);
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820844u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33820736u, 5, true) + CPUTiming.FetchCycles(33820768u, 4, true);
                            // The slot's byte at +28 and halfword at +34 are saved at [sp+60] and
                            // [sp+56]. An entry is written only if the byte is below the halfword
                            // (unsigned).
                            ctx.R0 = Loads.Word(ctx.R13 + 4u);
                            ctx.R0 = Memory.Read8(ctx.R0 + 28u);
                            Memory.Write32(ctx.R13 + 60u, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 4u);
                            ctx.R1 = Loads.Halfword(ctx.R0 + 34u);
                            ctx.R0 = Loads.Word(ctx.R13 + 60u);
                            Memory.Write32(ctx.R13 + 56u, ctx.R1);
                            ctx.C = ctx.R0 >= ctx.R1;
                            if (ctx.C) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33820844u, true);
                            } else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(33820768u, 12, true) + CPUTiming.FetchCycles(33820800u, 16, true) + CPUTiming.FetchCycles(33820832u, 6, true);
                                // R2 is the entry address, row + R5*20. Byte 0 is set to 1, and
                                // byte 1 gets 0xFF from 1 - 2.
                                ctx.R0 = 20u;
                                ctx.R0 = ctx.R5 * ctx.R0;
                                ctx.R1 = Loads.Word(ctx.R13 + 24u);
                                ctx.R12 = ctx.R0;
                                ctx.R2 = ctx.R1 + ctx.R0;
                                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                                ctx.R1 = 1u;
                                ctx.R3 = ctx.R12;
                                Memory.Write8(ctx.R0 + ctx.R3, (byte)ctx.R1);
                                ctx.R0 = ctx.R1 - 2u;
                                Memory.Write8(ctx.R2 + 1u, (byte)ctx.R0);
                                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                                ctx.R1 = Loads.Word(ctx.R13 + 8u);
                                // R5 and R7 are incremented before the remaining stores, but those
                                // stores go through R2, which is already fixed. Field +6 comes
                                // from byte 2 of the sp+64 buffer filled by the calls, and +4
                                // records the slot number R6.
                                ctx.R0 = Loads.Halfword(ctx.R0 + 20u);
                                ctx.R5 = ctx.R5 + 1u;
                                ctx.R7 = ctx.R7 + 1u;
                                Memory.Write16(ctx.R2 + 8u, (ushort)ctx.R0);
                                ctx.R0 = ctx.R13 + 64u;
                                ctx.R0 = Memory.Read8(ctx.R0 + 2u);
                                Memory.Write8(ctx.R2 + 6u, (byte)ctx.R0);
                                ctx.R0 = 0u;
                                Memory.Write8(ctx.R2 + 10u, (byte)ctx.R0);
                                Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R6);
                                // R0 was just set to 0, so this reads the array byte at [sp+8]
                                // itself. Field +2 gets that value, and +12 and +16 get the saved
                                // byte and halfword.
                                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                                Memory.Write8(ctx.R2 + 2u, (byte)ctx.R0);
                                ctx.R0 = Loads.Word(ctx.R13 + 60u);
                                Memory.Write32(ctx.R2 + 12u, ctx.R0);
                                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                                Memory.Write32(ctx.R2 + 16u, ctx.R0);
                                Scheduler.Cycles += CPUTiming.ReadWordCycles(33820892u);
                                // Increments the same counter word at 34809040+28 as the
                                // record-level path does.
                                ctx.R0 = 34809040u;
                                ctx.R0 = Loads.Word(ctx.R0 + 28u);
                                ctx.R1 = ctx.R0 + 1u;
                                Scheduler.Cycles += CPUTiming.ReadWordCycles(33820892u);
                                ctx.R0 = 34809040u;
                                Memory.Write32(ctx.R0 + 28u, ctx.R1);
                            }
                        }
                        block = 33820844u;
                        break;
                    }
                    case 33820844u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820832u, 1, true);
                        // Moves to the next slot whether or not the previous one produced an
                        // entry.
                        ctx.R6 = ctx.R6 + 1u;
                        block = 33820846u;
                        break;
                    }
                    case 33820846u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820832u, 2, true);
                        // For slots below 9, control goes to the row-full test, which returns
                        // through 33820368 to the second pass for the next slot.
                        uint slot = ctx.R6;
                        uint diff = slot - 9u;
                        ctx.N = (int)diff < 0;
                        ctx.V = (int)((slot ^ 9u) & (slot ^ diff)) < 0;
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820864u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33820832u, 7, true);
                            // All slots are done, so both flags go back to 1: the next index gets
                            // its first-pass scan and its record-level check. R4 going from 2 to 3
                            // fails the signed greater-than test and returns.
                            ctx.R0 = 1u;
                            Memory.Write32(ctx.R13 + 48u, ctx.R0);
                            ctx.R4 = ctx.R4 + 1u;
                            ctx.R6 = 4u;
                            Memory.Write32(ctx.R13 + 44u, ctx.R0);
                            uint group = ctx.R4;
                            uint groupDiff = group - 2u;
                            ctx.N = (int)groupDiff < 0;
                            ctx.Z = groupDiff == 0u;
                            ctx.V = (int)((group ^ 2u) & (group ^ groupDiff)) < 0;
                            if (!ctx.Z && ctx.N == ctx.V) {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33820884u, true);
                                block = 33820884u;
                                break;
                            }
                        }
                        block = 33820864u;
                        break;
                    }
                    case 33820864u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820864u, 2, true);
                        // A row holds at most five entries. With R5 at 5, the signed test moves to
                        // the next row; below 5, control resumes at 33820368 in the current mode.
                        uint count = ctx.R5;
                        uint diff = count - 5u;
                        ctx.N = (int)diff < 0;
                        ctx.V = (int)((count ^ 5u) & (count ^ diff)) < 0;
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820870u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33820864u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820368u, true);
                            block = 33820368u;
                            break;
                        }
                        block = 33820870u;
                        break;
                    }
                    case 33820870u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820864u, 3, true);
                        // Advances the row number in the frame. R5 is reset when 33820348 sets up
                        // the new row.
                        ctx.R0 = Loads.Word(ctx.R13 + 52u);
                        ctx.R0 = ctx.R0 + 1u;
                        Memory.Write32(ctx.R13 + 52u, ctx.R0);
                        block = 33820876u;
                        break;
                    }
                    case 33820876u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33820864u, 3, true);
                        // Row numbers of 12 or more go to the epilogue. Otherwise the next row is
                        // set up.
                        ctx.R0 = Loads.Word(ctx.R13 + 52u);
                        uint row = ctx.R0;
                        uint diff = row - 12u;
                        ctx.N = (int)diff < 0;
                        ctx.V = (int)((row ^ 12u) & (row ^ diff)) < 0;
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820884u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33820864u, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(33820348u, true);
                            block = 33820348u;
                            break;
                        }
                        block = 33820884u;
                        break;
                    }
                    case 33820884u: {
                        // Epilogue: return the entry count, pop r3-r7 and pc.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33820864u, 3, true);
                        // Returns the total entry count from R7 and sets N and Z from it, with C
                        // and V cleared.
                        uint result = ctx.R7;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R0 = result;
                        // Drops the 96-byte local area. The six words pushed by the prologue are
                        // then read back and the stack pointer returns to its entry value.
                        ctx.R13 = ctx.R13 + 96u;
                        uint frame = ctx.R13;
                        ctx.R3 = Memory.Read32(frame);
                        ctx.R4 = Memory.Read32(frame + 4u);
                        ctx.R5 = Memory.Read32(frame + 8u);
                        ctx.R6 = Memory.Read32(frame + 12u);
                        ctx.R7 = Memory.Read32(frame + 16u);
                        uint poppedPc = Memory.Read32(frame + 20u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                        ctx.R13 = frame + 24u;
                        // The jump cost uses bit 0 of the popped pc to choose the Thumb or ARM
                        // timing.
                        Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1u) != 0u);
                        uint target = poppedPc & 4294967294u;
                        // A popped pc equal to the caller's return address is the normal case, and
                        // it goes straight to the status update and return.
                        if (target != returnAddress) {
                            // A popped pc naming one of this method's blocks continues the state
                            // machine at that block.
                            switch (target) {
                            case 33820276u:
                            case 33820348u:
                            case 33820368u:
                            case 33820378u:
                            case 33820436u:
                            case 33820440u:
                            case 33820496u:
                            case 33820502u:
                            case 33820508u:
                            case 33820528u:
                            case 33820530u:
                            case 33820568u:
                            case 33820590u:
                            case 33820712u:
                            case 33820718u:
                            case 33820844u:
                            case 33820846u:
                            case 33820864u:
                            case 33820870u:
                            case 33820876u:
                            case 33820884u:
                                block = target;
                                continue;
                            }
                            // Any other target from 33820266 up to 33820907 lies inside this
                            // method but is not a block start, so it raises a jump error.
                            if (target - 33820266u < 642u) {
                                throw Recomp.JumpError("FUN_02040E68", 33820888u, poppedPc);
                            }
                            // For targets outside the method, the link register is saved before
                            // IndirectJump runs the target. TailJump then receives that value
                            // together with the caller's return address.
                            uint linkRegister = ctx.R14;
                            Recomp.IndirectJump(ctx, poppedPc);
                            Recomp.TailJump(ctx, linkRegister, returnAddress);
                        }
                        // Bit 5 of CPSR (the mask 4294967263 is 0xFFFFFFDF) is rebuilt from bit 0
                        // of the return address. This reads whatever the return address holds at
                        // this point, because the pop loads pc and does not restore the return
                        // address.
                        ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((poppedPc & 1u) << 5), 255);
                        // Leaves with R0 holding the entry count and R3 to R7 restored from the
                        // frame.
                        return;
                    }
                    }
                }
            }
        }
    }
}
