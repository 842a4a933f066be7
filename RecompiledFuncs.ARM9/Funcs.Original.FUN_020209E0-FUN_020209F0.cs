/*
 * Runs two ARM9 Thumb routines as C# over a shared RecompContext register file. Each saves
 * registers on the emulated stack at R13, charges the global Cycles counter and checks it against
 * NextEvent. FUN_020209E0 keeps its argument in R4 and passes it to FUN_020209F0, then passes the
 * word at that address to FUN_0201B4A4. FUN_020209F0 walks nested sequences returned by
 * FUN_0201AF00 and calls a function pointer found at +0xC of each inner item, then calls its
 * cleanup routines. Every direct call is wrapped in PushActiveCall/PopActiveCall and has a label,
 * so a pending resume can re-enter just after it.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // ==================== FUNCTION 020209e0 ====================
            public static void FUN_020209E0(RecompContext ctx) {
            NoteEntry(0x020209E0);
            // Bit 0 is cleared so the address can be compared with the popped return address
            // later, whether the caller was ARM or Thumb.
            uint __ret = ctx.R14 & ~(uint)1; // bx return target
            // When a resume is pending, the prologue is skipped and execution jumps to the label
            // after the matching call; the stack frame is assumed to be in place already.
            if (HasPendingResume) {
                if (TakePendingResume(0x020209E8)) goto L_020209E8;
                if (TakePendingResume(0x020209EE)) goto L_020209EE;
            }
            Cycles += FetchCycles(0x020209E0, 4, true);
            NoteBlock(ctx, 0x020209E0u);
            // Event handling runs only at block starts, so a long stretch without a NoteBlock can
            // overshoot NextEvent by that block's cost.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020209E0u);
            ctx.R13 = (uint)(ctx.R13 - 0x8);
            Write32(ctx.R13, ctx.R4);
            Write32(ctx.R13 + 0x4, ctx.R14);
            // The stored words are charged at sequential cost by subtracting the saving the helper
            // computes.
            Cycles -= SequentialSaving(ctx.R13, 2, true);
            uint _a = ctx.R0;
            uint _b = 0x0;
            // Adding 0 is a flag-setting register move: for R0 = 0x80000000, _r is the same value,
            // so N is set, Z is clear, and C and V are always false because neither unsigned wrap
            // nor signed overflow can occur.
            uint _r = _a + _b;
            ctx.N = ((_r & 0x80000000) != 0);
            ctx.Z = ((_r == 0x0));
            ctx.C = ((_r < _a));
            ctx.V = ((((_a ^ _r) & (_b ^ _r)) & 0x80000000) != 0);
            ctx.R4 = _r;
            Cycles += JumpCycles(0x020209F0, true);
            // The odd value 0x020209E9 marks a Thumb return address to 0x020209E8, which is the
            // label the callee's return lands on.
            ctx.R14 = 0x020209E9;
            PushActiveCall(0x020209E8);
            Funcs.FUN_020209F0(ctx);
            PopActiveCall();
            // After the callee returns during an unwind, this function returns too unless
            // TryResumeAt accepts 0x020209E8 as the place to continue.
            if (IsUnwinding && !TryResumeAt(0x020209E8)) return;
            L_020209E8: Cycles += FetchCycles(0x020209E0, 3, true);
            // R4 still holds the entry R0, because FUN_020209F0 restores R4 from its own stack
            // frame before returning.
            ctx.R0 = Word(ctx.R4);
            Cycles += JumpCycles(0x0201B4A4, true);
            ctx.R14 = 0x020209EF;
            PushActiveCall(0x020209EE);
            Funcs.FUN_0201B4A4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020209EE)) return;
            L_020209EE: Cycles += (1 + FetchCycles(0x020209E0, 1, true));
            uint _bl;
            ctx.R4 = Read32(ctx.R13);
            _bl = Read32(ctx.R13 + 0x4);
            Cycles -= SequentialSaving(ctx.R13, 2, false);
            ctx.R13 = (uint)(ctx.R13 + 0x8);
            Cycles += JumpCycles(_bl, (_bl & 1u) != 0u);
            // A popped address that differs from the entry return target means the callee left a
            // different return address in the stack slot, so it is handled as a jump rather than a
            // return.
            if ((_bl & ~(uint)1) != __ret) {
                // The unsigned subtraction wraps for lower addresses, so one compare rejects any
                // target from 0x020209E2 up to 0x020209EF inside this function, which has no
                // labels to re-enter.
                if (((_bl & ~(uint)1) - 0x020209E2) < 0xe) throw JumpError("FUN_020209E0", 0x020209EE, _bl);
                uint __lr = ctx.R14;
                IndirectJump(ctx, _bl);
                // The entry LR is captured before IndirectJump runs so TailJump still knows both
                // the current LR and the original return target.
                TailJump(ctx, __lr, __ret);
            }
            // Sets the T bit (0x20) from bit 0 of the popped return address, as an interworking pop
            // would.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((_bl & 1u) != 0u) ? (uint)0x20 : 0u), 0xFF);
            }

            // ==================== FUNCTION 020209f0 ====================
            public static void FUN_020209F0(RecompContext ctx) {
            NoteEntry(0x020209F0);
            uint __ret = ctx.R14 & ~(uint)1; // bx return target
            if (HasPendingResume) {
                if (TakePendingResume(0x020209FE)) goto L_020209FE;
                if (TakePendingResume(0x02020A02)) goto L_02020A02;
                if (TakePendingResume(0x02020A0A)) goto L_02020A0A;
                if (TakePendingResume(0x02020A0E)) goto L_02020A0E;
                if (TakePendingResume(0x02020A20)) goto L_02020A20;
                if (TakePendingResume(0x02020A22)) goto L_02020A22;
                if (TakePendingResume(0x02020A2A)) goto L_02020A2A;
                if (TakePendingResume(0x02020A2E)) goto L_02020A2E;
                if (TakePendingResume(0x02020A38)) goto L_02020A38;
                if (TakePendingResume(0x02020A42)) goto L_02020A42;
                if (TakePendingResume(0x02020A46)) goto L_02020A46;
                if (TakePendingResume(0x02020A50)) goto L_02020A50;
                if (TakePendingResume(0x02020A58)) goto L_02020A58;
                if (TakePendingResume(0x02020A5E)) goto L_02020A5E;
            }
            Cycles += FetchCycles(0x020209E0, 7, true);
            NoteBlock(ctx, 0x020209F0u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020209F0u);
            // The frame holds R3–R7 and LR in 24 bytes. Slot 0 is overwritten at once with the
            // entry R0, so it serves as a local variable.
            ctx.R13 = (uint)(ctx.R13 - 0x18);
            Write32(ctx.R13, ctx.R3);
            Write32(ctx.R13 + 0x4, ctx.R4);
            Write32(ctx.R13 + 0x8, ctx.R5);
            Write32(ctx.R13 + 0xC, ctx.R6);
            Write32(ctx.R13 + 0x10, ctx.R7);
            Write32(ctx.R13 + 0x14, ctx.R14);
            Cycles -= SequentialSaving(ctx.R13, 6, true);
            // The base pointer in slot 0 is reloaded at every later stage and is popped into R3 at
            // exit, so R3 returns holding the entry R0, not the caller's R3.
            Write32(ctx.R13, ctx.R0);
            uint _a = ctx.R0;
            uint _b = 0x4;
            uint _r = _a + _b;
            ctx.C = ((_r < _a));
            ctx.V = ((((_a ^ _r) & (_b ^ _r)) & 0x80000000) != 0);
            // Only C and V come from this add of 4. N and Z are set by the following move of 0,
            // leaving N clear and Z set.
            ctx.R0 = _r;
            ctx.R1 = 0x0;
            uint _mv = 0x0;
            ctx.N = ((_mv & 0x80000000) != 0);
            ctx.Z = ((_mv == 0x0));
            // R7 starts at 0 and becomes 1 only once a callback has run. It decides later whether
            // FUN_02020BE8 is called.
            ctx.R7 = _mv;
            Cycles += JumpCycles(0x0201AF00, true);
            ctx.R14 = 0x020209FF;
            PushActiveCall(0x020209FE);
            // This is the first call as (base+4, 0). Its result in R4 drives the outer loop, and a
            // zero result skips both loops.
            Funcs.FUN_0201AF00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020209FE)) return;
            // These instructions span the 0x02020A00 fetch region, so the cost is split between
            // the two regions.
            L_020209FE: Cycles += FetchCycles(0x020209E0, 1, true) + FetchCycles(0x02020A00, 1, true);
            uint _ca = ctx.R0;
            uint _cb = 0x0;
            uint _cr = _ca + _cb;
            ctx.Z = ((_cr == 0x0));
            ctx.C = ((_cr < _ca));
            ctx.V = ((((_ca ^ _cr) & (_cb ^ _cr)) & 0x80000000) != 0);
            ctx.R4 = _cr;
            if (ctx.Z) {
                Cycles += JumpCycles(0x02020A46, true);
                goto L_02020A46;
            }
            L_02020A02: Cycles += FetchCycles(0x02020A00, 4, true);
            NoteBlock(ctx, 0x02020A02u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02020A02u);
            uint _ca1 = ctx.R4;
            uint _cb1 = 0x0;
            uint _cr1 = _ca1 + _cb1;
            ctx.C = ((_cr1 < _ca1));
            ctx.V = ((((_ca1 ^ _cr1) & (_cb1 ^ _cr1)) & 0x80000000) != 0);
            ctx.R0 = _cr1;
            uint _mv1 = 0x0;
            ctx.N = ((_mv1 & 0x80000000) != 0);
            ctx.Z = ((_mv1 == 0x0));
            ctx.R1 = _mv1;
            Cycles += JumpCycles(0x0201AF00, true);
            ctx.R14 = 0x02020A0B;
            PushActiveCall(0x02020A0A);
            // R1 = 0 requests from R4 the value used as the start of the inner walk. Zero means
            // the inner loop is skipped.
            Funcs.FUN_0201AF00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02020A0A)) return;
            L_02020A0A: Cycles += FetchCycles(0x02020A00, 2, true);
            uint _cp = ctx.R0;
            ctx.Z = ((_cp == 0x0));
            ctx.R5 = _cp;
            if (ctx.Z) {
                Cycles += JumpCycles(0x02020A2E, true);
                goto L_02020A2E;
            }
            L_02020A0E: Cycles += FetchCycles(0x02020A00, 3, true);
            NoteBlock(ctx, 0x02020A0Eu);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02020A0Eu);
            // A zero word at +0xC of the current item skips the callback but still advances the
            // walk.
            ctx.R6 = Word(ctx.R5 + 0xC);
            uint _cp1 = ctx.R6;
            ctx.Z = ((_cp1 == 0x0));
            if (ctx.Z) {
                Cycles += JumpCycles(0x02020A22, true);
                goto L_02020A22;
            }
            Cycles += FetchCycles(0x02020A00, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = Word(ctx.R5 + 0x8);
            // The callback receives item+0x20 in R0 and the words at +0x8, +0x10 and +0x14 as
            // R1–R3.
            ctx.R2 = Word(ctx.R5 + 0x10);
            ctx.R3 = Word(ctx.R5 + 0x14);
            uint _cp2 = ctx.R0;
            uint _ca2 = 0x20;
            uint _cr2 = _cp2 + _ca2;
            ctx.N = ((_cr2 & 0x80000000) != 0);
            ctx.Z = ((_cr2 == 0x0));
            ctx.C = ((_cr2 < _cp2));
            ctx.V = ((((_cp2 ^ _cr2) & (_ca2 ^ _cr2)) & 0x80000000) != 0);
            ctx.R0 = _cr2;
            uint _bl1 = ctx.R6;
            ctx.R14 = 0x02020A21;
            Cycles += JumpCycles(_bl1, (_bl1 & 1u) != 0u);
            ctx.R14 = 0x02020A21;
            // The target comes from data, so it is resolved through LookupFunc. Unlike direct
            // calls, this call has no PushActiveCall wrapper, but it still checks for a resume at
            // 0x02020A20.
            LookupFunc(_bl1)(ctx);
            if (IsUnwinding && !TryResumeAt(0x02020A20)) return;
            L_02020A20: Cycles += FetchCycles(0x02020A20, 1, true);
            ctx.R7 = 0x1;
            L_02020A22: Cycles += FetchCycles(0x02020A20, 4, true);
            ctx.R0 = ctx.R4;
            uint _ab = ctx.R5;
            uint _bb = 0x0;
            uint result = _ab + _bb;
            ctx.N = ((result & 0x80000000) != 0);
            ctx.Z = ((result == 0x0));
            ctx.C = ((result < _ab));
            ctx.V = ((((_ab ^ result) & (_bb ^ result)) & 0x80000000) != 0);
            // The current item is passed back as R1, so each FUN_0201AF00 result becomes the next
            // argument until it returns 0.
            ctx.R1 = result;
            Cycles += JumpCycles(0x0201AF00, true);
            ctx.R14 = 0x02020A2B;
            PushActiveCall(0x02020A2A);
            Funcs.FUN_0201AF00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02020A2A)) return;
            L_02020A2A: Cycles += FetchCycles(0x02020A20, 2, true);
            uint _cp3 = ctx.R0;
            ctx.Z = ((_cp3 == 0x0));
            ctx.R5 = _cp3;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x02020A0E, true);
                goto L_02020A0E;
            }
            L_02020A2E: Cycles += FetchCycles(0x02020A20, 5, true);
            // After each outer element is processed, FUN_0201AEB4 receives (base+4, element).
            ctx.R0 = Word(ctx.R13);
            ctx.R1 = ctx.R4;
            uint _ca3 = ctx.R0;
            uint _cb3 = 0x4;
            uint _cr3 = _ca3 + _cb3;
            ctx.N = ((_cr3 & 0x80000000) != 0);
            ctx.Z = ((_cr3 == 0x0));
            ctx.C = ((_cr3 < _ca3));
            ctx.V = ((((_ca3 ^ _cr3) & (_cb3 ^ _cr3)) & 0x80000000) != 0);
            ctx.R0 = _cr3;
            Cycles += JumpCycles(0x0201AEB4, true);
            ctx.R14 = 0x02020A39;
            PushActiveCall(0x02020A38);
            Funcs.FUN_0201AEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02020A38)) return;
            L_02020A38: Cycles += FetchCycles(0x02020A20, 4, true) + FetchCycles(0x02020A40, 1, true);
            ctx.R0 = Word(ctx.R13);
            ctx.R1 = 0x0;
            uint _ca4 = ctx.R0;
            uint _cb4 = 0x4;
            uint _cr4 = _ca4 + _cb4;
            ctx.N = ((_cr4 & 0x80000000) != 0);
            ctx.Z = ((_cr4 == 0x0));
            ctx.C = ((_cr4 < _ca4));
            ctx.V = ((((_ca4 ^ _cr4) & (_cb4 ^ _cr4)) & 0x80000000) != 0);
            ctx.R0 = _cr4;
            Cycles += JumpCycles(0x0201AF00, true);
            ctx.R14 = 0x02020A43;
            PushActiveCall(0x02020A42);
            // This repeats the first call with the same (base+4, 0) arguments, so the outer loop
            // ends only once the state it reads yields 0.
            Funcs.FUN_0201AF00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02020A42)) return;
            L_02020A42: Cycles += FetchCycles(0x02020A40, 2, true);
            uint _ca5 = ctx.R0;
            uint _cb5 = 0x0;
            uint _cr5 = _ca5 + _cb5;
            ctx.Z = ((_cr5 == 0x0));
            ctx.C = ((_cr5 < _ca5));
            ctx.V = ((((_ca5 ^ _cr5) & (_cb5 ^ _cr5)) & 0x80000000) != 0);
            ctx.R4 = _cr5;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x02020A02, true);
                goto L_02020A02;
            }
            L_02020A46: Cycles += FetchCycles(0x02020A40, 5, true);
            ctx.R0 = Word(ctx.R13);
            uint _mv2 = 0x3;
            ctx.N = ((_mv2 & 0x80000000) != 0);
            ctx.Z = ((_mv2 == 0x0));
            ctx.R1 = _mv2;
            // R0 becomes the word stored at the base address, and R1 = 3 is the second argument to
            // FUN_0201B4D0.
            ctx.R0 = Word(ctx.R0);
            Cycles += JumpCycles(0x0201B4D0, true);
            ctx.R14 = 0x02020A51;
            PushActiveCall(0x02020A50);
            Funcs.FUN_0201B4D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02020A50)) return;
            L_02020A50: Cycles += FetchCycles(0x02020A40, 2, true);
            uint _cmp = ctx.R7;
            uint _cz = 0x0;
            uint _cd = _cmp - _cz;
            ctx.N = ((_cd & 0x80000000) != 0);
            ctx.Z = ((_cd == 0x0));
            ctx.C = ((_cmp >= _cz));
            ctx.V = ((((_cmp ^ _cz) & (_cmp ^ _cd)) & 0x80000000) != 0);
            // When no callback ran (R7 = 0), FUN_02020BE8 is skipped. Otherwise it is called with
            // R0 as FUN_0201B4D0 left it.
            if (ctx.Z) {
                Cycles += JumpCycles(0x02020A58, true);
            } else {
                Cycles += FetchCycles(0x02020A40, 2, true);
                Cycles += JumpCycles(0x02020BE8, true);
                ctx.R14 = 0x02020A59;
                PushActiveCall(0x02020A58);
                Funcs.FUN_02020BE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02020A58)) return;
            }
            L_02020A58: Cycles += FetchCycles(0x02020A40, 3, true);
            // FUN_02020BC0 always runs last, with the base pointer, on every path including the
            // one with no elements.
            ctx.R0 = Word(ctx.R13);
            Cycles += JumpCycles(0x02020BC0, true);
            ctx.R14 = 0x02020A5F;
            PushActiveCall(0x02020A5E);
            Funcs.FUN_02020BC0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02020A5E)) return;
            L_02020A5E: Cycles += (1 + FetchCycles(0x02020A40, 1, true));
            uint _bl4;
            ctx.R3 = Read32(ctx.R13);
            ctx.R4 = Read32(ctx.R13 + 0x4);
            ctx.R5 = Read32(ctx.R13 + 0x8);
            ctx.R6 = Read32(ctx.R13 + 0xC);
            ctx.R7 = Read32(ctx.R13 + 0x10);
            _bl4 = Read32(ctx.R13 + 0x14);
            Cycles -= SequentialSaving(ctx.R13, 6, false);
            ctx.R13 = (uint)(ctx.R13 + 0x18);
            Cycles += JumpCycles(_bl4, (_bl4 & 1u) != 0u);
            if ((_bl4 & ~(uint)1) != __ret) {
                // If the popped address names one of this function's own labels, execution
                // continues there, as a Thumb pop into the program counter would.
                switch (_bl4 & ~(uint)1) {
                case 0x02020A02: goto L_02020A02;
                case 0x02020A0E: goto L_02020A0E;
                case 0x02020A20: goto L_02020A20;
                case 0x02020A22: goto L_02020A22;
                case 0x02020A2E: goto L_02020A2E;
                case 0x02020A46: goto L_02020A46;
                case 0x02020A58: goto L_02020A58;
                }
                // Other targets in 0x020209F2 up to 0x02020A5F have no label here and raise
                // JumpError. Addresses outside that range go to IndirectJump.
                if (((_bl4 & ~(uint)1) - 0x020209F2) < 0x6e) throw JumpError("FUN_020209F0", 0x02020A5E, _bl4);
                uint __lr = ctx.R14;
                IndirectJump(ctx, _bl4);
                TailJump(ctx, __lr, __ret);
            }
            // This is the same T-bit update as at the end of FUN_020209E0, here driven by bit 0 of
            // the popped value.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((_bl4 & 1u) != 0u) ? (uint)0x20 : 0u), 0xFF);
            }
        }
    }
}
