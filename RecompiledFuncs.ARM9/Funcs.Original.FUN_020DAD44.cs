/*
 * Runs one emulated routine on a record whose address is the word at R1. It first checks a call's
 * result against the record's byte at offset 71. It then searches one of two fixed tables for a
 * slot on which FUN_0200E4C4 returns zero; the word at record offset 32 chooses the table. When no
 * slot gives zero, FUN_0200E468 is called on the next slot and a count byte near R7 is raised.
 * Unless unwinding cuts the run short, each path then calls FUN_01FF97D0 on the record with 72,
 * and calls FUN_020DC334 once the byte at R7+2 reaches 16. Cycle costs go into Scheduler.Cycles as
 * blocks run, and each call site can be left and later resumed through the Recomp hooks.
 */
namespace RecompiledFuncs.ARM9;
using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R1 as the address of a word that holds the record pointer. Returns with R3–R7 and
        /// R13 restored from its own stack frame.
        /// </summary>
        public static void FUN_020DAD44(RecompContext ctx)
        {
            Recomp.NoteEntry(34450756u);
            // Clearing bit 0 lets the popped return address be compared with the caller's,
            // whatever its Thumb bit.
            uint ret1_thumb = ctx.R14 & ~1u;
            // On a re-entry after unwinding, control jumps straight to the label matching the
            // pending value, skipping the prologue. Registers and stack locals are then taken as
            // they stand in ctx and memory. Values that are also passed to HandleEvents, such as
            // the L2 loop head, resume there as well.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34450772u)) goto L0;
                if (Recomp.TakePendingResume(34450794u)) goto L1;
                if (Recomp.TakePendingResume(34450814u)) goto L2;
                if (Recomp.TakePendingResume(34450828u)) goto L3;
                if (Recomp.TakePendingResume(34450844u)) goto L4;
                if (Recomp.TakePendingResume(34450846u)) goto L5;
                if (Recomp.TakePendingResume(34450850u)) goto L6;
                if (Recomp.TakePendingResume(34450858u)) goto L7;
                if (Recomp.TakePendingResume(34450872u)) goto L8;
                if (Recomp.TakePendingResume(34450884u)) goto L9;
                if (Recomp.TakePendingResume(34450904u)) goto L10;
                if (Recomp.TakePendingResume(34450922u)) goto L11;
                if (Recomp.TakePendingResume(34450928u)) goto L12;
                if (Recomp.TakePendingResume(34450932u)) goto L13;
                if (Recomp.TakePendingResume(34450960u)) goto L14;
                if (Recomp.TakePendingResume(34450978u)) goto L15;
                if (Recomp.TakePendingResume(34450986u)) goto L16;
                if (Recomp.TakePendingResume(34450992u)) goto L17;
                if (Recomp.TakePendingResume(34451010u)) goto L18;
                if (Recomp.TakePendingResume(34451018u)) goto L19;
                if (Recomp.TakePendingResume(34451028u)) goto L20;
                if (Recomp.TakePendingResume(34451038u)) goto L21;
            }
            // Each block adds its instruction fetch cost before running, so the event check below
            // sees the cycles spent so far.
            Scheduler.Cycles += CPUTiming.FetchCycles(34450752u, 8, true);
            Recomp.NoteBlock(ctx, 34450756u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34450756u);
            // Writes R3..R7 and R14 as six ascending words below R13, lowest address first. This
            // matches the order of a six-register push, so the epilogue reads them back at the
            // same offsets.
            uint t1 = ctx.R13;
            uint t3 = t1 - 24u;
            Memory.Write32(t3, ctx.R3);
            Memory.Write32(t3 + 4, ctx.R4);
            Memory.Write32(t3 + 8, ctx.R5);
            Memory.Write32(t3 + 12, ctx.R6);
            Memory.Write32(t3 + 16, ctx.R7);
            Memory.Write32(t3 + 20, ctx.R14);
            // Sequential stores cost less than six separate ones, so the saving is taken back off
            // the total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t3, 6, true);
            ctx.R13 = t1 - 24u;
            // Reserves 16 bytes of locals. [R13] holds the word from R7+4, and [R13+4] holds
            // R6+64. [R13+8] and [R13+12] hold table offsets in the full-table case, and the saved
            // registers start at R13+16.
            ctx.R13 = ctx.R13 - 16;
            // R6 keeps the record pointer through every call below; the original R6 comes back
            // from the pushed copy at the end.
            ctx.R6 = Loads.Word(ctx.R1);
            ctx.R1 = 71u;
            uint r13a = ctx.R6;
            uint r1b = 0;
            uint r1c = r13a + r1b;
            // This is an add of zero, so the result equals R6. C and V therefore come out false,
            // and N and Z follow R6.
            ctx.N = (int)r1c < 0;
            ctx.Z = r1c == 0;
            ctx.C = r1c < r13a;
            ctx.V = (int)((r13a ^ r1c) & (r1b ^ r1c)) < 0;
            ctx.R0 = r1c;
            // The literal load is charged, then R7 becomes the fixed base whose bytes +0, +1, +2
            // and word +4 the rest of the code reads and raises.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451044u);
            ctx.R7 = 36168492;
            Scheduler.Cycles += CPUTiming.JumpCycles(33607700u, true);
            // R14 holds the resume point with bit 0 set. If the callee starts unwinding and this
            // site cannot resume here, the method returns at once. The pending-resume jumps at the
            // top pick it up later.
            ctx.R14 = 34450773u;
            Recomp.PushActiveCall(34450772u);
            FUN_0200D014(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34450772u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450752u, 5, true);
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 + 71u;
            ctx.R1 = Memory.Read8(ctx.R1);
            // The call's result in R0 must equal the byte at R6+71, the same offset passed in R1;
            // otherwise all table work is skipped.
            uint r0e = ctx.R0 - ctx.R1;
            ctx.Z = r0e == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34451018u, true); goto L19; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34450752u, 1, true) + CPUTiming.FetchCycles(34450784u, 5, true);
            ctx.R1 = ctx.R6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451048u);
            // Arguments: R0 is a fixed address, R1 is R6+64 and R2 is 6. R0 and R2 are set before
            // the add of zero, and the flags mirror the ARM data-processing forms.
            ctx.R0 = 36168504u;
            uint r1f = ctx.R1;
            uint r11 = 64u;
            uint r112 = r1f + r11;
            ctx.C = r112 < r1f;
            ctx.V = (int)((r1f ^ r112) & (r11 ^ r112)) < 0;
            ctx.R1 = r112;
            uint r213 = 6u;
            ctx.N = (int)r213 < 0;
            ctx.Z = r213 == 0;
            ctx.R2 = r213;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612996u, true);
            ctx.R14 = 34450795u;
            Recomp.PushActiveCall(34450794u);
            FUN_0200E4C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34450794u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450784u, 2, true);
            uint r014 = ctx.R0;
            ctx.Z = r014 == 0;
            // A zero result from this check goes straight to L19.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34451018u, true); goto L19; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34450784u, 3, true);
            ctx.R0 = Loads.Word(ctx.R6 + 32);
            uint r015 = ctx.R0;
            ctx.Z = r015 == 0;
            // A zero word at record offset 32 selects the second table, which is handled at L9.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34450884u, true); goto L9; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34450784u, 5, true);
            // The word at R7+4 is parked in [R13] for the loop. R4 counts slots from 0, and R5 is
            // the slot count, the byte at R7+2.
            ctx.R0 = Loads.Word(ctx.R7 + 4);
            ctx.R4 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R5 = Memory.Read8(ctx.R7 + 2);
            // Entering at the test means a count of zero runs no iterations.
            Scheduler.Cycles += CPUTiming.JumpCycles(34450846u, true);
            goto L5;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450784u, 1, true) + CPUTiming.FetchCycles(34450816u, 6, true);
            Recomp.NoteBlock(ctx, 34450814u);
            // The loop head checks for due events so a long search cannot hold them back.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34450814u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451052u);
            ctx.R1 = 36169040u;
            // The slot address is 36169040 + R4*64; for example R4 = 3 gives an offset of 192.
            ctx.R2 = ctx.R4 << 6;
            ctx.R1 = ctx.R1 + ctx.R2;
            uint r016 = ctx.R6;
            uint r117 = 0;
            uint r118 = r016 + r117;
            ctx.C = r118 < r016;
            ctx.V = (int)((r016 ^ r118) & (r117 ^ r118)) < 0;
            ctx.R0 = r118;
            uint r219 = 64u;
            ctx.N = (int)r219 < 0;
            ctx.Z = r219 == 0;
            ctx.R2 = r219;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612996u, true);
            ctx.R14 = 34450829u;
            Recomp.PushActiveCall(34450828u);
            FUN_0200E4C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34450828u)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450816u, 2, true);
            uint r020 = ctx.R0;
            ctx.Z = r020 == 0;
            // A zero result ends the search at L6, with R4 left at that slot.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34450850u, true); goto L6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34450816u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            uint r021 = ctx.R0;
            ctx.Z = r021 == 0;
            // When the parked word is nonzero, each slot that does not give zero raises the byte
            // at R7. The byte cast wraps 255 back to 0.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34450844u, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34450816u, 3, true);
                ctx.R0 = Memory.Read8(ctx.R7);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write8(ctx.R7, (byte)ctx.R0);
            }
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450816u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450816u, 1, true) + CPUTiming.FetchCycles(34450848u, 1, true);
            uint r422 = ctx.R4;
            uint r523 = ctx.R5;
            uint r1r = r422 - r523;
            ctx.N = (int)r1r < 0;
            ctx.V = (int)((r422 ^ r523) & (r422 ^ r1r)) < 0;
            // N != V is a signed less-than. With R4 = 2 and R5 = 5 the difference is -3, so N is
            // set, V is clear and the loop repeats. With R4 = 5 it stops.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34450814u, true); goto L2; }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450848u, 2, true);
            uint r025 = ctx.R5;
            ctx.Z = r025 == 0;
            // With R5 zero, or with R4 equal to R5 because no slot gave zero, control reaches L7.
            // R4 below R5 means a slot matched, and control leaves for L19.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34450858u, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34450848u, 2, true);
                uint r126 = ctx.R4 - ctx.R5;
                ctx.Z = r126 == 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34451018u, true); goto L19; }
            }
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450848u, 7, true) + CPUTiming.ReadWordCycles(34451052u);
            ctx.R1 = 36169040u;
            // R0 is the slot just past the counted ones, 36169040 + R5*64. R1 is the record and R2
            // is 64, the reverse of the search call's argument order.
            ctx.R0 = ctx.R5 << 6;
            ctx.R0 = ctx.R1 + ctx.R0;
            uint r127 = ctx.R6;
            uint r128 = 0;
            uint r129 = r127 + r128;
            ctx.C = r129 < r127;
            ctx.V = (int)((r127 ^ r129) & (r128 ^ r129)) < 0;
            ctx.R1 = r129;
            uint r22a = 64u;
            ctx.N = (int)r22a < 0;
            ctx.Z = r22a == 0;
            ctx.R2 = r22a;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true);
            ctx.R14 = 34450873u;
            Recomp.PushActiveCall(34450872u);
            FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34450872u)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450848u, 4, true) + CPUTiming.FetchCycles(34450880u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451044u);
            ctx.R0 = 36168492;
            // The byte at R7+2 goes up by one, truncated to 8 bits. R7's base value is reloaded
            // from the literal into R0 for this.
            ctx.R0 = Memory.Read8(ctx.R0 + 2);
            ctx.R1 = ctx.R0 + 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451044u);
            ctx.R0 = 36168492;
            Memory.Write8(ctx.R0 + 2, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34451018u, true);
            goto L19;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450880u, 3, true);
            // The second table is used only when the word at R7+4 is nonzero; otherwise control
            // goes to L19.
            ctx.R0 = Loads.Word(ctx.R7 + 4);
            uint r02b = ctx.R0;
            ctx.Z = r02b == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34451018u, true); goto L19; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34450880u, 7, true);
            ctx.R0 = ctx.R6;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R0 + 64u;
            ctx.R4 = 0;
            ctx.R5 = Memory.Read8(ctx.R7 + 1);
            // [R13+4] ends as R6+64, the key passed to every call in this loop. R5 is the second
            // table's count, the byte at R7+1.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34450928u, true);
            goto L12;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450880u, 4, true) + CPUTiming.FetchCycles(34450912u, 5, true);
            Recomp.NoteBlock(ctx, 34450904u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34450904u);
            ctx.R0 = 6u;
            ctx.R1 = ctx.R4;
            // The slot address is 36168656 + R4*6; for example R4 = 10 gives an offset of 60.
            uint r12c = ctx.R0 * ctx.R1;
            ctx.R1 = r12c;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451056u);
            ctx.R0 = 36168656u;
            ctx.R2 = 6u;
            uint r02d = ctx.R0;
            uint r12e = ctx.R1;
            uint r02f = r02d + r12e;
            ctx.N = (int)r02f < 0;
            ctx.Z = r02f == 0;
            ctx.C = r02f < r02d;
            ctx.V = (int)((r02d ^ r02f) & (r12e ^ r02f)) < 0;
            ctx.R0 = r02f;
            // The key is reloaded from its stack slot on each pass rather than kept in a register
            // across the call.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33612996u, true);
            ctx.R14 = 34450923u;
            Recomp.PushActiveCall(34450922u);
            FUN_0200E4C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34450922u)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450912u, 2, true);
            uint r030 = ctx.R0;
            ctx.Z = r030 == 0;
            // A zero result breaks to L13, with R4 at that slot.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34450932u, true); goto L13; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34450912u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450912u, 2, true);
            uint r431 = ctx.R4;
            uint r532 = ctx.R5;
            uint r1s = r431 - r532;
            ctx.N = (int)r1s < 0;
            ctx.V = (int)((r431 ^ r532) & (r431 ^ r1s)) < 0;
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34450904u, true); goto L10; }
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450912u, 3, true) + CPUTiming.ReadWordCycles(34451044u);
            // R0 takes R7's base value so that L16 can address the count byte at +1.
            ctx.R0 = 36168492;
            uint r033 = ctx.R4 - ctx.R5;
            ctx.Z = r033 == 0;
            // R4 short of R5 means a slot gave zero, so nothing is added.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34451018u, true); goto L19; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34450912u, 2, true);
            uint r034 = ctx.R5 - 64u;
            ctx.Z = r034 == 0;
            // Below 64 slots, L16 raises the count at R7+1 and L17 fills slot R4. At exactly 64,
            // the count stays and the loop at L14 runs first.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34450986u, true); goto L16; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34450912u, 1, true) + CPUTiming.FetchCycles(34450944u, 8, true);
            // Here R4 = R5 = 64, so [R13+8] = 384 and [R13+12] = 378. R5 restarts at 1 as the loop
            // counter.
            ctx.R1 = 6u;
            ctx.R0 = ctx.R4;
            uint r135 = ctx.R1 * ctx.R0;
            ctx.R0 = r135;
            ctx.R2 = ctx.R4 - 1u;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R2;
            uint r136 = ctx.R1 * ctx.R0;
            ctx.R0 = r136;
            ctx.R5 = 1u;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450944u, 8, true) + CPUTiming.FetchCycles(34450976u, 1, true);
            Recomp.NoteBlock(ctx, 34450960u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34450960u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451056u);
            ctx.R1 = 36168656u;
            // Each pass rebuilds R0 = 36168656 + 378 and R1 = 36168656 + 384 from the stack slots,
            // with R2 = 6.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R2 = ctx.R1;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            uint r237 = ctx.R2;
            uint r138 = ctx.R1;
            uint r139 = r237 + r138;
            ctx.C = r139 < r237;
            ctx.V = (int)((r237 ^ r139) & (r138 ^ r139)) < 0;
            ctx.R1 = r139;
            uint r23a = 6u;
            ctx.N = (int)r23a < 0;
            ctx.Z = r23a == 0;
            ctx.R2 = r23a;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true);
            ctx.R14 = 34450979u;
            Recomp.PushActiveCall(34450978u);
            FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34450978u)) return;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450976u, 3, true);
            ctx.R5 = ctx.R5 + 1u;
            uint r53b = ctx.R5;
            uint r23c = 64u;
            uint r13d = r53b - r23c;
            ctx.N = (int)r13d < 0;
            ctx.V = (int)((r53b ^ r23c) & (r53b ^ r13d)) < 0;
            // The loop repeats while R5 < 64, so it makes 63 calls for R5 = 1..63. It then goes on
            // to L17 without raising the count.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34450960u, true); goto L14; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34450976u, 1, true) + CPUTiming.JumpCycles(34450992u, true);
            goto L17;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450976u, 3, true);
            // R0 still holds R7's base value from L13, so this raises the byte at R7+1 that fed
            // R5.
            ctx.R1 = Memory.Read8(ctx.R0 + 1);
            ctx.R1 = ctx.R1 + 1u;
            Memory.Write8(ctx.R0 + 1, (byte)ctx.R1);
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34450976u, 8, true) + CPUTiming.FetchCycles(34451008u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34451056u);
            ctx.R1 = 36168656u;
            ctx.R2 = 6u;
            // R0 is 36168656 + R4*6. This is the first unused slot, or offset 384 when the table
            // is full. R1 is R6+64 and R2 stays 6 after the multiply.
            ctx.R0 = ctx.R4;
            uint r23e = ctx.R2 * ctx.R0;
            ctx.R0 = r23e;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = ctx.R6;
            uint r53f = ctx.R1;
            uint r240 = 64u;
            uint r041 = r53f + r240;
            ctx.N = (int)r041 < 0;
            ctx.Z = r041 == 0;
            ctx.C = r041 < r53f;
            ctx.V = (int)((r53f ^ r041) & (r240 ^ r041)) < 0;
            ctx.R1 = r041;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true);
            ctx.R14 = 34451011u;
            Recomp.PushActiveCall(34451010u);
            FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451010u)) return;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34451008u, 4, true) + CPUTiming.ReadWordCycles(34451044u);
            ctx.R0 = 36168492;
            // Each slot filled in the second table raises the byte at R7.
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R1 = ctx.R1 + 1u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34451008u, 5, true);
            // All non-unwound paths meet here. The call gets R0 = 0, R1 = the record and R2 = 72.
            ctx.R0 = 0;
            uint r642 = ctx.R6;
            uint r043 = 0;
            uint r044 = r642 + r043;
            ctx.C = r044 < r642;
            ctx.V = (int)((r642 ^ r044) & (r043 ^ r044)) < 0;
            ctx.R1 = r044;
            uint r245 = 72u;
            ctx.N = (int)r245 < 0;
            ctx.Z = r245 == 0;
            ctx.R2 = r245;
            // This call is charged a flat 2 cycles instead of a computed jump cost.
            Scheduler.Cycles += 2;
            ctx.R14 = 34451029u;
            Recomp.PushActiveCall(34451028u);
            FUN_01FF97D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451028u)) return;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34451008u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R7 + 2);
            uint r046 = ctx.R0;
            uint r247 = 16u;
            uint r048 = r046 - r247;
            ctx.N = (int)r048 < 0;
            ctx.Z = r048 == 0;
            // C is an unsigned greater-or-equal: a count of 15 skips the call, and 16 or more
            // makes it.
            ctx.C = r046 >= r247;
            ctx.V = (int)((r046 ^ r247) & (r046 ^ r048)) < 0;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34451038u, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34451008u, 2, true) + CPUTiming.JumpCycles(34456372u, true);
                ctx.R14 = 34451039u;
                Recomp.PushActiveCall(34451038u);
                FUN_020DC334(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34451038u)) return;
            }
            L21:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34451008u, 1, true) + CPUTiming.FetchCycles(34451040u, 1, true);
            // Frees the 16 bytes of locals so R13 points back at the six saved words.
            ctx.R13 = ctx.R13 + 16u;
            uint r249 = ctx.R13;
            uint r24a = r249;
            ctx.R3 = Memory.Read32(r24a);
            ctx.R4 = Memory.Read32(r24a + 4);
            ctx.R5 = Memory.Read32(r24a + 8);
            ctx.R6 = Memory.Read32(r24a + 12);
            ctx.R7 = Memory.Read32(r24a + 16);
            uint r24b = Memory.Read32(r24a + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r24a, 6, false);
            ctx.R13 = r249 + 24u;
            // The jump cost depends on the Thumb bit of the popped address.
            Scheduler.Cycles += CPUTiming.JumpCycles(r24b, (r24b & 1) != 0);
            // A popped address equal to the caller's return is the normal exit.
            if ((r24b & ~1u) == ret1_thumb) goto L22;
            uint r24c = r24b & ~1u;
            // A popped address that lands on one of this method's labels continues there, found
            // through nested range tests.
            if (r24c <= 34450904u)
            {
                if (r24c <= 34450846u)
                {
                    if (r24c == 34450814u) goto L2;
                    if (r24c == 34450844u) goto L4;
                    if (r24c == 34450846u) goto L5;
                }
                else if (r24c <= 34450858u)
                {
                    if (r24c == 34450850u) goto L6;
                    if (r24c == 34450858u) goto L7;
                }
                else
                {
                    if (r24c == 34450884u) goto L9;
                    if (r24c == 34450904u) goto L10;
                }
            }
            else if (r24c <= 34450960u)
            {
                if (r24c == 34450928u) goto L12;
                if (r24c == 34450932u) goto L13;
                if (r24c == 34450960u) goto L14;
            }
            else if (r24c <= 34450992u)
            {
                if (r24c == 34450986u) goto L16;
                if (r24c == 34450992u) goto L17;
            }
            else
            {
                if (r24c == 34451018u) goto L19;
                if (r24c == 34451038u) goto L21;
            }
            // The unsigned subtraction folds both bounds into one test. Values below 34450758 wrap
            // to large numbers, so only 34450758..34451059 with no matching label throws.
            if (r24c - 34450758u < 302u)
                throw Recomp.JumpError("FUN_020DAD44", 34451040u, r24b);
            // R14 is read before the indirect jump and passed to TailJump together with the
            // caller's return address.
            uint r24d = ctx.R14;
            Recomp.IndirectJump(ctx, r24b);
            Recomp.TailJump(ctx, r24d, ret1_thumb);
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address.
            L22:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (uint)((r24b & 1) << 5), (byte)0xFF);
        }
    }
}
