/*
 * Maintains list headers laid out as a head word at +0, a tail word at +4, a halfword element
 * count at +8 and a halfword offset at +10 that locates each node's two link words (previous at
 * offset, next at offset+4). FUN_0201ADFC clears a header and stores the offset from R1.
 * FUN_0201AE08 installs a node as the only element. FUN_0201AE24 and FUN_0201AE50 append or
 * prepend, handing empty lists to FUN_0201AE08. FUN_0201ADC4 first fills a 112-byte stack frame
 * with registers and calls FUN_0201A96C with it, then clears a header the same way. Each method
 * charges cycles to the shared Scheduler and ends by comparing its return target with the R14 it
 * was entered with.
 */
namespace RecompiledFuncs.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201ADC4(RecompContext ctx) {
            Recomp.NoteEntry(33664452u);
            // Return address with the Thumb bit cleared; a later branch to exactly this address is
            // a plain return, anything else goes through the jump handling at the end.
            uint entryThumb = ctx.R14 & 4294967294u;
            // With a resume pending at call site 0x0201ADFA, the frame setup and the call are
            // skipped and execution continues with the code that follows the call.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33664506u)) {
                // Fetch cost is charged per 32-byte code block: 14 Thumb instructions from
                // 0x0201ADC4 to the end of block 0x0201ADC0, then 13 in block 0x0201ADE0.
                Scheduler.Cycles += CPUTiming.FetchCycles(33664448u, 14, true) + CPUTiming.FetchCycles(33664480u, 13, true);
                Recomp.NoteBlock(ctx, 33664452u);
                // Due scheduler events are handled at block entry, before any of the block's work
                // runs.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33664452u);
                }
                // R0 keeps the caller's stack pointer so it can be stored into the frame below.
                ctx.R0 = ctx.R13;
                ctx.R1 = 112u;
                {
                    // Negates 112 into R1, setting only C and V: 0 - 112 gives 0xFFFFFF90, C is
                    // false because 0 < 112, V is false; adding this to R13 lowers the stack by
                    // 112 bytes.
                    uint a64 = ctx.R1;
                    uint a4 = 0u;
                    uint r64 = a4 - a64;
                    ctx.C = a4 >= a64;
                    ctx.V = (int)((a4 ^ a64) & (a4 ^ r64)) < 0;
                    ctx.R1 = r64;
                }
                ctx.R13 = ctx.R13 + ctx.R1;
                // R4-R7 go to frame offsets 44-56, then R8-R11 are moved through R1 into offsets
                // 60-72.
                Memory.Write32(ctx.R13 + 44u, ctx.R4);
                Memory.Write32(ctx.R13 + 48u, ctx.R5);
                Memory.Write32(ctx.R13 + 52u, ctx.R6);
                Memory.Write32(ctx.R13 + 56u, ctx.R7);
                ctx.R1 = ctx.R8;
                Memory.Write32(ctx.R13 + 60u, ctx.R1);
                ctx.R1 = ctx.R9;
                Memory.Write32(ctx.R13 + 64u, ctx.R1);
                ctx.R1 = ctx.R10;
                Memory.Write32(ctx.R13 + 68u, ctx.R1);
                ctx.R1 = ctx.R11;
                Memory.Write32(ctx.R13 + 72u, ctx.R1);
                // The caller's stack pointer is recorded at both +20 and +92, and the entry R14 at
                // +16.
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                Memory.Write32(ctx.R13 + 92u, ctx.R0);
                ctx.R0 = ctx.R14;
                Memory.Write32(ctx.R13 + 16u, ctx.R0);
                {
                    // Zeroes R0 and sets N and Z as a flag-setting move of zero would, then clears
                    // the frame words at +0, +4 and +8.
                    uint r64 = 0u;
                    ctx.N = (int)r64 < 0;
                    ctx.Z = (r64 == 0u);
                    ctx.R0 = r64;
                }
                Memory.Write32(ctx.R13, ctx.R0);
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                // FUN_0201A96C receives the frame base in R0.
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(33663340u, true);
                // The return address 0x0201ADFB carries the Thumb bit. The call site is registered
                // so an unwind can resume here; if unwinding is under way and cannot resume at
                // this site, the method returns at once and passes the unwind on.
                ctx.R14 = 33664507u;
                Recomp.PushActiveCall(33664506u);
                Funcs.FUN_0201A96C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33664506u)) {
                    return;
                }
            }
            // After the call, the header at R0 is cleared as in FUN_0201ADFC, with R1 as the link
            // offset.
            Scheduler.Cycles += CPUTiming.FetchCycles(33664480u, 3, true) + CPUTiming.FetchCycles(33664512u, 4, true);
            {
                uint r64 = 0u;
                ctx.N = (int)r64 < 0;
                ctx.Z = (r64 == 0u);
                ctx.R2 = r64;
            }
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R0 + 4u, ctx.R2);
            Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R2);
            Memory.Write16(ctx.R0 + 10u, (ushort)ctx.R1);
            uint bxPc1254 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(bxPc1254, (bxPc1254 & 1u) != 0u);
            // Targets in 0x0201ADC6..0x0201AE07 lie inside this method's body and raise JumpError.
            // The unsigned subtraction wraps lower addresses to huge values, so one comparison
            // tests both bounds. Any other target is dispatched indirectly, and TailJump then gets
            // the saved R14 and the entry address.
            if ((bxPc1254 & 4294967294u) != entryThumb) {
                if ((bxPc1254 & 4294967294u) - 33664454u <= 65u) {
                    throw Recomp.JumpError("FUN_0201ADC4", 33664518u, bxPc1254);
                }
                uint restoreReturn1255 = ctx.R14;
                Recomp.IndirectJump(ctx, bxPc1254);
                Recomp.TailJump(ctx, restoreReturn1255, entryThumb);
            }
            // Mask 0xFFFFFFDF clears CPSR bit 5, which is then set from bit 0 of the return
            // target, so the Thumb state follows the branch target.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
        /// <summary>
        /// Clears the list header at R0 and records R1 as its link offset; it makes no calls, so it
        /// has no resume points.
        /// </summary>
        public static void FUN_0201ADFC(RecompContext ctx) {
            Recomp.NoteEntry(33664508u);
            uint entryThumb = ctx.R14 & 4294967294u;
            // 2 instructions at the end of block 0x0201ADE0 and 4 in block 0x0201AE00.
            Scheduler.Cycles += CPUTiming.FetchCycles(33664480u, 2, true) + CPUTiming.FetchCycles(33664512u, 4, true);
            Recomp.NoteBlock(ctx, 33664508u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33664508u);
            }
            {
                uint r64 = 0u;
                ctx.N = (int)r64 < 0;
                ctx.Z = (r64 == 0u);
                ctx.R2 = r64;
            }
            // Head and tail become 0 and the count at +8 becomes 0. Only the low 16 bits of R1 are
            // kept as the offset at +10, so an offset of 0x10008 would be stored as 8.
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R0 + 4u, ctx.R2);
            Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R2);
            Memory.Write16(ctx.R0 + 10u, (ushort)ctx.R1);
            uint bxPc1256 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(bxPc1256, (bxPc1256 & 1u) != 0u);
            if ((bxPc1256 & 4294967294u) != entryThumb) {
                // Targets 0x0201ADFE..0x0201AE07 fall inside this method's body and raise
                // JumpError.
                if ((bxPc1256 & 4294967294u) - 33664510u <= 9u) {
                    throw Recomp.JumpError("FUN_0201ADFC", 33664518u, bxPc1256);
                }
                uint restoreReturn1257 = ctx.R14;
                Recomp.IndirectJump(ctx, bxPc1256);
                Recomp.TailJump(ctx, restoreReturn1257, entryThumb);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
        /// <summary>
        /// Makes node R1 the only element of list R0: both of its link words become 0, head and
        /// tail both point at it, and the count goes up by one. Head and tail are overwritten
        /// without being read, so it is called when the head word is 0.
        /// </summary>
        public static void FUN_0201AE08(RecompContext ctx) {
            Recomp.NoteEntry(33664520u);
            uint entryThumb = ctx.R14 & 4294967294u;
            // One extra cycle for the multi-register transfer, plus 12 instructions in block
            // 0x0201AE00 and 1 in block 0x0201AE20.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33664512u, 12, true) + CPUTiming.FetchCycles(33664544u, 1, true);
            Recomp.NoteBlock(ctx, 33664520u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33664520u);
            }
            // R3 and R4 are saved below R13 and restored before returning. SequentialSaving
            // deducts the sequential-access saving of the two-word transfer.
            uint pushBase99 = ctx.R13;
            uint pushAddr162 = pushBase99 - 8u;
            Memory.Write32(pushAddr162, ctx.R3);
            Memory.Write32(pushAddr162 + 4u, ctx.R4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr162, 2, true);
            ctx.R13 = pushBase99 - 8u;
            // The link offset is read as an unsigned halfword. For node 0x02100000 with offset 8,
            // zeros go to 0x0210000C (next) and 0x02100008 (previous).
            ctx.R3 = Loads.Halfword(ctx.R0 + 10u);
            ctx.R2 = 0u;
            ctx.R4 = ctx.R1 + ctx.R3;
            Memory.Write32(ctx.R4 + 4u, ctx.R2);
            Memory.Write32(ctx.R1 + ctx.R3, ctx.R2);
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            // The count is a halfword: 65535 + 1 puts 65536 in R1 with Z clear, but Write16 stores
            // 0.
            ctx.R1 = Loads.Halfword(ctx.R0 + 8u);
            {
                uint a64 = ctx.R1;
                uint a4 = 1u;
                uint r64 = a64 + a4;
                ctx.N = (int)r64 < 0;
                ctx.Z = (r64 == 0u);
                ctx.C = r64 < a64;
                ctx.V = (int)((a64 ^ r64) & (a4 ^ r64)) < 0;
                ctx.R1 = r64;
            }
            Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R1);
            uint popBase100 = ctx.R13;
            uint popAddr165 = popBase100;
            ctx.R3 = Memory.Read32(popAddr165);
            ctx.R4 = Memory.Read32(popAddr165 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr165, 2, false);
            ctx.R13 = popBase100 + 8u;
            // Returns through R14, not a popped value; targets 0x0201AE0A..0x0201AE21 raise
            // JumpError.
            uint popPC102 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC102, (popPC102 & 1u) != 0u);
            if ((popPC102 & 4294967294u) != entryThumb) {
                if ((popPC102 & 4294967294u) - 33664522u <= 23u) {
                    throw Recomp.JumpError("FUN_0201AE08", 33664544u, popPC102);
                }
                uint restoreReturn168 = ctx.R14;
                Recomp.IndirectJump(ctx, popPC102);
                Recomp.TailJump(ctx, restoreReturn168, entryThumb);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
        /// <summary>
        /// Appends node R1 at the tail of list R0, passing the empty case (head word 0) to
        /// FUN_0201AE08.
        /// </summary>
        public static void FUN_0201AE24(RecompContext ctx) {
            Recomp.NoteEntry(33664548u);
            uint entryThumb = ctx.R14 & 4294967294u;
            // A resume at 0x0201AE30 re-enters just after the FUN_0201AE08 call (L0); a resume at
            // 0x0201AE32 re-enters the non-empty append path (L1).
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33664560u)) {
                    goto L0;
                }
                if (Recomp.TakePendingResume(33664562u)) {
                    goto L1;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33664544u, 4, true);
            Recomp.NoteBlock(ctx, 33664548u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33664548u);
            }
            // Pushes R4 and the return address; both exit paths pop them, so R13 is back at its
            // entry value on return.
            uint pushBase101 = ctx.R13;
            uint pushAddr169 = pushBase101 - 8u;
            Memory.Write32(pushAddr169, ctx.R4);
            Memory.Write32(pushAddr169 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr169, 2, true);
            ctx.R13 = pushBase101 - 8u;
            // Compares the head word with 0 only for the flags; a nonzero head branches to L1.
            ctx.R2 = Loads.Word(ctx.R0);
            {
                uint a64 = ctx.R2;
                uint a4 = 0u;
                uint r64 = a64 - a4;
                ctx.N = (int)r64 < 0;
                ctx.Z = (r64 == 0u);
                ctx.C = a64 >= a4;
                ctx.V = (int)((a64 ^ a4) & (a64 ^ r64)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33664562u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33664544u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33664520u, true);
            // R14 is 0x0201AE31, so FUN_0201AE08's return target matches its own entry address and
            // it returns normally.
            ctx.R14 = 33664561u;
            Recomp.PushActiveCall(33664560u);
            Funcs.FUN_0201AE08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33664560u)) {
                return;
            }
        L0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33664544u, 1, true);
            uint popBase102 = ctx.R13;
            uint popAddr170 = popBase102;
            ctx.R4 = Memory.Read32(popAddr170);
            uint popPC103 = Memory.Read32(popAddr170 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr170, 2, false);
            ctx.R13 = popBase102 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC103, (popPC103 & 1u) != 0u);
            if ((popPC103 & 4294967294u) != entryThumb) {
                if ((popPC103 & 4294967294u) - 33664562u <= 1u) {
                    goto L1;
                }
                if ((popPC103 & 4294967294u) - 33664550u <= 41u) {
                    throw Recomp.JumpError("FUN_0201AE24", 33664560u, popPC103);
                }
                uint restoreReturn171 = ctx.R14;
                Recomp.IndirectJump(ctx, popPC103);
                Recomp.TailJump(ctx, restoreReturn171, entryThumb);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (popPC103 & 1u) << 5, 255);
            return;
        L1:
            uint popPC104;
            // The loop lets a popped return address that points back at L1 rerun the block without
            // recursion.
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33664544u, 7, true) + CPUTiming.FetchCycles(33664576u, 8, true);
                // Links after the old tail: the node's previous word gets the tail, its next word
                // gets 0, the old tail's next word gets the node, and the header tail becomes the
                // node. Example with offset 8, tail 0x02100000 and node 0x02100040: 0x02100048 =
                // 0x02100000, 0x0210004C = 0, 0x0210000C = 0x02100040.
                ctx.R3 = Loads.Halfword(ctx.R0 + 10u);
                ctx.R2 = Loads.Word(ctx.R0 + 4u);
                Memory.Write32(ctx.R1 + ctx.R3, ctx.R2);
                ctx.R4 = ctx.R1 + ctx.R3;
                ctx.R2 = 0u;
                Memory.Write32(ctx.R4 + 4u, ctx.R2);
                ctx.R2 = Loads.Halfword(ctx.R0 + 10u);
                ctx.R3 = Loads.Word(ctx.R0 + 4u);
                ctx.R2 = ctx.R3 + ctx.R2;
                Memory.Write32(ctx.R2 + 4u, ctx.R1);
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                // Same halfword count increment as in FUN_0201AE08; the head word is left
                // unchanged.
                ctx.R1 = Loads.Halfword(ctx.R0 + 8u);
                uint a4140 = ctx.R1;
                uint a4141 = 1u;
                uint r4142 = a4140 + a4141;
                ctx.N = (int)r4142 < 0;
                ctx.Z = (r4142 == 0u);
                ctx.C = r4142 < a4140;
                ctx.V = (int)((a4140 ^ r4142) & (a4141 ^ r4142)) < 0;
                ctx.R1 = r4142;
                Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R1);
                uint popBase103 = ctx.R13;
                uint popAddr171 = popBase103;
                ctx.R4 = Memory.Read32(popAddr171);
                popPC104 = Memory.Read32(popAddr171 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr171, 2, false);
                ctx.R13 = popBase103 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popPC104, (popPC104 & 1u) != 0u);
                // The same return test as at L0, with JumpError reporting this block's exit
                // address.
                if ((popPC104 & 4294967294u) != entryThumb) {
                    if ((popPC104 & 4294967294u) - 33664562u <= 1u) {
                        goto L1;
                    }
                    if ((popPC104 & 4294967294u) - 33664550u <= 41u) {
                        throw Recomp.JumpError("FUN_0201AE24", 33664590u, popPC104);
                    }
                    uint restoreReturn172 = ctx.R14;
                    Recomp.IndirectJump(ctx, popPC104);
                    Recomp.TailJump(ctx, restoreReturn172, entryThumb);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (popPC104 & 1u) << 5, 255);
        }
        /// <summary>
        /// Prepends node R1 to list R0. It has the same empty-list delegation as FUN_0201AE24, with
        /// resume points 0x0201AE5C (after the call) and 0x0201AE5E (L1).
        /// </summary>
        public static void FUN_0201AE50(RecompContext ctx) {
            Recomp.NoteEntry(33664592u);
            uint entryThumb = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33664604u)) {
                    goto L0;
                }
                if (Recomp.TakePendingResume(33664606u)) {
                    goto L1;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33664576u, 4, true);
            Recomp.NoteBlock(ctx, 33664592u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33664592u);
            }
            uint pushBase99 = ctx.R13;
            uint pushAddr162 = pushBase99 - 8u;
            Memory.Write32(pushAddr162, ctx.R4);
            Memory.Write32(pushAddr162 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr162, 2, true);
            ctx.R13 = pushBase99 - 8u;
            // A nonzero head word means the list already has elements and goes to L1.
            ctx.R2 = Loads.Word(ctx.R0);
            {
                uint a64 = ctx.R2;
                uint a4 = 0u;
                uint r64 = a64 - a4;
                ctx.N = (int)r64 < 0;
                ctx.Z = (r64 == 0u);
                ctx.C = a64 >= a4;
                ctx.V = (int)((a64 ^ a4) & (a64 ^ r64)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33664606u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33664576u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33664520u, true);
            // R14 is 0x0201AE5D, the call site with the Thumb bit set, so FUN_0201AE08 returns
            // here normally.
            ctx.R14 = 33664605u;
            Recomp.PushActiveCall(33664604u);
            Funcs.FUN_0201AE08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33664604u)) {
                return;
            }
        L0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33664576u, 1, true);
            uint popBase100 = ctx.R13;
            uint popAddr166 = popBase100;
            ctx.R4 = Memory.Read32(popAddr166);
            uint popPC101 = Memory.Read32(popAddr166 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr166, 2, false);
            ctx.R13 = popBase100 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC101, (popPC101 & 1u) != 0u);
            if ((popPC101 & 4294967294u) != entryThumb) {
                // A target of 0x0201AE5E loops into L1; other targets in 0x0201AE52..0x0201AE79
                // raise JumpError.
                if ((popPC101 & 4294967294u) - 33664606u <= 1u) {
                    goto L1;
                }
                if ((popPC101 & 4294967294u) - 33664594u <= 39u) {
                    throw Recomp.JumpError("FUN_0201AE50", 33664604u, popPC101);
                }
                uint restoreReturn167 = ctx.R14;
                Recomp.IndirectJump(ctx, popPC101);
                Recomp.TailJump(ctx, restoreReturn167, entryThumb);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (popPC101 & 1u) << 5, 255);
            return;
        L1:
            uint popPC102;
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33664576u, 1, true) + CPUTiming.FetchCycles(33664608u, 13, true);
                // Links before the old head: the node's previous word becomes 0, its next word the
                // old head, the old head's previous word the node, and the header head becomes the
                // node; the tail is untouched. Example with offset 8, head 0x02100000 and node
                // 0x02100040: 0x02100048 = 0, 0x0210004C = 0x02100000, 0x02100008 = 0x02100040.
                ctx.R3 = Loads.Halfword(ctx.R0 + 10u);
                ctx.R2 = 0u;
                Memory.Write32(ctx.R1 + ctx.R3, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R4 = ctx.R1 + ctx.R3;
                Memory.Write32(ctx.R4 + 4u, ctx.R2);
                ctx.R2 = Loads.Halfword(ctx.R0 + 10u);
                ctx.R3 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R3 + ctx.R2, ctx.R1);
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R0 + 8u);
                uint a4136 = ctx.R1;
                uint a4137 = 1u;
                uint r4138 = a4136 + a4137;
                ctx.N = (int)r4138 < 0;
                ctx.Z = (r4138 == 0u);
                ctx.C = r4138 < a4136;
                ctx.V = (int)((a4136 ^ r4138) & (a4137 ^ r4138)) < 0;
                ctx.R1 = r4138;
                // The count is stored back as 16 bits, so it wraps from 65535 to 0.
                Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R1);
                uint popBase101 = ctx.R13;
                uint popAddr167 = popBase101;
                ctx.R4 = Memory.Read32(popAddr167);
                popPC102 = Memory.Read32(popAddr167 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr167, 2, false);
                ctx.R13 = popBase101 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popPC102, (popPC102 & 1u) != 0u);
                if ((popPC102 & 4294967294u) != entryThumb) {
                    if ((popPC102 & 4294967294u) - 33664606u <= 1u) {
                        goto L1;
                    }
                    if ((popPC102 & 4294967294u) - 33664594u <= 39u) {
                        throw Recomp.JumpError("FUN_0201AE50", 33664632u, popPC102);
                    }
                    uint restoreReturn168 = ctx.R14;
                    Recomp.IndirectJump(ctx, popPC102);
                    Recomp.TailJump(ctx, restoreReturn168, entryThumb);
                }
                break;
            }
            // The Thumb bit comes from the popped return target, not from R14.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (popPC102 & 1u) << 5, 255);
        }
    }
}
