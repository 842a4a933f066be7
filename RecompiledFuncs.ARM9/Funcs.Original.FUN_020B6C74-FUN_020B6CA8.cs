/*
 * Runs a handful of ARM9 Thumb routines as C# over a shared RecompContext, adding each block's
 * cost to Scheduler.Cycles and calling Recomp.HandleEvents once the count reaches
 * Scheduler.NextEvent. FUN_020B6C74 writes a fixed word to the first field at R0 and, when the
 * word at R0+4 is nonzero, stores 0 at that address. FUN_020B6C88 zeroes R2 and passes control to
 * static_0_020B6C94, which alternates with FUN_020B6C8C to scan halfwords from R0. Reached through
 * FUN_020B6C88, the scan returns R0 = 1 only when the first 32 halfwords are all zero.
 * FUN_020B6CA8 merges 32 halfwords from R0 into those at R1 byte by byte, replacing only bytes
 * that are nonzero in the source. Functions that return on their own compare the return target
 * with the R14 they were entered with before leaving.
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
        /// R0 points to a structure and R1 and R2 are used as scratch. Z is set on return along
        /// both paths, from the null compare or from R1 = 0.
        /// </summary>
        public static void FUN_020B6C74(RecompContext ctx)
        {
            // Entry: 020B6C74
            Recomp.NoteEntry(0x020B6C74);
            // Caller's return address with the Thumb bit cleared; the return block compares
            // against it to tell an ordinary return from a redirected R14.
            var lr = ctx.R14 & ~(uint)1;
            bool __taken = false, __handled = false;
            // When a resume is pending, the single inner block address is offered to
            // TakePendingResume, and a match enters at R_020B6C82, skipping the load and both
            // stores.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B6C82)) { __taken = true; goto R_020B6C82; }
            }
            // Block 020B6C74
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6C60, 5, true);
            Recomp.NoteBlock(ctx, 0x020B6C74);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B6C74);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6C84);
            ctx.R1 = 0x020FACAC;
            // The pointer held in the second word decides whether a second store happens.
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            Memory.Write32(ctx.R0, ctx.R1);
            {
                // Compare R2 with 0: Z is set exactly when the pointer is null, C is always set
                // because every unsigned value is >= 0, and V is always clear because a ^ 0 and a
                // ^ a give 0.
                var a_020B6C74 = ctx.R2;
                var b_020B6C74 = 0x00000000u;
                var r_020B6C74 = a_020B6C74 - b_020B6C74;
                ctx.N = (int)r_020B6C74 < 0;
                ctx.Z = r_020B6C74 == 0;
                ctx.C = a_020B6C74 >= b_020B6C74;
                ctx.V = (int)(((a_020B6C74 ^ b_020B6C74) & (a_020B6C74 ^ r_020B6C74)) ) < 0;
            }
            // Null pointer: skip the clearing store and go straight to the return.
            if (ctx.Z)
            {
                // Branch taken: next block at 020B6C82
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6C82, true);
                goto R_020B6C82;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6C60, 1, true) + CPUTiming.FetchCycles(0x020B6C80, 1, true);
                ctx.R1 = 0x00000000;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                // Clears the word that the nonzero pointer addresses.
                Memory.Write32(ctx.R2, ctx.R1);
            }
        // Join point for both paths and the resume entry.
        R_020B6C82:
            __taken = false; __handled = true;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6C80, 1, true);
            // Return
            {
                // The return goes to R14; bit 0 selects Thumb state and is passed to JumpCycles as
                // the prediction flag.
                var pc = ctx.R14;
                var pred = (pc & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, pred);
                // A target differing from the entry lr is handled in order: known inner labels are
                // re-entered, addresses inside this function's body raise JumpError, and anything
                // else goes to Recomp.IndirectJump, then to TailJump with the saved R14.
                if ((pc & ~(uint)1) != lr)
                {
                    if ((pc & ~(uint)1) == 0x020B6C82)
                        goto R_020B6C82;
                    uint h_020B6C74 = (pc & ~(uint)1);
                    if (h_020B6C74 >= 0x020B6C76 && h_020B6C74 <= 0x020B6C87)
                        throw Recomp.JumpError("FUN_020B6C74", 0x020B6C82, pc);
                    var __r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc);
                    Recomp.TailJump(ctx, __r14, lr);
                }
            }
            // Sets or clears CPSR bit 5, the Thumb state bit, from bit 0 of R14, so execution
            // continues in the state named by the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((ctx.R14 & 1u)) << 5), 0xFF);
        }

        /// <summary>
        /// Zeroes the halfword index in R2 and continues into static_0_020B6C94 with R0 unchanged,
        /// so the scan starts at index 0 of the array at R0.
        /// </summary>
        public static void FUN_020B6C88(RecompContext ctx)
        {
            // Entry: 020B6C88
            Recomp.NoteEntry(0x020B6C88);
            var lr = ctx.R14 & ~(uint)1;
            bool __taken = false, __handled = false;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6C80, 2, true);
            Recomp.NoteBlock(ctx, 0x020B6C88);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B6C88);
            ctx.R2 = 0x00000000;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6C94, true);
            // BranchTailCall -> 020B6C94
            {
                // R14 is kept so TailJump can check it against lr after the callee returns.
                var pc = ctx.R14;
                Funcs.static_0_020B6C94(ctx);
                Recomp.TailJump(ctx, pc, lr);
            }
        }

        /// <summary>
        /// Loop step of the halfword scan: advances R2 and R0 together, loads the next halfword,
        /// and either exits on a nonzero value or repeats while R2 &lt; 32. Its exit blocks mirror
        /// those in static_0_020B6C94, which enters it once the halfword at index 0 is zero.
        /// </summary>
        public static void FUN_020B6C8C(RecompContext ctx)
        {
            // Entry: 020B6C8C
            Recomp.NoteEntry(0x020B6C8C);
            var lr = ctx.R14 & ~(uint)1;
            bool __taken = false, __handled = false;
            // A resume can enter at either exit block; the loop head has no resume entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B6C9E)) { __taken = true; goto R_020B6C9E; }
                if (Recomp.TakePendingResume(0x020B6CA6)) { __taken = true; goto R_020B6CA6; }
            }
            // Loop head and target of the backward branch below, so each iteration runs NoteBlock
            // and the event check again.
            R_020B6C8E_first:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6C80, 7, true);
            Recomp.NoteBlock(ctx, 0x020B6C8C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B6C8C);
            ctx.R1 = ctx.R2 + 1;
            // Shifting left 16 and then right 16 keeps R2 within 16 bits: 0xFFFF + 1 becomes 0
            // rather than 0x10000.
            ctx.R1 = ctx.R1 << 16;
            // R0 moves 2 bytes, to the halfword whose index equals the new R2.
            ctx.R0 = ctx.R0 + 2;
            ctx.R2 = ctx.R1 >> 16;
            ctx.R1 = Loads.Halfword(ctx.R0);
            {
                var a_020B6C8C = ctx.R1;
                // Only Z is updated here; N, C and V keep their previous values.
                ctx.Z = a_020B6C8C == 0;
            }
            // Nonzero halfword: leave the loop with R2 holding its index.
            if (ctx.Z == false)
            {
                // Branch taken: next block at 020B6C9E
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6C9E, true);
                goto R_020B6C9E;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6C80, 2, true);
                {
                    var a_020B6C8C_2 = ctx.R2;
                    var b_020B6C8C_2 = 0x00000020u;
                    // Unsigned compare of R2 with 32, modelling only C; C clear means R2 < 32, so
                    // scanning continues.
                    ctx.C = a_020B6C8C_2 >= b_020B6C8C_2;
                }
                if (!ctx.C)
                {
                    // Branch taken: next block at 020B6C8C
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6C8C, true);
                    goto R_020B6C8E_first;
                }
            }
        // Exit block: R0 ends as 1 only when R2 is exactly 32. Entered from FUN_020B6C88, a
        // nonzero halfword at index 5 leaves R2 = 5 and returns 0, while zeros at indices 0 to 31
        // bring R2 to 32 and return 1 whatever index 32 holds.
        R_020B6C9E:
            __taken = false; __handled = true;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6C80, 1, true) + CPUTiming.FetchCycles(0x020B6CA0, 2, true);
            ctx.R0 = 0x00000001;
            {
                var a_020B6C8E = ctx.R2;
                var b_020B6C8E = 0x00000020u;
                var r_020B6C8E = a_020B6C8E - b_020B6C8E;
                ctx.N = (int)r_020B6C8E < 0;
                ctx.Z = r_020B6C8E == 0;
                ctx.C = a_020B6C8E >= b_020B6C8E;
                ctx.V = (int)(((a_020B6C8E ^ b_020B6C8E) & (a_020B6C8E ^ r_020B6C8E)) ) < 0;
            }
            if (ctx.Z)
            {
                // Branch taken: next block at 020B6CA6
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6CA6, true);
                goto R_020B6CA6;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CA0, 1, true);
                ctx.R0 = 0x00000000;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
            }
        // Common return with the 0 or 1 result in R0.
        R_020B6CA6:
            __taken = false; __handled = true;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CA0, 1, true);
            // Return
            {
                var pc = ctx.R14;
                var pred = (pc & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, pred);
                if ((pc & ~(uint)1) != lr)
                {
                    // Redirected targets matching either exit block re-enter it.
                    if ((pc & ~(uint)1) == 0x020B6C9E)
                        goto R_020B6C9E;
                    if ((pc & ~(uint)1) == 0x020B6CA6)
                        goto R_020B6CA6;
                    uint h_020B6C8C = (pc & ~(uint)1);
                    // Any other address inside this function's code range is reported as an
                    // invalid jump.
                    if (h_020B6C8C >= 0x020B6C8E && h_020B6C8C <= 0x020B6CA7)
                        throw Recomp.JumpError("FUN_020B6C8C", 0x020B6CA6, pc);
                    var __r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc);
                    Recomp.TailJump(ctx, __r14, lr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((ctx.R14 & 1u)) << 5), 0xFF);
        }

        /// <summary>
        /// Entry half of the scan: tests the halfword at R0 for index R2, and when it is zero and
        /// R2 &lt; 32 passes control to FUN_020B6C8C; otherwise it runs its own copy of the exit
        /// blocks to set R0.
        /// </summary>
        public static void static_0_020B6C94(RecompContext ctx)
        {
            // Entry: 020B6C94
            Recomp.NoteEntry(0x020B6C94);
            var lr = ctx.R14 & ~(uint)1;
            bool __taken = false, __handled = false;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B6C9E)) { __taken = true; goto R_020B6C9E; }
                if (Recomp.TakePendingResume(0x020B6CA6)) { __taken = true; goto R_020B6CA6; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6C80, 3, true);
            Recomp.NoteBlock(ctx, 0x020B6C94);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B6C94);
            // Reads the current halfword without advancing R0; FUN_020B6C8C does the advancing.
            ctx.R1 = Loads.Halfword(ctx.R0);
            {
                var a_020B6C94 = ctx.R1;
                ctx.Z = a_020B6C94 == 0;
            }
            if (!ctx.Z)
            {
                // Branch taken: next block at 020B6C9E
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6C9E, true);
                goto R_020B6C9E;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6C80, 2, true);
                {
                    // Full compare R2 - 32: C clear (R2 < 32 unsigned) continues the scan in
                    // FUN_020B6C8C, and C set falls into the exit block.
                    var a_020B6C94_2 = ctx.R2;
                    var b_020B6C94_2 = 0x00000020u;
                    var r_020B6C94_2 = a_020B6C94_2 - b_020B6C94_2;
                    ctx.N = (int)r_020B6C94_2 < 0;
                    ctx.Z = r_020B6C94_2 == 0;
                    ctx.C = a_020B6C94_2 >= b_020B6C94_2;
                    ctx.V = (int)(((a_020B6C94_2 ^ b_020B6C94_2) & (a_020B6C94_2 ^ r_020B6C94_2)) ) < 0;
                }
                if (!ctx.C)
                {
                    // Branch taken: next block at 020B6C8C
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6C8C, true);
                    // BranchTailCall -> FUN_020B6C8C
                    var pc = ctx.R14;
                    // The scan continues in FUN_020B6C8C with R0 and R2 as they are, and that
                    // function sets R0 itself. The return that follows skips the exit blocks here.
                    Funcs.FUN_020B6C8C(ctx);
                    Recomp.TailJump(ctx, pc, lr);
                    return;
                }
            }
        // Same exit computation as in FUN_020B6C8C: entered from FUN_020B6C88 with a nonzero first
        // halfword, R2 = 0 gives R0 = 0.
        R_020B6C9E:
            __taken = false; __handled = true;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6C80, 1, true) + CPUTiming.FetchCycles(0x020B6CA0, 2, true);
            ctx.R0 = 0x00000001;
            {
                var a_020B6C9A = ctx.R2;
                var b_020B6C9A = 0x00000020u;
                var r_020B6C9A = a_020B6C9A - b_020B6C9A;
                ctx.N = (int)r_020B6C9A < 0;
                ctx.Z = r_020B6C9A == 0;
                ctx.C = a_020B6C9A >= b_020B6C9A;
                ctx.V = (int)(((a_020B6C9A ^ b_020B6C9A) & (a_020B6C9A ^ r_020B6C9A)) ) < 0;
            }
            if (ctx.Z)
            {
                // Branch taken: next block at 020B6CA6
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6CA6, true);
                goto R_020B6CA6;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CA0, 1, true);
                ctx.R0 = 0x00000000;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
            }
        R_020B6CA6:
            __taken = false; __handled = true;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CA0, 1, true);
            // Return
            {
                var pc = ctx.R14;
                var pred = (pc & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, pred);
                if ((pc & ~(uint)1) != lr)
                {
                    if ((pc & ~(uint)1) == 0x020B6C9E)
                        goto R_020B6C9E;
                    if ((pc & ~(uint)1) == 0x020B6CA6)
                        goto R_020B6CA6;
                    uint h_static = (pc & ~(uint)1);
                    if (h_static >= 0x020B6C96 && h_static <= 0x020B6CA7)
                        throw Recomp.JumpError("static_0_020B6C94", 0x020B6CA6, pc);
                    var __r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc);
                    Recomp.TailJump(ctx, __r14, lr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((ctx.R14 & 1u)) << 5), 0xFF);
        }

        /// <summary>
        /// For each of 32 indices, clears the destination bytes whose source byte is nonzero, ORs
        /// in the source halfword and writes back at R1. R4 to R6 serve as scratch, so they are
        /// saved with R14 on the stack.
        /// </summary>
        public static void FUN_020B6CA8(RecompContext ctx)
        {
            // Entry: 020B6CA8
            Recomp.NoteEntry(0x020B6CA8);
            var lr = ctx.R14 & ~(uint)1;
            bool __taken = false, __handled = false;
            // A resume may enter at any of the three loop blocks, relying on R2, R3 and the stack
            // frame set before it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B6CB0)) { __taken = true; goto R_020B6CB0; }
                if (Recomp.TakePendingResume(0x020B6CC0)) { __taken = true; goto R_020B6CC0; }
                if (Recomp.TakePendingResume(0x020B6CC8)) { __taken = true; goto R_020B6CC8; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CA0, 4, true);
            Recomp.NoteBlock(ctx, 0x020B6CA8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B6CA8);
            {
                // Stores R4, R5, R6 and R14 at ascending addresses from an SP 16 bytes lower; the
                // epilogue reads the same layout back, and the saved R14 slot becomes the return
                // target.
                var old_sp = ctx.R13;
                var new_sp = old_sp - 0x10;
                Memory.Write32(new_sp, ctx.R4);
                Memory.Write32(new_sp + 4, ctx.R5);
                Memory.Write32(new_sp + 8, ctx.R6);
                Memory.Write32(new_sp + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 4, true);
                ctx.R13 = old_sp - 0x10;
            }
            // R2 = 0xFF << 8 = 0xFF00 is the high-byte mask; R3 = 32 counts the remaining
            // halfwords.
            ctx.R2 = 0x000000FF;
            ctx.R3 = 0x00000020;
            ctx.R2 = ctx.R2 << 8;
        // Loop head: R0 and R1 each advance by 2 per pass, so 32 passes cover 64 bytes on each
        // side.
        R_020B6CB0:
            __taken = false; __handled = true;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CA0, 6, true);
            Recomp.NoteBlock(ctx, 0x020B6CB0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B6CB0);
            // R5 is the source halfword and R4 the destination halfword.
            ctx.R5 = Loads.Halfword(ctx.R0);
            ctx.R4 = Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R0 + 2;
            ctx.R6 = ctx.R5;
            // logical
            {
                // Tests the source high byte against the 0xFF00 mask; zero leaves the destination
                // high byte in place.
                var a_020B6CB0 = ctx.R6;
                var b_020B6CB0 = ctx.R2;
                var r_020B6CB0 = a_020B6CB0 & b_020B6CB0;
                ctx.Z = r_020B6CB0 == 0;
            }
            if (ctx.Z)
            {
                // Branch taken: next block at 020B6CC0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6CC0, true);
                goto R_020B6CC0;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CA0, 2, true);
                // Shifting left 24 then right 24 keeps only the destination's low byte, clearing
                // the high byte for the source to replace.
                ctx.R4 = ctx.R4 << 24;
                ctx.R4 = ctx.R4 >> 24;
            }
        R_020B6CC0:
            __taken = false; __handled = true;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CC0, 3, true);
            // R6 becomes the source low byte; Z set means the destination low byte is kept.
            ctx.R6 = ctx.R5 << 24;
            ctx.R6 = ctx.R6 >> 24;
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z)
            {
                // Branch taken: next block at 020B6CC8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6CC8, true);
                goto R_020B6CC8;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CC0, 1, true);
                // Masking with 0xFF00 clears the destination low byte.
                ctx.R4 = ctx.R4 & ctx.R2;
            }
        R_020B6CC8:
            __taken = false; __handled = true;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CC0, 7, true);
            ctx.R3 = ctx.R3 - 1;
            // Trace with destination 0x1234: source 0x5600 gives 0x0034 | 0x5600 = 0x5634; source
            // 0x0078 gives 0x1200 | 0x0078 = 0x1278; source 0 writes 0x1234 back unchanged.
            ctx.R4 = ctx.R4 | ctx.R5;
            Memory.Write16(ctx.R1, (ushort)(ctx.R4));
            // The shift pair keeps the counter within 16 bits and sets Z when it reaches 0;
            // because the decrement comes first, 32 becomes 31 on the first pass and 0 after the
            // 32nd.
            ctx.R3 = ctx.R3 << 16;
            {
                // This add updates only V; the loop branch depends on the flags from the shift
                // that follows.
                var a_020B6CB8 = ctx.R1;
                var b_020B6CB8 = 0x00000002u;
                var r_020B6CB8 = a_020B6CB8 + b_020B6CB8;
                ctx.V = (int)(((a_020B6CB8 ^ r_020B6CB8) & (b_020B6CB8 ^ r_020B6CB8))) < 0;
                ctx.R1 = r_020B6CB8;
            }
            {
                var a_020B6CB8 = ctx.R3;
                var b_020B6CB8 = 0x00000010u;
                var r_020B6CB8 = a_020B6CB8 >> 16;
                ctx.N = (int)r_020B6CB8 < 0;
                ctx.Z = r_020B6CB8 == 0;
                // C takes bit 15 of the pre-shift value, the last bit shifted out by a logical
                // right shift of 16.
                ctx.C = (ctx.R3 & (1u << 15)) != 0;
                ctx.R3 = r_020B6CB8;
            }
            // Counter not yet 0: process the next halfword.
            if (ctx.Z == false)
            {
                // Branch taken: next block at 020B6CB0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6CB0, true);
                goto R_020B6CB0;
            }
            // Epilogue: restores R4 to R6 from the stack and returns through the saved R14 value.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6CC0, 1, true);
            {
                var old_sp = ctx.R13;
                var load_addr = old_sp;
                ctx.R4 = Memory.Read32(load_addr);
                ctx.R5 = Memory.Read32(load_addr + 4);
                ctx.R6 = Memory.Read32(load_addr + 8);
                var tmp = Memory.Read32(load_addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(load_addr, 4, false);
                ctx.R13 = old_sp + 0x10;
                // The popped word, not the current R14, is the return target; when it equals the
                // entry lr the function returns normally.
                var pc = tmp;
                var pred = (pc & 1) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, pred);
                if ((pc & ~(uint)1) != lr)
                {
                    // A popped target naming one of the loop blocks re-enters the loop there.
                    if ((pc & ~(uint)1) == 0x020B6CB0)
                        goto R_020B6CB0;
                    if ((pc & ~(uint)1) == 0x020B6CC0)
                        goto R_020B6CC0;
                    if ((pc & ~(uint)1) == 0x020B6CC8)
                        goto R_020B6CC8;
                    uint h_020B6CA8 = (pc & ~(uint)1);
                    if (h_020B6CA8 >= 0x020B6CAA && h_020B6CA8 <= 0x020B6CD7)
                        throw Recomp.JumpError("FUN_020B6CA8", 0x020B6CD6, pc);
                    var __r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc);
                    Recomp.TailJump(ctx, __r14, lr);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((ctx.R14 & 1u)) << 5), 0xFF);
        }
    }
}
