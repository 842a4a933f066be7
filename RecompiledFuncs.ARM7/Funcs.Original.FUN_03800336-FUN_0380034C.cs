/*
 * Recompiled ARM7 Thumb code that scans tables of 16 entries, each 36 bytes, where bit 0 of an
 * entry's first byte marks it as active. FUN_0380034C builds its own stack frame and takes a low
 * bound in R0 and a high bound in R1. It calls FUN_03800664 on each active entry whose word at
 * offset 0x20 lies within those bounds, inclusive and unsigned. The static_1_ methods and
 * FUN_03800336 are separate entry points into one nested loop, with R4 as the outer index and R5
 * as the inner one; they tail-call one another to continue it. Every method keeps CPU state in
 * ctx, charges cycles to Scheduler, and ends by popping a 24-byte frame and jumping through the
 * saved return address.
 */
#pragma warning disable CS0109
#pragma warning disable CS0105

using CPUState = LibRecomp.RecompContext;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Outer loop body entered at 0x038002FC, with R4 as the entry index. It pops a frame it
        /// never pushes, so the caller must already have stored R3 through R7 and the return
        /// address at sp+0 through sp+20. R7 and the word at sp+0 serve as the lower and upper
        /// bounds of the range test.
        /// </summary>
        public static void static_1_038002FC(CPUState ctx)
        {
            NoteEntry(0x038002FC);
            // Bit 0 of LR only marks Thumb state, so it is cleared; the final jump target can then
            // be compared with the return address by plain equality.
            var _return_address = ctx.R14 & ~1u;
            // When a resume is pending, the first matching address jumps straight into the middle
            // of the loop instead of starting at the top. Each address listed has a matching label
            // below.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x03800310)) goto L_03800310;
                if (TakePendingResume(0x0380031A)) goto L_0380031A;
                if (TakePendingResume(0x03800332)) goto L_03800332;
                if (TakePendingResume(0x03800334)) goto L_03800334;
                if (TakePendingResume(0x03800336)) goto L_03800336;
                if (TakePendingResume(0x0380033A)) goto L_0380033A;
            }
            L_038002FC:
            Scheduler.Cycles += 20;
            NoteBlock(ctx, 0x038002FC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x038002FC);
            ctx.R0 = 0x00000024u;
            ctx.R6 = ctx.R4;
            // The multiply cost depends on the operand, so it is charged before R6 is overwritten.
            // R6 becomes the byte offset of entry R4 at 36 bytes per entry; for R4 = 3, R6 = 108
            // (0x6C).
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R6);
            ctx.R6 = ctx.R0 * ctx.R6;
            // The table base is the literal word at 0x03800348. It is reloaded each time it is
            // needed because R0 is reused for call arguments and results.
            ctx.R0 = Loads.Word(0x03800348u);
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R6);
            // Shifting an unsigned value left then right by 31 keeps only bit 0 of the byte: 0x05
            // gives 1, 0x04 gives 0. An entry whose bit is clear skips the inner loop and moves to
            // the next R4.
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            ctx.Z = ctx.R0 == 0;
            ctx.R0 = ctx.R0;
            if (ctx.Z) { Scheduler.Cycles += 4; goto L_0380033A; }
            Scheduler.Cycles += 4;
            // The inner index R5 starts at 0, and control goes to the bound test at 0x03800336
            // before the first body runs.
            ctx.R5 = 0x00000000u;
            Scheduler.Cycles += 4;
            goto L_03800336;
            L_03800310:
            Scheduler.Cycles += 12;
            NoteBlock(ctx, 0x03800310);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x03800310);
            // FUN_03800608 receives the entry address (base + R6) in R0 and the inner index in R1.
            ctx.R0 = Loads.Word(0x03800348u);
            ctx.R1 = ctx.R5;
            {var x = ctx.R0;var y = ctx.R6;var result = x + y;ctx.N = (int)result < 0;ctx.Z = result == 0;ctx.C = result < x;ctx.V = (int)((x ^ result) & (y ^ result)) < 0;ctx.R0 = result;};
            Scheduler.Cycles += 4;
            // LR is set to the Thumb return address with bit 0 set, as a BL would set it, and the
            // call is bracketed by PushActiveCall and PopActiveCall. Afterwards, if unwinding is
            // under way and TryResumeAt does not accept 0x0380031A, the method returns at once.
            ctx.R14 = 0x0380031Bu;
            PushActiveCall(0x0380031A);
            Funcs.FUN_03800608(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380031A)) return;
            L_0380031A:
            Scheduler.Cycles += 4;
            // A zero result from FUN_03800608 leaves nothing to test for this R5, so the inner
            // loop advances.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) { Scheduler.Cycles += 4; goto L_03800334; }
            Scheduler.Cycles += 8;
            // The word at offset 0x28 of the returned object is checked against an inclusive
            // unsigned range. C set with Z clear means R7 > R1, below the range, so the entry is
            // skipped. For example, with R7 = 10, R1 = 9 skips and R1 = 10 continues.
            ctx.R1 = Loads.Word(ctx.R0 + 0x00000028u);
            {var x = ctx.R7;var y = ctx.R1;var result = x - y;ctx.Z = result == 0;ctx.C = x >= y;}
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += 4; goto L_03800334; }
            Scheduler.Cycles += 8;
            // The upper bound is the word at sp+0, the slot the epilogue restores into R3. R1
            // above it skips; R1 equal to it passes.
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000000u);
            {var x = ctx.R1;var y = ctx.R0;var result = x - y;ctx.Z = result == 0;ctx.C = x >= y;}
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += 4; goto L_03800334; }
            Scheduler.Cycles += 10;
            // On a match, FUN_03800664 is called with the entry address in R0, while R1 still
            // holds the word read from offset 0x28. The inner loop is then abandoned and control
            // moves to the next entry.
            ctx.R0 = Loads.Word(0x03800348u);
            {var x = ctx.R0;var y = ctx.R6;var result = x + y;ctx.N = (int)result < 0;ctx.Z = result == 0;ctx.C = result < x;ctx.V = (int)((x ^ result) & (y ^ result)) < 0;ctx.R0 = result;};
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03800333u;
            PushActiveCall(0x03800332);
            Funcs.FUN_03800664(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03800332)) return;
            L_03800332:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_0380033A;
            L_03800334:
            Scheduler.Cycles += 2;
            // No match here, so the inner index advances and falls into its bound test.
            ctx.R5 = ctx.R5 + 1;
            L_03800336:
            Scheduler.Cycles += 4;
            {var x = ctx.R5;var y = 0x00000010u;var result = x - y;ctx.N = (int)result < 0;ctx.V = (int)((x ^ y) & (x ^ result)) < 0;}
            // N != V after R5 - 16 is a signed less-than. R5 = 15 gives -1 with N set and V clear,
            // so the body repeats; R5 = 16 gives 0, and the loop ends after 16 passes.
            if (ctx.N != ctx.V) { Scheduler.Cycles += 4; goto L_03800310; }
            L_0380033A:
            Scheduler.Cycles += 6;
            // The outer index advances and is checked with the same signed test against 16; a
            // result below 16 restarts the outer body.
            ctx.R4 = ctx.R4 + 1;
            {var x = ctx.R4;var y = 0x00000010u;var result = x - y;ctx.N = (int)result < 0;ctx.Z = result == 0;ctx.C = x >= y;ctx.V = (int)((x ^ y) & (x ^ result)) < 0;}
            if (ctx.N != ctx.V) { Scheduler.Cycles += 4; goto L_038002FC; }
            // The epilogue restores R3 through R7 from five stacked words, then loads the saved
            // return address into R3 and drops that slot, releasing 24 bytes in all. Cycles from
            // SequentialSaving are subtracted to account for the five consecutive loads.
            Scheduler.Cycles += 10;
            ctx.R3 = Memory.Read32(ctx.R13 + 0x00000000);
            ctx.R4 = Memory.Read32(ctx.R13 + 0x00000004);
            ctx.R5 = Memory.Read32(ctx.R13 + 0x00000008);
            ctx.R6 = Memory.Read32(ctx.R13 + 0x0000000C);
            ctx.R7 = Memory.Read32(ctx.R13 + 0x00000010);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5);
            ctx.R13 = ctx.R13 + 0x00000014u;
            ctx.R3 = Memory.Read32(ctx.R13 + 0x00000000);
            ctx.R13 = ctx.R13 + 0x00000004u;
            // A target equal to the entry's return address simply returns, and a known label in
            // this method is reached by goto. Any other target in 0x038002FE-0x03800345 raises
            // JumpError; a target outside that range goes to IndirectJump and then TailJump. On
            // return, CPSR bit 5 (the Thumb flag) is set from bit 0 of the target, as a BX sets
            // it.
            uint target;
            {target = ctx.R3;Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);if ((target & ~1u) == _return_address) goto L_038002FC_return;switch (target & ~1u){case 0x03800310: goto L_03800310;case 0x03800334: goto L_03800334;case 0x03800336: goto L_03800336;case 0x0380033A: goto L_0380033A;default:{var _fail_target = target & ~1u;if (_fail_target >= 0x038002FEu && _fail_target <= 0x03800345u) throw JumpError("static_1_038002FC", 0x03800344u, target);}var __tail_lr = ctx.R14;IndirectJump(ctx, target);TailJump(ctx, __tail_lr, _return_address);break;}}L_038002FC_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 0x00000001u) << 5), 0xFF);
            
        }
        /// <summary>
        /// Entry at the inner loop body, 0x03800310, for control that enters the loop mid-way, with
        /// the same frame requirement as static_1_038002FC. The outer loop head is not inside this
        /// method, so continuing the outer loop is a tail call to static_1_038002FC.
        /// </summary>
        public static void static_1_03800310(CPUState ctx)
        {
            NoteEntry(0x03800310);
            var _return_address = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0380031A)) goto L_0380031A;
                if (TakePendingResume(0x03800332)) goto L_03800332;
                if (TakePendingResume(0x03800334)) goto L_03800334;
                if (TakePendingResume(0x0380033A)) goto L_0380033A;
            }
            
            L_03800310:
            Scheduler.Cycles += 12;
            NoteBlock(ctx, 0x03800310);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x03800310);
            ctx.R0 = Loads.Word(0x03800348u);
            ctx.R1 = ctx.R5;
            {var x = ctx.R0;var y = ctx.R6;var result = x + y;ctx.N = (int)result < 0;ctx.Z = result == 0;ctx.C = result < x;ctx.V = (int)((x ^ result) & (y ^ result)) < 0;ctx.R0 = result;};
            Scheduler.Cycles += 4;
            ctx.R14 = 0x0380031Bu;
            PushActiveCall(0x0380031A);
            Funcs.FUN_03800608(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0380031A)) return;
            L_0380031A:
            Scheduler.Cycles += 4;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) { Scheduler.Cycles += 4; goto L_03800334; }
            Scheduler.Cycles += 8;
            ctx.R1 = Loads.Word(ctx.R0 + 0x00000028u);
            {var x = ctx.R7;var y = ctx.R1;var result = x - y;ctx.Z = result == 0;ctx.C = x >= y;}
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += 4; goto L_03800334; }
            Scheduler.Cycles += 8;
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000000u);
            {var x = ctx.R1;var y = ctx.R0;var result = x - y;ctx.Z = result == 0;ctx.C = x >= y;}
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += 4; goto L_03800334; }
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Word(0x03800348u);
            {var x = ctx.R0;var y = ctx.R6;var result = x + y;ctx.N = (int)result < 0;ctx.Z = result == 0;ctx.C = result < x;ctx.V = (int)((x ^ result) & (y ^ result)) < 0;ctx.R0 = result;};
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03800333u;
            PushActiveCall(0x03800332);
            Funcs.FUN_03800664(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03800332)) return;
            L_03800332:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_0380033A;
            L_03800334:
            Scheduler.Cycles += 6;
            // These 6 cycles cover both the increment and the loop test, which static_1_038002FC
            // keeps as two separate blocks.
            ctx.R5 = ctx.R5 + 1;
            {var x = ctx.R5;var y = 0x00000010u;var result = x - y;ctx.N = (int)result < 0;ctx.V = (int)((x ^ y) & (x ^ result)) < 0;}
            if (ctx.N != ctx.V) { Scheduler.Cycles += 4; goto L_03800310; }
            L_0380033A:
            Scheduler.Cycles += 6;
            ctx.R4 = ctx.R4 + 1;
            {var x = ctx.R4;var y = 0x00000010u;var result = x - y;ctx.N = (int)result < 0;ctx.Z = result == 0;ctx.C = x >= y;ctx.V = (int)((x ^ y) & (x ^ result)) < 0;}
            // static_1_038002FC runs the remaining loops and the epilogue itself. TailJump then
            // receives the LR held before the call and this method's return address, and this
            // method returns without running its own epilogue.
            if (ctx.N != ctx.V) { Scheduler.Cycles += 4; var __tail_lr = ctx.R14; Funcs.static_1_038002FC(ctx); TailJump(ctx, __tail_lr, _return_address); return; }
            Scheduler.Cycles += 10;
            ctx.R3 = Memory.Read32(ctx.R13 + 0x00000000);
            ctx.R4 = Memory.Read32(ctx.R13 + 0x00000004);
            ctx.R5 = Memory.Read32(ctx.R13 + 0x00000008);
            ctx.R6 = Memory.Read32(ctx.R13 + 0x0000000C);
            ctx.R7 = Memory.Read32(ctx.R13 + 0x00000010);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5);
            ctx.R13 = ctx.R13 + 0x00000014u;
            ctx.R3 = Memory.Read32(ctx.R13 + 0x00000000);
            ctx.R13 = ctx.R13 + 0x00000004u;
            // Same dispatch as in static_1_038002FC, but only 0x03800334 and 0x0380033A are labels
            // here. Other targets in 0x03800312-0x03800345 throw JumpError.
            uint target;
            {target = ctx.R3;Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);if ((target & ~1u) == _return_address) goto L_03800310_return;switch (target & ~1u){case 0x03800334: goto L_03800334;case 0x0380033A: goto L_0380033A;default:{var _fail_target = target & ~1u;if (_fail_target >= 0x03800312u && _fail_target <= 0x03800345u) throw JumpError("static_1_03800310", 0x03800344u, target);}var __tail_lr = ctx.R14;IndirectJump(ctx, target);TailJump(ctx, __tail_lr, _return_address);break;}}L_03800310_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 0x00000001u) << 5), 0xFF);
            
        }
        /// <summary>
        /// Entry at the inner loop test. While R5 is below 16 it tail-calls the inner body;
        /// otherwise it advances R4 and either tail-calls the outer body or runs the shared
        /// epilogue. It checks no pending resume.
        /// </summary>
        public static void FUN_03800336(CPUState ctx)
        {
            NoteEntry(0x03800336);
            var _return_address = ctx.R14 & ~1u;
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x03800336);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x03800336);
            {var x = ctx.R5;var y = 0x00000010u;var result = x - y;ctx.N = (int)result < 0;ctx.Z = result == 0;ctx.C = x >= y;ctx.V = (int)((x ^ y) & (x ^ result)) < 0;}
            if (ctx.N != ctx.V) { Scheduler.Cycles += 4; var __tail_lr = ctx.R14; Funcs.static_1_03800310(ctx); TailJump(ctx, __tail_lr, _return_address); return; }
            Scheduler.Cycles += 6;
            ctx.R4 = ctx.R4 + 1;
            {var x = ctx.R4;var y = 0x00000010u;var result = x - y;ctx.N = (int)result < 0;ctx.Z = result == 0;ctx.C = x >= y;ctx.V = (int)((x ^ y) & (x ^ result)) < 0;}
            if (ctx.N != ctx.V) { Scheduler.Cycles += 4; var __tail_lr = ctx.R14; Funcs.static_1_038002FC(ctx); TailJump(ctx, __tail_lr, _return_address); return; }
            Scheduler.Cycles += 10;
            ctx.R3 = Memory.Read32(ctx.R13 + 0x00000000);
            ctx.R4 = Memory.Read32(ctx.R13 + 0x00000004);
            ctx.R5 = Memory.Read32(ctx.R13 + 0x00000008);
            ctx.R6 = Memory.Read32(ctx.R13 + 0x0000000C);
            ctx.R7 = Memory.Read32(ctx.R13 + 0x00000010);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5);
            ctx.R13 = ctx.R13 + 0x00000014u;
            ctx.R3 = Memory.Read32(ctx.R13 + 0x00000000);
            ctx.R13 = ctx.R13 + 0x00000004u;
            {uint target = ctx.R3;Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);if ((target & ~1u) == _return_address) goto L_03800336_return;{var _fail_target = target & ~1u;if (_fail_target >= 0x03800338u && _fail_target <= 0x03800345u) throw JumpError("FUN_03800336", 0x03800344u, target);}var __tail_lr = ctx.R14;IndirectJump(ctx, target);TailJump(ctx, __tail_lr, _return_address);L_03800336_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 0x00000001u) << 5), 0xFF);
            }
        }
        /// <summary>
        /// Scans the table at the literal 0x03800380. For each of the 16 entries whose first byte
        /// has bit 0 set, it calls FUN_03800664 on the entry when the entry's word at offset 0x20
        /// is between R0 and R1, inclusive and unsigned.
        /// </summary>
        public static void FUN_0380034C(CPUState ctx)
        {
            NoteEntry(0x0380034C);
            var _return_address = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x03800356)) goto L_03800356;
                if (TakePendingResume(0x03800374)) goto L_03800374;
            }
            
            Scheduler.Cycles += 12;
            NoteBlock(ctx, 0x0380034C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x0380034C);
            // The prologue pushes R3 through R7 and LR as six words, lowest register at the lowest
            // address, which gives the 24-byte layout the epilogue pops.
            var _push_address = ctx.R13 - 0x00000018u;
            Memory.Write32(_push_address + 0x00000000, ctx.R3);
            Memory.Write32(_push_address + 0x00000004, ctx.R4);
            Memory.Write32(_push_address + 0x00000008, ctx.R5);
            Memory.Write32(_push_address + 0x0000000C, ctx.R6);
            Memory.Write32(_push_address + 0x00000010, ctx.R7);
            Memory.Write32(_push_address + 0x00000014, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_address, 6);
            ctx.R13 = ctx.R13 - 0x00000018u;
            ctx.R7 = Loads.Word(0x03800380u);
            // The bounds move into R5 (low) and R6 (high), which this method restores before
            // returning, so they stay intact across calls. R4 counts entries from 0.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R4 = 0x00000000u;
            L_03800356:
            Scheduler.Cycles += 18;
            NoteBlock(ctx, 0x03800356);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x03800356);
            ctx.R0 = 0x00000024u;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            ctx.R1 = ctx.R0 * ctx.R1;
            // R0 keeps the entry address for the call and for the 0x20 load, while the flag byte
            // is read at that same address. For example, R4 = 2 gives offset 72, so the byte at R7
            // + 72 is read.
            ctx.R0 = ctx.R7 + ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R7 + ctx.R1);
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 31;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = ctx.R1;
            // The nested if/else blocks stand in for forward branches to 0x03800374. A clear flag
            // bit, R5 > R1, or R1 > R6 each skip straight to the index increment, charging the
            // taken-branch cost.
            if (ctx.Z) { Scheduler.Cycles += 4; }
            else
            {
            Scheduler.Cycles += 8;
            ctx.R1 = Loads.Word(ctx.R0 + 0x00000020u);
            {var x = ctx.R5;var y = ctx.R1;var result = x - y;ctx.Z = result == 0;ctx.C = x >= y;}
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += 4; }
            else
            {
            Scheduler.Cycles += 4;
            {var x = ctx.R1;var y = ctx.R6;var result = x - y;ctx.N = (int)result < 0;ctx.Z = result == 0;ctx.C = x >= y;ctx.V = (int)((x ^ y) & (x ^ result)) < 0;}
            // R1 above the high bound in R6 skips the entry; R1 == R6 still reaches the call.
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += 4; }
            else
            {
            Scheduler.Cycles += 4; Scheduler.Cycles += 4;
            // LR points just past the call, so resuming at 0x03800374 continues with the index
            // increment.
            ctx.R14 = 0x03800375u;
            PushActiveCall(0x03800374);
            Funcs.FUN_03800664(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03800374)) return;
            }
            }
            }
            L_03800374:
            Scheduler.Cycles += 6;
            ctx.R4 = ctx.R4 + 1;
            {var x = ctx.R4;var y = 0x00000010u;var result = x - y;ctx.N = (int)result < 0;ctx.Z = result == 0;ctx.C = x >= y;ctx.V = (int)((x ^ y) & (x ^ result)) < 0;}
            // Signed R4 < 16 repeats the scan, so exactly 16 entries are visited, indices 0
            // through 15.
            if (ctx.N != ctx.V) { Scheduler.Cycles += 4; goto L_03800356; }
            // Pops the frame the prologue pushed; the saved LR comes back in R3 and is used as the
            // jump target.
            Scheduler.Cycles += 10;
            ctx.R3 = Memory.Read32(ctx.R13 + 0x00000000);
            ctx.R4 = Memory.Read32(ctx.R13 + 0x00000004);
            ctx.R5 = Memory.Read32(ctx.R13 + 0x00000008);
            ctx.R6 = Memory.Read32(ctx.R13 + 0x0000000C);
            ctx.R7 = Memory.Read32(ctx.R13 + 0x00000010);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5);
            ctx.R13 = ctx.R13 + 0x00000014u;
            ctx.R3 = Memory.Read32(ctx.R13 + 0x00000000);
            ctx.R13 = ctx.R13 + 0x00000004u;
            // A target equal to the return address returns after setting the Thumb flag from bit 0
            // of the target. Targets 0x03800356 and 0x03800374 jump back into the loop. Other
            // addresses in 0x0380034E-0x0380037F throw JumpError, and anything outside that range
            // goes to IndirectJump and TailJump.
            uint target;
            {target = ctx.R3;Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);if ((target & ~1u) == _return_address) goto L_0380034C_return;switch (target & ~1u){case 0x03800356: goto L_03800356;case 0x03800374: goto L_03800374;default:{var _fail_target = target & ~1u;if (_fail_target >= 0x0380034Eu && _fail_target <= 0x0380037Fu) throw JumpError("FUN_0380034C", 0x0380037Eu, target);}var __tail_lr = ctx.R14;IndirectJump(ctx, target);TailJump(ctx, __tail_lr, _return_address);break;}}L_0380034C_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 0x00000001u) << 5), 0xFF);
            
        }
    }
    
}
