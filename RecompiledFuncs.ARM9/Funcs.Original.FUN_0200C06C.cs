/*
 * Runs one ARM routine against the register context `ctx`, entered at 0x0200C06C. It saves R4-R6
 * and LR on the emulated stack, reads a block whose address arrives in R0, and dispatches on the
 * halfword at offset 4 of that block. A zero word at offset 28 returns at once. A nonzero halfword
 * at offset 2 stores 5 into the block that word points to. The values 7, 21, 9 and 26 lead to
 * calls of FUN_0200C260, FUN_0200C1D0, FUN_02004984 and FUN_02004998; other values return. Each
 * call site registers itself so an unwind can stop here, and a later entry with a pending resume
 * jumps straight to the matching label.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// `ctx` carries the emulated registers and flags. On entry R0 holds the block address and
        /// R14 the return address, with bit 0 marking a Thumb caller. Results live only in `ctx`
        /// and emulated memory.
        /// </summary>
        public static void FUN_0200C06C(LibRecomp.RecompContext ctx) {
        // 33603692 is 0x0200C06C, the entry address shown in the push comment below.
        Recomp.NoteEntry(33603692u);
        // The caller's return address with the Thumb bit cleared. Every exit compares the popped
        // address against it to tell an ordinary return from any other jump.
        uint _fn_thumb = ctx.R14 & 4294967294u;
        // Resume dispatch for restart after unwind.
        if (Recomp.HasPendingResume) {
            // Each resume address is the address just after one of the call instructions below, so
            // execution continues after the callee that was interrupted. The push and the block
            // reads are skipped, so the stack and registers are expected to be restored already.
            if (Recomp.TakePendingResume(33603732u)) goto L0;
            if (Recomp.TakePendingResume(33603748u)) goto L1;
            if (Recomp.TakePendingResume(33603758u)) goto L2;
            if (Recomp.TakePendingResume(33603766u)) goto L3;
            if (Recomp.TakePendingResume(33603768u)) goto L4;
            if (Recomp.TakePendingResume(33603776u)) goto L5;
            if (Recomp.TakePendingResume(33603778u)) goto L6;
            if (Recomp.TakePendingResume(33603788u)) goto L7;
            if (Recomp.TakePendingResume(33603832u)) goto L8;
            if (Recomp.TakePendingResume(33603838u)) goto L9;
            if (Recomp.TakePendingResume(33603848u)) goto L10;
            if (Recomp.TakePendingResume(33603864u)) goto L11;
            if (Recomp.TakePendingResume(33603866u)) goto L12;
            if (Recomp.TakePendingResume(33603872u)) goto L13;
        }
        // Cycles are charged per straight-line block before it runs, and pending scheduler events
        // are serviced only here, once per entry.
        Scheduler.Cycles += CPUTiming.FetchCycles(33603680, 5, true);
        Recomp.NoteBlock(ctx, 33603692u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33603692u);
    // 0x0200c06c: push		{r4, r5, r6, lr}
        {
            // Stores R4, R5, R6 and LR in ascending order at SP-16, mirroring the layout the pops
            // below read back. SP is updated only after all four writes.
            uint _addr = ctx.R13;
            uint _new_sp = _addr - 16u;
            Memory.Write32(_new_sp + 0u, ctx.R4);
            Memory.Write32(_new_sp + 4u, ctx.R5);
            Memory.Write32(_new_sp + 8u, ctx.R6);
            Memory.Write32(_new_sp + 12u, ctx.R14);
            // Four consecutive word writes are cheaper than four separate accesses, so the saving
            // is subtracted from the charged cycles.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_new_sp, 4, true);
            ctx.R13 = _new_sp;
        }
        // R2 keeps the block address for the reads below. R0 is reused for the dispatch value.
        ctx.R2 = ctx.R0;
        // R4 holds the pointer at offset 28 for the rest of the routine. Every call receives it in
        // R0 and every store targets it.
        ctx.R4 = Loads.Word(ctx.R2 + 28u);
        {
            uint _lhs = ctx.R4;
            uint _rhs = 0u;
            uint _r = _lhs - _rhs;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0u;
            ctx.C = _lhs >= _rhs; // ARM carry = NOT borrow
            ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _r)) < 0;
        }
        // A null pointer at offset 28 skips all work and goes straight to the pop and return.
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603872, true);
            goto L13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33603680, 3, true);
        // Only Z is updated by this compare. N keeps its earlier value, which no later test reads
        // before it is set again.
        ctx.R0 = Loads.Halfword(ctx.R2 + 2u);
        {
            uint _lhs = ctx.R0;
            uint _rhs = 0u;
            uint _r = _lhs - _rhs;
            ctx.Z = _r == 0u;
            ctx.C = _lhs >= _rhs; // ARM carry = NOT borrow
            ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _r)) < 0;
        }
        // A nonzero halfword at offset 2 takes the L12 path, which writes 5 and returns without
        // looking at offset 4.
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603866, true);
            goto L12;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33603680, 2, true) + CPUTiming.FetchCycles(33603712, 1, true);
        // The value is an unsigned halfword of 0 to 65535, so the signed comparisons below order
        // it the same as unsigned ones.
        ctx.R0 = Loads.Halfword(ctx.R2 + 4u);
        {
            uint _lhs = ctx.R0;
            uint _rhs = 21u;
            uint _r = _lhs - _rhs;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0u;
            ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _r)) < 0;
        }
        // Greater than 21 (Z clear and N equal to V) falls through to L0 after this block. The
        // else branch handles 21 and below.
        if (!ctx.Z && ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603732, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603712, 1, true);
        // Having ruled out greater than, greater or equal here means exactly 21, which goes to L1.
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603748, true);
            goto L1;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33603712, 2, true);
            {
                uint _lhs = ctx.R0;
                uint _rhs = 9u;
                uint _r = _lhs - _rhs;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _lhs >= _rhs; // ARM carry = NOT borrow
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _r)) < 0;
            }
        // Values 10 to 20 return without doing anything.
        if (!ctx.Z && ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603872, true);
            goto L13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33603712, 2, true);
            {
                uint _lhs = ctx.R0;
                uint _rhs = 7u;
                uint _r = _lhs - _rhs;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _lhs >= _rhs; // ARM carry = NOT borrow
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _r)) < 0;
            }
        // Values below 7 return without doing anything.
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603872, true);
            goto L13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33603712, 1, true);
        // Exactly 7 goes to L4, a single FUN_0200C260 call.
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603768, true);
            goto L4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33603712, 2, true);
        {
            uint _lhs = ctx.R0;
            uint _rhs = 9u;
            uint _r = _lhs - _rhs;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0u;
            ctx.C = _lhs >= _rhs; // ARM carry = NOT borrow
            ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _r)) < 0;
        }
        // Exactly 9 goes to L6. The only value left to fall through is 8, which pops and returns.
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603778, true);
            goto L6;
        }
        // The extra cycle is the internal cycle of a load-multiple.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33603712, 1, true);
        {
            uint _addr = ctx.R13;
            ctx.R4 = Memory.Read32(_addr + 0u);
            ctx.R5 = Memory.Read32(_addr + 4u);
            ctx.R6 = Memory.Read32(_addr + 8u);
            uint _popped_pc = Memory.Read32(_addr + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = _addr + 16u;
            // Branch to popped PC (arch-dependent exit).
            Scheduler.Cycles += CPUTiming.JumpCycles(_popped_pc, (_popped_pc & 1u) != 0);
            // Equal to the entry LR means a normal return. Otherwise the popped value was changed
            // on the stack and is treated as a jump.
            if ((_popped_pc & ~1u) != _fn_thumb) {
            switch (_popped_pc & ~1u) {
                case 33603732: goto L0;
                case 33603748: goto L1;
                case 33603768: goto L4;
                case 33603778: goto L6;
                case 33603832: goto L8;
                case 33603866: goto L12;
                case 33603872: goto L13;
            }
            // Unsigned subtraction turns addresses below 33603694 into huge values, so only the
            // 194-byte window starting there can throw. For example, 33603700 gives 6 < 194 and
            // throws, because it has no label in the switch.
            if ((_popped_pc & ~1u) - 33603694 < 194) throw Recomp.JumpError("FUN_0200C06C", 33603730u, _popped_pc);
            // Any address outside the window is handed to IndirectJump. TailJump then receives the
            // current LR and this routine's caller address.
            uint _tail_lr = ctx.R14;
            Recomp.IndirectJump(ctx, _popped_pc);
            Recomp.TailJump(ctx, _tail_lr, _fn_thumb);
            }
            // Ordinary return: bit 0 of the popped return address is copied into CPSR bit
            // 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_popped_pc & 1u) << 5), 0xFF);
            return;
        }
        }
        // Reached for values above 21. Above 26, 22 to 24, and 25 all return, so only 26
        // continues, to the L6 path shared with 9.
        L0:
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603712, 2, true);
            {
                uint _lhs = ctx.R0;
                uint _rhs = 26u;
                uint _r = _lhs - _rhs;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _lhs >= _rhs; // ARM carry = NOT borrow
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _r)) < 0;
            }
        if (!ctx.Z && ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603872, true);
            goto L13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33603712, 2, true);
            {
                uint _lhs = ctx.R0;
                uint _rhs = 25u;
                uint _r = _lhs - _rhs;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _lhs >= _rhs; // ARM carry = NOT borrow
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _r)) < 0;
            }
        // Less than 25 covers 22, 23 and 24.
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603872, true);
            goto L13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33603712, 1, true);
        // Exactly 25 also returns without doing anything.
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603872, true);
            goto L13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33603712, 1, true) + CPUTiming.FetchCycles(33603744, 1, true);
        {
            uint _lhs = ctx.R0;
            uint _rhs = 26u;
            uint _r = _lhs - _rhs;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0u;
            ctx.C = _lhs >= _rhs; // ARM carry = NOT borrow
            ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _r)) < 0;
        }
        // At this point 26 is the only value left from the checks above, so the branch to L6 is
        // taken on that path.
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603778, true);
            goto L6;
        }
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33603744, 1, true);
        {
            uint _addr = ctx.R13;
            ctx.R4 = Memory.Read32(_addr + 0u);
            ctx.R5 = Memory.Read32(_addr + 4u);
            ctx.R6 = Memory.Read32(_addr + 8u);
            uint _popped_pc = Memory.Read32(_addr + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = _addr + 16u;
            // Branch to popped PC (arch-dependent exit).
            Scheduler.Cycles += CPUTiming.JumpCycles(_popped_pc, (_popped_pc & 1u) != 0);
            if ((_popped_pc & ~1u) != _fn_thumb) {
            switch (_popped_pc & ~1u) {
                case 33603732: goto L0;
                case 33603748: goto L1;
                case 33603768: goto L4;
                case 33603778: goto L6;
                case 33603832: goto L8;
                case 33603866: goto L12;
                case 33603872: goto L13;
            }
            if ((_popped_pc & ~1u) - 33603694 < 194) throw Recomp.JumpError("FUN_0200C06C", 33603746u, _popped_pc);
            uint _tail_lr = ctx.R14;
            Recomp.IndirectJump(ctx, _popped_pc);
            Recomp.TailJump(ctx, _tail_lr, _fn_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_popped_pc & 1u) << 5), 0xFF);
            return;
        }
        }
        // Value 21: calls FUN_0200C1D0 with R0 = pointer, R1 = halfword at block+18 and R2 = word
        // at block+12. It then calls FUN_0200C260 with R1 = 0.
        L1:
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603744, 5, true);
        ctx.R1 = Loads.Halfword(ctx.R2 + 18u);
        // R2 is overwritten here, so the block address is no longer available after this point.
        ctx.R2 = Loads.Word(ctx.R2 + 12u);
        {
            uint _lhs = ctx.R4;
            uint _rhs = 0u;
            uint _r = _lhs + _rhs;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0u;
            ctx.C = _r < _lhs; // ARM carry = unsigned overflow
            ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0;
            ctx.R0 = _r;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(33604048, true);
        // The return address is the next call-site address plus 1, so bit 0 marks a Thumb return.
        // 33603758 is also the L2 resume address.
        ctx.R14 = 33603759u;
        Recomp.PushActiveCall(33603758u);
        Funcs.FUN_0200C1D0(ctx);
        Recomp.PopActiveCall();
        // If the callee started an unwind, this frame returns unless TryResumeAt claims the unwind
        // for this call site, in which case execution continues at L2.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33603758u)) return;
        }
        L2:
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603744, 4, true);
        {
            uint _lhs = ctx.R4;
            uint _rhs = 0u;
            uint _r = _lhs + _rhs;
            ctx.C = _r < _lhs; // ARM carry = unsigned overflow
            ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0;
            ctx.R0 = _r;
        }
        // The flags are set as for a zero result (N clear, Z set) because R1 is loaded with 0 by a
        // flag-setting move.
        ctx.N = (int)(0u) < 0;
        ctx.Z = 0u == 0u;
        ctx.R1 = 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(33604192, true);
        ctx.R14 = 33603767u;
        Recomp.PushActiveCall(33603766u);
        Funcs.FUN_0200C260(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33603766u)) return;
        }
        // Pops the saved registers and returns to the caller of the 21 path.
        L3:
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33603744, 1, true);
        {
            uint _addr = ctx.R13;
            ctx.R4 = Memory.Read32(_addr + 0u);
            ctx.R5 = Memory.Read32(_addr + 4u);
            ctx.R6 = Memory.Read32(_addr + 8u);
            uint _popped_pc = Memory.Read32(_addr + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = _addr + 16u;
            // Branch to popped PC (arch-dependent exit).
            Scheduler.Cycles += CPUTiming.JumpCycles(_popped_pc, (_popped_pc & 1u) != 0);
            if ((_popped_pc & ~1u) != _fn_thumb) {
            switch (_popped_pc & ~1u) {
                case 33603732: goto L0;
                case 33603748: goto L1;
                case 33603768: goto L4;
                case 33603778: goto L6;
                case 33603832: goto L8;
                case 33603866: goto L12;
                case 33603872: goto L13;
            }
            if ((_popped_pc & ~1u) - 33603694 < 194) throw Recomp.JumpError("FUN_0200C06C", 33603766u, _popped_pc);
            uint _tail_lr = ctx.R14;
            Recomp.IndirectJump(ctx, _popped_pc);
            Recomp.TailJump(ctx, _tail_lr, _fn_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_popped_pc & 1u) << 5), 0xFF);
            return;
        }
        }
        // Value 7: one FUN_0200C260 call with R0 = pointer and R1 = 0, then return through L5.
        L4:
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603744, 4, true);
        {
            uint _lhs = ctx.R4;
            uint _rhs = 0u;
            uint _r = _lhs + _rhs;
            ctx.C = _r < _lhs; // ARM carry = unsigned overflow
            ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0;
            ctx.R0 = _r;
        }
        ctx.N = (int)(0u) < 0;
        ctx.Z = 0u == 0u;
        ctx.R1 = 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(33604192, true);
        ctx.R14 = 33603777u;
        Recomp.PushActiveCall(33603776u);
        Funcs.FUN_0200C260(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33603776u)) return;
        }
        L5:
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33603776, 1, true);
        {
            uint _addr = ctx.R13;
            ctx.R4 = Memory.Read32(_addr + 0u);
            ctx.R5 = Memory.Read32(_addr + 4u);
            ctx.R6 = Memory.Read32(_addr + 8u);
            uint _popped_pc = Memory.Read32(_addr + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = _addr + 16u;
            // Branch to popped PC (arch-dependent exit).
            Scheduler.Cycles += CPUTiming.JumpCycles(_popped_pc, (_popped_pc & 1u) != 0);
            if ((_popped_pc & ~1u) != _fn_thumb) {
            switch (_popped_pc & ~1u) {
                case 33603732: goto L0;
                case 33603748: goto L1;
                case 33603768: goto L4;
                case 33603778: goto L6;
                case 33603832: goto L8;
                case 33603866: goto L12;
                case 33603872: goto L13;
            }
            if ((_popped_pc & ~1u) - 33603694 < 194) throw Recomp.JumpError("FUN_0200C06C", 33603776u, _popped_pc);
            uint _tail_lr = ctx.R14;
            Recomp.IndirectJump(ctx, _popped_pc);
            Recomp.TailJump(ctx, _tail_lr, _fn_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_popped_pc & 1u) << 5), 0xFF);
            return;
        }
        }
        // Values 9 and 26 arrive here with R2 still holding the block address, because the path
        // that overwrites it (L1) is not taken.
        L6:
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33603776, 5, true);
            ctx.R0 = Loads.Halfword(ctx.R2 + 18u);
            ctx.R5 = 1u;
            {
                // A register shift uses only the low byte of R0, and a shift of 32 or more gives
                // 0. For example, a halfword of 3 gives R5 = 8, while 40 gives R5 = 0.
                uint _rm = ctx.R0 & 0xFFu;
                ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R5, _rm, ctx.C);
                uint _r = LibRecomp.Shifter.LSL(ctx.R5, _rm);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.R5 = _r;
            }
        // FUN_02004984 is called in ARM state (JumpCycles with false). Its result comes back in
        // R0.
        Scheduler.Cycles += CPUTiming.JumpCycles(33573252, false);
        ctx.R14 = 33603789u;
        Recomp.PushActiveCall(33603788u);
        Funcs.FUN_02004984(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33603788u)) return;
        }
        L7:
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603776, 10, true) + CPUTiming.FetchCycles(33603808, 4, true);
        // R3 becomes the 16-bit inverse of the bit mask. For example, R5 = 8 gives R3 = 0xFFF7;
        // the shift pair discards the upper half.
        ctx.R3 = ~ctx.R5;
        ctx.R3 = ctx.R3 << 16;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33603876);
        ctx.R2 = 2056u;
        // The result of FUN_02004984 is kept in R1 because R0 is reused below. It is passed on to
        // FUN_02004998 at L8.
        ctx.R1 = ctx.R0;
        // The halfword at pointer+2056 selects a slot. Slots are 512 bytes apart, since R6 = index
        // << 9; for example, index 2 gives offset 1024.
        ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R2);
        ctx.R3 = ctx.R3 >> 16;
        ctx.R2 = ctx.R2 + 16u;
        ctx.R6 = ctx.R0 << 9;
        ctx.R5 = Loads.Halfword(ctx.R4 + ctx.R6);
        ctx.R5 = ctx.R5 & ctx.R3;
        // Clears the selected bit in the first halfword of the slot and writes it back as 16 bits.
        Memory.Write16(ctx.R4 + ctx.R6, (ushort)ctx.R5);
        // R2 was advanced to 2072, so this reads the halfword at pointer+2072. Only a value of 1
        // also clears the bit in the next slot.
        ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R2);
        {
            uint _lhs = ctx.R2;
            uint _rhs = 1u;
            uint _r = _lhs - _rhs;
            ctx.Z = _r == 0u;
        }
        // If the halfword at pointer+2072 is not 1, only the one slot is changed and execution
        // goes to L8.
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603832, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603808, 8, true);
        ctx.R2 = ctx.R0 + 1u;
        ctx.R0 = 3u;
        ctx.R0 = ctx.R0 & ctx.R2;
        ctx.R0 = ctx.R0 << 16;
        // The next slot index wraps modulo 4, then the shifts multiply it by 512. For example,
        // index 3 gives (4 & 3) = 0, so offset 0; index 1 gives 2, so offset 1024.
        ctx.R2 = ctx.R0 >> 7;
        ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R2);
        ctx.R0 = ctx.R0 & ctx.R3;
        Memory.Write16(ctx.R4 + ctx.R2, (ushort)ctx.R0);
        }
        }
        // Passes the saved FUN_02004984 result to FUN_02004998, again in ARM state.
        L8:
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603808, 3, true);
        {
            uint _lhs = ctx.R1;
            uint _rhs = 0u;
            uint _r = _lhs + _rhs;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0u;
            ctx.C = _r < _lhs; // ARM carry = unsigned overflow
            ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0;
            ctx.R0 = _r;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(33573272, false);
        ctx.R14 = 33603839u;
        Recomp.PushActiveCall(33603838u);
        Funcs.FUN_02004998(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33603838u)) return;
        }
        L9:
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603808, 1, true) + CPUTiming.FetchCycles(33603840, 4, true);
        {
            uint _lhs = ctx.R4;
            uint _rhs = 0u;
            uint _r = _lhs + _rhs;
            ctx.C = _r < _lhs; // ARM carry = unsigned overflow
            ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0;
            ctx.R0 = _r;
        }
        ctx.R1 = 0u;
        ctx.N = (int)(0u) < 0;
        ctx.Z = 0u == 0u;
        // R5 is set to 0 here and is read back as R1 for the second FUN_0200C260 call at L10.
        ctx.R5 = 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(33604192, true);
        ctx.R14 = 33603849u;
        Recomp.PushActiveCall(33603848u);
        Funcs.FUN_0200C260(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33603848u)) return;
        }
        // The halfword at pointer+2072 is re-read after the calls. Unless it equals 1, the routine
        // returns without the second FUN_0200C260 call.
        L10:
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603840, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33603880);
            ctx.R0 = 2072u;
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
        {
            uint _lhs = ctx.R0;
            uint _rhs = 1u;
            uint _r = _lhs - _rhs;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0u;
            ctx.C = _lhs >= _rhs; // ARM carry = NOT borrow
            ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _r)) < 0;
        }
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33603872, true);
            goto L13;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33603840, 4, true);
        // The second call passes R0 = pointer and R1 = R5, which L9 set to 0.
        ctx.R0 = ctx.R4;
        {
            uint _lhs = ctx.R5;
            uint _rhs = 0u;
            uint _r = _lhs + _rhs;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0u;
            ctx.C = _r < _lhs; // ARM carry = unsigned overflow
            ctx.V = (int)((_lhs ^ _r) & (_rhs ^ _r)) < 0;
            ctx.R1 = _r;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(33604192, true);
        ctx.R14 = 33603865u;
        Recomp.PushActiveCall(33603864u);
        Funcs.FUN_0200C260(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33603864u)) return;
        }
        L11:
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33603840, 1, true);
        {
            uint _addr = ctx.R13;
            ctx.R4 = Memory.Read32(_addr + 0u);
            ctx.R5 = Memory.Read32(_addr + 4u);
            ctx.R6 = Memory.Read32(_addr + 8u);
            uint _popped_pc = Memory.Read32(_addr + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = _addr + 16u;
            // Branch to popped PC (arch-dependent exit).
            Scheduler.Cycles += CPUTiming.JumpCycles(_popped_pc, (_popped_pc & 1u) != 0);
            if ((_popped_pc & ~1u) != _fn_thumb) {
            switch (_popped_pc & ~1u) {
                case 33603732: goto L0;
                case 33603748: goto L1;
                case 33603768: goto L4;
                case 33603778: goto L6;
                case 33603832: goto L8;
                case 33603866: goto L12;
                case 33603872: goto L13;
            }
            if ((_popped_pc & ~1u) - 33603694 < 194) throw Recomp.JumpError("FUN_0200C06C", 33603864u, _popped_pc);
            uint _tail_lr = ctx.R14;
            Recomp.IndirectJump(ctx, _popped_pc);
            Recomp.TailJump(ctx, _tail_lr, _fn_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_popped_pc & 1u) << 5), 0xFF);
            return;
        }
        }
        // A nonzero halfword at block+2 stores 5 at pointer+2076, then falls into L13 to return.
        L12:
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(33603840, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33603884);
            ctx.R0 = 2076u;
            // The flags are those of a flag-setting move of 5: N and Z are both clear.
            ctx.N = (int)(5u) < 0;
            ctx.Z = 5u == 0u;
            ctx.R1 = 5u;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R1);
        }
        // Shared exit for the null-pointer case, the out-of-range values and the L12 store. It
        // restores R4-R6 and branches to the popped address.
        L13:
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33603872, 1, true);
            {
                uint _addr = ctx.R13;
                ctx.R4 = Memory.Read32(_addr + 0u);
                ctx.R5 = Memory.Read32(_addr + 4u);
                ctx.R6 = Memory.Read32(_addr + 8u);
                uint _popped_pc = Memory.Read32(_addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
                ctx.R13 = _addr + 16u;
                // Branch to popped PC (arch-dependent exit).
                Scheduler.Cycles += CPUTiming.JumpCycles(_popped_pc, (_popped_pc & 1u) != 0);
                if ((_popped_pc & ~1u) != _fn_thumb) {
                switch (_popped_pc & ~1u) {
                    case 33603732: goto L0;
                    case 33603748: goto L1;
                    case 33603768: goto L4;
                    case 33603778: goto L6;
                    case 33603832: goto L8;
                    case 33603866: goto L12;
                    case 33603872: goto L13;
                }
                // The JumpError carries 33603872 as the address where this exit was taken, so each
                // exit reports a different source.
                if ((_popped_pc & ~1u) - 33603694 < 194) throw Recomp.JumpError("FUN_0200C06C", 33603872u, _popped_pc);
                uint _tail_lr = ctx.R14;
                Recomp.IndirectJump(ctx, _popped_pc);
                Recomp.TailJump(ctx, _tail_lr, _fn_thumb);
                }
                // Ordinary return: bit 0 of the popped address becomes CPSR bit 5, so the caller
                // resumes in the instruction state it called from.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_popped_pc & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
}
