/*
 * Picks one of two word tables depending on whether R1 is nonzero, calls the function whose
 * address is stored at index R2 of that table, and passes its result to FUN_01FF97B4 together with
 * two words reached through the structure at R0. R3, R4, R5 and R14 are pushed into a 16-byte
 * frame; R5 keeps the incoming R0 and R4 holds a loaded word across the first call. The table call
 * goes through LookupFunc, while the direct call is bracketed by PushActiveCall and PopActiveCall,
 * and each call has a resume label after it. R0 on return is whatever FUN_01FF97B4 leaves there.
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
        public static void FUN_020CF49C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF49C);
            uint _entryThumb = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CF4AC))
                {
                    goto L_020CF4AC;
                }

                if (Recomp.TakePendingResume(0x020CF4B8))
                {
                    goto L_020CF4B8;
                }

                if (Recomp.TakePendingResume(0x020CF4C4))
                {
                    goto L_020CF4C4;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF480, 2, true) + CPUTiming.FetchCycles(0x020CF4A0, 5, true);
            Recomp.NoteBlock(ctx, 0x020CF49C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020CF49C);
            }
            uint _originalBase = ctx.R13;
            uint _sp_020CF49C = _originalBase - 16;
            Memory.Write32(_sp_020CF49C, ctx.R3);
            Memory.Write32(_sp_020CF49C + 4, ctx.R4);
            Memory.Write32(_sp_020CF49C + 8, ctx.R5);
            Memory.Write32(_sp_020CF49C + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_020CF49C, 4, true);
            ctx.R13 = ctx.R13 - 16;
            ctx.R5 = ctx.R0;
            // R4 takes the word at offset 8 of the object whose address is at offset 8 of the
            // incoming structure; it becomes R2 for the second call.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8);
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8);
            // R0 ends as 1 when R1 is nonzero and 0 otherwise; the branch skips the clearing step.
            ctx.R0 = (uint)1;
            uint _val = ctx.R1;
            ctx.Z = _val == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF4AC, true);
                goto L_020CF4AC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF4A0, 1, true);
            ctx.R0 = 0;
L_020CF4AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF4A0, 6, true);
            // The 0 or 1 is scaled by 16 to pick the table at 0x022E4330 or 0x022E4340, and R2 is
            // scaled by 4 as a word index; for R1 = 5 and R2 = 3 the load reads 0x022E4340 + 12 =
            // 0x022E434C.
            ctx.R3 = ctx.R0 << 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF4C8);
            ctx.R0 = 0x022E4330;
            ctx.R1 = ctx.R2 << 2;
            uint _valTmp0 = ctx.R0;
            uint _valTmp1 = ctx.R3;
            uint _valResult = (uint)(_valTmp0 + _valTmp1);
            ctx.N = (int)_valResult < 0;
            ctx.Z = _valResult == 0;
            ctx.C = _valResult < _valTmp0;
            ctx.V = ((_valTmp0 ^ _valResult) & (_valTmp1 ^ _valResult)) >> 31 != 0;
            ctx.R0 = _valResult;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
            uint _branchDest = ctx.R0;
            ctx.R14 = 0x020CF4B9;
            Scheduler.Cycles += CPUTiming.JumpCycles(_branchDest, (_branchDest & 1) != 0);
            ctx.R14 = 0x020CF4B9;
            // The loaded word is used as a code address and resolved by LookupFunc; unlike the
            // direct call below, no active call is pushed for it.
            Recomp.LookupFunc(_branchDest)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF4B8))
            {
                return;
            }
L_020CF4B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF4A0, 4, true) + CPUTiming.FetchCycles(0x020CF4C0, 2, true);
            // The table function's result becomes R1, R0 becomes the word at offset 8 of the
            // incoming structure plus 12, and R2 takes the word kept in R4.
            ctx.R1 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8);
            ctx.R2 = ctx.R4;
            uint _valTmp2 = ctx.R0;
            uint _valTmp3 = (uint)12;
            uint _valResult1 = (uint)(_valTmp2 + _valTmp3);
            ctx.N = (int)_valResult1 < 0;
            ctx.Z = _valResult1 == 0;
            ctx.C = _valResult1 < _valTmp2;
            ctx.V = ((_valTmp2 ^ _valResult1) & (_valTmp3 ^ _valResult1)) >> 31 != 0;
            ctx.R0 = _valResult1;
            Scheduler.Cycles += (long)2;
            ctx.R14 = 0x020CF4C5;
            Recomp.PushActiveCall(0x020CF4C4);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF4C4))
            {
                return;
            }
L_020CF4C4:
            Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x020CF4C0, 1, true);
            uint _sp_020CF4D8 = ctx.R13;
            uint _sp_020CF4D4 = _sp_020CF4D8;
            ctx.R3 = Memory.Read32(_sp_020CF4D4);
            ctx.R4 = Memory.Read32(_sp_020CF4D4 + 4);
            ctx.R5 = Memory.Read32(_sp_020CF4D4 + 8);
            uint _newPC = Memory.Read32(_sp_020CF4D4 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_020CF4D4, 4, false);
            ctx.R13 = _sp_020CF4D8 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_newPC, (_newPC & 1) != 0);
            if ((_newPC & 0xFFFFFFFE) != _entryThumb)
            {
                // A popped address that lands on a resume label inside this function continues
                // there; any other address from 0x020CF49E up to 0x020CF4CB raises a jump error.
                switch (_newPC & 0xFFFFFFFE)
                {
                case 0x020CF4AC: goto L_020CF4AC;
                case 0x020CF4B8: goto L_020CF4B8;
                }

                if ((_newPC & 0xFFFFFFFE) - 0x020CF49E < 46)
                {
                    throw Recomp.JumpError("FUN_020CF49C", 0x020CF4C4, _newPC);
                }

                uint _retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _newPC);
                Recomp.TailJump(ctx, _retAddr, _entryThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_newPC & 1) << 5), 0xFF);
        }
    }
}
