/*
 * Fills nine halfword slots for the index passed in R0. It calls FUN_020B4BDC with 0x14 and keeps
 * the returned pointer in R4. For each i from 0 to 8 it copies table element R0*9 + i from
 * 0x021A48E8 to R4 + 2*i, passes that value and a buffer in its 0x74-byte stack frame to
 * FUN_0206B9A8, and stores a byte chosen after that call at R4 + 2*i + 0x12. Afterwards it writes
 * two 8-bit values at R4+0x24 and R4+0x26 and calls FUN_020B4C30 with 1. R4–R7 hold the pointer,
 * counter, table index and argument across every call.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207CCC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0207CCC0u);
            var _lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207CCCCu))
                    goto L_0207CCCC;
                if (Recomp.TakePendingResume(0x0207CCD4u))
                    goto L_0207CCD4;
                if (Recomp.TakePendingResume(0x0207CCECu))
                    goto L_0207CCEC;
                if (Recomp.TakePendingResume(0x0207CCFAu))
                    goto L_0207CCFA;
                if (Recomp.TakePendingResume(0x0207CCFCu))
                    goto L_0207CCFC;
                if (Recomp.TakePendingResume(0x0207CD24u))
                    goto L_0207CD24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CCC0u, 6, true);
            Recomp.NoteBlock(ctx, 0x0207CCC0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0207CCC0u);
            var stackAddress = ctx.R13;
            // Pushes R4–R7 and LR (20 bytes), then reserves 0x74 more bytes. SP+0 holds the
            // current slot address, SP+4 is the buffer passed to FUN_0206B9A8, and SP+0x70 is read
            // after that call.
            var spillAddress = stackAddress - 0x00000014u;
            Write32(spillAddress, ctx.R4);
            Write32(spillAddress + 4, ctx.R5);
            Write32(spillAddress + 8, ctx.R6);
            Write32(spillAddress + 12, ctx.R7);
            Write32(spillAddress + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spillAddress, 5, true);
            ctx.R13 = stackAddress - 0x00000014u;
            ctx.R13 = ctx.R13 - 0x00000074u;
            // R7 keeps the incoming index for the table offset and for the value stored at
            // R4+0x24.
            var _add4u = (uint)(ctx.R0);
            var _add4v = (uint)(0x00000000u);
            var _add4r = _add4u + _add4v;
            ctx.C = (_add4r < _add4u);
            ctx.V = (int)(((_add4u ^ _add4r) & (_add4v ^ _add4r)) >> 31) != 0;
            ctx.R7 = _add4r;
            // FUN_020B4BDC is called with 0x14, and its R0 result becomes the base pointer R4 for
            // every store below.
            var _mov10r = 0x00000014u;
            ctx.N = (int)(_mov10r) < 0;
            ctx.Z = (_mov10r) == 0;
            ctx.R0 = _mov10r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BDCu, true);
            ctx.R14 = 0x0207CCCDu;
            Recomp.PushActiveCall(0x0207CCCCu);
            Funcs.FUN_020B4BDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CCCCu))
                return;
            L_0207CCCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CCC0u, 4, true);
            ctx.R4 = ctx.R0;
            // Sets R6 = R7*8 + R7 = R7*9, the first table element for this index. For example, R7
            // = 2 starts at element 18, byte offset 36 into the table. R5 is the loop counter i.
            ctx.R0 = ctx.R7 << 3;
            ctx.R6 = ctx.R7 + ctx.R0;
            ctx.R5 = 0x00000000u;
            // The loop body runs once for each i from 0 to 8, with an event check on every pass.
            L_0207CCD4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CCC0u, 6, true) + CPUTiming.FetchCycles(0x0207CCE0u, 6, true);
            Recomp.NoteBlock(ctx, 0x0207CCD4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0207CCD4u);
            // R0 = 2*i. The slot address R4 + 2*i is saved at SP+0 because the call below may
            // change the argument registers R0–R3.
            ctx.R0 = ctx.R5 << 1;
            var _add5u = (uint)(ctx.R4);
            var _add5v = (uint)(ctx.R0);
            var _add5r = _add5u + _add5v;
            ctx.V = (int)(((_add5u ^ _add5r) & (_add5v ^ _add5r)) >> 31) != 0;
            ctx.R2 = _add5r;
            Write32(ctx.R13, ctx.R2);
            // Charges the word read at 0x0207CD28, which supplies the table address. The same
            // charge is made again before the second load of it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CD28u);
            ctx.R2 = 0x021A48E8u;
            // Turns halfword index R6 into a byte offset, which stays in R1 for both table reads.
            var _lsl1u = ctx.R6 << 1;
            ctx.N = (int)(_lsl1u) < 0;
            ctx.Z = (_lsl1u) == 0;
            ctx.C = ((ctx.R6 & 0x80000000u) != 0);
            ctx.R1 = _lsl1u;
            // The same table halfword is written to the slot, then reloaded into R1 as the second
            // argument alongside R0 = SP+4.
            ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R1);
            Write16(ctx.R4 + ctx.R0, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CD28u);
            ctx.R2 = 0x021A48E8u;
            ctx.R0 = ctx.R13 + 0x00000004u;
            ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206B9A8u, true);
            ctx.R14 = 0x0207CCEDu;
            Recomp.PushActiveCall(0x0207CCECu);
            Funcs.FUN_0206B9A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CCECu))
                return;
            L_0207CCEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CCE0u, 5, true);
            // Compares the word at SP+0x70 with ~1 = 0xFFFFFFFE. This routine writes nothing to
            // that word itself.
            ctx.R0 = 0x00000001u;
            ctx.R1 = Loads.Word(ctx.R13 + 0x00000070u);
            ctx.R0 = ~ctx.R0;
            var _sub1u = (uint)(ctx.R1);
            var _sub1v = (uint)(ctx.R0);
            var _sub1r = _sub1u - _sub1v;
            ctx.Z = (_sub1r) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CCFAu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CCE0u, 2, true);
                // On a match R0 is 0, so the byte below is read from absolute address 0x15.
                ctx.R0 = 0x00000000u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CCFCu, true);
                goto L_0207CCFC;
            }
            L_0207CCFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CCE0u, 1, true);
            // Otherwise the byte comes from SP+4+0x15 = SP+0x19, inside the buffer.
            ctx.R0 = ctx.R13 + 0x00000004u;
            L_0207CCFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CCE0u, 2, true) + CPUTiming.FetchCycles(0x0207CD00u, 5, true);
            // The byte is zero-extended and stored as a halfword at slot+0x12, using the slot
            // address saved at SP+0.
            ctx.R1 = Read8(ctx.R0 + 0x00000015);
            ctx.R0 = Loads.Word(ctx.R13);
            // Advances i and the table index together. The loop repeats while i < 9 as a signed
            // compare (N differs from V), so i runs from 0 through 8 for nine passes.
            ctx.R5 = ctx.R5 + 0x00000001u;
            ctx.R6 = ctx.R6 + 0x00000001u;
            Write16(ctx.R0 + 0x00000012, (ushort)ctx.R1);
            var _cmp2u = (uint)(ctx.R5);
            var _cmp2v = (uint)(0x00000009u);
            var _cmp2r = _cmp2u - _cmp2v;
            ctx.N = (int)(_cmp2r) < 0;
            ctx.V = (int)(((_cmp2u ^ _cmp2v) & (_cmp2u ^ _cmp2r)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CCD4u, true);
                goto L_0207CCD4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CD00u, 11, true) + CPUTiming.FetchCycles(0x0207CD20u, 2, true);
            // Stores (R7 + 1) with only its low 8 bits kept at R4+0x24. For example, R7 = 255
            // stores 0.
            ctx.R0 = ctx.R7 + 0x00000001u;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            Write16(ctx.R4 + 0x00000024, (ushort)ctx.R0);
            // Reads the word at 0x021A47F0+0x70, adds 1 and keeps the low 8 bits, which go to
            // R4+0x26.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CD2Cu);
            ctx.R0 = 0x021A47F0u;
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000070u);
            var _add8u = (uint)(ctx.R0);
            var _add8v = (uint)(0x00000001u);
            var _add8r = _add8u + _add8v;
            ctx.V = (int)(((_add8u ^ _add8r) & (_add8v ^ _add8r)) >> 31) != 0;
            ctx.R0 = _add8r;
            ctx.R0 = ctx.R0 << 24;
            var _lsr1r = ctx.R0 >> 24;
            ctx.C = ((ctx.R0 & 0x00800000u) != 0);
            ctx.R0 = _lsr1r;
            Write16(ctx.R4 + 0x00000026, (ushort)ctx.R0);
            var _mov11r = 0x00000001u;
            ctx.N = (int)(_mov11r) < 0;
            ctx.Z = (_mov11r) == 0;
            ctx.R0 = _mov11r;
            // The final call passes R0 = 1 to FUN_020B4C30.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4C30u, true);
            ctx.R14 = 0x0207CD25u;
            Recomp.PushActiveCall(0x0207CD24u);
            Funcs.FUN_020B4C30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CD24u))
                return;
            L_0207CD24:
            Scheduler.Cycles += 0x01L + CPUTiming.FetchCycles(0x0207CD20u, 2, true);
            // Frees the 0x74-byte local area first, then pops R4–R7 and the saved LR from the 20
            // bytes above it.
            ctx.R13 = ctx.R13 + 0x00000074u;
            var _ldr3addr = ctx.R13;
            var _ldr3a = _ldr3addr;
            ctx.R4 = Read32(_ldr3a);
            ctx.R5 = Read32(_ldr3a + 4);
            ctx.R6 = Read32(_ldr3a + 8);
            ctx.R7 = Read32(_ldr3a + 12);
            var ldrWbAddr_3 = Read32(_ldr3a + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldr3a, 5, false);
            ctx.R13 = _ldr3addr + 0x00000014u;
            var jumpTarget_3 = ldrWbAddr_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_3, (jumpTarget_3 & 1) != 0);
            // A return address other than the caller's can re-enter the loop head or either join
            // point of the byte selection. Other addresses inside the routine throw, and the rest
            // become tail jumps.
            if ((jumpTarget_3 & ~1u) != _lr)
            {
                switch (jumpTarget_3 & ~1u)
                {
                    case 0x0207CCD4u: // loop back-edge
                        goto L_0207CCD4;
                    case 0x0207CCFAu: // internal jump
                        goto L_0207CCFA;
                    case 0x0207CCFCu: // internal jump
                        goto L_0207CCFC;
                }
                if ((jumpTarget_3 & ~1u) >= 0x0207CCC2u && (jumpTarget_3 & ~1u) < 0x0207CD30u) // internal jump
                    throw Recomp.JumpError("FUN_0207CCC0", 0x0207CD26u, jumpTarget_3);
                var lrVal = ctx.R14;  // tail call
                Recomp.IndirectJump(ctx, jumpTarget_3);
                Recomp.TailJump(ctx, lrVal, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTarget_3 & 1) << 5), 0xFF);
        }
    } // Original
}
