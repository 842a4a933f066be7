/*
 * Two routines over singly linked nodes, each with a next pointer at offset 0x10 and a byte key at
 * 0x18. FUN_0201C1B8 splices the node in R1, together with any chain already hanging from its next
 * pointer, into the list whose head word is at R0, placing it by that key. FUN_0201C224 walks a
 * list from R1 and, for each node, sets one bit in a bitmap at R0 for every entry of the node's
 * halfword table at 0x1A that has bit 8 set; the byte at 0x19 gives that table's entry count. Both
 * routines follow the same pattern: resume at a saved label if one is pending, charge fetch and
 * jump cycles to Scheduler.Cycles, let the scheduler run due events at block starts and loop
 * heads, and save and restore callee-saved registers on the stack at R13. On return each compares
 * LR with the value captured at entry, then dispatches, rejects or forwards any mismatch.
 */
using LibRecomp;
using static LibRecomp.Shifter;
using static LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Inserts node R1 into the list headed by the word at R0, saving R3 and R4 across the
        /// call. An empty list takes R1 as its head. If the list has one node, R1 goes before it
        /// only when the head's key is strictly greater, and otherwise after it. If the list is
        /// longer, the scan starts at the second node and inserts R1 before the first node whose
        /// key is greater than or equal to R1's key, or at the tail. R0 is overwritten only on the
        /// longer-list path.
        /// </summary>
        public static void FUN_0201C1B8(RecompContext ctx) {
            Recomp.NoteEntry(0x0201C1B8);

            // Bit 0 of LR carries the Thumb state, so it is cleared before the address is used for
            // comparison. Each return sequence checks LR against this captured value to tell a
            // plain return from a redirected one.
            var return_address = ctx.R14 & ~1U;

            // When a suspended run is being resumed, execution re-enters at the stored label
            // instead of the top. Each TakePendingResume probe is tried in turn, and the first one
            // that matches decides where execution continues.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0201C1C6)) { goto LAB_0201c1c6; }
                if (Recomp.TakePendingResume(0x0201C1DC)) { goto LAB_0201c1dc; }
                if (Recomp.TakePendingResume(0x0201C1E4)) { goto LAB_0201c1e4; }
                if (Recomp.TakePendingResume(0x0201C1EC)) { goto LAB_0201c1ec; }
                if (Recomp.TakePendingResume(0x0201C1F2)) { goto LAB_0201c1f2; }
                if (Recomp.TakePendingResume(0x0201C1F6)) { goto LAB_0201c1f6; }
                if (Recomp.TakePendingResume(0x0201C204)) { goto LAB_0201c204; }
                if (Recomp.TakePendingResume(0x0201C20C)) { goto LAB_0201c20c; }
                if (Recomp.TakePendingResume(0x0201C214)) { goto LAB_0201c214; }
                if (Recomp.TakePendingResume(0x0201C21C)) { goto LAB_0201c21c; }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1A0, 4, true);

            Recomp.NoteBlock(ctx, 0x0201C1B8);
            // Events due by now are run before the block body, so any timer or interrupt work
            // happens at a block boundary.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0201C1B8);
            }

            // Emulates pushing R3 and R4: the lower address holds R3, and R13 moves down 8 bytes
            // only after both stores. SequentialSaving refunds cycles for the second, sequential
            // access.
            var temp_r13_0 = ctx.R13 - 0x8;
            Memory.Write32(temp_r13_0, ctx.R3);
            Memory.Write32(temp_r13_0 + 0x4, ctx.R4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_0, 2, true);
            ctx.R13 = temp_r13_0;
            // R2 holds the current head pointer and later becomes the "previous node" cursor in
            // the scan.
            ctx.R2 = Word(ctx.R0);
            // For a compare with zero, the C flag is always set because an unsigned value is never
            // below zero. V is always cleared because (r ^ 0) & (r ^ r) is 0. Only Z matters for
            // the branch.
            var tmp_0201c1c0 = ctx.R2 - 0x0;
            ctx.N = (int)tmp_0201c1c0 < 0;
            ctx.Z = tmp_0201c1c0 == 0;
            ctx.C = (uint)ctx.R2 >= 0x0;
            ctx.V = (int)((ctx.R2 ^ 0x0) & (ctx.R2 ^ tmp_0201c1c0)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C1C6, true);
                goto LAB_0201c1c6;
            }
            // Empty-list case: the head word now points at R1 and nothing else changes. R1's own
            // next field is left as it is.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1C0, 3, true) + 1;
            Memory.Write32(ctx.R0, ctx.R1);
            // Pops R3 and R4 in the same order they were pushed, then releases the 8 bytes.
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 0x4);
            ctx.R13 = ctx.R13 + 0x8;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x8, 2, false);

            {
                // Return through LR. If LR still equals the entry value, execution falls through
                // to the CPSR update and returns normally. Otherwise LR is a redirected target
                // that must be resolved before leaving.
                var tmp = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != return_address)
                {
                    switch (tmp & ~1U)
                    {
                    case 0x0201C1C6:
                        goto LAB_0201c1c6;
                    case 0x0201C1DC:
                        goto LAB_0201c1dc;
                    case 0x0201C1E4:
                        goto LAB_0201c1e4;
                    case 0x0201C1EC:
                        goto LAB_0201c1ec;
                    case 0x0201C1F2:
                        goto LAB_0201c1f2;
                    case 0x0201C1F6:
                        goto LAB_0201c1f6;
                    case 0x0201C204:
                        goto LAB_0201c204;
                    case 0x0201C20C:
                        goto LAB_0201c20c;
                    case 0x0201C214:
                        goto LAB_0201c214;
                    case 0x0201C21C:
                        goto LAB_0201c21c;
                    }
                    // Unsigned wrap makes this one test cover [0x0201C1BA, 0x0201C222). An address
                    // below the start wraps to a huge value and fails the test. An in-range
                    // address that matched no case above is not a valid label, so it raises a
                    // JumpError instead of being treated as an external jump.
                    if ((tmp & ~1U) - 0x0201C1BA < 0x68)
                    {
                        throw Recomp.JumpError("FUN_0201C1B8", 0x0201C1C4, ctx.R14);
                    }
                    // LR is copied first because IndirectJump runs the target with this ctx, which
                    // may change R14. TailJump then receives the original target.
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, lr, return_address);
                }
            }
            // Sets or clears the Thumb bit (0x20) in CPSR from bit 0 of LR, matching the
            // interworking return.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        // The list has at least one node. R3 receives the head's next pointer to tell a
        // single-node list apart from a longer one.
        LAB_0201c1c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1C0, 3, true);
            ctx.R3 = Word(ctx.R2 + 0x10);
            var tmp_0201c1ca = ctx.R3 - 0x0;
            ctx.N = (int)tmp_0201c1ca < 0;
            ctx.Z = tmp_0201c1ca == 0;
            ctx.C = (uint)ctx.R3 >= 0x0;
            ctx.V = (int)((ctx.R3 ^ 0x0) & (ctx.R3 ^ tmp_0201c1ca)) < 0;
            // Branches with Z clear, so the test of Z at LAB_0201c1f2 falls through to the scan
            // when reached this way.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C1F2, true);
                goto LAB_0201c1f2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1C0, 4, true);
            // Single-node list: the keys are compared as unsigned bytes. The branch is taken when
            // head key is less than or equal to new key, for example 5 against 5 (Z set) or 3
            // against 5 (C clear), and then R1 is linked after the head.
            ctx.R4 = Memory.Read8(ctx.R2 + 0x18);
            ctx.R3 = Memory.Read8(ctx.R1 + 0x18);
            var tmp_0201c1e0 = ctx.R4 - ctx.R3;
            ctx.N = (int)tmp_0201c1e0 < 0;
            ctx.Z = tmp_0201c1e0 == 0;
            ctx.C = ctx.R4 >= ctx.R3;
            ctx.V = (int)((ctx.R4 ^ ctx.R3) & (ctx.R4 ^ tmp_0201c1e0)) < 0;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C1EC, true);
                goto LAB_0201c1ec;
            }
            // Head key is greater than new key, for example 7 against 5, so R1 becomes the new
            // head. R4 starts at R1 so the following loop can find the tail of R1's own chain.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1C0, 4, true);
            ctx.R3 = Word(ctx.R1 + 0x10);
            ctx.R4 = ctx.R1;
            var tmp_0201c1ec = ctx.R3 - 0x0;
            ctx.N = (int)tmp_0201c1ec < 0;
            ctx.Z = tmp_0201c1ec == 0;
            ctx.C = (uint)ctx.R3 >= 0x0;
            ctx.V = (int)((ctx.R3 ^ 0x0) & (ctx.R3 ^ tmp_0201c1ec)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C1E4, true);
                goto LAB_0201c1e4;
            }
        // Follows next pointers from R1 until the node with a null next. That tail must link to
        // the old head so nothing in R1's chain is lost.
        LAB_0201c1dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1C0, 2, true) + CPUTiming.FetchCycles(0x0201C1E0, 2, true);
            Recomp.NoteBlock(ctx, 0x0201C1DC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201C1DC);
            }
            ctx.R4 = Word(ctx.R4 + 0x10);
            ctx.R3 = Word(ctx.R4 + 0x10);
            var tmp_0201c1f0 = ctx.R3 - 0x0;
            ctx.N = (int)tmp_0201c1f0 < 0;
            ctx.Z = tmp_0201c1f0 == 0;
            ctx.C = (uint)ctx.R3 >= 0x0;
            ctx.V = (int)((ctx.R3 ^ 0x0) & (ctx.R3 ^ tmp_0201c1f0)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C1DC, true);
                goto LAB_0201c1dc;
            }
        // R4 is the tail of R1's chain, or R1 itself. The tail's next field is set to the old
        // head, and only then does the head word point at R1.
        LAB_0201c1e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1E0, 4, true) + 1;
            Memory.Write32(ctx.R4 + 0x10, ctx.R2);
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 0x4);
            ctx.R13 = ctx.R13 + 0x8;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x8, 2, false);

            {
                var tmp = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != return_address)
                {
                    switch (tmp & ~1U)
                    {
                    case 0x0201C1C6:
                        goto LAB_0201c1c6;
                    case 0x0201C1DC:
                        goto LAB_0201c1dc;
                    case 0x0201C1E4:
                        goto LAB_0201c1e4;
                    case 0x0201C1EC:
                        goto LAB_0201c1ec;
                    case 0x0201C1F2:
                        goto LAB_0201c1f2;
                    case 0x0201C1F6:
                        goto LAB_0201c1f6;
                    case 0x0201C204:
                        goto LAB_0201c204;
                    case 0x0201C20C:
                        goto LAB_0201c20c;
                    case 0x0201C214:
                        goto LAB_0201c214;
                    case 0x0201C21C:
                        goto LAB_0201c21c;
                    }
                    if ((tmp & ~1U) - 0x0201C1BA < 0x68)
                    {
                        throw Recomp.JumpError("FUN_0201C1B8", 0x0201C1EA, ctx.R14);
                    }
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, lr, return_address);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        // R1 is linked after the head. Since the head had no successor, no existing link is
        // broken, and R1 keeps its own next chain.
        LAB_0201c1ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1E0, 3, true) + 1;
            Memory.Write32(ctx.R2 + 0x10, ctx.R1);
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 0x4);
            ctx.R13 = ctx.R13 + 0x8;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x8, 2, false);

            {
                var tmp = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != return_address)
                {
                    switch (tmp & ~1U)
                    {
                    case 0x0201C1C6:
                        goto LAB_0201c1c6;
                    case 0x0201C1DC:
                        goto LAB_0201c1dc;
                    case 0x0201C1E4:
                        goto LAB_0201c1e4;
                    case 0x0201C1EC:
                        goto LAB_0201c1ec;
                    case 0x0201C1F2:
                        goto LAB_0201c1f2;
                    case 0x0201C1F6:
                        goto LAB_0201c1f6;
                    case 0x0201C204:
                        goto LAB_0201c204;
                    case 0x0201C20C:
                        goto LAB_0201c20c;
                    case 0x0201C214:
                        goto LAB_0201c214;
                    case 0x0201C21C:
                        goto LAB_0201c21c;
                    }
                    if ((tmp & ~1U) - 0x0201C1BA < 0x68)
                    {
                        throw Recomp.JumpError("FUN_0201C1B8", 0x0201C1F0, ctx.R14);
                    }
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, lr, return_address);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        // Z is tested here only for entries through the label dispatch. On the fall-through from
        // 1ca it is clear, so control always continues to the scan.
        LAB_0201c1f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1E0, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C21C, true);
                goto LAB_0201c21c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1E0, 1, true);
            // R4 caches the new node's key for the whole scan loop. R3 is the candidate node and
            // R2 is the node before it.
            ctx.R4 = Memory.Read8(ctx.R1 + 0x18);
        // Loop head, so pending events are serviced on every iteration.
        LAB_0201c1f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1E0, 3, true);
            Recomp.NoteBlock(ctx, 0x0201C1F6);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201C1F6);
            }
            // Only C is updated because only the unsigned-lower branch follows. Example: new key 4
            // and a list tail with keys 2 then 6. Key 2 is lower, so the scan advances. Key 6 is 4
            // or more, so R1 is inserted before it.
            ctx.R0 = Memory.Read8(ctx.R3 + 0x18);
            ctx.C = ctx.R0 >= ctx.R4;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C214, true);
                goto LAB_0201c214;
            }
            // An insertion point was found before R3. R4 walks R1's chain to its tail so that tail
            // can link to R3. R0 is reused as a scratch register here.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C1E0, 2, true) + CPUTiming.FetchCycles(0x0201C200, 2, true);
            ctx.R0 = Word(ctx.R1 + 0x10);
            ctx.R4 = ctx.R1;
            var tmp_0201c200 = ctx.R0 - 0x0;
            ctx.N = (int)tmp_0201c200 < 0;
            ctx.Z = tmp_0201c200 == 0;
            ctx.C = (uint)ctx.R0 >= 0x0;
            ctx.V = (int)((ctx.R0 ^ 0x0) & (ctx.R0 ^ tmp_0201c200)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C20C, true);
                goto LAB_0201c20c;
            }
        // Same tail walk as at LAB_0201c1dc, with R0 as the lookahead register.
        LAB_0201c204:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C200, 4, true);
            Recomp.NoteBlock(ctx, 0x0201C204);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201C204);
            }
            ctx.R4 = Word(ctx.R4 + 0x10);
            ctx.R0 = Word(ctx.R4 + 0x10);
            var tmp_0201c208 = ctx.R0 - 0x0;
            ctx.N = (int)tmp_0201c208 < 0;
            ctx.Z = tmp_0201c208 == 0;
            ctx.C = (uint)ctx.R0 >= 0x0;
            ctx.V = (int)((ctx.R0 ^ 0x0) & (ctx.R0 ^ tmp_0201c208)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C204, true);
                goto LAB_0201c204;
            }
        // Splices R1 in: the previous node then points at R1, and the tail of R1's chain then
        // points at R3, which keeps the rest of the list reachable.
        LAB_0201c20c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C200, 4, true) + 1;
            Memory.Write32(ctx.R2 + 0x10, ctx.R1);
            Memory.Write32(ctx.R4 + 0x10, ctx.R3);
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 0x4);
            ctx.R13 = ctx.R13 + 0x8;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x8, 2, false);

            {
                var tmp = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != return_address)
                {
                    switch (tmp & ~1U)
                    {
                    case 0x0201C1C6:
                        goto LAB_0201c1c6;
                    case 0x0201C1DC:
                        goto LAB_0201c1dc;
                    case 0x0201C1E4:
                        goto LAB_0201c1e4;
                    case 0x0201C1EC:
                        goto LAB_0201c1ec;
                    case 0x0201C1F2:
                        goto LAB_0201c1f2;
                    case 0x0201C1F6:
                        goto LAB_0201c1f6;
                    case 0x0201C204:
                        goto LAB_0201c204;
                    case 0x0201C20C:
                        goto LAB_0201c20c;
                    case 0x0201C214:
                        goto LAB_0201c214;
                    case 0x0201C21C:
                        goto LAB_0201c21c;
                    }
                    if ((tmp & ~1U) - 0x0201C1BA < 0x68)
                    {
                        throw Recomp.JumpError("FUN_0201C1B8", 0x0201C212, ctx.R14);
                    }
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, lr, return_address);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 0xFF);
            return;
        // Advances both cursors by one node. When R3 becomes null, every scanned key was lower
        // than the new key.
        LAB_0201c214:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C200, 4, true);
            ctx.R2 = ctx.R3;
            ctx.R3 = Word(ctx.R3 + 0x10);
            var tmp_0201c218 = ctx.R3 - 0x0;
            ctx.N = (int)tmp_0201c218 < 0;
            ctx.Z = tmp_0201c218 == 0;
            ctx.C = (uint)ctx.R3 >= 0x0;
            ctx.V = (int)((ctx.R3 ^ 0x0) & (ctx.R3 ^ tmp_0201c218)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C1F6, true);
                goto LAB_0201c1f6;
            }
        // The end of the list was reached, so R1 is appended after the last node R2.
        LAB_0201c21c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C200, 2, true) + 1 + CPUTiming.FetchCycles(0x0201C220, 1, true);
            Memory.Write32(ctx.R2 + 0x10, ctx.R1);
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 0x4);
            ctx.R13 = ctx.R13 + 0x8;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x8, 2, false);

            {
                var tmp = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != return_address)
                {
                    switch (tmp & ~1U)
                    {
                    case 0x0201C1C6:
                        goto LAB_0201c1c6;
                    case 0x0201C1DC:
                        goto LAB_0201c1dc;
                    case 0x0201C1E4:
                        goto LAB_0201c1e4;
                    case 0x0201C1EC:
                        goto LAB_0201c1ec;
                    case 0x0201C1F2:
                        goto LAB_0201c1f2;
                    case 0x0201C1F6:
                        goto LAB_0201c1f6;
                    case 0x0201C204:
                        goto LAB_0201c204;
                    case 0x0201C20C:
                        goto LAB_0201c20c;
                    case 0x0201C214:
                        goto LAB_0201c214;
                    case 0x0201C21C:
                        goto LAB_0201c21c;
                    }
                    if ((tmp & ~1U) - 0x0201C1BA < 0x68)
                    {
                        throw Recomp.JumpError("FUN_0201C1B8", 0x0201C220, ctx.R14);
                    }
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, lr, return_address);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 0xFF);
        }

        /// <summary>
        /// For each node reachable from R1, sets bit i of the bitmap at R0 when the i-th halfword
        /// at node+0x1A has bit 8 set. Example: entry 37 maps to word 37 &gt;&gt; 5 = 1 at byte
        /// offset 4 and bit 37 &amp; 31 = 5, so 0x20 is ORed in. The bitmap is only ORed into,
        /// never cleared here. R0 is not changed, and R4 to R7 are restored on exit.
        /// </summary>
        public static void FUN_0201C224(RecompContext ctx) {
            Recomp.NoteEntry(0x0201C224);

            var return_address = ctx.R14 & ~1U;

            // Resume entry points correspond to the labels listed in the return dispatch.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0201C22C)) { goto LAB_0201c22c; }
                if (Recomp.TakePendingResume(0x0201C234)) { goto LAB_0201c234; }
                if (Recomp.TakePendingResume(0x0201C254)) { goto LAB_0201c254; }
                if (Recomp.TakePendingResume(0x0201C25C)) { goto LAB_0201c25c; }
                if (Recomp.TakePendingResume(0x0201C262)) { goto LAB_0201c262; }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C220, 3, true);

            Recomp.NoteBlock(ctx, 0x0201C224);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0201C224);
            }

            // Pushes R4 to R7 at increasing addresses below R13, then moves R13 down 16 bytes.
            var temp_r13_0 = ctx.R13 - 0x10;
            Memory.Write32(temp_r13_0, ctx.R4);
            Memory.Write32(temp_r13_0 + 0x4, ctx.R5);
            Memory.Write32(temp_r13_0 + 0x8, ctx.R6);
            Memory.Write32(temp_r13_0 + 0xC, ctx.R7);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_0, 4, true);
            ctx.R13 = temp_r13_0;
            var tmp_0201c228 = ctx.R1 - 0x0;
            ctx.N = (int)tmp_0201c228 < 0;
            ctx.Z = tmp_0201c228 == 0;
            ctx.C = (uint)ctx.R1 >= 0x0;
            ctx.V = (int)((ctx.R1 ^ 0x0) & (ctx.R1 ^ tmp_0201c228)) < 0;
            // A null list pointer skips straight to restoring registers and returning.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C262, true);
                goto LAB_0201c262;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C220, 1, true);
            // R2 holds the constant 1 that gets shifted into place for every bitmap update.
            ctx.R2 = 1;
        // Outer loop head, run once per node. R5 is the entry index and resets to 0 for each node.
        LAB_0201c22c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C220, 4, true);
            Recomp.NoteBlock(ctx, 0x0201C22C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201C22C);
            }
            ctx.R3 = Memory.Read8(ctx.R1 + 0x19);
            ctx.R5 = 0;
            var tmp_0201c230 = ctx.R3 - 0x0;
            ctx.N = (int)tmp_0201c230 < 0;
            ctx.Z = tmp_0201c230 == 0;
            ctx.V = (int)((ctx.R3 ^ 0x0) & (ctx.R3 ^ tmp_0201c230)) < 0;
            // The count is read as a byte, so it cannot be negative here. This signed
            // less-or-equal test therefore skips the node's table only when the count is 0.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C25C, true);
                goto LAB_0201c25c;
            }
        // Inner loop head. The entry address is node + 0x1A + index * 2, so index 3 reads the
        // halfword at node+0x20.
        LAB_0201c234:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C220, 6, true) + CPUTiming.FetchCycles(0x0201C240, 1, true);
            Recomp.NoteBlock(ctx, 0x0201C234);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201C234);
            }
            ctx.R3 = ctx.R5 << 1;
            ctx.R3 = ctx.R1 + ctx.R3;
            ctx.R4 = Halfword(ctx.R3 + 0x1A);
            // Builds the 0x100 mask. Entries whose bit 8 is clear leave the bitmap untouched.
            ctx.R3 = 1;
            ctx.R3 = ctx.R3 << 8;
            var tmp_0201c240 = ctx.R3 & ctx.R4;
            ctx.Z = tmp_0201c240 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C254, true);
                goto LAB_0201c254;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C240, 9, true) + 1;
            // Splits the index into a word number (arithmetic shift by 5, then times 4 for the
            // byte offset) and a bit position (low 5 bits). The shift amount therefore stays
            // within 0 to 31.
            ctx.R3 = (uint)((int)ctx.R5 >> 5);
            ctx.R6 = 0x1F;
            ctx.R4 = ctx.R3 << 2;
            ctx.R6 = ctx.R6 & ctx.R5;
            // Adding zero copies R2 into R7 and clears C. That carry value is not used afterwards
            // in this function.
            var sum_0201c24a = ctx.R2 + 0x0;
            ctx.C = sum_0201c24a < ctx.R2;
            ctx.R7 = sum_0201c24a;
            // Read-modify-write of one 32-bit bitmap word: bits already set by earlier entries or
            // nodes are kept.
            ctx.R3 = Word(ctx.R0 + ctx.R4);
            ctx.R7 = LSL(ctx.R7, ctx.R6 & 0xFF);
            ctx.R3 = ctx.R3 | ctx.R7;
            Memory.Write32(ctx.R0 + ctx.R4, ctx.R3);
        // The count byte at 0x19 is re-read on every iteration rather than cached. The loop
        // continues while index is less than count, so a count of 3 visits indices 0, 1 and 2.
        LAB_0201c254:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C240, 4, true);
            ctx.R3 = Memory.Read8(ctx.R1 + 0x19);
            ctx.R5 = ctx.R5 + 1;
            var tmp_0201c258 = ctx.R5 - ctx.R3;
            ctx.N = (int)tmp_0201c258 < 0;
            ctx.V = (int)((ctx.R5 ^ ctx.R3) & (ctx.R5 ^ tmp_0201c258)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C234, true);
                goto LAB_0201c234;
            }
        // Moves to the next node through the pointer at 0x10. The outer loop ends at a null
        // pointer.
        LAB_0201c25c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C240, 2, true) + CPUTiming.FetchCycles(0x0201C260, 1, true);
            ctx.R1 = Word(ctx.R1 + 0x10);
            var tmp_0201c25e = ctx.R1 - 0x0;
            ctx.N = (int)tmp_0201c25e < 0;
            ctx.Z = tmp_0201c25e == 0;
            ctx.C = (uint)ctx.R1 >= 0x0;
            ctx.V = (int)((ctx.R1 ^ 0x0) & (ctx.R1 ^ tmp_0201c25e)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C22C, true);
                goto LAB_0201c22c;
            }
        // Restores R4 to R7 from the stack and releases the 16 bytes before returning.
        LAB_0201c262:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C260, 2, true) + 1;
            ctx.R4 = Memory.Read32(ctx.R13);
            ctx.R5 = Memory.Read32(ctx.R13 + 0x4);
            ctx.R6 = Memory.Read32(ctx.R13 + 0x8);
            ctx.R7 = Memory.Read32(ctx.R13 + 0xC);
            ctx.R13 = ctx.R13 + 0x10;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x10, 4, false);

            {
                var tmp = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != return_address)
                {
                    switch (tmp & ~1U)
                    {
                    case 0x0201C22C:
                        goto LAB_0201c22c;
                    case 0x0201C234:
                        goto LAB_0201c234;
                    case 0x0201C254:
                        goto LAB_0201c254;
                    case 0x0201C25C:
                        goto LAB_0201c25c;
                    case 0x0201C262:
                        goto LAB_0201c262;
                    }
                    // Covers [0x0201C226, 0x0201C266) with one unsigned test. An in-range target
                    // that is not one of the five labels is rejected with a JumpError.
                    if ((tmp & ~1U) - 0x0201C226 < 0x40)
                    {
                        throw Recomp.JumpError("FUN_0201C224", 0x0201C264, ctx.R14);
                    }
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, lr, return_address);
                }
            }
            // Updates the Thumb bit in CPSR from bit 0 of LR for the return, as in FUN_0201C1B8.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1U) << 5, 0xFF);
        }
    }
}
