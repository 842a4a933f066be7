/*
 * Emulates a Thumb routine that fills in a structure whose address arrives in R0 and returns that
 * same address in R0. It stores a constant header word and four 0xFFFFFFFF words, then calls
 * FUN_020CF6F8. Next it fills 34 word fields: one at +132, thirty-two in a loop at +4 to +128, and
 * one at +136. Each field comes from a call pair, FUN_02026998 then FUN_02026E04, followed by an
 * optional builder call whose result, or zero, is stored. Registers, guest Memory and
 * Scheduler.Cycles are shared with every callee. Each call is bracketed by
 * PushActiveCall/PopActiveCall and an unwinding check, and a pending resume re-enters at the
 * matching label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects the structure address in R0 and a valid stack pointer in R13. It builds a
            /// 96-byte frame: 24 bytes of saved registers plus 72 bytes of locals. The locals hold
            /// a work buffer at sp+8 and two stack arguments at sp and sp+4.
            /// </summary>
            public static void FUN_020CF8DC(RecompContext ctx) {
                Recomp.NoteEntry(0x020CF8DCu);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped return address against it to decide between a plain return and a jump
                // elsewhere.
                uint _ifEpilogue = ctx.R14 & ~1u;
                // When a resume is pending, control skips the prologue and enters at the
                // call-return point or branch target whose address matches. The frame and
                // registers are expected to be in place already.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020CF90Au)) goto _after_call_30;
                    if (Recomp.TakePendingResume(0x020CF912u)) goto _after_call_33;
                    if (Recomp.TakePendingResume(0x020CF918u)) goto _after_call_39;
                    if (Recomp.TakePendingResume(0x020CF92Au)) goto _after_call_57;
                    if (Recomp.TakePendingResume(0x020CF92Cu)) goto _l_0x020CF92C;
                    if (Recomp.TakePendingResume(0x020CF934u)) goto _l_0x020CF934;
                    if (Recomp.TakePendingResume(0x020CF942u)) goto _after_call_88;
                    if (Recomp.TakePendingResume(0x020CF94Cu)) goto _after_call_95;
                    if (Recomp.TakePendingResume(0x020CF954u)) goto _after_call_99;
                    if (Recomp.TakePendingResume(0x020CF95Au)) goto _after_call_104;
                    if (Recomp.TakePendingResume(0x020CF986u)) goto _after_call_120;
                    if (Recomp.TakePendingResume(0x020CF988u)) goto _l_0x020CF988;
                    if (Recomp.TakePendingResume(0x020CF99Cu)) goto _after_call_123;
                    if (Recomp.TakePendingResume(0x020CF9A2u)) goto _after_call_136;
                    if (Recomp.TakePendingResume(0x020CF9B6u)) goto _after_call_143;
                    if (Recomp.TakePendingResume(0x020CF9B8u)) goto _l_0x020CF9B8;
                }
                // Charges fetch cycles for the first block up front, then lets the scheduler run
                // due events before any guest state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF8C0u, 2, thumb: true)
                                  + CPUTiming.FetchCycles(0x020CF8E0u, 16, thumb: true)
                                  + CPUTiming.FetchCycles(0x020CF900u, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x020CF8DCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020CF8DCu);
                }
                // 0x020CF8DC - push {r3, r4, r5, r6, r7, r14}
                {
                    // Stores R3–R7 and R14 in ascending order below the current stack pointer, as
                    // a full-descending push does. The lowest address holds R3.
                    uint _start = (ctx.R13) - 24;
                    Memory.Write32(_start, ctx.R3);
                    Memory.Write32(_start + 4, ctx.R4);
                    Memory.Write32(_start + 8, ctx.R5);
                    Memory.Write32(_start + 12, ctx.R6);
                    Memory.Write32(_start + 16, ctx.R7);
                    Memory.Write32(_start + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_start, 6, true);
                }
                ctx.R13 = ctx.R13 - 24;
                // 0x020CF8DE - sub sp, sp, #0x48
                ctx.R13 = ctx.R13 - 72;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF9C4);
                ctx.R1 = 34679156;
                // R5 keeps the structure base for the whole routine. It is also the value handed
                // back in R0 at the end.
                ctx.R5 = ctx.R0;
                Memory.Write32(ctx.R5, ctx.R1);
                ctx.R2 = 0;
                ctx.R1 = ctx.R5;
                // R2 becomes 0xFFFFFFFF. It is then stored at offsets +152, +148, +144 and +140.
                ctx.R2 = ~ctx.R2;
                ctx.R1 = ctx.R1 + 152;
                Memory.Write32(ctx.R1, ctx.R2);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 148;
                Memory.Write32(ctx.R1, ctx.R2);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 144;
                Memory.Write32(ctx.R1, ctx.R2);
                ctx.R1 = ctx.R5;
                {
                    uint _a = ctx.R1;
                    uint _b = (140);
                    uint _c = unchecked(_a + _b);
                    ctx.C = _c < _a;
                    ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0;
                    ctx.R1 = _c;
                }
                Memory.Write32(ctx.R1, ctx.R2);
                // R4 is cleared here and read again right after the call. This relies on the ARM
                // calling convention, under which callees preserve R4.
                ctx.R4 = 0;
                ctx.R1 = (0);
                ctx.N = (( int)(0) < 0);
                ctx.Z = ((0) == 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF6F8, true);
                // The return address is the call-site address plus 1, so the return lands in Thumb
                // state. PushActiveCall records the address without that bit.
                ctx.R14 = 0x020CF90Bu;
                Recomp.PushActiveCall(0x020CF90Au);
                Funcs.FUN_020CF6F8(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and its target is not this call site, the routine
                // returns immediately. The unwind then carries on through outer frames without
                // further changes here.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF90Au))
                {
                    return;
                }
                _after_call_30:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF900u, 4, thumb: true);
                // With R4 still 0, R0 becomes 0xFFFFFFF8 (-8) for FUN_02026998. The add of 0 only
                // sets flags; for an add of zero, C and V always end up false.
                ctx.R4 = ctx.R4 - 8;
                {
                    uint _a = ctx.R4;
                    uint _b = (0);
                    uint _c = unchecked(_a + _b);
                    ctx.N = ((int)(_c) < 0);
                    ctx.Z = (_c == 0);
                    ctx.C = _c < _a;
                    ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0;
                    ctx.R0 = _c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                ctx.R14 = 0x020CF913u;
                Recomp.PushActiveCall(0x020CF912u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF912u))
                {
                    return;
                }
                _after_call_33:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF900u, 3, thumb: true);
                {
                    uint _a = ctx.R0;
                    uint _b = (0);
                    uint _c = unchecked(_a + _b);
                    ctx.N = ((int)(_c) < 0);
                    ctx.Z = (_c == 0);
                    ctx.C = _c < _a;
                    ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0;
                    // The FUN_02026998 result is kept in R4 and also passed unchanged in R0 to
                    // FUN_02026E04.
                    ctx.R4 = _c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
                ctx.R14 = 0x020CF919u;
                Recomp.PushActiveCall(0x020CF918u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF918u))
                {
                    return;
                }
                _after_call_39:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF900u, 4, thumb: true)
                                  + CPUTiming.FetchCycles(0x020CF920u, 2, thumb: true);
                // Writes 8 and then 1 into the first two words of the block that FUN_02026E04
                // returned in R0.
                ctx.R1 = 8;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1;
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                ctx.Z = (ctx.R4 == 0);
                // If FUN_02026998 returned zero, the builder call is skipped. Zero is then stored
                // at +132.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF92C, true);
                    goto _l_0x020CF92C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF920u, 3, thumb: true);
                {
                    uint _a = ctx.R4;
                    uint _b = (0);
                    uint _c = unchecked(_a + _b);
                    ctx.N = ((int)(_c) < 0);
                    ctx.Z = (_c == 0);
                    ctx.C = _c < _a;
                    ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0;
                    ctx.R0 = _c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF5E8, true);
                ctx.R14 = 0x020CF92Bu;
                Recomp.PushActiveCall(0x020CF92Au);
                Funcs.FUN_020CF5E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF92Au))
                {
                    return;
                }
                _after_call_57:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF920u, 1, thumb: true);
                // The result of FUN_020CF5E8 replaces R4 and becomes the value stored at +132.
                ctx.R4 = ctx.R0;
                _l_0x020CF92C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF920u, 4, thumb: true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 132;
                Memory.Write32(ctx.R0, ctx.R4);
                // R6 is the loop index. It runs from 0 to 31, and each pass fills the word at R5 +
                // 4 + R6*4.
                ctx.R6 = 0;
                _l_0x020CF934:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF920u, 6, thumb: true)
                                  + CPUTiming.FetchCycles(0x020CF940u, 1, thumb: true);
                // This is the loop head. Cycles are charged and pending events handled on every
                // pass, not just once.
                Recomp.NoteBlock(ctx, 0x020CF934u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020CF934u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF9C8);
                ctx.R0 = 34576576;
                // Table entries are 8 bytes apart. For example, R6 = 3 gives R7 = 24, so R4 points
                // at the fourth entry of the table at the constant address.
                ctx.R7 = ctx.R6 << 3;
                {
                    uint _a = ctx.R0;
                    uint _b = (ctx.R7);
                    uint _c = unchecked(_a + _b);
                    ctx.N = ((int)(_c) < 0);
                    ctx.Z = (_c == 0);
                    ctx.C = _c < _a;
                    ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0;
                    ctx.R4 = _c;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF9CC);
                ctx.R1 = 34678912;
                // FUN_0200FD34 takes the stack buffer at sp+8 and a constant in R1. FUN_0200FDE0
                // then receives the same buffer together with the entry's first word.
                ctx.R0 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, true);
                ctx.R14 = 0x020CF943u;
                Recomp.PushActiveCall(0x020CF942u);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF942u))
                {
                    return;
                }
                _after_call_88:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF940u, 5, thumb: true)
                                  + CPUTiming.ReadWordCycles(0x020CF9C8);
                ctx.R1 = 34576576;
                ctx.R0 = ctx.R13 + 8;
                // R1 loads the first word of the current 8-byte table entry, found at base + R7.
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDE0, true);
                ctx.R14 = 0x020CF94Du;
                Recomp.PushActiveCall(0x020CF94Cu);
                Funcs.FUN_0200FDE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF94Cu))
                {
                    return;
                }
                _after_call_95:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF940u, 4, thumb: true);
                // ~27 gives 0xFFFFFFE4 (-28), the argument passed to FUN_02026998 on each loop
                // pass.
                ctx.R0 = (27);
                {
                    uint _a = ctx.R0;
                    uint _b = (uint)(int)(~(int)_a);
                    ctx.N = ((int)(_b) < 0);
                    ctx.Z = (_b == 0);
                    ctx.R0 = _b;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                ctx.R14 = 0x020CF955u;
                Recomp.PushActiveCall(0x020CF954u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF954u))
                {
                    return;
                }
                _after_call_99:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF940u, 3, thumb: true);
                {
                    uint _a = ctx.R0;
                    uint _b = (0);
                    uint _c = unchecked(_a + _b);
                    ctx.N = ((int)(_c) < 0);
                    ctx.Z = (_c == 0);
                    ctx.C = _c < _a;
                    ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0;
                    ctx.R7 = _c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
                ctx.R14 = 0x020CF95Bu;
                Recomp.PushActiveCall(0x020CF95Au);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF95Au))
                {
                    return;
                }
                _after_call_104:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF940u, 3, thumb: true)
                                  + CPUTiming.FetchCycles(0x020CF960u, 3, thumb: true);
                // Stores 28 and 1 into the block returned by FUN_02026E04, mirroring the 8/1 pair
                // written before the loop.
                ctx.R1 = 28;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1;
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                // A zero result from FUN_02026998 skips FUN_020CF418. R7 stays 0 and that zero is
                // stored in the slot.
                ctx.Z = (ctx.R7 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF988, true);
                    goto _l_0x020CF988;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF960u, 13, thumb: true)
                                  + CPUTiming.FetchCycles(0x020CF980u, 3, thumb: true);
                ctx.R0 = 7;
                // Bytes 4 to 7 of the table entry are read as signed values, so a byte of 0xFF
                // becomes -1. Byte 7 goes to the first stack argument at sp.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
                ctx.R2 = 4;
                ctx.R3 = 5;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0;
                // The second stack argument at sp+4 is always 0 on this path.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                {
                    uint _a = ctx.R7;
                    uint _b = (0);
                    uint _c = unchecked(_a + _b);
                    ctx.C = _c < _a;
                    ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0;
                    ctx.R0 = _c;
                }
                // R7 is reused for byte 5 once its earlier value has been copied to R0 as the
                // first argument.
                ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R3);
                ctx.R3 = 6;
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R3);
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R2);
                ctx.R1 = ctx.R13 + 8;
                {
                    uint _a = ctx.R7;
                    uint _b = ctx.R3;
                    // The product wraps to 32 bits. For example, bytes 5 = 3 and 6 = 4 give R3 =
                    // 12, while -1 and 4 give 0xFFFFFFFC.
                    uint _c = unchecked(_a * _b);
                    ctx.R3 = _c;
                    ctx.N = ((int)(_c) < 0);
                    ctx.Z = (_c == 0);
                }
                // The call to FUN_020CF418 receives R0 = the FUN_02026998 result, R1 = the buffer
                // at sp+8, R2 = byte 4, R3 = byte 5 times byte 6, plus the two stack words.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF418, true);
                ctx.R14 = 0x020CF987u;
                Recomp.PushActiveCall(0x020CF986u);
                Funcs.FUN_020CF418(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF986u))
                {
                    return;
                }
                _after_call_120:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF980u, 1, thumb: true);
                ctx.R7 = ctx.R0;
                _l_0x020CF988:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF980u, 6, thumb: true);
                // The slot address is R5 + 4 + R6*4. For R6 = 0 that is +4; for R6 = 31 it is
                // +128. The index is incremented before the store, but the address was already
                // computed from the old value.
                ctx.R0 = ctx.R6 << 2;
                ctx.R0 = ctx.R5 + ctx.R0;
                ctx.R6 = ctx.R6 + 1;
                Memory.Write32(ctx.R0 + 4, ctx.R7);
                uint _d_0x020CF9AE = ctx.R6;
                uint _e_0x020CF9AE = (uint)(32);
                // This is a signed comparison of the new index against 32; N != V means less than.
                // For example, R6 = 31 gives -1, with N = 1 and V = 0, so the loop repeats. R6 =
                // 32 gives 0, so the loop falls through.
                uint _r_0x020CF9AE = unchecked(_d_0x020CF9AE - _e_0x020CF9AE);
                ctx.N = ((int)(_r_0x020CF9AE) < 0);
                ctx.C = _d_0x020CF9AE >= _e_0x020CF9AE;
                ctx.V = (int)((_d_0x020CF9AE ^ _e_0x020CF9AE) & (_d_0x020CF9AE ^ _r_0x020CF9AE)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF934, true);
                    goto _l_0x020CF934;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF980u, 4, thumb: true);
                // ~7 gives 0xFFFFFFF8 (-8), matching the argument used before the loop.
                ctx.R0 = (7);
                {
                    uint _a = ctx.R0;
                    uint _b = (uint)(int)(~(int)_a);
                    ctx.N = ((int)(_b) < 0);
                    ctx.Z = (_b == 0);
                    ctx.R0 = _b;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                ctx.R14 = 0x020CF99Du;
                Recomp.PushActiveCall(0x020CF99Cu);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF99Cu))
                {
                    return;
                }
                _after_call_123:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF980u, 2, thumb: true)
                                  + CPUTiming.FetchCycles(0x020CF9A0u, 1, thumb: true);
                {
                    uint _a = ctx.R0;
                    uint _b = (0);
                    uint _c = unchecked(_a + _b);
                    ctx.N = ((int)(_c) < 0);
                    ctx.Z = (_c == 0);
                    ctx.C = _c < _a;
                    ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0;
                    ctx.R4 = _c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
                ctx.R14 = 0x020CF9A3u;
                Recomp.PushActiveCall(0x020CF9A2u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF9A2u))
                {
                    return;
                }
                _after_call_136:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF9A0u, 6, thumb: true);
                ctx.R1 = 8;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1;
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                // A zero result skips FUN_020CF68C, and zero is stored at +136.
                ctx.Z = (ctx.R4 == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF9B8, true);
                    goto _l_0x020CF9B8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF9A0u, 4, thumb: true)
                                  + CPUTiming.ReadWordCycles(0x020CF9D0);
                // FUN_020CF68C receives the FUN_02026998 result in R0 and a constant in R1.
                ctx.R1 = 34678922;
                {
                    uint _a = ctx.R4;
                    uint _b = (0);
                    uint _c = unchecked(_a + _b);
                    ctx.N = ((int)(_c) < 0);
                    ctx.Z = (_c == 0);
                    ctx.C = _c < _a;
                    ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0;
                    ctx.R0 = _c;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF68C, true);
                ctx.R14 = 0x020CF9B7u;
                Recomp.PushActiveCall(0x020CF9B6u);
                Funcs.FUN_020CF68C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF9B6u))
                {
                    return;
                }
                _after_call_143:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF9A0u, 1, thumb: true);
                ctx.R4 = ctx.R0;
                _l_0x020CF9B8:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CF9A0u, 4, thumb: true)
                                  + CPUTiming.FetchCycles(0x020CF9C0u, 2, thumb: true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 136;
                Memory.Write32(ctx.R0, ctx.R4);
                {
                    uint _a = ctx.R5;
                    uint _b = (0);
                    uint _c = unchecked(_a + _b);
                    ctx.N = ((int)(_c) < 0);
                    ctx.Z = (_c == 0);
                    ctx.C = _c < _a;
                    ctx.V = (int)((_a ^ _c) & (_b ^ _c)) < 0;
                    ctx.R0 = _c;
                }
                {
                    // First releases the 72-byte locals, then reads back the six saved words in
                    // push order, then drops the remaining 24 bytes.
                    uint _start = ctx.R13 = ctx.R13 + 72;
                    ctx.R3 = Memory.Read32(_start);
                    ctx.R4 = Memory.Read32(_start + 4);
                    ctx.R5 = Memory.Read32(_start + 8);
                    ctx.R6 = Memory.Read32(_start + 12);
                    ctx.R7 = Memory.Read32(_start + 16);
                    uint r14 = Memory.Read32(_start + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_start, 6, false);
                    ctx.R13 = _start + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
                    // The common case is a return to the caller, whose address was captured at
                    // entry. Bit 0 is ignored in the comparison.
                    if ((r14 & ~1u) == _ifEpilogue)
                    {
                        goto _return;
                    }
                    switch (r14 & ~1u)
                    {
                        case 0x020CF92C: goto _l_0x020CF92C;
                        case 0x020CF934: goto _l_0x020CF934;
                        case 0x020CF988: goto _l_0x020CF988;
                        case 0x020CF9B8: goto _l_0x020CF9B8;
                        default:
                            // An address from 0x020CF8DE to 0x020CF9D3 that matches none of the
                            // labels above throws. Subtracting as unsigned makes lower addresses
                            // wrap to large values, so they do not throw here.
                            if ((r14 & ~1u) - 0x020CF8DEu < 246u) {
                                throw Recomp.JumpError("FUN_020CF8DC", 0x020CF9C2u, r14);
                            }
                            // Any other target is dispatched indirectly. TailJump then continues
                            // using the saved R14 and the entry return address.
                            var _saveLR = ctx.R14;
                            Recomp.IndirectJump(ctx, r14);
                            Recomp.TailJump(ctx, _saveLR, _ifEpilogue);
                            break;
                    }
                    // CPSR bit 5 is replaced with bit 0 of the return address; all other bits are
                    // kept.
                    _return:
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14 & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
