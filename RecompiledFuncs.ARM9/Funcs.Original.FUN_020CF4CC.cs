/*
 * Works on the structure passed in R0 (kept in R4) together with three stack words, which sit at
 * SP+32, SP+36 and SP+40 after the 32-byte push of R1–R7 and R14. When the SP+36 word is 32 and
 * the SP+40 word is 24, it sets up the same call to FUN_020CF49C that FUN_020CF48C makes and
 * returns that call's result. Otherwise it computes a base address into R7, calls FUN_020CF534,
 * and then calls FUN_01FF97B4 once for each counter value from 0 up to the SP+40 word. Every call
 * site has a resume label after it.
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
        public static void FUN_020CF4CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF4CC);
            uint _entryThumb = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CF4EC))
                {
                    goto L_020CF4EC;
                }

                if (Recomp.TakePendingResume(0x020CF4EE))
                {
                    goto L_020CF4EE;
                }

                if (Recomp.TakePendingResume(0x020CF50C))
                {
                    goto L_020CF50C;
                }

                if (Recomp.TakePendingResume(0x020CF518))
                {
                    goto L_020CF518;
                }

                if (Recomp.TakePendingResume(0x020CF52C))
                {
                    goto L_020CF52C;
                }

                if (Recomp.TakePendingResume(0x020CF52E))
                {
                    goto L_020CF52E;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF4C0, 9, true);
            Recomp.NoteBlock(ctx, 0x020CF4CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020CF4CC);
            }
            uint _originalBase = ctx.R13;
            uint _sp_020CF4CC = _originalBase - 32;
            Memory.Write32(_sp_020CF4CC, ctx.R1);
            Memory.Write32(_sp_020CF4CC + 4, ctx.R2);
            Memory.Write32(_sp_020CF4CC + 8, ctx.R3);
            Memory.Write32(_sp_020CF4CC + 12, ctx.R4);
            Memory.Write32(_sp_020CF4CC + 16, ctx.R5);
            Memory.Write32(_sp_020CF4CC + 20, ctx.R6);
            Memory.Write32(_sp_020CF4CC + 24, ctx.R7);
            Memory.Write32(_sp_020CF4CC + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_020CF4CC, 8, true);
            ctx.R13 = ctx.R13 - 32;
            ctx.R4 = ctx.R0;
            // The push lowered SP by 32, so SP+36 and SP+40 are the second and third stack
            // arguments; R12 and R1 keep the incoming R2 and R3 while R0–R3 are reloaded.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36);
            ctx.R5 = ctx.R1;
            ctx.R1 = ctx.R3;
            ctx.R12 = ctx.R2;
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40);
            // The shortcut needs both exact values: 32 with 24 takes it, while 32 with 16 falls
            // through to the general path at 0x020CF4EE.
            uint _val = ctx.R0 - 32;
            ctx.Z = _val == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF4EE, true);
                goto L_020CF4EE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF4C0, 1, true) + CPUTiming.FetchCycles(0x020CF4E0, 1, true);
            uint _val_0 = ctx.R6 - 24;
            ctx.Z = _val_0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF4EE, true);
                goto L_020CF4EE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF4E0, 5, true);
            // Same argument setup as FUN_020CF48C: R0 = structure + 4, R1 = 1, R2 = word at
            // structure + 16, with R3 still holding the incoming R3.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
            uint _valTmp0 = ctx.R4;
            uint _valTmp1 = (uint)4;
            uint _valResult = (uint)(_valTmp0 + _valTmp1);
            ctx.C = _valResult < _valTmp0;
            ctx.V = ((_valTmp0 ^ _valResult) & (_valTmp1 ^ _valResult)) >> 31 != 0;
            ctx.R0 = _valResult;
            uint _val_1 = (uint)1;
            ctx.N = (int)_val_1 < 0;
            ctx.Z = _val_1 == 0;
            ctx.R1 = _val_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF49C, true);
            ctx.R14 = 0x020CF4ED;
            Recomp.PushActiveCall(0x020CF4EC);
            Funcs.FUN_020CF49C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF4EC))
            {
                return;
            }
L_020CF4EC:
            Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020CF4E0, 1, true);
            uint _sp_020CF508 = ctx.R13;
            uint _sp_020CF504 = _sp_020CF508;
            ctx.R1 = Memory.Read32(_sp_020CF504);
            ctx.R2 = Memory.Read32(_sp_020CF504 + 4);
            ctx.R3 = Memory.Read32(_sp_020CF504 + 8);
            ctx.R4 = Memory.Read32(_sp_020CF504 + 12);
            ctx.R5 = Memory.Read32(_sp_020CF504 + 16);
            ctx.R6 = Memory.Read32(_sp_020CF504 + 20);
            ctx.R7 = Memory.Read32(_sp_020CF504 + 24);
            uint _newPC = Memory.Read32(_sp_020CF504 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_020CF504, 8, false);
            ctx.R13 = _sp_020CF508 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(_newPC, (_newPC & 1) != 0);
            if ((_newPC & 0xFFFFFFFE) != _entryThumb)
            {
                // A return address that lands on one of this function's branch targets resumes
                // there; any other address from 0x020CF4CE up to 0x020CF533 raises a jump error.
                switch (_newPC & 0xFFFFFFFE)
                {
                case 0x020CF4EE: goto L_020CF4EE;
                case 0x020CF518: goto L_020CF518;
                case 0x020CF52E: goto L_020CF52E;
                }

                if ((_newPC & 0xFFFFFFFE) - 0x020CF4CE < 102)
                {
                    throw Recomp.JumpError("FUN_020CF4CC", 0x020CF4EC, _newPC);
                }

                uint _retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _newPC);
                Recomp.TailJump(ctx, _retAddr, _entryThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_newPC & 1) << 5), 0xFF);
            return;
L_020CF4EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF4E0, 9, true) + CPUTiming.FetchCycles(0x020CF500, 6, true);
            // R7 = word at structure+12, plus 12, plus 2 × (SP+32 argument × word at
            // structure+20), plus 2 × incoming R3; with 0x02100000, 256, 2 and 10 this gives
            // 0x0210000C + 0x400 + 0x14 = 0x02100420.
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12);
            uint _val_2 = ctx.R3 * ctx.R2;
            ctx.R2 = _val_2;
            ctx.R0 = ctx.R0 + 12;
            ctx.R2 = ctx.R2 << 1;
            ctx.R2 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R1 << 1;
            ctx.R7 = ctx.R2 + ctx.R0;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
            // FUN_020CF534 receives R0 = 1, R1 = word at structure+16, R2 = incoming R1 and R3 =
            // incoming R2; the ADDS of zero copies R5 and always clears C and V.
            ctx.R0 = (uint)1;
            uint _valTmp2 = ctx.R5;
            uint _valTmp3 = (uint)0;
            uint _valResult1 = (uint)(_valTmp2 + _valTmp3);
            ctx.N = (int)_valResult1 < 0;
            ctx.Z = _valResult1 == 0;
            ctx.C = _valResult1 < _valTmp2;
            ctx.V = ((_valTmp2 ^ _valResult1) & (_valTmp3 ^ _valResult1)) >> 31 != 0;
            ctx.R2 = _valResult1;
            ctx.R3 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF534, true);
            ctx.R14 = 0x020CF50D;
            Recomp.PushActiveCall(0x020CF50C);
            Funcs.FUN_020CF534(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF50C))
            {
                return;
            }
L_020CF50C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF500, 6, true);
            // R0–R3 may change across the loop's calls, so the FUN_020CF534 result goes into the
            // saved-R2 slot at SP+4 and twice the SP+36 argument into the saved-R1 slot at SP; the
            // final pop therefore returns these values in R1 and R2 rather than the caller's.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36);
            // R5 counts up from 0, and entry is at the compare, so no call is made when the SP+40
            // word is zero or negative.
            ctx.R5 = (uint)0;
            ctx.R0 = ctx.R0 << 1;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF52E, true);
            goto L_020CF52E;
L_020CF518:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF500, 4, true) + CPUTiming.FetchCycles(0x020CF520, 6, true);
            // Events are checked on every pass, so a long loop still lets due scheduler events run
            // between iterations.
            Recomp.NoteBlock(ctx, 0x020CF518);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020CF518);
            }
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            // For pass i: R0 = R7 + 2 × i × (word at structure+20), R1 = stored result + 64 × i,
            // and R2 = twice the SP+36 argument. With a stride of 256 and i = 1, R0 is R7 + 512
            // and R1 is the result + 64.
            uint _val_3 = ctx.R5 * ctx.R0;
            ctx.R0 = _val_3;
            ctx.R2 = ctx.R5 << 6;
            ctx.R0 = ctx.R0 << 1;
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint _valTmp6 = ctx.R7;
            uint _valTmp7 = ctx.R0;
            uint _valResult3 = (uint)(_valTmp6 + _valTmp7);
            ctx.N = (int)_valResult3 < 0;
            ctx.Z = _valResult3 == 0;
            ctx.C = _valResult3 < _valTmp6;
            ctx.V = ((_valTmp6 ^ _valResult3) & (_valTmp7 ^ _valResult3)) >> 31 != 0;
            ctx.R0 = _valResult3;
            Scheduler.Cycles += (long)2;
            ctx.R14 = 0x020CF52D;
            Recomp.PushActiveCall(0x020CF52C);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF52C))
            {
                return;
            }
L_020CF52C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF520, 1, true);
            ctx.R5 = ctx.R5 + 1;
L_020CF52E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF520, 2, true);
            uint _valTmp4 = ctx.R5;
            uint _valTmp5 = ctx.R6;
            uint _valResult2 = (uint)(_valTmp4 - _valTmp5);
            ctx.N = (int)_valResult2 < 0;
            ctx.Z = _valResult2 == 0;
            ctx.C = _valTmp4 >= _valTmp5;
            ctx.V = ((_valTmp4 ^ _valTmp5) & (_valTmp4 ^ _valResult2)) >> 31 != 0;
            // N != V after the subtraction is the signed less-than test, so the loop runs while R5
            // < R6 as signed values; R6 = 3 gives passes for 0, 1 and 2.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF518, true);
                goto L_020CF518;
            }
            Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020CF520, 1, true);
            // If the loop ran, R0 holds FUN_01FF97B4's last result; if it did not, R0 still holds
            // twice the SP+36 argument.
            uint _sp_020CF55C = ctx.R13;
            uint _sp_020CF558 = _sp_020CF55C;
            ctx.R1 = Memory.Read32(_sp_020CF558);
            ctx.R2 = Memory.Read32(_sp_020CF558 + 4);
            ctx.R3 = Memory.Read32(_sp_020CF558 + 8);
            ctx.R4 = Memory.Read32(_sp_020CF558 + 12);
            ctx.R5 = Memory.Read32(_sp_020CF558 + 16);
            ctx.R6 = Memory.Read32(_sp_020CF558 + 20);
            ctx.R7 = Memory.Read32(_sp_020CF558 + 24);
            uint _newPC_1 = Memory.Read32(_sp_020CF558 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_020CF558, 8, false);
            ctx.R13 = _sp_020CF55C + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(_newPC_1, (_newPC_1 & 1) != 0);
            // A popped address equal to the caller's return address skips the jump handling and
            // only updates the T bit.
            if ((_newPC_1 & 0xFFFFFFFE) == _entryThumb)
            {
                goto L_020CF56C;
            }
            switch (_newPC_1 & 0xFFFFFFFE)
            {
            case 0x020CF4EE: goto L_020CF4EE;
            case 0x020CF518: goto L_020CF518;
            case 0x020CF52E: goto L_020CF52E;
            }

            // Unsigned wraparound limits this check to 0x020CF4CE through 0x020CF533; 0x020CF520,
            // for example, gives 82 and raises a jump error.
            if ((_newPC_1 & 0xFFFFFFFE) - 0x020CF4CE < 102)
            {
                throw Recomp.JumpError("FUN_020CF4CC", 0x020CF532, _newPC_1);
            }

            uint _retAddr_1 = ctx.R14;
            Recomp.IndirectJump(ctx, _newPC_1);
            Recomp.TailJump(ctx, _retAddr_1, _entryThumb);
L_020CF56C:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_newPC_1 & 1) << 5), 0xFF);
        }
    }
}
