/*
 * Runs a recompiled Thumb routine against the emulated ARM9 state in a RecompContext. It pushes
 * R1-R7 and LR, keeps the incoming R0 in R5 and the incoming R1 in R4, and stores the pointer
 * returned by FUN_020D09B4 at R5+0xc. After a fixed run of setup calls it picks one of four call
 * sequences by R4: 1, 0x11 or 0x12, 0x23, or anything else. Two of those sequences read signed
 * halfwords at offsets 0 and 2 of the block at R5+0xc. Every path then meets at an indirect call
 * through a table reached from R5's first word, a call to FUN_020B63AC, and the pop and return.
 * Direct call sites are bracketed by PushActiveCall and PopActiveCall and followed by an unwinding
 * check, and the labels after them are where a pending resume re-enters.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its arguments and returns through ctx, with the incoming R0 used as a pointer
        /// whose words at 0 and 0xc are read. On exit R4-R7, R13 and the return address come from
        /// the frame, and R1-R3 come from slots that also serve as outgoing stack arguments.
        /// </summary>
        public static void FUN_020B9608(RecompContext ctx)
        {
            // 34313736 is 0x020B9608, the address in the method's name, and it is reported to
            // NoteEntry as this routine's entry.
            NoteEntry(34313736);

            // Bit 0 is cleared so the popped LR, masked the same way, can be compared with it on
            // exit.
            uint returnAddress = ctx.R14 & 0xfffffffe;
            // lhs, rhs and result hold one ALU operation at a time so that N, Z, C and V can be
            // worked out from the same values the instruction used.
            uint lhs, rhs, result;
            uint stackPointer, frame, target, savedLink;
            // Set when execution is re-entering after an unwind. Each TakePendingResume tests one
            // call-site address and, on a match, jumps to the label just after that call so the
            // routine carries on from there. If none matches, execution falls through to the
            // normal start.
            if (HasPendingResume)
            {
                if (TakePendingResume(34313748)) goto L0;
                if (TakePendingResume(34313756)) goto L1;
                if (TakePendingResume(34313762)) goto L2;
                if (TakePendingResume(34313772)) goto L3;
                if (TakePendingResume(34313782)) goto L4;
                if (TakePendingResume(34313792)) goto L5;
                if (TakePendingResume(34313800)) goto L6;
                if (TakePendingResume(34313810)) goto L7;
                if (TakePendingResume(34313818)) goto L8;
                if (TakePendingResume(34313824)) goto L9;
                if (TakePendingResume(34313832)) goto L10;
                if (TakePendingResume(34313838)) goto L11;
                if (TakePendingResume(34313854)) goto L12;
                if (TakePendingResume(34313860)) goto L13;
                if (TakePendingResume(34313866)) goto L14;
                if (TakePendingResume(34313876)) goto L15;
                if (TakePendingResume(34313890)) goto L16;
                if (TakePendingResume(34313908)) goto L17;
                if (TakePendingResume(34313914)) goto L18;
                if (TakePendingResume(34313926)) goto L19;
                if (TakePendingResume(34313932)) goto L20;
                if (TakePendingResume(34313952)) goto L21;
                if (TakePendingResume(34313962)) goto L22;
                if (TakePendingResume(34313966)) goto L23;
                if (TakePendingResume(34313974)) goto L24;
                if (TakePendingResume(34313980)) goto L25;
                if (TakePendingResume(34313982)) goto L26;
                if (TakePendingResume(34313992)) goto L27;
                if (TakePendingResume(34314006)) goto L28;
                if (TakePendingResume(34314014)) goto L29;
                if (TakePendingResume(34314028)) goto L30;
                if (TakePendingResume(34314044)) goto L31;
                if (TakePendingResume(34314050)) goto L32;
                if (TakePendingResume(34314062)) goto L33;
                if (TakePendingResume(34314068)) goto L34;
                if (TakePendingResume(34314088)) goto L35;
                if (TakePendingResume(34314098)) goto L36;
                if (TakePendingResume(34314104)) goto L37;
                if (TakePendingResume(34314112)) goto L38;
                if (TakePendingResume(34314126)) goto L39;
                if (TakePendingResume(34314134)) goto L40;
                if (TakePendingResume(34314148)) goto L41;
                if (TakePendingResume(34314150)) goto L42;
                if (TakePendingResume(34314158)) goto L43;
                if (TakePendingResume(34314162)) goto L44;
                if (TakePendingResume(34314170)) goto L45;
                if (TakePendingResume(34314192)) goto L46;
            }

            // Charges fetch cycles for the six Thumb instructions of the entry block. 34313728 is
            // the entry address rounded down to a multiple of 32. Later blocks name the
            // 32-byte-aligned base they sit in, and the charge is split into two calls where a
            // block crosses such a base.
            Cycles += (long)CPUTiming.FetchCycles(34313728, 6, thumb: true);

            // Records the block and services any due scheduled events before the block's work
            // begins.
            NoteBlock(ctx, 34313736);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34313736);

            // Emulates push {r1-r7, lr}: the eight words go below the current SP in register
            // order, with LR at the highest slot, frame+0x1c.
            stackPointer = ctx.R13;
            frame = stackPointer - 0x20;
            Memory.Write32(frame, ctx.R1);
            Memory.Write32(frame + 0x4, ctx.R2);
            Memory.Write32(frame + 0x8, ctx.R3);
            Memory.Write32(frame + 0xc, ctx.R4);
            Memory.Write32(frame + 0x10, ctx.R5);
            Memory.Write32(frame + 0x14, ctx.R6);
            Memory.Write32(frame + 0x18, ctx.R7);
            Memory.Write32(frame + 0x1c, ctx.R14);
            // Takes back the cycle amount that SequentialSaving reports for this eight-word block
            // at frame.
            Cycles -= (long)CPUTiming.SequentialSaving(frame, 0x8, true);

            // SP drops by 32 only after the stores, so frame now equals SP. [SP], [SP+4] and
            // [SP+8] are the saved R1, R2 and R3 slots, which later calls reuse for stack
            // arguments.
            ctx.R13 = stackPointer - 32;
            // R5 keeps the incoming R0 until the pop, relying on callees preserving R4-R7 as the
            // ARM calling convention requires. It is the first argument of most calls below and
            // the base for the field at +0xc.
            ctx.R5 = ctx.R0;
            // ReadWordCycles charges the literal-pool read at 34314196 that supplies the constant
            // loaded into R0.
            Cycles += (long)CPUTiming.ReadWordCycles(34314196);
            ctx.R0 = 35216216;
            lhs = ctx.R1;
            rhs = 0;
            // Adding zero is how the instruction copies R1 into R4 while setting flags. N and Z
            // follow the value, and C stays false because adding zero cannot carry. R4 keeps this
            // incoming R1 until the dispatch after L11.
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            // V for an addition is set when both operands share a sign that the result lacks,
            // which cannot happen when rhs is 0.
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R4 = result;
            // 33710456 is 0x02026178, the callee's address. Each later JumpCycles call pairs the
            // callee's address with its function in the same way.
            Cycles += (long)CPUTiming.JumpCycles(33710456, thumb: true);
            // LR gets the address of the next instruction plus 1, with bit 0 marking a Thumb
            // return; call site 34313748 gives 34313749.
            ctx.R14 = 34313749;
            // The call-site number passed here is the same one that TryResumeAt and
            // TakePendingResume use for this site.
            PushActiveCall(34313748);
            Funcs.FUN_02026178(ctx);
            PopActiveCall();

            // If the callee left the scheduler unwinding, execution continues only when
            // TryResumeAt accepts this call site. Otherwise the routine returns at once, leaving
            // SP lowered and the frame in emulated memory.
            if (IsUnwinding && !TryResumeAt(34313748)) return;
        // L0 to L46 are the instructions after call sites or the targets of branches, and both the
        // resume chain and the exit switch jump to them.
        L0:

            Cycles += (long)CPUTiming.FetchCycles(34313728, 4, thumb: true);
            Cycles += (long)CPUTiming.ReadWordCycles(34314200);
            // Reads the word 72 bytes past this constant address and passes it as the only
            // argument to FUN_020D0118's neighbour, FUN_0203C118.
            ctx.R0 = 34741492;
            ctx.R0 = Loads.Word(ctx.R0 + 72);
            Cycles += (long)CPUTiming.JumpCycles(33800472, thumb: true);
            ctx.R14 = 34313757;
            PushActiveCall(34313756);
            Funcs.FUN_0203C118(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313756)) return;
        L1:

            Cycles += (long)CPUTiming.FetchCycles(34313728, 2, thumb: true) +
                (long)CPUTiming.FetchCycles(34313760, 1, thumb: true);
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408884, thumb: true);
            ctx.R14 = 34313763;
            PushActiveCall(34313762);
            Funcs.FUN_020D09B4(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313762)) return;
        L2:

            Cycles += (long)CPUTiming.FetchCycles(34313760, 5, thumb: true);
            // Stores FUN_020D09B4's result, which is in R0 by the ARM calling convention, at
            // R5+0xc. Every later read of +0xc follows this pointer: the halfwords at +0x60 and
            // +0x62, and the signed halfwords at +0 and +2.
            Memory.Write32(ctx.R5 + 0xc, ctx.R0);
            Cycles += (long)CPUTiming.ReadWordCycles(34314204);
            // R1 gets a constant from the literal pool at 34314204 and is passed with R5 to
            // FUN_020D0730.
            ctx.R1 = 34565076;
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408240, thumb: true);
            ctx.R14 = 34313773;
            PushActiveCall(34313772);
            Funcs.FUN_020D0730(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313772)) return;
        L3:

            Cycles += (long)CPUTiming.FetchCycles(34313760, 5, thumb: true);
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // R1 and R6 both get 0x1f. R6 is kept through the calls and later becomes the fourth
            // argument R3 at L15 and L40.
            ctx.R1 = 31;
            // N and Z come from this movs of 0x1f, while C and V stay as the earlier add set them,
            // because a Thumb move-immediate updates only N and Z.
            result = 0x1f;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R6 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408716, thumb: true);
            ctx.R14 = 34313783;
            PushActiveCall(34313782);
            Funcs.FUN_020D090C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313782)) return;
        L4:

            Cycles += (long)CPUTiming.FetchCycles(34313760, 5, thumb: true);
            // Loads the unsigned halfword at offset 0x60 of the block pointed to by R5+0xc and
            // passes it as R1. R0 is still whatever FUN_020D090C returned.
            ctx.R1 = Loads.Word(ctx.R5 + 0xc);
            lhs = ctx.R1;
            rhs = 0x60;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R1 = Loads.Halfword(ctx.R1);
            Cycles += (long)CPUTiming.JumpCycles(34407668, thumb: true);
            ctx.R14 = 34313793;
            PushActiveCall(34313792);
            Funcs.FUN_020D04F4(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313792)) return;
        L5:

            Cycles += (long)CPUTiming.FetchCycles(34313792, 4, thumb: true);
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // Same call as before L4, but with 0x20 in R1 instead of 0x1f.
            result = 0x20;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408716, thumb: true);
            ctx.R14 = 34313801;
            PushActiveCall(34313800);
            Funcs.FUN_020D090C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313800)) return;
        L6:

            Cycles += (long)CPUTiming.FetchCycles(34313792, 5, thumb: true);
            // As before L5, but the halfword comes from offset 0x62.
            ctx.R1 = Loads.Word(ctx.R5 + 0xc);
            lhs = ctx.R1;
            rhs = 0x62;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R1 = Loads.Halfword(ctx.R1);
            Cycles += (long)CPUTiming.JumpCycles(34407668, thumb: true);
            ctx.R14 = 34313811;
            PushActiveCall(34313810);
            Funcs.FUN_020D04F4(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313810)) return;
        L7:

            Cycles += (long)CPUTiming.FetchCycles(34313792, 4, thumb: true);
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 0x1f;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408716, thumb: true);
            ctx.R14 = 34313819;
            PushActiveCall(34313818);
            Funcs.FUN_020D090C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313818)) return;
        L8:

            Cycles += (long)CPUTiming.FetchCycles(34313792, 3, thumb: true);
            // R0 is left as FUN_020D090C's result and R1 is 1 for FUN_020D051C. The same pair of
            // calls repeats before L10 and L11.
            result = 1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34407708, thumb: true);
            ctx.R14 = 34313825;
            PushActiveCall(34313824);
            Funcs.FUN_020D051C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313824)) return;
        L9:

            Cycles += (long)CPUTiming.FetchCycles(34313824, 4, thumb: true);
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 0x20;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408716, thumb: true);
            ctx.R14 = 34313833;
            PushActiveCall(34313832);
            Funcs.FUN_020D090C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313832)) return;
        L10:

            Cycles += (long)CPUTiming.FetchCycles(34313824, 3, thumb: true);
            result = 1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34407708, thumb: true);
            ctx.R14 = 34313839;
            PushActiveCall(34313838);
            Funcs.FUN_020D051C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313838)) return;
        L11:

            Cycles += (long)CPUTiming.FetchCycles(34313824, 2, thumb: true);
            // Dispatches on R4, the incoming R1, using signed compares. Greater than 0x12 goes to
            // L13, below 0x11 falls into L12, and 0x11 or 0x12 goes to L26.
            lhs = ctx.R4;
            rhs = 0x12;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            // V for a subtraction: R4 = 0x80000005 minus 0x12 gives 0x7FFFFFF3, so N is clear but
            // V is set, and the tests below still treat R4 as less than 0x12.
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // This is signed greater-than, Z clear and N equal to V. R4 = 0x23 gives 0x23 - 0x12 =
            // 0x11, positive with no overflow, so the branch is taken.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Cycles += (long)CPUTiming.JumpCycles(34313860, thumb: true);
                goto L13;
            }

            Cycles += (long)CPUTiming.FetchCycles(34313824, 2, thumb: true);
            lhs = ctx.R4;
            rhs = 0x11;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // This is signed less-than, N differing from V. R4 = 1 gives 1 - 0x11 = -16, so only
            // the jump cycles are charged and execution drops past the else block into L12.
            if (ctx.N != ctx.V)
            {
                Cycles += (long)CPUTiming.JumpCycles(34313854, thumb: true);
            }
            else
            {
                Cycles += (long)CPUTiming.FetchCycles(34313824, 1, thumb: true);
                // R4 equal to 0x11 selects the L26 sequence.
                if (ctx.Z)
                {
                    Cycles += (long)CPUTiming.JumpCycles(34313982, thumb: true);
                    goto L26;
                }

                Cycles += (long)CPUTiming.FetchCycles(34313824, 2, thumb: true);
                result = ctx.R4 - 0x12;
                ctx.Z = result == 0;
                if (ctx.Z)
                {
                    Cycles += (long)CPUTiming.JumpCycles(34313982, thumb: true);
                    goto L26;
                }

                Cycles += (long)CPUTiming.FetchCycles(34313824, 1, thumb: true);
                Cycles += (long)CPUTiming.JumpCycles(34314150, thumb: true);
                goto L42;
            }

        L12:

            Cycles += (long)CPUTiming.FetchCycles(34313824, 1, thumb: true) +
                (long)CPUTiming.FetchCycles(34313856, 1, thumb: true);
            // Among values below 0x11, only 1 selects the L37 sequence. Any other, such as 0 or a
            // negative value, goes to the default sequence at L42.
            result = ctx.R4 - 1;
            ctx.Z = result == 0;
            if (ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(34314104, thumb: true);
                goto L37;
            }

            Cycles += (long)CPUTiming.FetchCycles(34313856, 1, thumb: true);
            Cycles += (long)CPUTiming.JumpCycles(34314150, thumb: true);
            goto L42;
        L13:

            Cycles += (long)CPUTiming.FetchCycles(34313856, 2, thumb: true);
            // Above 0x12, only 0x23 leads into L14; any other value goes to L42.
            result = ctx.R4 - 0x23;
            ctx.Z = result == 0;
            if (ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(34313866, thumb: true);
            }
            else
            {
                Cycles += (long)CPUTiming.FetchCycles(34313856, 1, thumb: true);
                Cycles += (long)CPUTiming.JumpCycles(34314150, thumb: true);
                goto L42;
            }
        L14:

            Cycles += (long)CPUTiming.FetchCycles(34313856, 5, thumb: true);
            // Sequence for R4 = 0x23. It calls FUN_020D0900 with R5 and 0, and clears R7, which is
            // passed as R1 to FUN_020CFD88 at L19.
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = 0;
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R7 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408704, thumb: true);
            ctx.R14 = 34313877;
            PushActiveCall(34313876);
            Funcs.FUN_020D0900(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313876)) return;
        L15:

            Cycles += (long)CPUTiming.FetchCycles(34313856, 6, thumb: true) +
                (long)CPUTiming.FetchCycles(34313888, 1, thumb: true);
            // Stores 23 as the stack argument at SP, the saved R1 slot. It then sets R1 = 0, R2 =
            // 3 and R3 = R6, which still holds 0x1f from before L4, with R0 being FUN_020D0900's
            // result.
            ctx.R1 = 23;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = 0;
            ctx.R2 = 3;
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R3 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405244, thumb: true);
            ctx.R14 = 34313891;
            PushActiveCall(34313890);
            Funcs.FUN_020CFB7C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313890)) return;
        L16:

            Cycles += (long)CPUTiming.FetchCycles(34313888, 5, thumb: true);
            // Reads the signed halfword at offset 2 of the block at R5+0xc. R6 = 2 is both that
            // offset and the R1 argument of the next FUN_020D0918 call.
            ctx.R0 = Loads.Word(ctx.R5 + 0xc);
            ctx.R6 = 2;
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R6);
            lhs = ctx.R4;
            rhs = 0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // With rhs 0, V is always false, so N != V means the halfword is negative; 0xFFFF
            // loads as -1 and skips straight to L20.
            if (ctx.N != ctx.V)
            {
                Cycles += (long)CPUTiming.JumpCycles(34313932, thumb: true);
                goto L20;
            }

            Cycles += (long)CPUTiming.FetchCycles(34313888, 4, thumb: true);
            ctx.R0 = ctx.R5;
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408728, thumb: true);
            ctx.R14 = 34313909;
            PushActiveCall(34313908);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313908)) return;
        L17:

            Cycles += (long)CPUTiming.FetchCycles(34313888, 3, thumb: true);
            // Passes the halfword as R1, with R0 being FUN_020D0918's return value.
            lhs = ctx.R4;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405796, thumb: true);
            ctx.R14 = 34313915;
            PushActiveCall(34313914);
            Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313914)) return;
        L18:

            Cycles += (long)CPUTiming.FetchCycles(34313888, 2, thumb: true);
            // A nonzero result from FUN_020CFDA4 skips the FUN_020D0918 and FUN_020CFD88 pair and
            // goes to L20; zero runs it.
            result = ctx.R0;
            ctx.Z = result == 0;
            if (!ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(34313932, thumb: true);
                goto L20;
            }

            Cycles += (long)CPUTiming.FetchCycles(34313888, 1, thumb: true) +
                (long)CPUTiming.FetchCycles(34313920, 3, thumb: true);
            ctx.R0 = ctx.R5;
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408728, thumb: true);
            ctx.R14 = 34313927;
            PushActiveCall(34313926);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313926)) return;
        L19:

            Cycles += (long)CPUTiming.FetchCycles(34313920, 3, thumb: true);
            lhs = ctx.R7;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405768, thumb: true);
            ctx.R14 = 34313933;
            PushActiveCall(34313932);
            Funcs.FUN_020CFD88(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313932)) return;
        L20:

            Cycles += (long)CPUTiming.FetchCycles(34313920, 5, thumb: true);
            // Same check for the signed halfword at offset 0. R7 is set to 0 here so that the
            // FUN_020CFD88 call at L24 gets 0 in R1.
            ctx.R0 = Loads.Word(ctx.R5 + 0xc);
            ctx.R7 = 0;
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R7);
            lhs = ctx.R4;
            rhs = 0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // A negative halfword goes straight to the indirect call at L44.
            if (ctx.N != ctx.V)
            {
                Cycles += (long)CPUTiming.JumpCycles(34314162, thumb: true);
                goto L44;
            }

            Cycles += (long)CPUTiming.FetchCycles(34313920, 5, thumb: true);
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // R1 and R6 both become 1, and R6 is reused as the FUN_020D0918 argument at L23.
            ctx.R1 = 1;
            result = 1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R6 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408728, thumb: true);
            ctx.R14 = 34313953;
            PushActiveCall(34313952);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313952)) return;
        L21:

            Cycles += (long)CPUTiming.FetchCycles(34313952, 5, thumb: true);
            // Computes R4 - 1 and sign-extends its low 16 bits with lsl 16 then asr 16. R4 = 0
            // gives 0xFFFFFFFF, which becomes 0xFFFF0000 and then 0xFFFFFFFF again, that is -1; R4
            // = 5 gives 4.
            lhs = ctx.R4;
            rhs = 1;
            result = lhs - rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R1 = ctx.R1 << 16;
            result = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405796, thumb: true);
            ctx.R14 = 34313963;
            PushActiveCall(34313962);
            Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313962)) return;
        L22:

            Cycles += (long)CPUTiming.FetchCycles(34313952, 2, thumb: true);
            // A nonzero result skips to L44; zero falls into L23.
            result = ctx.R0;
            ctx.Z = result == 0;
            if (!ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(34314162, thumb: true);
                goto L44;
            }

        L23:

            Cycles += (long)CPUTiming.FetchCycles(34313952, 4, thumb: true);
            // L23 is also reached by the backward jump from L36, so this block records itself and
            // polls for due events as the entry block does.
            NoteBlock(ctx, 34313966);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34313966);

            // Calls FUN_020D0918 with R5 and R6, which is 1 on both paths that arrive here. It
            // then calls FUN_020CFD88 with R7, which is 0, in R1.
            ctx.R0 = ctx.R5;
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408728, thumb: true);
            ctx.R14 = 34313975;
            PushActiveCall(34313974);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313974)) return;
        L24:

            Cycles += (long)CPUTiming.FetchCycles(34313952, 3, thumb: true);
            lhs = ctx.R7;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405768, thumb: true);
            ctx.R14 = 34313981;
            PushActiveCall(34313980);
            Funcs.FUN_020CFD88(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313980)) return;
        L25:

            Cycles += (long)CPUTiming.FetchCycles(34313952, 1, thumb: true);
            // Every exit of this sequence ends at L44.
            Cycles += (long)CPUTiming.JumpCycles(34314162, thumb: true);
            goto L44;
        L26:

            Cycles += (long)CPUTiming.FetchCycles(34313952, 1, thumb: true) +
                (long)CPUTiming.FetchCycles(34313984, 4, thumb: true);
            // Sequence for R4 = 0x11 or 0x12. Like L14, it clears R7 and calls FUN_020D0900 with
            // R5 and 0.
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = 0;
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R7 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408704, thumb: true);
            ctx.R14 = 34313993;
            PushActiveCall(34313992);
            Funcs.FUN_020D0900(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34313992)) return;
        L27:

            Cycles += (long)CPUTiming.FetchCycles(34313984, 7, thumb: true);
            // R6 = 2 is stored as the stack argument at SP and kept for the offset-2 read at L30;
            // R1 = 16, R2 = 0 and R3 = 0x1f.
            ctx.R6 = 2;
            ctx.R1 = 16;
            ctx.R2 = 0;
            result = 0x1f;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
            Memory.Write32(ctx.R13, ctx.R6);
            Cycles += (long)CPUTiming.JumpCycles(34405244, thumb: true);
            ctx.R14 = 34314007;
            PushActiveCall(34314006);
            Funcs.FUN_020CFB7C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314006)) return;
        L28:

            Cycles += (long)CPUTiming.FetchCycles(34313984, 4, thumb: true);
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408704, thumb: true);
            ctx.R14 = 34314015;
            PushActiveCall(34314014);
            Funcs.FUN_020D0900(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314014)) return;
        L29:

            Cycles += (long)CPUTiming.FetchCycles(34313984, 1, thumb: true) +
                (long)CPUTiming.FetchCycles(34314016, 6, thumb: true);
            // The second FUN_020CFB7C call uses the same stack argument, R1 and R2 as L15, but
            // sets R3 = 0x1f directly.
            ctx.R1 = 23;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = 0;
            ctx.R2 = 3;
            result = 0x1f;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405244, thumb: true);
            ctx.R14 = 34314029;
            PushActiveCall(34314028);
            Funcs.FUN_020CFB7C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314028)) return;
        L30:

            Cycles += (long)CPUTiming.FetchCycles(34314016, 4, thumb: true);
            // Repeats the steps of L16 to L19 with R6 already 2, exiting to L34 instead of L20.
            ctx.R0 = Loads.Word(ctx.R5 + 0xc);
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R6);
            lhs = ctx.R4;
            rhs = 0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += (long)CPUTiming.JumpCycles(34314068, thumb: true);
                goto L34;
            }

            Cycles += (long)CPUTiming.FetchCycles(34314016, 4, thumb: true);
            ctx.R0 = ctx.R5;
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408728, thumb: true);
            ctx.R14 = 34314045;
            PushActiveCall(34314044);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314044)) return;
        L31:

            Cycles += (long)CPUTiming.FetchCycles(34314016, 2, thumb: true) +
                (long)CPUTiming.FetchCycles(34314048, 1, thumb: true);
            lhs = ctx.R4;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405796, thumb: true);
            ctx.R14 = 34314051;
            PushActiveCall(34314050);
            Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314050)) return;
        L32:

            Cycles += (long)CPUTiming.FetchCycles(34314048, 2, thumb: true);
            result = ctx.R0;
            ctx.Z = result == 0;
            if (!ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(34314068, thumb: true);
                goto L34;
            }

            Cycles += (long)CPUTiming.FetchCycles(34314048, 4, thumb: true);
            ctx.R0 = ctx.R5;
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408728, thumb: true);
            ctx.R14 = 34314063;
            PushActiveCall(34314062);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314062)) return;
        L33:

            Cycles += (long)CPUTiming.FetchCycles(34314048, 3, thumb: true);
            lhs = ctx.R7;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405768, thumb: true);
            ctx.R14 = 34314069;
            PushActiveCall(34314068);
            Funcs.FUN_020CFD88(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314068)) return;
        L34:

            Cycles += (long)CPUTiming.FetchCycles(34314048, 5, thumb: true);
            // Repeats the steps of L20 to L22, but the zero-result case jumps back to L23 rather
            // than repeating its calls here.
            ctx.R0 = Loads.Word(ctx.R5 + 0xc);
            ctx.R7 = 0;
            ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R7);
            lhs = ctx.R4;
            rhs = 0;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += (long)CPUTiming.JumpCycles(34314162, thumb: true);
                goto L44;
            }

            Cycles += (long)CPUTiming.FetchCycles(34314048, 1, thumb: true) +
                (long)CPUTiming.FetchCycles(34314080, 4, thumb: true);
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = 1;
            result = 1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R6 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408728, thumb: true);
            ctx.R14 = 34314089;
            PushActiveCall(34314088);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314088)) return;
        L35:

            Cycles += (long)CPUTiming.FetchCycles(34314080, 5, thumb: true);
            lhs = ctx.R4;
            rhs = 1;
            result = lhs - rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R1 = ctx.R1 << 16;
            result = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405796, thumb: true);
            ctx.R14 = 34314099;
            PushActiveCall(34314098);
            Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314098)) return;
        L36:

            Cycles += (long)CPUTiming.FetchCycles(34314080, 2, thumb: true);
            result = ctx.R0;
            ctx.Z = result == 0;
            if (!ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(34314162, thumb: true);
                goto L44;
            }

            Cycles += (long)CPUTiming.FetchCycles(34314080, 1, thumb: true);
            // Backward jump into the shared tail at L23.
            Cycles += (long)CPUTiming.JumpCycles(34313966, thumb: true);
            goto L23;
        L37:

            Cycles += (long)CPUTiming.FetchCycles(34314080, 4, thumb: true);
            // Sequence for R4 = 1. It calls FUN_020D0900 with R5 and 0, then FUN_020CFB7C with
            // stack argument 2 and R1 = 0, R2 = 0, R3 = 0x15.
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408704, thumb: true);
            ctx.R14 = 34314113;
            PushActiveCall(34314112);
            Funcs.FUN_020D0900(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314112)) return;
        L38:

            Cycles += (long)CPUTiming.FetchCycles(34314112, 7, thumb: true);
            ctx.R1 = 2;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = 0;
            ctx.R2 = 0;
            result = 0x15;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405244, thumb: true);
            ctx.R14 = 34314127;
            PushActiveCall(34314126);
            Funcs.FUN_020CFB7C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314126)) return;
        L39:

            Cycles += (long)CPUTiming.FetchCycles(34314112, 4, thumb: true);
            // It then calls FUN_020D0900 again, followed by FUN_020CFB7C with stack argument 23,
            // R2 = 3, and R3 = R6, which still holds 0x1f from before L4 on this path.
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408704, thumb: true);
            ctx.R14 = 34314135;
            PushActiveCall(34314134);
            Funcs.FUN_020D0900(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314134)) return;
        L40:

            Cycles += (long)CPUTiming.FetchCycles(34314112, 5, thumb: true) +
                (long)CPUTiming.FetchCycles(34314144, 2, thumb: true);
            ctx.R1 = 23;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = 0;
            ctx.R2 = 3;
            lhs = ctx.R6;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R3 = result;
            Cycles += (long)CPUTiming.JumpCycles(34405244, thumb: true);
            ctx.R14 = 34314149;
            PushActiveCall(34314148);
            Funcs.FUN_020CFB7C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314148)) return;
        L41:

            Cycles += (long)CPUTiming.FetchCycles(34314144, 1, thumb: true);
            Cycles += (long)CPUTiming.JumpCycles(34314162, thumb: true);
            goto L44;
        L42:

            Cycles += (long)CPUTiming.FetchCycles(34314144, 4, thumb: true);
            // Default sequence for any other R4. It calls FUN_020D0900 with R5 and 0, then
            // FUN_020CFC60 with the returned R0, and falls through into L44.
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            Cycles += (long)CPUTiming.JumpCycles(34408704, thumb: true);
            ctx.R14 = 34314159;
            PushActiveCall(34314158);
            Funcs.FUN_020D0900(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314158)) return;
        L43:

            Cycles += (long)CPUTiming.FetchCycles(34314144, 2, thumb: true);
            Cycles += (long)CPUTiming.JumpCycles(34405472, thumb: true);
            ctx.R14 = 34314163;
            PushActiveCall(34314162);
            Funcs.FUN_020CFC60(ctx);
            PopActiveCall();

            // This resume point shares its address with L44, the instruction after the call.
            if (IsUnwinding && !TryResumeAt(34314162)) return;
        L44:

            Cycles += (long)CPUTiming.FetchCycles(34314144, 4, thumb: true);
            // R0 = R5 is the argument of an indirect call. R5's first word is a pointer, and the
            // word 0xc past that pointer is the address called.
            lhs = ctx.R5;
            rhs = 0;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = Loads.Word(ctx.R0);

            ctx.R1 = Loads.Word(ctx.R1 + 0xc);
            target = ctx.R1;
            ctx.R14 = 34314171;
            // Bit 0 of the target decides whether the jump is charged as Thumb, and LookupFunc
            // maps the address to a recompiled method. This call is not bracketed by
            // PushActiveCall, though the resume check after it uses 34314170, the next
            // instruction.
            Cycles += (long)CPUTiming.JumpCycles(target, thumb: (target & 1) != 0);
            LookupFunc(target)(ctx);
            if (IsUnwinding && !TryResumeAt(34314170)) return;
        L45:

            Cycles += (long)CPUTiming.FetchCycles(34314144, 3, thumb: true) +
                (long)CPUTiming.FetchCycles(34314176, 8, thumb: true);
            // Writes three stack arguments over the saved R1-R3 slots: 32 at SP, 20 at SP+4 and 1
            // at SP+8. R0 = 1, R1 = 1, R2 = 0 and R3 = 4 then go to FUN_020B63AC.
            ctx.R0 = 32;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 20;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 1;
            ctx.R1 = 1;
            ctx.R2 = 0;
            result = 4;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Cycles += (long)CPUTiming.JumpCycles(34300844, thumb: true);
            ctx.R14 = 34314193;
            PushActiveCall(34314192);
            Funcs.FUN_020B63AC(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(34314192)) return;
        L46:

            Cycles += 1L + (long)CPUTiming.FetchCycles(34314176, 1, thumb: true);
            // Emulates pop {r1-r7, pc}. R1-R3 come back as whatever those slots now hold, which
            // after L45 is 32, 20 and 1 unless FUN_020B63AC changed them. R4-R7 come from the
            // slots written at entry, and the popped LR goes into target.
            stackPointer = ctx.R13;
            frame = stackPointer;
            ctx.R1 = Memory.Read32(frame + 0x0);
            ctx.R2 = Memory.Read32(frame + 0x4);
            ctx.R3 = Memory.Read32(frame + 0x8);
            ctx.R4 = Memory.Read32(frame + 0xc);
            ctx.R5 = Memory.Read32(frame + 0x10);
            ctx.R6 = Memory.Read32(frame + 0x14);
            ctx.R7 = Memory.Read32(frame + 0x18);
            target = Memory.Read32(frame + 0x1c);
            Cycles -= (long)CPUTiming.SequentialSaving(frame, 0x8, false);
            // SP returns to its value at entry, undoing the 32-byte drop.
            ctx.R13 = stackPointer + 32;
            Cycles += (long)CPUTiming.JumpCycles(target, thumb: (target & 1) != 0);
            // A popped address other than the caller's return address is treated as a jump. If it
            // matches a label inside this routine, execution continues there.
            if ((target & 0xfffffffe) != returnAddress)
            {
                switch (target & 0xfffffffe)
                {
                    case 34313854: goto L12;
                    case 34313860: goto L13;
                    case 34313866: goto L14;
                    case 34313932: goto L20;
                    case 34313966: goto L23;
                    case 34313982: goto L26;
                    case 34314068: goto L34;
                    case 34314104: goto L37;
                    case 34314150: goto L42;
                    case 34314162: goto L44;
                    case 34314170: goto L45;
                }

                // The unsigned subtraction makes one compare a range test for addresses 34313738
                // through 34314207, which lie inside this routine; one that is not a listed label
                // throws JumpError. The entry 34313736 wraps to 0xFFFFFFFE, fails the test and
                // goes to IndirectJump instead.
                if ((target & 0xfffffffe) - 34313738 < 470)
                {
                    throw JumpError("FUN_020B9608", 34314192, target);
                }

                // For any other address, the current LR is saved and IndirectJump runs the code at
                // target. TailJump then receives that saved LR and this routine's return address.
                savedLink = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, savedLink, returnAddress);
            }

            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((target & 1) << 5), 255);
        }

    }
}
