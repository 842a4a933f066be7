/*
 * Clamps the first argument to at most 16 and calls FUN_020185E8 with R1 shifted left by 3 in R0
 * and R2 in R1. It multiplies the R0 that call returns by the clamped value, clamps the product to
 * 0..127 and returns it in R0, sign-extended from 16 bits. For example, input 20 becomes 16, and
 * if the call returns 10 the product 160 becomes 127. R4 and the return address are pushed on the
 * emulated stack on entry and popped at the end, and cycle costs are charged to the ARM9 scheduler
 * throughout. While a resume is pending, entry jumps to the label matching the pending address
 * instead of starting at the top.
 */
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020CC6C8(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020cc6c8);
                // The return address with the Thumb bit cleared; the popped PC is compared against
                // it to recognise a normal return.
                uint _retTarget0000 = (ctx.R14 & 0xFFFFFFFEu);
                // Each resume address matches a label below, so a resumed call continues
                // mid-function without repeating the stack push.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020cc6d2)) goto _label0000;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020cc6da)) goto _label0001;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020cc6e4)) goto _label0002;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020cc6ea)) goto _label0003;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020cc6c0, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020cc6c8);
                // Scheduled events run once the cycle counter reaches the next event, before any
                // register or memory is changed.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020cc6c8);
                uint _sp = ctx.R13;
                // R4 holds the clamped input across the call, so the caller's R4 is saved together
                // with LR.
                uint _ea = (uint)(_sp - 0x08);
                NTRModern.ARM9.Memory.Write32(_ea + 0x00, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_ea + 0x04, ctx.R14);
                // Two consecutive words were stored, so the sequential-access saving is taken back
                // off the cycle count.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ea, 2, true);
                ctx.R13 = _sp - 0x08;
                ctx.R4 = ctx.R0;
                {
                    uint _tmpA = ctx.R4;
                    uint _tmpB = 0x00000010u;
                    uint _tmpR = (uint)(_tmpA - _tmpB);
                    ctx.N = (Int32)_tmpR < 0;
                    ctx.Z = (_tmpR == 0);
                    ctx.V = (Int32)((_tmpA ^ _tmpB) & (_tmpA ^ _tmpR)) < 0;
                }
                // This is a signed less-or-equal test on the flags; values above 16 become 16,
                // while 5 or a negative value stays as it is.
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020cc6d2, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020cc6c0, 1, true);
                    ctx.R4 = 0x00000010u;
                }
            _label0000:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020cc6c0, 4, true);
                ctx.R0 = (uint)(ctx.R1 << 3);
                {
                    uint _tmpA = ctx.R2;
                    uint _tmpB = 0x00000000u;
                    uint _tmpR = (uint)(_tmpA + _tmpB);
                    ctx.N = (Int32)_tmpR < 0;
                    ctx.Z = (_tmpR == 0);
                    // Adding zero only sets flags as R2 moves into R1, so C and V always come out
                    // clear here.
                    ctx.C = _tmpR < _tmpA;
                    ctx.V = (Int32)((_tmpA ^ _tmpR) & (_tmpB ^ _tmpR)) < 0;
                    ctx.R1 = _tmpR;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185e8, false);
                // The link value is the address after the call with bit 0 set, which marks the
                // caller as Thumb code.
                ctx.R14 = 0x020cc6db;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020cc6da);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee is unwinding and cannot resume at this address, the unwind
                // continues upward by returning.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020cc6da)) return;
            _label0001:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020cc6c0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020cc6e0, 1, true);
                {
                    uint _tmpA = ctx.R4;
                    uint _tmpB = (uint)ctx.R0;
                    // Only the low 32 bits of the product are kept.
                    uint _tmpR = (uint)(_tmpA * _tmpB);
                    ctx.R0 = _tmpR;
                    ctx.R4 = _tmpR;
                }
                {
                    uint _tmpA = ctx.R4;
                    uint _tmpB = 0x00000000u;
                    uint _tmpR = (uint)(_tmpA - _tmpB);
                    ctx.N = (Int32)_tmpR < 0;
                    ctx.V = (Int32)((_tmpA ^ _tmpB) & (_tmpA ^ _tmpR)) < 0;
                }
                // N equal to V means the product is signed greater-or-equal to zero; a negative
                // product becomes 0.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020cc6e4, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020cc6e0, 1, true);
                    ctx.R4 = 0x00000000u;
                }
            _label0002:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020cc6e0, 2, true);
                {
                    uint _tmpA = ctx.R4;
                    uint _tmpB = 0x0000007fu;
                    uint _tmpR = (uint)(_tmpA - _tmpB);
                    ctx.N = (Int32)_tmpR < 0;
                    ctx.Z = (_tmpR == 0);
                    ctx.V = (Int32)((_tmpA ^ _tmpB) & (_tmpA ^ _tmpR)) < 0;
                }
                // Products above 127 become 127, so the result lies in 0..127.
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020cc6ea, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020cc6e0, 1, true);
                    ctx.R4 = 0x0000007fu;
                }
            _label0003:
                uint _newPC;
                // The loop body runs once unless the popped PC lands on one of this function's
                // labels, which re-enters the code at that point.
                for (; ; )
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020cc6e0, 3, true);
                    ctx.R0 = (uint)(ctx.R4 << 16);
                    // A left shift by 16 followed by an arithmetic right shift by 16 sign-extends
                    // the low halfword; a value in 0..127 passes through unchanged.
                    uint _shifted = (uint)((Int32)ctx.R0 >> 16);
                    ctx.N = (Int32)_shifted < 0;
                    ctx.Z = (_shifted == 0);
                    // C takes bit 15, the last bit shifted out by the arithmetic right shift.
                    ctx.C = (ctx.R0 & 0x00008000u) != 0u;
                    ctx.R0 = _shifted;
                    uint _sp2 = ctx.R13;
                    uint _ea2 = _sp2;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(_ea2 + 0x00);
                    _newPC = NTRModern.ARM9.Memory.Read32(_ea2 + 0x04);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_ea2, 2, false);
                    ctx.R13 = _sp2 + 0x08;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_newPC, (_newPC & 1u) != 0);
                    if ((_newPC & 0xFFFFFFFEu) == _retTarget0000)
                    {
                        goto _LibRecomp_ReturnLocation_0000;
                    }
                    switch (_newPC & 0xFFFFFFFEu)
                    {
                        case 0x020cc6d2u: goto _label0000;
                        case 0x020cc6e4u: goto _label0002;
                        case 0x020cc6eau: goto _label0003;
                    }
                    // A target inside this function's range that is not a known label cannot be
                    // entered, so it raises a jump error.
                    if ((_newPC & 0xFFFFFFFEu) - 0x020cc6cau < 0x26u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CC6C8", 0x020cc6ee, _newPC);
                    }
                    uint _savedLR = ctx.R14;
                    // Any other target runs as an indirect jump, and control then finishes as a
                    // tail jump using the saved LR.
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _newPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _savedLR, _retTarget0000);
                    break;
                }
            // The Thumb flag (CPSR bit 5) is restored from bit 0 of the return address.
            _LibRecomp_ReturnLocation_0000:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_newPC & 0x00000001u) << 5), 0xff);
            }
        }
    }
}
