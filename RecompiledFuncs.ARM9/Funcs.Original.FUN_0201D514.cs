/*
 * Runs a Thumb-mode ARM routine on the shared RecompContext. R0 points to a state block whose
 * first word is a data cursor, and R1 is an argument tested against 32, 64 and 96. The cursor
 * always advances by a step of 4, plus 1 for 32 or 64 and 2 for 96. When bit 10 of the control
 * word at R5+8 is set, the routine does no more than possibly pass a byte to FUN_01FF97FC.
 * Otherwise it also picks a record, may fill it from a table reached through R5+252, and hands it
 * to callbacks stored in the block. Each guest call registers its return point, so a pending
 * resume or a popped return address can re-enter the body at a label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All input arrives through ctx: R0 is the state block, R1 the argument, R13 the guest
        /// stack and R14 the caller's return address. The guest-visible results are the advanced
        /// cursor word at [R0], R5+180 reset to 0, the effects of the callbacks, and R3–R7 and SP
        /// restored from the stack. R0–R2 are left changed.
        /// </summary>
        public static void FUN_0201D514(RecompContext ctx)
        {
            // Records entry under this function's own start address, the same value that is passed
            // to NoteBlock below.
            Recomp.NoteEntry(33674516u);
            // _parentLR is the caller's return address with the Thumb bit dropped. Both exits
            // compare the popped return address against it to choose between an ordinary return
            // and a jump elsewhere.
            uint _parentLR = ctx.R14 & ~1u;
            // While an unwind is being resumed, execution re-enters at the label for the first
            // address that TakePendingResume accepts, instead of starting at the top. If none is
            // accepted, the body runs from the start as usual.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33674562u)) goto LAB_0201d54e;
                if (Recomp.TakePendingResume(33674568u)) goto LAB_0201d550;
                if (Recomp.TakePendingResume(33674578u)) goto LAB_0201d560;
                if (Recomp.TakePendingResume(33674612u)) goto LAB_0201d584;
                if (Recomp.TakePendingResume(33674624u)) goto LAB_0201d590;
                if (Recomp.TakePendingResume(33674634u)) goto LAB_0201d59a;
                if (Recomp.TakePendingResume(33674652u)) goto LAB_0201d5ac;
                if (Recomp.TakePendingResume(33674654u)) goto LAB_0201d5ae;
                if (Recomp.TakePendingResume(33674680u)) goto LAB_0201d5c8;
                if (Recomp.TakePendingResume(33674706u)) goto LAB_0201d5e2;
                if (Recomp.TakePendingResume(33674708u)) goto LAB_0201d5e4;
                if (Recomp.TakePendingResume(33674730u)) goto LAB_0201d5fa;
                if (Recomp.TakePendingResume(33674744u)) goto LAB_0201d608;
                if (Recomp.TakePendingResume(33674746u)) goto LAB_0201d60a;
                if (Recomp.TakePendingResume(33674756u)) goto LAB_0201d614;
                if (Recomp.TakePendingResume(33674758u)) goto LAB_0201d616;
                if (Recomp.TakePendingResume(33674764u)) goto LAB_0201d61c;
                if (Recomp.TakePendingResume(33674790u)) goto LAB_0201d636;
                if (Recomp.TakePendingResume(33674794u)) goto LAB_0201d63a;
                if (Recomp.TakePendingResume(33674802u)) goto LAB_0201d642;
                if (Recomp.TakePendingResume(33674826u)) goto LAB_0201d65a;
                if (Recomp.TakePendingResume(33674830u)) goto LAB_0201d65e;
                if (Recomp.TakePendingResume(33674832u)) goto LAB_0201d660;
                if (Recomp.TakePendingResume(33674866u)) goto LAB_0201d67e;
                if (Recomp.TakePendingResume(33674868u)) goto LAB_0201d680;
                if (Recomp.TakePendingResume(33674878u)) goto LAB_0201d68e;
                if (Recomp.TakePendingResume(33674880u)) goto LAB_0201d690;
                if (Recomp.TakePendingResume(33674898u)) goto LAB_0201d6a2;
                if (Recomp.TakePendingResume(33674912u)) goto LAB_0201d6b0;
                if (Recomp.TakePendingResume(33674930u)) goto LAB_0201d6c2;
                if (Recomp.TakePendingResume(33674964u)) goto LAB_0201d6e4;
                if (Recomp.TakePendingResume(33674980u)) goto LAB_0201d6f4;
                if (Recomp.TakePendingResume(33674984u)) goto LAB_0201d6f8;
                if (Recomp.TakePendingResume(33675032u)) goto LAB_0201d728;
                if (Recomp.TakePendingResume(33675060u)) goto LAB_0201d744;
                if (Recomp.TakePendingResume(33675076u)) goto LAB_0201d754;
                if (Recomp.TakePendingResume(33675128u)) goto LAB_0201d788;
                if (Recomp.TakePendingResume(33675144u)) goto LAB_0201d798;
                if (Recomp.TakePendingResume(33675150u)) goto LAB_0201d79e;
                if (Recomp.TakePendingResume(33675172u)) goto LAB_0201d7b4;
                if (Recomp.TakePendingResume(33675200u)) goto LAB_0201d7d0;
                if (Recomp.TakePendingResume(33675206u)) goto LAB_0201d7d6;
                if (Recomp.TakePendingResume(33675216u)) goto LAB_0201d7e0;
                if (Recomp.TakePendingResume(33675256u)) goto LAB_0201d808;
            }
            // Charges fetch cycles for the entry block's instructions, 6 from one fetch group and
            // 12 from the next, before any of them run, so the event check just below already sees
            // this block's cost.
            Scheduler.Cycles += CPUTiming.FetchCycles(33674496u, 6, true) + CPUTiming.FetchCycles(33674528u, 12, true);
            Recomp.NoteBlock(ctx, 33674516u);
            // Events that fall due by the updated cycle count are serviced, with this block's
            // address, before the body touches guest memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33674516u);
            }
            // Emulates push {R3-R7, LR}. Six words go to SP-24 upward in register order, so the
            // return address lands at SP-4 and both exits read the same layout back.
            uint _savedSP = ctx.R13;
            uint _sveR4 = _savedSP - 24u;
            Memory.Write32(_sveR4, ctx.R3);
            Memory.Write32(_sveR4 + 4u, ctx.R4);
            Memory.Write32(_sveR4 + 8u, ctx.R5);
            Memory.Write32(_sveR4 + 12u, ctx.R6);
            Memory.Write32(_sveR4 + 16u, ctx.R7);
            Memory.Write32(_sveR4 + 20u, ctx.R14);
            // The cost of the six-word burst is settled through SequentialSaving, which is
            // subtracted from the running cycle total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sveR4, 6, true);
            ctx.R13 = _savedSP - 24u;
            // Reserves a 40-byte local frame. [SP] holds the argument R1. [SP+4] and [SP+8] hold
            // two signed values. [SP+12] holds the mode byte or 0. [SP+16] holds an index from
            // header bits 4–7. [SP+20] holds the cursor step, starting at 4. [SP+24] holds a bit
            // mask starting at 240. [SP+28], [SP+32] and [SP+36] hold byte values whose addresses
            // are passed to FUN_01FF97FC.
            ctx.R13 = ctx.R13 - 40u;
            // R5 keeps the state block pointer for the whole body. It is one of the pushed
            // callee-saved registers, which the guest calls below are expected to preserve.
            ctx.R5 = ctx.R0;
            ctx.R0 = 4u;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            // The block's first word is the data cursor. The byte at cursor+1 becomes R6: it is
            // copied to R5+174 and later serves as an index into 88-byte records and into the
            // table entries.
            ctx.R0 = Loads.Word(ctx.R5);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R6 = Memory.Read8(ctx.R0 + 1u);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 174u;
            Memory.Write8(ctx.R0, (byte)(ctx.R6));
            // Sets bit 4 (16) of the control word unconditionally and writes it back. It then
            // tests bit 10 (16<<6 = 1024) of the new value. If bit 10 is clear, the long path at
            // LAB_0201d590 runs; if it is set, only the argument checks and the cursor update
            // follow.
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            ctx.R1 = 16u;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R1 = ctx.R1 << 6;
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            uint _andResult = ctx.R1 & ctx.R0;
            ctx.Z = _andResult == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674624u, true);
                goto LAB_0201d590;
            }
            // With bit 10 set, the argument decides the step. 64 adds 1 here. 96 adds 1 here and 1
            // more at LAB_0201d560. 32 adds 1 there. Any other value leaves the step at 4.
            Scheduler.Cycles += CPUTiming.FetchCycles(33674528u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13);
            uint _cmpResult = ctx.R1 - 64u;
            ctx.Z = _cmpResult == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674562u, true);
                goto LAB_0201d54e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674528u, 1, true) + CPUTiming.FetchCycles(33674560u, 1, true);
            uint _cmpResult2 = ctx.R1 - 96u;
            ctx.Z = _cmpResult2 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674568u, true);
                goto LAB_0201d550;
            }
LAB_0201d54e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674560u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            ctx.R1 = ctx.R1 + 1u;
            Memory.Write32(ctx.R13 + 20u, ctx.R1);
// Second argument test: 32 or 96 lead to LAB_0201d560, and anything else goes straight to the exit
// at LAB_0201d584.
LAB_0201d550:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674560u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13);
            uint _cmpResult3 = ctx.R1 - 32u;
            ctx.Z = _cmpResult3 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674578u, true);
                goto LAB_0201d560;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674560u, 2, true);
            uint _cmpResult4 = ctx.R1 - 96u;
            ctx.Z = _cmpResult4 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674612u, true);
                goto LAB_0201d584;
            }
// Adds 1 to the step. On the normal path, R0 still holds the control word written back at the
// start, so the test below reads bit 8 (1<<8 = 256) of that word.
LAB_0201d560:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674560u, 7, true);
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            uint _addA = ctx.R1;
            uint _addB = 1u;
            uint _addResult = _addA + _addB;
            ctx.V = ((_addA ^ _addResult) & (_addB ^ _addResult)) >> 31 != 0u;
            ctx.R1 = _addResult;
            Memory.Write32(ctx.R13 + 20u, ctx.R1);
            ctx.R1 = 1u;
            uint _lslResult = ctx.R1 << 8;
            // The carry is the last bit shifted out, which for a shift by 8 is bit 24 of the
            // source. That bit is 0 here, since R1 is 1.
            ctx.C = (ctx.R1 & 16777216u) != 0;
            ctx.R1 = _lslResult;
            uint _andResult2 = ctx.R0 & ctx.R1;
            ctx.Z = _andResult2 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674612u, true);
                goto LAB_0201d584;
            }
            // Bit 8 clear: the byte at cursor+4 is stored as a full word in [SP+36], and 20 is
            // written to the fixed address 67109888. FUN_01FF97FC is then called with R0 = the
            // address of that slot, R1 = 67109888 and R2 = 4.
            Scheduler.Cycles += CPUTiming.FetchCycles(33674592u, 10, true);
            ctx.R0 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33675268u);
            ctx.R1 = 67109888u;
            ctx.R0 = Memory.Read8(ctx.R0 + 4u);
            ctx.R2 = 4u;
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            uint _resN = 20u;
            ctx.N = (int)(_resN) < 0;
            ctx.Z = _resN == 0u;
            ctx.R0 = _resN;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R13 + 36u;
            Scheduler.Cycles += 2L;
            // R14 gets the return address with bit 0 set, as a Thumb BL leaves it. PushActiveCall
            // and PopActiveCall bracket the call with the even address that TryResumeAt and the
            // resume table use for this spot.
            ctx.R14 = 33674613u;
            Recomp.PushActiveCall(33674612u);
            Funcs.FUN_01FF97FC(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that cannot resume at this call's return point, the
            // function returns at once without popping its guest frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33674612u)) return;
// Exit for the bit-10-set case: the step in [SP+20] is added to the cursor word at [R5], and the
// 40-byte frame is released. Example: argument 96 gives a step of 4+1+1 = 6, so a cursor at 1000
// becomes 1006.
LAB_0201d584:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33674592u, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R13 = ctx.R13 + 40u;
            uint _addC = ctx.R1;
            uint _addD = ctx.R0;
            uint _addResult2 = _addC + _addD;
            ctx.N = (int)(_addResult2) < 0;
            ctx.Z = _addResult2 == 0u;
            ctx.C = _addResult2 < _addC;
            ctx.V = ((_addC ^ _addResult2) & (_addD ^ _addResult2)) >> 31 != 0u;
            ctx.R0 = _addResult2;
            Memory.Write32(ctx.R5, ctx.R0);
            // Emulates pop {R3-R7, PC}. The five saved registers are restored, and the saved
            // return address is read into _retLR4 instead of being branched to directly.
            uint _LDR4 = ctx.R13;
            uint _LDR4Addr = (uint)_LDR4;
            ctx.R3 = Memory.Read32(_LDR4Addr);
            ctx.R4 = Memory.Read32(_LDR4Addr + 4u);
            ctx.R5 = Memory.Read32(_LDR4Addr + 8u);
            ctx.R6 = Memory.Read32(_LDR4Addr + 12u);
            ctx.R7 = Memory.Read32(_LDR4Addr + 16u);
            uint _retLR4 = Memory.Read32(_LDR4Addr + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_LDR4Addr, 6, false);
            ctx.R13 = (uint)_LDR4 + 24u;
            // The jump cost takes bit 0 of the popped address as its mode flag.
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)_retLR4, (_retLR4 & 1u) != 0u);
            // A popped address equal to the caller's return address is an ordinary return.
            // Otherwise there are three cases. An address belonging to a label in this body
            // continues there. An address inside the body with no label throws JumpError. Any
            // other address runs through IndirectJump, and then TailJump receives the current R14
            // and _parentLR.
            if ((_retLR4 & ~1u) != _parentLR)
            {
                switch (_retLR4 & ~1u)
                {
                    case 33674562: goto LAB_0201d54e;
                    case 33674568: goto LAB_0201d550;
                    case 33674578: goto LAB_0201d560;
                    case 33674612: goto LAB_0201d584;
                    case 33674624: goto LAB_0201d590;
                    case 33674634: goto LAB_0201d59a;
                    case 33674652: goto LAB_0201d5ac;
                    case 33674654: goto LAB_0201d5ae;
                    case 33674680: goto LAB_0201d5c8;
                    case 33674706: goto LAB_0201d5e2;
                    case 33674708: goto LAB_0201d5e4;
                    case 33674730: goto LAB_0201d5fa;
                    case 33674744: goto LAB_0201d608;
                    case 33674746: goto LAB_0201d60a;
                    case 33674756: goto LAB_0201d614;
                    case 33674758: goto LAB_0201d616;
                    case 33674764: goto LAB_0201d61c;
                    case 33674790: goto LAB_0201d636;
                    case 33674794: goto LAB_0201d63a;
                    case 33674802: goto LAB_0201d642;
                    case 33674826: goto LAB_0201d65a;
                    case 33674830: goto LAB_0201d65e;
                    case 33674832: goto LAB_0201d660;
                    case 33674866: goto LAB_0201d67e;
                    case 33674868: goto LAB_0201d680;
                    case 33674878: goto LAB_0201d68e;
                    case 33674880: goto LAB_0201d690;
                    case 33674898: goto LAB_0201d6a2;
                    case 33674912: goto LAB_0201d6b0;
                    case 33674930: goto LAB_0201d6c2;
                    case 33674980: goto LAB_0201d6f4;
                    case 33674984: goto LAB_0201d6f8;
                    case 33675032: goto LAB_0201d728;
                    case 33675060: goto LAB_0201d744;
                    case 33675076: goto LAB_0201d754;
                    case 33675128: goto LAB_0201d788;
                    case 33675144: goto LAB_0201d798;
                    case 33675150: goto LAB_0201d79e;
                    case 33675172: goto LAB_0201d7b4;
                    case 33675200: goto LAB_0201d7d0;
                    case 33675206: goto LAB_0201d7d6;
                    case 33675216: goto LAB_0201d7e0;
                    case 33675256: goto LAB_0201d808;
                    default:
                        // 33674518 to 33675291 is the span treated as this body. An unlisted
                        // address inside it cannot be entered, so it is reported together with
                        // this exit's own address.
                        if ((_retLR4 & ~1u) is >= 33674518u and <= 33675291u)
                            throw Recomp.JumpError("FUN_0201D514", 33674622u, _retLR4);
                        {
                            // After IndirectJump and TailJump, break leaves the switch, and
                            // execution reaches the CPSR update and return below.
                            uint _retLR_save = ctx.R14;
                            Recomp.IndirectJump(ctx, _retLR4);
                            Recomp.TailJump(ctx, _retLR_save, _parentLR);
                            break;
                        }
                }
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address, and the
            // other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_retLR4 & 1u) << 5), 255);
            // This return ends the bit-10-set path. The labels after it are reached only by goto:
            // from branches above, from a resume, or from a popped return address.
            return;
// Bit 10 clear: an argument of 64 or 96 adds 1 to the step and reads a byte from the cursor data,
// at +4 for 64 or +5 for 96. Any other argument skips to LAB_0201d5c8.
LAB_0201d590:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674624u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            uint _cmpResult5 = ctx.R0 - 64u;
            ctx.Z = _cmpResult5 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674634u, true);
                goto LAB_0201d59a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674624u, 2, true);
            uint _cmpResult6 = ctx.R0 - 96u;
            ctx.Z = _cmpResult6 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674680u, true);
                goto LAB_0201d5c8;
            }
LAB_0201d59a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674624u, 7, true);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            // Repeats the compare with 64 to choose which byte to read. Loading the cursor word
            // into R0 between the compare and the branch leaves Z untouched.
            uint _cmpA = ctx.R0;
            uint _cmpB = 64u;
            uint _cmp2Result = _cmpA - _cmpB;
            ctx.Z = _cmp2Result == 0u;
            ctx.V = ((_cmpA ^ _cmpB) & (_cmpA ^ _cmp2Result)) >> 31 != 0u;
            ctx.R0 = Loads.Word(ctx.R5);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674652u, true);
                goto LAB_0201d5ac;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674624u, 2, true);
            ctx.R0 = Memory.Read8(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33674654u, true);
            goto LAB_0201d5ae;
LAB_0201d5ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674624u, 1, true);
            ctx.R0 = Memory.Read8(ctx.R0 + 5u);
LAB_0201d5ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674624u, 1, true) + CPUTiming.FetchCycles(33674656u, 5, true);
            // [SP+32] receives the chosen byte. As on the other path, when bit 8 (256) of the
            // control word is clear, 20 is stored at 67109888 and FUN_01FF97FC is called with R0 =
            // the slot address, R1 = 67109888 and R2 = 4.
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            ctx.R0 = 1u;
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            uint _lslResult2 = ctx.R0 << 8;
            ctx.C = (ctx.R0 & 16777216u) != 0;
            ctx.R0 = _lslResult2;
            uint _andResult3 = ctx.R0 & ctx.R1;
            ctx.Z = _andResult3 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674680u, true);
                goto LAB_0201d5c8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674656u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33675268u);
            ctx.R1 = 67109888u;
            ctx.R0 = 20u;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R13 + 32u;
            uint _resN2 = 4u;
            ctx.N = (int)(_resN2) < 0;
            ctx.Z = _resN2 == 0u;
            ctx.R2 = _resN2;
            Scheduler.Cycles += 2L;
            ctx.R14 = 33674681u;
            Recomp.PushActiveCall(33674680u);
            Funcs.FUN_01FF97FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33674680u)) return;
// By default, the word at R5+180 is pointed at the block's own area at R5+340 (85<<2). A selected
// record may replace it later, and it is reset to 0 near the end.
LAB_0201d5c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674656u, 4, true) + CPUTiming.FetchCycles(33674688u, 5, true);
            ctx.R0 = 85u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 180u;
            Memory.Write32(ctx.R0, ctx.R1);
            // The word at R5+36 is a callback address. If it is nonzero, the byte at R5+146 is the
            // mode; if it is zero, the mode is 0. The mode is saved in [SP+12] for the check
            // against 3 near the end.
            ctx.R0 = Loads.Word(ctx.R5 + 36u);
            uint _cmpResult7 = ctx.R0;
            ctx.Z = _cmpResult7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674706u, true);
                goto LAB_0201d5e2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674688u, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 146u;
            ctx.R0 = Memory.Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33674708u, true);
            goto LAB_0201d5e4;
LAB_0201d5e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674688u, 1, true);
            ctx.R0 = 0u;
LAB_0201d5e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674688u, 4, true);
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            // Mode 1 clears bit 6 (64) of the control word and calls the R5+36 callback with R0 =
            // R5; the add of 0 is a flag-setting move. Any other mode sets R0 = 0 and goes to the
            // test at LAB_0201d616.
            uint _cmpResult8 = ctx.R0 - 1u;
            ctx.Z = _cmpResult8 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674756u, true);
                goto LAB_0201d614;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674688u, 2, true) + CPUTiming.FetchCycles(33674720u, 5, true);
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = 64u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write32(ctx.R5 + 8u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R5 + 36u);
            uint _addE = ctx.R5;
            uint _addF = 0u;
            uint _addResult3 = _addE + _addF;
            ctx.N = (int)(_addResult3) < 0;
            ctx.Z = _addResult3 == 0u;
            ctx.C = _addResult3 < _addE;
            ctx.V = ((_addE ^ _addResult3) & (_addF ^ _addResult3)) >> 31 != 0u;
            ctx.R0 = _addResult3;
            // The callee is found by its guest address through LookupFunc. The return address is
            // set before the jump cost is charged and again just before the call.
            uint _BX10 = ctx.R1;
            ctx.R14 = 33674731u;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)_BX10, (_BX10 & 1) != 0);
            ctx.R14 = 33674731u;
            Recomp.LookupFunc(_BX10).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33674730u)) return;
LAB_0201d5fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674720u, 3, true);
            // After the callback, R5+36 and R5+146 are read again and the mode is saved anew, so a
            // change the callback made to either one is what the mode-3 check sees.
            ctx.R0 = Loads.Word(ctx.R5 + 36u);
            uint _cmpResult9 = ctx.R0;
            ctx.Z = _cmpResult9 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674744u, true);
                goto LAB_0201d608;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674720u, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 146u;
            ctx.R0 = Memory.Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33674746u, true);
            goto LAB_0201d60a;
LAB_0201d608:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674720u, 1, true);
            ctx.R0 = 0u;
LAB_0201d60a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674720u, 3, true) + CPUTiming.FetchCycles(33674752u, 2, true);
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            // R0 becomes bit 6 (64) of the control word. If the callback set it, the record work
            // is skipped and control goes to LAB_0201d79e.
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = 64u;
            ctx.R0 = ctx.R0 & ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33674758u, true);
            goto LAB_0201d616;
LAB_0201d614:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674752u, 1, true);
            ctx.R0 = 0u;
LAB_0201d616:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674752u, 2, true);
            uint _cmpResult10 = ctx.R0;
            ctx.Z = _cmpResult10 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674764u, true);
                goto LAB_0201d61c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674752u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33675150u, true);
            goto LAB_0201d79e;
// Chooses the record R4. If the object at [R5+4] has a nonzero array pointer at +52, then R4 =
// array + R6*88 (for example, R6 = 3 gives array+264), and R1 = 1 unless bit 7 (128) of the
// control word is set. Without an array, R4 = R5+340 and R1 = 0.
LAB_0201d61c:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674752u, 4, true);
            ctx.R0 = Loads.Word(ctx.R5 + 4u);
            ctx.R1 = Loads.Word(ctx.R0 + 52u);
            uint _cmpResult11 = ctx.R1;
            ctx.Z = _cmpResult11 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674794u, true);
                goto LAB_0201d63a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674752u, 6, true) + CPUTiming.FetchCycles(33674784u, 1, true);
            ctx.R0 = 88u;
            uint _mulResult2 = ctx.R6 * ctx.R0;
            ctx.R0 = _mulResult2;
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = 128u;
            uint _andResult4 = ctx.R0 & ctx.R1;
            ctx.Z = _andResult4 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674790u, true);
                goto LAB_0201d636;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674784u, 2, true);
            ctx.R1 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33674802u, true);
            goto LAB_0201d642;
LAB_0201d636:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674784u, 2, true);
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33674802u, true);
            goto LAB_0201d642;
LAB_0201d63a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674784u, 4, true);
            ctx.R0 = 85u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = 0u;
            ctx.R4 = ctx.R5 + ctx.R0;
// If R1 is nonzero (array present and bit 7 clear), the record is left as it is and only published
// at R5+180, via LAB_0201d798. Otherwise the record's first word is zeroed and the record is
// filled below.
LAB_0201d642:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674784u, 2, true);
            uint _cmpResult12 = ctx.R1;
            ctx.Z = _cmpResult12 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674830u, true);
                goto LAB_0201d65e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674784u, 5, true) + CPUTiming.FetchCycles(33674816u, 1, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4, ctx.R0);
            // If the object at [R5+4] has a nonzero word at +16, the function at its +20 is called
            // with R0 = the record, R1 = that +16 word and R2 = R6. A nonzero result skips to
            // publishing the record; zero falls through to the table lookup.
            ctx.R3 = Loads.Word(ctx.R5 + 4u);
            ctx.R1 = Loads.Word(ctx.R3 + 16u);
            uint _cmpResult13 = ctx.R1;
            ctx.Z = _cmpResult13 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674832u, true);
                goto LAB_0201d660;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674816u, 4, true);
            ctx.R3 = Loads.Word(ctx.R3 + 20u);
            ctx.R0 = ctx.R4;
            uint _addG = ctx.R6;
            uint _addH = 0u;
            uint _addResult4 = _addG + _addH;
            ctx.N = (int)(_addResult4) < 0;
            ctx.Z = _addResult4 == 0u;
            ctx.C = _addResult4 < _addG;
            ctx.V = ((_addG ^ _addResult4) & (_addH ^ _addResult4)) >> 31 != 0u;
            ctx.R2 = _addResult4;
            uint _BX11 = ctx.R3;
            ctx.R14 = 33674827u;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)_BX11, (_BX11 & 1) != 0);
            ctx.R14 = 33674827u;
            Recomp.LookupFunc(_BX11).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33674826u)) return;
LAB_0201d65a:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674816u, 2, true);
            uint _cmpResult14 = ctx.R0;
            ctx.Z = _cmpResult14 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674832u, true);
                goto LAB_0201d660;
            }
LAB_0201d65e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674816u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33675144u, true);
            goto LAB_0201d798;
// Finds the source entry R7 in the table addressed by R5+252. Byte +1 is the entry count. Halfword
// +6 is an offset to a halfword stride, and the elements begin 4 bytes past that offset. A null
// table, or an R6 not below the count in an unsigned compare, gives R7 = 0.
LAB_0201d660:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674816u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 252u;
            ctx.R0 = Loads.Word(ctx.R0);
            uint _cmpResult15 = ctx.R0;
            ctx.Z = _cmpResult15 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674878u, true);
                goto LAB_0201d68e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674816u, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674866u, true);
                goto LAB_0201d67e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674816u, 2, true) + CPUTiming.FetchCycles(33674848u, 1, true);
            ctx.R1 = Memory.Read8(ctx.R0 + 1u);
            uint _cmpForCC = ctx.R6;
            uint _cmpResult16 = ctx.R1;
            ctx.C = _cmpForCC >= _cmpResult16;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674866u, true);
                goto LAB_0201d67e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674848u, 8, true);
            // Example: offset 16, stride 4 and R6 = 2 put the element at table+16+4+8 = table+28.
            ctx.R1 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R3 = ctx.R2 + 4u;
            ctx.R2 = ctx.R1;
            uint _mulResult3 = ctx.R6 * ctx.R2;
            ctx.R2 = _mulResult3;
            ctx.R1 = ctx.R3 + ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33674868u, true);
            goto LAB_0201d680;
LAB_0201d67e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674848u, 1, true);
            ctx.R1 = 0u;
LAB_0201d680:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674848u, 2, true);
            uint _cmpResult17 = ctx.R1;
            ctx.Z = _cmpResult17 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674878u, true);
                goto LAB_0201d68e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674848u, 3, true);
            // R7 is the table start plus the word stored in the element, so element words are
            // offsets relative to the table.
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R7 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33674880u, true);
            goto LAB_0201d690;
LAB_0201d68e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674848u, 1, true);
            ctx.R7 = 0u;
// R7 starts with a header halfword whose bits drive the decoding, and R6 walks the data after it
// from R7+4. Header bit 0 set sets bit 2 (4) of the record's first word. Bit 0 clear copies three
// data words into the record instead.
LAB_0201d690:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674880u, 4, true);
            ctx.R1 = Loads.Halfword(ctx.R7);
            ctx.R6 = ctx.R7 + 4u;
            // Shifting left by 31 leaves only bit 0 of the header, so Z is set exactly when bit 0
            // is clear.
            uint _lslResult3 = ctx.R1 << 31;
            ctx.Z = _lslResult3 == 0u;
            ctx.R1 = _lslResult3;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674898u, true);
                goto LAB_0201d6a2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674880u, 5, true);
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = 4u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33674912u, true);
            goto LAB_0201d6b0;
LAB_0201d6a2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674880u, 7, true);
            // The three words go unchanged to record +76, +80 and +84, and R6 moves past them by
            // 12.
            ctx.R0 = Loads.Word(ctx.R6);
            Memory.Write32(ctx.R4 + 76u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R6 + 4u);
            Memory.Write32(ctx.R4 + 80u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R6 + 8u);
            ctx.R6 = ctx.R6 + 12u;
            Memory.Write32(ctx.R4 + 84u, ctx.R0);
// Header bit 1 set also sets bit 1 (2) of the record's first word and skips all value loading
// below, going straight to the callback at LAB_0201d788.
LAB_0201d6b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674912u, 5, true);
            ctx.R1 = Loads.Halfword(ctx.R7);
            ctx.R0 = 2u;
            ctx.R2 = ctx.R1;
            uint _andResult5 = ctx.R2 & ctx.R0;
            ctx.Z = _andResult5 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674930u, true);
                goto LAB_0201d6c2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674912u, 4, true);
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33675128u, true);
            goto LAB_0201d788;
// Header bit 3 clear takes the nine-value form at LAB_0201d754. Bit 3 set takes the compact form
// that follows.
LAB_0201d6c2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674912u, 3, true);
            ctx.R2 = 8u;
            uint _andResult6 = ctx.R2 & ctx.R1;
            ctx.Z = _andResult6 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33675076u, true);
                goto LAB_0201d754;
            }
            // Compact form: the signed halfword at R6 goes to [SP+4] and the one at R6+2 to
            // [SP+8]. Header bits 4–7 become the index in [SP+16], and 240 is kept in [SP+24].
            // FUN_01FF9E80 is then called with R0 = record+40, R1 = the header and R2 = the value
            // at R6.
            Scheduler.Cycles += CPUTiming.FetchCycles(33674912u, 4, true) + CPUTiming.FetchCycles(33674944u, 10, true);
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            ctx.R2 = 0u;
            ctx.R2 = Loads.SignedHalfword(ctx.R6 + ctx.R2);
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = 240u;
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = ctx.R0 & ctx.R1;
            // The shift is arithmetic, but the masked value is at most 240, so the index ranges
            // from 0 to 15.
            ctx.R0 = (uint)(((int)ctx.R0) >> 4);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = ctx.R4;
            uint _addI = ctx.R0;
            uint _addJ = 40u;
            uint _addResult5 = _addI + _addJ;
            ctx.N = (int)(_addResult5) < 0;
            ctx.Z = _addResult5 == 0u;
            ctx.C = _addResult5 < _addI;
            ctx.V = ((_addI ^ _addResult5) & (_addJ ^ _addResult5)) >> 31 != 0u;
            ctx.R0 = _addResult5;
            Memory.Write32(ctx.R13 + 4u, ctx.R2);
            Scheduler.Cycles += 2L;
            ctx.R14 = 33674965u;
            Recomp.PushActiveCall(33674964u);
            Funcs.FUN_01FF9E80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33674964u)) return;
// Adding 16 to the saved 240 gives 256, and that bit 8 is tested on the header. Bit 8 clear gives
// 4096 (8<<9); bit 8 set gives −4096, stored as 4294963200.
LAB_0201d6e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674944u, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            ctx.R1 = Loads.Halfword(ctx.R7);
            ctx.R0 = ctx.R0 + 16u;
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            uint _andResult7 = ctx.R0 & ctx.R1;
            ctx.Z = _andResult7 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33674980u, true);
                goto LAB_0201d6f4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33674976u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33675272u);
            ctx.R1 = 4294963200u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33674984u, true);
            goto LAB_0201d6f8;
LAB_0201d6f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674976u, 2, true);
            ctx.R0 = 8u;
            ctx.R1 = ctx.R0 << 9;
LAB_0201d6f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33674976u, 12, true) + CPUTiming.FetchCycles(33675008u, 9, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = ctx.R4 + ctx.R0;
            Memory.Write32(ctx.R2 + 40u, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33675276u);
            ctx.R1 = 34482628u;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 << 2;
            ctx.R2 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            Memory.Write32(ctx.R2 + 40u, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33675280u);
            ctx.R1 = 34482629u;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 << 2;
            ctx.R2 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            Memory.Write32(ctx.R2 + 40u, ctx.R1);
            ctx.R1 = 2u;
            ctx.R2 = Loads.Halfword(ctx.R7);
            ctx.R1 = ctx.R1 << 8;
            uint _andResult8 = ctx.R1 & ctx.R2;
            ctx.Z = _andResult8 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33675032u, true);
                goto LAB_0201d728;
            }
            // The negation is written back to [SP+8], so only the write through table byte +2 sees
            // it. The earlier write through byte +1 already used the unnegated value.
            Scheduler.Cycles += CPUTiming.FetchCycles(33675008u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = 0u - ctx.R1;
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
LAB_0201d728:
            Scheduler.Cycles += CPUTiming.FetchCycles(33675008u, 4, true) + CPUTiming.FetchCycles(33675040u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33675284u);
            ctx.R1 = 34482630u;
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 << 2;
            ctx.R2 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            Memory.Write32(ctx.R2 + 40u, ctx.R1);
            ctx.R1 = 1u;
            ctx.R2 = Loads.Halfword(ctx.R7);
            ctx.R1 = ctx.R1 << 10;
            uint _andResult9 = ctx.R1 & ctx.R2;
            ctx.Z = _andResult9 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33675060u, true);
                goto LAB_0201d744;
            }
            // Likewise, negating [SP+4] affects only the write through table byte +3, not the one
            // made through byte +0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33675040u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = 0u - ctx.R1;
            Memory.Write32(ctx.R13 + 4u, ctx.R1);
LAB_0201d744:
            Scheduler.Cycles += CPUTiming.FetchCycles(33675040u, 6, true) + CPUTiming.FetchCycles(33675072u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33675288u);
            ctx.R1 = 34482631u;
            // R6 moves past the two halfwords consumed by the compact form.
            ctx.R6 = ctx.R6 + 4u;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            Memory.Write32(ctx.R1 + 40u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33675128u, true);
            goto LAB_0201d788;
LAB_0201d754:
            Scheduler.Cycles += CPUTiming.FetchCycles(33675072u, 14, true) + CPUTiming.FetchCycles(33675104u, 12, true);
            // R0 is still 2 from the bit-1 test, so this reads the halfword at R7+2, right after
            // the header. Eight more signed halfwords follow from R6, and all nine fill record +40
            // to +72.
            ctx.R1 = Loads.SignedHalfword(ctx.R7 + ctx.R0);
            Memory.Write32(ctx.R4 + 40u, ctx.R1);
            ctx.R1 = 0u;
            ctx.R1 = Loads.SignedHalfword(ctx.R6 + ctx.R1);
            Memory.Write32(ctx.R4 + 44u, ctx.R1);
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            Memory.Write32(ctx.R4 + 48u, ctx.R0);
            ctx.R0 = 4u;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            Memory.Write32(ctx.R4 + 52u, ctx.R0);
            ctx.R0 = 6u;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            Memory.Write32(ctx.R4 + 56u, ctx.R0);
            ctx.R0 = 8u;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            Memory.Write32(ctx.R4 + 60u, ctx.R0);
            ctx.R0 = 10u;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            Memory.Write32(ctx.R4 + 64u, ctx.R0);
            ctx.R0 = 12u;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            Memory.Write32(ctx.R4 + 68u, ctx.R0);
            ctx.R0 = 14u;
            ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            ctx.R6 = ctx.R6 + 16u;
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
// Calls the function at R5+272 (17<<4) with R0 = the record, R1 = the first unread data byte, R2 =
// the block's cursor word and R3 = the header halfword.
LAB_0201d788:
            Scheduler.Cycles += CPUTiming.FetchCycles(33675104u, 4, true) + CPUTiming.FetchCycles(33675136u, 4, true);
            ctx.R1 = ctx.R6;
            ctx.R6 = 17u;
            ctx.R6 = ctx.R6 << 4;
            ctx.R3 = Loads.Halfword(ctx.R7);
            ctx.R2 = Loads.Word(ctx.R5);
            ctx.R6 = Loads.Word(ctx.R5 + ctx.R6);
            uint _addK = ctx.R4;
            uint _addL = 0u;
            uint _addResult6 = _addK + _addL;
            ctx.N = (int)(_addResult6) < 0;
            ctx.Z = _addResult6 == 0u;
            ctx.C = _addResult6 < _addK;
            ctx.V = ((_addK ^ _addResult6) & (_addL ^ _addResult6)) >> 31 != 0u;
            ctx.R0 = _addResult6;
            uint _BX12 = ctx.R6;
            ctx.R14 = 33675145u;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)_BX12, (_BX12 & 1) != 0);
            ctx.R14 = 33675145u;
            Recomp.LookupFunc(_BX12).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33675144u)) return;
// Publishes the record address at R5+180.
LAB_0201d798:
            Scheduler.Cycles += CPUTiming.FetchCycles(33675136u, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 180u;
            Memory.Write32(ctx.R0, ctx.R4);
// Unless bit 8 (256) of the control word is set, the function at R5+276 (256+20) is called with R0
// = the word at R5+180. When the bit-6 skip was taken, that word is still the default R5+340.
LAB_0201d79e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33675136u, 5, true);
            ctx.R1 = 1u;
            ctx.R0 = Loads.Word(ctx.R5 + 8u);
            ctx.R1 = ctx.R1 << 8;
            uint _andResult10 = ctx.R0 & ctx.R1;
            ctx.Z = _andResult10 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33675172u, true);
                goto LAB_0201d7b4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33675136u, 4, true) + CPUTiming.FetchCycles(33675168u, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 180u;
            uint _addM = ctx.R1;
            uint _addN = 20u;
            uint _addResult7 = _addM + _addN;
            ctx.N = (int)(_addResult7) < 0;
            ctx.Z = _addResult7 == 0u;
            ctx.C = _addResult7 < _addM;
            ctx.V = ((_addM ^ _addResult7) & (_addN ^ _addResult7)) >> 31 != 0u;
            ctx.R1 = _addResult7;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
            uint _BX13 = ctx.R1;
            ctx.R14 = 33675173u;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)_BX13, (_BX13 & 1) != 0);
            ctx.R14 = 33675173u;
            Recomp.LookupFunc(_BX13).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33675172u)) return;
// R5+180 is cleared here, so the published record address holds only while the callbacks above
// run.
LAB_0201d7b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33675168u, 7, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = 0u;
            ctx.R1 = ctx.R1 + 180u;
            Memory.Write32(ctx.R1, ctx.R0);
            // Mode 3, read from [SP+12], clears bit 6 and runs the R5+36 callback once more, after
            // which R0 = bit 6 of the control word. Any other mode leaves R0 = 0 from the clear
            // just above.
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            uint _cmpResult18 = ctx.R1 - 3u;
            ctx.Z = _cmpResult18 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33675206u, true);
                goto LAB_0201d7d6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33675168u, 7, true);
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = 64u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write32(ctx.R5 + 8u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R5 + 36u);
            uint _addO = ctx.R5;
            uint _addP = 0u;
            uint _addResult8 = _addO + _addP;
            ctx.N = (int)(_addResult8) < 0;
            ctx.Z = _addResult8 == 0u;
            ctx.C = _addResult8 < _addO;
            ctx.V = ((_addO ^ _addResult8) & (_addP ^ _addResult8)) >> 31 != 0u;
            ctx.R0 = _addResult8;
            uint _BX14 = ctx.R1;
            ctx.R14 = 33675201u;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)_BX14, (_BX14 & 1) != 0);
            ctx.R14 = 33675201u;
            Recomp.LookupFunc(_BX14).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33675200u)) return;
LAB_0201d7d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33675200u, 3, true);
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = 64u;
            ctx.R0 = ctx.R0 & ctx.R1;
// Final argument check: 32 or 96 add 1 to the step. Then a byte is passed on only if R0 is 0 and
// bit 8 is clear. In that case, the byte at cursor+4 goes to [SP+28], 19 is stored at 67109888,
// and FUN_01FF97FC is called with R0 = the slot address, R1 = 67109888 and R2 = 4.
LAB_0201d7d6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33675200u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13);
            uint _cmpResult19 = ctx.R1 - 32u;
            ctx.Z = _cmpResult19 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33675216u, true);
                goto LAB_0201d7e0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33675200u, 2, true);
            uint _cmpResult20 = ctx.R1 - 96u;
            ctx.Z = _cmpResult20 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33675256u, true);
                goto LAB_0201d808;
            }
LAB_0201d7e0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33675200u, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            ctx.R1 = ctx.R1 + 1u;
            Memory.Write32(ctx.R13 + 20u, ctx.R1);
            uint _cmpC = ctx.R0;
            uint _cmpD = 0u;
            uint _cmpResult21 = _cmpC - _cmpD;
            ctx.Z = _cmpResult21 == 0u;
            ctx.V = ((_cmpC ^ _cmpD) & (_cmpC ^ _cmpResult21)) >> 31 != 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33675256u, true);
                goto LAB_0201d808;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33675200u, 3, true) + CPUTiming.FetchCycles(33675232u, 2, true);
            ctx.R0 = 1u;
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            uint _lslResult4 = ctx.R0 << 8;
            ctx.C = (ctx.R0 & 16777216u) != 0;
            ctx.R0 = _lslResult4;
            uint _andResult11 = ctx.R0 & ctx.R1;
            ctx.Z = _andResult11 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33675256u, true);
                goto LAB_0201d808;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33675232u, 10, true);
            ctx.R0 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33675268u);
            ctx.R1 = 67109888u;
            ctx.R0 = Memory.Read8(ctx.R0 + 4u);
            ctx.R2 = 4u;
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            uint _resN3 = 19u;
            ctx.N = (int)(_resN3) < 0;
            ctx.Z = _resN3 == 0u;
            ctx.R0 = _resN3;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R13 + 28u;
            Scheduler.Cycles += 2L;
            ctx.R14 = 33675257u;
            Recomp.PushActiveCall(33675256u);
            Funcs.FUN_01FF97FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33675256u)) return;
// Exit for the bit-10-clear path: cursor += step, then the frame and registers are popped as at
// the first exit. Argument 32 gives 4+1 = 5, 64 gives 5 from its earlier increment, 96 gives 6,
// and anything else gives 4.
LAB_0201d808:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33675232u, 4, true) + CPUTiming.FetchCycles(33675264u, 2, true);
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            uint _addQ = ctx.R1;
            uint _addR = ctx.R0;
            uint _addResult9 = _addQ + _addR;
            ctx.N = (int)(_addResult9) < 0;
            ctx.Z = _addResult9 == 0u;
            ctx.C = _addResult9 < _addQ;
            ctx.V = ((_addQ ^ _addResult9) & (_addR ^ _addResult9)) >> 31 != 0u;
            ctx.R0 = _addResult9;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R13 = ctx.R13 + 40u;
            uint _LDR10 = ctx.R13;
            uint _LDR10Addr = (uint)_LDR10;
            ctx.R3 = Memory.Read32(_LDR10Addr);
            ctx.R4 = Memory.Read32(_LDR10Addr + 4u);
            ctx.R5 = Memory.Read32(_LDR10Addr + 8u);
            ctx.R6 = Memory.Read32(_LDR10Addr + 12u);
            ctx.R7 = Memory.Read32(_LDR10Addr + 16u);
            uint _retLR10 = Memory.Read32(_LDR10Addr + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_LDR10Addr, 6, false);
            ctx.R13 = (uint)_LDR10 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)_retLR10, (_retLR10 & 1u) != 0u);
            // Same dispatch as the first exit, but without a default case. An unmatched address
            // leaves the switch, goes through the range check, then through IndirectJump and
            // TailJump.
            if ((_retLR10 & ~1u) != _parentLR)
            {
                switch (_retLR10 & ~1u)
                {
                    case 33674562: goto LAB_0201d54e;
                    case 33674568: goto LAB_0201d550;
                    case 33674578: goto LAB_0201d560;
                    case 33674612: goto LAB_0201d584;
                    case 33674624: goto LAB_0201d590;
                    case 33674634: goto LAB_0201d59a;
                    case 33674652: goto LAB_0201d5ac;
                    case 33674654: goto LAB_0201d5ae;
                    case 33674680: goto LAB_0201d5c8;
                    case 33674706: goto LAB_0201d5e2;
                    case 33674708: goto LAB_0201d5e4;
                    case 33674730: goto LAB_0201d5fa;
                    case 33674744: goto LAB_0201d608;
                    case 33674746: goto LAB_0201d60a;
                    case 33674756: goto LAB_0201d614;
                    case 33674758: goto LAB_0201d616;
                    case 33674764: goto LAB_0201d61c;
                    case 33674790: goto LAB_0201d636;
                    case 33674794: goto LAB_0201d63a;
                    case 33674802: goto LAB_0201d642;
                    case 33674826: goto LAB_0201d65a;
                    case 33674830: goto LAB_0201d65e;
                    case 33674832: goto LAB_0201d660;
                    case 33674866: goto LAB_0201d67e;
                    case 33674868: goto LAB_0201d680;
                    case 33674878: goto LAB_0201d68e;
                    case 33674880: goto LAB_0201d690;
                    case 33674898: goto LAB_0201d6a2;
                    case 33674912: goto LAB_0201d6b0;
                    case 33674930: goto LAB_0201d6c2;
                    case 33674980: goto LAB_0201d6f4;
                    case 33674984: goto LAB_0201d6f8;
                    case 33675032: goto LAB_0201d728;
                    case 33675060: goto LAB_0201d744;
                    case 33675076: goto LAB_0201d754;
                    case 33675128: goto LAB_0201d788;
                    case 33675144: goto LAB_0201d798;
                    case 33675150: goto LAB_0201d79e;
                    case 33675172: goto LAB_0201d7b4;
                    case 33675200: goto LAB_0201d7d0;
                    case 33675206: goto LAB_0201d7d6;
                    case 33675216: goto LAB_0201d7e0;
                    case 33675256: goto LAB_0201d808;
                }
                // JumpError gets this exit's own address, which differs from the one the first
                // exit reports.
                if ((_retLR10 & ~1u) is >= 33674518u and <= 33675291u)
                    throw Recomp.JumpError("FUN_0201D514", 33675266u, _retLR10);
                {
                    uint _retLR_save = ctx.R14;
                    Recomp.IndirectJump(ctx, _retLR10);
                    Recomp.TailJump(ctx, _retLR_save, _parentLR);
                }
            }
            // As at the first exit, the Thumb bit is taken from the popped address before the
            // function returns to its host caller.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_retLR10 & 1u) << 5), 255);
        }
    }
}
