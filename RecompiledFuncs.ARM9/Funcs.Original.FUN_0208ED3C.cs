/*
 * Runs an ARM9 Thumb routine over one 176-byte record, indexed by R0. It tries up to six slots in
 * that record and hands each candidate slot to FUN_0208E23C until a call returns something other
 * than -2. The method is a state machine: `block` holds the address of the next basic block, and
 * each case charges cycles to Scheduler, updates the shared register context `ctx`, and names its
 * successor. If no slot answers, a record byte is set to 0xFF. Otherwise a selector byte chooses,
 * through a jump table, one of several retry strategies or a delegation to another function.
 * Normal exits pass through one epilogue block that restores the registers saved on entry; each
 * call is wrapped in PushActiveCall/PopActiveCall so that an unwind can resume inside this method.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 holds the record index on entry. The epilogue never writes R0, so the caller sees
        /// whatever the last path left there: a call result on some paths, and a cursor value or
        /// halfword on others.
        /// </summary>
        public static void FUN_0208ED3C(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x0208ED3C);

            // Address the function returns to when its own epilogue branches back.
            uint returnAddress = ctx.R14 & ~1u;

            // Each recorded basic-block entry can be resumed after an unwinding call.
            uint block = 0x0208ED3C;
            // Only when an unwind has left a pending resume does the method start inside its body;
            // otherwise `block` stays at the entry address and the prologue runs.
            if (HasPendingResume)
            {
                // These are the block addresses where execution may be resumed, including the
                // blocks that directly follow each call.
                uint[] resumePoints =
                {
                    0x0208ED56, 0x0208ED70, 0x0208ED76, 0x0208ED78, 0x0208ED7C, 0x0208ED86,
                    0x0208EDAA, 0x0208EDB0, 0x0208EDB2, 0x0208EDB8, 0x0208EDBA, 0x0208EDC0,
                    0x0208EDC2, 0x0208EDC8, 0x0208EDDC, 0x0208EDEA, 0x0208EDF0, 0x0208EDF8,
                    0x0208EE0A, 0x0208EE12, 0x0208EE28, 0x0208EE2C, 0x0208EE2E, 0x0208EE32,
                    0x0208EE3A, 0x0208EE3C, 0x0208EE44, 0x0208EE58, 0x0208EE66, 0x0208EE6E,
                    0x0208EE74, 0x0208EE7A, 0x0208EE8C, 0x0208EE94, 0x0208EE9C, 0x0208EEA0,
                    0x0208EEAC, 0x0208EEB4, 0x0208EEBA, 0x0208EEC0, 0x0208EECC, 0x0208EEDE,
                    0x0208EEE4, 0x0208EEF2, 0x0208EEF4, 0x0208EEF6, 0x0208EEF8, 0x0208EEFE,
                };
                foreach (uint point in resumePoints)
                {
                    // Addresses are tried in list order and the first one TakePendingResume
                    // accepts wins; if none is accepted, `block` remains the entry address.
                    if (TakePendingResume(point))
                    {
                        block = point;
                        break;
                    }
                }
            }

            // Dispatch loop: each case runs one basic block and sets `block` to its successor, so
            // only a return or a throw leaves the loop.
            while (true)
            {
                switch (block)
                {
                    case 0x0208ED3C:
                    {
                        // Each block first charges the cost of fetching its instructions; once the
                        // total reaches Scheduler.NextEvent, pending events are handled before the
                        // block's own work.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED20, 2, true) + CPUTiming.FetchCycles(0x0208ED40, 11, true);
                        NoteBlock(ctx, 0x0208ED3C);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208ED3C);

                        uint stackTop = ctx.R13;
                        // Prologue: R4 to R7 and the link register are pushed as five words just
                        // below SP, lowest register at the lowest address.
                        uint frame = stackTop - 20u;
                        Memory.Write32(frame, ctx.R4);
                        Memory.Write32(frame + 4u, ctx.R5);
                        Memory.Write32(frame + 8u, ctx.R6);
                        Memory.Write32(frame + 12u, ctx.R7);
                        Memory.Write32(frame + 16u, ctx.R14);
                        // The five stores are charged as one sequential burst, so the savings over
                        // separate word writes are subtracted from the cycle count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);

                        ctx.R13 = stackTop - 20u;
                        // SP ends 48 bytes below its entry value: 20 bytes for the saved registers
                        // and 28 for locals. The first local word holds -2, and the next 24 bytes
                        // may receive a copied weight table.
                        ctx.R13 = ctx.R13 - 28u;
                        // R5 keeps the record index for the whole method. Every call to
                        // FUN_0208E23C, FUN_0208EBF0, FUN_0208EC34 and FUN_0208ECB8 gets it back
                        // in R0.
                        ctx.R5 = ctx.R0;
                        ctx.R1 = (uint)176;
                        ctx.R7 = ctx.R5;
                        ctx.R0 = (uint)1;
                        // R7 becomes 176 * index, the byte offset of the record; index 2 gives
                        // 352.
                        uint product = ctx.R1 * ctx.R7;
                        ctx.R7 = product;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EF04);
                        ctx.R1 = (uint)35282664;
                        // R0 was 1, so ~1 gives 0xFFFFFFFE, which is -2. Every retry loop below
                        // compares call results against this value, and it is stored at [SP] for
                        // the first pass.
                        ctx.R0 = ~ctx.R0;
                        ctx.R6 = (uint)0;
                        // R4 points at the record, 35282664 + 176 * index, and slot i's halfword
                        // sits at R4 + 112 + 6 * i.
                        ctx.R4 = ctx.R1 + ctx.R7;
                        Memory.Write32((uint)(ctx.R13), ctx.R0);
                        // Entry goes straight to the loop test with R6 = 0, so slot 0 is
                        // considered first.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ED78, true);
                        block = 0x0208ED78;
                        break;
                    }
                    // First-pass body: it reads slot R6's halfword, skips the slot if the halfword
                    // is zero, and otherwise tries it with a call.
                    case 0x0208ED56:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED40, 5, true) + CPUTiming.FetchCycles(0x0208ED60, 2, true);
                        NoteBlock(ctx, 0x0208ED56);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208ED56);
                        ctx.R1 = (uint)6;
                        uint offset = ctx.R6 * ctx.R1;
                        ctx.R1 = offset;
                        // The address is R4 + 6 * R6 + 112; for R6 = 3 that is R4 + 130.
                        ctx.R1 = ctx.R4 + ctx.R1;
                        ctx.R1 = ctx.R1 + 112;
                        ctx.R1 = LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R1));
                        ctx.Z = ctx.R1 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ED76, true);
                            block = 0x0208ED76;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED60, 6, true);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 43;
                        // Before each call the slot index goes into byte 43 of the record, and R0
                        // is reset to the record index.
                        Memory.Write8((uint)(ctx.R0), (byte)ctx.R6);
                        MoveR5ToR0WithFlags();
                        // branch to fun_0208e23c
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E23C, true);
                        // R14 gets the call-site address plus one, with bit 0 marking Thumb state,
                        // while PushActiveCall records the plain address that TryResumeAt is later
                        // asked about.
                        ctx.R14 = (uint)34139505;
                        PushActiveCall((uint)34139504);
                        Funcs.FUN_0208E23C(ctx);
                        PopActiveCall();
                        // If the callee finished with an unwind in progress, execution continues
                        // here only when TryResumeAt accepts this call site. Otherwise the method
                        // returns at once without running its epilogue, so SP and the pushed
                        // registers are not restored.
                        if (IsUnwinding && !TryResumeAt((uint)34139504)) return;
                        block = 0x0208ED70;
                        break;
                    }
                    // The call result is compared with the -2 stored at [SP]; any other value ends
                    // the first pass with that result still in R0.
                    case 0x0208ED70:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED60, 3, true);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R13));
                        uint difference = ctx.R0 - ctx.R1;
                        ctx.Z = difference == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ED7C, true);
                            block = 0x0208ED7C;
                            break;
                        }
                        block = 0x0208ED76;
                        break;
                    }
                    case 0x0208ED76:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED60, 1, true);
                        // Advances to the next slot after an empty slot or a -2 result.
                        ctx.R6 = ctx.R6 + (uint)1;
                        block = 0x0208ED78;
                        break;
                    // The loop continues while R6 < 6 as a signed compare (N != V). R6 = 5 gives a
                    // difference of -1 with N set and V clear, so slot 5 is tried; R6 = 6 falls
                    // through.
                    case 0x0208ED78:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED60, 2, true);
                        uint index = ctx.R6;
                        uint limit = 6u;
                        uint difference = index - limit;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((index ^ limit) & (index ^ difference)) < 0;
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ED56, true);
                            block = 0x0208ED56;
                            break;
                        }
                        block = 0x0208ED7C;
                        break;
                    }
                    // R0 is -2 here when no slot was tried or every call returned -2, and that
                    // case goes to EEF8; any other R0 goes to the strategy selector. R1 is left at
                    // -2 on both paths, and the strategy blocks copy it as their sentinel.
                    case 0x0208ED7C:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED60, 2, true) + CPUTiming.FetchCycles(0x0208ED80, 2, true);
                        ctx.R1 = (uint)1;
                        ctx.R1 = ~ctx.R1;
                        uint difference = ctx.R0 - ctx.R1;
                        ctx.Z = difference == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ED86, true);
                            block = 0x0208ED86;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED80, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEF8, true);
                            block = 0x0208EEF8;
                        }
                        break;
                    }
                    case 0x0208ED86:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED80, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EF08);
                        // By arithmetic, 35282775 + R7 equals R4 + 111, so the selector is a byte
                        // inside the same record.
                        ctx.R0 = 35282775u;
                        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R7);
                        // A selector above 7 (unsigned higher: C set and Z clear) skips to the
                        // epilogue. A value of 8 gives C set and Z clear and exits; a value of 7
                        // sets Z and uses the table.
                        Compare(ctx.R0, 7u);
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE3A, true);
                            block = 0x0208EE3A;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208ED80, 6, true);
                        // Selector s, from 0 to 7, is doubled to index a table of halfwords read
                        // from code memory.
                        ctx.R0 = ctx.R0 + ctx.R0;
                        ctx.R0 = ctx.R0 + 34139540u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6u);
                        // Shifting left and then arithmetically right by 16 sign-extends the
                        // halfword, so an entry of 0xFFF0 becomes -16.
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = (uint)((int)ctx.R0 >> 16);
                        uint target = 34139548u + ctx.R0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                        // Only eight targets are accepted; any other computed address throws
                        // SwitchError naming this dispatch site.
                        switch (target & ~1u)
                        {
                            case 0x0208EDAA: block = 0x0208EDAA; break;
                            case 0x0208EDB2: block = 0x0208EDB2; break;
                            case 0x0208EDBA: block = 0x0208EDBA; break;
                            case 0x0208EDC2: block = 0x0208EDC2; break;
                            case 0x0208EE3C: block = 0x0208EE3C; break;
                            case 0x0208EE74: block = 0x0208EE74; break;
                            case 0x0208EEBA: block = 0x0208EEBA; break;
                            case 0x0208EEE4: block = 0x0208EEE4; break;
                            default: throw SwitchError("FUN_0208ED3C", 0x0208ED98, target);
                        }
                        break;
                    }
                    // Delegation: the whole choice is handed to FUN_0208EBF0 with R0 = record
                    // index, and the method then exits through the epilogue.
                    case 0x0208EDAA:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDA0, 3, true);
                        NoteBlock(ctx, 0x0208EDAA);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208EDAA);
                        MoveR5ToR0WithFlags();
                        // branch to fun_0208ebf0
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EBF0, true);
                        ctx.R14 = (uint)34139569;
                        PushActiveCall((uint)34139568);
                        Funcs.FUN_0208EBF0(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt((uint)34139568)) return;
                        block = 0x0208EDB0;
                        break;
                    case 0x0208EDB0:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDA0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEFE, true);
                        block = 0x0208EEFE;
                        break;
                    // Delegation to FUN_0208EC34 with R0 = record index, followed by exit.
                    case 0x0208EDB2:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDA0, 3, true);
                        NoteBlock(ctx, 0x0208EDB2);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208EDB2);
                        MoveR5ToR0WithFlags();
                        // branch to fun_0208ec34
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EC34, true);
                        ctx.R14 = (uint)34139577;
                        PushActiveCall((uint)34139576);
                        Funcs.FUN_0208EC34(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt((uint)34139576)) return;
                        block = 0x0208EDB8;
                        break;
                    case 0x0208EDB8:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDA0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEFE, true);
                        block = 0x0208EEFE;
                        break;
                    // Delegation to FUN_0208ECB8 with R0 = record index, followed by exit.
                    case 0x0208EDBA:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDA0, 3, true);
                        NoteBlock(ctx, 0x0208EDBA);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208EDBA);
                        MoveR5ToR0WithFlags();
                        // branch to fun_0208ecb8
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208ECB8, true);
                        ctx.R14 = (uint)34139585;
                        PushActiveCall((uint)34139584);
                        Funcs.FUN_0208ECB8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt((uint)34139584)) return;
                        block = 0x0208EDC0;
                        break;
                    case 0x0208EDC0:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDC0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEFE, true);
                        block = 0x0208EEFE;
                        break;
                    // Weighted strategy: six words are copied from address 34538464 into the
                    // locals at SP + 4, giving a private weight table indexed by slot.
                    case 0x0208EDC2:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDC0, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EF0C);
                        ctx.R3 = 34538464u;
                        ctx.R2 = ctx.R13 + 4u;
                        ctx.R6 = (uint)3;
                        block = 0x0208EDC8;
                        break;
                    // Each pass copies two words, and R3 and R2 each advance by 8. The pass count
                    // in R6 runs 3, 2, 1, so 24 bytes are copied in total.
                    case 0x0208EDC8:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0208EDC0, 4, true);
                        NoteBlock(ctx, 0x0208EDC8);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208EDC8);
                        uint source = ctx.R3;
                        ctx.R0 = Memory.Read32(source);
                        ctx.R1 = Memory.Read32(source + 4u);
                        // The reads and the writes are each charged as a two-word sequential
                        // burst, so their savings are subtracted.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R3 = source + 8u;
                        uint destination = ctx.R2;
                        Memory.Write32(destination, ctx.R0);
                        Memory.Write32(destination + 4u, ctx.R1);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(destination, 2, true);
                        ctx.R2 = destination + 8u;
                        uint remaining = ctx.R6 - 1u;
                        ctx.Z = remaining == 0;
                        ctx.R6 = remaining;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EDC8, true);
                            block = 0x0208EDC8;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDC0, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EF10);
                        // By arithmetic, 35282707 + R7 equals R4 + 43, so this clears the record's
                        // slot-index byte to 0 before the first call.
                        ctx.R1 = (uint)35282707;
                        ctx.R0 = (uint)0;
                        Memory.Write8((uint)(ctx.R1 + ctx.R7), (byte)ctx.R0);
                        MoveR5ToR0WithFlags();
                        // branch to fun_0208e23c
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E23C, true);
                        ctx.R14 = (uint)34139613;
                        PushActiveCall((uint)34139612);
                        Funcs.FUN_0208E23C(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt((uint)34139612)) return;
                        block = 0x0208EDDC;
                        break;
                    }
                    // The result of the call with slot index 0 decides what happens next. Anything
                    // but -2 exits; -2 points R7 at the copied weights and enters the retry test,
                    // which starts a weighted attempt.
                    case 0x0208EDDC:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDC0, 2, true) + CPUTiming.FetchCycles(0x0208EDE0, 3, true);
                        ctx.R6 = ctx.R0;
                        ctx.R0 = (uint)0;
                        // 0 - 2 wraps to 0xFFFFFFFE, the same -2 sentinel.
                        ctx.R0 = ctx.R0 - (uint)2;
                        Compare(ctx.R6, ctx.R0);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE3A, true);
                            block = 0x0208EE3A;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDE0, 2, true);
                        ctx.R7 = ctx.R13 + 4;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE32, true);
                        block = 0x0208EE32;
                        break;
                    // One weighted attempt begins here: R0 accumulates the total weight and R1
                    // walks the slots from 0.
                    case 0x0208EDEA:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDE0, 3, true);
                        NoteBlock(ctx, 0x0208EDEA);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208EDEA);
                        ctx.R0 = (uint)0;
                        ctx.R1 = (uint)0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EDF8, true);
                        block = 0x0208EDF8;
                        break;
                    // Adds weight[R1], the word at SP + 4 + 4 * R1, to the total and moves on to
                    // the next slot.
                    case 0x0208EDF0:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDE0, 4, true);
                        NoteBlock(ctx, 0x0208EDF0);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208EDF0);
                        ctx.R2 = ctx.R1 << 2;
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R2);
                        ctx.R1 = ctx.R1 + (uint)1;
                        ctx.R0 = ctx.R0 + ctx.R2;
                        block = 0x0208EDF8;
                        break;
                    // Summing stops at the first slot whose halfword is zero. For example, slots 0
                    // and 1 nonzero, slot 2 zero, and weights 10 and 20 give a total of 30.
                    case 0x0208EDF8:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EDE0, 4, true) + CPUTiming.FetchCycles(0x0208EE00, 3, true);
                        ctx.R2 = (uint)6;
                        uint offset = ctx.R1 * ctx.R2;
                        ctx.R2 = offset;
                        ctx.R2 = ctx.R4 + ctx.R2;
                        ctx.R2 = ctx.R2 + 112;
                        ctx.R2 = LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R2));
                        Compare(ctx.R2, 0u);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EDF0, true);
                            block = 0x0208EDF0;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE00, 2, true);
                        // branch to fun_02087174
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02087174, true);
                        ctx.R14 = (uint)34139659;
                        PushActiveCall((uint)34139658);
                        // FUN_02087174 receives the total in R0, and its result becomes the
                        // threshold in R1.
                        Funcs.FUN_02087174(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt((uint)34139658)) return;
                        block = 0x0208EE0A;
                        break;
                    }
                    // R0 restarts as a running sum and R2 as the slot index for the pick loop.
                    case 0x0208EE0A:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE00, 4, true);
                        ctx.R1 = ctx.R0;
                        ctx.R0 = (uint)0;
                        ctx.R2 = (uint)0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE2E, true);
                        block = 0x0208EE2E;
                        break;
                    // Adds weight[R2] to the running sum and picks slot R2 unless the threshold is
                    // greater. With weights 10, 20, 30 and threshold 15, slot 0 reaches 10 and is
                    // passed over, while slot 1 reaches 30 and is picked.
                    case 0x0208EE12:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE00, 5, true);
                        NoteBlock(ctx, 0x0208EE12);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208EE12);
                        ctx.R3 = ctx.R2 << 2;
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R3);
                        ctx.R0 = ctx.R0 + ctx.R3;
                        uint threshold = ctx.R1;
                        uint total = ctx.R0;
                        uint difference = threshold - total;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.V = (int)((threshold ^ total) & (threshold ^ difference)) < 0;
                        // This is a signed greater-than test (Z clear and N == V): a threshold
                        // above the running sum moves on to the next slot.
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE2C, true);
                            block = 0x0208EE2C;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE00, 2, true) + CPUTiming.FetchCycles(0x0208EE20, 4, true);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 43;
                        // The picked index is written to byte 43 before the call, as in the first
                        // pass.
                        Memory.Write8((uint)(ctx.R0), (byte)ctx.R2);
                        MoveR5ToR0WithFlags();
                        // branch to fun_0208e23c
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E23C, true);
                        ctx.R14 = (uint)34139689;
                        PushActiveCall((uint)34139688);
                        Funcs.FUN_0208E23C(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt((uint)34139688)) return;
                        block = 0x0208EE28;
                        break;
                    }
                    case 0x0208EE28:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE20, 2, true);
                        // The call result goes to R6, where the retry test at EE32 reads it.
                        ctx.R6 = ctx.R0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE32, true);
                        block = 0x0208EE32;
                        break;
                    case 0x0208EE2C:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE20, 1, true);
                        // Moves on to the next slot in the pick loop.
                        ctx.R2 = ctx.R2 + 1;
                        block = 0x0208EE2E;
                        break;
                    // The pick loop runs while R2 < 6 (signed). After slot 5 it reaches EE32 with
                    // R6 unchanged.
                    case 0x0208EE2E:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE20, 2, true);
                        uint index = ctx.R2;
                        uint limit = 6u;
                        uint difference = index - limit;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((index ^ limit) & (index ^ difference)) < 0;
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE12, true);
                            block = 0x0208EE12;
                            break;
                        }
                        block = 0x0208EE32;
                        break;
                    }
                    // Retry test: while R6 is -2, a new attempt recomputes the total and calls
                    // FUN_02087174 again; any other value exits.
                    case 0x0208EE32:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE20, 4, true);
                        ctx.R0 = (uint)1;
                        ctx.R0 = ~ctx.R0;
                        Compare(ctx.R6, ctx.R0);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EDEA, true);
                            block = 0x0208EDEA;
                            break;
                        }
                        block = 0x0208EE3A;
                        break;
                    case 0x0208EE3A:
                        // Shared exit path to the epilogue.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE20, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEFE, true);
                        block = 0x0208EEFE;
                        break;
                    // Round-robin strategy: R6 addresses the cursor byte at R4 + 16, and R7 takes
                    // the -2 held in R1. Because R1 is still -2, the first test always enters the
                    // loop.
                    case 0x0208EE3C:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE20, 2, true) + CPUTiming.FetchCycles(0x0208EE40, 2, true);
                        ctx.R6 = ctx.R4;
                        ctx.R6 = ctx.R6 + 16u;
                        ctx.R7 = ctx.R1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE6E, true);
                        block = 0x0208EE6E;
                        break;
                    case 0x0208EE44:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE40, 8, true);
                        NoteBlock(ctx, 0x0208EE44);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208EE44);
                        // If the slot under the cursor is empty, the cursor wraps to 0; for
                        // example, a cursor of 4 with slot 4 zero becomes 0.
                        ctx.R1 = Memory.Read8(ctx.R4 + 16u);
                        ctx.R0 = (uint)6;
                        uint offset = ctx.R1 * ctx.R0;
                        ctx.R0 = offset;
                        ctx.R0 = ctx.R4 + ctx.R0;
                        ctx.R0 = ctx.R0 + 112u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                        ctx.Z = ctx.R0 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE58, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE40, 2, true);
                            ctx.R0 = (uint)0;
                            Memory.Write8(ctx.R4 + 16u, (byte)ctx.R0);
                        }
                        block = 0x0208EE58;
                        break;
                    }
                    case 0x0208EE58:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE40, 4, true) + CPUTiming.FetchCycles(0x0208EE60, 3, true);
                        // The cursor, after any wrap, becomes the slot index in byte 43 for the
                        // call.
                        ctx.R1 = Memory.Read8(ctx.R4 + 16u);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 43;
                        Memory.Write8((uint)(ctx.R0), (byte)ctx.R1);
                        MoveR5ToR0WithFlags();
                        // branch to fun_0208e23c
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E23C, true);
                        ctx.R14 = (uint)34139751;
                        PushActiveCall((uint)34139750);
                        Funcs.FUN_0208E23C(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt((uint)34139750)) return;
                        block = 0x0208EE66;
                        break;
                    // The result is kept in R1 for the loop test, and the cursor advances by one
                    // whatever the result. The byte store truncates, so 255 + 1 stores 0, while R0
                    // keeps the untruncated sum.
                    case 0x0208EE66:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE60, 4, true);
                        ctx.R1 = ctx.R0;
                        ctx.R0 = Memory.Read8(ctx.R6);
                        ctx.R0 = ctx.R0 + (uint)1;
                        Memory.Write8(ctx.R6, (byte)ctx.R0);
                        block = 0x0208EE6E;
                        break;
                    case 0x0208EE6E:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE60, 2, true);
                        // The loop repeats while the call returned -2. On exit, R0 holds the
                        // incremented cursor rather than the call result.
                        Compare(ctx.R1, ctx.R7);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE44, true);
                            block = 0x0208EE44;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE60, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEFE, true);
                        block = 0x0208EEFE;
                        break;
                    // Stepping strategy: R7 = 0 is the value stored when the cursor wraps, and R6
                    // takes the -2 sentinel from R1, so the first test enters the loop.
                    case 0x0208EE74:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE60, 3, true);
                        ctx.R7 = (uint)0;
                        ctx.R6 = ctx.R1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEB4, true);
                        block = 0x0208EEB4;
                        break;
                    case 0x0208EE7A:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE60, 3, true) + CPUTiming.FetchCycles(0x0208EE80, 5, true);
                        NoteBlock(ctx, 0x0208EE7A);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208EE7A);
                        // Same wrap rule as the round-robin loop: an empty slot under the cursor
                        // resets the cursor to 0.
                        ctx.R1 = Memory.Read8(ctx.R4 + 16u);
                        ctx.R0 = (uint)6;
                        uint offset = ctx.R1 * ctx.R0;
                        ctx.R0 = offset;
                        ctx.R0 = ctx.R4 + ctx.R0;
                        ctx.R0 = ctx.R0 + 112u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                        uint entry = ctx.R0;
                        uint difference = entry - 0u;
                        ctx.Z = difference == 0;
                        ctx.V = (int)((entry ^ 0u) & (entry ^ difference)) < 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE8C, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE80, 1, true);
                            Memory.Write8(ctx.R4 + 16u, (byte)ctx.R7);
                        }
                        block = 0x0208EE8C;
                        break;
                    }
                    // Calls FUN_02087174 with R0 = 1 << 8 = 256. The flags follow a left shift,
                    // with C taken from bit 24 of the unshifted value, which here is 0.
                    case 0x0208EE8C:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE80, 4, true);
                        ctx.R0 = (uint)1;
                        uint shifted = ctx.R0 << 8;
                        ctx.N = (int)shifted < 0;
                        ctx.Z = shifted == 0;
                        ctx.C = (ctx.R0 & 0x01000000u) != 0;
                        ctx.R0 = shifted;
                        // branch to fun_02087174
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02087174, true);
                        ctx.R14 = (uint)34139797;
                        PushActiveCall((uint)34139796);
                        Funcs.FUN_02087174(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt((uint)34139796)) return;
                        block = 0x0208EE94;
                        break;
                    }
                    // A result above 176 (signed) uses the slot after the cursor, and otherwise
                    // the cursor slot itself; 200 gives cursor + 1, while 176 gives the cursor.
                    case 0x0208EE94:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE80, 2, true);
                        uint value = ctx.R0;
                        uint limit = 176u;
                        uint difference = value - limit;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.V = (int)((value ^ limit) & (value ^ difference)) < 0;
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE9C, true);
                            block = 0x0208EE9C;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE80, 2, true);
                            ctx.R1 = Memory.Read8(ctx.R4 + 16u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEA0, true);
                            block = 0x0208EEA0;
                        }
                        break;
                    }
                    case 0x0208EE9C:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EE80, 2, true);
                        // R1 becomes cursor + 1, and only its low byte reaches byte 43.
                        ctx.R0 = Memory.Read8(ctx.R4 + 16u);
                        ctx.R1 = ctx.R0 + 1u;
                        block = 0x0208EEA0;
                        break;
                    case 0x0208EEA0:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEA0, 6, true);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 43;
                        // The chosen index is written to byte 43 before the call.
                        Memory.Write8((uint)(ctx.R0), (byte)ctx.R1);
                        MoveR5ToR0WithFlags();
                        // branch to fun_0208e23c
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E23C, true);
                        ctx.R14 = (uint)34139821;
                        PushActiveCall((uint)34139820);
                        Funcs.FUN_0208E23C(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt((uint)34139820)) return;
                        block = 0x0208EEAC;
                        break;
                    // The call result stays in R1 for the test, and the cursor advances by two per
                    // attempt; for example, a cursor of 2 becomes 4.
                    case 0x0208EEAC:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEA0, 4, true);
                        ctx.R1 = ctx.R0;
                        ctx.R0 = Memory.Read8(ctx.R4 + 16u);
                        ctx.R0 = ctx.R0 + (uint)2;
                        Memory.Write8(ctx.R4 + 16u, (byte)ctx.R0);
                        block = 0x0208EEB4;
                        break;
                    case 0x0208EEB4:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEA0, 2, true);
                        // The loop repeats while the call returned -2; otherwise the method exits.
                        Compare(ctx.R1, ctx.R6);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EE7A, true);
                            block = 0x0208EE7A;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEA0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEFE, true);
                        block = 0x0208EEFE;
                        break;
                    // Sequential strategy: R6 counts slots from 0 and R7 holds the -2 sentinel, so
                    // the first test always tries slot 0.
                    case 0x0208EEBA:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEA0, 3, true);
                        ctx.R6 = (uint)0;
                        ctx.R7 = ctx.R1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEDE, true);
                        block = 0x0208EEDE;
                        break;
                    case 0x0208EEC0:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEC0, 6, true);
                        NoteBlock(ctx, 0x0208EEC0);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0208EEC0);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 43;
                        // The slot counter R6 is written to byte 43 before the call.
                        Memory.Write8((uint)(ctx.R0), (byte)ctx.R6);
                        MoveR5ToR0WithFlags();
                        // branch to fun_0208e23c
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208E23C, true);
                        ctx.R14 = (uint)34139853;
                        PushActiveCall((uint)34139852);
                        Funcs.FUN_0208E23C(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt((uint)34139852)) return;
                        block = 0x0208EECC;
                        break;
                    case 0x0208EECC:
                    {
                        // Moves to the next slot and ends when its halfword is zero, so an attempt
                        // never goes past the first empty slot after the one just tried. R0 then
                        // holds that halfword.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEC0, 9, true);
                        ctx.R1 = ctx.R0;
                        ctx.R6 = ctx.R6 + (uint)1;
                        ctx.R0 = (uint)6;
                        uint offset = ctx.R6 * ctx.R0;
                        ctx.R0 = offset;
                        ctx.R0 = ctx.R4 + ctx.R0;
                        ctx.R0 = ctx.R0 + 112u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                        Compare(ctx.R0, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEFE, true);
                            block = 0x0208EEFE;
                            break;
                        }
                        block = 0x0208EEDE;
                        break;
                    }
                    case 0x0208EEDE:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEC0, 1, true) + CPUTiming.FetchCycles(0x0208EEE0, 1, true);
                        // Continues to the next slot only while the call returned -2.
                        Compare(ctx.R1, ctx.R7);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEC0, true);
                            block = 0x0208EEC0;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEE0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEFE, true);
                        block = 0x0208EEFE;
                        break;
                    case 0x0208EEE4:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEE0, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EF14);
                        // By arithmetic, 35282680 + R7 equals R4 + 16, the cursor byte used by the
                        // other strategies. Half its value picks the callee: 0 or 1 goes to
                        // FUN_0208ECB8, 2 or 3 to FUN_0208EC34, and 4 or more to FUN_0208EBF0.
                        ctx.R0 = 35282680u;
                        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R7);
                        uint half = ctx.R0 >> 1;
                        ctx.Z = half == 0;
                        ctx.R0 = half;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEF2, true);
                            block = 0x0208EEF2;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEE0, 2, true);
                        // Subtracting 1 tests whether half the cursor was exactly 1.
                        uint remainder = ctx.R0 - 1u;
                        ctx.Z = remainder == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEF4, true);
                            block = 0x0208EEF4;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEE0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EEF6, true);
                        block = 0x0208EEF6;
                        break;
                    }
                    case 0x0208EEF2:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEE0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EDBA, true);
                        block = 0x0208EDBA;
                        break;
                    case 0x0208EEF4:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEE0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EDB2, true);
                        block = 0x0208EDB2;
                        break;
                    case 0x0208EEF6:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEE0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0208EDAA, true);
                        block = 0x0208EDAA;
                        break;
                    // No slot answered in the first pass. R1 is -2 here, so adding 1 makes it -1
                    // and the stored byte is 0xFF. 35282707 + R7 equals R4 + 43, the slot-index
                    // byte.
                    case 0x0208EEF8:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0208EEE0, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208EF10);
                        ctx.R0 = 35282707u;
                        uint value = ctx.R1;
                        uint sum = value + 1u;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        // For -2 + 1, N is set and Z, C and V are clear.
                        ctx.V = (int)((value ^ sum) & (1u ^ sum)) < 0;
                        ctx.R1 = sum;
                        Memory.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
                        block = 0x0208EEFE;
                        break;
                    }
                    case 0x0208EEFE:
                    {
                        // Epilogue: releases the 28 bytes of locals and then pops five words. The
                        // fifth word is the link pushed on entry and becomes the jump target.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0208EEE0, 1, true) + CPUTiming.FetchCycles(0x0208EF00, 1, true);
                        ctx.R13 = ctx.R13 + (uint)28;
                        uint frame = ctx.R13;
                        ctx.R4 = Memory.Read32(frame);
                        ctx.R5 = Memory.Read32(frame + 4u);
                        ctx.R6 = Memory.Read32(frame + 8u);
                        ctx.R7 = Memory.Read32(frame + 12u);
                        uint target = Memory.Read32(frame + 16u);
                        // The five reads are charged as one sequential burst.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
                        ctx.R13 = frame + (uint)20;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);

                        uint destination = target & ~1u;
                        // Usual case: the popped link matches the R14 captured on entry, ignoring
                        // bit 0, so the method returns to its caller.
                        if (destination == returnAddress)
                        {
                            // CPSR bit 5, the Thumb state bit, is replaced by bit 0 of the return
                            // address, and all other bits are kept.
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
                            return;
                        }

                        // A popped link that names a block of this method continues the dispatch
                        // loop there instead of returning.
                        switch (destination)
                        {
                            case 0x0208ED56:
                            case 0x0208ED76:
                            case 0x0208ED78:
                            case 0x0208ED7C:
                            case 0x0208ED86:
                            case 0x0208EDAA:
                            case 0x0208EDB2:
                            case 0x0208EDBA:
                            case 0x0208EDC2:
                            case 0x0208EDC8:
                            case 0x0208EDEA:
                            case 0x0208EDF0:
                            case 0x0208EDF8:
                            case 0x0208EE12:
                            case 0x0208EE2C:
                            case 0x0208EE2E:
                            case 0x0208EE32:
                            case 0x0208EE3A:
                            case 0x0208EE3C:
                            case 0x0208EE44:
                            case 0x0208EE58:
                            case 0x0208EE6E:
                            case 0x0208EE74:
                            case 0x0208EE7A:
                            case 0x0208EE8C:
                            case 0x0208EE9C:
                            case 0x0208EEA0:
                            case 0x0208EEB4:
                            case 0x0208EEBA:
                            case 0x0208EEC0:
                            case 0x0208EEDE:
                            case 0x0208EEE4:
                            case 0x0208EEF2:
                            case 0x0208EEF4:
                            case 0x0208EEF6:
                            case 0x0208EEF8:
                            case 0x0208EEFE:
                                block = destination;
                                continue;
                        }

                        // The single unsigned compare checks both bounds: an address below
                        // 0x0208ED3E wraps to a huge value, so only the 474 bytes from there
                        // upward count. An address in that window that matches no block throws
                        // JumpError.
                        if (destination - 0x0208ED3Eu < 474u)
                        {
                            throw JumpError("FUN_0208ED3C", 0x0208EF00, target);
                        }
                        // Any other target is entered through IndirectJump. TailJump then receives
                        // the link value saved just before and the return address from entry, and
                        // the Thumb bit is taken from bit 0 of the target, as on the return path.
                        uint link = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, link, returnAddress);
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
                        return;
                    }
                }
            }

            // Acts as an add of zero: R0 = R5, N and Z reflect R5, and C and V always end false
            // because adding zero can neither carry nor overflow.
            void MoveR5ToR0WithFlags()
            {
                uint value = ctx.R5;
                uint addend = 0u;
                uint result = value + addend;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < value;
                ctx.V = (int)((value ^ result) & (addend ^ result)) < 0;
                ctx.R0 = result;
            }

            // Sets flags as an ARM compare: C means no borrow (left >= right unsigned) and V means
            // signed overflow. For example, left 0 and right 1 give N set with Z, C and V clear.
            void Compare(uint left, uint right)
            {
                uint difference = left - right;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
            }
        }
    }
}
