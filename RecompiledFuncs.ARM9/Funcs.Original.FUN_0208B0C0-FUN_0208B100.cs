/*
 * Two Thumb routines run on the recompiled ARM9 context: each charges cycles to the scheduler,
 * keeps its stack frame in emulated memory, and returns by comparing its return address with the
 * caller's. The first reads a word field from the block at 0x21a5c98, passes it through a helper
 * and stores the result back. It then uses that value to index 0xb0-byte records and clear one
 * byte, sets fields in the caller's structure and the block, and calls three more helpers in
 * order. The second copies a 28-byte constant table onto the stack and returns the entry chosen by
 * a signed byte from the same block. Both can be re-entered at recorded resume points after a
 * nested call unwinds.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
        /// <summary>
        /// Takes a structure pointer in R0 and a value in R1; R4 to R6 are preserved across the
        /// nested calls by saving them in a 16-byte frame.
        /// </summary>
        public static void FUN_0208B0C0(RecompContext ctx) {
        uint bi;
        uint bj;
        uint bl;
        uint bm;
        uint bn;
        uint bo;
        uint bp;
        uint bq;
        long br;
        uint bs;
        uint bt;
        uint bu;
        uint bv;
        uint bw;
        uint bx;
        uint by;
        Recomp.NoteEntry(0x208B0C0);
        // The caller's return address with the Thumb bit cleared, used at the end to tell a plain
        // return from a redirected one.
        uint @as = ctx.R14 & 0xfffffffe;
        // On resume, control jumps straight past the call that was interrupted, so each label must
        // match the address given to PushActiveCall and TryResumeAt.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x208B0CE)) { goto L0; }
            if (Recomp.TakePendingResume(0x208B0EE)) { goto L1; }
            if (Recomp.TakePendingResume(0x208B0F2)) { goto L2; }
            if (Recomp.TakePendingResume(0x208B0F6)) { goto L3; }
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x208B0C0, 7, true);
        Recomp.NoteBlock(ctx, 0x208B0C0);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x208B0C0); }
        ctx.R13 = ctx.R13 - 0x10;
        Memory.Write32(ctx.R13, ctx.R4);
        Memory.Write32(ctx.R13 + 4, ctx.R5);
        Memory.Write32(ctx.R13 + 8, ctx.R6);
        Memory.Write32(ctx.R13 + 0xc, ctx.R14);
        // The four stores form one sequential burst, so the cycle cost already charged for them is
        // reduced by the saving.
        br = CPUTiming.SequentialSaving(ctx.R13, 4, true);
        Scheduler.Cycles -= br;
        ctx.R4 = 0x21a5c98;
        ctx.R5 = ctx.R0;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0F8);
        ctx.R0 = Loads.Word(ctx.R4 + 100);
        // Adding zero only copies R1 into R6 and sets the flags; R6 keeps the argument for the
        // second helper call.
        bi = ctx.R1;
        bj = 0;
        bx = bi + bj;
        ctx.N = ((int)bx < 0);
        ctx.Z = bx == 0;
        ctx.C = bx < bi;
        ctx.V = (int)((bi ^ bx) & (bj ^ bx)) < 0;
        ctx.R6 = bx;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2087808u, true);
        ctx.R14 = 0x208b0cf;
        Recomp.PushActiveCall(0x208B0CE);
        Funcs.FUN_02087808(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208B0CE)) { return; }
        L0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x208B0C0, 9, true) + CPUTiming.FetchCycles(0x208B0E0, 7, true);
        ctx.R2 = 0xb0;
        // The helper's result in R0 replaces the word field at offset 100 of the block.
        Memory.Write32(ctx.R4 + 100, ctx.R0);
        bl = ctx.R0;
        bm = ctx.R2;
        // Record index times 0xb0; for index 2 the byte written is at 0x21a5eee + 0x160.
        bn = (uint)(bl * bm);
        ctx.R2 = bn;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B0FC);
        ctx.R0 = 0x21a5eee;
        ctx.R1 = 0;
        Memory.Write8(ctx.R0 + ctx.R2, (byte)ctx.R1);
        ctx.R0 = 6;
        // Sets the halfword at offset 20 of the structure passed in R0 to 6.
        Memory.Write16(ctx.R5 + 20, (ushort)ctx.R0);
        bo = Memory.Read8(ctx.R4 + 7);
        ctx.R2 = bo;
        ctx.R0 = 4;
        ctx.R0 = ctx.R0 | ctx.R2;
        // ORs in bit 2 while keeping the other bits of the byte at offset 7.
        Memory.Write8(ctx.R4 + 7, (byte)ctx.R0);
        ctx.R0 = Loads.Word(ctx.R4 + 100);
        bp = ctx.R6;
        bq = 0;
        bw = bp + bq;
        ctx.N = ((int)bw < 0);
        ctx.Z = bw == 0;
        ctx.C = bw < bp;
        ctx.V = (int)((bp ^ bw) & (bq ^ bw)) < 0;
        // R0 is the stored index, R1 is still 0 from the earlier byte write, and R2 is the saved
        // argument.
        ctx.R2 = bw;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2087204u, true);
        ctx.R14 = 0x208b0ef;
        Recomp.PushActiveCall(0x208B0EE);
        Funcs.FUN_02087204(ctx);
        Recomp.PopActiveCall();
        // If an unwind is in progress and this frame is not where it resumes, return at once and
        // leave the rest undone.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208B0EE)) { return; }
        L1:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x208B0E0, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2089444u, true);
        ctx.R14 = 0x208b0f3;
        Recomp.PushActiveCall(0x208B0F2);
        // No registers are set up here, so this call and the next get whatever the previous helper
        // left.
        Funcs.FUN_02089444(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208B0F2)) { return; }
        L2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x208B0E0, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20894c0u, true);
        ctx.R14 = 0x208b0f7;
        Recomp.PushActiveCall(0x208B0F6);
        Funcs.FUN_020894C0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208B0F6)) { return; }
        L3:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208B0E0, 1, true);
        bs = ctx.R13;
        bt = bs;
        bu = Memory.Read32(bt);
        ctx.R4 = bu;
        bv = Memory.Read32(bt + 4);
        ctx.R5 = bv;
        bw = Memory.Read32(bt + 8);
        ctx.R6 = bw;
        bx = Memory.Read32(bt + 12);
        by = bx;
        // The four reloads are also one sequential burst, so their cost is reduced the same way.
        br = CPUTiming.SequentialSaving(bt, 4, false);
        Scheduler.Cycles -= br;
        ctx.R13 = bs + 0x10;
        Scheduler.Cycles += CPUTiming.JumpCycles(by, (by & 1) != 0);
        /* tail_jump */ if ((by & ~1u) != @as) {
        // A target inside a fixed window of addresses raises JumpError instead of jumping.
        if ((by & ~1u) - 34123970 < 62) { throw Recomp.JumpError("FUN_0208B0C0", 34124022, by); }
        uint bgz = ctx.R14;
        Recomp.IndirectJump(ctx, by);
        Recomp.TailJump(ctx, bgz, @as);
        }
        // Bit 5 of CPSR, the Thumb state, is set from bit 0 of the return address.
        ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((by & 1) << 5), 0xff);
        }

        /// <summary>
        /// Returns one byte in R0; R3 is preserved in its own stack slot.
        /// </summary>
        public static void FUN_0208B100(RecompContext ctx) {
        uint cab;
        uint cac;
        uint cad;
        uint caf;
        uint cag;
        uint cai;
        uint cal;
        uint cam;
        uint cas;
        uint cat;
        uint cau;
        Recomp.NoteEntry(0x208B100);
        uint @as = ctx.R14 & 0xfffffffe;
        // Resuming at the loop address skips the prologue, because the stack buffer and counters
        // are already in place.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x208B10A)) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x208B100, 5, true);
        Recomp.NoteBlock(ctx, 0x208B100);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x208B100); }
        cat = ctx.R13;
        cau = ctx.R3;
        Memory.Write32(cat - 4u, cau);
        ctx.R13 = cat - 0x4;
        // Reserves 28 bytes below the saved R3 as the table buffer.
        ctx.R13 = ctx.R13 - 0x1c;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B128);
        ctx.R3 = 0x20f0460;
        ctx.R2 = ctx.R13;
        ctx.R1 = 0x1c;
        }
        // Byte copy: R3 reads from the source, R2 writes into the stack buffer, and R1 counts down
        // from 28, so the loop runs exactly 28 times.
        for (;;) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x208B100, 6, true);
        Recomp.NoteBlock(ctx, 0x208B10A);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x208B10A); }
        caf = Memory.Read8(ctx.R3);
        ctx.R0 = caf;
        ctx.R3 = ctx.R3 + 0x1;
        Memory.Write8(ctx.R2, (byte)ctx.R0);
        ctx.R2 = ctx.R2 + 0x1;
        cab = ctx.R1;
        cac = 1;
        cad = cab - cac;
        ctx.Z = cad == 0;
        ctx.C = cab >= cac;
        ctx.V = (int)((cab ^ cac) & (cab ^ cad)) < 0;
        ctx.R1 = cad;
        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x208B10Au, true); continue; }
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x208B100, 5, true) + CPUTiming.FetchCycles(0x208B120, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208B12C);
        ctx.R1 = 0x21a5c98;
        cai = 2;
        ctx.N = ((int)cai < 0);
        ctx.Z = cai == 0;
        ctx.R0 = cai;
        // The byte at offset 2 of the block is sign-extended to become the table index.
        ctx.R1 = (uint)(sbyte)(byte)Memory.Read8(ctx.R1 + ctx.R0);
        ctx.R0 = ctx.R13;
        // Example: an index of 5 returns the sixth byte copied from 0x20f0460.
        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
        ctx.R13 = ctx.R13 + 0x1c;
        cag = ctx.R13;
        cam = cag;
        // Restores R3 from the slot pushed in the prologue; the buffer is released first by adding
        // 0x1c.
        cas = Memory.Read32(cam);
        ctx.R3 = cas;
        ctx.R13 = cag + 0x4;
        cal = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(cal, (cal & 1) != 0);
        /* tail_jump */ if ((cal & ~1u) != @as) {
        // A return address equal to the loop entry runs the copy loop again instead of leaving.
        if ((cal & ~1u) == 0x208b10a) { continue; }
        if ((cal & ~1u) - 34124034 < 46) { throw Recomp.JumpError("FUN_0208B100", 34124068, cal); }
        uint cao = ctx.R14;
        Recomp.IndirectJump(ctx, cal);
        Recomp.TailJump(ctx, cao, @as);
        }
        break;
        }
        // The Thumb state bit is set from bit 0 of the link register that was returned through.
        ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 0xff);
        }
        }
    }
}
