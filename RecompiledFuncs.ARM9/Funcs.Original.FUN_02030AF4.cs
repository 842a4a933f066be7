/*
 * Fills the caller's buffer, passed in R1, from a lookup on the object in R0. It reads the word at
 * offset 160 of that object, adds 64, and when the sum is nonzero calls FUN_0202E404 with that sum
 * in R0 and the caller's R2 in R1. A nonzero result leads to FUN_01FF98E8 with (buffer, 0, 17) and
 * then FUN_01FF9A60 with (result, buffer, 16). A zero sum or a zero result only stores one zero
 * byte at the buffer. R3, R4, R5 and LR live in a 16-byte stack frame, and every call site has a
 * label that the resume dispatch and the epilogue switch can jump back into.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Recompiled ARM9 function from 02030AF4
            /// </summary>
            public static void FUN_02030AF4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2030AF4);
                // The caller's return address is kept with bit 0 cleared, so the epilogue can
                // compare a popped value against it whatever its Thumb bit is.
                uint ret = ctx.R14 & ~1u;
                // Pending-suspension dispatch; see Recomp.TakePendingResume.
                if (Recomp.HasPendingResume)
                {
                    // Each address tested is a label inside this function. The first one
                    // TakePendingResume accepts decides where execution picks up, skipping the
                    // prologue and frame push entirely.
                    if (Recomp.TakePendingResume(0x2030B06))
                    {
                        goto L_2030B06;
                    }
                    if (Recomp.TakePendingResume(0x2030B0A))
                    {
                        goto L_2030B0A;
                    }
                    if (Recomp.TakePendingResume(0x2030B0C))
                    {
                        goto L_2030B0C;
                    }
                    if (Recomp.TakePendingResume(0x2030B1A))
                    {
                        goto L_2030B1A;
                    }
                    if (Recomp.TakePendingResume(0x2030B24))
                    {
                        goto L_2030B24;
                    }
                    if (Recomp.TakePendingResume(0x2030B26))
                    {
                        goto L_2030B26;
                    }
                    if (Recomp.TakePendingResume(0x2030B2A))
                    {
                        goto L_2030B2A;
                    }
                }
                // The entry block's fetch cost is charged before the event check, so an event that
                // falls due inside this block is handled first.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030AE0, 6, true);
                Recomp.NoteBlock(ctx, 0x2030AF4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x2030AF4);
                }
                // The frame is laid out low to high as R3, R4, R5, LR at SP-16 through SP-4. The
                // epilogue pops in the same order, and SP is lowered only after all four stores.
                uint naddr = ctx.R13;
                uint addr = naddr - 16u;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4u, ctx.R4);
                Memory.Write32(addr + 8u, ctx.R5);
                Memory.Write32(addr + 12u, ctx.R14);
                // Subtracting SequentialSaving lowers the charge for the four consecutive stores.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = naddr - 16u;
                // R0 becomes the word at offset 160, and R4 takes the caller's buffer pointer so
                // it survives the calls below; R4 is restored from the frame on exit.
                ctx.R0 = ctx.R0 + 160u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R4 = ctx.R1;
                uint result = (ctx.R0 + 64u);
                // Z is taken from the sum itself. For example, a loaded word of 0xFFFFFFC0 plus 64
                // wraps to 0 and takes the branch, while 0x100 gives 0x140 and falls through to
                // the call.
                ctx.Z = result == 0;
                ctx.R0 = result;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B0A, true);
                    goto L_2030B0A;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B00, 3, true);
                // Adding zero copies R2 into R1 and sets the flags. C and V always come out false
                // because the result equals the operand; N and Z reflect R2.
                uint _lhs = ctx.R2;
                uint _rhs = 0u;
                uint result_preShift = _lhs + _rhs;
                ctx.N = (int)(result_preShift) < 0;
                ctx.Z = result_preShift == 0;
                ctx.C = result_preShift < _lhs;
                ctx.V = (int)((((_lhs ^ result_preShift) & (_rhs ^ result_preShift)))) < 0;
                ctx.R1 = result_preShift;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202E404, true);
                // The return address is the resume label 0x2030B06 with bit 0 set for Thumb state.
                ctx.R14 = 0x2030B07;
                Recomp.PushActiveCall(0x2030B06);
                Funcs.FUN_0202E404(ctx);
                Recomp.PopActiveCall();
                // If unwinding is in progress and TryResumeAt refuses this site, the function
                // returns at once. The epilogue does not run, and the frame stays below the
                // caller's SP.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2030B06))
                {
                    return;
                }
        L_2030B06:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B00, 2, true);
                // R5 keeps the call's R0 result for both the zero test and the second copy call.
                ctx.R5 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B0C, true);
                goto L_2030B0C;
        L_2030B0A:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B00, 1, true);
                // A zero sum at offset 160 gives R5 = 0, which sends the next test to the single
                // zero-byte store.
                ctx.R5 = 0u;
        L_2030B0C:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B00, 2, true);
                uint __temp1026 = ctx.R5;
                ctx.Z = __temp1026 == 0u;
                // A zero R5 skips both calls, and only the first byte of the buffer is written.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B26, true);
                    goto L_2030B26;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B00, 5, true);
                // This sets up FUN_01FF98E8 with R0 = buffer, R1 = 0 and R2 = 17. Setting R2 from
                // 17 leaves N and Z false.
                uint _lhs_2 = ctx.R4;
                uint _rhs_2 = 0u;
                uint result_2_preShift = _lhs_2 + _rhs_2;
                ctx.C = result_2_preShift < _lhs_2;
                ctx.V = (int)((((_lhs_2 ^ result_2_preShift) & (_rhs_2 ^ result_2_preShift)))) < 0;
                ctx.R0 = result_2_preShift;
                ctx.R1 = 0u;
                uint __temp1033 = 17u;
                ctx.N = (int)(__temp1033) < 0;
                ctx.Z = __temp1033 == 0;
                ctx.R2 = __temp1033;
                NTRModern.ARM9.Scheduler.Cycles += 2L;
                ctx.R14 = 0x2030B1B;
                Recomp.PushActiveCall(0x2030B1A);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2030B1A))
                {
                    return;
                }
        L_2030B1A:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B00, 3, true)
                    + CPUTiming.FetchCycles(0x2030B20, 2, true);
                // The second call gets R0 = the earlier result, R1 = buffer and R2 = 16.
                ctx.R0 = ctx.R5;
                uint _lhs_3 = ctx.R4;
                uint _rhs_3 = 0u;
                uint result_3_preShift = _lhs_3 + _rhs_3;
                ctx.C = result_3_preShift < _lhs_3;
                ctx.V = (int)((((_lhs_3 ^ result_3_preShift) & (_rhs_3 ^ result_3_preShift)))) < 0;
                ctx.R1 = result_3_preShift;
                uint __temp1047 = 16u;
                ctx.N = (int)(__temp1047) < 0;
                ctx.Z = __temp1047 == 0;
                ctx.R2 = __temp1047;
                NTRModern.ARM9.Scheduler.Cycles += 2L;
                ctx.R14 = 0x2030B25;
                Recomp.PushActiveCall(0x2030B24);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2030B24))
                {
                    return;
                }
        L_2030B24:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B20, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2030B2A, true);
                goto L_2030B2A;
        L_2030B26:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2030B20, 2, true);
                ctx.R0 = 0u;
                // Only the low byte of R0, which is zero here, is stored at the buffer address.
                Memory.Write8(ctx.R4, (byte)ctx.R0);
        L_2030B2A:
                uint target;
                // The loop body reruns only when the popped target is 0x2030B2A itself. Each pass
                // pops another 16-byte frame.
                do {
                NTRModern.ARM9.Scheduler.Cycles += 1 + (CPUTiming.FetchCycles(0x2030B20, 2, true));
                uint _lhs_4 = ctx.R4;
                uint _rhs_4 = 0u;
                uint result_4_preShift = _lhs_4 + _rhs_4;
                ctx.N = (int)(result_4_preShift) < 0;
                ctx.Z = result_4_preShift == 0;
                ctx.C = result_4_preShift < _lhs_4;
                ctx.V = (int)((((_lhs_4 ^ result_4_preShift) & (_rhs_4 ^ result_4_preShift)))) < 0;
                // R0 is set from R4 before R4 is reloaded, so the function returns the buffer
                // address the caller passed in R1.
                ctx.R0 = result_4_preShift;
                uint tmp = ctx.R13;
                uint ptr = tmp;
                ctx.R3 = Memory.Read32(ptr);
                ctx.R4 = Memory.Read32(ptr + 4);
                ctx.R5 = Memory.Read32(ptr + 8);
                target = Memory.Read32(ptr + 12);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 4, false);
                ctx.R13 = tmp + 16;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the caller's return address is an ordinary return.
                if ((target & ~1u) == ret)
                {
                    goto memRet;
                }
                bool swDispatched = true;
                // Targets that are labels in this function jump straight to them. 0x2030B2A breaks
                // out of the switch and continues the loop, which repeats the pop.
                switch (target & ~1u)
                {
                case 0x2030B0A:
                    goto L_2030B0A;
                case 0x2030B0C:
                    goto L_2030B0C;
                case 0x2030B26:
                    goto L_2030B26;
                case 0x2030B2A:
                    break;
                default:
                    swDispatched = false;
                    break;
                }
                if (swDispatched)
                {
                    continue;
                }
                // Any other target from 0x2030AF6 through 0x2030B2D lies inside this function's
                // code and is an error. For example, 0x2030B10 gives 0x1A, below 56. The entry
                // 0x2030AF4 wraps to 0xFFFFFFFE and goes on to the indirect jump instead.
                if ((target & ~1u) - 0x2030AF6u < 56u)
                {
                    throw Recomp.JumpError("FUN_02030AF4", 0x2030B2C, target);
                }
                // For a target outside the function, R14 is saved before IndirectJump runs the
                // code there, then TailJump receives it together with this function's own return
                // address.
                uint ret2 = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, ret2, ret);
                goto memRet;
                }
                while (true);
        // This sets the CPSR T bit (bit 5) from bit 0 of the return address and keeps the other
        // bits.
        memRet:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
            }
        }
    }
}
