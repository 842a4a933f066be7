/*
 * Feeds a byte range into a 64-byte buffer inside a structure, and each time the buffer fills it
 * calls a routine through a fixed function pointer; it runs as a recompiled ARM9 Thumb function
 * over the emulated register context and memory. R0 points at the structure, R1 at the input and
 * R2 holds the byte count. The word at offset 84 counts buffered bytes, bytes go to offset 20, and
 * the words at 88 and 92 form a 64-bit count of completed blocks. Cycle costs are added to the
 * scheduler as the code runs, and resume labels let an unwound call continue mid-function.
 */
#pragma warning disable CA1050

using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// 0x0200CC84
        /// </summary>
        public static void FUN_0200CC84(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200CC84);
            // Entry return address with the Thumb bit cleared; the epilogue compares the popped
            // return address against it to tell a plain return from a jump elsewhere.
            uint mode = ctx.R14 & 0xFFFFFFFEU;
            // When the runtime has a resume pending, control jumps straight to the matching label
            // instead of rerunning the prologue, so registers and the stack frame from the earlier
            // run are reused as they stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200CCAE)) goto _0200CCAE;
                if (Recomp.TakePendingResume(0x0200CCBA)) goto _0200CCBA;
                if (Recomp.TakePendingResume(0x0200CCC6)) goto _0200CCC6;
                if (Recomp.TakePendingResume(0x0200CCE0)) goto _0200CCE0;
                if (Recomp.TakePendingResume(0x0200CCFA)) goto _0200CCFA;
                if (Recomp.TakePendingResume(0x0200CCFE)) goto _0200CCFE;
            }
            // Charges fetch cycles for the prologue and services scheduled events once the cycle
            // counter reaches the next event time.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CC80, 6, true);
            Recomp.NoteBlock(ctx, 0x0200CC84);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200CC84);
            }
            // Pushes R3–R7 and LR as six words below the stack pointer, with R3 at the lowest
            // address, then reserves 16 more bytes for four pointer slots used by the loop.
            uint _0200CC84_0 = ctx.R13;
            uint _0200CC84_1 = _0200CC84_0 - 24;
            Memory.Write32(_0200CC84_1, ctx.R3);
            Memory.Write32(_0200CC84_1 + 0x00000004, ctx.R4);
            Memory.Write32(_0200CC84_1 + 0x00000008, ctx.R5);
            Memory.Write32(_0200CC84_1 + 0x0000000C, ctx.R6);
            Memory.Write32(_0200CC84_1 + 0x00000010, ctx.R7);
            Memory.Write32(_0200CC84_1 + 0x00000014, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0200CC84_1, 6, true);
            ctx.R13 = _0200CC84_0 - 24;
            ctx.R13 = ctx.R13 - 16;
            ctx.R6 = ctx.R0;
            ctx.R7 = ctx.R1;
            // Adding zero only sets flags; Z tells whether the byte count in R2 is zero, in which
            // case nothing is buffered and the function goes straight to the epilogue.
            uint _0200CC94_0 = ctx.R2;
            uint _0200CC94_1 = 0;
            uint _0200CC94_2 = _0200CC94_0 + _0200CC94_1;
            ctx.N = (int)_0200CC94_2 < 0;
            ctx.Z = _0200CC94_2 == 0;
            ctx.C = _0200CC94_2 < _0200CC94_0;
            ctx.V = (int)((_0200CC94_0 ^ _0200CC94_2) & (_0200CC94_1 ^ _0200CC94_2)) < 0;
            ctx.R5 = _0200CC94_2;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CCFE, true);
                goto _0200CCFE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CC80, 8, true) + CPUTiming.FetchCycles(0x0200CCA0, 7, true);
            // Fills the four stack slots: sp+12 holds the structure address plus 92, sp+8 plus 88,
            // sp+0 plus 20 and sp+4 plus 84. Each slot is first written with the plain base and
            // then overwritten, so only the second store remains.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R0 + 92;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R6;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R0 + 88;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R6;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R0 + 20;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R6;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R0 + 84;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
        _0200CCAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CCA0, 5, true);
            Recomp.NoteBlock(ctx, 0x0200CCAE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200CCAE);
            }
            // Space left in the buffer is 64 minus the buffered count at offset 84, capped to the
            // bytes remaining in R5, so R4 = min(64 - count, remaining). With count 50 and
            // remaining 30 this gives 14; with count 0 and remaining 16 it gives 16.
            ctx.R1 = Loads.Word(ctx.R6 + 84);
            ctx.R0 = 64;
            ctx.R4 = ctx.R0 - ctx.R1;
            uint _0200CC8C_0 = ctx.R4;
            uint _0200CC8C_1 = ctx.R5;
            uint _0200CC8C_2 = _0200CC8C_0 - _0200CC8C_1;
            ctx.Z = _0200CC8C_2 == 0;
            ctx.C = _0200CC8C_0 >= _0200CC8C_1;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CCA0, 1, true);
                ctx.R4 = ctx.R5;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CCBA, true);
            }
        _0200CCBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CCA0, 3, true) + CPUTiming.FetchCycles(0x0200CCC0, 3, true);
            // Calls FUN_01FF9A60 with R0 = current input pointer, R1 = buffer base plus buffered
            // count and R2 = chunk length; LR holds the return address with bit 0 set for Thumb.
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R2 + ctx.R1;
            uint _0200CCA6_0 = ctx.R4;
            uint _0200CCA6_1 = 0;
            uint _0200CCA6_2 = _0200CCA6_0 + _0200CCA6_1;
            ctx.N = (int)_0200CCA6_2 < 0;
            ctx.Z = _0200CCA6_2 == 0;
            ctx.C = _0200CCA6_2 < _0200CCA6_0;
            ctx.V = (int)((_0200CCA6_0 ^ _0200CCA6_2) & (_0200CCA6_1 ^ _0200CCA6_2)) < 0;
            ctx.R2 = _0200CCA6_2;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200CCC7;
            Recomp.PushActiveCall(0x0200CCC6);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, execution continues here only when the runtime
            // accepts resuming at this point; otherwise the function returns at once and can be
            // re-entered through the resume dispatch.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0200CCC6)) return;
            }
        _0200CCC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CCC0, 9, true);
            // Advances the input pointer, reduces the remaining count by the chunk and stores the
            // new buffered count. With 50 buffered and a 14-byte chunk the count becomes 64, so C
            // is set and the full-buffer path runs; below 64 it skips to the loop test.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R7 = ctx.R7 + ctx.R4;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R5 = ctx.R5 - ctx.R4;
            ctx.R1 = ctx.R0 + ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint _0200CCBC_0 = ctx.R1;
            uint _0200CCBC_1 = 64;
            ctx.C = _0200CCBC_0 >= _0200CCBC_1;
            Memory.Write32(ctx.R0, ctx.R1);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CCFA, true);
                goto _0200CCFA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CCC0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CD04);
            // Loads a function pointer from a fixed address and calls it through the runtime
            // lookup with R0 = structure address; bit 0 of the pointer selects the Thumb or ARM
            // jump cost.
            ctx.R1 = 34578652;
            uint _0200CCCC_0 = ctx.R6;
            uint _0200CCCC_1 = 0;
            uint _0200CCCC_2 = _0200CCCC_0 + _0200CCCC_1;
            ctx.N = (int)_0200CCCC_2 < 0;
            ctx.Z = _0200CCCC_2 == 0;
            ctx.C = _0200CCCC_2 < _0200CCCC_0;
            ctx.V = (int)((_0200CCCC_0 ^ _0200CCCC_2) & (_0200CCCC_1 ^ _0200CCCC_2)) < 0;
            ctx.R0 = _0200CCCC_2;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R14 = 0x0200CCE1;

            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 0x0200CCE1;
            Recomp.LookupFunc(ctx.R1)(ctx);

            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0200CCE0)) return;
            }
        _0200CCE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CCE0, 8, true);
            // After the block call the buffered count is reset to zero and the low word at offset
            // 88 is incremented. Only when it wraps from 0xFFFFFFFF to 0 does the word at offset
            // 92 also increase, so the pair acts as one 64-bit block counter.
            ctx.R0 = 0;
            Memory.Write32(ctx.R6 + 84, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = Loads.Word(ctx.R0);
            uint _0200CCE6_0 = ctx.R0;
            uint _0200CCE6_1 = 1;
            uint _0200CCE6_2 = _0200CCE6_0 + _0200CCE6_1;
            ctx.Z = _0200CCE6_2 == 0;
            ctx.R1 = _0200CCE6_2;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R0, ctx.R1);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CCFA, true);
                goto _0200CCFA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CCE0, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Memory.Write32(ctx.R0, ctx.R1);
        _0200CCFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CCE0, 2, true);
            // Loops back to the chunk step while bytes remain in R5.
            uint _0200CCEE_0 = ctx.R5;
            uint _0200CCEE_1 = 0;
            uint _0200CCEE_2 = _0200CCEE_0 - _0200CCEE_1;
            ctx.N = (int)_0200CCEE_2 < 0;
            ctx.Z = _0200CCEE_2 == 0;
            ctx.C = _0200CCEE_0 >= _0200CCEE_1;
            ctx.V = (int)((_0200CCEE_0 ^ _0200CCEE_1) & (_0200CCEE_0 ^ _0200CCEE_2)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CCAE, true);
                goto _0200CCAE;
            }
        _0200CCFE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200CCE0, 1, true) + CPUTiming.FetchCycles(0x0200CD00, 1, true);
            // Drops the four pointer slots, pops R3–R7 and the saved LR, and releases their 24
            // bytes.
            ctx.R13 = ctx.R13 + 16;
            uint _0200CCF8_0 = ctx.R13;
            uint _0200CCF8_1 = _0200CCF8_0;
            ctx.R3 = Memory.Read32(_0200CCF8_1);
            ctx.R4 = Memory.Read32(_0200CCF8_1 + 0x00000004);
            ctx.R5 = Memory.Read32(_0200CCF8_1 + 0x00000008);
            ctx.R6 = Memory.Read32(_0200CCF8_1 + 0x0000000C);
            ctx.R7 = Memory.Read32(_0200CCF8_1 + 0x00000010);
            uint _0200CCF8_2 = Memory.Read32(_0200CCF8_1 + 0x00000014);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0200CCF8_1, 6, false);
            ctx.R13 = _0200CCF8_0 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_0200CCF8_2, (_0200CCF8_2 & 1) != 0);
            // A popped address equal to the entry return address is an ordinary return. Any other
            // address is treated as a jump: known labels continue locally, other addresses within
            // 0x82 bytes past 0x0200CC86 raise a jump error, and anything else runs as an indirect
            // jump followed by a tail jump using the current LR and the entry return address.
            if ((_0200CCF8_2 & 0xFFFFFFFEU) != mode)
            {
                switch (_0200CCF8_2 & 0xFFFFFFFEU)
                {
                    case 0x0200CCAE: goto _0200CCAE;
                    case 0x0200CCBA: goto _0200CCBA;
                    case 0x0200CCE0: goto _0200CCE0;
                    case 0x0200CCFA: goto _0200CCFA;
                    case 0x0200CCFE: goto _0200CCFE;
                }
                if ((_0200CCF8_2 & 0xFFFFFFFEU) - 0x0200CC86U < 0x82)
                    throw Recomp.JumpError("FUN_0200CC84", 0x0200CD00, _0200CCF8_2);
                uint _0200CCFC_0 = ctx.R14;
                Recomp.IndirectJump(ctx, _0200CCF8_2);
                Recomp.TailJump(ctx, _0200CCFC_0, mode);
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, as a Thumb POP
            // into PC does, before returning to the caller.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (_0200CCF8_2 & 1) << 5, 255);
        }
    }
}
