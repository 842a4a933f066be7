/*
 * Runs five ARM9 Thumb routines against the register context ctx, one method per routine. Each
 * method reaches memory through Memory and Loads and adds the cycles each block costs to
 * Scheduler.Cycles. FUN_020D05D8 and FUN_020D0600 are a loop over a switch keyed by each block's
 * address, so a branch only sets block and breaks. A pending resume can start that loop at a
 * return site instead of the entry. Calls to other routines set R14 to a Thumb return address,
 * wrap the call in PushActiveCall and PopActiveCall, and stop early when an unwind can't resume
 * there. Every method ends by comparing its branch target with the R14 it was entered with, and
 * FUN_020D0600 stores a pointer at offset 24 of its object, the offset FUN_020D0674 and
 * FUN_020D0698 load from.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_02026E04 with the object in R0, then reads a stride from word 0 and a count
        /// from word 4 of the record returned in R0. Starting at the entry R0 and stepping by the
        /// stride, it makes count indirect calls, one per element, then calls FUN_02026CE8 with the
        /// entry R0 and returns. Example: stride 0x20, count 3 and base 0x1000 give calls for
        /// 0x1000, 0x1020 and 0x1040; a count of zero makes no calls.
        /// </summary>
        public static void FUN_020D05D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D05D8u);
            uint __retAddr = ctx.R14 & ~1u;
            uint block = 0x020D05D8u;
            // Each listed address is a block start. The first one TakePendingResume accepts
            // becomes the starting block; otherwise execution begins at the entry block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D05E0u)) block = 0x020D05E0u;
                else if (Recomp.TakePendingResume(0x020D05E8u)) block = 0x020D05E8u;
                else if (Recomp.TakePendingResume(0x020D05F0u)) block = 0x020D05F0u;
                else if (Recomp.TakePendingResume(0x020D05F4u)) block = 0x020D05F4u;
                else if (Recomp.TakePendingResume(0x020D05FEu)) block = 0x020D05FEu;
            }
            while (true)
            {
                switch (block)
                {
                    case 0x020D05D8u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D05C0u, 4, true);
                        Recomp.NoteBlock(ctx, 0x020D05D8u);
                        // Pending scheduler events are serviced only at block starts, once the
                        // charged cycles reach NextEvent.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x020D05D8u);
                        {
                            // Pushes R3–R7 and R14 as six words below SP, lowest register at the
                            // lowest address, then lowers SP by 24. The block at 0x020D05FE pops
                            // them in the same order.
                            uint sp = ctx.R13;
                            uint addr = sp - 24;
                            Memory.Write32(addr, ctx.R3);
                            Memory.Write32(addr + 4, ctx.R4);
                            Memory.Write32(addr + 8, ctx.R5);
                            Memory.Write32(addr + 12, ctx.R6);
                            Memory.Write32(addr + 16, ctx.R7);
                            Memory.Write32(addr + 20, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                            ctx.R13 = sp - 24;
                        }
                        {
                            // Adding zero copies R0 into R7 while setting N and Z. C and V always
                            // come out false because r equals op1. R7 keeps the entry R0 for the
                            // loop start and the final call.
                            uint op1 = ctx.R0;
                            uint op2 = 0;
                            uint r = unchecked(op1 + op2);
                            ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < op1;
                            ctx.V = (int)((op1 ^ r) & (op2 ^ r)) < 0; ctx.R7 = r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
                        // The return address is the instruction after the call with bit 0 set for
                        // Thumb state; PushActiveCall records the same site without that bit.
                        ctx.R14 = 0x020D05E1u;
                        Recomp.PushActiveCall(0x020D05E0u);
                        Funcs.FUN_02026E04(ctx);
                        Recomp.PopActiveCall();
                        // If an unwind is in progress and can't resume at this return site, the
                        // method returns at once and the remaining blocks don't run.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D05E0u)) return;
                        block = 0x020D05E0u;
                        break;
                    case 0x020D05E0u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D05E0u, 4, true);
                        // R4 walks the elements from the entry R0. R6 (stride) and R5 (remaining
                        // count) come from the record FUN_02026E04 returned. Jumping to 0x020D05F4
                        // tests the count before any call, so zero skips the loop.
                        ctx.R4 = ctx.R7;
                        ctx.R6 = Loads.Word(ctx.R0);
                        ctx.R5 = Loads.Word(ctx.R0 + 4);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D05F4u, true);
                        block = 0x020D05F4u;
                        break;
                    case 0x020D05E8u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D05E0u, 4, true);
                        Recomp.NoteBlock(ctx, 0x020D05E8u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x020D05E8u);
                        {
                            uint op1 = ctx.R4;
                            uint op2 = 0;
                            uint r = unchecked(op1 + op2);
                            ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < op1;
                            ctx.V = (int)((op1 ^ r) & (op2 ^ r)) < 0; ctx.R0 = r;
                        }
                        // The element's first word is a pointer, and the word it points to is the
                        // address called with the element in R0.
                        ctx.R1 = Loads.Word(ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R1);
                        {
                            uint source = ctx.R1;
                            ctx.R14 = 0x020D05F1u;
                            // Bit 0 of the loaded address picks Thumb or ARM jump timing.
                            Scheduler.Cycles += CPUTiming.JumpCycles(source, (source & 1u) != 0);
                            ctx.R14 = 0x020D05F1u;
                            Recomp.LookupFunc(source)(ctx);
                        }
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D05F0u)) return;
                        block = 0x020D05F0u;
                        break;
                    case 0x020D05F0u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D05E0u, 2, true);
                        // Advance to the next element and count one call done. Example: R4 0x1000
                        // with R6 0x20 becomes 0x1020, and R5 3 becomes 2.
                        ctx.R4 = ctx.R4 + ctx.R6;
                        ctx.R5 = ctx.R5 - 1;
                        block = 0x020D05F4u;
                        break;
                    case 0x020D05F4u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D05E0u, 2, true);
                        // Only Z is set, from R5 alone, as a compare with zero would; nonzero
                        // loops back to the next call.
                        ctx.Z = ctx.R5 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D05E8u, true);
                            block = 0x020D05E8u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D05E0u, 3, true);
                        {
                            // With the loop done, R0 gets the entry pointer back from R7 for
                            // FUN_02026CE8.
                            uint op1 = ctx.R7;
                            uint op2 = 0;
                            uint r = unchecked(op1 + op2);
                            ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < op1;
                            ctx.V = (int)((op1 ^ r) & (op2 ^ r)) < 0; ctx.R0 = r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                        ctx.R14 = 0x020D05FFu;
                        Recomp.PushActiveCall(0x020D05FEu);
                        Funcs.FUN_02026CE8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D05FEu)) return;
                        block = 0x020D05FEu;
                        break;
                    case 0x020D05FEu:
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D05E0u, 1, true);
                        uint target;
                        {
                            // Pops R3–R7 and the saved R14 in push order; the saved R14 becomes
                            // the branch target and SP rises by 24.
                            uint addr = ctx.R13;
                            ctx.R3 = Memory.Read32(addr);
                            ctx.R4 = Memory.Read32(addr + 4);
                            ctx.R5 = Memory.Read32(addr + 8);
                            ctx.R6 = Memory.Read32(addr + 12);
                            ctx.R7 = Memory.Read32(addr + 16);
                            target = Memory.Read32(addr + 20);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                            ctx.R13 = addr + 24;
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                            uint dest = target & ~1u;
                            // A target equal to the entry return address is an ordinary return. A
                            // target naming one of the three loop blocks continues inside this
                            // method. Anything else goes through IndirectJump and then TailJump
                            // with the entry return address, unless it lands mid-routine.
                            if (dest != __retAddr)
                            {
                                if (dest == 0x020D05E8u || dest == 0x020D05F0u || dest == 0x020D05F4u)
                                {
                                    block = dest;
                                    break;
                                }
                                // Unsigned subtraction folds both bounds into one test over
                                // 0x020D05DA through 0x020D05FF. For example, 0x020D05E2 gives 8
                                // and throws, while 0x020D05D0 wraps to 0xFFFFFFF6 and passes on.
                                if (dest - 0x020D05DAu < 38u)
                                    throw Recomp.JumpError("FUN_020D05D8", 0x020D05FEu, target);
                                uint savedLr = ctx.R14;
                                Recomp.IndirectJump(ctx, target);
                                Recomp.TailJump(ctx, savedLr, __retAddr);
                            }
                        }
                        // The CPSR Thumb bit (bit 5) follows bit 0 of the return address, so
                        // execution continues in the state the return address names.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
                        return;
                }
            }
        }
        /// <summary>
        /// Fills the object in R0 (kept in R5): entry SP+4 word at offset 8, entry SP+8 word at 12,
        /// the low halves of R2 and R3 at 16 and 18, with bit 0 of the halfword at 20 cleared. It
        /// calls FUN_02026998 and FUN_02026E04, then FUN_020D0220 on the first result when nonzero.
        /// The outcome, or zero, goes to offset 24. Last it calls FUN_020D02A4 and FUN_020D0354
        /// with that pointer.
        /// </summary>
        public static void FUN_020D0600(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0600u);
            uint __retAddr = ctx.R14 & ~1u;
            uint block = 0x020D0600u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D0620u)) block = 0x020D0620u;
                else if (Recomp.TakePendingResume(0x020D0626u)) block = 0x020D0626u;
                else if (Recomp.TakePendingResume(0x020D0638u)) block = 0x020D0638u;
                else if (Recomp.TakePendingResume(0x020D063Au)) block = 0x020D063Au;
                else if (Recomp.TakePendingResume(0x020D0660u)) block = 0x020D0660u;
                else if (Recomp.TakePendingResume(0x020D0668u)) block = 0x020D0668u;
            }
            while (true)
            {
                switch (block)
                {
                    case 0x020D0600u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0600u, 16, true);
                        Recomp.NoteBlock(ctx, 0x020D0600u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x020D0600u);
                        {
                            uint sp = ctx.R13;
                            uint addr = sp - 24;
                            Memory.Write32(addr, ctx.R1);
                            Memory.Write32(addr + 4, ctx.R2);
                            Memory.Write32(addr + 8, ctx.R3);
                            Memory.Write32(addr + 12, ctx.R4);
                            Memory.Write32(addr + 16, ctx.R5);
                            Memory.Write32(addr + 20, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                            ctx.R13 = sp - 24;
                        }
                        {
                            // Copies the object pointer into R5, which every later field access
                            // uses. This form updates only C and V, leaving N and Z as they were.
                            uint op1 = ctx.R0;
                            uint op2 = 0;
                            uint r = unchecked(op1 + op2);
                            ctx.C = r < op1; ctx.V = (int)((op1 ^ r) & (op2 ^ r)) < 0; ctx.R5 = r;
                        }
                        // After the 24-byte push, SP+28 and SP+32 are the caller's stack words at
                        // entry SP+4 and SP+8.
                        ctx.R0 = Loads.Word(ctx.R13 + 28);
                        ctx.R1 = Loads.Halfword(ctx.R5 + 20);
                        Memory.Write32(ctx.R5 + 8, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R13 + 32);
                        Memory.Write16(ctx.R5 + 16, (ushort)ctx.R2);
                        Memory.Write32(ctx.R5 + 12, ctx.R0);
                        // R1 holds the halfword from offset 20 with bit 0 cleared. It is stored
                        // back below and stays in R1 for FUN_02026998, with R0 set to the
                        // complement of 19.
                        ctx.R0 = 1;
                        ctx.R1 = ctx.R1 & ~ctx.R0;
                        ctx.R0 = 19;
                        {
                            uint r = ~ctx.R0;
                            ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.R0 = r;
                        }
                        Memory.Write16(ctx.R5 + 18, (ushort)ctx.R3);
                        Memory.Write16(ctx.R5 + 20, (ushort)ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                        ctx.R14 = 0x020D0621u;
                        Recomp.PushActiveCall(0x020D0620u);
                        Funcs.FUN_02026998(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D0620u)) return;
                        block = 0x020D0620u;
                        break;
                    case 0x020D0620u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0620u, 3, true);
                        {
                            uint op1 = ctx.R0;
                            uint op2 = 0;
                            uint r = unchecked(op1 + op2);
                            ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < op1;
                            ctx.V = (int)((op1 ^ r) & (op2 ^ r)) < 0; ctx.R4 = r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
                        ctx.R14 = 0x020D0627u;
                        Recomp.PushActiveCall(0x020D0626u);
                        Funcs.FUN_02026E04(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D0626u)) return;
                        block = 0x020D0626u;
                        break;
                    case 0x020D0626u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0620u, 6, true);
                        ctx.R1 = 20;
                        // R0 here is what FUN_02026E04 returned; its first two words get 20 and 1.
                        Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R1 = 1;
                        Memory.Write32(ctx.R0 + 4, ctx.R1);
                        // A zero result from FUN_02026998 skips FUN_020D0220 and reaches
                        // 0x020D063A with R4 still zero, so offset 24 becomes zero.
                        ctx.Z = ctx.R4 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D063Au, true);
                            block = 0x020D063Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0620u, 3, true);
                        {
                            uint op1 = ctx.R4;
                            uint op2 = 0;
                            uint r = unchecked(op1 + op2);
                            ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < op1;
                            ctx.V = (int)((op1 ^ r) & (op2 ^ r)) < 0; ctx.R0 = r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0220u, true);
                        ctx.R14 = 0x020D0639u;
                        Recomp.PushActiveCall(0x020D0638u);
                        Funcs.FUN_020D0220(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D0638u)) return;
                        block = 0x020D0638u;
                        break;
                    case 0x020D0638u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0620u, 1, true);
                        ctx.R4 = ctx.R0;
                        block = 0x020D063Au;
                        break;
                    case 0x020D063Au:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0620u, 3, true) + CPUTiming.FetchCycles(0x020D0640u, 16, true);
                        // SP+24 is the caller's word at entry SP. The three lowest frame slots,
                        // pushed from R1–R3, are rewritten with that word, zero and a loaded word.
                        // The epilogue later reads these slots back into R1–R3.
                        ctx.R0 = Loads.Word(ctx.R13 + 24);
                        Memory.Write32(ctx.R5 + 24, ctx.R4);
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R0 = 0;
                        Memory.Write32(ctx.R13 + 4, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D066Cu);
                        // The constant is used as an address: its word is a pointer, and the word
                        // 136 bytes past that pointer is what goes into SP+8.
                        ctx.R0 = 36125728;
                        ctx.R0 = Loads.Word(ctx.R0);
                        {
                            uint op1 = ctx.R0;
                            uint op2 = 136;
                            uint r = unchecked(op1 + op2);
                            ctx.V = (int)((op1 ^ r) & (op2 ^ r)) < 0; ctx.R0 = r;
                        }
                        ctx.R0 = Loads.Word(ctx.R0);
                        Memory.Write32(ctx.R13 + 8, ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R5 + 12);
                        ctx.R3 = Loads.Halfword(ctx.R5 + 18);
                        {
                            // Scales the word at offset 12 by four to index a word table. Shifting
                            // left by two moves bit 30 out last, which is why C takes bit 30.
                            // Example: 3 gives byte offset 12, the fourth entry.
                            uint r = ctx.R1 << 2;
                            ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = (ctx.R1 & 1073741824) != 0; ctx.R2 = r;
                        }
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D0670u);
                        ctx.R1 = 34678848;
                        // FUN_020D02A4 receives the offset-24 pointer in R0, the table entry in
                        // R1, and the halfwords at 16 and 18 in R2 and R3.
                        ctx.R0 = Loads.Word(ctx.R5 + 24);
                        ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
                        ctx.R2 = Loads.Halfword(ctx.R5 + 16);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D02A4u, true);
                        ctx.R14 = 0x020D0661u;
                        Recomp.PushActiveCall(0x020D0660u);
                        Funcs.FUN_020D02A4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D0660u)) return;
                        block = 0x020D0660u;
                        break;
                    case 0x020D0660u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0660u, 4, true);
                        // FUN_020D0354 gets the same offset-24 pointer, with R1 set to one.
                        ctx.R0 = Loads.Word(ctx.R5 + 24);
                        {
                            uint r = 1;
                            ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.R1 = r;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354u, true);
                        ctx.R14 = 0x020D0669u;
                        Recomp.PushActiveCall(0x020D0668u);
                        Funcs.FUN_020D0354(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D0668u)) return;
                        block = 0x020D0668u;
                        break;
                    case 0x020D0668u:
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D0660u, 1, true);
                        uint target;
                        {
                            // Pops R1–R5 and the saved R14. The only inner block a popped target
                            // may name is 0x020D063A; the rest of 0x020D0602 through 0x020D0673
                            // throws.
                            uint addr = ctx.R13;
                            ctx.R1 = Memory.Read32(addr);
                            ctx.R2 = Memory.Read32(addr + 4);
                            ctx.R3 = Memory.Read32(addr + 8);
                            ctx.R4 = Memory.Read32(addr + 12);
                            ctx.R5 = Memory.Read32(addr + 16);
                            target = Memory.Read32(addr + 20);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                            ctx.R13 = addr + 24;
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                            uint dest = target & ~1u;
                            if (dest != __retAddr)
                            {
                                if (dest == 0x020D063Au)
                                {
                                    block = dest;
                                    break;
                                }
                                if (dest - 0x020D0602u < 114u)
                                    throw Recomp.JumpError("FUN_020D0600", 0x020D0668u, target);
                                uint savedLr = ctx.R14;
                                Recomp.IndirectJump(ctx, target);
                                Recomp.TailJump(ctx, savedLr, __retAddr);
                            }
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
                        return;
                }
            }
        }
        /// <summary>
        /// Replaces R0 with the word at its offset 24 and branches to the fixed address loaded into
        /// R3, leaving R14 as the caller's return address.
        /// </summary>
        public static void FUN_020D0674(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0674u);
            uint __retAddr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0660u, 3, true);
            Recomp.NoteBlock(ctx, 0x020D0674u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D0674u);
            ctx.R0 = Loads.Word(ctx.R0 + 24);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D067Cu);
            ctx.R3 = 34407253;
            {
                uint source = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(source, (source & 1u) != 0);
                uint dest = source & ~1u;
                if (dest != __retAddr)
                {
                    // Any target from 0x020D0676 through 0x020D067F falls inside this routine and
                    // throws.
                    if (dest - 0x020D0676u < 10u)
                        throw Recomp.JumpError("FUN_020D0674", 0x020D0678u, source);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, source);
                    Recomp.TailJump(ctx, savedLr, __retAddr);
                }
            }
            // With no pop, the Thumb bit comes from the unchanged R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Compares R1 with the word at offset 8 of the object in R0. When they differ, it stores
        /// R1 there and sets bit 0 of the halfword at offset 20, keeping its other bits; equal
        /// values change nothing. FUN_020D0600 writes the same two offsets, clearing that bit.
        /// </summary>
        public static void FUN_020D0680(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0680u);
            uint __retAddr = ctx.R14 & ~1u;
            // A pending resume at 0x020D0694 skips the body and goes straight to the return.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D0694u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0680u, 3, true);
                Recomp.NoteBlock(ctx, 0x020D0680u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020D0680u);
                ctx.R2 = Loads.Word(ctx.R0 + 8);
                {
                    uint op1 = ctx.R2;
                    uint op2 = ctx.R1;
                    uint r = unchecked(op1 - op2);
                    // The subtraction only sets flags, and only Z is used, to skip the update when
                    // the values match.
                    ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = op1 >= op2;
                    ctx.V = (int)((op1 ^ op2) & (op1 ^ r)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0694u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0680u, 7, true);
                    ctx.R2 = Loads.Halfword(ctx.R0 + 20);
                    Memory.Write32(ctx.R0 + 8, ctx.R1);
                    ctx.R1 = 1;
                    // Clearing bit 0 and then OR-ing 1 leaves bit 0 set. Example: 0x0006 becomes
                    // 0x0007.
                    ctx.R2 = ctx.R2 & ~ctx.R1;
                    ctx.R1 = 1;
                    {
                        uint r = ctx.R1 | ctx.R2;
                        ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.R1 = r;
                    }
                    Memory.Write16(ctx.R0 + 20, (ushort)ctx.R1);
                }
            }
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0680u, 1, true);
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                uint dest = target & ~1u;
                if (dest != __retAddr)
                {
                    if (dest == 0x020D0694u)
                        continue;
                    // Targets from 0x020D0682 through 0x020D0695 fall inside this routine and
                    // throw.
                    if (dest - 0x020D0682u < 20u)
                        throw Recomp.JumpError("FUN_020D0680", 0x020D0694u, target);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, __retAddr);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Copies bit 0 of R1 into bit 1 of the halfword at offset 16 of the block that the object
        /// in R0 points to at offset 24, keeping the halfword's other bits.
        /// </summary>
        public static void FUN_020D0698(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D0698u);
            uint __retAddr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D0680u, 4, true) + CPUTiming.FetchCycles(0x020D06A0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020D0698u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D0698u);
            ctx.R3 = Loads.Word(ctx.R0 + 24);
            ctx.R0 = 2;
            ctx.R2 = Loads.Halfword(ctx.R3 + 16);
            ctx.R2 = ctx.R2 & ~ctx.R0;
            // Shifting left 31 and then right 30 moves bit 0 of R1 to bit 1. For example, R1 = 5
            // gives 0x80000000 and then 2, while R1 = 4 gives 0. C takes bit 29, the last bit
            // shifted out, which is always zero here.
            ctx.R0 = ctx.R1 << 31;
            {
                uint r = ctx.R0 >> 30;
                ctx.C = (ctx.R0 & 536870912) != 0; ctx.R0 = r;
            }
            {
                uint r = ctx.R0 | ctx.R2;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.R0 = r;
            }
            Memory.Write16(ctx.R3 + 16, (ushort)ctx.R0);
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                uint dest = target & ~1u;
                if (dest != __retAddr)
                {
                    // Targets from 0x020D069A through 0x020D06A9 fall inside this routine and
                    // throw.
                    if (dest - 0x020D069Au < 16u)
                        throw Recomp.JumpError("FUN_020D0698", 0x020D06A8u, target);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, __retAddr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
