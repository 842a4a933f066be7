/*
 * Counts how many of 18 halfword entries in a record also appear in a fixed table, and returns the
 * count in R0. The caller's R0 selects the record, whose base is 35265420 + R0 × 598; its entries
 * are 20 bytes apart starting at offset 200. For each entry the method first calls FUN_0203C8C0
 * with R0 pointing at 16 bytes of stack and R1 set to the entry's halfword. It then scans the
 * table rows, whose count is the halfword at 34590188+4, comparing the entry with the first signed
 * halfword of each 20-byte row. R4 indexes entries, R2 indexes rows, R7 holds the entry's value
 * and R6 the count.
 */
using static System.Math;
using static System.Single;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.CP15;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203CD8C(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)33803660);
            // The caller's return address without the Thumb bit, compared against the popped
            // address in the epilogue.
            uint _lr_entry = ctx.R14 & ~1u;

            // The resume labels include both loop heads, so a suspended scan continues with the
            // indices already held in R2, R4 and R6.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume((uint)33803676)) goto L33803676;
                if (Recomp.TakePendingResume((uint)33803694)) goto L33803694;
                if (Recomp.TakePendingResume((uint)33803716)) goto L33803716;
                if (Recomp.TakePendingResume((uint)33803734)) goto L33803734;
                if (Recomp.TakePendingResume((uint)33803736)) goto L33803736;
                if (Recomp.TakePendingResume((uint)33803740)) goto L33803740;
            }

            Cycles += CPUTiming.FetchCycles((uint)33803648, 8, true);
            Recomp.NoteBlock(ctx, (uint)33803660);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, (uint)33803660);

            {
                // Saves R3–R7 and the return address as 24 bytes below SP; the epilogue reads them
                // back at the same offsets.
                uint _sp_sto = ctx.R13;
                uint _save_addr = _sp_sto - (uint)24;
                Write32(_save_addr, (uint)ctx.R3);
                Write32(_save_addr + 4, (uint)ctx.R4);
                Write32(_save_addr + 8, (uint)ctx.R5);
                Write32(_save_addr + 12, (uint)ctx.R6);
                Write32(_save_addr + 16, (uint)ctx.R7);
                Write32(_save_addr + 20, (uint)ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_save_addr, 6, true);
                ctx.R13 = _sp_sto - (uint)24;
            }
            // Reserves 16 bytes of stack below the saved registers; SP is passed to FUN_0203C8C0
            // for each entry, and the space is released before the epilogue.
            ctx.R13 = ctx.R13 - (uint)16;
            Cycles += CPUTiming.ReadWordCycles((uint)33803752);
            ctx.R1 = (uint)598;
            Cycles += CPUTiming.ReadWordCycles((uint)33803756);
            ctx.R2 = (uint)35265420;
            // Example: R0 = 2 gives R1 = 1196 and R5 = 35266616. The count R6 and the entry index
            // R4 both start at 0.
            ctx.R1 = (uint)(ctx.R0 * ctx.R1);
            ctx.R6 = (uint)0;
            ctx.R5 = ctx.R2 + ctx.R1;
            ctx.R4 = (uint)0;
        L33803676:
            Cycles += CPUTiming.FetchCycles((uint)33803648, 2, true) + CPUTiming.FetchCycles((uint)33803680, 7, true);
            Recomp.NoteBlock(ctx, (uint)33803676);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, (uint)33803676);
            // R7 = R4 × 20 is the entry's byte offset, so entry 3 is read from R5 + 260.
            ctx.R0 = (uint)20;
            ctx.R7 = ctx.R4;
            ctx.R7 = (uint)(ctx.R0 * ctx.R7);
            ctx.R1 = ctx.R5 + ctx.R7;
            {
                uint _op1 = ctx.R1, _op2 = (uint)200;
                uint _result = (uint)(_op1 + _op2);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R1 = _result;
            }
            ctx.R1 = Loads.Halfword((uint)ctx.R1);
            ctx.R0 = ctx.R13;
            Cycles += CPUTiming.JumpCycles((uint)33802432, true);
            ctx.R14 = (uint)33803695;
            Recomp.PushActiveCall((uint)33803694);
            FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it does not stop here, the method returns without
            // releasing its stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)33803694)) return;
        L33803694:
            Cycles += CPUTiming.FetchCycles((uint)33803680, 7, true);
            // R1 is not relied on after the call, so the halfword is loaded again; from here R7
            // holds the entry's value rather than its offset.
            ctx.R0 = ctx.R5 + ctx.R7;
            ctx.R0 = ctx.R0 + (uint)200;
            ctx.R7 = Loads.Halfword((uint)ctx.R0);
            ctx.R0 = (uint)0;
            ctx.R0 = ~ctx.R0;
            {
                uint _op1 = ctx.R7, _op2 = ctx.R0;
                uint _result = (uint)(_op1 - _op2);
                ctx.Z = _result == 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles((uint)33803740, true);
                goto L33803740;
            }
            Cycles += CPUTiming.FetchCycles((uint)33803680, 2, true) + CPUTiming.FetchCycles((uint)33803712, 2, true);
            Cycles += CPUTiming.ReadWordCycles((uint)33803760);
            // The scan starts at row 0 and jumps straight to the bound test, so a row count of 0
            // checks no rows.
            ctx.R0 = (uint)34590188;
            ctx.R2 = (uint)0;
            ctx.R3 = Loads.Halfword((uint)(ctx.R0 + 4));
            Cycles += CPUTiming.JumpCycles((uint)33803736, true);
            goto L33803736;
        L33803716:
            Cycles += CPUTiming.FetchCycles((uint)33803712, 7, true);
            Recomp.NoteBlock(ctx, (uint)33803716);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, (uint)33803716);
            // Row R2 starts R2 × 20 bytes after 34595932, and its first halfword is sign-extended
            // before it is compared with R7; row 2, for example, is read at 34595972.
            ctx.R0 = (uint)20;
            ctx.R1 = ctx.R2;
            ctx.R1 = (uint)(ctx.R0 * ctx.R1);
            Cycles += CPUTiming.ReadWordCycles((uint)33803764);
            ctx.R0 = (uint)34595932;
            ctx.R0 = Loads.SignedHalfword((uint)(ctx.R0 + ctx.R1));
            {
                uint _op1 = ctx.R7, _op2 = ctx.R0;
                uint _result = (uint)(_op1 - _op2);
                ctx.Z = _result == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles((uint)33803734, true);
                goto L33803734;
            }
            // A match adds one to the count and leaves the row scan, so each entry counts at most
            // once and the result is at most 18.
            Cycles += CPUTiming.FetchCycles((uint)33803712, 2, true);
            ctx.R6 = ctx.R6 + (uint)1;
            Cycles += CPUTiming.JumpCycles((uint)33803740, true);
            goto L33803740;
        L33803734:
            Cycles += CPUTiming.FetchCycles((uint)33803712, 1, true);
            // No match in this row: move to the next row and test the bound again.
            ctx.R2 = ctx.R2 + (uint)1;
        L33803736:
            Cycles += CPUTiming.FetchCycles((uint)33803712, 2, true);
            {
                // N != V after the subtraction means R2 < R3 as signed values. With R2 = 1 and R3
                // = 3 the result is -2, N is set and V is clear, so the scan continues.
                uint _op1 = ctx.R2, _op2 = ctx.R3;
                uint _result = (uint)(_op1 - _op2);
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _result)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles((uint)33803716, true);
                goto L33803716;
            }
        L33803740:
            Cycles += CPUTiming.FetchCycles((uint)33803712, 2, true) + CPUTiming.FetchCycles((uint)33803744, 1, true);
            // Entries 0 to 17 are visited; once R4 reaches 18 the signed test fails and the loop
            // ends.
            ctx.R4 = ctx.R4 + (uint)1;
            {
                uint _op1 = ctx.R4, _op2 = (uint)18;
                uint _result = (uint)(_op1 - _op2);
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _result)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles((uint)33803676, true);
                goto L33803676;
            }
            Cycles += 1 + CPUTiming.FetchCycles((uint)33803744, 3, true);
            {
                // The count moves into R0 as the result; the flags set here are not read before
                // the method returns.
                uint _op1 = ctx.R6, _op2 = (uint)0;
                uint _result = (uint)(_op1 + _op2);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R0 = _result;
            }
            ctx.R13 = ctx.R13 + (uint)16;
            {
                uint _sp_lereg = ctx.R13;
                uint _base = _sp_lereg;
                ctx.R3 = Read32(_base);
                ctx.R4 = Read32(_base + 4);
                ctx.R5 = Read32(_base + 8);
                ctx.R6 = Read32(_base + 12);
                ctx.R7 = Read32(_base + 16);
                uint _target = Read32(_base + 20);
                Cycles -= CPUTiming.SequentialSaving(_base, 6, false);
                ctx.R13 = _sp_lereg + (uint)24;
                Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                // Known labels are re-entered, any other address from 33803662 to 33803767 raises
                // JumpError, and any remaining address goes through IndirectJump and TailJump.
                if ((_target & ~1u) != _lr_entry)
                {
                    switch (_target & ~1u)
                    {
                        case 33803676u: goto L33803676;
                        case 33803716u: goto L33803716;
                        case 33803734u: goto L33803734;
                        case 33803736u: goto L33803736;
                        case 33803740u: goto L33803740;
                    }
                    if ((_target & ~1u) - 33803662u < 106u)
                    {
                        throw Recomp.JumpError("FUN_0203CD8C", (uint)33803750, _target);
                    }
                    uint _backup_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _backup_lr, _lr_entry);
                }
                // The Thumb bit of CPSR is set from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_target & 1u) << 5), 0xFF);
            }
        }
    }
}
