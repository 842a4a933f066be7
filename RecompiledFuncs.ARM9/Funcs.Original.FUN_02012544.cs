/*
 * Parses a string of ASCII digits into a digit record and decides whether to pass that record to
 * FUN_02012370. The record at R0 gets R2 as a halfword at offset 2, a zero byte at offset 0, up to
 * 32 digit values from offset 5, and their count at offset 4. The first character not copied then
 * decides whether FUN_02012370 is called. Above '5' it calls and below '5' or at the end of the
 * string it skips. Exactly '5' calls unless every later character is '0', and in that case it
 * calls only when the last stored digit is odd. Each block adds its fetch cost to Cycles and polls
 * HandleEvents, and the epilogue pops the R4 and return address pushed by the prologue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02012544(RecompContext ctx)
        {
            NoteEntry(0x02012544);
            // Return address with the Thumb bit cleared, compared with the popped address at the
            // end to recognise a normal return.
            var _savedLR = ctx.R14 & ~1u;
            // When a suspended call is being resumed, control re-enters at the matching block
            // label, so the stack push and header writes are not repeated.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0201254E)) goto L_0201254E;
                if (TakePendingResume(0x0201255A)) goto L_0201255A;
                if (TakePendingResume(0x02012564)) goto L_02012564;
                if (TakePendingResume(0x0201257A)) goto L_0201257A;
                if (TakePendingResume(0x02012586)) goto L_02012586;
                if (TakePendingResume(0x02012590)) goto L_02012590;
                if (TakePendingResume(0x02012596)) goto L_02012596;
            }
            Cycles += CPUTiming.FetchCycles(0x02012540, 5, true);
            NoteBlock(ctx, 0x02012544);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02012544);
            // Stores R4 at SP-8 and LR at SP-4 before lowering SP, the layout the pop at
            // L_02012596 reads back.
            var _alocals = ctx.R13;
            var _addr = (uint)(_alocals - 8);
            Write32(_addr, ctx.R4);
            Write32(_addr + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(_addr, 2, true);
            ctx.R13 -= 8;
            // R2 is written to offset 2 first because R2 is then reused as the digit index,
            // starting at 0.
            Write16(ctx.R0 + 2, (ushort)(ctx.R2));
            ctx.R2 = 0;
            Write8(ctx.R0, (byte)(ctx.R2));
            Cycles += CPUTiming.JumpCycles(0x0201255A, true);
            goto L_0201255A;
        L_0201254E:
            Cycles += CPUTiming.FetchCycles(0x02012540, 6, true);
            NoteBlock(ctx, 0x0201254E);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0201254E);
            // Each character has 48 subtracted, so '7' (55) is stored as 7 at R0+5+index, while R1
            // and the index advance together.
            ctx.R4 = Read8(ctx.R1);
            ctx.R3 = (uint)(ctx.R0 + ctx.R2);
            ctx.R1 += 1;
            ctx.R4 -= 48;
            ctx.R2 += 1;
            Write8(ctx.R3 + 5, (byte)(ctx.R4));
        L_0201255A:
            Cycles += CPUTiming.FetchCycles(0x02012540, 2, true);
            // Signed index-minus-32 test: N==V means the index is at least 32, which ends the copy
            // even when more characters remain.
            int _lhs = unchecked((int)ctx.R2);
            const int _rhs = 32;
            int _result = unchecked(_lhs - _rhs);
            ctx.N = _result < 0;
            ctx.V = (((_lhs ^ _rhs) & (_lhs ^ _result)) < 0);
            if (ctx.N==ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x02012564, true);
                goto L_02012564;
            }
            Cycles += CPUTiming.FetchCycles(0x02012540, 1, true) + CPUTiming.FetchCycles(0x02012560, 2, true);
            // A zero byte also ends the copy, and any other byte loops back to be stored.
            ctx.R3 = Read8(ctx.R1);
            ctx.Z = ctx.R3==0;
            if(!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0201254E, true);
                goto L_0201254E;
            }
        L_02012564:
            Cycles += CPUTiming.FetchCycles(0x02012560, 4, true);
            // R1 now points at the first character not copied, and the count (0 to 32) is stored
            // at offset 4.
            ctx.R3 = Read8(ctx.R1);
            Write8(ctx.R0 + 4, (byte)(ctx.R2));
            int _lhs2 = unchecked((int)ctx.R3);
            const int _rhs2 = 0;
            int _result2 = unchecked(_lhs2 - _rhs2);
            ctx.N = _result2 < 0;
            ctx.Z = _result2 == 0;
            ctx.C = (uint)_lhs2 >= (uint)_rhs2;
            ctx.V = (((_lhs2 ^ _rhs2) & (_lhs2 ^ _result2)) < 0);
            // A terminator right after the copied digits skips the call.
            if (ctx.Z){ Cycles += CPUTiming.JumpCycles(0x02012596, true); goto L_02012596; }
            Cycles += CPUTiming.FetchCycles(0x02012560, 2, true);
            int _lhs3 = unchecked((int)ctx.R3);
            const int _rhs3 = 53;
            int _result3 = unchecked(_lhs3 - _rhs3);
            ctx.N = _result3 < 0;
            ctx.Z = _result3 == 0;
            ctx.C = (uint)_lhs3 >= (uint)_rhs3;
            ctx.V = (((_lhs3 ^ _rhs3) & (_lhs3 ^ _result3)) < 0);
            // The next byte is compared with '5': below returns unrounded, above goes straight to
            // the rounding call.
            if (!ctx.C){ Cycles += CPUTiming.JumpCycles(0x02012596, true); goto L_02012596; }
            Cycles += CPUTiming.FetchCycles(0x02012560, 1, true);
            if(ctx.C && !ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02012590, true);
                goto L_02012590;
            }
            Cycles += CPUTiming.FetchCycles(0x02012560, 4, true);
            // Exactly '5': R3 walks the following characters and R1 holds the current byte.
            ctx.R3 = (uint)(ctx.R1 + 1);
            ctx.R1 = Read8(ctx.R1 + 1);
            ctx.Z = ctx.R1==0;
            if (ctx.Z){ Cycles += CPUTiming.JumpCycles(0x02012586, true); goto L_02012586; }
        L_0201257A:
            Cycles += CPUTiming.FetchCycles(0x02012560, 2, true);
            NoteBlock(ctx, 0x0201257A);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0201257A);
            int _lhs4 = unchecked((int)ctx.R1);
            const int _rhs4 = 48;
            int _result4 = unchecked(_lhs4 - _rhs4);
            ctx.N = _result4 < 0;
            ctx.Z = _result4 == 0;
            ctx.C = (uint)_lhs4 >= (uint)_rhs4;
            ctx.V = (((_lhs4 ^ _rhs4) & (_lhs4 ^ _result4)) < 0);
            // Any character other than '0' after the '5' takes the call.
            if(!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02012590, true);
                goto L_02012590;
            }
            Cycles += CPUTiming.FetchCycles(0x02012560, 1, true) + CPUTiming.FetchCycles(0x02012580, 3, true);
            ctx.R3 += 1;
            ctx.R1 = Read8(ctx.R3);
            ctx.Z = ctx.R1==0;
            if (!ctx.Z){ Cycles += CPUTiming.JumpCycles(0x0201257A, true); goto L_0201257A; }
        L_02012586:
            Cycles += CPUTiming.FetchCycles(0x02012580, 5, true);
            // Tie case: reads the last stored digit at R0+(count-1)+5 and shifts it left 31 so Z
            // tests its low bit. For "125" the digit 5 is odd and the call is made, and for "145"
            // the digit 4 is even and the call is skipped.
            ctx.R1 = ctx.R2 - 1;
            uint _lhs5 = ctx.R0;
            uint _rhs5 = ctx.R1;
            uint _result5 = unchecked(_lhs5 + _rhs5);
            ctx.V = ((int)((_lhs5 ^ _result5) & (_rhs5 ^ _result5)) < 0);
            ctx.R1 = _result5;
            ctx.R2 = Read8(ctx.R1 + 5);
            uint _lhs6 = ctx.R2;
            const int _rhs6 = 31;
            uint _result6 = unchecked(_lhs6 << _rhs6);
            ctx.N = (int)_result6 < 0;
            ctx.Z = _result6 == 0;
            ctx.C = _rhs6 == 0 ? true : (((_lhs6 >> unchecked(32 - _rhs6))&1)==0 ? false : true);
            ctx.R2 = _result6;
            if (ctx.Z){ Cycles += CPUTiming.JumpCycles(0x02012596, true); goto L_02012596; }
        L_02012590:
            Cycles += CPUTiming.FetchCycles(0x02012580, 3, true);
            // FUN_02012370 gets R0, still the record, and R1, the stored digit count. LR is set to
            // the return point with bit 0 set.
            ctx.R1 = Read8(ctx.R0 + 4);
            Cycles += CPUTiming.JumpCycles(0x02012370, true);
            ctx.R14 = (uint)(0x02012597);
            PushActiveCall(0x02012596);
            Funcs.FUN_02012370(ctx);
            PopActiveCall();
            // If the emulated stack is unwinding and this frame cannot resume at the return point,
            // it returns without running the epilogue.
            if (IsUnwinding && !TryResumeAt(0x02012596)) return;
        L_02012596:
            uint _pdest;
            do
            {
                Cycles += 1 + CPUTiming.FetchCycles(0x02012580, 1, true);
                var _plocals = ctx.R13;
                var _paddr = (uint)(_plocals);
                ctx.R4 = Read32(_paddr);
                _pdest = Read32(_paddr + 4);
                Cycles -= CPUTiming.SequentialSaving(_paddr, 2, false);
                ctx.R13 = _plocals + 8;
                Cycles += CPUTiming.JumpCycles(_pdest, (_pdest & 1) != 0);
                // A normal return matches the saved LR. An address that is one of this routine's
                // block labels jumps there.
                if ((_pdest & ~1u) == _savedLR) goto L_polyexit;
                switch (_pdest & ~1u)
                {
                    case 0x0201254E: goto L_0201254E;
                    case 0x0201255A: goto L_0201255A;
                    case 0x02012564: goto L_02012564;
                    case 0x0201257A: goto L_0201257A;
                    case 0x02012586: goto L_02012586;
                    case 0x02012590: goto L_02012590;
                    case 0x02012596: goto L_02012596;
                }
                // An address from 0x02012546 to 0x02012597 that is no block label throws, and any
                // other address is followed through IndirectJump and TailJump.
                if ((_pdest & ~1u) - 0x02012546u < 0x52)
                    throw JumpError("FUN_02012544", 0x02012596, _pdest);
                var _savedLR_ind = ctx.R14;
                IndirectJump(ctx, _pdest);
                TailJump(ctx, _savedLR_ind, _savedLR);
            L_polyexit: ;
            }
            while (false);
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address, as an ARM
            // pop into PC does.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_pdest & 1) << 5), 0xFFu);
        }
    }
}
