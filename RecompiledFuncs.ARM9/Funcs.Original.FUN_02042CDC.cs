/*
 * Emulates a Thumb routine that writes a chosen signed value into the word at offset 40 of a
 * 48-byte-stride entry in the table whose base arrives in R0. The entry index is the word at
 * 0x021A4820 plus 2. Bytes reached through the R1 argument are compared with the R2 argument to
 * pick 0, 50, -50, or a value built by a chain of called routines. All state lives in the shared
 * RecompContext registers, the emulated stack and Memory, while Scheduler.Cycles is charged per
 * block. Each call sits between PushActiveCall and PopActiveCall and is followed by an unwinding
 * check, so an interrupted run can re-enter later through the pending-resume labels.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
#pragma warning disable CS0162
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs are ctx.R0 (table base, kept in R5), ctx.R1 (pointer to the per-index bytes,
            /// kept at [sp]) and ctx.R2 (the value to match, kept in R6). The result goes to
            /// memory, and R3 to R7 are restored from the stack before returning.
            /// </summary>
            public static void FUN_02042CDC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02042CDCu);
                // The caller's return address with bit 0 cleared. At exit it tells a normal return
                // to this caller apart from a popped address that points somewhere else.
                uint __forceThumb = ctx.R14 & ~1u;
                // When resuming after an unwind, the first recorded return point that matches is
                // consumed, and execution jumps straight past the call that was interrupted there.
                // The prologue and all earlier work are skipped.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02042CF8u)) goto __resume_0x02042CF8;
                    if (Recomp.TakePendingResume(0x02042D26u)) goto __resume_0x02042D26;
                    if (Recomp.TakePendingResume(0x02042D3Eu)) goto __resume_0x02042D3E;
                    if (Recomp.TakePendingResume(0x02042D40u)) goto __resume_0x02042D40;
                    if (Recomp.TakePendingResume(0x02042D4Cu)) goto __resume_0x02042D4C;
                    if (Recomp.TakePendingResume(0x02042D5Au)) goto __resume_0x02042D5A;
                    if (Recomp.TakePendingResume(0x02042D60u)) goto __resume_0x02042D60;
                    if (Recomp.TakePendingResume(0x02042D68u)) goto __resume_0x02042D68;
                    if (Recomp.TakePendingResume(0x02042D6Cu)) goto __resume_0x02042D6C;
                    if (Recomp.TakePendingResume(0x02042D74u)) goto __resume_0x02042D74;
                    if (Recomp.TakePendingResume(0x02042D80u)) goto __resume_0x02042D80;
                    if (Recomp.TakePendingResume(0x02042D88u)) goto __resume_0x02042D88;
                    if (Recomp.TakePendingResume(0x02042D8Cu)) goto __resume_0x02042D8C;
                    if (Recomp.TakePendingResume(0x02042D8Eu)) goto __resume_0x02042D8E;
                    if (Recomp.TakePendingResume(0x02042D94u)) goto __resume_0x02042D94;
                    if (Recomp.TakePendingResume(0x02042DA0u)) goto __resume_0x02042DA0;
                    if (Recomp.TakePendingResume(0x02042DA8u)) goto __resume_0x02042DA8;
                    if (Recomp.TakePendingResume(0x02042DACu)) goto __resume_0x02042DAC;
                    if (Recomp.TakePendingResume(0x02042DAEu)) goto __resume_0x02042DAE;
                    if (Recomp.TakePendingResume(0x02042DB8u)) goto __resume_0x02042DB8;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042CC0u, 2, thumb: true) + CPUTiming.FetchCycles(0x02042CE0u, 12, thumb: true);
                Recomp.NoteBlock(ctx, 0x02042CDCu);
                // Events are serviced only at block entries, here and at 0x02042D40. Straight-line
                // code in between can therefore run past NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02042CDCu);
                }

                {
                    // Pushes R3 to R7 and LR, six words or 24 bytes, below the current stack
                    // pointer. The pop at exit reads them back in the same order, so the two lists
                    // must stay in step.
                    uint __sp = ctx.R13, __addr = __sp - 24u;
                    Memory.Write32(__addr, ctx.R3);
                    Memory.Write32(__addr + 4u, ctx.R4);
                    Memory.Write32(__addr + 8u, ctx.R5);
                    Memory.Write32(__addr + 12u, ctx.R6);
                    Memory.Write32(__addr + 16u, ctx.R7);
                    Memory.Write32(__addr + 20u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
                    ctx.R13 = __sp - 24u;
                }
                // Reserves another 24 bytes of locals. The frame is 48 bytes in all: [sp] holds
                // the R1 argument, and sp+8, sp+12, sp+16 and sp+20 hold values saved below.
                ctx.R13 = ctx.R13 - 24;
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02042DBCu);
                ctx.R0 = 0x021A4820u;
                Memory.Write32(ctx.R13, ctx.R1);
                // The word at 0x021A4820 is the index. Plus 2 and times 48 it becomes the entry
                // offset. For example, a word of 3 gives R0 = R5 + 5*48 = R5 + 240.
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R7 = 48u;
                ctx.R0 = ctx.R0 + 2;
                ctx.R1 = ctx.R0;
                var _t0 = ctx.R7 * ctx.R1;
                ctx.R1 = _t0;
                ctx.R0 = ctx.R5 + ctx.R1;
                // Adding zero copies R2 into R6 and sets N and Z from it. C and V always come out
                // clear, because adding 0 can neither carry nor overflow.
                var _t1 = ctx.R2;
                var _t2 = 0u;
                var _t3 = _t1 + _t2;
                ctx.N = (int)_t3 < 0;
                ctx.Z = _t3 == 0;
                ctx.C = _t3 < _t1;
                ctx.V = (((_t1 ^ _t3) & (_t2 ^ _t3)) & 0x80000000u) != 0;
                ctx.R6 = _t3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, thumb: true);
                // The return address has bit 0 set so the callee returns in Thumb state.
                // PushActiveCall records the same address without that bit, which is the key the
                // resume checks use.
                ctx.R14 = 0x02042CF9u;
                Recomp.PushActiveCall(0x02042CF8u);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this return point is not the one to resume at,
                // the method returns at once and leaves the rest for a later resume.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042CF8u))
                {
                    return;
                }
                __resume_0x02042CF8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042CE0u, 4, thumb: true) + CPUTiming.FetchCycles(0x02042D00u, 8, thumb: true);
                ctx.R1 = ctx.R0;
                ctx.R2 = 1u;
                // Writes 1 to offset 208 of whatever address the call returned in R0. The
                // zero-byte branch below clears that word back to 0.
                ctx.R1 = ctx.R1 + 208;
                Memory.Write32(ctx.R1, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02042DBCu);
                ctx.R1 = 0x021A4820u;
                // Re-reads the index word into R4, which keeps it for the rest of the method.
                // Without the +2 used above, it indexes the bytes behind the R1 argument: the byte
                // at arg + index + 102 decides which path runs.
                ctx.R4 = Loads.Word(ctx.R1);
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R1 + ctx.R4;
                ctx.R1 = ctx.R1 + 102;
                ctx.R1 = Memory.Read8(ctx.R1);
                var _t4 = ctx.R1;
                ctx.Z = _t4 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02042D26u, thumb: true);
                }
                else
                {
                    // Path taken when that byte is 0: it clears offset 208 again, stores 0 at
                    // offset 40 of the indexed entry, and goes straight to the epilogue.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D00u, 8, thumb: true) + CPUTiming.FetchCycles(0x02042D20u, 3, thumb: true);
                    ctx.R1 = 0u;
                    ctx.R0 = ctx.R0 + 208;
                    Memory.Write32(ctx.R0, ctx.R1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02042DBCu);
                    ctx.R0 = 0x021A4820u;
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R0 = ctx.R0 + 2;
                    ctx.R2 = ctx.R0;
                    var _t5 = ctx.R7 * ctx.R2;
                    ctx.R2 = _t5;
                    var _t6 = ctx.R5;
                    var _t7 = ctx.R2;
                    var _t8 = _t6 + _t7;
                    ctx.N = (int)_t8 < 0;
                    ctx.Z = _t8 == 0;
                    ctx.C = _t8 < _t6;
                    ctx.V = (((_t6 ^ _t8) & (_t7 ^ _t8)) & 0x80000000u) != 0;
                    ctx.R0 = _t8;
                    Memory.Write32(ctx.R0 + 40, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02042DB8u, thumb: true);
                    goto __resume_0x02042DB8;
                }
                __resume_0x02042D26:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D20u, 8, thumb: true);
                ctx.R0 = Loads.Word(ctx.R13);
                // Pairs of bytes are indexed by R4 times 2, so index 3 reads arg + 6 + 96 and arg
                // + 6 + 97.
                ctx.R1 = ctx.R4 << 1;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = 96u;
                // The byte is sign-extended, so 0xFF reads as 0xFFFFFFFF (-1). It is kept at sp+16
                // for the negative-R6 path.
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                Memory.Write32(ctx.R13 + 16, ctx.R2);
                var _t9 = ctx.R6 - ctx.R2;
                ctx.Z = _t9 == 0;
                // If R6 differs from the first byte of the pair, the second byte is tried next. If
                // they are equal, the stored value depends on whether that byte is zero.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02042D4Cu, thumb: true);
                    goto __resume_0x02042D4C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D20u, 3, thumb: true);
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                var _t10 = ctx.R1;
                ctx.Z = _t10 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02042D3Eu, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D20u, 1, thumb: true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02042D68u, thumb: true);
                    goto __resume_0x02042D68;
                }
                __resume_0x02042D3E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D20u, 1, thumb: true);
                // R0 still holds 96 from the byte offset, so this gives 96 - 146 = -50
                // (0xFFFFFFCE). That value is stored at offset 40.
                ctx.R0 = ctx.R0 - 146;
                // Shared store point. The -50 path and the positive-R6 computation both write R0
                // to offset 40 of entry R4 + 2, at R5 + (R4 + 2)*48 + 40.
                __resume_0x02042D40:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D40u, 6, thumb: true);
                Recomp.NoteBlock(ctx, 0x02042D40u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02042D40u);
                }
                // R4 is the raw index word, so the +2 here picks the same entry as the (word +
                // 2)*48 offset at the start, as long as the word at 0x021A4820 has not changed.
                ctx.R1 = ctx.R4 + 2;
                ctx.R2 = ctx.R1;
                var _t11 = ctx.R7 * ctx.R2;
                ctx.R2 = _t11;
                var _t12 = ctx.R5;
                var _t13 = ctx.R2;
                var _t14 = _t12 + _t13;
                ctx.N = (int)_t14 < 0;
                ctx.Z = _t14 == 0;
                ctx.C = _t14 < _t12;
                ctx.V = (((_t12 ^ _t14) & (_t13 ^ _t14)) & 0x80000000u) != 0;
                ctx.R1 = _t14;
                Memory.Write32(ctx.R1 + 40, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02042DB8u, thumb: true);
                goto __resume_0x02042DB8;
                // R1 still holds arg + R4*2 from the first comparison. The second byte of the pair
                // is read from R1 + 97 and kept at sp+12.
                __resume_0x02042D4C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D40u, 5, thumb: true);
                ctx.R0 = 97u;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                var _t15 = ctx.R6;
                var _t16 = ctx.R0;
                var _t17 = _t15 - _t16;
                ctx.Z = _t17 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02042D5Au, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D40u, 2, thumb: true);
                    // A match on the second byte stores 50 without calling anything.
                    ctx.R2 = 0u + 50;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02042DAEu, thumb: true);
                    goto __resume_0x02042DAE;
                }
                __resume_0x02042D5A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D40u, 3, thumb: true);
                var _t18 = ctx.R6;
                var _t19 = 0u;
                var _t20 = _t18 + _t19;
                ctx.N = (int)_t20 < 0;
                ctx.Z = _t20 == 0;
                ctx.C = _t20 < _t18;
                ctx.V = (((_t18 ^ _t20) & (_t19 ^ _t20)) & 0x80000000u) != 0;
                // With neither byte matching, R6 is passed on in R0. The pair returned in R0 and
                // R1 is saved at sp+20 and sp+8, and both later computations reuse it.
                ctx.R0 = _t20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017D20u, thumb: false);
                ctx.R14 = 0x02042D61u;
                Recomp.PushActiveCall(0x02042D60u);
                Funcs.FUN_02017D20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042D60u))
                {
                    return;
                }
                __resume_0x02042D60:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D60u, 4, thumb: true);
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                var _t21 = ctx.R6;
                var _t22 = 0u;
                // Compares R6 with 0. Zero stores 0. Otherwise the sign picks which byte feeds the
                // computation.
                var _t23 = _t21 - _t22;
                ctx.N = (int)_t23 < 0;
                ctx.Z = _t23 == 0;
                ctx.C = _t21 >= _t22;
                ctx.V = (((_t21 ^ _t22) & (_t21 ^ _t23)) & 0x80000000u) != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02042D6Cu, thumb: true);
                    goto __resume_0x02042D6C;
                }
                __resume_0x02042D68:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D60u, 2, thumb: true);
                ctx.R2 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02042DAEu, thumb: true);
                goto __resume_0x02042DAE;
                __resume_0x02042D6C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D60u, 1, thumb: true);
                // Coming from the comparison above, Z is clear, so this branches exactly when R6
                // is negative as a signed value (N != V). Otherwise R6 is positive.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02042D8Eu, thumb: true);
                    goto __resume_0x02042D8E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D60u, 3, thumb: true);
                // Positive R6 uses the second byte, from sp+12. Its converted pair becomes R2:R3,
                // while R0:R1 is set to 0 and 0x40490000 for the next call.
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017D20u, thumb: false);
                ctx.R14 = 0x02042D75u;
                Recomp.PushActiveCall(0x02042D74u);
                Funcs.FUN_02017D20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042D74u))
                {
                    return;
                }
                __resume_0x02042D74:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D60u, 6, thumb: true);
                ctx.R3 = ctx.R1;
                var _t24 = ctx.R0;
                var _t25 = 0u;
                var _t26 = _t24 + _t25;
                ctx.C = _t26 < _t24;
                ctx.V = (((_t24 ^ _t26) & (_t25 ^ _t26)) & 0x80000000u) != 0;
                ctx.R2 = _t26;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02042DC0u);
                ctx.R1 = 0x40490000u;
                var _t27 = 0u;
                ctx.N = (int)_t27 < 0;
                ctx.Z = _t27 == 0;
                ctx.R0 = _t27;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020197C8u, thumb: false);
                ctx.R14 = 0x02042D81u;
                Recomp.PushActiveCall(0x02042D80u);
                Funcs.FUN_020197C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042D80u))
                {
                    return;
                }
                __resume_0x02042D80:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D80u, 4, thumb: true);
                // The pair saved after the first call is reloaded into R2:R3 as the second operand
                // of this call. This relies on sp+20 and sp+8 being untouched by the calls in
                // between.
                ctx.R2 = Loads.Word(ctx.R13 + 20);
                ctx.R3 = Loads.Word(ctx.R13 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, thumb: false);
                ctx.R14 = 0x02042D89u;
                Recomp.PushActiveCall(0x02042D88u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042D88u))
                {
                    return;
                }
                __resume_0x02042D88:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D80u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018A0Cu, thumb: false);
                ctx.R14 = 0x02042D8Du;
                Recomp.PushActiveCall(0x02042D8Cu);
                Funcs.FUN_02018A0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042D8Cu))
                {
                    return;
                }
                __resume_0x02042D8C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D80u, 1, thumb: true);
                // Jumps back to the shared store at 0x02042D40, which writes the R0 returned by
                // the last call and also runs the event check there.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02042D40u, thumb: true);
                goto __resume_0x02042D40;
                __resume_0x02042D8E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D80u, 3, thumb: true);
                // Negative R6 runs the same call chain, but on the first byte saved at sp+16. Its
                // final result is then negated below.
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017D20u, thumb: false);
                ctx.R14 = 0x02042D95u;
                Recomp.PushActiveCall(0x02042D94u);
                Funcs.FUN_02017D20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042D94u))
                {
                    return;
                }
                __resume_0x02042D94:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042D80u, 6, thumb: true);
                ctx.R3 = ctx.R1;
                var _t28 = ctx.R0;
                var _t29 = 0u;
                var _t30 = _t28 + _t29;
                ctx.C = _t30 < _t28;
                ctx.V = (((_t28 ^ _t30) & (_t29 ^ _t30)) & 0x80000000u) != 0;
                ctx.R2 = _t30;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02042DC0u);
                ctx.R1 = 0x40490000u;
                var _t31 = 0u;
                ctx.N = (int)_t31 < 0;
                ctx.Z = _t31 == 0;
                ctx.R0 = _t31;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020197C8u, thumb: false);
                ctx.R14 = 0x02042DA1u;
                Recomp.PushActiveCall(0x02042DA0u);
                Funcs.FUN_020197C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042DA0u))
                {
                    return;
                }
                __resume_0x02042DA0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042DA0u, 4, thumb: true);
                ctx.R2 = Loads.Word(ctx.R13 + 20);
                ctx.R3 = Loads.Word(ctx.R13 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020178B8u, thumb: false);
                ctx.R14 = 0x02042DA9u;
                Recomp.PushActiveCall(0x02042DA8u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042DA8u))
                {
                    return;
                }
                __resume_0x02042DA8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042DA0u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018A0Cu, thumb: false);
                ctx.R14 = 0x02042DADu;
                Recomp.PushActiveCall(0x02042DACu);
                Funcs.FUN_02018A0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02042DACu))
                {
                    return;
                }
                __resume_0x02042DAC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042DA0u, 1, thumb: true);
                // Two's-complement negation, so a result of 7 is stored as 0xFFFFFFF9.
                ctx.R2 = 0u - ctx.R0;
                __resume_0x02042DAE:;
                // Stores R2 (0, 50 or the negated result) at R5 + (R4 + 2)*48 + 40.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02042DA0u, 5, thumb: true);
                ctx.R0 = ctx.R4 + 2;
                ctx.R1 = ctx.R0;
                var _t32 = ctx.R7 * ctx.R1;
                ctx.R1 = _t32;
                var _t33 = ctx.R5;
                var _t34 = ctx.R1;
                var _t35 = _t33 + _t34;
                ctx.N = (int)_t35 < 0;
                ctx.Z = _t35 == 0;
                ctx.C = _t35 < _t33;
                ctx.V = (((_t33 ^ _t35) & (_t34 ^ _t35)) & 0x80000000u) != 0;
                ctx.R0 = _t35;
                Memory.Write32(ctx.R0 + 40, ctx.R2);
                __resume_0x02042DB8:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02042DA0u, 2, thumb: true);
                // Releases the 24 bytes of locals. The pop below then reads the six words pushed
                // at entry.
                ctx.R13 = ctx.R13 + 24u;
                uint _retAddr;
                {
                    uint __sp = ctx.R13;
                    uint __addr = __sp;
                    ctx.R3 = Memory.Read32(__addr + 0u);
                    ctx.R4 = Memory.Read32(__addr + 4u);
                    ctx.R5 = Memory.Read32(__addr + 8u);
                    ctx.R6 = Memory.Read32(__addr + 12u);
                    ctx.R7 = Memory.Read32(__addr + 16u);
                    // The saved LR is not put back into R14. It only chooses where control goes
                    // next and, through bit 0, the Thumb state.
                    _retAddr = Memory.Read32(__addr + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, false);
                    ctx.R13 = __sp + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_retAddr, (_retAddr & 1u) != 0u);
                    uint _targetEven = _retAddr & ~1u;
                    // Usually the popped address equals the caller's address captured at entry,
                    // and the method simply returns. Any other value is treated as a jump.
                    if (_targetEven != __forceThumb)
                    {
                        switch (_targetEven)
                        {
                        case 0x02042D26u: goto __resume_0x02042D26;
                        case 0x02042D3Eu: goto __resume_0x02042D3E;
                        case 0x02042D40u: goto __resume_0x02042D40;
                        case 0x02042D4Cu: goto __resume_0x02042D4C;
                        case 0x02042D5Au: goto __resume_0x02042D5A;
                        case 0x02042D68u: goto __resume_0x02042D68;
                        case 0x02042D6Cu: goto __resume_0x02042D6C;
                        case 0x02042D8Eu: goto __resume_0x02042D8E;
                        case 0x02042DAEu: goto __resume_0x02042DAE;
                        case 0x02042DB8u: goto __resume_0x02042DB8;
                        default:
                            // A target inside this routine's own address range that has no label
                            // cannot be reached, so it raises a jump error instead of running.
                            if (_targetEven >= 0x02042CDEu && _targetEven < 0x02042DC4u)
                            {
                                throw Recomp.JumpError("FUN_02042CDC", 0x02042DBAu, _retAddr);
                            }

                            // For a target outside the routine, the caller's R14 is kept before
                            // the indirect jump runs the target. TailJump then carries execution
                            // on toward that caller with the Thumb flag taken at entry.
                            var _callerLR = ctx.R14;
                            Recomp.IndirectJump(ctx, _retAddr);
                            Recomp.TailJump(ctx, _callerLR, __forceThumb);
                            break;
                        }
                    }
                }
                // Sets the CPSR Thumb bit (bit 5, mask 0x20) from bit 0 of the return address, so
                // the execution state matches the return address's Thumb bit when control goes back
                // to the caller.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_retAddr & 1u) << 5), 255);
            }
        }
    }
}
