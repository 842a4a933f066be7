/*
 * Three guest ARM routines run on a shared RecompContext, and each has the same shape. It saves
 * registers, reserves a 16-byte local block on the emulated stack, calls FUN_020A532C with the
 * incoming R0, passes the results on to further routines, and then pops back to the saved return
 * address. FUN_020D3110 acts only when a record 0x1E0 bytes past the pointer stored at 0x219e1ec
 * has a nonzero first word and a word at offset 12 between 152 and 180. The other two routines
 * hand the local block's address to FUN_02032D04 and feed a value derived from its result to
 * FUN_020A4490. All three charge cycles to Scheduler.Cycles, service events once the count reaches
 * Scheduler.NextEvent, and use Recomp's unwind and resume state so that a routine left during a
 * call can be re-entered right after that call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x20d3110 - 0x20d317c
        public static void FUN_020D3110(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20d3110);
            // __tailTarget holds the caller's return address with the Thumb bit cleared. The
            // epilogue compares the popped return address against it to choose between a plain
            // return and an indirect jump.
            uint __tailTarget = ctx.R14 & ~1u;
            // On re-entry with a pending resume, each listed address is either the point just
            // after a call or a branch target. Jumping there skips the prologue and its stack
            // pushes.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20d311a)) goto L_20d311a;
                if (Recomp.TakePendingResume(0x20d3136)) goto L_20d3136;
                if (Recomp.TakePendingResume(0x20d3138)) goto L_20d3138;
                if (Recomp.TakePendingResume(0x20d3154)) goto L_20d3154;
                if (Recomp.TakePendingResume(0x20d315c)) goto L_20d315c;
                if (Recomp.TakePendingResume(0x20d3162)) goto L_20d3162;
                if (Recomp.TakePendingResume(0x20d3172)) goto L_20d3172;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3100, 5, true);
            Recomp.NoteBlock(ctx, 0x20d3110);
            // Events are serviced here only when the accumulated cycle count has reached the next
            // scheduled event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20d3110);
            uint __sp0 = ctx.R13;
            uint __addr0 = __sp0 - 16u;
            // R4, R5, R6 and the return address are pushed upward from sp-16, matching the four
            // pops in the epilogue. A further 16 bytes below them form the local block at sp+0 to
            // sp+12.
            Memory.Write32(__addr0, ctx.R4);
            Memory.Write32(__addr0 + 4, ctx.R5);
            Memory.Write32(__addr0 + 8, ctx.R6);
            Memory.Write32(__addr0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr0, 4, true);
            ctx.R13 = __sp0 - 16u;
            ctx.R13 = ctx.R13 - 0x10u;
            uint _op0 = ctx.R0;
            uint _op1 = 0x0u;
            // Adding zero just copies R0 into R4. C and V always come out false, while N and Z
            // reflect the value.
            uint _r2 = _op0 + _op1;
            ctx.N = (int)_r2 < 0;
            ctx.Z = _r2 == 0;
            ctx.C = _r2 < _op0;
            ctx.V = ((_op0 ^ _r2) & (_op1 ^ _r2)) >> 31 != 0;
            ctx.R4 = _r2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            // The return address placed in R14 has bit 0 set, which marks a Thumb-state return
            // point under ARM interworking.
            ctx.R14 = 0x20d311b;
            Recomp.PushActiveCall(0x20d311a);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame cannot resume at the next instruction, the
            // method returns at once and leaves the rest for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d311a)) return;
        L_20d311a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3100, 3, true) + CPUTiming.FetchCycles(0x20d3120, 9, true);
            // The FUN_020A532C result goes to sp+8 and sp+0, and the saved argument goes to sp+12
            // and sp+4. The word at sp+0 is read back near the end to decide whether FUN_02024758
            // runs.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20d3178);
            ctx.R0 = 0x219e1ecu;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = 0x1eu;
            // 0x1E shifted left by 4 gives 0x1E0, so R5 points 480 bytes past the address loaded
            // from 0x219e1ec.
            ctx.R0 = ctx.R0 << 4;
            ctx.R5 = ctx.R1 + ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // A zero word at R5 yields R0 = 0, and a nonzero word yields 1. The test on that 0 or
            // 1 then sends the zero case straight to the epilogue.
            uint _r1 = ctx.R0;
            ctx.Z = _r1 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d3136, true);
                goto L_20d3136;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3120, 2, true);
            ctx.R0 = 0x1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20d3138, true);
            goto L_20d3138;
        L_20d3136:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3120, 1, true);
            ctx.R0 = 0x0u;
        L_20d3138:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3120, 2, true);
            uint _op2 = ctx.R0;
            uint _op3 = 0x0u;
            uint _r3 = _op2 - _op3;
            ctx.Z = _r3 == 0;
            ctx.C = _op2 >= _op3;
            ctx.V = ((_op2 ^ _op3) & (_op2 ^ _r3)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d3172, true);
                goto L_20d3172;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3120, 2, true) + CPUTiming.FetchCycles(0x20d3140, 1, true);
            // R0 gets the word at R5+12, which is range-checked twice below.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12);
            uint _op4 = ctx.R0;
            uint _op5 = 0x98u;
            uint _r4 = _op4 - _op5;
            ctx.N = (int)_r4 < 0;
            ctx.C = _op4 >= _op5;
            ctx.V = ((_op4 ^ _op5) & (_op4 ^ _r4)) >> 31 != 0;
            // This is a signed less-than test against 0x98, so a value below 152 ends the routine.
            // For example, 151 - 152 = -1 sets N without V.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d3172, true);
                goto L_20d3172;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3140, 2, true);
            uint _op6 = ctx.R0;
            uint _op7 = 180u;
            uint _r5 = _op6 - _op7;
            ctx.N = (int)_r5 < 0;
            ctx.Z = _r5 == 0;
            ctx.C = _op6 >= _op7;
            ctx.V = ((_op6 ^ _op7) & (_op6 ^ _r5)) >> 31 != 0;
            // This is a signed greater-than test against 180, so only values from 152 through 180
            // reach the calls below. For example, 181 - 180 = 1 leaves Z, N and V clear and takes
            // the exit.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d3172, true);
                goto L_20d3172;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3140, 7, true);
            // FUN_02024700 receives R0 = 8, R1 = 3 and R2 = 0. R4 and R6 hold 8 and 3 as
            // callee-saved registers under the ARM calling convention, so they can be passed again
            // to FUN_02024758.
            ctx.R0 = 0x8u;
            ctx.R1 = 0x3u;
            ctx.R2 = 0x0u;
            ctx.R4 = 0x8u;
            uint _op8 = 3u;
            ctx.N = (int)_op8 < 0;
            ctx.Z = _op8 == 0;
            ctx.R6 = _op8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024700, true);
            ctx.R14 = 0x20d3155;
            Recomp.PushActiveCall(0x20d3154);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d3154)) return;
        L_20d3154:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3140, 4, true);
            uint _op9 = ctx.R5;
            uint _op10 = 0x0u;
            uint _r6 = _op9 + _op10;
            ctx.C = _r6 < _op9;
            ctx.V = ((_op9 ^ _r6) & (_op10 ^ _r6)) >> 31 != 0;
            // R0 gets the record pointer R5, and R1 is zero, for FUN_0206A638.
            ctx.R0 = _r6;
            uint _op11 = 0x0u;
            ctx.N = (int)_op11 < 0;
            ctx.Z = _op11 == 0;
            ctx.R1 = _op11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
            ctx.R14 = 0x20d315d;
            Recomp.PushActiveCall(0x20d315c);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d315c)) return;
        L_20d315c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3140, 2, true) + CPUTiming.FetchCycles(0x20d3160, 1, true);
            uint _op12 = 0x1u;
            ctx.N = (int)_op12 < 0;
            ctx.Z = _op12 == 0;
            ctx.R0 = _op12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205e780, true);
            ctx.R14 = 0x20d3163;
            Recomp.PushActiveCall(0x20d3162);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d3162)) return;
        L_20d3162:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3160, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            // The stored FUN_020A532C result minus one is tested for signed greater-than zero. A
            // stored 2 gives 1 and skips FUN_02024758, while a stored 1 gives 0 and a stored 0
            // gives -1, and both of those make the call.
            ctx.R0 = ctx.R0 - 1u;
            uint _op13 = ctx.R0;
            uint _op14 = 0x0u;
            uint _r7 = _op13 - _op14;
            ctx.N = (int)_r7 < 0;
            ctx.Z = _r7 == 0;
            ctx.C = _op13 >= _op14;
            ctx.V = ((_op13 ^ _op14) & (_op13 ^ _r7)) >> 31 != 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20d3172, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3160, 4, true);
                ctx.R0 = ctx.R4;
                uint _op15 = ctx.R6;
                uint _op16 = 0x0u;
                uint _r8 = _op15 + _op16;
                ctx.N = (int)_r8 < 0;
                ctx.Z = _r8 == 0;
                ctx.C = _r8 < _op15;
                ctx.V = ((_op15 ^ _r8) & (_op16 ^ _r8)) >> 31 != 0;
                ctx.R1 = _r8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024758, true);
                ctx.R14 = 0x20d3173;
                Recomp.PushActiveCall(0x20d3172);
                Funcs.FUN_02024758(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d3172)) return;
            }
        L_20d3172:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20d3160, 3, true);
            uint _op17 = 0u;
            ctx.N = (int)_op17 < 0;
            ctx.Z = _op17 == 0;
            // Every path through this routine returns 0 in R0.
            ctx.R0 = _op17;
            // The 16-byte local block is released first, and then R4 to R6 and the saved return
            // address are popped from the next 16 bytes into _t0.
            ctx.R13 = ctx.R13 + 0x10u;
            uint _sp1 = ctx.R13;
            uint _mem1 = _sp1;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_mem1);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_mem1 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_mem1 + 8);
            uint _t0 = NTRModern.ARM9.Memory.Read32(_mem1 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_mem1, 4, false);
            ctx.R13 = _sp1 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1) != 0);
            // In the usual case the popped address equals the caller's return address, so the
            // method simply returns to its C# caller.
            if ((_t0 & ~1u) == __tailTarget) {
                // Copies bit 0 of the return address into CPSR bit 5 and keeps the other bits.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_t0 & 1u)) << 5), 255);
                return;
            }
            // A popped address at one of this routine's branch targets continues there by goto.
            switch (_t0 & ~1u)
            {
                case 0x20d3136: goto L_20d3136;
                case 0x20d3138: goto L_20d3138;
                case 0x20d3172: goto L_20d3172;
                default:
                    {
                        // Any other address from 0x20d3112 up to 0x20d317b lies inside this
                        // routine but is not a known target, so it raises a jump error. For
                        // example, 0x20d3141 clears to 0x20d3140, and 0x20d3140 - 0x20d3112 =
                        // 0x2E, which is below 0x6A. Addresses below 0x20d3112 wrap to large
                        // unsigned differences and are not caught here.
                        if ((((_t0 & ~1u)) - 0x20d3112u) < 0x6Au) { throw Recomp.JumpError(
            "FUN_020D3110",
            0x20d3176u,
            _t0); }
                        // Addresses outside the routine go through IndirectJump. TailJump is then
                        // given the current R14 and __tailTarget so it can continue toward this
                        // routine's caller.
                        uint _lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _t0);
                        Recomp.TailJump(ctx, _lr, __tailTarget);
                        break;
                    }
            }
            // After the tail jump, the Thumb bit in CPSR is set from bit 0 of _t0, the same as on
            // the direct return path.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_t0 & 1u)) << 5), 255);
        }

        // 0x20d317c - 0x20d31b0
        public static void FUN_020D317C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20d317c);
            uint __tailTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20d3186)) goto L_20d3186;
                if (Recomp.TakePendingResume(0x20d3198)) goto L_20d3198;
                if (Recomp.TakePendingResume(0x20d31a6)) goto L_20d31a6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3160, 2, true) + CPUTiming.FetchCycles(0x20d3180, 3, true);
            Recomp.NoteBlock(ctx, 0x20d317c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20d317c);
            uint __sp0 = ctx.R13;
            uint __addr0 = __sp0 - 8u;
            // Only R4 and the return address are saved here, 8 bytes in total, with a 16-byte
            // local block below them.
            Memory.Write32(__addr0, ctx.R4);
            Memory.Write32(__addr0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr0, 2, true);
            ctx.R13 = __sp0 - 8u;
            ctx.R13 = ctx.R13 - 0x10u;
            uint _op0 = ctx.R0;
            uint _op1 = 0x0u;
            uint _r2 = _op0 + _op1;
            ctx.N = (int)_r2 < 0;
            ctx.Z = _r2 == 0;
            ctx.C = _r2 < _op0;
            ctx.V = ((_op0 ^ _r2) & (_op1 ^ _r2)) >> 31 != 0;
            ctx.R4 = _r2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            ctx.R14 = 0x20d3187;
            Recomp.PushActiveCall(0x20d3186);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d3186)) return;
        L_20d3186:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3180, 9, true);
            // R1 captures sp, and R0 then takes that value, so FUN_02032D04 receives the local
            // block's address with R1 = 0. The block holds the FUN_020A532C result at offsets 0
            // and 8 and the incoming argument at offsets 4 and 12.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint _op2 = ctx.R1;
            uint _op3 = 0x0u;
            uint _r3 = _op2 + _op3;
            ctx.C = _r3 < _op2;
            ctx.V = ((_op2 ^ _r3) & (_op3 ^ _r3)) >> 31 != 0;
            ctx.R0 = _r3;
            uint _op4 = 0x0u;
            ctx.N = (int)_op4 < 0;
            ctx.Z = _op4 == 0;
            ctx.R1 = _op4;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x20d3199;
            Recomp.PushActiveCall(0x20d3198);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d3198)) return;
        L_20d3198:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d3180, 4, true) + CPUTiming.FetchCycles(0x20d31a0, 3, true);
            uint _op5 = ctx.R0;
            uint _op6 = 0x0u;
            uint _r4 = _op5 + _op6;
            ctx.V = ((_op5 ^ _r4) & (_op6 ^ _r4)) >> 31 != 0;
            ctx.R1 = _r4;
            uint _op7 = ctx.R1;
            // The FUN_02032D04 result is scaled by 4 to index a word table at 0x227ade4. A result
            // of 3 gives R2 = 12, so the entry is read from 0x227adf0. C receives bit 30, the last
            // bit shifted out.
            uint _r5 = _op7 << 2;
            ctx.N = (int)_r5 < 0;
            ctx.Z = _r5 == 0;
            ctx.C = (_op7 & 0x40000000u) != 0;
            ctx.R2 = _r5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20d31ac);
            ctx.R1 = 0x227ade4u;
            // R0 for FUN_020A4490 is reloaded from sp+4, where the incoming argument was stored
            // before the block's address was passed to FUN_02032D04.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4490, true);
            ctx.R14 = 0x20d31a7;
            Recomp.PushActiveCall(0x20d31a6);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d31a6)) return;
        L_20d31a6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20d31a0, 3, true);
            uint _op9 = 1u;
            ctx.N = (int)_op9 < 0;
            ctx.Z = _op9 == 0;
            // This routine always returns 1 in R0.
            ctx.R0 = _op9;
            ctx.R13 = ctx.R13 + 0x10u;
            uint _sp1 = ctx.R13;
            uint _mem1 = _sp1;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_mem1);
            uint _t0 = NTRModern.ARM9.Memory.Read32(_mem1 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_mem1, 2, false);
            ctx.R13 = _sp1 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1) != 0);
            // No internal targets are listed here, so a mismatched address is either an in-range
            // error or an external jump.
            if ((_t0 & ~1u) != __tailTarget) {
        // 0x20d317e + 0x32 = 0x20d31b0, so in-routine addresses from 0x20d317e through 0x20d31af
        // raise a jump error.
        if ((((_t0 & ~1u)) - 0x20d317eu) < 0x32u) { throw Recomp.JumpError(
            "FUN_020D317C",
            0x20d31aau,
            _t0); }
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _t0);
                Recomp.TailJump(ctx, _lr, __tailTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_t0 & 1u)) << 5), 255);
        }

        // 0x20d31b0 - 0x20d31e8
        public static void FUN_020D31B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20d31b0);
            uint __tailTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20d31ba)) goto L_20d31ba;
                if (Recomp.TakePendingResume(0x20d31cc)) goto L_20d31cc;
                if (Recomp.TakePendingResume(0x20d31d4)) goto L_20d31d4;
                if (Recomp.TakePendingResume(0x20d31dc)) goto L_20d31dc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d31a0, 5, true);
            Recomp.NoteBlock(ctx, 0x20d31b0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20d31b0);
            uint __sp0 = ctx.R13;
            uint __addr0 = __sp0 - 8u;
            // The frame matches FUN_020D317C: R4 and the return address, then 16 bytes of locals.
            Memory.Write32(__addr0, ctx.R4);
            Memory.Write32(__addr0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr0, 2, true);
            ctx.R13 = __sp0 - 8u;
            ctx.R13 = ctx.R13 - 0x10u;
            uint _op0 = ctx.R0;
            uint _op1 = 0x0u;
            uint _r2 = _op0 + _op1;
            ctx.N = (int)_r2 < 0;
            ctx.Z = _r2 == 0;
            ctx.C = _r2 < _op0;
            ctx.V = ((_op0 ^ _r2) & (_op1 ^ _r2)) >> 31 != 0;
            ctx.R4 = _r2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            ctx.R14 = 0x20d31bb;
            Recomp.PushActiveCall(0x20d31ba);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d31ba)) return;
        L_20d31ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d31a0, 3, true) + CPUTiming.FetchCycles(0x20d31c0, 6, true);
            // As in FUN_020D317C, FUN_02032D04 receives the local block's address with R1 = 0.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint _op2 = ctx.R1;
            uint _op3 = 0x0u;
            uint _r3 = _op2 + _op3;
            ctx.C = _r3 < _op2;
            ctx.V = ((_op2 ^ _r3) & (_op3 ^ _r3)) >> 31 != 0;
            ctx.R0 = _r3;
            uint _op4 = 0x0u;
            ctx.N = (int)_op4 < 0;
            ctx.Z = _op4 == 0;
            ctx.R1 = _op4;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            ctx.R14 = 0x20d31cd;
            Recomp.PushActiveCall(0x20d31cc);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d31cc)) return;
        L_20d31cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d31c0, 4, true);
            uint _op5 = ctx.R0;
            uint _op6 = 0x0u;
            uint _r4 = _op5 + _op6;
            ctx.N = (int)_r4 < 0;
            ctx.Z = _r4 == 0;
            ctx.C = _r4 < _op5;
            ctx.V = ((_op5 ^ _r4) & (_op6 ^ _r4)) >> 31 != 0;
            // The FUN_02032D04 result is not used as a table index here. It is passed as R1 to
            // FUN_020C9E44, with the literal 0x3f3 in R0.
            ctx.R1 = _r4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20d31e4);
            ctx.R0 = 0x3f3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20c9e44, true);
            ctx.R14 = 0x20d31d5;
            Recomp.PushActiveCall(0x20d31d4);
            Funcs.FUN_020C9E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d31d4)) return;
        L_20d31d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20d31c0, 4, true);
            uint _op7 = ctx.R0;
            uint _op8 = 0x0u;
            uint _r5 = _op7 + _op8;
            ctx.N = (int)_r5 < 0;
            ctx.Z = _r5 == 0;
            ctx.C = _r5 < _op7;
            ctx.V = ((_op7 ^ _r5) & (_op8 ^ _r5)) >> 31 != 0;
            // The FUN_020C9E44 result becomes R1, and the incoming argument reloaded from sp+4
            // becomes R0, for FUN_020A4490.
            ctx.R1 = _r5;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4490, true);
            ctx.R14 = 0x20d31dd;
            Recomp.PushActiveCall(0x20d31dc);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d31dc)) return;
        L_20d31dc:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20d31c0, 2, true) + CPUTiming.FetchCycles(0x20d31e0, 1, true);
            uint _op9 = 1u;
            ctx.N = (int)_op9 < 0;
            ctx.Z = _op9 == 0;
            // This routine always returns 1 in R0.
            ctx.R0 = _op9;
            ctx.R13 = ctx.R13 + 0x10u;
            uint _sp1 = ctx.R13;
            uint _mem1 = _sp1;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_mem1);
            uint _t0 = NTRModern.ARM9.Memory.Read32(_mem1 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_mem1, 2, false);
            ctx.R13 = _sp1 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1) != 0);
            if ((_t0 & ~1u) != __tailTarget) {
        // 0x20d31b2 + 0x36 = 0x20d31e8, so in-routine addresses from 0x20d31b2 through 0x20d31e7
        // raise a jump error.
        if ((((_t0 & ~1u)) - 0x20d31b2u) < 0x36u) { throw Recomp.JumpError(
            "FUN_020D31B0",
            0x20d31e0u,
            _t0); }
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _t0);
                Recomp.TailJump(ctx, _lr, __tailTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_t0 & 1u)) << 5), 255);
        }

    }
}
