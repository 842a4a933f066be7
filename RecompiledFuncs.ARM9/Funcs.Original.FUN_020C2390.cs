/*
 * Reads one 20-byte record out of a table at R0 and hands out its fields. The table's count is the
 * halfword at R0, and the record taken lies R1 places from that count, with an R1 below 1 treated
 * as 1. The record address plus 8 goes to FUN_02029164, with the caller's R2 as the first
 * argument. After that call, the word at record+0x14 is stored through R3. Bits 0 and 1 of the
 * halfword at record+6, as 0 or 1, and the halfword at record+4 go through the caller's first
 * three stack arguments. R4 to R6 and LR stay on the emulated stack across the call, and resume
 * labels let an unwound call re-enter at the block that follows it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C2390(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C2390);
            // Entry LR with bit 0 cleared; the epilogue compares the popped return address against
            // it to tell a plain return from any other jump.
            uint _returnTarget23452688 = ctx.R14 & 0xFFFFFFFEu;

            // When an unwound call is being resumed, control jumps straight to the block for the
            // pending address, skipping the prologue and the argument setup before that block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C239C)) goto bb_20c239c_020c239c_6_54;
                if (Recomp.TakePendingResume(0x020C23BA)) goto resume_bb_20c23ba_020c23ba_20_72;
                if (Recomp.TakePendingResume(0x020C23D0)) goto bb_20c23d0_020c23d0_29_81;
                if (Recomp.TakePendingResume(0x020C23E2)) goto bb_20c23e2_020c23e2_33_89;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C2380, 5, true);

            Recomp.NoteBlock(ctx, 0x020C2390);
            // Pending scheduler events are serviced once the cycle count reaches the next event
            // time, before any guest register or memory changes here.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C2390);

            // Emulates a push of R4, R5, R6 and LR: four words stored upward from SP-16, then SP
            // lowered by 16; the epilogue pops them in the same order.
            uint _sp_016 = ctx.R13;
            uint _t0024 = _sp_016 - 0x00000010u;
            Memory.Write32(_t0024 + 0x00000000u, ctx.R4);
            Memory.Write32(_t0024 + 0x00000004u, ctx.R5);
            Memory.Write32(_t0024 + 0x00000008u, ctx.R6);
            Memory.Write32(_t0024 + 0x0000000Cu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0024, 4, true);
            ctx.R13 = _sp_016 - 0x00000010u;
            // R5 keeps the table base and R6 the output pointer, because R0 and R3 are reused
            // before those values are needed.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R3;
            { uint _lo_20 = ctx.R1; uint _ro_20 = 0x00000000u; uint _su_20 = _lo_20 - _ro_20; ctx.N = (int)_su_20 < 0; ctx.Z = _su_20 == 0; ctx.V = (int)((_lo_20 ^ _ro_20) & (_lo_20 ^ _su_20)) < 0; }
            // Signed greater-than test of R1 against 0 (Z clear and N equal to V): a positive R1
            // is kept, while 0 or a negative value becomes 1, so the subtraction below removes at
            // least one.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C239C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C2380, 1, true);
                ctx.R1 = 0x00000001u;
            }

        bb_20c239c_020c239c_6_54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C2380, 2, true) + CPUTiming.FetchCycles(0x020C23A0, 13, true);
            // Index = (count halfword - R1) kept to its low 8 bits: count 5 and R1 2 give 3, while
            // count 0 and R1 1 give 0xFFFFFFFF, which the shifts wrap to 255; the 16-bit shifts
            // after that leave the byte unchanged.
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x00000000u);
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R0 >> 16;
            ctx.R4 = ctx.R1;
            // R4 becomes the byte offset 20 * index through the multiply below, so index 3 gives
            // 60.
            ctx.R0 = 0x00000014u;
            ctx.R1 = ctx.R5;
            { uint _li_69 = ctx.R0; uint _ri_69 = ctx.R4; uint _rs_69 = _li_69 * _ri_69; ctx.R4 = _rs_69; }
            // R1 ends as table base + 8 + offset, the second argument of FUN_02029164; for index 3
            // that is R5+68.
            ctx.R1 = ctx.R1 + 0x00000008u;
            ctx.R0 = ctx.R2;
            { uint _lo_80 = ctx.R1; uint _ro_80 = ctx.R4; uint _su_80 = _lo_80 + _ro_80; ctx.N = (int)_su_80 < 0; ctx.Z = _su_80 == 0; ctx.C = _su_80 < _lo_80; ctx.V = (int)((_lo_80 ^ _su_80) & (_ro_80 ^ _su_80)) < 0; ctx.R1 = _su_80; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
            // Bit 0 of the return address marks a Thumb return; if the call unwinds with no resume
            // point here, this function returns at once.
            ctx.R14 = 0x020C23BBu;
        Recomp.PushActiveCall(0x020C23BAu);
        Funcs.FUN_02029164(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C23BAu)) return;

        resume_bb_20c23ba_020c23ba_20_72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C23A0, 3, true) + CPUTiming.FetchCycles(0x020C23C0, 7, true);
            // Fields are addressed again from R5 and R4, because R0 to R3 need not survive a call
            // under the ARM calling convention.
            ctx.R0 = ctx.R5 + ctx.R4;
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000014u);
            ctx.R1 = ctx.R5 + 0x00000006u;
            Memory.Write32(ctx.R6 + 0x00000000u, ctx.R0);
            // Shifting left 31 then right 31 isolates bit 0 of the halfword at R5+offset+6; R2
            // becomes 1 when that bit is set and 0 otherwise.
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R4);
            ctx.R2 = 0x00000001u;
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            { uint _l_96 = ctx.R0; uint _r_96 = 0x00000001u; uint _v_96 = _l_96 - _r_96; ctx.Z = _v_96 == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C23D0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C23C0, 1, true);
                ctx.R2 = 0x00000000u;
            }

        bb_20c23d0_020c23d0_29_81:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C23C0, 8, true);
            // The bit-0 result goes through the pointer in the caller's first stack argument,
            // found at SP+0x10 past the 16-byte push.
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000010u);
            Memory.Write32(ctx.R0 + 0x00000000u, ctx.R2);
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R4);
            ctx.R1 = 0x00000001u;
            // Shifts by 30 then 31 isolate bit 1 of the same halfword, giving 1 or 0 in R1.
            ctx.R0 = ctx.R0 << 30;
            ctx.R0 = ctx.R0 >> 31;
            { uint _l_117 = ctx.R0; uint _r_117 = 0x00000001u; uint _v_117 = _l_117 - _r_117; ctx.Z = _v_117 == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C23E2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C23E0, 1, true);
                ctx.R1 = 0x00000000u;
            }

        bb_20c23e2_020c23e2_33_89:
            do
            {
                Scheduler.Cycles +=1 + CPUTiming.FetchCycles(0x020C23E0, 7, true);
                // The bit-1 result goes through the second stack argument, then the halfword at
                // R5+offset+4 goes through the third.
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000014u);
                Memory.Write32(ctx.R0 + 0x00000000u, ctx.R1);
                { uint _lo_137 = ctx.R5; uint _ro_137 = ctx.R4; uint _su_137 = _lo_137 + _ro_137; ctx.N = (int)_su_137 < 0; ctx.Z = _su_137 == 0; ctx.C = _su_137 < _lo_137; ctx.V = (int)((_lo_137 ^ _su_137) & (_ro_137 ^ _su_137)) < 0; ctx.R0 = _su_137; }
                ctx.R1 = Loads.Halfword(ctx.R0 + 0x00000004u);
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000018u);
                Memory.Write32(ctx.R0 + 0x00000000u, ctx.R1);
                // Pops R4 to R6 and the saved LR, restoring the caller's registers and SP.
                uint _old_sp_139 = ctx.R13;
                uint _loadBase_139 = _old_sp_139;
                ctx.R4 = Memory.Read32(_loadBase_139 + 0x00000000u);
                ctx.R5 = Memory.Read32(_loadBase_139 + 0x00000004u);
                ctx.R6 = Memory.Read32(_loadBase_139 + 0x00000008u);
                uint _retFromList_139 = Memory.Read32(_loadBase_139 + 0x0000000Cu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_loadBase_139, 4, false);
                ctx.R13 = _old_sp_139 + 0x00000010u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_retFromList_139, (_retFromList_139 & 1u) != 0u);
                // On a normal return, the T bit is taken from bit 0 of the return address.
                if ((_retFromList_139 & 0xFFFFFFFEu) == _returnTarget23452688) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retFromList_139 & 0x00000001u) << 5), 0x000000FF); return; }
                // Any other return address that matches a block of this function resumes there. An
                // address elsewhere in this function's range raises a jump error, and one outside
                // it leaves as an indirect jump followed by a tail jump toward the entry return
                // target.
                uint _indirectTarget_139 = _retFromList_139 & 0xFFFFFFFEu;
                switch (_indirectTarget_139)
                {
                    case 0x020C239Cu: goto bb_20c239c_020c239c_6_54;
                    case 0x020C23D0u: goto bb_20c23d0_020c23d0_29_81;
                    case 0x020C23E2u: goto bb_20c23e2_020c23e2_33_89;
                }
                if (_indirectTarget_139 >= 0x020C2392u && _indirectTarget_139 <= 0x020C23EFu) throw Recomp.JumpError("FUN_020C2390", 0x020C23EEu, _retFromList_139);
                uint _rTargetCopy_139 = ctx.R14;
                Recomp.IndirectJump(ctx, _retFromList_139);
                Recomp.TailJump(ctx, _rTargetCopy_139, _returnTarget23452688);
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_retFromList_139 & 0x00000001u) << 5), 0x000000FF);
                return;
            }
            while (false);
        }
    }
}
