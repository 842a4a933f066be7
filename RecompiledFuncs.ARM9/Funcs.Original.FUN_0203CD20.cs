/*
 * Calls FUN_020BDC98 with the word loaded from 35242192 plus 16, the constant 4100 and the
 * caller's R0, and returns 0 when that call gives 0. Otherwise it calls a routine through a table
 * reached from the object at offset 40 of the result, then records the caller's R1 in that object
 * and may update three more of its fields. All state lives in ctx: R4 and R5 carry values across
 * the calls, and the prologue pushes R3–R5 and the return address, which both epilogues pop. After
 * each call an unwinding check may end the method early, and an entry with a pending resume jumps
 * straight back to the matching label.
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
        public static void FUN_0203CD20(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)33803552);
            // The caller's return address without the Thumb bit; both epilogues compare the popped
            // address to it to tell a normal return from a jump elsewhere.
            uint _lr_entry = ctx.R14 & ~1u;

            // When resuming, control skips the prologue and re-enters at the label after the call
            // it was suspended in, using the registers and stack already in ctx.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume((uint)33803570)) goto L33803570;
                if (Recomp.TakePendingResume((uint)33803584)) goto L33803584;
                if (Recomp.TakePendingResume((uint)33803646)) goto L33803646;
                if (Recomp.TakePendingResume((uint)33803648)) goto L33803648;
            }

            Cycles += CPUTiming.FetchCycles((uint)33803552, 9, true);
            Recomp.NoteBlock(ctx, (uint)33803552);
            // Pending scheduler events run before the block once the cycle count reaches
            // NextEvent.
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, (uint)33803552);

            {
                // Pushes R3, R4, R5 and the return address into 16 bytes below SP, lowest register
                // at lowest address; the epilogues read them back at the same offsets.
                uint _sp_sto = ctx.R13;
                uint _save_addr = _sp_sto - (uint)16;
                Write32(_save_addr, (uint)ctx.R3);
                Write32(_save_addr + 4, (uint)ctx.R4);
                Write32(_save_addr + 8, (uint)ctx.R5);
                Write32(_save_addr + 12, (uint)ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_save_addr, 4, true);
                ctx.R13 = _sp_sto - (uint)16;
            }
            // The caller's first argument becomes the third argument of FUN_020BDC98. The second
            // argument moves into R5, which is restored only at exit, so it survives both calls.
            ctx.R2 = ctx.R0;
            Cycles += CPUTiming.ReadWordCycles((uint)33803652);
            ctx.R0 = (uint)35242192;
            ctx.R5 = ctx.R1;
            ctx.R0 = Loads.Word((uint)ctx.R0);
            Cycles += CPUTiming.ReadWordCycles((uint)33803656);
            ctx.R1 = (uint)4100;
            {
                // Flags are set as for an ADDS, but they are overwritten by the compare after the
                // call before anything reads them.
                uint _op1 = ctx.R0, _op2 = (uint)16;
                uint _result = (uint)(_op1 + _op2);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R0 = _result;
            }
            Cycles += CPUTiming.JumpCycles((uint)34331800, true);
            // The return address is the resume label with bit 0 set, so a return through it
            // selects Thumb state; PushActiveCall and TryResumeAt take the same label without that
            // bit.
            ctx.R14 = (uint)33803571;
            Recomp.PushActiveCall((uint)33803570);
            FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it does not stop at this call site, the method
            // returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)33803570)) return;
        L33803570:
            Cycles += CPUTiming.FetchCycles((uint)33803552, 2, true);
            {
                // A zero result from FUN_020BDC98 branches to the path that returns 0.
                uint _op1 = ctx.R0, _op2 = (uint)0;
                uint _result = (uint)(_op1 - _op2);
                ctx.Z = _result == 0;
                ctx.C = _op1 >= _op2;
                ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _result)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles((uint)33803646, true);
                goto L33803646;
            }
            Cycles += CPUTiming.FetchCycles((uint)33803552, 5, true);
            // R4 becomes the word at result+40. The routine called next is found through R4's
            // first word, which points to a table whose word at offset 28 is the target, and it is
            // called with R0 = R4.
            ctx.R4 = Loads.Word((uint)(ctx.R0 + 40));
            {
                uint _op1 = ctx.R4, _op2 = (uint)0;
                uint _result = (uint)(_op1 + _op2);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R0 = _result;
            }
            ctx.R1 = Loads.Word((uint)ctx.R0);
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 28));
            {
                // The target comes from memory, so LookupFunc maps it to a method at run time; bit
                // 0 of the target selects Thumb timing in JumpCycles.
                uint _tgt = ctx.R1;
                ctx.R14 = (uint)33803585;
                Cycles += CPUTiming.JumpCycles(_tgt, (_tgt & 1) != 0);
                ctx.R14 = (uint)33803585;
                Recomp.LookupFunc(_tgt)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)33803584)) return;
        L33803584:
            Cycles += CPUTiming.FetchCycles((uint)33803584, 11, true);
            // From here on R4 points 68 bytes into the object, so the fields touched are at
            // object+196, +200, +212 and +216. R0 still holds what the table call returned, and it
            // is the method's result on every path below.
            ctx.R4 = ctx.R4 + (uint)68;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + (uint)128;
            // The second argument is stored at object+196 and read straight back into R2 for the
            // two tests that follow.
            Write32((uint)ctx.R1, (uint)ctx.R5);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + (uint)128;
            ctx.R2 = Loads.Word((uint)ctx.R1);
            ctx.R1 = (uint)0;
            // R1 = ~0 = 0xFFFFFFFF; a stored value equal to it skips every later update.
            ctx.R1 = ~ctx.R1;
            {
                uint _op1 = ctx.R2, _op2 = ctx.R1;
                uint _result = (uint)(_op1 - _op2);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _op1 >= _op2;
                ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _result)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles((uint)33803648, true);
                goto L33803648;
            }
            Cycles += CPUTiming.FetchCycles((uint)33803584, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + (uint)132;
            // If the word at object+200 already equals the new value, nothing more is written.
            ctx.R1 = Loads.Word((uint)ctx.R1);
            {
                uint _op1 = ctx.R1, _op2 = ctx.R2;
                uint _result = (uint)(_op1 - _op2);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _op1 >= _op2;
                ctx.V = (int)((_op1 ^ _op2) & (_op1 ^ _result)) < 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles((uint)33803648, true);
                goto L33803648;
            }
            // Otherwise the new value is copied to object+200, bit 3 (value 8) is set in the
            // halfword at object+216, and the word at object+212 is cleared. Example: a halfword
            // of 0x0011 becomes 0x0019.
            Cycles += 1 + CPUTiming.FetchCycles((uint)33803616, 15, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + (uint)132;
            Write32((uint)ctx.R1, (uint)ctx.R2);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + (uint)148;
            ctx.R2 = Loads.Halfword((uint)ctx.R1);
            ctx.R1 = (uint)8;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + (uint)148;
            Write16((uint)ctx.R1, (ushort)ctx.R2);
            ctx.R1 = (uint)0;
            {
                uint _op1 = ctx.R4, _op2 = (uint)144;
                uint _result = (uint)(_op1 + _op2);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _op1;
                ctx.V = (int)((_op1 ^ _result) & (_op2 ^ _result)) < 0;
                ctx.R4 = _result;
            }
            Write32((uint)ctx.R4, (uint)ctx.R1);
            {
                // Restores R3–R5 and takes the saved return address from the frame, then releases
                // the 16 bytes.
                uint _sp_lereg = ctx.R13;
                uint _base = _sp_lereg;
                ctx.R3 = Read32(_base);
                ctx.R4 = Read32(_base + 4);
                ctx.R5 = Read32(_base + 8);
                uint _target = Read32(_base + 12);
                Cycles -= CPUTiming.SequentialSaving(_base, 4, false);
                ctx.R13 = _sp_lereg + (uint)16;
                Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                // A popped address other than the entry return address is treated as a jump. Known
                // labels are re-entered, any other address from 33803554 to 33803659 raises
                // JumpError, and anything else goes through IndirectJump and TailJump. The
                // unsigned subtraction makes a lower address wrap to a huge value that fails the
                // range test; 33803600, for example, gives 46 and throws.
                if ((_target & ~1u) != _lr_entry)
                {
                    switch (_target & ~1u)
                    {
                        case 33803584u: goto L33803584;
                        case 33803646u: goto L33803646;
                        case 33803648u: goto L33803648;
                    }
                    if ((_target & ~1u) - 33803554u < 106u)
                    {
                        throw Recomp.JumpError("FUN_0203CD20", (uint)33803644, _target);
                    }
                    uint _backup_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _backup_lr, _lr_entry);
                }
                // The Thumb bit (bit 5, value 32) of CPSR is copied from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_target & 1u) << 5), 0xFF);
                return;
            }
        L33803646:
            Cycles += CPUTiming.FetchCycles((uint)33803616, 1, true);
            {
                // Result 0 for the case where FUN_020BDC98 gave 0; it falls through into the
                // shared epilogue.
                uint _r = (uint)0;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.R0 = _r;
            }
        L33803648:
            Cycles += 1 + CPUTiming.FetchCycles((uint)33803648, 1, true);
            {
                // The epilogue for the early exits works like the one above and reports its own
                // address to JumpError.
                uint _sp_lereg = ctx.R13;
                uint _base = _sp_lereg;
                ctx.R3 = Read32(_base);
                ctx.R4 = Read32(_base + 4);
                ctx.R5 = Read32(_base + 8);
                uint _target = Read32(_base + 12);
                Cycles -= CPUTiming.SequentialSaving(_base, 4, false);
                ctx.R13 = _sp_lereg + (uint)16;
                Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != _lr_entry)
                {
                    switch (_target & ~1u)
                    {
                        case 33803584u: goto L33803584;
                        case 33803646u: goto L33803646;
                        case 33803648u: goto L33803648;
                    }
                    if ((_target & ~1u) - 33803554u < 106u)
                    {
                        throw Recomp.JumpError("FUN_0203CD20", (uint)33803648, _target);
                    }
                    uint _backup_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _backup_lr, _lr_entry);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_target & 1u) << 5), 0xFF);
            }
        }
    }
}
