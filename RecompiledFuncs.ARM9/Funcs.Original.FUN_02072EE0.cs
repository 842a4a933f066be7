/*
 * Walks a list of up to four 8-byte entries at R0, skipping any entry whose byte 0 (a record
 * index) is not below the limit in R3. For each remaining entry it compares two signed operands,
 * each either a literal byte or a word looked up in the table at R1, and uses the result to pick
 * one of two signed byte values. The chosen value is stored into a word slot of the 48-byte record
 * at R2 + index*48. If the slot index is at most 2, the old word differed and the record's first
 * word is nonzero, FUN_0206A638 is called on that record with R1 = 0 and then with R1 = 1. Cycles
 * are charged per block, and events run once Cycles reaches NextEvent; resume labels let a pending
 * resume or an unwinding callee re-enter at any block.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Guest calling state comes in through ctx: R0 is the entry list, R1 the operand
            /// table, R2 the record array base and R3 the record-index limit; R1 to R7 and R14 are
            /// restored from the guest stack on exit.
            /// </summary>
            public static void FUN_02072EE0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02072EE0U);
                // Bit 0 is cleared so the exit can compare the popped return address with this
                // value whether or not the Thumb bit is set.
                uint entryLink = ctx.R14 & ~1U;
                // When a resume is pending, control jumps straight to the matching block label, so
                // no prologue runs and the saved registers already on the guest stack are reused.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02072EEEU)) goto resume_02072EEE;
                    if (Recomp.TakePendingResume(0x02072F0CU)) goto resume_02072F0C;
                    if (Recomp.TakePendingResume(0x02072F10U)) goto resume_02072F10;
                    if (Recomp.TakePendingResume(0x02072F22U)) goto resume_02072F22;
                    if (Recomp.TakePendingResume(0x02072F26U)) goto resume_02072F26;
                    if (Recomp.TakePendingResume(0x02072F38U)) goto resume_02072F38;
                    if (Recomp.TakePendingResume(0x02072F3EU)) goto resume_02072F3E;
                    if (Recomp.TakePendingResume(0x02072F44U)) goto resume_02072F44;
                    if (Recomp.TakePendingResume(0x02072F48U)) goto resume_02072F48;
                    if (Recomp.TakePendingResume(0x02072F4AU)) goto resume_02072F4A;
                    if (Recomp.TakePendingResume(0x02072F54U)) goto resume_02072F54;
                    if (Recomp.TakePendingResume(0x02072F60U)) goto resume_02072F60;
                    if (Recomp.TakePendingResume(0x02072F78U)) goto resume_02072F78;
                    if (Recomp.TakePendingResume(0x02072F92U)) goto resume_02072F92;
                    if (Recomp.TakePendingResume(0x02072F94U)) goto resume_02072F94;
                    if (Recomp.TakePendingResume(0x02072FA0U)) goto resume_02072FA0;
                    if (Recomp.TakePendingResume(0x02072FAEU)) goto resume_02072FAE;
                    if (Recomp.TakePendingResume(0x02072FB2U)) goto resume_02072FB2;
                    if (Recomp.TakePendingResume(0x02072FBCU)) goto resume_02072FBC;
                }
                Cycles += CPUTiming.FetchCycles(0x02072EE0U, 7, true);
                Recomp.NoteBlock(ctx, 0x02072EE0U);
                // Events are handled before the block body runs, so any state they change is seen
                // by the reads below.
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02072EE0U);
                }
                // Pushes R1 to R7 and R14 as a 32-byte frame, with R1 at the lowest address and
                // R14 at offset 28, then lowers R13 by the same 32 bytes.
                uint _t0 = ctx.R13;
                uint _t1 = (_t0 - 32);
                Memory.Write32(_t1, ctx.R1);
                Memory.Write32((_t1 + 4U), ctx.R2);
                Memory.Write32((_t1 + 8U), ctx.R3);
                Memory.Write32((_t1 + 12U), ctx.R4);
                Memory.Write32((_t1 + 16U), ctx.R5);
                Memory.Write32((_t1 + 20U), ctx.R6);
                Memory.Write32((_t1 + 24U), ctx.R7);
                Memory.Write32((_t1 + 28U), ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_t1, 8, true);
                ctx.R13 = (_t0 - 32U);
                // R5 is the cursor into the entry list. The frame slot at offset 0 keeps the table
                // base, and the slot at offset 4 now holds the limit from R3, so the popped R2
                // comes back as that limit rather than the R2 passed in. R7 counts processed
                // entries.
                ctx.R5 = ctx.R0;
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R4 = ctx.R2;
                Memory.Write32((ctx.R13 + 4U), ctx.R3);
                ctx.R7 = 0U;
                // The loop test runs first, so a list whose first word is zero is left untouched
                // and the function returns at once.
                Cycles += CPUTiming.JumpCycles(0x02072FB2U, true);
                goto resume_02072FB2;
            resume_02072EEE:
                Cycles += CPUTiming.FetchCycles(0x02072EE0U, 4, true);
                Recomp.NoteBlock(ctx, 0x02072EEEU);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02072EEEU);
                }
                // R6 is entry byte 0, the record index, compared unsigned with the limit. For
                // example, index 5 with limit 5 sets C, and the entry is skipped without any
                // store.
                ctx.R6 = Memory.Read8(ctx.R5);
                ctx.R0 = Loads.Word((ctx.R13 + 4U));
                uint cmp0 = ctx.R6;
                uint cmp1 = ctx.R0;
                ctx.C = cmp0 >= cmp1;
                if (ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072FAEU, true);
                    goto resume_02072FAE;
                }
                Cycles += CPUTiming.FetchCycles(0x02072EE0U, 5, true);
                // R0 now points at the operand bytes at entry offset 4, and R1 holds the flag byte
                // at entry offset 7.
                ctx.R0 = (ctx.R5 + 4U);
                ctx.R1 = Memory.Read8((ctx.R0 + 3U));
                ctx.R2 = 1U;
                uint and0 = (ctx.R2 & ctx.R1);
                ctx.Z = and0 == 0U;
                // Flag bit 0 decides how operand A is read. If it is clear, the sign-extended byte
                // at offset 4 is used as is. If it is set, that byte is scaled by 4 and indexes
                // the table at [sp]; for example, 0xFE becomes -2 and reads the word 8 bytes
                // before the table base.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072F0CU, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02072F00U, 6, true);
                    ctx.R2 = 0U;
                    ctx.R2 = (uint)(sbyte)Memory.Read8((ctx.R0 + ctx.R2));
                    ctx.R3 = (ctx.R2 << 2);
                    ctx.R2 = Loads.Word(ctx.R13);
                    ctx.R2 = Loads.Word((ctx.R2 + ctx.R3));
                    Cycles += CPUTiming.JumpCycles(0x02072F10U, true);
                    goto resume_02072F10;
                }
            resume_02072F0C:
                Cycles += CPUTiming.FetchCycles(0x02072F00U, 2, true);
                ctx.R2 = 0U;
                ctx.R2 = (uint)(sbyte)Memory.Read8((ctx.R0 + ctx.R2));
            resume_02072F10:
                Cycles += CPUTiming.FetchCycles(0x02072F00U, 3, true);
                ctx.R3 = 2U;
                // Flag bit 1 treats operand B, the byte at entry offset 5, the same way, leaving
                // its value in R3.
                uint and1 = (ctx.R1 & ctx.R3);
                ctx.Z = and1 == 0U;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072F22U, true);
                }
                else
                {
                    Cycles += (CPUTiming.FetchCycles(0x02072F00U, 5, true) + CPUTiming.FetchCycles(0x02072F20U, 1, true));
                    ctx.R1 = 1U;
                    ctx.R1 = (uint)(sbyte)Memory.Read8((ctx.R0 + ctx.R1));
                    ctx.R3 = (ctx.R1 << 2);
                    ctx.R1 = Loads.Word(ctx.R13);
                    ctx.R3 = Loads.Word((ctx.R1 + ctx.R3));
                    Cycles += CPUTiming.JumpCycles(0x02072F26U, true);
                    goto resume_02072F26;
                }
            resume_02072F22:
                Cycles += CPUTiming.FetchCycles(0x02072F20U, 2, true);
                ctx.R1 = 1U;
                ctx.R3 = (uint)(sbyte)Memory.Read8((ctx.R0 + ctx.R1));
            resume_02072F26:
                Cycles += CPUTiming.FetchCycles(0x02072F20U, 4, true);
                // R0 becomes the operator byte at entry offset 6, and R1 is the result, cleared to
                // false. Operator 0 tests equality, 1 tests signed greater-than, 2 tests signed
                // less-than, and any other value leaves the result false.
                ctx.R0 = Memory.Read8((ctx.R0 + 2U));
                ctx.R1 = 0U;
                uint or0 = ctx.R0;
                ctx.Z = or0 == 0U;
                uint sub, sub1;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072F38U, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02072F20U, 2, true);
                    sub = (ctx.R0 - 1U);
                    ctx.Z = sub == 0U;
                    if (ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(0x02072F3EU, true);
                        goto resume_02072F3E;
                    }
                    Cycles += CPUTiming.FetchCycles(0x02072F20U, 2, true);
                    sub1 = (ctx.R0 - 2U);
                    ctx.Z = sub1 == 0U;
                    if (ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(0x02072F44U, true);
                        goto resume_02072F44;
                    }
                    Cycles += CPUTiming.FetchCycles(0x02072F20U, 1, true);
                    Cycles += CPUTiming.JumpCycles(0x02072F4AU, true);
                    goto resume_02072F4A;
                }
            resume_02072F38:
                Cycles += CPUTiming.FetchCycles(0x02072F20U, 2, true);
                // Operator 0: the result becomes true only when A and B are equal as 32-bit words.
                uint sub2 = (ctx.R2 - ctx.R3);
                ctx.Z = sub2 == 0U;
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072F4AU, true);
                    goto resume_02072F4A;
                }
                Cycles += CPUTiming.FetchCycles(0x02072F20U, 1, true);
                Cycles += CPUTiming.JumpCycles(0x02072F48U, true);
                goto resume_02072F48;
            resume_02072F3E:
                Cycles += (CPUTiming.FetchCycles(0x02072F20U, 1, true) + CPUTiming.FetchCycles(0x02072F40U, 1, true));
                uint _t09v = ctx.R2;
                uint _t10v = ctx.R3;
                uint sub4v = _t09v - _t10v;
                ctx.N = unchecked((int)sub4v) < 0;
                ctx.Z = sub4v == 0;
                // Operator 1: the step to the true label is skipped when Z is set or N differs
                // from V, which means A <= B as signed values with overflow accounted for. For
                // example, A = 5 and B = 3 give 2 with N and V clear, so the result becomes true.
                ctx.V = ((int)((_t09v ^ _t10v) & (_t09v ^ sub4v))) < 0;
                if ((ctx.Z || (ctx.N != ctx.V)))
                {
                    Cycles += CPUTiming.JumpCycles(0x02072F4AU, true);
                    goto resume_02072F4A;
                }
                Cycles += CPUTiming.FetchCycles(0x02072F40U, 1, true);
                Cycles += CPUTiming.JumpCycles(0x02072F48U, true);
                goto resume_02072F48;
            resume_02072F44:
                Cycles += CPUTiming.FetchCycles(0x02072F40U, 2, true);
                uint _t11v = ctx.R2;
                uint _t12v = ctx.R3;
                // Operator 2: the result is left false when N equals V, that is when A >= B
                // signed. For example, A = -1 and B = 0 give -1 with N set and V clear, so the
                // result becomes true.
                uint sub5v = _t11v - _t12v;
                ctx.N = unchecked((int)sub5v) < 0;
                ctx.V = ((int)((_t11v ^ _t12v) & (_t11v ^ sub5v))) < 0;
                if ((ctx.N == ctx.V))
                {
                    Cycles += CPUTiming.JumpCycles(0x02072F4AU, true);
                    goto resume_02072F4A;
                }
            resume_02072F48:
                Cycles += CPUTiming.FetchCycles(0x02072F40U, 1, true);
                ctx.R1 = 1U;
            // The comparison result in R1 selects which signed value is written to the record.
            resume_02072F4A:
                Cycles += CPUTiming.FetchCycles(0x02072F40U, 2, true);
                uint _t13v = ctx.R1;
                ctx.Z = _t13v == 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072F54U, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02072F40U, 3, true);
                    ctx.R0 = 2U;
                    // True result: the value written is the sign-extended byte at entry offset 2.
                    ctx.R0 = (uint)(sbyte)Memory.Read8((ctx.R5 + ctx.R0));
                    Cycles += CPUTiming.JumpCycles(0x02072F60U, true);
                    goto resume_02072F60;
                }
            resume_02072F54:
                Cycles += CPUTiming.FetchCycles(0x02072F40U, 6, true);
                ctx.R0 = 3U;
                ctx.R1 = 2U;
                // False result: the value is the byte at offset 3. If that byte equals the byte at
                // offset 2, control jumps to the exit, so this entry stores nothing and no later
                // entries are visited.
                ctx.R0 = (uint)(sbyte)Memory.Read8((ctx.R5 + ctx.R0));
                ctx.R1 = (uint)(sbyte)Memory.Read8((ctx.R5 + ctx.R1));
                uint _t14v = ctx.R1;
                uint _t15v = ctx.R0;
                uint subv = _t14v - _t15v;
                ctx.N = unchecked((int)subv) < 0;
                ctx.Z = subv == 0;
                ctx.C = _t14v >= _t15v;
                ctx.V = ((int)((_t14v ^ _t15v) & (_t14v ^ subv))) < 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072FBCU, true);
                    goto resume_02072FBC;
                }
            resume_02072F60:
                Cycles += CPUTiming.FetchCycles(0x02072F60U, 7, true);
                // R3 is the slot index from entry byte 1, and R1 is the record address, R4 +
                // R6*48. For example, record index 2 gives R4 + 96. R2 marks whether the slot's
                // value changed and starts at 0.
                ctx.R3 = Memory.Read8((ctx.R5 + 1U));
                ctx.R1 = 48U;
                uint mult = (ctx.R6 * ctx.R1);
                ctx.R1 = mult;
                ctx.R1 = (ctx.R4 + ctx.R1);
                ctx.R2 = 0U;
                uint sub6 = ctx.R3;
                uint sub7 = 2U;
                uint sub8 = (sub6 - sub7);
                ctx.Z = sub8 == 0U;
                ctx.C = sub6 >= sub7;
                uint sub9;
                // A slot index above 2 (unsigned) skips the old-value check, so R2 stays 0 and no
                // calls follow, although the store below still happens.
                if (((ctx.C && !ctx.Z)))
                {
                    Cycles += CPUTiming.JumpCycles(0x02072F78U, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02072F60U, 4, true);
                    ctx.R6 = (ctx.R3 << 2);
                    // Reads the slot's current word. R2 is set only if it differs from the new
                    // value, so writing an identical value triggers nothing.
                    ctx.R6 = Loads.Word((ctx.R1 + ctx.R6));
                    sub9 = (ctx.R0 - ctx.R6);
                    ctx.Z = sub9 == 0U;
                    if (ctx.Z)
                    {
                        Cycles += CPUTiming.JumpCycles(0x02072F78U, true);
                    }
                    else
                    {
                        Cycles += CPUTiming.FetchCycles(0x02072F60U, 1, true);
                        ctx.R2 = 1U;
                    }
                }
            resume_02072F78:
                Cycles += CPUTiming.FetchCycles(0x02072F60U, 4, true);
                // The store happens on every path that reaches this label, at record + slot*4. For
                // example, slot 3 writes offset 12, which falls in the unchecked range above.
                ctx.R3 = (ctx.R3 << 2);
                Memory.Write32((ctx.R1 + ctx.R3), ctx.R0);
                uint _t16v = ctx.R2;
                ctx.Z = _t16v == 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072FAEU, true);
                    goto resume_02072FAE;
                }
                Cycles += CPUTiming.FetchCycles(0x02072F80U, 7, true);
                // The record address is rebuilt from entry byte 0 because R6 was reused for the
                // old slot value. A zero first word in the record makes R0 zero and skips both
                // calls.
                ctx.R1 = Memory.Read8(ctx.R5);
                ctx.R0 = 48U;
                ctx.R2 = ctx.R1;
                uint mult1 = (ctx.R0 * ctx.R2);
                ctx.R2 = mult1;
                ctx.R0 = Loads.Word((ctx.R4 + ctx.R2));
                uint _t17v = ctx.R0;
                ctx.Z = _t17v == 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072F92U, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02072F80U, 2, true);
                    ctx.R0 = 1U;
                    Cycles += CPUTiming.JumpCycles(0x02072F94U, true);
                    goto resume_02072F94;
                }
            resume_02072F92:
                Cycles += CPUTiming.FetchCycles(0x02072F80U, 1, true);
                ctx.R0 = 0U;
            resume_02072F94:
                Cycles += CPUTiming.FetchCycles(0x02072F80U, 2, true);
                uint _t18v = ctx.R0;
                ctx.Z = _t18v == 0;
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072FAEU, true);
                    goto resume_02072FAE;
                }
                Cycles += CPUTiming.FetchCycles(0x02072F80U, 4, true);
                uint _t19v = ctx.R4;
                uint _t20v = ctx.R2;
                // R0 is the record address and R1 is 0 for the first call. The add and move also
                // update N, Z, C and V as flag-setting instructions, so ctx sees the same flags
                // the callee would.
                uint adcb = (_t19v + _t20v);
                ctx.C = adcb < _t19v;
                ctx.V = ((int)((_t19v ^ adcb) & (_t20v ^ adcb))) < 0;
                ctx.R0 = adcb;
                uint movs0 = 0U;
                ctx.N = unchecked((int)movs0) < 0;
                ctx.Z = movs0 == 0U;
                ctx.R1 = movs0;
                Cycles += CPUTiming.JumpCycles(0x0206A638U, true);
                // R14 is set to the return address with bit 0 set for Thumb. The active-call push
                // and pop bracket the callee so an unwind can locate this frame.
                ctx.R14 = 0x02072FA1U;
                Recomp.PushActiveCall(0x02072FA0U);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    // If the callee is unwinding and TryResumeAt declines this address, the
                    // function returns at once, leaving the guest stack frame in place.
                    if (!Recomp.TryResumeAt(0x02072FA0U)) return;
                }
            resume_02072FA0:
                Cycles += CPUTiming.FetchCycles(0x02072FA0U, 7, true);
                // The record address is recomputed from R5 and R4 instead of relying on R0 after
                // the call, and the second call receives R1 = 1.
                ctx.R1 = Memory.Read8(ctx.R5);
                ctx.R0 = 48U;
                uint mult2 = (ctx.R1 * ctx.R0);
                ctx.R0 = mult2;
                uint _t21v = ctx.R4;
                uint _t22v = ctx.R0;
                uint adcb1 = (_t21v + _t22v);
                ctx.C = adcb1 < _t21v;
                ctx.V = ((int)((_t21v ^ adcb1) & (_t22v ^ adcb1))) < 0;
                ctx.R0 = adcb1;
                uint movs1 = 1U;
                ctx.N = unchecked((int)movs1) < 0;
                ctx.Z = movs1 == 0U;
                ctx.R1 = movs1;
                Cycles += CPUTiming.JumpCycles(0x0206A638U, true);
                ctx.R14 = 0x02072FAFU;
                Recomp.PushActiveCall(0x02072FAEU);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    // The second call takes the same unwind path, resuming at the advance step if
                    // allowed.
                    if (!Recomp.TryResumeAt(0x02072FAEU)) return;
                }
            resume_02072FAE:
                Cycles += CPUTiming.FetchCycles(0x02072FA0U, 2, true);
                // Moves to the next 8-byte entry and counts it. This step is also reached directly
                // from a skipped index or an unchanged slot.
                ctx.R5 = (ctx.R5 + 8U);
                ctx.R7 = (ctx.R7 + 1U);
            resume_02072FB2:
                Cycles += CPUTiming.FetchCycles(0x02072FA0U, 2, true);
                uint _t23v = ctx.R7;
                uint _t24v = 4U;
                uint subv2 = (_t23v - _t24v);
                ctx.N = unchecked((int)subv2) < 0;
                ctx.Z = subv2 == 0;
                ctx.C = _t23v >= _t24v;
                ctx.V = ((int)((_t23v ^ _t24v) & (_t23v ^ subv2))) < 0;
                // Signed test of R7 against 4: the loop ends after four entries, or earlier when
                // the next entry's first word is zero.
                if ((ctx.N == ctx.V))
                {
                    Cycles += CPUTiming.JumpCycles(0x02072FBCU, true);
                    goto resume_02072FBC;
                }
                Cycles += CPUTiming.FetchCycles(0x02072FA0U, 3, true);
                ctx.R0 = Loads.Word(ctx.R5);
                uint _t25v = ctx.R0;
                uint _t26v = 0U;
                uint subv3 = (_t25v - _t26v);
                ctx.N = unchecked((int)subv3) < 0;
                ctx.Z = subv3 == 0;
                ctx.C = _t25v >= _t26v;
                ctx.V = ((int)((_t25v ^ _t26v) & (_t25v ^ subv3))) < 0;
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02072EEEU, true);
                    goto resume_02072EEE;
                }
            resume_02072FBC:
                Cycles += (1 + CPUTiming.FetchCycles(0x02072FA0U, 1, true));
                uint _t27v;
                _t27v = ctx.R13;
                uint _t28v = _t27v;
                ctx.R1 = Memory.Read32(_t28v);
                ctx.R2 = Memory.Read32((_t28v + 4U));
                ctx.R3 = Memory.Read32((_t28v + 8U));
                ctx.R4 = Memory.Read32((_t28v + 12U));
                ctx.R5 = Memory.Read32((_t28v + 16U));
                ctx.R6 = Memory.Read32((_t28v + 20U));
                ctx.R7 = Memory.Read32((_t28v + 24U));
                uint _t29v = Memory.Read32((_t28v + 28U));
                Cycles -= CPUTiming.SequentialSaving(_t28v, 8, false);
                ctx.R13 = (_t27v + 32U);
                Cycles += CPUTiming.JumpCycles(_t29v, ((_t29v & 1U) != 0U));
                // The usual case: the popped target equals the caller's link, so the function
                // finishes by updating only the Thumb bit.
                if ((_t29v & ~1U) == entryLink) goto finish;
                // A target inside this function is matched against the block labels by a binary
                // split on the address before the switch.
                uint _t30v = (_t29v & ~1U);
                if (_t30v <= 0x02072F48U)
                {
                    if (_t30v <= 0x02072F22U)
                    {
                        if (_t30v <= 0x02072F0CU)
                        {
                            switch (_t30v)
                            {
                                case 0x02072EEEU: goto resume_02072EEE;
                                case 0x02072F0CU: goto resume_02072F0C;
                            }
                        }
                        else
                        {
                            switch (_t30v)
                            {
                                case 0x02072F10U: goto resume_02072F10;
                                case 0x02072F22U: goto resume_02072F22;
                            }
                        }
                    }
                    else
                    {
                        if (_t30v <= 0x02072F38U)
                        {
                            switch (_t30v)
                            {
                                case 0x02072F26U: goto resume_02072F26;
                                case 0x02072F38U: goto resume_02072F38;
                            }
                        }
                        else
                        {
                            switch (_t30v)
                            {
                                case 0x02072F3EU: goto resume_02072F3E;
                                case 0x02072F44U: goto resume_02072F44;
                                case 0x02072F48U: goto resume_02072F48;
                            }
                        }
                    }
                }
                else
                {
                    if (_t30v <= 0x02072F78U)
                    {
                        if (_t30v <= 0x02072F54U)
                        {
                            switch (_t30v)
                            {
                                case 0x02072F4AU: goto resume_02072F4A;
                                case 0x02072F54U: goto resume_02072F54;
                            }
                        }
                        else
                        {
                            switch (_t30v)
                            {
                                case 0x02072F60U: goto resume_02072F60;
                                case 0x02072F78U: goto resume_02072F78;
                            }
                        }
                    }
                    else
                    {
                        if (_t30v <= 0x02072F94U)
                        {
                            switch (_t30v)
                            {
                                case 0x02072F92U: goto resume_02072F92;
                                case 0x02072F94U: goto resume_02072F94;
                            }
                        }
                        else
                        {
                            switch (_t30v)
                            {
                                case 0x02072FAEU: goto resume_02072FAE;
                                case 0x02072FB2U: goto resume_02072FB2;
                                case 0x02072FBCU: goto resume_02072FBC;
                            }
                        }
                    }
                }
                {
                    // Any other address from 0x02072EE2 up to 0x02072FBE lands inside this
                    // function but on no label, so it is reported as an error instead of being
                    // jumped to.
                    if ((((_t29v & ~1U)) - 0x02072EE2U) < 0xDCU)
                    {
                        throw Recomp.JumpError("FUN_02072EE0", 0x02072FBCU, _t29v);
                    }
                    // Targets outside the function are run through an indirect jump, and then
                    // TailJump receives the R14 captured before that jump along with the entry
                    // link.
                    uint _t31v = ctx.R14;
                    Recomp.IndirectJump(ctx, _t29v);
                    Recomp.TailJump(ctx, _t31v, entryLink);
                }
            // The Thumb state bit (CPSR bit 5) is taken from bit 0 of the return address, as in an
            // interworking return.
            finish:
                ctx.WriteCPSR(((ctx.CPSR & ~32U) | ((_t29v & 1U) << 5)), 0xFF);
            }
        }
    }
}
