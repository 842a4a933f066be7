/*
 * Keeps the incoming R0 in R4, passes R0+4 to FUN_0205A5CC and then R4 to FUN_0205799C, and copies
 * R4 into R0 once more before popping the frame. The prologue pushes R4 and R14 into an 8-byte
 * frame, and the epilogue pops the saved R14 word as the return target. The label after each call
 * doubles as a resume point, so a pending resume enters the body there instead of at the prologue.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CF478(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF478);
            // Caller's return address with the Thumb bit cleared; the epilogue compares the popped
            // PC with it to tell an ordinary return from a jump elsewhere.
            uint _entryThumb = ctx.R14 & 0xFFFFFFFE;
            // A pending resume names the return address of an interrupted call; jumping to its
            // label skips the prologue, so the frame is not pushed a second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CF482))
                {
                    goto L_020CF482;
                }

                if (Recomp.TakePendingResume(0x020CF488))
                {
                    goto L_020CF488;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF460, 4, true) + CPUTiming.FetchCycles(0x020CF480, 1, true);
            Recomp.NoteBlock(ctx, 0x020CF478);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020CF478);
            }
            uint _originalBase = ctx.R13;
            uint _sp_0020CF478 = _originalBase - 8;
            Memory.Write32(_sp_0020CF478, ctx.R4);
            Memory.Write32(_sp_0020CF478 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_0020CF478, 2, true);
            ctx.R13 = ctx.R13 - 8;
            ctx.R4 = ctx.R0;
            uint _immTmp0 = ctx.R4;
            uint _immTmp1 = (uint)4;
            uint _immResult = (uint)(_immTmp0 + _immTmp1);
            // Flags follow a Thumb ADDS: C is the unsigned carry (R4 = 0xFFFFFFFE wraps to 2 and
            // sets C) and V is signed overflow.
            ctx.N = (int)_immResult < 0;
            ctx.Z = _immResult == 0;
            ctx.C = _immResult < _immTmp0;
            ctx.V = ((_immTmp0 ^ _immResult) & (_immTmp1 ^ _immResult)) >> 31 != 0;
            ctx.R0 = _immResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A5CC, true);
            ctx.R14 = 0x020CF483;
            Recomp.PushActiveCall(0x020CF482);
            Funcs.FUN_0205A5CC(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the function returns at once unless TryResumeAt accepts this return
            // address, in which case it falls through to the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF482))
            {
                return;
            }
L_020CF482:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF480, 3, true);
            uint _valTmp0 = ctx.R4;
            uint _valTmp1 = (uint)0;
            // Adding zero copies R4 into R0, so C and V always come out clear and only N and Z
            // reflect R4.
            uint _valResult = (uint)(_valTmp0 + _valTmp1);
            ctx.N = (int)_valResult < 0;
            ctx.Z = _valResult == 0;
            ctx.C = _valResult < _valTmp0;
            ctx.V = ((_valTmp0 ^ _valResult) & (_valTmp1 ^ _valResult)) >> 31 != 0;
            ctx.R0 = _valResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020CF489;
            Recomp.PushActiveCall(0x020CF488);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF488))
            {
                return;
            }
L_020CF488:
            Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020CF480, 2, true);
            uint _valTmp2 = ctx.R4;
            uint _valTmp3 = (uint)0;
            uint _valResult1 = (uint)(_valTmp2 + _valTmp3);
            ctx.N = (int)_valResult1 < 0;
            ctx.Z = _valResult1 == 0;
            ctx.C = _valResult1 < _valTmp2;
            ctx.V = ((_valTmp2 ^ _valResult1) & (_valTmp3 ^ _valResult1)) >> 31 != 0;
            ctx.R0 = _valResult1;
            uint _sp_0020CF494 = ctx.R13;
            uint _sp_0020CF490 = _sp_0020CF494;
            ctx.R4 = Memory.Read32(_sp_0020CF490);
            uint _newPC = Memory.Read32(_sp_0020CF490 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_0020CF490, 2, false);
            ctx.R13 = _sp_0020CF494 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_newPC, (_newPC & 1) != 0);
            if ((_newPC & 0xFFFFFFFE) != _entryThumb)
            {
                // Unsigned subtraction makes addresses below 0x020CF47A wrap to large values, so
                // only 0x020CF47A through 0x020CF48B count as inside the body; 0x020CF480 gives 6
                // and raises a jump error.
                if ((_newPC & 0xFFFFFFFE) - 0x020CF47A < 18)
                {
                    throw Recomp.JumpError("FUN_020CF478", 0x020CF48A, _newPC);
                }

                uint _retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _newPC);
                Recomp.TailJump(ctx, _retAddr, _entryThumb);
            }
            // Bit 5 of CPSR, the T bit, follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_newPC & 1) << 5), 0xFF);
        }
    }
}
