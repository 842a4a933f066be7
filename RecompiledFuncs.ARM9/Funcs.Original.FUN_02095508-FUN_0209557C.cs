/*
 * Four routines sweep tables reached through pointers stored at fixed offsets from the block at
 * 0x021A752C, keeping emulated registers, flags and stack in RecompContext while charging cycles
 * to Scheduler. FUN_0209557C drives the others: it calls FUN_02095554 to pass each nonzero entry
 * of a 128-word table to FUN_0202F410 and zero it. It then calls FUN_020A1FA0 on flagged records
 * among 19 records of 288 bytes. Last, it calls FUN_02095508, which hands qualifying records among
 * 12 records of 56 bytes to FUN_02095534 for reset. Each routine keeps a stage number so a pending
 * resume can re-enter at a known block. Each pushes its registers on entry and pops them, plus a
 * return target, at exit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x02095508
        // 0x02095508, Address: 0x02095508
        public static void FUN_02095508(RecompContext ctx)
        {
            // Walks 12 records of 56 bytes from the array pointer at block offset 28. For each
            // record whose word at +16 points to a word equal to 1, it calls FUN_02095534 with the
            // record address in R0.
            Recomp.NoteEntry(0x02095508u);
            // Bit 0 of R14 marks a Thumb return, so it is masked off here and compared with the
            // popped target at exit to tell an ordinary return from a jump back into this method's
            // own blocks.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // 0 = entry, 1 = slot check, 2 = slot advance
            int stage = 0;
            // A pending resume at 0x02095510 re-runs the record check; one at 0x02095528 goes
            // straight to the index advance. Without one, the prologue below runs.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02095510u))
                    stage = 1;
                else if (Recomp.TakePendingResume(0x02095528u))
                    stage = 2;
            }
            if (stage == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02095500u, 4, true);
                Recomp.NoteBlock(ctx, 0x02095508u);
                // Pending scheduler events are serviced as soon as the cycle counter reaches the
                // next event time, before the block does its work.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02095508u);
                uint sp = ctx.R13;
                uint frame = sp - 16u;
                // Pushes R4, R5, R6 and the return address in ascending order, so the epilogue
                // reads them back from offsets 0, 4, 8 and 12 of the same frame.
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4u, ctx.R5);
                Memory.Write32(frame + 8u, ctx.R6);
                Memory.Write32(frame + 12u, ctx.R14);
                // The saving for four consecutive stores is taken back off the cycle count just
                // charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = sp - 16u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02095530u);
                // R4 holds the block base, R5 the record index starting at 0, and R6 the 56-byte
                // stride; the loop reads all three again after each call.
                ctx.R4 = 0x021A752Cu;
                ctx.R5 = 0u;
                ctx.R6 = 56u;
            }
            uint target;
            while (true)
            {
                if (stage != 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02095500u, 7, true);
                    Recomp.NoteBlock(ctx, 0x02095510u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x02095510u);
                    // Record address is the array base (word at block+28) plus index*56; for
                    // example, index 3 gives base+168.
                    ctx.R0 = ctx.R5;
                    ctx.R1 = Loads.Word(ctx.R4 + 28u);
                    ctx.R0 = ctx.R6 * ctx.R0;
                    ctx.R0 = ctx.R1 + ctx.R0;
                    // The word at record+16 is used as a pointer; zero skips the record without
                    // dereferencing it.
                    ctx.R1 = Loads.Word(ctx.R0 + 16u);
                    ctx.Z = ctx.R1 == 0u;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02095528u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02095500u, 1, true) + CPUTiming.FetchCycles(0x02095520u, 2, true);
                        // The first word of the pointed-to object is compared with 1 as a full
                        // CMP, setting N, Z, C and V; only equality leads to the call.
                        ctx.R1 = Loads.Word(ctx.R1);
                        uint state = ctx.R1;
                        uint diff = state - 1u;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = state >= 1u;
                        ctx.V = (int)((state ^ 1u) & (state ^ diff)) < 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095528u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02095520u, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095534u, true);
                            // R14 gets the Thumb return 0x02095529 and the call is bracketed so an
                            // unwind can resume at 0x02095528. If it can't resume here, the method
                            // returns at once without popping its frame.
                            ctx.R14 = 0x02095529u;
                            Recomp.PushActiveCall(0x02095528u);
                            Funcs.FUN_02095534(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02095528u))
                                return;
                        }
                    }
                }
                // Resets stage so the next pass through the loop runs the record check instead of
                // skipping it.
                stage = 0;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02095520u, 3, true);
                // The incremented index is compared with 12, and signed less-than (N differs from
                // V) loops. At 12, 12-12=0 gives N=0 and V=0, so records 0 to 11 are visited.
                ctx.R5 = ctx.R5 + 1u;
                uint index = ctx.R5;
                uint remaining = index - 12u;
                ctx.N = (int)remaining < 0;
                ctx.Z = remaining == 0u;
                ctx.C = index >= 12u;
                ctx.V = (int)((index ^ 12u) & (index ^ remaining)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02095510u, true);
                    continue;
                }

                // Pops R4 to R6 and the saved return address into target, undoing the 16-byte
                // push.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02095520u, 1, true);
                uint savedSp = ctx.R13;
                ctx.R4 = Memory.Read32(savedSp);
                ctx.R5 = Memory.Read32(savedSp + 4u);
                ctx.R6 = Memory.Read32(savedSp + 8u);
                target = Memory.Read32(savedSp + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSp, 4, false);
                ctx.R13 = savedSp + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint targetAddress = target & 0xFFFFFFFEu;
                // A target equal to the entry return address is an ordinary return; a target at
                // one of this method's own block starts resumes the loop at that block.
                if (targetAddress == returnAddress)
                    break;
                if (targetAddress == 0x02095510u)
                    continue;
                if (targetAddress == 0x02095528u)
                {
                    stage = 2;
                    continue;
                }
                // The unsigned subtraction tests 0x0209550A <= target < 0x02095534 in one compare,
                // since a lower target wraps to a huge value. Any address in that span that isn't
                // a known block start raises JumpError.
                if (targetAddress - 0x0209550Au < 42u)
                    throw Recomp.JumpError("FUN_02095508", 0x0209552Eu, target);
                // Any other target runs as an indirect jump. TailJump then gets the link register
                // read before that jump and the entry return address.
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
                break;
            }
            // CPSR bit 5, the Thumb bit, is replaced with bit 0 of the return address. All other
            // bits are kept.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }

        // Address: 0x02095534
        // 0x02095534, Address: 0x02095534
        public static void FUN_02095534(RecompContext ctx)
        {
            // Takes a record pointer in R0. If the record's word at +16 is nonzero, it passes that
            // word to FUN_0202F410 and zeroes offsets +16 and +44. Either way, it then calls
            // FUN_01FF98E8 with the record in R0, 0 in R1 and 6 in R2.
            Recomp.NoteEntry(0x02095534u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // 0 = entry, 1 = clear fields, 2 = reset block, 3 = return
            int stage = 0;
            // A resume at 0x02095542 follows the FUN_0202F410 call and one at 0x02095548 repeats
            // the FUN_01FF98E8 call. One at 0x02095552 comes after that call, and stage 3 matches
            // no block, so it reaches the epilogue directly.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02095542u))
                    stage = 1;
                else if (Recomp.TakePendingResume(0x02095548u))
                    stage = 2;
                else if (Recomp.TakePendingResume(0x02095552u))
                    stage = 3;
            }
            if (stage == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02095520u, 5, true);
                Recomp.NoteBlock(ctx, 0x02095534u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02095534u);
                uint sp = ctx.R13;
                uint frame = sp - 8u;
                // Pushes R4 and the return address (8 bytes); R4 then carries the record pointer
                // across both calls.
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R4 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R4 + 16u);
                uint handle = ctx.R0;
                ctx.N = (int)handle < 0;
                ctx.Z = handle == 0u;
                ctx.C = true;
                ctx.V = false;
                // A zero word at +16 jumps past both the call and the clearing of +16 and +44, so
                // the word at +44 is left as it was.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02095548u, true);
                    stage = 2;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02095520u, 1, true) + CPUTiming.FetchCycles(0x02095540u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410u, true);
                    ctx.R14 = 0x02095543u;
                    Recomp.PushActiveCall(0x02095542u);
                    Funcs.FUN_0202F410(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02095542u))
                        return;
                    stage = 1;
                }
            }
            if (stage == 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02095540u, 3, true);
                // The two fields are zeroed only after FUN_0202F410 has been given the old value
                // in R0.
                ctx.R0 = 0u;
                Memory.Write32(ctx.R4 + 16u, ctx.R0);
                Memory.Write32(ctx.R4 + 44u, ctx.R0);
                stage = 2;
            }
            uint target;
            while (true)
            {
                if (stage == 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02095540u, 5, true);
                    // The four condition flags are cleared and R0 to R2 loaded as arguments before
                    // the call, with 2 extra cycles charged.
                    ctx.C = false;
                    ctx.V = false;
                    ctx.R0 = ctx.R4;
                    ctx.R1 = 0u;
                    ctx.N = false;
                    ctx.Z = false;
                    ctx.R2 = 6u;
                    Scheduler.Cycles += 2L;
                    ctx.R14 = 0x02095553u;
                    Recomp.PushActiveCall(0x02095552u);
                    Funcs.FUN_01FF98E8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02095552u))
                        return;
                }
                // Stage is held at 2 so that, if the epilogue jumps back to 0x02095548, the
                // FUN_01FF98E8 call runs again.
                stage = 2;

                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02095540u, 1, true);
                uint savedSp = ctx.R13;
                ctx.R4 = Memory.Read32(savedSp);
                target = Memory.Read32(savedSp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSp, 2, false);
                ctx.R13 = savedSp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint targetAddress = target & 0xFFFFFFFEu;
                if (targetAddress == returnAddress)
                    break;
                if (targetAddress == 0x02095548u)
                    continue;
                // Targets from 0x02095536 up to but not including 0x02095554 that aren't a known
                // block start raise JumpError.
                if (targetAddress - 0x02095536u < 30u)
                    throw Recomp.JumpError("FUN_02095534", 0x02095552u, target);
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }

        // Address: 0x02095554
        // 0x02095554, Address: 0x02095554
        public static void FUN_02095554(RecompContext ctx)
        {
            // Walks a table of 128 words whose address is the word at block+8. Each nonzero entry
            // is passed in R0 to FUN_0202F410, and its slot is then overwritten with R7, which
            // holds 0.
            Recomp.NoteEntry(0x02095554u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // 0 = entry, 1 = entry check, 2 = entry clear, 3 = entry advance
            int stage = 0;
            // A resume at 0x0209555C re-runs the slot check, 0x0209556A resumes after the call and
            // clears the slot, and 0x0209556E only advances the index.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0209555Cu))
                    stage = 1;
                else if (Recomp.TakePendingResume(0x0209556Au))
                    stage = 2;
                else if (Recomp.TakePendingResume(0x0209556Eu))
                    stage = 3;
            }
            if (stage == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02095540u, 4, true);
                Recomp.NoteBlock(ctx, 0x02095554u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02095554u);
                uint sp = ctx.R13;
                uint frame = sp - 24u;
                // R3 is pushed with R4 to R7 and the return address, 24 bytes in all; the epilogue
                // restores R3 from offset 0.
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4u, ctx.R4);
                Memory.Write32(frame + 8u, ctx.R5);
                Memory.Write32(frame + 12u, ctx.R6);
                Memory.Write32(frame + 16u, ctx.R7);
                Memory.Write32(frame + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = sp - 24u;
                // R4 is the slot index, R6 the block base, and R7 the value written into processed
                // slots.
                ctx.R4 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02095578u);
                ctx.R6 = 0x021A752Cu;
                ctx.R7 = ctx.R4;
            }
            uint target;
            while (true)
            {
                if (stage <= 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02095540u, 2, true) + CPUTiming.FetchCycles(0x02095560u, 3, true);
                    Recomp.NoteBlock(ctx, 0x0209555Cu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x0209555Cu);
                    // Slot address is table + index*4. R5 keeps that byte offset so the store
                    // after the call hits the same slot; for example, index 5 gives offset 20.
                    ctx.R0 = Loads.Word(ctx.R6 + 8u);
                    ctx.R5 = ctx.R4 << 2;
                    ctx.R0 = Loads.Word(ctx.R0 + ctx.R5);
                    uint handle = ctx.R0;
                    ctx.N = (int)handle < 0;
                    ctx.Z = handle == 0u;
                    ctx.C = true;
                    ctx.V = false;
                    // A zero slot skips both the call and the store, and control goes to the index
                    // advance.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209556Eu, true);
                        stage = 3;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02095560u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410u, true);
                        ctx.R14 = 0x0209556Bu;
                        Recomp.PushActiveCall(0x0209556Au);
                        Funcs.FUN_0202F410(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209556Au))
                            return;
                        stage = 2;
                    }
                }
                if (stage == 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02095560u, 2, true);
                    // The table pointer is read again from block+8 because R0 was given over to
                    // the call.
                    ctx.R0 = Loads.Word(ctx.R6 + 8u);
                    Memory.Write32(ctx.R0 + ctx.R5, ctx.R7);
                }
                stage = 0;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02095560u, 3, true);
                // Loops while the incremented index is signed-less-than 128, covering slots 0 to
                // 127. At 128, 128-128=0 gives N=V=0 and the loop ends.
                ctx.R4 = ctx.R4 + 1u;
                uint index = ctx.R4;
                uint remaining = index - 128u;
                ctx.N = (int)remaining < 0;
                ctx.Z = remaining == 0u;
                ctx.C = index >= 128u;
                ctx.V = (int)((index ^ 128u) & (index ^ remaining)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0209555Cu, true);
                    continue;
                }

                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02095560u, 1, true);
                uint savedSp = ctx.R13;
                ctx.R3 = Memory.Read32(savedSp);
                ctx.R4 = Memory.Read32(savedSp + 4u);
                ctx.R5 = Memory.Read32(savedSp + 8u);
                ctx.R6 = Memory.Read32(savedSp + 12u);
                ctx.R7 = Memory.Read32(savedSp + 16u);
                target = Memory.Read32(savedSp + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSp, 6, false);
                ctx.R13 = savedSp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint targetAddress = target & 0xFFFFFFFEu;
                if (targetAddress == returnAddress)
                    break;
                if (targetAddress == 0x0209555Cu)
                    continue;
                if (targetAddress == 0x0209556Eu)
                {
                    stage = 3;
                    continue;
                }
                // Targets from 0x02095556 up to but not including 0x0209557C that aren't a known
                // block start raise JumpError.
                if (targetAddress - 0x02095556u < 38u)
                    throw Recomp.JumpError("FUN_02095554", 0x02095574u, target);
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }

        // Address: 0x0209557C
        // 0x0209557C, Address: 0x0209557C
        public static void FUN_0209557C(RecompContext ctx)
        {
            // Calls FUN_02095554 first, then walks 19 records of 288 bytes from the array pointer
            // at block+20. It calls FUN_020A1FA0 on each record whose word at +104 has bit 3 set,
            // and finally calls FUN_02095508 before returning.
            Recomp.NoteEntry(0x0209557Cu);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // 0 = entry, 1 = loop setup, 2 = object check, 3 = object advance, 4 = return
            int stage = 0;
            // Resume points are 0x02095582 after FUN_02095554, 0x0209558A at the record check,
            // 0x0209559E at the index advance and 0x020955AC after FUN_02095508. Stage 4 matches
            // no block and goes straight to the epilogue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02095582u))
                    stage = 1;
                else if (Recomp.TakePendingResume(0x0209558Au))
                    stage = 2;
                else if (Recomp.TakePendingResume(0x0209559Eu))
                    stage = 3;
                else if (Recomp.TakePendingResume(0x020955ACu))
                    stage = 4;
            }
            if (stage == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02095560u, 2, true) + CPUTiming.FetchCycles(0x02095580u, 1, true);
                Recomp.NoteBlock(ctx, 0x0209557Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0209557Cu);
                uint sp = ctx.R13;
                uint frame = sp - 16u;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4u, ctx.R5);
                Memory.Write32(frame + 8u, ctx.R6);
                Memory.Write32(frame + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = sp - 16u;
                // R14 gets 0x02095583, so FUN_02095554 masks it to 0x02095582, pops the same saved
                // value at its exit and takes the ordinary return.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095554u, true);
                ctx.R14 = 0x02095583u;
                Recomp.PushActiveCall(0x02095582u);
                Funcs.FUN_02095554(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02095582u))
                    return;
                stage = 1;
            }
            if (stage == 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02095580u, 4, true);
                // The stride is built as 18 shifted left by 4, giving 288 bytes per record.
                ctx.R6 = 18u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020955B0u);
                ctx.R4 = 0x021A752Cu;
                ctx.R5 = 0u;
                ctx.R6 = ctx.R6 << 4;
                stage = 2;
            }
            uint target;
            while (true)
            {
                if (stage == 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02095580u, 8, true);
                    Recomp.NoteBlock(ctx, 0x0209558Au);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x0209558Au);
                    // Record address is the word at block+20 plus index*288, with V set from
                    // signed overflow of that add; for example, index 2 gives base+576.
                    ctx.R0 = ctx.R5;
                    ctx.R1 = Loads.Word(ctx.R4 + 20u);
                    ctx.R0 = ctx.R6 * ctx.R0;
                    uint baseAddress = ctx.R1;
                    uint offset = ctx.R0;
                    uint entry = baseAddress + offset;
                    ctx.V = (int)((baseAddress ^ entry) & (offset ^ entry)) < 0;
                    ctx.R0 = entry;
                    // Shifting the word at +104 left by 28 then right by 31 isolates bit 3: 0x08
                    // becomes 0x80000000, then 1. C takes bit 30 of the shifted value, which is
                    // bit 2 of the original word.
                    ctx.R1 = Loads.Word(ctx.R0 + 104u);
                    ctx.R1 = ctx.R1 << 28;
                    uint activeBit = ctx.R1 >> 31;
                    ctx.N = (int)activeBit < 0;
                    ctx.Z = activeBit == 0u;
                    ctx.C = (ctx.R1 & 0x40000000u) != 0u;
                    ctx.R1 = activeBit;
                    // A clear bit skips FUN_020A1FA0; a set bit calls it with the record address
                    // still in R0.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209559Eu, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02095580u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A1FA0u, true);
                        ctx.R14 = 0x0209559Fu;
                        Recomp.PushActiveCall(0x0209559Eu);
                        Funcs.FUN_020A1FA0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209559Eu))
                            return;
                    }
                    stage = 3;
                }
                if (stage == 3)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02095580u, 1, true) + CPUTiming.FetchCycles(0x020955A0u, 4, true);
                    // The shift pair keeps the index to 8 bits, so 0xFF+1 would become 0. The loop
                    // continues while the unsigned compare with 19 leaves C clear, so records 0 to
                    // 18 are visited.
                    ctx.R0 = ctx.R5 + 1u;
                    ctx.R0 = ctx.R0 << 24;
                    ctx.R5 = ctx.R0 >> 24;
                    uint index = ctx.R5;
                    uint remaining = index - 19u;
                    ctx.N = (int)remaining < 0;
                    ctx.Z = remaining == 0u;
                    ctx.C = index >= 19u;
                    ctx.V = (int)((index ^ 19u) & (index ^ remaining)) < 0;
                    if (!ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209558Au, true);
                        stage = 2;
                        continue;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020955A0u, 2, true);
                    // After the last record, FUN_02095508 runs with R14 set to 0x020955AD; an
                    // unwind that can't resume at 0x020955AC returns at once with the frame still
                    // pushed.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02095508u, true);
                    ctx.R14 = 0x020955ADu;
                    Recomp.PushActiveCall(0x020955ACu);
                    Funcs.FUN_02095508(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020955ACu))
                        return;
                }

                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020955A0u, 1, true);
                uint savedSp = ctx.R13;
                ctx.R4 = Memory.Read32(savedSp);
                ctx.R5 = Memory.Read32(savedSp + 4u);
                ctx.R6 = Memory.Read32(savedSp + 8u);
                target = Memory.Read32(savedSp + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSp, 4, false);
                ctx.R13 = savedSp + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint targetAddress = target & 0xFFFFFFFEu;
                // A matching return address skips the dispatch. Targets 0x0209558A and 0x0209559E
                // re-enter at the check or the advance, and other targets from 0x0209557E up to
                // but not including 0x020955B4 raise JumpError.
                if (targetAddress != returnAddress)
                {
                    if (targetAddress == 0x0209558Au)
                    {
                        stage = 2;
                        continue;
                    }
                    if (targetAddress == 0x0209559Eu)
                    {
                        stage = 3;
                        continue;
                    }
                    if (targetAddress - 0x0209557Eu < 54u)
                        throw Recomp.JumpError("FUN_0209557C", 0x020955ACu, target);
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
        }
    }
}
