/*
 * Synchronizes a record at a fixed base address (held in R4) with the word passed in R2, and
 * returns that record's previous word at offset 24 in R0. The work runs as labelled blocks that
 * follow the emulated control flow. Each block charges cycles to Scheduler.Cycles and services
 * events once NextEvent is reached. Each call to another routine is bracketed by PushActiveCall
 * and PopActiveCall, with resume checks so an unwinding pass can stop or re-enter at the matching
 * label. When the word changes to nonzero, the record is filled and a 24-byte-entry ring is
 * drained; when it changes to zero, a set of halfwords is updated and stored pointers are handed
 * back.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads R2 as the new word and R14 as the return address; returns the old word in R0, and
        /// keeps R3 to R7 and R13 as they were on entry.
        /// </summary>
        public static void FUN_0202988C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(33724556u);
            // Bit 0 of the return address only selects the instruction state, so it is cleared
            // here to let the epilogue compare the popped target by address alone.
            uint maskedReturnTarget = ctx.R14 & ~1u;
            // When a resume is pending, entry skips the prologue and jumps straight to the label
            // whose address was recorded; only the first matching address is taken.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33724570u)) goto L0;
                if (Recomp.TakePendingResume(33724576u)) goto L1;
                if (Recomp.TakePendingResume(33724580u)) goto L2;
                if (Recomp.TakePendingResume(33724594u)) goto L3;
                if (Recomp.TakePendingResume(33724600u)) goto L4;
                if (Recomp.TakePendingResume(33724612u)) goto L5;
                if (Recomp.TakePendingResume(33724614u)) goto L6;
                if (Recomp.TakePendingResume(33724620u)) goto L7;
                if (Recomp.TakePendingResume(33724630u)) goto L8;
                if (Recomp.TakePendingResume(33724654u)) goto L9;
                if (Recomp.TakePendingResume(33724664u)) goto L10;
                if (Recomp.TakePendingResume(33724748u)) goto L11;
                if (Recomp.TakePendingResume(33724760u)) goto L12;
                if (Recomp.TakePendingResume(33724784u)) goto L13;
                if (Recomp.TakePendingResume(33724796u)) goto L14;
                if (Recomp.TakePendingResume(33724802u)) goto L15;
                if (Recomp.TakePendingResume(33724808u)) goto L16;
                if (Recomp.TakePendingResume(33724812u)) goto L17;
                if (Recomp.TakePendingResume(33724816u)) goto L18;
            }
            // Each block charges its fetch cost before any of its work runs, then calls
            // HandleEvents if the running cycle count has reached the next scheduled event.
            Scheduler.Cycles += CPUTiming.FetchCycles(33724544u, 5, true);
            Recomp.NoteBlock(ctx, 33724556u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33724556u); }
            // Pushes R3 to R7 and R14 as six words below the stack pointer (24 bytes, lowest
            // address first); the epilogue pops them in the same order.
            uint ptr_0 = ctx.R13;
            uint addr_1 = ptr_0 - 24u;
            Memory.Write32(addr_1, ctx.R3);
            Memory.Write32(addr_1 + 4u, ctx.R4);
            Memory.Write32(addr_1 + 8u, ctx.R5);
            Memory.Write32(addr_1 + 12u, ctx.R6);
            Memory.Write32(addr_1 + 16u, ctx.R7);
            Memory.Write32(addr_1 + 20u, ctx.R14);
            // Six consecutive stores cost less than six separate ones, so the sequential saving is
            // subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 6, true);
            ctx.R13 = ptr_0 - 24u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724820u);
            // R4 holds the record's base for the rest of the method; every offset below (0, 2, 4,
            // 12, 16, 20, 24, 28) is relative to it.
            ctx.R4 = 34771552u;
            // R5 keeps the old word at offset 24 until the epilogue copies it into R0 as the
            // result.
            ctx.R5 = Loads.Word(ctx.R4 + (uint)(sbyte)24);
            uint result_2 = ctx.R2 - ctx.R5;
            ctx.Z = result_2 == 0u;
            // An unchanged word skips all the work: the method returns the same value it was
            // given, and the record is left untouched.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724816u, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33724544u, 2, true);
            // The new word is stored before any waiting, so the branch at L2 reads the new value
            // back from the record.
            Memory.Write32(ctx.R4 + (uint)(sbyte)24, ctx.R2);
            ctx.R0 = 4u;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724544u, 3, true);
            Recomp.NoteBlock(ctx, 33724570u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33724570u); }
            // Busy-waits until the signed halfword at offset 4 becomes zero; R0 stays 4, so every
            // pass re-reads the same location and progress depends on other code clearing it
            // during HandleEvents.
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            uint op0_3 = ctx.R1;
            uint op1_4 = 0u;
            uint result_5 = op0_3 - op1_4;
            ctx.N = unchecked((int)result_5) < 0;
            ctx.Z = result_5 == 0u;
            ctx.C = op0_3 >= op1_4;
            ctx.V = unchecked((int)((op0_3 ^ op1_4) & (op0_3 ^ result_5))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724570u, true);
                goto L0;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724576u, 2, true);
            Recomp.NoteBlock(ctx, 33724576u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33724576u); }
            Scheduler.Cycles += CPUTiming.JumpCycles(33723364u, true);
            // The return address is the call site plus 1, with bit 0 set, so the callee returns in
            // the same instruction state; the same pattern repeats at every call below.
            ctx.R14 = 33724581u;
            Recomp.PushActiveCall(33724580u);
            Funcs.FUN_020293E4(ctx);
            Recomp.PopActiveCall();
            // If a callee started an unwind that this method cannot resume at the given address,
            // the method returns at once and leaves the remaining work undone.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724580u)) { return; }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724576u, 2, true);
            uint op0_6 = ctx.R0;
            uint op1_7 = 0u;
            uint result_8 = op0_6 - op1_7;
            ctx.N = unchecked((int)result_8) < 0;
            ctx.Z = result_8 == 0u;
            ctx.C = op0_6 >= op1_7;
            ctx.V = unchecked((int)((op0_6 ^ op1_7) & (op0_6 ^ result_8))) < 0;
            // FUN_020293E4 is called again and again until it returns a nonzero R0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724576u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33724576u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + (uint)(sbyte)24);
            uint op0_9 = ctx.R0;
            uint op1_10 = 0u;
            uint result_11 = op0_9 - op1_10;
            ctx.N = unchecked((int)result_11) < 0;
            ctx.Z = result_11 == 0u;
            ctx.C = op0_9 >= op1_10;
            ctx.V = unchecked((int)((op0_9 ^ op1_10) & (op0_9 ^ result_11))) < 0;
            // Re-reads offset 24 (the word stored above) to pick the path: zero goes to L10,
            // nonzero fills the record's pointer fields.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724664u, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33724576u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33564784u, true);
            ctx.R14 = 33724595u;
            Recomp.PushActiveCall(33724594u);
            Funcs.FUN_02002870(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724594u)) { return; }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724576u, 3, true);
            // The results of FUN_02002870 and FUN_02002880 go to offsets 16 and 20; the zero path
            // later passes these same words to FUN_020025A4 and FUN_020026A0.
            Memory.Write32(ctx.R4 + (uint)(sbyte)16, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33564800u, true);
            ctx.R14 = 33724601u;
            Recomp.PushActiveCall(33724600u);
            Funcs.FUN_02002880(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724600u)) { return; }
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724576u, 4, true);
            Memory.Write32(ctx.R4 + (uint)(sbyte)20, ctx.R0);
            // Offset 28 acts as a flag: FUN_020028B0 runs and fills offset 12 only when it is
            // nonzero, and the zero path clears it after use.
            ctx.R0 = Loads.Word(ctx.R4 + (uint)(sbyte)28);
            uint op0_12 = ctx.R0;
            uint op1_13 = 0u;
            uint result_14 = op0_12 - op1_13;
            ctx.N = unchecked((int)result_14) < 0;
            ctx.Z = result_14 == 0u;
            ctx.C = op0_12 >= op1_13;
            ctx.V = unchecked((int)((op0_12 ^ op1_13) & (op0_12 ^ result_14))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724614u, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33724608u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33564848u, true);
            ctx.R14 = 33724613u;
            Recomp.PushActiveCall(33724612u);
            Funcs.FUN_020028B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724612u)) { return; }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724608u, 1, true);
            Memory.Write32(ctx.R4 + (uint)(sbyte)12, ctx.R0);
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724608u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724824u);
            // R6 is the base of an array of 24-byte entries and R7 the entry size; both stay fixed
            // while the loop at L7 to L9 drains the ring.
            ctx.R6 = 34771584u;
            ctx.R7 = 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33724654u, true);
            goto L9;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724608u, 5, true);
            Recomp.NoteBlock(ctx, 33724620u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33724620u); }
            ctx.R1 = 24u;
            // Entry address = R6 + index × 24; for example, index 3 gives R6 + 72. The flags set
            // by this add are not read before the call.
            uint result_15 = ctx.R0 * ctx.R1;
            ctx.R1 = result_15;
            uint op0_16 = ctx.R6;
            uint op1_17 = ctx.R1;
            uint result_18 = op0_16 + op1_17;
            ctx.N = unchecked((int)result_18) < 0;
            ctx.Z = result_18 == 0u;
            ctx.C = result_18 < op0_16;
            ctx.V = unchecked((int)((op0_16 ^ result_18) & (op1_17 ^ result_18))) < 0;
            ctx.R0 = result_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(33723972u, true);
            ctx.R14 = 33724631u;
            Recomp.PushActiveCall(33724630u);
            Funcs.FUN_02029644(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724630u)) { return; }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724608u, 5, true) + CPUTiming.FetchCycles(33724640u, 1, true);
            // Re-reads the read index after the call, then tests the first word of that entry.
            ctx.R1 = Loads.Halfword(ctx.R4 + (uint)(sbyte)2);
            ctx.R0 = ctx.R1;
            uint result_19 = ctx.R7 * ctx.R0;
            ctx.R0 = result_19;
            ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
            uint op0_20 = ctx.R0;
            ctx.Z = op0_20 == 0u;
            // A nonzero first word leaves the index unchanged, so the same entry is handed to
            // FUN_02029644 again on the next pass.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724654u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724640u, 6, true);
                // Advancing the index is written and read back before it is masked, so the stored
                // value briefly holds the unmasked count.
                ctx.R0 = ctx.R1 + 1u;
                Memory.Write16(ctx.R4 + (uint)(sbyte)2, (ushort)ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R4 + (uint)(sbyte)2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33724828u);
                // Masking with 511 wraps the index into 0 to 511; for example, 511 + 1 = 512
                // becomes 0.
                ctx.R0 = 511u;
                ctx.R0 = ctx.R0 & ctx.R1;
                Memory.Write16(ctx.R4 + (uint)(sbyte)2, (ushort)ctx.R0);
            }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724640u, 4, true);
            // Loops while the halfword at offset 2 (read index) differs from the halfword at
            // offset 0; once they are equal, control goes to the final call at L17.
            ctx.R0 = Loads.Halfword(ctx.R4 + (uint)(sbyte)2);
            ctx.R1 = Loads.Halfword(ctx.R4);
            uint op0_21 = ctx.R1;
            uint op1_22 = ctx.R0;
            uint result_23 = op0_21 - op1_22;
            ctx.N = unchecked((int)result_23) < 0;
            ctx.Z = result_23 == 0u;
            ctx.C = op0_21 >= op1_22;
            ctx.V = unchecked((int)((op0_21 ^ op1_22) & (op0_21 ^ result_23))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724620u, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33724640u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33724812u, true);
            goto L17;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724640u, 4, true) + CPUTiming.FetchCycles(33724672u, 16, true) + CPUTiming.FetchCycles(33724704u, 16, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724832u);
            ctx.R0 = 67109168u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724836u);
            ctx.R1 = 50331560u;
            ctx.R2 = Loads.Halfword(ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R1);
            // Combines two halfwords with OR, then XORs the result with a constant derived by
            // shifting, and masks it with that same constant; the shifts keep the low 16 bits.
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = ctx.R1 >> 12;
            ctx.R2 = ctx.R2 ^ ctx.R0;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R0 >> 16;
            ctx.R2 = 64u;
            ctx.R0 = 32u;
            // Bit 6 and bit 5 are isolated and shifted onto bits 7 and 4, so each set bit clears
            // its neighbour. For example, 0xC0 becomes 0x40 and 0x30 becomes 0x20.
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R2 = ctx.R2 << 1;
            ctx.R0 = (uint)((int)ctx.R0 >> 1);
            ctx.R2 = ~ctx.R2;
            ctx.R0 = ~ctx.R0;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R0 = ctx.R0 & ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724840u);
            ctx.R1 = 34771356u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R3 = ctx.R0;
            // R3 = new & (previous ^ new) keeps only bits that were clear in the previous halfword
            // and are set now. For example, previous 0x05 and new 0x06 give 0x02.
            ctx.R2 = ctx.R2 ^ ctx.R0;
            ctx.R3 = ctx.R3 & ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724844u);
            ctx.R2 = 34771354u;
            // Stores the current bits, then the newly set bits, then clears the third halfword;
            // that third halfword is rewritten only when something new is set or the countdown
            // expires.
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R2 = Loads.Halfword(ctx.R2);
            ctx.R3 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724848u);
            ctx.R1 = 34771358u;
            uint op0_24 = ctx.R2;
            ctx.Z = op0_24 == 0u;
            Memory.Write16(ctx.R1, (ushort)ctx.R3);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724748u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724736u, 6, true);
                // Newly set bits are copied to the third halfword, and the countdown at the fixed
                // address in R1 is loaded with the halfword at another fixed address times 8
                // (shift by 3); for example, 5 gives 40.
                Memory.Write16(ctx.R1, (ushort)ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33724852u);
                ctx.R1 = 34581660u;
                ctx.R1 = Loads.Halfword(ctx.R1);
                ctx.R2 = ctx.R1 << 3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33724856u);
                ctx.R1 = 34771352u;
                Memory.Write16(ctx.R1, (ushort)ctx.R2);
            }
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724736u, 2, true);
            uint op0_25 = ctx.R0;
            ctx.Z = op0_25 == 0u;
            // With no bits set, the countdown is cleared and the countdown block is skipped.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724760u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724736u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33724856u);
                ctx.R0 = 34771352u;
                ctx.R1 = 0u;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33724784u, true);
                goto L13;
            }
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724736u, 4, true) + CPUTiming.FetchCycles(33724768u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724856u);
            ctx.R2 = 34771352u;
            // Decrements the countdown while any bit is set. When it reaches zero, it is reloaded
            // with the unshifted value, and the current bits are written to the third halfword
            // again.
            ctx.R1 = Loads.Halfword(ctx.R2);
            ctx.R1 = ctx.R1 - 1u;
            Memory.Write16(ctx.R2, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R2);
            uint op0_26 = ctx.R1;
            ctx.Z = op0_26 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724784u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724768u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33724852u);
                ctx.R1 = 34581660u;
                ctx.R1 = Loads.Halfword(ctx.R1);
                Memory.Write16(ctx.R2, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33724848u);
                ctx.R1 = 34771358u;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
            }
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724768u, 3, true);
            // This block and the two after it pass the stored words at offsets 12, 20 and 16 to
            // FUN_020027D0, FUN_020026A0 and FUN_020025A4, in that order. The first call is made
            // only when flag 28 is set.
            ctx.R0 = Loads.Word(ctx.R4 + (uint)(sbyte)28);
            uint op0_27 = ctx.R0;
            uint op1_28 = 0u;
            uint result_29 = op0_27 - op1_28;
            ctx.N = unchecked((int)result_29) < 0;
            ctx.Z = result_29 == 0u;
            ctx.C = op0_27 >= op1_28;
            ctx.V = unchecked((int)((op0_27 ^ op1_28) & (op0_27 ^ result_29))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724796u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724768u, 3, true);
                ctx.R0 = Loads.Word(ctx.R4 + (uint)(sbyte)12);
                Scheduler.Cycles += CPUTiming.JumpCycles(33564624u, true);
                ctx.R14 = 33724797u;
                Recomp.PushActiveCall(33724796u);
                Funcs.FUN_020027D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724796u)) { return; }
            }
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724768u, 2, true) + CPUTiming.FetchCycles(33724800u, 1, true);
            ctx.R0 = Loads.Word(ctx.R4 + (uint)(sbyte)20);
            Scheduler.Cycles += CPUTiming.JumpCycles(33564320u, true);
            ctx.R14 = 33724803u;
            Recomp.PushActiveCall(33724802u);
            Funcs.FUN_020026A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724802u)) { return; }
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724800u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + (uint)(sbyte)16);
            Scheduler.Cycles += CPUTiming.JumpCycles(33564068u, true);
            ctx.R14 = 33724809u;
            Recomp.PushActiveCall(33724808u);
            Funcs.FUN_020025A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724808u)) { return; }
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724800u, 2, true);
            uint value_30 = 0u;
            ctx.N = unchecked((int)value_30) < 0;
            ctx.Z = value_30 == 0u;
            ctx.R0 = value_30;
            // Clearing flag 28 stops a later zero-path call from passing offset 12 to FUN_020027D0
            // again until the nonzero path sets it.
            Memory.Write32(ctx.R4 + (uint)(sbyte)28, ctx.R0);
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724800u, 2, true);
            // Both paths, but not the unchanged-word early exit, finish by calling FUN_0202940C
            // before the epilogue.
            Scheduler.Cycles += CPUTiming.JumpCycles(33723404u, true);
            ctx.R14 = 33724817u;
            Recomp.PushActiveCall(33724816u);
            Funcs.FUN_0202940C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724816u)) { return; }
            L18:
            uint target_36;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33724800u, 2, true);
                uint op0_31 = ctx.R5;
                uint op1_32 = 0u;
                // Copies the old word from R5 into R0 as the return value before the pop
                // overwrites R5.
                uint result_33 = op0_31 + op1_32;
                ctx.N = unchecked((int)result_33) < 0;
                ctx.Z = result_33 == 0u;
                ctx.C = result_33 < op0_31;
                ctx.V = unchecked((int)((op0_31 ^ result_33) & (op1_32 ^ result_33))) < 0;
                ctx.R0 = result_33;
                // Pops the six saved words; the last one becomes the branch target instead of R14,
                // and the stack pointer rises by 24.
                uint sp_34 = ctx.R13;
                uint addr_35 = sp_34;
                ctx.R3 = Memory.Read32(addr_35);
                ctx.R4 = Memory.Read32(addr_35 + 4u);
                ctx.R5 = Memory.Read32(addr_35 + 8u);
                ctx.R6 = Memory.Read32(addr_35 + 12u);
                ctx.R7 = Memory.Read32(addr_35 + 16u);
                target_36 = Memory.Read32(addr_35 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_35, 6, false);
                ctx.R13 = sp_34 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_36, (target_36 & 1u) != 0u);
                // The usual case is a popped target equal to the entry return address, which
                // leaves the method directly.
                if ((target_36 & ~1u) == maskedReturnTarget)
                {
                    goto L19;
                }
                // A target inside this method resumes at the matching label; any other address in
                // the method's own range throws, because no label exists for it.
                switch (target_36 & ~1u)
                {
                    case 33724570u: goto L0;
                    case 33724576u: goto L1;
                    case 33724614u: goto L6;
                    case 33724620u: goto L7;
                    case 33724654u: goto L9;
                    case 33724664u: goto L10;
                    case 33724748u: goto L11;
                    case 33724760u: goto L12;
                    case 33724784u: goto L13;
                    case 33724796u: goto L14;
                    case 33724812u: goto L17;
                    case 33724816u: goto L18;
                }
                if ((target_36 & ~1u) - 33724558u < 302u)
                {
                    throw Recomp.JumpError(nameof(FUN_0202988C), 33724818u, target_36);
                }
                uint returnTarget_37 = ctx.R14;
                // Targets outside the method run through IndirectJump, and TailJump then continues
                // toward the saved R14 relative to the entry return address.
                Recomp.IndirectJump(ctx, target_36);
                Recomp.TailJump(ctx, returnTarget_37, maskedReturnTarget);
                goto L19;
            } while (false);
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped target, and clears it
            // when that bit is 0.
            L19:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target_36 & 1u) << 5), 0xFF);
        }
    }
}
