/*
 * Runs a Thumb routine against the emulated CPU state in ctx, charging cycles as it goes. It saves
 * r2–r6 and lr on the emulated stack. It then calls FUN_020B0034 twice, with the word at offset
 * 0x28 of the object in r0 and with that word plus one. It reads a count at offset 0x1C of a
 * structure reached from the first result, and returns 0 when that count is 1 or less. Otherwise
 * it picks −1 or 2 from the first word of the second result and passes that value on the stack to
 * FUN_020A7350, returning 0 on a nonzero result and r4 − 1 otherwise. Interrupted calls resume
 * through the pending-resume labels, and the final pop either returns, re-enters a label here or
 * takes an indirect jump.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A7490(RecompContext ctx)
        {
            NoteEntry(0x020A7490);
            // The entry return address with its Thumb bit cleared; both pops compare their target
            // against it to decide whether the routine is returning to its caller.
            var __micListLowBit = ctx.R14 & 4294967294u;
            // On re-entry after an unwind, control jumps straight to the return label of the
            // interrupted call, skipping the prologue push.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A749E)) goto pc_020A749E;
                if (TakePendingResume(0x020A74AA)) goto pc_020A74AA;
                if (TakePendingResume(0x020A74C0)) goto pc_020A74C0;
                if (TakePendingResume(0x020A74C2)) goto pc_020A74C2;
                if (TakePendingResume(0x020A74D2)) goto pc_020A74D2;
                if (TakePendingResume(0x020A74DA)) goto pc_020A74DA;
            }
            Cycles += CPUTiming.FetchCycles(0x020A7480, 7, true);
            NoteBlock(ctx, 0x020A7490);
            // Pending scheduler events are serviced before the block runs once the cycle counter
            // reaches the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A7490);
            var r13 = ctx.R13;
            // Prologue push of r2–r6 and lr into a 24-byte frame, lowest register at the lowest
            // address; r13 is lowered only after all six writes.
            var sp = (uint)(r13 - 24);
            Memory.Write32((uint)(sp), (uint)ctx.R2);
            Memory.Write32((uint)(sp + 4), (uint)ctx.R3);
            Memory.Write32((uint)(sp + 8), (uint)ctx.R4);
            Memory.Write32((uint)(sp + 12), (uint)ctx.R5);
            Memory.Write32((uint)(sp + 16), (uint)ctx.R6);
            Memory.Write32((uint)(sp + 20), (uint)ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = (uint)(r13 - 24);
            // mov r6, r0
            {
                // Computed as an addition of zero, so C and V always come out false here while N
                // and Z keep their previous values.
                uint _lhs = ctx.R0;
                uint _rhs = (uint)(0);
                uint _result = _lhs + _rhs;
                ctx.C = _result < _lhs;
                ctx.V = ((_lhs ^ _result) & (_rhs ^ _result) & 0x80000000u) != 0;
                ctx.R6 = _result;
            }
            // ldr r1, [r6, #0x28]
            ctx.R1 = Loads.Word(ctx.R6 + (uint)(40));
            // mov r4, #0
            ctx.R4 = (uint)(0);
            // mvn r4, r4
            {
                // r4 becomes 0xFFFFFFFF (−1), the default for the later stack argument; the flags
                // become N=1, Z=0.
                uint _src = ctx.R4;
                uint _result = ~_src;
                ctx.N = (_result & 0x80000000u) != 0;
                ctx.Z = _result == 0;
                ctx.R4 = _result;
            }
            Cycles += CPUTiming.JumpCycles(0x020B0034, true);
            // lr holds the return address with bit 0 set, so returning resumes in Thumb state.
            ctx.R14 = 0x020A749F;
            PushActiveCall(0x020A749E);
            Funcs.FUN_020B0034(ctx);
            PopActiveCall();
            // If the callee started an unwind and this frame is not the resume point, the routine
            // returns at once and leaves its pushed frame on the emulated stack.
            if (IsUnwinding && !TryResumeAt(0x020A749E))
            return;
            // Resume point after the first call; that call's result in r0 is kept in r5.
            pc_020A749E:
            Cycles += CPUTiming.FetchCycles(0x020A7480, 1, true) + CPUTiming.FetchCycles(0x020A74A0, 5, true);
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // ldr r1, [r6, #0x28]
            ctx.R1 = Loads.Word(ctx.R6 + (uint)(40));
            // add r1, r1, #1
            {
                // The second argument is the word at offset 0x28 plus one, e.g. 5 becomes 6; these
                // flags are overwritten before any branch reads them.
                uint _lhs = ctx.R1;
                uint _rhs = (uint)(1);
                uint _result = _lhs + _rhs;
                ctx.N = (_result & 0x80000000u) != 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _lhs;
                ctx.V = ((_lhs ^ _result) & (_rhs ^ _result) & 0x80000000u) != 0;
                ctx.R1 = _result;
            }
            Cycles += CPUTiming.JumpCycles(0x020B0034, true);
            ctx.R14 = 0x020A74AB;
            PushActiveCall(0x020A74AA);
            Funcs.FUN_020B0034(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A74AA))
            return;
            pc_020A74AA:
            Cycles += CPUTiming.FetchCycles(0x020A74A0, 4, true);
            // ldr r1, [r5, #4]
            ctx.R1 = Loads.Word(ctx.R5 + (uint)(4));
            // ldr r3, [r1, #0x1c]
            ctx.R3 = Loads.Word(ctx.R1 + (uint)(28));
            // cmp r3, #1
            {
                // Signed comparison of the count at offset 0x1C, read through word 4 of the first
                // result, against 1.
                uint _lhs = ctx.R3;
                uint _rhs = (uint)(1);
                uint _result = _lhs - _rhs;
                ctx.N = (_result & 0x80000000u) != 0;
                ctx.Z = _result == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = ((_lhs ^ _rhs) & (_lhs ^ _result) & 0x80000000u) != 0;
            }
            // ble #0x20a74da
            if (ctx.Z || ctx.N != ctx.V)
            {
                // Counts of 1 or less, including zero and negative values, go straight to the
                // shared exit that returns 0.
                Cycles += CPUTiming.JumpCycles(0x020A74DA, true);
                goto pc_020A74DA;
            }
            Cycles += CPUTiming.FetchCycles(0x020A74A0, 4, true);
            // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x020A74E0);
            // ldr r0, =0x8000100
            ctx.R0 = (uint)(134217984);
            // cmp r1, r0
            {
                // Only Z is computed, since only the following equality branch reads it.
                uint _lhs = ctx.R1;
                uint _rhs = ctx.R0;
                uint _result = _lhs - _rhs;
                ctx.Z = _result == 0;
            }
            // beq #0x20a74c0
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020A74C0, true);
                goto pc_020A74C0;
            }
            Cycles += CPUTiming.FetchCycles(0x020A74A0, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x020A74E4);
            // ldr r0, =0x8000200
            ctx.R0 = (uint)(134218240);
            // cmp r1, r0
            {
                uint _lhs = ctx.R1;
                uint _rhs = ctx.R0;
                uint _result = _lhs - _rhs;
                ctx.Z = _result == 0;
            }
            // bne #0x20a74c2
            if (!(ctx.Z))
            {
                Cycles += CPUTiming.JumpCycles(0x020A74C2, true);
                goto pc_020A74C2;
            }
            // Reached when the first word of the second result equals either constant, switching
            // r4 from −1 to 2; any other value falls through with r4 still −1.
            pc_020A74C0:
            Cycles += CPUTiming.FetchCycles(0x020A74C0, 1, true);
            // mov r4, #2
            ctx.R4 = (uint)(2);
            // Sets up FUN_020A7350 with r0 = the object, r1 = the first result, r2 = 0, r3 = count
            // − 1 and r4's value (−1 or 2) in the slot at sp, which held the saved r2.
            pc_020A74C2:
            Cycles += CPUTiming.FetchCycles(0x020A74C0, 8, true);
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // str r4, [sp]
            Memory.Write32(ctx.R13, ctx.R4);
            // mov r1, r5
            ctx.R1 = ctx.R5;
            // mov r2, #0
            ctx.R2 = (uint)(0);
            // subs r3, r3, #1
            {
                // For a count of 3, r3 becomes 2; the signed check above keeps it at least 1.
                uint _lhs = ctx.R3;
                uint _rhs = (uint)(1);
                uint _result = _lhs - _rhs;
                ctx.C = _lhs >= _rhs;
                ctx.V = ((_lhs ^ _rhs) & (_lhs ^ _result) & 0x80000000u) != 0;
                ctx.R3 = _result;
            }
            // mov r4, #0
            {
                // r4 is cleared after its value went to the stack; the compare after the call
                // overwrites these flags.
                uint _result = (uint)(0);
                ctx.N = (_result & 0x80000000u) != 0;
                ctx.Z = _result == 0;
                ctx.R4 = _result;
            }
            Cycles += CPUTiming.JumpCycles(0x020A7350, true);
            ctx.R14 = 0x020A74D3;
            PushActiveCall(0x020A74D2);
            Funcs.FUN_020A7350(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A74D2))
            return;
            pc_020A74D2:
            Cycles += CPUTiming.FetchCycles(0x020A74C0, 2, true);
            // cmp r0, #0
            {
                // A nonzero result from FUN_020A7350 sends the routine to the shared exit that
                // returns 0.
                uint _lhs = ctx.R0;
                uint _rhs = (uint)(0);
                uint _result = _lhs - _rhs;
                ctx.Z = _result == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = ((_lhs ^ _rhs) & (_lhs ^ _result) & 0x80000000u) != 0;
            }
            // bne #0x20a74da
            if (!(ctx.Z))
            {
                Cycles += CPUTiming.JumpCycles(0x020A74DA, true);
                goto pc_020A74DA;
            }
            uint __popTarget;
            {
                Cycles += 1 + CPUTiming.FetchCycles(0x020A74C0, 2, true);
                // subs r0, r4, #1
                {
                    // The return value is r4 − 1; with r4 at 0 this wraps to 0xFFFFFFFF, and C is
                    // false because 0 < 1.
                    uint _lhs = ctx.R4;
                    uint _rhs = (uint)(1);
                    uint _result = _lhs - _rhs;
                    ctx.N = (_result & 0x80000000u) != 0;
                    ctx.Z = _result == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = ((_lhs ^ _rhs) & (_lhs ^ _result) & 0x80000000u) != 0;
                    ctx.R0 = _result;
                }
                var __stackSlot = ctx.R13;
                var __popAddr = __stackSlot;
                // Popping the first slot reloads r2 with the stack argument, not the caller's r2.
                ctx.R2 = Memory.Read32(__popAddr);
                ctx.R3 = Memory.Read32((uint)(__popAddr + 4));
                ctx.R4 = Memory.Read32((uint)(__popAddr + 8));
                ctx.R5 = Memory.Read32((uint)(__popAddr + 12));
                ctx.R6 = Memory.Read32((uint)(__popAddr + 16));
                // The sixth slot holds the saved lr and becomes the branch target.
                __popTarget = Memory.Read32((uint)(__popAddr + 20));
                Cycles -= CPUTiming.SequentialSaving(__popAddr, 6, false);
                ctx.R13 = __stackSlot + 24u;
                Cycles += CPUTiming.JumpCycles(__popTarget, (__popTarget & 1u) != 0);
                // A target equal to the entry return address, bit 0 ignored, is a normal return.
                if ((__popTarget & 4294967294u) == __micListLowBit) goto __normalReturn;
                // A popped address matching one of this routine's labels continues inside it.
                switch (__popTarget & 4294967294u)
                {
                    case 0x020A74C0u: goto pc_020A74C0;
                    case 0x020A74C2u: goto pc_020A74C2;
                    case 0x020A74DAu: goto pc_020A74DA;
                }
                // Unsigned subtraction makes this one range check: a non-label target from two
                // bytes past the entry through the next 86 bytes throws, and lower addresses wrap
                // to large values and fail the test.
                if ((__popTarget & 4294967294u) - 34239634u < 86u)
                    throw Recomp.JumpError("FUN_020A7490", 34239704, __popTarget);
                // Any other target goes through IndirectJump, then TailJump receives the current
                // lr and the entry return address before this routine returns.
                var __indirectReturn = ctx.R14;
                Recomp.IndirectJump(ctx, __popTarget);
                Recomp.TailJump(ctx, __indirectReturn, __micListLowBit);
                goto __normalReturn;
            }
            // Shared exit returning 0; the loop body never repeats, since every path through it
            // leaves by goto or throw.
            pc_020A74DA:
            do
            {
            Cycles += 1 + CPUTiming.FetchCycles(0x020A74C0, 2, true);
            // mov r0, #0
            {
                uint _result = (uint)(0);
                ctx.N = (_result & 0x80000000u) != 0;
                ctx.Z = _result == 0;
                ctx.R0 = _result;
            }
            // Same pop and dispatch as the zero-result path, differing only in the site value
            // passed to JumpError.
            var __stackSlot = ctx.R13;
            var __popAddr = __stackSlot;
            ctx.R2 = Memory.Read32(__popAddr);
            ctx.R3 = Memory.Read32((uint)(__popAddr + 4));
            ctx.R4 = Memory.Read32((uint)(__popAddr + 8));
            ctx.R5 = Memory.Read32((uint)(__popAddr + 12));
            ctx.R6 = Memory.Read32((uint)(__popAddr + 16));
            __popTarget = Memory.Read32((uint)(__popAddr + 20));
            Cycles -= CPUTiming.SequentialSaving(__popAddr, 6, false);
            ctx.R13 = __stackSlot + 24u;
            Cycles += CPUTiming.JumpCycles(__popTarget, (__popTarget & 1u) != 0);
            if ((__popTarget & 4294967294u) == __micListLowBit) goto __normalReturn;
            switch (__popTarget & 4294967294u)
            {
                case 0x020A74C0u: goto pc_020A74C0;
                case 0x020A74C2u: goto pc_020A74C2;
                case 0x020A74DAu: goto pc_020A74DA;
            }
            if ((__popTarget & 4294967294u) - 34239634u < 86u)
                throw Recomp.JumpError("FUN_020A7490", 34239708, __popTarget);
            var __indirectReturn = ctx.R14;
            Recomp.IndirectJump(ctx, __popTarget);
            Recomp.TailJump(ctx, __indirectReturn, __micListLowBit);
            goto __normalReturn;
            } while (true);
            __normalReturn:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__popTarget & 1) << 5), 0xFF);
            return;
        }
    }
}
