/*
 * Emulates four ARM7 routines on a RecompContext register file. Each block charges its cycles to
 * Scheduler.Cycles and calls Recomp.HandleEvents once the count reaches Scheduler.NextEvent.
 * FUN_038039A8 saves the interrupted state, picks a handler through a mask table, runs it inside a
 * nesting counter and a stack swap, then undoes both. FUN_03803B00 runs a setup sequence through a
 * chain of calls, guarded by a flag word. The other two jump to an address read from a fixed word.
 * Every routine keeps its incoming R14 as its return address, so a jump target equal to it ends
 * the routine.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
#pragma warning disable CS8981
    public static partial class Original {
        //Entrypoint: 0x038039a8
        public static void FUN_038039A8(RecompContext ctx) {
            // Shared by both call sites and the closing return loop. Its bit 0, after the loop,
            // decides the Thumb state written into CPSR.
            uint _target;
            Recomp.NoteEntry(0x038039a8);
            // Return address with bit 0 cleared. The closing loop compares the popped target
            // against it to tell a plain return from any other jump.
            uint state_038039a8 = (ctx.R14 & ~(uint)1);
            // On re-entry with a pending resume, the saved address picks the label to continue
            // from, and the prologue pushes are skipped.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x03803a10)) goto state_03803a10;
                if (Recomp.TakePendingResume(0x03803a50)) goto state_03803a50;
                if (Recomp.TakePendingResume(0x03803a60)) goto state_03803a60;
                if (Recomp.TakePendingResume(0x03803adc)) goto state_03803adc;
            }
            Scheduler.Cycles += 0x42;
            Recomp.NoteBlock(ctx, 0x038039a8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038039a8);
            { uint _sp = ctx.R13;
            Memory.Write32(_sp - 4, ctx.R14);
            ctx.R13 = _sp - 4;
            }
            // SPSR is pushed now and popped back into SPSR near the end, after the mode switches
            // that happen in between.
            ctx.R0 = ctx.SPSR;
            { uint _sp = ctx.R13;
            Memory.Write32(_sp - 4, ctx.R0);
            ctx.R13 = _sp - 4;
            }
            { uint _b = ctx.R13 - 8;
            // Stores the user-mode R13 and R14 as two words below SP; SequentialSaving refunds the
            // cycles of the second, sequential access.
            Memory.Write32(_b, ctx.ReadUserRegister(13));
            Memory.Write32(_b + 4, ctx.ReadUserRegister(14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_b, 2);
            ctx.R13 = ctx.R13 - 8;
            }
            ctx.R0 = (uint)0x9f;
            ctx.WriteCPSR(ctx.R0, 1);
            Recomp.NoteBlock(ctx, 0x038039c4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038039c4);
            ctx.R1 = 0x038053b8;
            // The halfword at 0x038053ba is a nesting counter: it is raised here and lowered at
            // exit, and a value of 1 marks the outermost entry.
            ctx.R0 = Loads.Halfword(ctx.R1 + 2);
            ctx.R0 = ctx.R0 + (uint)0x1;
            Memory.Write16((uint)(ctx.R1 + 2), (ushort)(ctx.R0));
            ctx.R1 = 0x03807464;
            {
            uint _rn = ctx.R0; uint _op2 = (uint)0x1;
            uint _r = _rn - _op2;
            ctx.Z = _r == 0;
            ctx.C = _rn >= _op2;
            ctx.V = (int)((_rn ^ _op2) & (_rn ^ _r)) < 0;
            }
            // Only on the outermost entry, SP is swapped with the word at 0x03807468: the current
            // SP is stored there and the stored value becomes SP. The same swap at exit undoes it.
            if (ctx.Z) ctx.R0 = ctx.R13;
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R13 = Loads.Word((uint)(ctx.R1 + 4)); }
            if (ctx.Z) Memory.Write32((uint)(ctx.R1 + 4), ctx.R0);
            { uint _sp = ctx.R13;
            // The caller's R3 is pushed on the possibly swapped stack; after the handler it is
            // popped and merged with the handler's changes.
            Memory.Write32(_sp - 4, ctx.R3);
            ctx.R13 = _sp - 4;
            }
            ctx.R1 = 0x03804f28;
            // 0x03804f28 holds 8-byte entries of {mask, index}. Entry 0's mask is tested against
            // R2 before the scan.
            ctx.R0 = Loads.Word((uint)(ctx.R1));
            {
            uint _r = ctx.R0 & ctx.R2;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            }
            // If entry 0 matches, its mask goes to R12+0x214, and its index picks a handler from
            // the word table at 0x0380520c. Control then goes straight to the call, skipping the
            // R12+0x210 update below.
            if (!ctx.Z) Memory.Write32((uint)(ctx.R12 + 0x214), ctx.R0);
            if (!ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Word((uint)(ctx.R1 + 4)); }
            if (!ctx.Z) { Scheduler.Cycles += 4; ctx.R3 = 0x0380520c; }
            if (!ctx.Z) { Scheduler.Cycles += 2; ctx.R0 = Loads.Word((uint)(ctx.R3 + (ctx.R0 << 2))); }
            if (!ctx.Z) { Scheduler.Cycles += 4; goto state_03803a50; }
            Scheduler.Cycles += 2;
            // The scan starts at entry 1 because entry 0 was already tested.
            ctx.R3 = (uint)0x1;
            state_03803a10: ;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x03803a10);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803a10);
            // Entry address is R1 + R3*8; for R3 = 2 the mask is read from 0x03804f38. The loop
            // stops only at the first entry whose mask shares a bit with R2.
            ctx.R0 = Loads.Word((uint)(ctx.R1 + (ctx.R3 << 3)));
            {
            uint _r = ctx.R0 & ctx.R2;
            ctx.Z = _r == 0;
            }
            if (ctx.Z) ctx.R3 = ctx.R3 + (uint)0x1;
            if (ctx.Z) { Scheduler.Cycles += 4; goto state_03803a10; }
            Scheduler.Cycles += 38;
            // The stored value is the entry's whole mask word, not its AND with R2.
            Memory.Write32((uint)(ctx.R12 + 0x214), ctx.R0);
            ctx.R0 = ctx.R1 + (ctx.R3 << 3);
            ctx.R2 = Loads.Word((uint)(ctx.R0 + 4));
            ctx.R3 = 0x0380520c;
            // Handler address = word at 0x0380520c + index*4; for index 3 that is the word at
            // 0x03805218.
            ctx.R0 = Loads.Word((uint)(ctx.R3 + (ctx.R2 << 2)));
            ctx.R2 = 0x038053b8;
            ctx.R3 = Loads.Halfword(ctx.R2 + 2);
            {
            uint _rn = ctx.R3; uint _op2 = (uint)0x1;
            uint _r = _rn - _op2;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _rn >= _op2;
            ctx.V = (int)((_rn ^ _op2) & (_rn ^ _r)) < 0;
            }
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R2 = Loads.Word((uint)(ctx.R1)); }
            if (ctx.Z) Memory.Write32((uint)(ctx.R12 + 0x210), ctx.R2);
            if (ctx.Z) ctx.R2 = (uint)0x1f;
            if (ctx.Z) {
                ctx.WriteCPSR(ctx.R2, 1);
                Recomp.NoteBlock(ctx, 0x03803a50);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803a50);
            }
            state_03803a50: ;
            Scheduler.Cycles += 10;
            // The value at R12+0x210 at call time is pushed, so that after the call the bits the
            // handler changed can be found.
            ctx.R1 = Loads.Word((uint)(ctx.R12 + 0x210));
            { uint _sp = ctx.R13;
            Memory.Write32(_sp - 4, ctx.R1);
            ctx.R13 = _sp - 4;
            }
            // If the handler unwinds, execution resumes at 0x03803adc or 0x03803a60 when either is
            // the resume point; otherwise this function returns at once.
            ctx.R14 = 0x03803a60;
            {
            _target = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
            ctx.R14 = 0x03803a60;
            Recomp.LookupFunc(_target).Invoke(ctx);
            if (Recomp.IsUnwinding) {
                if (Recomp.TryResumeAt(0x03803adc)) goto state_03803adc;
                if (!Recomp.TryResumeAt(0x03803a60)) return;
            }
            }
            state_03803a60: ;
            Scheduler.Cycles += 82;
            // IRQs are masked again before the counter, the stack and R12+0x210 are touched.
            ctx.R0 = (uint)0x9f;
            ctx.WriteCPSR(ctx.R0, 1);
            Recomp.NoteBlock(ctx, 0x03803a68);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803a68);
            // Until here R12 is whatever the caller supplied; from now on the +0x210 accesses use
            // 0x04000210.
            ctx.R12 = 0x04000000;
            { uint _b = ctx.R13;
            ctx.R0 = Memory.Read32(_b);
            ctx.R13 = _b + 4; }
            ctx.R1 = Loads.Word((uint)(ctx.R12 + 0x210));
            // R2 = bits changed by the handler; R1 = bits it set; R0 = bits it cleared. Example:
            // pushed 0b0011, now 0b0110 gives set 0b0100 and cleared 0b0001.
            ctx.R2 = ctx.R0 ^ ctx.R1;
            ctx.R1 = ctx.R2 & ctx.R1;
            ctx.R0 = ctx.R2 & ctx.R0;
            { uint _b = ctx.R13;
            // Pops the caller's R3 pushed at entry and applies the handler's changes to it. With
            // the example above, 0b1001 becomes (0b1001|0b0100)&~0b0001 = 0b1100, which is then
            // written to 0x04000210.
            ctx.R3 = Memory.Read32(_b);
            ctx.R13 = _b + 4; }
            ctx.R3 = ctx.R3 | ctx.R1;
            ctx.R3 = ctx.R3 & ~ctx.R0;
            Memory.Write32((uint)(ctx.R12 + 0x210), ctx.R3);
            ctx.R2 = 0x038053b8;
            ctx.R3 = 0x03807464;
            ctx.R0 = Loads.Halfword(ctx.R2 + 2);
            {
            // Lowers the nesting counter. Z is set when it reaches zero, and R1 keeps the new
            // count for the test further down.
            uint _rn = ctx.R0; uint _op2 = (uint)0x1;
            uint _r = _rn - _op2;
            ctx.Z = _r == 0;
            ctx.C = _rn >= _op2;
            ctx.V = (int)((_rn ^ _op2) & (_rn ^ _r)) < 0;
            ctx.R1 = _r;
            }
            Memory.Write16((uint)(ctx.R2 + 2), (ushort)(ctx.R1));
            // Only when the count reached zero, the SP swap from entry is reversed, exchanging SP
            // with the word at 0x03807468 again.
            if (ctx.Z) ctx.R0 = ctx.R13;
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R13 = Loads.Word((uint)(ctx.R3 + 4)); }
            if (ctx.Z) Memory.Write32((uint)(ctx.R3 + 4), ctx.R0);
            ctx.R0 = (uint)0x92;
            ctx.WriteCPSR(ctx.R0, 1);
            Recomp.NoteBlock(ctx, 0x03803ab8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803ab8);
            { uint _b = ctx.R13;
            // Restores the user-mode R13 and R14 saved at entry.
            ctx.WriteUserRegister(13, Memory.Read32(_b));
            ctx.WriteUserRegister(14, Memory.Read32(_b + 4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_b, 2);
            ctx.R13 = ctx.R13 + 8;
            }
            { uint _b = ctx.R13;
            ctx.R0 = Memory.Read32(_b);
            ctx.R13 = _b + 4; }
            // Pops the SPSR value pushed at entry.
            ctx.WriteSPSR(ctx.R0, 9);
            {
            // R1 still holds the lowered counter. Only when it is zero is 0x037fb9f8 called,
            // before the return.
            uint _r = ctx.R1 & ctx.R1;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            }
            if (ctx.Z) { Scheduler.Cycles += 4; ctx.R0 = 0x037fb9f8; }
            if (ctx.Z) ctx.R14 = 0x03803adc;
            if (ctx.Z) {
                _target = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                ctx.R14 = 0x03803adc;
                Recomp.LookupFunc(_target).Invoke(ctx);
                if (Recomp.IsUnwinding) {
                    if (Recomp.TryResumeAt(0x03803a60)) goto state_03803a60;
                    if (!Recomp.TryResumeAt(0x03803adc)) return;
                }
            }
            state_03803adc: ;
            // Pops the R14 pushed first at entry. Normally it equals state_038039a8 and the loop
            // breaks. Labels of this function are re-entered, other addresses in
            // 0x038039aa..0x03803af7 throw, and anything else becomes an indirect tail jump.
            while (true) {
                Scheduler.Cycles += 4;
                uint _sp = ctx.R13;
                _target = Memory.Read32(_sp);
                ctx.R13 = _sp + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, false);
                if ((_target & ~(uint)1) == state_038039a8) break;
                uint _dest = _target & ~(uint)1;
                if (_dest == 0x03803a10) goto state_03803a10;
                if (_dest == 0x03803a50) goto state_03803a50;
                if (_dest == 0x03803a60) goto state_03803a60;
                if (_dest == 0x03803adc) continue;
                if (_dest - 0x038039aa < 0x14e) throw Recomp.JumpError("FUN_038039A8", 0x03803adc, _target);
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _lr, state_038039a8);
                if (Recomp.IsUnwinding) {
                    if (Recomp.TryResumeAt(0x03803a60)) goto state_03803a60;
                    if (Recomp.TryResumeAt(0x03803adc)) continue;
                }
                break;
            }
            // The CPSR T bit (0x20) is set from bit 0 of the return address, as a BX to that
            // address would set it.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (_target & 1u) << 5, 0xFF);
        }

        //Entrypoint: 0x03803af8
        public static void FUN_03803AF8(RecompContext ctx) {
            Recomp.NoteEntry(0x03803af8);
            uint state_03803af8 = (ctx.R14 & ~(uint)1);
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x03803af8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803af8);
            // Loads the target from the fixed word at 0x03803afc and jumps there. If the target
            // equals the return address, nothing is called.
            ctx.R3 = Loads.Word((uint)(0x03803afc));
            {
            uint _target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
            if ((_target & ~(uint)1) != state_03803af8) {
                // A target of 0x03803afa or 0x03803afb would land inside this routine and throws.
                if ((_target & ~(uint)1) - 0x03803afa < 2) throw Recomp.JumpError("FUN_03803AF8", 0x03803afa, _target);
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _lr, state_03803af8);
            }
            }
            // No jump target outlives the block, so the Thumb bit is taken from R14 instead.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 0xFF);
        }

        //Entrypoint: 0x03803b00
        public static void FUN_03803B00(RecompContext ctx) {
            Recomp.NoteEntry(0x03803b00);
            uint state_03803b00 = (ctx.R14 & ~(uint)1);
            // A pending resume re-enters at the label after the matching call, past the prologue
            // and any calls already made.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x03803b1c)) goto state_03803b1c;
                if (Recomp.TakePendingResume(0x03803b24)) goto state_03803b24;
                if (Recomp.TakePendingResume(0x03803b3e)) goto state_03803b3e;
                if (Recomp.TakePendingResume(0x03803b46)) goto state_03803b46;
                if (Recomp.TakePendingResume(0x03803b4a)) goto state_03803b4a;
                if (Recomp.TakePendingResume(0x03803b4e)) goto state_03803b4e;
                if (Recomp.TakePendingResume(0x03803b52)) goto state_03803b52;
                if (Recomp.TakePendingResume(0x03803b5a)) goto state_03803b5a;
                if (Recomp.TakePendingResume(0x03803b5e)) goto state_03803b5e;
            }
            Scheduler.Cycles += 0xe;
            Recomp.NoteBlock(ctx, 0x03803b00);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803b00);
            { uint _sp = ctx.R13;
            // Pushes R2–R6 and R14 (24 bytes). The slots of R2 and R3 are later reused for two
            // stack arguments.
            uint _b = _sp - 24;
            Memory.Write32(_b, ctx.R2);
            Memory.Write32(_b + 4, ctx.R3);
            Memory.Write32(_b + 8, ctx.R4);
            Memory.Write32(_b + 12, ctx.R5);
            Memory.Write32(_b + 16, ctx.R6);
            Memory.Write32(_b + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_b, 6);
            ctx.R13 = _sp - 24;
            }
            // R5 is a base pointer read from the word at 0x03803b64.
            ctx.R5 = Loads.Word((uint)(0x03803b64));
            // The flag at R5+4 guards the setup. If it is nonzero, everything is skipped and
            // control goes to the epilogue, so the body runs only while the flag is zero.
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 4));
            {
            uint _rn = ctx.R0; uint _op2 = 0u;
            uint _r = _rn - _op2;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _rn >= _op2;
            ctx.V = (int)((_rn ^ _op2) & (_rn ^ _r)) < 0;
            }
            if (!ctx.Z) { Scheduler.Cycles += 4; goto state_03803b5e; }
            Scheduler.Cycles += 20;
            ctx.R0 = Loads.Word((uint)(0x03803b68));
            ctx.R1 = 0u;
            ctx.R6 = (uint)0x1;
            Memory.Write32((uint)(ctx.R0), ctx.R1);
            {
            // R0 = 4 with N and Z set from it; this value is stored at R5+8 and later passed on
            // the stack.
            uint _val = (uint)0x4;
            ctx.N = (int)_val < 0;
            ctx.Z = _val == 0;
            ctx.R0 = _val;
            }
            // Sets the guard flag to 1 before any call, so a later entry skips the setup.
            Memory.Write32((uint)(ctx.R5 + 4), ctx.R6);
            Memory.Write32((uint)(ctx.R5 + 8), ctx.R0);
            Scheduler.Cycles += 4;
            // R14 has bit 0 set as a Thumb return address. PushActiveCall records the label, so an
            // unwind inside the callee can resume at 0x03803b1c.
            ctx.R14 = 0x03803b1d;
            Recomp.PushActiveCall(0x03803b1c);
            Funcs.FUN_03803BC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803b1c)) return;
            state_03803b1c: ;
            Scheduler.Cycles += 10;
            // R4 is an offset read from the word at 0x03803b6c; R0 = R5+R4 is the argument for
            // FUN_03803BFC.
            ctx.R4 = Loads.Word((uint)(0x03803b6c));
            {
            uint _rn = ctx.R5; uint _op2 = ctx.R4;
            uint _r = _rn + _op2;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _r < _rn;
            ctx.V = (int)((_rn ^ _r) & (_op2 ^ _r)) < 0;
            ctx.R0 = _r;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803b25;
            Recomp.PushActiveCall(0x03803b24);
            Funcs.FUN_03803BFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803b24)) return;
            state_03803b24: ;
            Scheduler.Cycles += 30;
            // Builds the arguments for FUN_037FF3D0 in the order below. Stack: [SP] = R4-0xd8 and
            // [SP+4] = the word at R5+8, written over the saved R2/R3 slots, so the epilogue
            // reloads these values into R2 and R3. Registers: R0 = R5+0x20, R1 = word at
            // 0x03803b70, R2 = R5+R4, R3 = R5+R4-0x14. Example R4 = 0x100: [SP] = 0x28, R2 =
            // R5+0x100, R3 = R5+0xEC.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - (0xd8);
            Memory.Write32((uint)(ctx.R13), ctx.R0);
            ctx.R0 = Loads.Word((uint)(ctx.R5 + 8));
            ctx.R2 = ctx.R5 + ctx.R4;
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R4 = ctx.R4 - (0x14);
            ctx.R1 = Loads.Word((uint)(0x03803b70));
            ctx.R0 = ctx.R0 + (0x20);
            {
            uint _rn = ctx.R5; uint _op2 = ctx.R4;
            uint _r = _rn + _op2;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _r < _rn;
            ctx.V = (int)((_rn ^ _r) & (_op2 ^ _r)) < 0;
            ctx.R3 = _r;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803b3f;
            Recomp.PushActiveCall(0x03803b3e);
            Funcs.FUN_037FF3D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803b3e)) return;
            state_03803b3e: ;
            Scheduler.Cycles += 8;
            // R5 stays advanced by 0x20 after this; R0 gets the same value as the argument.
            ctx.R5 = ctx.R5 + (0x20);
            {
            uint _rn = ctx.R5; uint _op2 = 0u;
            uint _r = _rn + _op2;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _r < _rn;
            ctx.V = (int)((_rn ^ _r) & (_op2 ^ _r)) < 0;
            ctx.R0 = _r;
            }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803b47;
            Recomp.PushActiveCall(0x03803b46);
            Funcs.FUN_037FF3DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803b46)) return;
            state_03803b46: ;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803b4b;
            Recomp.PushActiveCall(0x03803b4a);
            Funcs.FUN_03803BE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803b4a)) return;
            state_03803b4a: ;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803b4f;
            Recomp.PushActiveCall(0x03803b4e);
            Funcs.FUN_0380442C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803b4e)) return;
            state_03803b4e: ;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803b53;
            Recomp.PushActiveCall(0x03803b52);
            Funcs.FUN_03803B78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803b52)) return;
            state_03803b52: ;
            Scheduler.Cycles += 4;
            {
            // Tests the R0 returned by FUN_03803B78. Only when it equals 1 is R6, set to 1 before
            // the calls, written to the word addressed by the literal at 0x03803b74.
            uint _rn = ctx.R0; uint _op2 = (uint)0x1;
            uint _r = _rn - _op2;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0;
            ctx.C = _rn >= _op2;
            ctx.V = (int)((_rn ^ _op2) & (_rn ^ _r)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
            } else {
                Scheduler.Cycles += 6;
                ctx.R0 = Loads.Word((uint)(0x03803b74));
                Memory.Write32((uint)(ctx.R0), ctx.R6);
            }
            // Both outcomes of the test join here before FUN_03803804624 is called.
            state_03803b5a: ;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03803b5f;
            Recomp.PushActiveCall(0x03803b5e);
            Funcs.FUN_03804624(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803b5e)) return;
            state_03803b5e: ;
            uint _target;
            // Pops R2–R6 and then one more word into R3, which becomes the return target. R3
            // therefore ends up holding the return address, not the reloaded slot value.
            while (true) {
                Scheduler.Cycles += 10;
                { uint _b = ctx.R13;
                ctx.R2 = Memory.Read32(_b);
                ctx.R3 = Memory.Read32(_b + 4);
                ctx.R4 = Memory.Read32(_b + 8);
                ctx.R5 = Memory.Read32(_b + 12);
                ctx.R6 = Memory.Read32(_b + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_b, 5);
                ctx.R13 = _b + 20; }
                { uint _b = ctx.R13;
                ctx.R3 = Memory.Read32(_b);
                ctx.R13 = _b + 4; }
                _target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                if ((_target & ~(uint)1) == state_03803b00) break;
                // A popped target at an address of this routine re-enters it there.
                if ((_target & ~(uint)1) == 0x03803b5a) goto state_03803b5a;
                if ((_target & ~(uint)1) == 0x03803b5e) continue;
                // Targets in 0x03803b02..0x03803b63 that are not handled above throw; targets
                // outside become an indirect tail jump.
                if ((_target & ~(uint)1) - 0x03803b02 < 0x62) throw Recomp.JumpError("FUN_03803B00", 0x03803b62, _target);
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _lr, state_03803b00);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (_target & 1u) << 5, 0xFF);
        }

        //Entrypoint: 0x03803b78
        public static void FUN_03803B78(RecompContext ctx) {
            Recomp.NoteEntry(0x03803b78);
            uint state_03803b78 = (ctx.R14 & ~(uint)1);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x03803b7c)) goto state_03803b7c;
            }
            Scheduler.Cycles += 2;
            Recomp.NoteBlock(ctx, 0x03803b78);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803b78);
            // Four extra cycles are charged before the loop; re-entry by resume at 0x03803b7c
            // skips them.
            Scheduler.Cycles += 4;
            state_03803b7c: ;
            while (true) {
                Scheduler.Cycles += 4;
                // The target is re-read from the fixed word at 0x03803b80 on each pass, and the
                // jump cycles are charged with the Thumb flag false.
                uint _target = Loads.Word((uint)(0x03803b80));
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, false);
                if ((_target & ~(uint)1) != state_03803b78) {
                    if ((_target & ~(uint)1) == 0x03803b7c) continue;
                    // Targets in 0x03803b7a..0x03803b7f, other than 0x03803b7c, fall inside this
                    // routine and throw.
                    if ((_target & ~(uint)1) - 0x03803b7a < 6) throw Recomp.JumpError("FUN_03803B78", 0x03803b7c, _target);
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _lr, state_03803b78);
                }
                break;
            }
            // The Thumb bit comes from R14, since _target is scoped to the loop.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
