/*
 * These routines operate on a RecompContext, using ctx registers as working values and
 * Scheduler.Cycles as a running cost. They walk a table of signed byte slot entries at a fixed
 * base and a table of 112-byte records at a second base. FUN_02076AF8 loops over four slots and up
 * to nine entry pairs per record, and calls FUN_02076AA4 for each nonzero entry to compute a value
 * capped at 99. FUN_02076B60 resets one record's flag byte and halfword for a given slot and then
 * calls FUN_0205DCB8. Each method saves registers to a stack in guest Memory on entry and restores
 * them on exit. They use a shared resume protocol: an interrupted call can be re-entered at the
 * label just after its call site.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

/// <summary>
/// Recompiled functions.
/// </summary>
#pragma warning disable CRR0007

public static partial class Funcs
{
    public static partial class Original
    {

        /// <summary>
        /// Takes R0 as a record index and R1 as an entry index, and returns a capped value in R0. A
        /// zero id yields 0; otherwise the result is the value from FUN_020185E8 plus a table byte,
        /// capped at 99. R4 is preserved through a two-word stack frame.
        /// </summary>
        public static void FUN_02076AA4(RecompContext ctx)
        {
            NoteEntry(0x2076AA4);
            // Keeps the caller's return address with bit 0 cleared. Every exit compares the popped
            // return address against it to decide between a normal return and a redirect.
            uint lrIntTag = (ctx.R14 & 0xFFFFFFFEu);
            // On re-entry after an unwind, each TakePendingResume check picks the label to
            // continue from instead of running the prologue again. Its registers and stack frame
            // must still be in ctx and Memory.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x2076AD0))
                {
                    goto resume_2076AD0;
                }
                if (TakePendingResume(0x2076ADE))
                {
                    goto loc_2076ADE;
                }
                if (TakePendingResume(0x2076AE0))
                {
                    goto loc_2076AE0;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34040480, 14, true) + CPUTiming.FetchCycles(34040512, 1, true);
            NoteBlock(ctx, 0x2076AA4);
            // Pending scheduler events run here, at block entry, once the accumulated cycles reach
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x2076AA4);
            }
            {
                // Pushes R4 and the return address below SP, lowest address first, so the exit
                // paths can pop them in the same order from SP and SP+4.
                uint _sp = ctx.R13;
                uint _addr = _sp - 8u;
                Memory.Write32(_addr, ctx.R4);
                Memory.Write32(_addr + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true);
                ctx.R13 = _sp - 8u;
            }
            // Builds the entry byte address as 35261446 + 112*R0 + 2*R1. For R0=2 and R1=3 that
            // gives 35261446 + 224 + 6 = 35261676. R2 keeps 112*R0 for the later halfword read.
            ctx.R3 = (uint)((ctx.R1 << 1));
            ctx.R2 = ctx.R0;
            ctx.R1 = 112u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040548);
            ctx.R0 = 35261446u;
            ctx.R2 = unchecked(ctx.R1 * ctx.R2);
            ctx.R0 = unchecked(ctx.R0 + ctx.R2);
            ctx.R1 = Memory.Read8(unchecked(ctx.R3 + ctx.R0));
            ctx.R0 = 14u;
            ctx.R4 = ctx.R1;
            // The id byte scaled by 14 selects a 14-byte record. Bytes +3, +0 and +2 of that
            // record are read below.
            ctx.R4 = unchecked(ctx.R0 * ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040552);
            ctx.R0 = 34499919u;
            ctx.R1 = Memory.Read8(unchecked(ctx.R0 + ctx.R4));
            {
                var lhs = (uint)(ctx.R1);
                var rhs = 0u;
                var res = unchecked(lhs - rhs);
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // If byte +3 of the 14-byte record is zero, the method skips the call entirely and
            // returns 0 through loc_2076ADE.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34040542, true);
                goto loc_2076ADE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34040512, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040556);
            ctx.R0 = 35261404u;
            // Reads the halfword at 35261404 + 112*R0, which is offset 16 of the same 112-byte
            // record that FUN_02076AF8 addresses from base 35261388.
            ctx.R2 = Loads.Halfword(unchecked(ctx.R0 + ctx.R2));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040560);
            ctx.R0 = 34499916u;
            ctx.R0 = Memory.Read8(unchecked(ctx.R0 + ctx.R4));
            {
                var lhs = (uint)(ctx.R2);
                var rhs = (uint)(ctx.R0);
                var res = unchecked(lhs - rhs);
                ctx.N = ((int)(res) < 0);
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
                // R0 becomes that halfword minus byte +0 of the 14-byte record, and is the
                // argument passed to FUN_020185E8. R1 still holds the nonzero byte +3.
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, false);
            // The return address is 0x2076AD0 with bit 0 set (34040529 = 0x2076AD1), so a return
            // lands at resume_2076AD0 in Thumb state.
            ctx.R14 = 34040529;
            PushActiveCall(0x2076AD0);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, the method
            // returns at once, leaving its stack frame in place for a later resume.
            if (IsUnwinding && !TryResumeAt(0x2076AD0)){ return; }
            resume_2076AD0: 
            Scheduler.Cycles += CPUTiming.FetchCycles(34040512, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040564);
            ctx.R1 = 34499918u;
            ctx.R1 = Memory.Read8(unchecked(ctx.R1 + ctx.R4));
            // Adds byte +2 of the 14-byte record to the value returned by FUN_020185E8.
            ctx.R0 = unchecked(ctx.R1 + ctx.R0);
            {
                var lhs = ctx.R0;
                var rhs = 0x63u;
                var res = unchecked(lhs - rhs);
                ctx.N = ((int)(res) < 0);
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            // Takes the signed less-or-equal test against 99: a sum of 40 is returned as is, while
            // a sum of 120 falls through and becomes 99.
            if ((ctx.Z || (ctx.N != ctx.V)))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34040544, true);
                goto loc_2076AE0;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34040512, 2, true);
            ctx.R0 = 0x63u;
            ctx.N = ((int)(ctx.R0) < 0);
            ctx.Z = ctx.R0 == 0;
            {
                uint _sp = ctx.R13;
                ctx.R4 = Memory.Read32(_sp);
                uint _b = Memory.Read32(_sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                ctx.R13 = _sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1u) != 0u);
                // A popped address that differs from the entry return address is routed to a local
                // label when it matches one. Otherwise it goes through IndirectJump followed by
                // TailJump.
                if ((_b & ~1u) != lrIntTag)
                {
                    switch (_b & ~1u)
                    {
                        case 0x2076ADE: goto loc_2076ADE;
                        case 0x2076AE0: goto loc_2076AE0;
                    }
                    // Any other target inside this method's range 0x2076AA6 to 0x2076AF7 has no
                    // label to continue at, so it raises JumpError instead of jumping.
                    if ((_b & ~1u) - 0x2076AA6u < 0x52u) throw JumpError("FUN_02076AA4", 0x2076ADC, _b);
                    var __lr = ctx.R14;
                    IndirectJump(ctx, _b);
                    TailJump(ctx, __lr, lrIntTag);
                }
                // Clears CPSR bit 5 and copies bit 0 of the return address into it, so the caller
                // resumes in Thumb or ARM state to match.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_b & 1u) << 5, 255);
                return;
            }
            loc_2076ADE: 
            Scheduler.Cycles += CPUTiming.FetchCycles(34040512, 1, true);
            // Reached when the id byte at +3 is zero. The result is 0 with Z set, and the method
            // then shares the exit at loc_2076AE0.
            ctx.R0 = 0u;
            ctx.N = ((int)(ctx.R0) < 0);
            ctx.Z = ctx.R0 == 0;
            loc_2076AE0: 
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34040544, 1, true);
            {
                uint _sp = ctx.R13;
                ctx.R4 = Memory.Read32(_sp);
                uint _b = Memory.Read32(_sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                ctx.R13 = _sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1u) != 0u);
                if ((_b & ~1u) != lrIntTag)
                {
                    switch (_b & ~1u)
                    {
                        case 0x2076ADE: goto loc_2076ADE;
                        case 0x2076AE0: goto loc_2076AE0;
                    }
                    if ((_b & ~1u) - 0x2076AA6u < 0x52u) throw JumpError("FUN_02076AA4", 0x2076AE0, _b);
                    var __lr = ctx.R14;
                    IndirectJump(ctx, _b);
                    TailJump(ctx, __lr, lrIntTag);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_b & 1u) << 5, 255);
                return;
            }
        }
        /// <summary>
        /// Takes no arguments; it visits slots 0 to 3 of the signed byte table at 35256308. For
        /// each slot that is not -1 and whose record has flag bit 0 clear, it clears the flag and
        /// copies halfword +26 to +24. It then fills the second byte of each of nine byte pairs at
        /// +58 from FUN_02076AA4.
        /// </summary>
        public static void FUN_02076AF8(RecompContext ctx)
        {
            NoteEntry(0x2076AF8);
            uint lrIntTag = (ctx.R14 & 0xFFFFFFFEu);
            if (HasPendingResume)
            {
                if (TakePendingResume(0x2076AFC))
                {
                    goto resume_2076AFC;
                }
                if (TakePendingResume(0x2076B28))
                {
                    goto resume_2076B28;
                }
                if (TakePendingResume(0x2076B40))
                {
                    goto resume_2076B40;
                }
                if (TakePendingResume(0x2076B48))
                {
                    goto loc_2076B48;
                }
                if (TakePendingResume(0x2076B4E))
                {
                    goto loc_2076B4E;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34040544, 2, true);
            NoteBlock(ctx, 0x2076AF8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x2076AF8);
            }
            {
                uint _sp = ctx.R13;
                // Saves R3 to R7 and the return address in 24 bytes. The R3 slot at SP doubles as
                // scratch storage for the pair offset during the inner loop.
                uint _addr = _sp - 24u;
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32(_addr + 4u, ctx.R4);
                Memory.Write32(_addr + 8u, ctx.R5);
                Memory.Write32(_addr + 12u, ctx.R6);
                Memory.Write32(_addr + 16u, ctx.R7);
                Memory.Write32(_addr + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, true);
                ctx.R13 = _sp - 24u;
            }
            // R4 is the outer slot counter; it runs from 0 while it stays below 4.
            ctx.R4 = 0u;
            resume_2076AFC: 
            Scheduler.Cycles += CPUTiming.FetchCycles(34040544, 2, true) + CPUTiming.FetchCycles(34040576, 5, true);
            NoteBlock(ctx, 0x2076AFC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x2076AFC);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040664);
            ctx.R0 = 35256308u;
            // The slot byte is sign-extended, so a stored 0xFF compares equal to ~0 and that slot
            // is skipped. R7 keeps the slot's address for the re-read before each call.
            ctx.R2 = (uint)(sbyte)Memory.Read8(unchecked(ctx.R0 + ctx.R4));
            ctx.R7 = unchecked(ctx.R0 + ctx.R4);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            {
                var lhs = (uint)(ctx.R2);
                var rhs = ctx.R0;
                var res = unchecked(lhs - rhs);
                ctx.Z = res == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34040654, true);
                goto loc_2076B4E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34040576, 9, true);
            ctx.R0 = 112u;
            ctx.R1 = ctx.R2;
            ctx.R1 = unchecked(ctx.R0 * ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040668);
            ctx.R0 = 35261388u;
            // R5 = 35261388 + 112*slot value, the start of that slot's record. For slot value 1
            // this is 35261500.
            ctx.R5 = unchecked(ctx.R0 + ctx.R1);
            ctx.R1 = Memory.Read8(unchecked(ctx.R5 + 14));
            ctx.R0 = 1u;
            {
                var lhs = ctx.R0;
                var rhs = ctx.R1;
                var res = unchecked(lhs & rhs);
                ctx.Z = res == 0;
            }
            // A record whose byte +14 has bit 0 set is left untouched, and the method moves to the
            // next slot.
            if ((!ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34040654, true);
                goto loc_2076B4E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34040576, 2, true) + CPUTiming.FetchCycles(34040608, 4, true);
            ctx.R0 = 1u;
            // On this path bit 0 of byte +14 is known to be clear, so the value written back to
            // +14 is always 0.
            ctx.R0 = unchecked(ctx.R0 & ctx.R1);
            Memory.Write8(unchecked(ctx.R5 + 14), (byte)(ctx.R0));
            // Copies the halfword at record +26 into record +24, then starts the inner counter R6
            // at 0.
            ctx.R0 = Loads.Halfword(unchecked(ctx.R5 + 26));
            ctx.R6 = 0u;
            Memory.Write16(unchecked(ctx.R5 + 24), (ushort)(ctx.R0));
            resume_2076B28: 
            Scheduler.Cycles += CPUTiming.FetchCycles(34040608, 7, true);
            NoteBlock(ctx, 0x2076B28);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x2076B28);
            }
            // Saves the pair offset 2*R6 at SP, because R0 to R3 are not kept across the call and
            // the offset is needed afterward.
            ctx.R0 = (uint)((ctx.R6 << 1));
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = unchecked(ctx.R5 + ctx.R0);
            ctx.R0 = unchecked(ctx.R0 + 58);
            // Byte +58+2*R6 is the same id byte that FUN_02076AA4 reads, since 35261446 - 35261388
            // = 58. A zero id leaves that pair's second byte unchanged.
            ctx.R0 = Memory.Read8(ctx.R0);
            {
                var lhs = (uint)(ctx.R0);
                ctx.Z = lhs == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34040648, true);
                goto loc_2076B48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34040608, 5, true);
            ctx.R0 = 0u;
            // Re-reads the slot byte as R0 and moves R6 into R1, giving FUN_02076AA4 its record
            // index and entry index.
            ctx.R0 = (uint)(sbyte)Memory.Read8(unchecked(ctx.R7 + ctx.R0));
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.N = ((int)(res) < 0);
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34040484, true);
            // The return address is 0x2076B40 with bit 0 set (34040641 = 0x2076B41).
            ctx.R14 = 34040641;
            PushActiveCall(0x2076B40);
            Funcs.FUN_02076AA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2076B40)){ return; }
            resume_2076B40: 
            Scheduler.Cycles += CPUTiming.FetchCycles(34040640, 4, true);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R1 = unchecked(ctx.R5 + ctx.R1);
            ctx.R1 = unchecked(ctx.R1 + 59);
            // Stores the capped result, 0 to 99, into byte +59+2*R6, the second byte of the pair
            // whose id was checked.
            Memory.Write8(ctx.R1, (byte)(ctx.R0));
            loc_2076B48: 
            Scheduler.Cycles += CPUTiming.FetchCycles(34040640, 3, true);
            // The inner loop covers pairs 0 to 8, that is, record offsets +58 to +75.
            ctx.R6 = unchecked(ctx.R6 + 1);
            {
                var lhs = ctx.R6;
                var rhs = 9u;
                var res = unchecked(lhs - rhs);
                ctx.N = ((int)(res) < 0);
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34040616, true);
                goto resume_2076B28;
            }
            loc_2076B4E: 
            Scheduler.Cycles += CPUTiming.FetchCycles(34040640, 3, true);
            // Slots that are skipped jump straight here, so the outer counter always advances to
            // the next slot.
            ctx.R4 = unchecked(ctx.R4 + 1);
            {
                var lhs = ctx.R4;
                var rhs = 4u;
                var res = unchecked(lhs - rhs);
                ctx.N = ((int)(res) < 0);
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34040572, true);
                goto resume_2076AFC;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34040640, 1, true);
            {
                uint _sp = ctx.R13;
                // R3 is restored from the scratch slot, so on return it holds the last pair offset
                // stored rather than its entry value.
                ctx.R3 = Memory.Read32(_sp);
                ctx.R4 = Memory.Read32(_sp + 4u);
                ctx.R5 = Memory.Read32(_sp + 8u);
                ctx.R6 = Memory.Read32(_sp + 12u);
                ctx.R7 = Memory.Read32(_sp + 16u);
                uint _b = Memory.Read32(_sp + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                ctx.R13 = _sp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1u) != 0u);
                if ((_b & ~1u) != lrIntTag)
                {
                    switch (_b & ~1u)
                    {
                        case 0x2076AFC: goto resume_2076AFC;
                        case 0x2076B28: goto resume_2076B28;
                        case 0x2076B48: goto loc_2076B48;
                        case 0x2076B4E: goto loc_2076B4E;
                    }
                    // Targets in 0x2076AFA to 0x2076B5F that match no label raise JumpError.
                    // Targets outside that range are handed to IndirectJump.
                    if ((_b & ~1u) - 0x2076AFAu < 0x66u) throw JumpError("FUN_02076AF8", 0x2076B54, _b);
                    var __lr = ctx.R14;
                    IndirectJump(ctx, _b);
                    TailJump(ctx, __lr, lrIntTag);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_b & 1u) << 5, 255);
                return;
            }
        }
        /// <summary>
        /// Takes a slot number in R0; a slot whose byte is -1 returns immediately. Otherwise the
        /// method clears byte +14 of the slot's record without testing bit 0, copies halfword +26
        /// to +24, and calls FUN_0205DCB8.
        /// </summary>
        public static void FUN_02076B60(RecompContext ctx)
        {
            NoteEntry(0x2076B60);
            uint lrIntTag = (ctx.R14 & 0xFFFFFFFEu);
            if ((HasPendingResume && TakePendingResume(0x2076B86)))
            {
                goto resume_2076B86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34040672, 7, true);
            NoteBlock(ctx, 0x2076B60);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x2076B60);
            }
            {
                uint _sp = ctx.R13;
                uint _addr = _sp - 8u;
                Memory.Write32(_addr, ctx.R3);
                Memory.Write32(_addr + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true);
                ctx.R13 = _sp - 8u;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040712);
            ctx.R1 = 35256308u;
            // Sign-extends the slot byte at 35256308 + R0, so 0xFF compares equal to ~0 and takes
            // the early exit.
            ctx.R1 = (uint)(sbyte)Memory.Read8(unchecked(ctx.R1 + ctx.R0));
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            {
                var lhs = ctx.R1;
                var rhs = ctx.R0;
                var res = unchecked(lhs - rhs);
                ctx.N = ((int)(res) < 0);
                ctx.Z = res == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ res)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34040710, true);
                goto resume_2076B86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34040672, 9, true) + CPUTiming.FetchCycles(34040704, 3, true);
            {
                // Moves the slot value into R3 and scales it by 112 to form the record offset. For
                // slot value 2 the offset is 224.
                var lhs = ctx.R1;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.C = res < lhs;
                ctx.V = ((int)((lhs ^ res) & (rhs ^ res)) < 0);
                ctx.R3 = res;
            }
            ctx.R0 = 112u;
            ctx.R3 = unchecked(ctx.R0 * ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040716);
            ctx.R1 = 35261402u;
            ctx.R0 = 0u;
            ctx.N = ((int)(ctx.R0) < 0);
            ctx.Z = ctx.R0 == 0;
            // Writes 0 to 35261402 + offset, which is record byte +14 measured from base 35261388.
            Memory.Write8(unchecked(ctx.R1 + ctx.R3), (byte)(ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040720);
            ctx.R1 = 35261414u;
            ctx.R2 = Loads.Halfword(unchecked(ctx.R1 + ctx.R3));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34040724);
            ctx.R1 = 35261412u;
            // Reads the halfword at +26 and writes it to +24. R1 keeps the +24 address and R2 the
            // copied value going into the call.
            Memory.Write16(unchecked(ctx.R1 + ctx.R3), (ushort)(ctx.R2));
            Scheduler.Cycles += CPUTiming.JumpCycles(33938616, true);
            // R0 is still 0 here, so FUN_0205DCB8 receives 0 in R0. It returns to 0x2076B86 in
            // Thumb state (34040711 = 0x2076B87).
            ctx.R14 = 34040711;
            PushActiveCall(0x2076B86);
            Funcs.FUN_0205DCB8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2076B86)){ return; }
            resume_2076B86: 
            for (;;)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34040704, 1, true);
                {
                    uint _sp = ctx.R13;
                    ctx.R3 = Memory.Read32(_sp);
                    uint _b = Memory.Read32(_sp + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                    ctx.R13 = _sp + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1u) != 0u);
                    if ((_b & ~1u) != lrIntTag)
                    {
                        // A popped return address of 0x2076B86 restarts this exit sequence, which
                        // pops the next two words off the stack.
                        if ((_b & ~1u) == 0x2076B86u) { continue; }
                        if ((_b & ~1u) - 0x2076B62u < 0x36u) throw JumpError("FUN_02076B60", 0x2076B86, _b);
                        var __lr = ctx.R14;
                        IndirectJump(ctx, _b);
                        TailJump(ctx, __lr, lrIntTag);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_b & 1u) << 5, 255);
                    return;
                }
            }
        }
    }
}
