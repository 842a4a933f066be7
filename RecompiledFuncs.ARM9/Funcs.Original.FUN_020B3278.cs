/*
 * Runs one ARM9 Thumb routine against a RecompContext, keeping registers in ctx and the stack
 * frame in emulated memory while charging cycle costs to the scheduler. R0 holds an object pointer
 * kept in R5 throughout, and R2 holds a bitmask of which bits 0 to 15 are walked. For each set
 * bit, FUN_020A8C28 turns the bit into a key. FUN_020A8D4C is called with the word at R5+0x8c, the
 * key and 0xFFFFFFFF, and its result goes through FUN_020A410C into a temporary local.
 * FUN_020AD080 then receives R5, the local at SP+32 and the temporary, and FUN_020A414C is called
 * on the temporary. Afterwards FUN_020B30B4 receives the caller's R1, a converted R3 and a field
 * from SP+36, and every call records a return address so an unwind can re-enter at the matching
 * label.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B3278(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B3278);
            // The caller's return address with the Thumb bit cleared; the exit block compares the
            // popped PC against it to decide whether this is a plain return.
            uint nextInstruction = (ctx.R14) & 0xFFFFFFFE;

            // === Resume dispatch (trampoline re-entry) ===
            if (Recomp.HasPendingResume)
            {
                // On re-entry after an unwind, the pending resume address is matched against each
                // call's return address, and control jumps to the label just after that call. The
                // registers and frame already sit in ctx and memory, so execution simply continues
                // from there.
                if (Recomp.TakePendingResume(0x020B3292u)) goto L0;
                if (Recomp.TakePendingResume(0x020B329Au)) goto L1;
                if (Recomp.TakePendingResume(0x020B329Eu)) goto L2;
                if (Recomp.TakePendingResume(0x020B32BCu)) goto L3;
                if (Recomp.TakePendingResume(0x020B32C4u)) goto L4;
                if (Recomp.TakePendingResume(0x020B32D0u)) goto L5;
                if (Recomp.TakePendingResume(0x020B32D6u)) goto L6;
                if (Recomp.TakePendingResume(0x020B32DEu)) goto L7;
                if (Recomp.TakePendingResume(0x020B32EEu)) goto L8;
                if (Recomp.TakePendingResume(0x020B32F6u)) goto L9;
                if (Recomp.TakePendingResume(0x020B3302u)) goto L10;
                if (Recomp.TakePendingResume(0x020B3308u)) goto L11;
                if (Recomp.TakePendingResume(0x020B3314u)) goto L12;
                if (Recomp.TakePendingResume(0x020B3326u)) goto L13;
                if (Recomp.TakePendingResume(0x020B332Cu)) goto L14;
            }

            // === Block: FUN_020B3278_bl0 ===
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3260, 4, true) + CPUTiming.FetchCycles(0x020B3280, 9, true);
            Recomp.NoteBlock(ctx, 0x020B3278);
            // Pending scheduler events are serviced at each block start once the accumulated
            // cycles reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B3278);
            // STMDB SP!, {R3,R4,R5,R6,R7,R14}
            {
                // STMDB places R3 at the lowest address and R14 at the highest, so the exit
                // block's ascending reads restore them in the same order. The SequentialSaving
                // refund accounts for the cheaper sequential accesses after the first.
                uint t = ctx.R13 - 24u;
                Memory.Write32(t, ctx.R3);
                Memory.Write32(t + 4u, ctx.R4);
                Memory.Write32(t + 8u, ctx.R5);
                Memory.Write32(t + 12u, ctx.R6);
                Memory.Write32(t + 16u, ctx.R7);
                Memory.Write32(t + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 6, true);
                ctx.R13 = (uint)(ctx.R13 - (6 * 4));
            }
            // Reserves 40 bytes of locals. From the code, SP+0 is an outgoing stack argument, SP+4
            // the caller's R1, SP+8 the caller's R3, SP+12 the current bit, and SP+16, SP+24 and
            // SP+32 are locals passed by address.
            ctx.R13 = (uint)(ctx.R13 - 40);
            // R5 keeps the first argument for the whole routine, because R0 is overwritten by
            // every call.
            ctx.R5 = ctx.R0;
            ctx.R0 = (uint)((ctx.R0 + 0x8cu));
            // The caller's R1 is parked here until it becomes the third argument of FUN_020B30B4.
            Memory.Write32((ctx.R13 + 4), ctx.R1);
            {
                // ADDS R7, R2, 0x0
                uint _dt = ctx.R2;
                // Adding zero cannot carry or overflow, so C and V end up false, and R7 is simply
                // a copy of the mask in R2.
                uint _sh = 0x0u;
                uint _r = (uint)(_dt + _sh);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R7 = _r;
            }
            ctx.R2 = 0x0;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3330);
            // A constant taken from the literal pool, whose read is charged just above; it is the
            // second argument to FUN_020A8D4C.
            ctx.R1 = 34648809;
            {
                // MVN of zero gives 0xFFFFFFFF as the third argument, so N is set and Z is clear.
                uint _v = ~ctx.R2;
                ctx.N = ((_v & 0x80000000u) != 0); ctx.Z = (_v == 0);
                ctx.R2 = _v;
            }
            // The caller's R3 is kept at SP+8 because the loop reuses R3 as an argument register.
            Memory.Write32((ctx.R13 + 8), ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4C, true);
            // The return address carries bit 0 set to mark Thumb state, while the resume address
            // pushed below has it cleared.
            ctx.R14 = (uint)0x020B3293;
            Recomp.PushActiveCall(0x020B3292u);
            FUN_020A8D4C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that this function cannot resume at this return
            // address, control leaves at once so the unwind can continue outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3292u)) return;
            L0: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3280, 4, true);
            {
                // ADDS R1, R0, 0x0
                uint _dt = ctx.R0;
                uint _sh = 0x0u;
                uint _r = (uint)(_dt + _sh);
                ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R1 = _r;
            }
            // The first result is written into the local at SP+32, which then serves as the
            // running value for the rest of the routine.
            ctx.R0 = (uint)(ctx.R13 + 32);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
            ctx.R14 = (uint)0x020B329B;
            Recomp.PushActiveCall(0x020B329A);
            FUN_020A410C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B329A)) return;
            L1: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3280, 2, true);
            // R6 counts the set bits handled so far, and R4 is the bit index, running from 0 to
            // 15.
            ctx.R6 = 0x0;
            ctx.R4 = 0x0;
        // Loop head for each bit index; it is also re-entered from the exit dispatch when a popped
        // PC matches this address.
        L2: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B3280, 1, true) + CPUTiming.FetchCycles(0x020B32A0, 4, true);

            // === Block: FUN_020B3278_L2 ===
            Recomp.NoteBlock(ctx, 0x020B329E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B329E);
            ctx.R0 = 0x1;
             {
                // A register-specified LSL uses only the bottom byte of R4. Because R4 stays
                // within 0 to 15 here, the result runs from 1 to 0x8000; for example, R4 = 3 gives
                // 8.
                uint v = ctx.R4 & 0xFFu;
                ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, v);
            }
            // The bit is saved at SP+12 because the calls below overwrite R0, and it is reloaded
            // before FUN_020A8C28 at L6.
            Memory.Write32((ctx.R13 + 12), ctx.R0);
            {
                // ANDS R0, R0, R7
                uint _v = ctx.R0 & ctx.R7;
                // Only Z is computed, because the following branch is the only consumer of this
                // test.
                ctx.Z = (_v == 0);
            }
            // A mask bit that is clear skips the whole body and goes straight to the index
            // increment at L11.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3308, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B32A0, 2, true);
            {
                // CMP R6, 0x0
                uint _dt = ctx.R6;
                uint _sh = 0x0u;
                uint _r = (uint)(_dt - _sh);
                ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0);
                ctx.V = ((((_dt ^ _sh) & (_dt ^ _r)) & 0x80000000u) != 0);
                // The branch is taken when R6 <= 0 as a signed value. Since R6 starts at 0 and
                // only increases, this happens only for the first set bit. For example, with a
                // mask of 0b101, bit 0 skips this step and bit 2 runs it.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B32D6, true);
                    goto L6;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B32A0, 8, true);
            ctx.R0 = ctx.R5;
            {
                // ADDS R0, R0, 0x8c
                uint _dt = ctx.R0;
                uint _sh = 0x8cu;
                uint _r = (uint)(_dt + _sh);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R0 = _r;
            }
            ctx.R2 = 0x0;
            ctx.R0 = Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3334);
            // A second literal-pool constant, used for the extra step that runs before every set
            // bit after the first.
            ctx.R1 = 34648810;
            {
                uint _v = ~ctx.R2;
                ctx.N = ((_v & 0x80000000u) != 0); ctx.Z = (_v == 0);
                ctx.R2 = _v;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4C, true);
            ctx.R14 = (uint)0x020B32BD;
            Recomp.PushActiveCall(0x020B32BC);
            FUN_020A8D4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B32BC)) return;
            L3: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B32A0, 2, true) + CPUTiming.FetchCycles(0x020B32C0, 2, true);
            {
                // ADDS R1, R0, 0x0
                uint _dt = ctx.R0;
                uint _sh = 0x0u;
                uint _r = (uint)(_dt + _sh);
                ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R1 = _r;
            }
            // SP+24 is a temporary local filled from this call's result and released after use at
            // L5.
            ctx.R0 = (uint)(ctx.R13 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
            ctx.R14 = (uint)0x020B32C5;
            Recomp.PushActiveCall(0x020B32C4);
            FUN_020A410C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B32C4)) return;
            L4: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B32C0, 6, true);
            ctx.R1 = (uint)(ctx.R13 + 32);
            ctx.R0 = ctx.R5;
            // FUN_020AD080 gets R5, the address SP+32 in both R1 and R3, and the temporary SP+24
            // in R2.
            ctx.R2 = (uint)(ctx.R13 + 24);
            {
                // ADDS R3, R1, 0x0
                uint _dt = ctx.R1;
                uint _sh = 0x0u;
                uint _r = (uint)(_dt + _sh);
                ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD080, true);
            ctx.R14 = (uint)0x020B32D1;
            Recomp.PushActiveCall(0x020B32D0);
            FUN_020AD080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B32D0)) return;
            L5: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B32C0, 3, true);
            // The temporary at SP+24 is passed to FUN_020A414C once FUN_020AD080 has used it.
            ctx.R0 = (uint)(ctx.R13 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = (uint)0x020B32D7;
            Recomp.PushActiveCall(0x020B32D6);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B32D6)) return;
            L6: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B32C0, 4, true);
            // The current bit (1 << R4) is reloaded from SP+12 as the argument to FUN_020A8C28.
            ctx.R0 = Word((ctx.R13 + 12));
            {
                // ADDS R6, R6, 0x1
                uint _dt = ctx.R6;
                uint _sh = 0x1u;
                uint _r = (uint)(_dt + _sh);
                ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R6 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C28, true);
            ctx.R14 = (uint)0x020B32DF;
            Recomp.PushActiveCall(0x020B32DE);
            // The value returned in R0 becomes the second argument of the next FUN_020A8D4C call.
            FUN_020A8C28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B32DE)) return;
            L7: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B32C0, 1, true) + CPUTiming.FetchCycles(0x020B32E0, 7, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            {
                // ADDS R0, R0, 0x8c
                uint _dt = ctx.R0;
                uint _sh = 0x8cu;
                uint _r = (uint)(_dt + _sh);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R0 = _r;
            }
            ctx.R2 = 0x0;
            ctx.R0 = Word(ctx.R0);
            {
                uint _v = ~ctx.R2;
                ctx.N = ((_v & 0x80000000u) != 0); ctx.Z = (_v == 0);
                ctx.R2 = _v;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4C, true);
            ctx.R14 = (uint)0x020B32EF;
            Recomp.PushActiveCall(0x020B32EE);
            FUN_020A8D4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B32EE)) return;
            L8: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B32E0, 4, true);
            {
                // ADDS R1, R0, 0x0
                uint _dt = ctx.R0;
                uint _sh = 0x0u;
                uint _r = (uint)(_dt + _sh);
                ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R1 = _r;
            }
            // SP+16 is a second temporary, used the same way as SP+24 but for the per-bit result.
            ctx.R0 = (uint)(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
            ctx.R14 = (uint)0x020B32F7;
            Recomp.PushActiveCall(0x020B32F6);
            FUN_020A410C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B32F6)) return;
            L9: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B32E0, 5, true) + CPUTiming.FetchCycles(0x020B3300, 1, true);
            ctx.R1 = (uint)(ctx.R13 + 32);
            ctx.R0 = ctx.R5;
            // As in the earlier step, FUN_020AD080 receives R5, SP+32 twice and now the temporary
            // at SP+16.
            ctx.R2 = (uint)(ctx.R13 + 16);
            {
                // ADDS R3, R1, 0x0
                uint _dt = ctx.R1;
                uint _sh = 0x0u;
                uint _r = (uint)(_dt + _sh);
                ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD080, true);
            ctx.R14 = (uint)0x020B3303;
            Recomp.PushActiveCall(0x020B3302);
            FUN_020AD080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3302)) return;
            L10: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3300, 3, true);
            // The per-bit temporary at SP+16 is passed to FUN_020A414C before moving to the next
            // index.
            ctx.R0 = (uint)(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = (uint)0x020B3309;
            Recomp.PushActiveCall(0x020B3308);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3308)) return;
            // Reached both after a processed bit and directly when the bit was clear.
            L11: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3300, 3, true);
            {
                // ADDS R4, R4, 0x1
                uint _dt = ctx.R4;
                uint _sh = 0x1u;
                uint _r = (uint)(_dt + _sh);
                ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R4 = _r;
            }
            {
                // CMP R4, 0x10
                uint _dt = ctx.R4;
                uint _sh = 0x10u;
                uint _r = (uint)(_dt - _sh);
                ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0);
                ctx.C = _dt >= _sh;
                ctx.V = ((((_dt ^ _sh) & (_dt ^ _r)) & 0x80000000u) != 0);
                // The branch is taken while R4 < 16 as a signed value, so bits 16 to 31 of the
                // mask are never examined. At R4 = 16, N and V are both false and the loop ends.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B329E, true);
                    goto L2;
                }

            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3300, 3, true);
            // The caller's original R3, saved at SP+8, is passed to FUN_020A8C28, and the result
            // becomes R3 for the final call.
            ctx.R0 = Word((ctx.R13 + 8));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C28, true);
            ctx.R14 = (uint)0x020B3315;
            Recomp.PushActiveCall(0x020B3314);
            FUN_020A8C28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3314)) return;
            L12: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3300, 6, true) + CPUTiming.FetchCycles(0x020B3320, 3, true);
            ctx.R3 = ctx.R0;
            // Reads the word at SP+36, the second word inside the local at SP+32, and the next
            // steps add 28 and store the sum at SP+0 as the fifth argument.
            ctx.R0 = Word((ctx.R13 + 36));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3338);
            ctx.R1 = 34648812;
            ctx.R0 = (uint)(ctx.R0 + 28);
            Memory.Write32((ctx.R13 + 0), ctx.R0);
            // The caller's R1, saved at SP+4, becomes the third argument.
            ctx.R2 = Word((ctx.R13 + 4));
            {
                // ADDS R0, R5, 0x0
                uint _dt = ctx.R5;
                uint _sh = 0x0u;
                uint _r = (uint)(_dt + _sh);
                ctx.N = ((_r & 0x80000000u) != 0); ctx.Z = (_r == 0);
                ctx.C = _r < _dt;
                ctx.V = ((((_dt ^ _r) & (_sh ^ _r)) & 0x80000000u) != 0);
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4, true);
            ctx.R14 = (uint)0x020B3327;
            Recomp.PushActiveCall(0x020B3326);
            // FUN_020B30B4 gets R5, a third literal-pool constant, the caller's R1, the converted
            // R3, and the value at SP+0 as its stack argument.
            FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3326)) return;
            L13: ;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3320, 3, true);
            ctx.R0 = (uint)(ctx.R13 + 32);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = (uint)0x020B332D;
            Recomp.PushActiveCall(0x020B332C);
            // The running local at SP+32 is passed to FUN_020A414C before the frame is torn down.
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B332C)) return;
            L14: ;

        // === Exit block ===
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B3320, 2, true);
            // Drops the 40 bytes of locals so SP points back at the six saved words.
            ctx.R13 = (uint)(ctx.R13 + 40);
            uint _lb = ctx.R13;
            uint _ldp = _lb;
            ctx.R3 = Memory.Read32(_ldp + 0);
            ctx.R4 = Memory.Read32(_ldp + 4);
            ctx.R5 = Memory.Read32(_ldp + 8);
            ctx.R6 = Memory.Read32(_ldp + 12);
            ctx.R7 = Memory.Read32(_ldp + 16);
            // The saved R14 is read straight into nextPC, matching a POP that includes PC.
            uint nextPC = Memory.Read32(_ldp + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lb, 6, false);
            ctx.R13 = (uint)(_lb + (6 * 4));
            Scheduler.Cycles += CPUTiming.JumpCycles(nextPC, (nextPC & 1) == 1);
            // When the popped address equals the caller's return address, the checks are skipped
            // and only the CPSR update below runs.
            if ((nextPC & 0xFFFFFFFE) != nextInstruction)
            {
                switch (nextPC & 0xFFFFFFFE)
                {
                    // A popped PC that lands on a block inside this routine is continued with a
                    // goto instead of a real jump.
                    case 0x020B329E: goto L2;
                    case 0x020B32D6: goto L6;
                    case 0x020B3308: goto L11; default: break;
                }
                // Any other target inside this routine's address range has no label to continue
                // at, so it is reported as a jump error.
                if ((nextPC & 0xFFFFFFFE) >= 0x020B327A && (nextPC & 0xFFFFFFFE) <= 0x020B333B)
                    throw Recomp.JumpError("FUN_020B3278", 0x020B332E, nextPC);
                uint tmp = ctx.R14;
                // Targets outside the routine are dispatched indirectly. The R14 held in tmp is
                // then passed with nextInstruction to TailJump.
                Recomp.IndirectJump(ctx, nextPC);
                Recomp.TailJump(ctx, tmp, nextInstruction);
            }
            // Bit 5 of CPSR is the Thumb flag. It is cleared and then set from bit 0 of the popped
            // PC; for example, nextPC = 0x020B0001 sets it and an even address clears it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((nextPC & 1u) << 5), 0xFF);
        }

    }
}
