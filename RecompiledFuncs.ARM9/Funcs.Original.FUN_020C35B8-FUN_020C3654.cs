using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 (parked at [sp]), R1, R2 (base of the five records), R3 and a fifth argument
        /// read from the caller's stack; `block` holds the address of the basic block to run next,
        /// and each switch case runs one such block.
        /// </summary>
        public static void FUN_020C35B8(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(34354616u);
            // Bit 0 of LR marks a Thumb caller; clearing it lets both epilogues compare the popped
            // return address against this value directly.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint block = 34354616u;
            // When an unwound call is being resumed, the first address `TakePendingResume` accepts
            // picks the block to restart in. The listed addresses are the return points after each
            // call plus the loop's branch targets, so execution continues there instead of
            // rerunning the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34354636u)) block = 34354636u;
                else if (Recomp.TakePendingResume(34354646u)) block = 34354646u;
                else if (Recomp.TakePendingResume(34354656u)) block = 34354656u;
                else if (Recomp.TakePendingResume(34354666u)) block = 34354666u;
                else if (Recomp.TakePendingResume(34354676u)) block = 34354676u;
                else if (Recomp.TakePendingResume(34354690u)) block = 34354690u;
                else if (Recomp.TakePendingResume(34354694u)) block = 34354694u;
                else if (Recomp.TakePendingResume(34354718u)) block = 34354718u;
                else if (Recomp.TakePendingResume(34354730u)) block = 34354730u;
                else if (Recomp.TakePendingResume(34354734u)) block = 34354734u;
                else if (Recomp.TakePendingResume(34354738u)) block = 34354738u;
                else if (Recomp.TakePendingResume(34354740u)) block = 34354740u;
            }
            // Each case sets `block` and breaks to move on, so the loop runs until an epilogue
            // returns, throws or jumps away.
            while (true)
            {
                switch (block)
                {
                    case 34354616u:
                    {
                        // The prologue block charges its fetch cycles and, once the counter
                        // reaches `NextEvent`, services scheduler events before any guest state
                        // changes.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354592u, 4, true) + CPUTiming.FetchCycles(34354624u, 6, true);
                        Recomp.NoteBlock(ctx, 34354616u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 34354616u);
                        }
                        // Pushes R3 to R7 and LR as a 24-byte frame below SP, with the lowest
                        // register at the lowest address; both epilogues read them back from the
                        // same offsets.
                        uint sp = ctx.R13;
                        uint frame = sp - 24;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4, ctx.R4);
                        Memory.Write32(frame + 8, ctx.R5);
                        Memory.Write32(frame + 12, ctx.R6);
                        Memory.Write32(frame + 16, ctx.R7);
                        Memory.Write32(frame + 20, ctx.R14);
                        // The six stores go to consecutive words, so the amount `SequentialSaving`
                        // returns for that burst is taken back off the cycle count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, isWrite: true);
                        ctx.R13 = sp - 24;
                        ctx.R5 = ctx.R2;
                        // The incoming R0 overwrites the saved-R3 slot at the new SP and is
                        // reloaded from there before the `FUN_020BE540` call. Across the calls, R5
                        // keeps the record base (incoming R2), R4 the incoming R3 and R6 the
                        // incoming R1.
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R4 = ctx.R3;
                        ctx.R6 = ctx.R1;
                        ctx.R0 = ctx.R5 + 4;
                        // Adding zero copies R4 into R1 while setting N and Z from its value; C
                        // and V always come out false, because adding zero can neither carry nor
                        // overflow.
                        uint lhs = ctx.R4;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        // After the 24-byte push, SP + 24 is the caller's SP, so R7 gets the first
                        // stack-passed argument, the pointer whose halfword is ANDed with each
                        // record later.
                        ctx.R7 = Loads.Word(ctx.R13 + 24);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33800152u, true);
                        // LR is the return block's address with bit 0 set for Thumb (34354637 =
                        // 34354636 + 1). The same block address is pushed as the active call, so
                        // an unwind can come back to block 34354636.
                        ctx.R14 = 34354637u;
                        Recomp.PushActiveCall(34354636u);
                        Funcs.FUN_0203BFD8(ctx);
                        Recomp.PopActiveCall();
                        // If the callee left an unwind in progress and this frame cannot resume at
                        // the return block, the routine returns at once without popping its frame.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34354636u))
                            return;
                        block = 34354636u;
                        break;
                    }
                    // Second of the five `FUN_0203BFD8` calls. R0 steps through R5 + 4, +24, +44,
                    // +64 and +84, 20 bytes apart, while R1 stays the incoming R3.
                    case 34354636u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354624u, 5, true);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 24;
                        uint lhs = ctx.R4;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33800152u, true);
                        ctx.R14 = 34354647u;
                        Recomp.PushActiveCall(34354646u);
                        Funcs.FUN_0203BFD8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34354646u))
                            return;
                        block = 34354646u;
                        break;
                    }
                    case 34354646u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354624u, 5, true);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 44;
                        uint lhs = ctx.R4;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33800152u, true);
                        ctx.R14 = 34354657u;
                        Recomp.PushActiveCall(34354656u);
                        Funcs.FUN_0203BFD8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34354656u))
                            return;
                        block = 34354656u;
                        break;
                    }
                    case 34354656u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354656u, 5, true);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 64;
                        uint lhs = ctx.R4;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33800152u, true);
                        ctx.R14 = 34354667u;
                        Recomp.PushActiveCall(34354666u);
                        Funcs.FUN_0203BFD8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34354666u))
                            return;
                        block = 34354666u;
                        break;
                    }
                    case 34354666u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354656u, 5, true);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 84;
                        uint lhs = ctx.R4;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33800152u, true);
                        ctx.R14 = 34354677u;
                        Recomp.PushActiveCall(34354676u);
                        Funcs.FUN_0203BFD8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34354676u))
                            return;
                        block = 34354676u;
                        break;
                    }
                    case 34354676u:
                    {
                        // Sets up `FUN_01FFB12C` with R0 = incoming R1, R1 = the record base, R2 =
                        // 5 and R3 = 2 << 10 = 0x800.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354656u, 6, true) + CPUTiming.FetchCycles(34354688u, 1, true);
                        ctx.R3 = 2u;
                        ctx.R0 = ctx.R6;
                        uint lhs = ctx.R5;
                        uint rhs = 0u;
                        uint sum = lhs + rhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        ctx.R2 = 5u;
                        uint shifted = ctx.R3 << 10;
                        ctx.N = (int)shifted < 0;
                        ctx.Z = shifted == 0;
                        // For a left shift by 10, the carry is the last bit shifted out, bit 22 of
                        // the old value; with R3 = 2 that bit is clear, so C ends false.
                        ctx.C = (ctx.R3 & 0x400000) != 0;
                        ctx.R3 = shifted;
                        Scheduler.Cycles += 2;
                        ctx.R14 = 34354691u;
                        Recomp.PushActiveCall(34354690u);
                        Funcs.FUN_01FFB12C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34354690u))
                            return;
                        block = 34354690u;
                        break;
                    }
                    case 34354690u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354688u, 2, true);
                        // R4 becomes the record index, starting at 0; the first pass enters
                        // through the bound check at block 34354740 rather than the loop body.
                        ctx.R4 = 0u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34354740u, true);
                        block = 34354740u;
                        break;
                    }
                    case 34354694u:
                    {
                        // Loop body for record R4; the event check here gives the scheduler a
                        // chance to run on every iteration.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354688u, 9, true);
                        Recomp.NoteBlock(ctx, 34354694u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 34354694u);
                        }
                        ctx.R0 = 20u;
                        // Offset = index × 20, so record 3 starts at R5 + 60; R6 keeps that record
                        // address for both checks below.
                        uint product = ctx.R4 * ctx.R0;
                        ctx.R0 = product;
                        uint lhs = ctx.R5;
                        uint rhs = ctx.R0;
                        uint sum = lhs + rhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R6 = sum;
                        // The record's first halfword is ANDed with the halfword at the
                        // stack-passed pointer. The shift left then right by 16 keeps the low 16
                        // bits and sets Z from them, with C taken from bit 15, the last bit
                        // shifted out.
                        ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
                        ctx.R0 = Loads.Halfword(ctx.R7);
                        ctx.R0 = ctx.R0 & ctx.R1;
                        ctx.R0 = ctx.R0 << 16;
                        uint masked = ctx.R0 >> 16;
                        ctx.Z = masked == 0;
                        ctx.C = (ctx.R0 & 0x8000) != 0;
                        ctx.R0 = masked;
                        // Any shared set bit fails this record and exits with 0 without calling
                        // either check function.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34354734u, true);
                            block = 34354734u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354688u, 3, true);
                        // Adding zero copies the record address into R0 as the only argument set
                        // up for `FUN_020BE4CC`.
                        uint entryLhs = ctx.R6;
                        uint entryRhs = 0u;
                        uint entry = entryLhs + entryRhs;
                        ctx.N = (int)entry < 0;
                        ctx.Z = entry == 0;
                        ctx.C = entry < entryLhs;
                        ctx.V = (int)((entryLhs ^ entry) & (entryRhs ^ entry)) < 0;
                        ctx.R0 = entry;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34333900u, true);
                        ctx.R14 = 34354719u;
                        Recomp.PushActiveCall(34354718u);
                        Funcs.FUN_020BE4CC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34354718u))
                            return;
                        block = 34354718u;
                        break;
                    }
                    case 34354718u:
                    {
                        // A nonzero R0 from `FUN_020BE4CC` fails the record and returns 0.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354688u, 1, true) + CPUTiming.FetchCycles(34354720u, 1, true);
                        uint value = ctx.R0;
                        uint zero = 0u;
                        uint diff = value - zero;
                        ctx.Z = diff == 0;
                        ctx.C = value >= zero;
                        ctx.V = (int)((value ^ zero) & (value ^ diff)) < 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34354734u, true);
                            block = 34354734u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354720u, 4, true);
                        // Calls `FUN_020BE540` with R0 = the incoming R0 saved at [sp] and R1 =
                        // record address + 4, the second word of the record.
                        ctx.R0 = Loads.Word(ctx.R13);
                        uint lhs = ctx.R6;
                        uint rhs = 4u;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R1 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34334016u, true);
                        ctx.R14 = 34354731u;
                        Recomp.PushActiveCall(34354730u);
                        Funcs.FUN_020BE540(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34354730u))
                            return;
                        block = 34354730u;
                        break;
                    }
                    case 34354730u:
                    {
                        // The rule is the reverse of the previous check: a zero result passes the
                        // record and advances the index, while any nonzero result returns 0.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354720u, 2, true);
                        uint value = ctx.R0;
                        uint zero = 0u;
                        uint diff = value - zero;
                        ctx.Z = diff == 0;
                        ctx.C = value >= zero;
                        ctx.V = (int)((value ^ zero) & (value ^ diff)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34354738u, true);
                            block = 34354738u;
                            break;
                        }
                        block = 34354734u;
                        break;
                    }
                    case 34354734u:
                    {
                        // Failure epilogue: R0 = 0 with Z set and N clear, then the frame is
                        // popped and control returns through the saved LR slot.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34354720u, 2, true);
                        uint result = 0u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                        uint sp = ctx.R13;
                        uint frame = sp;
                        // The slot at SP was overwritten with the incoming R0 in the prologue, so
                        // R3 comes back as that value rather than the caller's R3.
                        ctx.R3 = Memory.Read32(frame);
                        ctx.R4 = Memory.Read32(frame + 4);
                        ctx.R5 = Memory.Read32(frame + 8);
                        ctx.R6 = Memory.Read32(frame + 12);
                        ctx.R7 = Memory.Read32(frame + 16);
                        // The word in the LR slot becomes the branch target; its bit 0 selects
                        // Thumb for both the jump cost and the CPSR write below.
                        uint target = Memory.Read32(frame + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, isWrite: false);
                        ctx.R13 = sp + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                        // A normal return matches the caller's LR; any other value means the saved
                        // slot no longer holds it, and the target is resolved here instead.
                        if ((target & 0xFFFFFFFEu) != returnAddress)
                        {
                            uint destination = target & 0xFFFFFFFEu;
                            // A target that is one of the routine's own branch-target blocks just
                            // continues the dispatch loop at that block.
                            if (destination == 34354694u || destination == 34354734u || destination == 34354738u || destination == 34354740u)
                            {
                                block = destination;
                                continue;
                            }
                            // Unsigned subtraction makes this a single range test covering
                            // 34354618 through 34354747. For example, 34354700 - 34354618 = 82 <
                            // 130 throws, while any address below 34354618 wraps to a huge value
                            // and falls through.
                            if (destination - 34354618 < 130)
                            {
                                throw Recomp.JumpError("FUN_020C35B8", 34354736u, target);
                            }
                            // Any outside target runs through `IndirectJump`; `TailJump` then gets
                            // the LR value from that moment and the caller's return address.
                            uint savedLink = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, savedLink, returnAddress);
                        }
                        // Only CPSR bit 5 (Thumb) changes, taken from bit 0 of the return address.
                        // All other bits are kept.
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1) << 5), 255);
                        return;
                    }
                    case 34354738u:
                    {
                        // The record passed, so the index goes up by one and the bound check runs
                        // next.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354720u, 1, true);
                        ctx.R4 = ctx.R4 + 1;
                        block = 34354740u;
                        break;
                    }
                    case 34354740u:
                    {
                        // Compares the index with 5 and loops while it is signed less than 5 (N
                        // differs from V). Index 4 gives diff -1, N set and V clear, so the body
                        // runs again; index 5 gives diff 0 and falls through.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354720u, 2, true);
                        uint index = ctx.R4;
                        uint limit = 5u;
                        uint diff = index - limit;
                        ctx.N = (int)diff < 0;
                        ctx.C = index >= limit;
                        ctx.V = (int)((index ^ limit) & (index ^ diff)) < 0;
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34354694u, true);
                            block = 34354694u;
                            break;
                        }
                        // Success epilogue, reached only after all five records pass: R0 = 1,
                        // followed by the same pop-and-return sequence as the failure path.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34354720u, 2, true);
                        uint result = 1u;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.R0 = result;
                        uint sp = ctx.R13;
                        uint frame = sp;
                        ctx.R3 = Memory.Read32(frame);
                        ctx.R4 = Memory.Read32(frame + 4);
                        ctx.R5 = Memory.Read32(frame + 8);
                        ctx.R6 = Memory.Read32(frame + 12);
                        ctx.R7 = Memory.Read32(frame + 16);
                        uint target = Memory.Read32(frame + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, isWrite: false);
                        ctx.R13 = sp + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                        if ((target & 0xFFFFFFFEu) != returnAddress)
                        {
                            uint destination = target & 0xFFFFFFFEu;
                            if (destination == 34354694u || destination == 34354734u || destination == 34354738u || destination == 34354740u)
                            {
                                block = destination;
                                continue;
                            }
                            // Same in-routine range test as the failure epilogue; only the address
                            // reported in the error differs.
                            if (destination - 34354618 < 130)
                            {
                                throw Recomp.JumpError("FUN_020C35B8", 34354746u, target);
                            }
                            uint savedLink = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, savedLink, returnAddress);
                        }
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1) << 5), 255);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Pushes R3 and LR and loads a pointer from R0 + 172. When both that pointer and R1 are
        /// nonzero, it calls the function whose address is the word at offset 32 of the table the
        /// pointer's first word points to, with R0 = the pointer and R1 unchanged.
        /// </summary>
        public static void FUN_020C363C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(34354748u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 34354768, the return point of the indirect call, skips the whole
            // body and goes straight to the pop.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34354768u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34354720u, 2, true) + CPUTiming.FetchCycles(34354752u, 3, true);
                Recomp.NoteBlock(ctx, 34354748u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34354748u);
                }
                uint sp = ctx.R13;
                uint frame = sp - 8;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, isWrite: true);
                ctx.R13 = sp - 8;
                // R0 is replaced by the word at R0 + 172; the original R0 is not kept anywhere.
                ctx.R0 = ctx.R0 + 172;
                ctx.R0 = Loads.Word(ctx.R0);
                uint handler = ctx.R0;
                uint zero = 0u;
                uint handlerDiff = handler - zero;
                ctx.N = (int)handlerDiff < 0;
                ctx.Z = handlerDiff == 0;
                ctx.C = handler >= zero;
                ctx.V = (int)((handler ^ zero) & (handler ^ handlerDiff)) < 0;
                // A zero pointer branches straight to the epilogue, returning R0 = 0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34354768u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34354752u, 2, true);
                    uint argument = ctx.R1;
                    uint argumentZero = 0u;
                    uint argumentDiff = argument - argumentZero;
                    ctx.N = (int)argumentDiff < 0;
                    ctx.Z = argumentDiff == 0;
                    ctx.C = argument >= argumentZero;
                    ctx.V = (int)((argument ^ argumentZero) & (argument ^ argumentDiff)) < 0;
                    // A zero R1 also skips the call; R0 then still holds the nonzero pointer as
                    // the returned value.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34354768u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34354752u, 3, true);
                        // Double load: the pointer's first word gives a table address, and the
                        // word at table + 32 is the call target.
                        ctx.R1 = Loads.Word(ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R1 + 32);
                        uint callee = ctx.R1;
                        ctx.R14 = 34354769u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(callee, (callee & 1) != 0);
                        ctx.R14 = 34354769u;
                        // `LookupFunc` resolves the target address at run time to a recompiled
                        // routine. R0 and R1 go in as the pointer and the caller's R1, and
                        // whatever the callee leaves in R0 is returned.
                        Recomp.LookupFunc(callee).Invoke(ctx);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34354768u))
                            return;
                    }
                }
            }
            uint target;
            // A popped target equal to 34354768, this epilogue's own address, reruns the pop on
            // the next frame up; every other outcome leaves the loop.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34354752u, 1, true);
                uint sp = ctx.R13;
                uint frame = sp;
                ctx.R3 = Memory.Read32(frame);
                target = Memory.Read32(frame + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, isWrite: false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFEu) != returnAddress)
                {
                    if ((target & 0xFFFFFFFEu) == 34354768)
                    {
                        continue;
                    }
                    // 34354750 through 34354769 lies inside this routine, so a jump there other
                    // than to the epilogue throws.
                    if ((target & 0xFFFFFFFEu) - 34354750 < 20)
                    {
                        throw Recomp.JumpError("FUN_020C363C", 34354768u, target);
                    }
                    uint savedLink = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                break;
            }
            while (true);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1) << 5), 255);
        }

        /// <summary>
        /// Pushes R4 and LR and stores R1 at R0 + 180. When R1 is nonzero, it subtracts the words
        /// at R1 + 36, +40 and +44 from the words at R0 + 116, +120 and +124, storing the results
        /// at R0 + 184, +188 and +192.
        /// </summary>
        public static void FUN_020C3654(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(34354772u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at 34354826 skips the body and goes straight to the pop, the same
            // pattern as the routine above.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34354826u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34354752u, 6, true);
                Recomp.NoteBlock(ctx, 34354772u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34354772u);
                }
                uint sp = ctx.R13;
                uint frame = sp - 8;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, isWrite: true);
                ctx.R13 = sp - 8;
                ctx.R2 = ctx.R0;
                ctx.R2 = ctx.R2 + 180;
                // The store happens before the zero test, so a zero R1 is still written at offset
                // 180.
                Memory.Write32(ctx.R2, ctx.R1);
                uint source = ctx.R1;
                uint zero = 0u;
                uint sourceDiff = source - zero;
                ctx.N = (int)sourceDiff < 0;
                ctx.Z = sourceDiff == 0;
                ctx.C = source >= zero;
                ctx.V = (int)((source ^ zero) & (source ^ sourceDiff)) < 0;
                // With R1 zero nothing else is written, and R0 returns unchanged.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34354826u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34354784u, 16, true) + CPUTiming.FetchCycles(34354816u, 5, true);
                    ctx.R3 = ctx.R0;
                    // R0 + 68 + 48 = R0 + 116; R2 keeps R0 + 116 as the base of the three source
                    // words, read at +0, +4 and +8.
                    ctx.R3 = ctx.R3 + 68;
                    ctx.R2 = ctx.R3;
                    ctx.R4 = Loads.Word(ctx.R3 + 48);
                    ctx.R3 = Loads.Word(ctx.R1 + 36);
                    ctx.R2 = ctx.R2 + 48;
                    // The subtraction wraps as unsigned 32-bit. For example, 100 at R0 + 116 and
                    // 30 at R1 + 36 store 70 at R0 + 184, while 30 minus 100 would store
                    // 0xFFFFFFBA.
                    ctx.R4 = ctx.R4 - ctx.R3;
                    ctx.R3 = ctx.R0;
                    ctx.R3 = ctx.R3 + 184;
                    Memory.Write32(ctx.R3, ctx.R4);
                    ctx.R4 = Loads.Word(ctx.R2 + 4);
                    ctx.R3 = Loads.Word(ctx.R1 + 40);
                    // R2 is overwritten only after serving as the base for the +4 load just before
                    // it.
                    ctx.R2 = Loads.Word(ctx.R2 + 8);
                    ctx.R4 = ctx.R4 - ctx.R3;
                    ctx.R3 = ctx.R0;
                    ctx.R3 = ctx.R3 + 188;
                    Memory.Write32(ctx.R3, ctx.R4);
                    ctx.R1 = Loads.Word(ctx.R1 + 44);
                    ctx.R0 = ctx.R0 + 192;
                    // The third difference sets flags like a subtract-with-flags instruction; it
                    // stays in R1, and R0 is left pointing at R0 + 192 on return.
                    uint lhs = ctx.R2;
                    uint rhs = ctx.R1;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                    ctx.R1 = diff;
                    Memory.Write32(ctx.R0, ctx.R1);
                }
            }
            uint target;
            do
            {
                // Same epilogue loop as above: a popped target of 34354826 reruns the pop, and any
                // other target leaves the loop.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34354816u, 1, true);
                uint sp = ctx.R13;
                uint frame = sp;
                ctx.R4 = Memory.Read32(frame);
                target = Memory.Read32(frame + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, isWrite: false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFEu) != returnAddress)
                {
                    if ((target & 0xFFFFFFFEu) == 34354826)
                    {
                        continue;
                    }
                    // 34354774 through 34354827 lies inside this routine, so a jump there other
                    // than to the epilogue throws.
                    if ((target & 0xFFFFFFFEu) - 34354774 < 54)
                    {
                        throw Recomp.JumpError("FUN_020C3654", 34354826u, target);
                    }
                    uint savedLink = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                break;
            }
            while (true);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1) << 5), 255);
        }
    }
}
