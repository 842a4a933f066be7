/*
 * Runs a routine over the emulated ARM CPU state in ctx. It pushes R3, R4, R5 and the link
 * register, then reads two words at 0x211F9F8. It goes on only when the first word is nonzero and
 * the second is zero. With R4+0x3C as the argument it calls FUN_020226D0, and then either
 * FUN_020226E0 and FUN_020202D0 followed by a return, or FUN_020226B0. On the FUN_020226B0 path,
 * if the result shifted right by 8 differs from the word at offset 80, it calls FUN_020055B8 and
 * stores the new value there. Each label after a call is a resume point that the entry switch can
 * jump straight to, and Scheduler.Cycles is charged as each block runs.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using LibRecomp;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02020280(RecompContext ctx)
        {
            // _ret keeps the caller's return address with bit 0 cleared. Bit 0 only marks Thumb
            // state, so it is dropped to let the address be compared with the popped return
            // addresses below.
            Recomp.NoteEntry(0x2020280);
            var _ret = ctx.R14 & ~1U;

            // A pending resume selects case -1, which tries each post-call label in turn.
            // Otherwise 0xffff matches no case and execution starts at the top. If no label is
            // taken, break also falls through to the normal start.
            switch (Recomp.HasPendingResume ? -1 : 0xffff)
            {
                case -1:
                    if (Recomp.TakePendingResume(0x202029A)) goto block_0x202029A;
                    if (Recomp.TakePendingResume(0x20202A6)) goto block_0x20202A6;
                    if (Recomp.TakePendingResume(0x20202AE)) goto block_0x20202AE;
                    if (Recomp.TakePendingResume(0x20202B0)) goto block_0x20202B0;
                    if (Recomp.TakePendingResume(0x20202B6)) goto block_0x20202B6;
                    if (Recomp.TakePendingResume(0x20202C8)) goto block_0x20202C8;
                    if (Recomp.TakePendingResume(0x20202CA)) goto block_0x20202CA;
                    break;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020280, 5);
            Recomp.NoteBlock(ctx, 0x2020280U);
            // Events due by now are serviced before the first instruction, so the handler sees the
            // state at entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x2020280U);
            }
            {
                // The four registers are stored in ascending addresses from sp-16 and the stack
                // pointer is lowered after the stores. The sequential-access saving is then
                // subtracted from the cycle count.
                var sp = ctx.R13;
                var _t0 = unchecked(sp - 16u);
                Memory.Write32(_t0 + 0u, ctx.R3);
                Memory.Write32(_t0 + 4u, ctx.R4);
                Memory.Write32(_t0 + 8u, ctx.R5);
                Memory.Write32(_t0 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0, 4, true);
                ctx.R13 = unchecked(sp - 16u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20202CC);
            // R4 holds this base address for every later load and for the final store. The
            // epilogue restores it from the stack.
            ctx.R4 = 0x211F9F8;
            ctx.R0 = Loads.Word(ctx.R4);
            {
                var var_rd = ctx.R0;
                var var_op2 = 0u;
                var var_result = var_rd - var_op2;
                ctx.N = (int)var_result < 0;
                ctx.Z = var_result == 0;
                ctx.C = var_rd >= var_op2;
                ctx.V = (int)((var_rd ^ var_op2) & (var_rd ^ var_result)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20202CAU, true);
                goto block_0x20202CA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020280, 3);
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            {
                var var_rd = ctx.R0;
                var var_op2 = 0u;
                var var_result = var_rd - var_op2;
                ctx.N = (int)var_result < 0;
                ctx.Z = var_result == 0;
                ctx.C = var_rd >= var_op2;
                ctx.V = (int)((var_rd ^ var_op2) & (var_rd ^ var_result)) < 0;
            }
            // A nonzero second word also leads to the exit.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20202CAU, true);
                goto block_0x20202CA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020280, 5);
            // R5 = R4 + 0x3C survives the calls and is passed again as R0 to FUN_020226E0 and
            // FUN_020226B0. The add of zero copies it into R0 and sets flags.
            ctx.R5 = ctx.R4;
            ctx.R5 = ctx.R5 + 0x3C;
            {
                var X = ctx.R5;
                var Y = 0u;
                var result = X + Y;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (Y ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20226D0U, true);
            // The return address 0x202029B is 0x202029A with bit 0 set, which marks a Thumb
            // return. If an unwind is in progress and this resume point does not accept it, the
            // method returns at once so the unwind goes on up the call chain.
            ctx.R14 = 0x202029B;
            Recomp.PushActiveCall(0x202029A);
            Funcs.FUN_020226D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202029A)) return;
            block_0x202029A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2020280, 3);
            // Only Z is updated from the word at offset 76. When that word is zero, the
            // FUN_020226E0 and FUN_020202D0 calls are skipped.
            ctx.R0 = Loads.Word(ctx.R4 + 76u);
            {
                var var_rdm = ctx.R0;
                var var_result = var_rdm;
                ctx.Z = var_result == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20202B0U, true);
                goto block_0x20202B0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20202A0, 3);
            {
                var X = ctx.R5;
                var Y = 0u;
                var result = X + Y;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (Y ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20226E0U, true);
            ctx.R14 = 0x20202A7;
            Recomp.PushActiveCall(0x20202A6);
            Funcs.FUN_020226E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20202A6)) return;
            block_0x20202A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20202A0, 2);
            {
                // R0 now holds the result of FUN_020226E0. A zero result goes to the FUN_020226B0
                // path, and any other value calls FUN_020202D0 and then returns.
                var var_rd = ctx.R0;
                var var_op2 = 0u;
                var var_result = var_rd - var_op2;
                ctx.N = (int)var_result < 0;
                ctx.Z = var_result == 0;
                ctx.C = var_rd >= var_op2;
                ctx.V = (int)((var_rd ^ var_op2) & (var_rd ^ var_result)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20202B0U, true);
                goto block_0x20202B0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20202A0, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20202D0U, true);
            ctx.R14 = 0x20202AF;
            Recomp.PushActiveCall(0x20202AE);
            Funcs.FUN_020202D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20202AE)) return;
            block_0x20202AE:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20202A0, 1);
            uint _v0;
            {
                var sp = ctx.R13;
                var _t0 = sp;
                ctx.R3 = Memory.Read32(_t0 + 0u);
                ctx.R4 = Memory.Read32(_t0 + 4u);
                ctx.R5 = Memory.Read32(_t0 + 8u);
                _v0 = Memory.Read32(_t0 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0, 4, false);
                ctx.R13 = sp + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v0, (_v0 & 0x1) != 0);
                var _te = _v0 & ~1U;
                // A popped address equal to _ret is a normal return. The labels 0x20202B0 and
                // 0x20202CA are jumped to directly. Any other address that falls inside this
                // routine raises JumpError, and the rest are handed to IndirectJump and TailJump.
                if (_te != _ret)
                {
                    switch (_te)
                    {
                        case 0x20202B0: goto block_0x20202B0;
                        case 0x20202CA: goto block_0x20202CA;
                        default:
                        {
                            // The unsigned subtraction makes addresses below 0x2020282 wrap to
                            // large values, so only targets from 0x2020282 up to 0x20202CF throw.
                            // For example, _v0 = 0x20202A1 gives 0x20202A0 - 0x2020282 = 0x1E <
                            // 0x4E.
                            if ((_v0 & ~1U) - 0x2020282U < 0x4Eu) throw Recomp.JumpError("FUN_02020280", 0x20202AEU, _v0);
                            var _lr = ctx.R14;
                            Recomp.IndirectJump(ctx, _v0);
                            Recomp.TailJump(ctx, _lr, _ret);
                        }
                        break;
                    }
                }
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the popped address. So
            // returning to an even address leaves Thumb state.
            ctx.WriteCPSR(unchecked((ctx.CPSR & ~(1u << 5)) | (_v0 & 1) << 5), 0xFF);
            return;
            block_0x20202B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20202A0, 3);
            {
                var X = ctx.R5;
                var Y = 0u;
                var result = X + Y;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (Y ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20226B0U, true);
            ctx.R14 = 0x20202B7;
            Recomp.PushActiveCall(0x20202B6);
            Funcs.FUN_020226B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20202B6)) return;
            // This label is reached with R0 holding the result of FUN_020226B0.
            block_0x20202B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20202A0, 4);
            {
                // The arithmetic shift keeps the sign. For example, R0 = 0x1234 gives 0x12, and R0
                // = 0xFFFFFF00 gives 0xFFFFFFFF.
                ctx.R5 = (uint)((int)ctx.R0 >> 8);
            }
            // When the shifted value equals the word at offset 80, the call and the store are
            // skipped.
            ctx.R0 = Loads.Word(ctx.R4 + 80u);
            {
                var X = ctx.R5;
                var Y = ctx.R0;
                var result = X - Y;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = X >= Y;
                ctx.V = (int)((X ^ Y) & (X ^ result)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20202CAU, true);
                goto block_0x20202CA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20202A0, 1) + CPUTiming.FetchCycles(0x20202C0, 4);
            // The arguments for FUN_020055B8 are R0 = the word at offset 36, R1 = the new value in
            // R5, and R2 = 0. The two flag blocks only mirror the flags those moves set.
            ctx.R0 = Loads.Word(ctx.R4 + 36u);
            {
                var X = ctx.R5;
                var Y = 0u;
                var result = X + Y;
                ctx.C = result < X;
                ctx.V = (int)((X ^ result) & (Y ^ result)) < 0;
                ctx.R1 = result;
            }
            {
                var var_op2 = 0u;
                var var_result = var_op2;
                ctx.N = (int)var_result < 0;
                ctx.Z = var_result == 0;
                ctx.R2 = var_op2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20055B8U, true);
            ctx.R14 = 0x20202C9;
            Recomp.PushActiveCall(0x20202C8);
            Funcs.FUN_020055B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20202C8)) return;
            block_0x20202C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20202C0, 1);
            // Saving the value at offset 80 means a later run with the same shifted result takes
            // the early exit above.
            Memory.Write32(ctx.R4 + 80u, ctx.R5);
            // This is the common exit, reached by the early branches, by the equality branch and
            // by falling through after the store.
            block_0x20202CA:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20202C0, 1);
            {
                var sp = ctx.R13;
                var _t0 = sp;
                ctx.R3 = Memory.Read32(_t0 + 0u);
                ctx.R4 = Memory.Read32(_t0 + 4u);
                ctx.R5 = Memory.Read32(_t0 + 8u);
                _v0 = Memory.Read32(_t0 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0, 4, false);
                ctx.R13 = sp + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_v0, (_v0 & 0x1) != 0);
                var _te = _v0 & ~1U;
                if (_te != _ret)
                {
                    switch (_te)
                    {
                        case 0x20202B0: goto block_0x20202B0;
                        case 0x20202CA: goto block_0x20202CA;
                        default:
                        {
                            if ((_v0 & ~1U) - 0x2020282U < 0x4Eu) throw Recomp.JumpError("FUN_02020280", 0x20202CAU, _v0);
                            var _lr = ctx.R14;
                            Recomp.IndirectJump(ctx, _v0);
                            Recomp.TailJump(ctx, _lr, _ret);
                        }
                        break;
                    }
                }
            }
            // As in the other epilogue, the Thumb bit follows bit 0 of the popped return address.
            ctx.WriteCPSR(unchecked((ctx.CPSR & ~(1u << 5)) | (_v0 & 1) << 5), 0xFF);
        }
    }
}
