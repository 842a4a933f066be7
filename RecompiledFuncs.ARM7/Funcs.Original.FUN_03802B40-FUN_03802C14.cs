/*
 * Runs a set of ARM7 Thumb routines against a RecompContext: each method updates the context's
 * registers and flags, adds to the global Scheduler cycle count, and reads and writes emulated
 * memory through Loads and Memory. Every method uses the same frame. It records its entry, may
 * jump straight to an inner block when a pending resume names that address, runs its blocks with
 * cycle charges and event checks, and ends by dispatching on a return address and setting the CPSR
 * Thumb bit from bit 0 of that address. static_1_03802AE4 and FUN_03802B40 poll bit 7 (value 128)
 * of a halfword until it reads zero, and write halfwords to it and to the halfword 2 bytes above
 * it. FUN_03802B6C clears a table, calls FUN_03802BFC and possibly FUN_03802C08, and prepares four
 * 40-byte records through FUN_03802C14 and FUN_03802C20. It then runs a similar polled write
 * sequence around two FUN_03802C2C calls.
 */
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;
namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        	// static_1_03802AE4
	public static void static_1_03802AE4(RecompContext ctx) {
        // Writes a sequence of halfwords to 0x040001C0 and 0x040001C2 and stores the low bytes of
        // two halfwords read back from 0x040001C2 at R0 and R0 + 1. The numbers given to
        // NoteEntry, NoteBlock and TakePendingResume are the decimal form of the instruction
        // addresses in the hex comments; for example, 58731240 = 0x03802AE8.
        Recomp.NoteEntry(58731236);
        // __lr keeps the caller's return address with bit 0 cleared; the exit dispatch compares
        // the final jump target with it to decide on a plain return.
        uint __lr = ctx.R14 & 0xFFFFFFFE;
        // Each of the four resume addresses is the head of a wait loop, so a resumed call
        // re-enters that loop and reads the halfword again instead of restarting from the first
        // block.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(58731240)) {
                goto L0;
            }
            if (Recomp.TakePendingResume(58731262)) {
                goto L1;
            }
            if (Recomp.TakePendingResume(58731278)) {
                goto L2;
            }
            if (Recomp.TakePendingResume(58731304)) {
                goto L3;
            }
        }
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 58731236);
            // Every block adds its cycle cost first and calls HandleEvents once Scheduler.Cycles
            // reaches NextEvent, so scheduled events can run while a wait loop spins.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731236); };  // insn @ 0x03802AE4
            ctx.R3 = 67109312; // r3 = 0x040001C0
            ctx.R1 = 128; // r1 = 128
            L0:
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 58731240);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731240); };  // insn @ 0x03802AE8
            ctx.R2 = Loads.Halfword(ctx.R3); // r2 = halfword at 0x040001C0
            // Only bit 7 is tested, and Z is set when it is clear. A set bit adds the 4-cycle cost
            // of the taken branch and repeats the read.
            uint by = ctx.R2 & ctx.R1;
            ctx.Z = by == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L0; // bne 0x03802AE8
            }
            // The whole straight-line block up to the next loop head is charged here at once.
            Scheduler.Cycles += 20;
            // The halfword 35072 (0x8900), formed as 137 << 8, is stored to 0x040001C0 before 159
            // goes to 0x040001C2.
            ctx.R1 = 137; // r1 = 137
            ctx.R1 = ctx.R1 << 8; // r1 = 35072
            Memory.Write16(ctx.R3, (ushort)(ctx.R1)); // halfword at 0x040001C0 = 35072
            ctx.R1 = 67109314; // r1 = 0x040001C2
            ctx.R2 = 159; // r2 = 159
            Memory.Write16(ctx.R1, (ushort)(ctx.R2)); // halfword at 0x040001C2 = 159
            // R3 is set again to 0x040001C2 - 2 = 0x040001C0 for the next poll, and R1 is reloaded
            // with the 128 mask.
            ctx.R3 = ctx.R1 - 2; // r3 = 0x040001C0
            ctx.R1 = 128; // r1 = 128
            L1:
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 58731262);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731262); };  // insn @ 0x03802AFE
            ctx.R2 = Loads.Halfword(ctx.R3); // r2 = halfword at 0x040001C0
            uint do_ = ctx.R2 & ctx.R1;
            ctx.Z = do_ == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L1; // bne 0x03802AFE
            }
            Scheduler.Cycles += 14;
            ctx.R1 = 67109314; // r1 = 0x040001C2
            ctx.R2 = 0; // r2 = 0
            // Writes 0 to 0x040001C2, then polls once more before reading back.
            Memory.Write16(ctx.R1, (ushort)(ctx.R2)); // halfword at 0x040001C2 = 0
            ctx.R3 = ctx.R1 - 2; // r3 = 0x040001C0
            ctx.R1 = 128; // r1 = 128
            L2:
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 58731278);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731278); };  // insn @ 0x03802B0E
            ctx.R2 = Loads.Halfword(ctx.R3); // r2 = halfword at 0x040001C0
            uint if_ = ctx.R2 & ctx.R1;
            ctx.Z = if_ == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L2; // bne 0x03802B0E
            }
            Scheduler.Cycles += 26;
            ctx.R2 = 67109314; // r2 = 0x040001C2
            // The halfword at 0x040001C2 is truncated to its low byte and stored at the address in
            // R0, so the caller must pass a pointer to at least two writable bytes.
            ctx.R1 = Loads.Halfword(ctx.R2); // r1 = halfword at 0x040001C2
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R1 = 129; // r1 = 129
            // 33024 is 0x8100 (129 << 8), a different value from the 0x8900 written at the start.
            ctx.R1 = ctx.R1 << 8; // r1 = 33024
            Memory.Write16(ctx.R3, (ushort)(ctx.R1)); // halfword at 0x040001C0 = 33024
            ctx.R1 = 0; // r1 = 0
            Memory.Write16(ctx.R2, (ushort)(ctx.R1)); // halfword at 0x040001C2 = 0
            // This subtract stores only C and V; N and Z are set again at L3 before anything tests
            // them. C means no borrow (0x040001C2 >= 2), and V is signed overflow: the operands'
            // signs differ and the result's sign differs from the minuend's.
            uint in_ = ctx.R2;
            uint is_ = 2;
            uint on = in_ - is_;
            ctx.C = in_ >= is_;
            ctx.V = (int)((in_ ^ is_) & (in_ ^ on)) < 0;
            ctx.R3 = on;
            ctx.R1 = 128; // r1 = 128
            L3:
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 58731304);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731304); };  // insn @ 0x03802B28
            ctx.R2 = Loads.Halfword(ctx.R3); // r2 = halfword at 0x040001C0
            uint or_ = ctx.R2 & ctx.R1;
            ctx.N = (int)(or_) < 0;
            ctx.Z = or_ == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L3; // bne 0x03802B28
            }
            Scheduler.Cycles += 14;
            ctx.R1 = 67109314; // r1 = 0x040001C2
            ctx.R1 = Loads.Halfword(ctx.R1); // r1 = halfword at 0x040001C2
            // R0 is never changed in this method, so both byte stores go through the caller's
            // pointer.
            Memory.Write8(ctx.R0 + 1, (byte)ctx.R1);
            // The return is an indirect jump through R14. JumpCycles charges it, a target equal to
            // the entry __lr ends the method, and a target matching a loop head continues inside
            // this method.
            uint th = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(th, (th & 1) != 0);
            if ((th & 0xFFFFFFFE) == __lr) {
                goto L4;
            }
            switch (th & 0xFFFFFFFE) {
                case 58731240: goto L0;
                case 58731262: goto L1;
                case 58731278: goto L2;
                case 58731304: goto L3;
            }
            // Unsigned subtraction turns this into a range test. Targets from 58731238
            // (0x03802AE6) to 58731327 (0x03802B3F) that are not loop heads raise JumpError, while
            // any address below the start wraps to a large value and passes on.
            if ((th & 0xFFFFFFFE) - 58731238u < 90u) {
                throw Recomp.JumpError("static_1_03802AE4", 58731316, th);
            }
            uint ti = ctx.R14;
            // Any other target goes to IndirectJump, and TailJump then receives the R14 captured
            // before that call together with __lr.
            Recomp.IndirectJump(ctx, th);
            Recomp.TailJump(ctx, ti, __lr);
            // CPSR bit 5, the Thumb state bit, is cleared and then set from bit 0 of R14, as in
            // ARM interworking, where an odd return address selects Thumb.
            L4:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
	}

	// FUN_03802B40
	public static void FUN_03802B40(RecompContext ctx) {
        // Waits on bit 7 of the halfword at an address read from the word at 58731364 (0x03802B64)
        // and writes 0x8100 there. It then writes 255 to the halfword at an address read from the
        // word at 58731368 and waits on the halfword 2 bytes below that second address. Both
        // addresses come from memory, so the routine touches whatever those two words hold.
        Recomp.NoteEntry(58731328);
        uint __lr = ctx.R14 & 0xFFFFFFFE;
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(58731332)) {
                goto L0;
            }
            if (Recomp.TakePendingResume(58731354)) {
                goto L1;
            }
        }
            Scheduler.Cycles += 6; Recomp.NoteBlock(ctx, 58731328);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731328); };  // insn @ 0x03802B40
            ctx.R2 = Loads.Word(58731364);
            ctx.R0 = 128; // r0 = 128
            L0:
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 58731332);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731332); };  // insn @ 0x03802B44
            // Spins until bit 7 of the halfword at R2 is clear, charging 4 more cycles per repeat.
            ctx.R1 = Loads.Halfword(ctx.R2);
            uint by = ctx.R1 & ctx.R0;
            ctx.Z = by == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L0; // bne 0x03802B44
            }
            Scheduler.Cycles += 18;
            ctx.R0 = 129; // r0 = 129
            // 129 << 8 = 33024 = 0x8100.
            ctx.R0 = ctx.R0 << 8; // r0 = 33024
            Memory.Write16(ctx.R2, (ushort)(ctx.R0));
            ctx.R0 = Loads.Word(58731368);
            ctx.R1 = 255; // r1 = 255
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // R2 becomes the second address minus 2 for the final poll; the L1 loop sets N and Z
            // itself.
            uint do_ = ctx.R0;
            uint if_ = 2;
            uint in_ = do_ - if_;
            ctx.C = do_ >= if_;
            ctx.V = (int)((do_ ^ if_) & (do_ ^ in_)) < 0;
            ctx.R2 = in_;
            ctx.R0 = 128; // r0 = 128
            L1:
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 58731354);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731354); };  // insn @ 0x03802B5A
            ctx.R1 = Loads.Halfword(ctx.R2);
            uint is_ = ctx.R1 & ctx.R0;
            ctx.N = (int)(is_) < 0;
            ctx.Z = is_ == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L1; // bne 0x03802B5A
            }
            // On leaving the last wait, R0 holds 128 and R1 holds the last halfword read; no other
            // result is produced.
            Scheduler.Cycles += 2;
            uint on = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(on, (on & 1) != 0);
            if ((on & 0xFFFFFFFE) == __lr) {
                goto L2;
            }
            switch (on & 0xFFFFFFFE) {
                case 58731332: goto L0;
                case 58731354: goto L1;
            }
            // Unknown targets from 58731330 (0x03802B42) to 58731361 throw JumpError; targets
            // outside that range go through IndirectJump.
            if ((on & 0xFFFFFFFE) - 58731330u < 32u) {
                throw Recomp.JumpError("FUN_03802B40", 58731360, on);
            }
            uint or_ = ctx.R14;
            Recomp.IndirectJump(ctx, on);
            Recomp.TailJump(ctx, or_, __lr);
            L2:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
	}

	// FUN_03802B6C
	public static void FUN_03802B6C(RecompContext ctx) {
        // Saves R3 to R7 and LR, fills a table whose address is the word at 58731488, and calls
        // FUN_03802BFC, then FUN_03802C08 only when R0 comes back zero. It prepares four 40-byte
        // records, runs a polled halfword write sequence with two FUN_03802C2C calls, and restores
        // the stack.
        Recomp.NoteEntry(58731372);
        uint __lr = ctx.R14 & 0xFFFFFFFE;
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(58731388)) {
                goto L0;
            }
            if (Recomp.TakePendingResume(58731402)) {
                goto L1;
            }
            if (Recomp.TakePendingResume(58731410)) {
                goto L2;
            }
            if (Recomp.TakePendingResume(58731416)) {
                goto L3;
            }
            if (Recomp.TakePendingResume(58731426)) {
                goto L4;
            }
            if (Recomp.TakePendingResume(58731434)) {
                goto L5;
            }
            if (Recomp.TakePendingResume(58731444)) {
                goto L6;
            }
            if (Recomp.TakePendingResume(58731464)) {
                goto L7;
            }
            if (Recomp.TakePendingResume(58731474)) {
                goto L8;
            }
            if (Recomp.TakePendingResume(58731482)) {
                goto L9;
            }
        }
            Scheduler.Cycles += 18; Recomp.NoteBlock(ctx, 58731372);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731372); };  // insn @ 0x03802B6C
            // Six words go below SP, with R3 at the lowest address and R14 at SP - 4.
            // SequentialSaving reduces the charge for the consecutive stores, and SP drops by 24.
            uint by = ctx.R13;
            uint do_ = by - 24;
            Memory.Write32(do_ + 0, (uint)ctx.R3);
            Memory.Write32(do_ + 4, (uint)ctx.R4);
            Memory.Write32(do_ + 8, (uint)ctx.R5);
            Memory.Write32(do_ + 12, (uint)ctx.R6);
            Memory.Write32(do_ + 16, (uint)ctx.R7);
            Memory.Write32(do_ + 20, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(do_, 6);
            ctx.R13 = by - 24;
            ctx.R0 = Loads.Word(58731488);
            ctx.R3 = 0; // r3 = 0
            // Word offsets 32, 36 and 40 of the table receive 0, 20 and 20; R2 holds zero for the
            // clearing loop below.
            Memory.Write32(ctx.R0 + 32, (uint)ctx.R3);
            ctx.R1 = 20; // r1 = 20
            Memory.Write32(ctx.R0 + 36, (uint)ctx.R1);
            Memory.Write32(ctx.R0 + 40, (uint)ctx.R1);
            ctx.R2 = ctx.R3;
            L0:
            Scheduler.Cycles += 10; Recomp.NoteBlock(ctx, 58731388);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731388); };  // insn @ 0x03802B7C
            // Each pass stores the zero in R2 at table + 2*R3 before incrementing R3, so halfwords
            // 0 to 15 (byte offsets 0 to 30) are cleared. After the write at offset 30, R3 becomes
            // 16, 16 - 16 gives N = V = false, and blt falls through.
            ctx.R1 = ctx.R3 << 1;
            ctx.R3 = ctx.R3 + 1;
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)(ctx.R2));
            uint if_ = ctx.R3;
            uint in_ = 16;
            uint is_ = if_ - in_;
            ctx.N = (int)(is_) < 0;
            ctx.Z = is_ == 0;
            ctx.C = if_ >= in_;
            ctx.V = (int)((if_ ^ in_) & (if_ ^ is_)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += 4;
                goto L0; // blt 0x03802B7C
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            // R14 is set to the return address 58731402 plus 1, which marks Thumb state.
            // Push/PopActiveCall bracket the call; if an unwind is in progress, the method returns
            // unless TryResumeAt accepts this call site.
            ctx.R14 = 58731403;
            Recomp.PushActiveCall(58731402);
            Funcs.FUN_03802BFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58731402)) { return; }
            L1:
            Scheduler.Cycles += 4;
            // Compares R0 with 0; a nonzero R0 after FUN_03802BFC skips the FUN_03802C08 call.
            uint on = ctx.R0;
            uint or_ = 0;
            uint th = on - or_;
            ctx.N = (int)(th) < 0;
            ctx.Z = th == 0;
            ctx.C = on >= or_;
            ctx.V = (int)((on ^ or_) & (on ^ th)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L2;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 58731411;
            Recomp.PushActiveCall(58731410);
            Funcs.FUN_03802C08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58731410)) { return; }
            L2:
            Scheduler.Cycles += 8;
            // R6 is the base of four records 40 bytes apart (R7 = 40), and R5 counts them from 0.
            ctx.R6 = Loads.Word(58731492);
            ctx.R5 = 0; // r5 = 0
            ctx.R7 = 40; // r7 = 40
            L3:
            Scheduler.Cycles += 10; Recomp.NoteBlock(ctx, 58731416);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731416); };  // insn @ 0x03802B98
            // R4 = 40 * R5 gives the record offset: 0, 40, 80 and 120 for R5 = 0 to 3. Multiply
            // charges cycles based on the multiplier value, and R0 = R6 + R4 is the record passed
            // to FUN_03802C14.
            ctx.R4 = ctx.R5;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R4);
            uint ti = ctx.R7 * ctx.R4;
            ctx.R4 = ti;
            uint tj = ctx.R6;
            uint tk = ctx.R4;
            uint tl = tj + tk;
            ctx.N = (int)(tl) < 0;
            ctx.Z = tl == 0;
            ctx.C = tl < tj;
            ctx.V = (int)((tj ^ tl) & (tk ^ tl)) < 0;
            ctx.R0 = tl;
            Scheduler.Cycles += 4;
            ctx.R14 = 58731427;
            Recomp.PushActiveCall(58731426);
            Funcs.FUN_03802C14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58731426)) { return; }
            L4:
            Scheduler.Cycles += 10;
            // R0 is rebuilt from R6 + R4 after FUN_03802C14 returns, and R1 is loaded from the
            // word at 58731496 before FUN_03802C20 is called on the same record.
            ctx.R1 = Loads.Word(58731496);
            uint tm = ctx.R6;
            uint tn = ctx.R4;
            uint to = tm + tn;
            ctx.N = (int)(to) < 0;
            ctx.Z = to == 0;
            ctx.C = to < tm;
            ctx.V = (int)((tm ^ to) & (tn ^ to)) < 0;
            ctx.R0 = to;
            Scheduler.Cycles += 4;
            ctx.R14 = 58731435;
            Recomp.PushActiveCall(58731434);
            Funcs.FUN_03802C20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58731434)) { return; }
            L5:
            Scheduler.Cycles += 6;
            // With R5 = 4, 4 - 4 gives N = V = false and blt falls through, so exactly four
            // records are processed. Only N and V are stored because blt reads no other flag.
            ctx.R5 = ctx.R5 + 1;
            uint tp = ctx.R5;
            uint tq = 4;
            uint tr = tp - tq;
            ctx.N = (int)(tr) < 0;
            ctx.V = (int)((tp ^ tq) & (tp ^ tr)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += 4;
                goto L3; // blt 0x03802B98
            }
            Scheduler.Cycles += 6;
            ctx.R2 = Loads.Word(58731500);
            ctx.R0 = 128; // r0 = 128
            L6:
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 58731444);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731444); };  // insn @ 0x03802BB4
            ctx.R1 = Loads.Halfword(ctx.R2);
            uint ts = ctx.R1 & ctx.R0;
            ctx.Z = ts == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L6; // bne 0x03802BB4
            }
            Scheduler.Cycles += 18;
            // The halfword written to the polled address is the low 16 bits of the word at
            // 58731504; R1 = 132 is written to the address read from 58731508.
            ctx.R0 = Loads.Word(58731504);
            ctx.R1 = 132; // r1 = 132
            Memory.Write16(ctx.R2, (ushort)(ctx.R0));
            ctx.R0 = Loads.Word(58731508);
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            uint tt = ctx.R0;
            uint tu = 2;
            uint tv = tt - tu;
            ctx.C = tt >= tu;
            ctx.V = (int)((tt ^ tu) & (tt ^ tv)) < 0;
            // R4 is set to that second address minus 2. It is polled at L7 and, after the first
            // FUN_03802C2C call, written with the low halfword of the word at 58731512.
            ctx.R4 = tv;
            ctx.R0 = 128; // r0 = 128
            L7:
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 58731464);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731464); };  // insn @ 0x03802BC8
            ctx.R1 = Loads.Halfword(ctx.R4);
            uint tw = ctx.R1 & ctx.R0;
            ctx.N = (int)(tw) < 0;
            ctx.Z = tw == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L7; // bne 0x03802BC8
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 58731475;
            Recomp.PushActiveCall(58731474);
            Funcs.FUN_03802C2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58731474)) { return; }
            L8:
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Word(58731512);
            Memory.Write16(ctx.R4, (ushort)(ctx.R0));
            Scheduler.Cycles += 4;
            ctx.R14 = 58731483;
            Recomp.PushActiveCall(58731482);
            Funcs.FUN_03802C2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58731482)) { return; }
            L9:
            Scheduler.Cycles += 10;
            // The epilogue pops R3 to R7, then pops the word saved from LR into R3 and uses it as
            // the return target. R3 therefore ends holding the return address rather than its
            // saved value, and SP ends 24 above its post-prologue value.
            uint tx = ctx.R13;
            uint ty = tx;
            ctx.R3 = Memory.Read32(ty + 0);
            ctx.R4 = Memory.Read32(ty + 4);
            ctx.R5 = Memory.Read32(ty + 8);
            ctx.R6 = Memory.Read32(ty + 12);
            ctx.R7 = Memory.Read32(ty + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ty, 5);
            ctx.R13 = tx + 20;
            uint tz = ctx.R13;
            uint ua = tz;
            ctx.R3 = Memory.Read32(ua + 0);
            ctx.R13 = tz + 4;
            uint ub = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(ub, (ub & 1) != 0);
            if ((ub & 0xFFFFFFFE) == __lr) {
                goto L10;
            }
            // Return targets that match an internal block continue there. The JumpError range
            // covers 58731374 (0x03802B6E) up to 58731487.
            switch (ub & 0xFFFFFFFE) {
                case 58731388: goto L0;
                case 58731410: goto L2;
                case 58731416: goto L3;
                case 58731444: goto L6;
                case 58731464: goto L7;
            }
            if ((ub & 0xFFFFFFFE) - 58731374u < 114u) {
                throw Recomp.JumpError("FUN_03802B6C", 58731486, ub);
            }
            uint uc = ctx.R14;
            Recomp.IndirectJump(ctx, ub);
            Recomp.TailJump(ctx, uc, __lr);
            // Here the Thumb bit comes from bit 0 of the popped return address ub, not from R14.
            L10:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ub & 1u) << 5), 0xFF);
	}

	// FUN_03802BFC
	public static void FUN_03802BFC(RecompContext ctx) {
        // Jumps to the address stored in the word at 58731524 (0x03802C04), 8 bytes past its
        // entry. R14 is not changed here, so IndirectJump and TailJump see the caller's return
        // address.
        Recomp.NoteEntry(58731516);
        uint __lr = ctx.R14 & 0xFFFFFFFE;
        // When a resume is pending for 58731520, the entry block and its cycles are skipped and
        // execution starts at the load.
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58731520)) {
            Scheduler.Cycles += 2; Recomp.NoteBlock(ctx, 58731516);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731516); };  // insn @ 0x03802BFC
            Scheduler.Cycles += 4;
        }
            L0: Scheduler.Cycles += 4;
            uint by = Loads.Word(58731524);
            // JumpCycles is told the target is not Thumb. A loaded address equal to the caller's
            // return address just ends the method, and targets 58731518 to 58731523 other than
            // 58731520 throw JumpError.
            Scheduler.Cycles += CPUTiming.JumpCycles(by, false);
            if ((by & 0xFFFFFFFE) == __lr) {
                goto L1;
            }
            switch (by & 0xFFFFFFFE) {
                case 58731520: goto L0;
            }
            if ((by & 0xFFFFFFFE) - 58731518u < 6u) {
                throw Recomp.JumpError("FUN_03802BFC", 58731520, by);
            }
            uint do_ = ctx.R14;
            Recomp.IndirectJump(ctx, by);
            Recomp.TailJump(ctx, do_, __lr);
            L1:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
	}

	// FUN_03802C08
	public static void FUN_03802C08(RecompContext ctx) {
        // Follows the same pattern, jumping through the word at 58731536 (0x03802C10);
        // FUN_03802B6C calls it only when FUN_03802BFC left R0 at zero.
        Recomp.NoteEntry(58731528);
        uint __lr = ctx.R14 & 0xFFFFFFFE;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58731532)) {
            Scheduler.Cycles += 2; Recomp.NoteBlock(ctx, 58731528);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731528); };  // insn @ 0x03802C08
            Scheduler.Cycles += 4;
        }
            L0: Scheduler.Cycles += 4;
            uint by = Loads.Word(58731536);
            Scheduler.Cycles += CPUTiming.JumpCycles(by, false);
            if ((by & 0xFFFFFFFE) == __lr) {
                goto L1;
            }
            switch (by & 0xFFFFFFFE) {
                case 58731532: goto L0;
            }
            if ((by & 0xFFFFFFFE) - 58731530u < 6u) {
                throw Recomp.JumpError("FUN_03802C08", 58731532, by);
            }
            uint do_ = ctx.R14;
            Recomp.IndirectJump(ctx, by);
            Recomp.TailJump(ctx, do_, __lr);
            L1:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
	}

	// FUN_03802C14
	public static void FUN_03802C14(RecompContext ctx) {
        // Follows the same pattern, jumping through the word at 58731548 (0x03802C1C);
        // FUN_03802B6C calls it with R0 pointing at each of the four 40-byte records.
        Recomp.NoteEntry(58731540);
        uint __lr = ctx.R14 & 0xFFFFFFFE;
        if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(58731544)) {
            Scheduler.Cycles += 2; Recomp.NoteBlock(ctx, 58731540);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58731540); };  // insn @ 0x03802C14
            Scheduler.Cycles += 4;
        }
            L0: Scheduler.Cycles += 4;
            uint by = Loads.Word(58731548);
            Scheduler.Cycles += CPUTiming.JumpCycles(by, false);
            if ((by & 0xFFFFFFFE) == __lr) {
                goto L1;
            }
            switch (by & 0xFFFFFFFE) {
                case 58731544: goto L0;
            }
            if ((by & 0xFFFFFFFE) - 58731542u < 6u) {
                throw Recomp.JumpError("FUN_03802C14", 58731544, by);
            }
            uint do_ = ctx.R14;
            Recomp.IndirectJump(ctx, by);
            Recomp.TailJump(ctx, do_, __lr);
            L1:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
    }
	}
}
