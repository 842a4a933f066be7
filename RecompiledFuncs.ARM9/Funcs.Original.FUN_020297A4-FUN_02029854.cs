/*
 * Runs three ARM9 routines against the emulated CPU context, memory and cycle scheduler, turning
 * each instruction into register, flag and memory updates plus cycle charges. FUN_020297A4 stores
 * a constant into the word at R0 and clears the word its second field points to. FUN_020297B8 and
 * FUN_02029854 each run between calls to FUN_02004984 and FUN_02004998, take a record pointer and
 * fill its fields, and call FUN_02029644 when a global word is nonzero. Every call is wrapped in
 * PushActiveCall/PopActiveCall. While unwinding, a routine either resumes at the label after that
 * call or returns, and on re-entry a pending resume address jumps straight to its label. Each
 * routine ends by jumping to a return address and copying that address's bit 0 into the CPSR T
 * flag.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using NTRModern.ARM9;
using static NTRModern.ARM9.CP15;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Stores the constant 0x20FACAC into the word at R0, then reads the pointer at R0+4 and,
        /// when it is nonzero, writes 0 to the word it points to. R0 is left unchanged, while R1,
        /// R2 and the N, Z, C, V flags are overwritten.
        /// </summary>
        public static void FUN_020297A4(RecompContext ctx)
        {
            string name = "FUN_020297A4";
            Recomp.NoteEntry(33724324u /* 0x20297A4 */);
            // Return address with bit 0 cleared, so the exit tests compare addresses whether the
            // caller returns in ARM or Thumb state.
            uint entryReturn = ctx.R14 & ~1u;
            // A pending resume at 0x20297B2 skips the whole body and goes straight to the return
            // jump below; any other pending state runs the body from the start.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33724338u /* 0x20297B2 */))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724320u /* 0x20297A0 */, 5, true);
                Recomp.NoteBlock(ctx, 33724324u /* 0x20297A4 */);
                // Pending scheduler events are serviced once the accumulated cycles reach
                // NextEvent, before any memory effect of the block.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33724324u /* 0x20297A4 */);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33724340u /* 0x20297B4 */);
                ctx.R1 = 34581676u /* 0x20FACAC */;
                ctx.R2 = Loads.Word(ctx.R0 + 4u); // LDR R2, [R0, #0x04]
                Write32(ctx.R0, ctx.R1); // STR R1, [R0]
                uint _cmpRn = ctx.R2;
                uint _cmpOperand2 = 0u;
                // CMP R2, #0: Z is set only when the pointer is zero; with a zero operand, C
                // always comes out set and V always clear.
                uint _cmpResult = _cmpRn - _cmpOperand2;
                ctx.N = (int)(_cmpResult) < 0;
                ctx.Z = _cmpResult == 0u;
                ctx.C = _cmpRn >= _cmpOperand2;
                ctx.V = (int)((_cmpRn ^ _cmpOperand2) & (_cmpRn ^ _cmpResult)) < 0;
                // A zero pointer branches straight to the return; otherwise MOVS leaves N clear
                // and Z set and stores 0 through the pointer. For example, [R0+4] = 0x02100000
                // makes the word at 0x02100000 zero.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33724338u /* 0x20297B2 */, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33724320u /* 0x20297A0 */, 2, true);
                    uint _movRd = 0u;
                    ctx.N = (int)(_movRd) < 0;
                    ctx.Z = _movRd == 0u;
                    ctx.R1 = _movRd;
                    Write32(ctx.R2, ctx.R1); // STR R1, [R2]
                }
            }
            // BX LR. Normally the target equals entryReturn and the loop breaks; a target of
            // 0x20297B2 re-runs the return itself, any other address inside the body is an error,
            // and an outside address is dispatched by IndirectJump and then TailJump toward
            // entryReturn.
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724320u /* 0x20297A0 */, 1, true);
                uint _jumpTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jumpTarget, (_jumpTarget & 1u) != 0u);
                if (((_jumpTarget & ~1u)) != entryReturn)
                {
                    if (((_jumpTarget & ~1u)) == 33724338u /* 0x20297B2 */)
                    {
                        continue;
                    }
                    // Unsigned subtraction makes this a single range test: a target below
                    // 0x20297A6 wraps to a huge value and passes through, while 0x20297B0 gives
                    // 0x20297B0 - 0x20297A6 = 10 < 18 and throws.
                    if (((_jumpTarget & ~1u) - 33724326u) < 18u /* 0x20297A6..0x20297B7 */)
                        throw Recomp.JumpError(name, 33724338u, _jumpTarget);
                    uint _next = ctx.R14;
                    Recomp.IndirectJump(ctx, _jumpTarget);
                    Recomp.TailJump(ctx, _next, entryReturn);
                }
                break;
            }

            // Sets CPSR bit 5 (T) from bit 0 of the return address and clears it otherwise, so an
            // odd return address resumes in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~((uint)0x00000020 /* T */)) | ((ctx.R14 & 1u) << 5), 0x000000FF /* EbiFsxc */);
        }

        /// <summary>
        /// Saves R1..R7 and LR, keeps R0..R3 in R5, R6, R4 and R7, and calls FUN_02004984, parking
        /// its R0 result at [SP+4] for the final FUN_02004998 call. It then picks a record, fills
        /// it from the arguments and a caller stack word, writes a kind of 2 or 3 into its first
        /// word, and returns 1 in R0.
        /// </summary>
        public static void FUN_020297B8(RecompContext ctx)
        {
            string name = "FUN_020297B8";
            Recomp.NoteEntry(33724344u /* 0x20297B8 */);
            uint entryReturn = ctx.R14 & ~1u;
            // The resume addresses are the points just after each call plus the branch targets the
            // end-of-routine dispatch can reach; each maps to its label, so re-entry continues
            // mid-body instead of re-running the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33724362u))
                    goto L_020297CA;
                if (Recomp.TakePendingResume(33724382u))
                    goto L_020297DE;
                if (Recomp.TakePendingResume(33724404u))
                    goto L_020297F4;
                if (Recomp.TakePendingResume(33724408u))
                    goto L_020297F8;
                if (Recomp.TakePendingResume(33724444u))
                    goto L_0202981C;
                if (Recomp.TakePendingResume(33724448u))
                    goto L_02029820;
                if (Recomp.TakePendingResume(33724450u))
                    goto L_02029822;
                if (Recomp.TakePendingResume(33724464u))
                    goto L_02029830;
                if (Recomp.TakePendingResume(33724474u))
                    goto L_0202983A;
            }

            // Fetch cost is charged per fetch-address group: four instructions from the 0x20297A0
            // group and five from the 0x20297C0 group.
            Scheduler.Cycles += CPUTiming.FetchCycles(33724320u /* 0x20297A0 */, 4, true) + CPUTiming.FetchCycles(33724352u /* 0x20297C0 */, 5, true);
            Recomp.NoteBlock(ctx, 33724344u /* 0x20297B8 */);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33724344u /* 0x20297B8 */);
            // PUSH {R1-R7, LR}: eight words are written upward from SP-32, so once SP drops by 32,
            // R1 sits at [SP] and LR at [SP+28].
            uint _swBase = ctx.R13;
            uint _swAddr = _swBase - 32u;
            Write32(_swAddr, ctx.R1); // STMDB R13!
            Write32(_swAddr + 4u, ctx.R2); // STMDB R13!
            Write32(_swAddr + 8u, ctx.R3); // STMDB R13!
            Write32(_swAddr + 12u, ctx.R4); // STMDB R13!
            Write32(_swAddr + 16u, ctx.R5); // STMDB R13!
            Write32(_swAddr + 20u, ctx.R6); // STMDB R13!
            Write32(_swAddr + 24u, ctx.R7); // STMDB R13!
            Write32(_swAddr + 28u, ctx.R14); // STMDB R13!
            // The timing model's saving for eight sequential stores is taken back off the cycle
            // count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_swAddr, 8, true);
            ctx.R13 = _swBase - 32u;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724480u /* 0x2029840 */);
            ctx.R0 = 34581164u /* 0x20FAAAC */;
            ctx.R6 = ctx.R1;
            ctx.R4 = ctx.R2;
            // ADDS R7, R3, #0 copies R3 while setting flags: N and Z follow R3, and C and V always
            // come out clear because nothing is added.
            uint _addRn = ctx.R3;
            uint _addOperand2 = 0u;
            uint _addResult = _addRn + _addOperand2;
            ctx.N = (int)(_addResult) < 0;
            ctx.Z = _addResult == 0u;
            ctx.C = _addResult < _addRn;
            ctx.V = (int)((_addRn ^ _addResult) & (_addOperand2 ^ _addResult)) < 0;
            ctx.R7 = _addResult;
            // [SP] and [SP+4] are reused as scratch over the saved R1 and R2 slots, so the final
            // pop restores these scratch values into R1 and R2 rather than the incoming ones.
            Write32(ctx.R13, ctx.R0); // STR R0, [R13]
            Scheduler.Cycles += CPUTiming.JumpCycles(33573252u /* 0x2004984 */, false);
            // The return address has bit 0 set so the callee's return lands in Thumb state; the
            // call is registered under the even address 0x20297CA, which is also the resume point.
            ctx.R14 = 33724363u /* 0x20297CB */;
            Recomp.PushActiveCall(33724362u /* 0x20297CA */);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // While unwinding, execution continues at the label after the call only if TryResumeAt
            // accepts this address; otherwise the routine returns at once without its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724362u /* 0x20297CA */))
                return;
L_020297CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724352u /* 0x20297C0 */, 5, true);
            // The R0 result of FUN_02004984 is kept at [SP+4] and reloaded into R0 just before
            // FUN_02004998 is called.
            Write32(ctx.R13 + 4u, ctx.R0); // STR R0, [R13, #0x04]
            ctx.R0 = 2u;
            // LSLS R0, R0, #30 turns 2 into 0x80000000, so the TST checks bit 31 of the third
            // argument in R4; C takes bit 2 of the old R0, which is 0 for the value 2.
            uint _lslN = ctx.R0 << 30;
            ctx.C = (ctx.R0 & 4u) != 0u;
            ctx.R0 = _lslN;
            uint _tstResult = ctx.R0 & ctx.R4;
            ctx.N = (int)(_tstResult) < 0;
            ctx.Z = _tstResult == 0u;
            // With bit 31 of R4 clear, the record comes from FUN_02029428; with it set, the table
            // path is tried first.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724404u /* 0x20297F4 */, true);
                goto L_020297F4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33724352u /* 0x20297C0 */, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724484u /* 0x2029844 */);
            ctx.R1 = 34771552u /* 0x2129260 */;
            ctx.R0 = Loads.Word(ctx.R1 + 24u); // LDR R0, [R1, #0x18]
            // The table path is taken only when the word at 0x2129260+0x18 is zero; a nonzero word
            // falls back to FUN_02029428.
            uint _subRn = ctx.R0;
            uint _subOperand2 = 0u;
            uint _subResult = _subRn - _subOperand2;
            ctx.N = (int)(_subResult) < 0;
            ctx.Z = _subResult == 0u;
            ctx.C = _subRn >= _subOperand2;
            ctx.V = (int)((_subRn ^ _subOperand2) & (_subRn ^ _subResult)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724382u /* 0x20297DE */, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724352u /* 0x20297C0 */, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33724404u /* 0x20297F4 */, true);
                goto L_020297F4;
            }
L_020297DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724352u /* 0x20297C0 */, 1, true) + CPUTiming.FetchCycles(33724384u /* 0x20297E0 */, 10, true);
            ctx.R0 = Loads.Halfword(ctx.R1 + 2u); // LDRH R0, [R1, #0x02]
            ctx.R2 = ctx.R0 - 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724488u /* 0x2029848 */);
            ctx.R0 = 511u;
            ctx.R0 = ctx.R0 & ctx.R2;
            Write16(ctx.R1 + 2u, (ushort)ctx.R0); // STRH R0, [R1, #0x02]
            // The index is re-read from the halfword just written instead of reusing R0, so the
            // multiply uses the value in memory.
            ctx.R2 = Loads.Halfword(ctx.R1 + 2u); // LDRH R2, [R1, #0x02]
            ctx.R1 = 24u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724492u /* 0x202984C */);
            ctx.R0 = 34771584u /* 0x2129280 */;
            uint _muDestRd = ctx.R2 * ctx.R1;
            ctx.R1 = _muDestRd;
            ctx.R0 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33724408u /* 0x20297F8 */, true);
            goto L_020297F8;
L_020297F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724384u /* 0x20297E0 */, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33723432u /* 0x2029428 */, true);
            ctx.R14 = 33724409u /* 0x20297F9 */;
            Recomp.PushActiveCall(33724408u /* 0x20297F8 */);
            Funcs.FUN_02029428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724408u /* 0x20297F8 */))
                return;
L_020297F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724384u /* 0x20297E0 */, 4, true) + CPUTiming.FetchCycles(33724416u /* 0x2029800 */, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724496u /* 0x2029850 */);
            ctx.R1 = 2147483647u /* 0x7FFFFFFF */;
            Write32(ctx.R0 + 8u, ctx.R5); // STR R5, [R0, #0x08]
            Write32(ctx.R0 + 20u, ctx.R6); // STR R6, [R0, #0x14]
            ctx.R1 = ctx.R1 & ctx.R4;
            Write32(ctx.R0 + 4u, ctx.R1); // STR R1, [R0, #0x04]
            ctx.R1 = Loads.Word(ctx.R13 + 32u); // LDR R1, [R13, #0x20]
            Write32(ctx.R0 + 12u, ctx.R7); // STR R7, [R0, #0x0C]
            Write32(ctx.R0 + 16u, ctx.R1); // STR R1, [R0, #0x10]
            // R1 = 2 is both the bit-1 mask and the kind. The record gets kind 2 if bit 1 is set
            // in the first argument, in the word at +20 or in the word at +4, and kind 3 only when
            // all three are clear. For example, R5 = 0x10, R6 = 0 and R4 = 0x80000002 leave 2 at
            // +4, giving kind 2.
            ctx.R1 = 2u;
            ctx.R2 = ctx.R5;
            uint _tstResult2 = ctx.R2 & ctx.R1;
            ctx.Z = _tstResult2 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724444u /* 0x202981C */, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724416u /* 0x2029800 */, 3, true);
                ctx.R2 = Loads.Word(ctx.R0 + 20u); // LDR R2, [R0, #0x14]
                uint _tst2Result = ctx.R2 & ctx.R1;
                ctx.Z = _tst2Result == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33724444u /* 0x202981C */, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33724416u /* 0x2029800 */, 3, true);
                    ctx.R2 = Loads.Word(ctx.R0 + 4u); // LDR R2, [R0, #0x04]
                    uint _tst3Result = ctx.R1 & ctx.R2;
                    ctx.Z = _tst3Result == 0u;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33724448u /* 0x2029820 */, true);
                        goto L_02029820;
                    }
                }
            }
L_0202981C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724416u /* 0x2029800 */, 2, true);
            ctx.R1 = 2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33724450u /* 0x2029822 */, true);
            goto L_02029822;
L_02029820:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724448u /* 0x2029820 */, 1, true);
            ctx.R1 = 3u;
L_02029822:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724448u /* 0x2029820 */, 5, true);
            // The kind goes into the record's first word. The same global word at 0x2129260+0x18
            // then decides whether FUN_02029644 is called, with R0 still the record and R1 holding
            // that word's value.
            Write32(ctx.R0, ctx.R1); // STR R1, [R0]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724484u /* 0x2029844 */);
            ctx.R1 = 34771552u /* 0x2129260 */;
            ctx.R1 = Loads.Word(ctx.R1 + 24u); // LDR R1, [R1, #0x18]
            uint _subRn2 = ctx.R1;
            uint _subOperand22 = 0u;
            uint _subResult2 = _subRn2 - _subOperand22;
            ctx.N = (int)(_subResult2) < 0;
            ctx.Z = _subResult2 == 0u;
            ctx.C = _subRn2 >= _subOperand22;
            ctx.V = (int)((_subRn2 ^ _subOperand22) & (_subRn2 ^ _subResult2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724464u /* 0x2029830 */, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724448u /* 0x2029820 */, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33723972u /* 0x2029644 */, true);
                ctx.R14 = 33724465u /* 0x2029831 */;
                Recomp.PushActiveCall(33724464u /* 0x2029830 */);
                Funcs.FUN_02029644(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724464u /* 0x2029830 */))
                    return;
            }
L_02029830:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724448u /* 0x2029820 */, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724480u /* 0x2029840 */);
            ctx.R0 = 34581164u /* 0x20FAAAC */;
            Write32(ctx.R13, ctx.R0); // STR R0, [R13]
            ctx.R0 = Loads.Word(ctx.R13 + 4u); // LDR R0, [R13, #0x04]
            Scheduler.Cycles += CPUTiming.JumpCycles(33573272u /* 0x2004998 */, false);
            ctx.R14 = 33724475u /* 0x202983B */;
            Recomp.PushActiveCall(33724474u /* 0x202983A */);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724474u /* 0x202983A */))
                return;
L_0202983A:
            Scheduler.Cycles += (1L /* N */) + CPUTiming.FetchCycles(33724448u /* 0x2029820 */, 2, true);
            uint _movRd2 = 1u;
            ctx.N = (int)(_movRd2) < 0;
            ctx.Z = _movRd2 == 0u;
            ctx.R0 = _movRd2;
            uint _ldmSrc = ctx.R13;
            uint _ldmBase = _ldmSrc;
            ctx.R1 = Read32(_ldmBase); // LDMIA R13!
            ctx.R2 = Read32(_ldmBase + 4u); // LDMIA R13!
            ctx.R3 = Read32(_ldmBase + 8u); // LDMIA R13!
            ctx.R4 = Read32(_ldmBase + 12u); // LDMIA R13!
            ctx.R5 = Read32(_ldmBase + 16u); // LDMIA R13!
            ctx.R6 = Read32(_ldmBase + 20u); // LDMIA R13!
            ctx.R7 = Read32(_ldmBase + 24u); // LDMIA R13!
            uint _ldmTarget = Read32(_ldmBase + 28u); // LDMIA R13!
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmBase, 8, false);
            ctx.R13 = _ldmSrc + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ldmTarget, (_ldmTarget & 1u) != 0u);
            // A popped return address inside this routine maps to its label; unmatched addresses
            // in 0x20297BA..0x2029853 throw, and any other address goes through IndirectJump and
            // then TailJump toward entryReturn.
            if (((_ldmTarget & ~1u)) != entryReturn)
            {
                switch (_ldmTarget & ~1u)
                {
                    case 33724382u /* 0x20297DE */:
                        goto L_020297DE;
                    case 33724404u /* 0x20297F4 */:
                        goto L_020297F4;
                    case 33724408u /* 0x20297F8 */:
                        goto L_020297F8;
                    case 33724444u /* 0x202981C */:
                        goto L_0202981C;
                    case 33724448u /* 0x2029820 */:
                        goto L_02029820;
                    case 33724450u /* 0x2029822 */:
                        goto L_02029822;
                    case 33724464u /* 0x2029830 */:
                        goto L_02029830;
                }
                // For example, target 0x20297C0 is 6 past 0x20297BA, which is below 154, and
                // matches no case, so it throws.
                if (((_ldmTarget & ~1u) - 33724346u) < 154u /* 0x20297BA..0x2029853 */)
                    throw Recomp.JumpError(name, 33724476u, _ldmTarget);
                uint _next = ctx.R14;
                Recomp.IndirectJump(ctx, _ldmTarget);
                Recomp.TailJump(ctx, _next, entryReturn);
            }

            // The T flag on return follows bit 0 of the popped PC, not of the LR present on entry.
            ctx.WriteCPSR((ctx.CPSR & ~((uint)0x00000020 /* T */)) | ((_ldmTarget & 1u) << 5), 0x000000FF /* EbiFsxc */);
        }

        /// <summary>
        /// Saves R2, R3, R4 and LR, keeps the first argument in R4, and runs between FUN_02004984
        /// and FUN_02004998 with the first call's result parked at [SP+4]. The record from
        /// FUN_02029428 gets 8 in its first word and the argument at +12, and FUN_02029644 runs
        /// only when the word at 0x2129260+0x18 is nonzero. R0 on return is whatever FUN_02004998
        /// leaves.
        /// </summary>
        public static void FUN_02029854(RecompContext ctx)
        {
            string name = "FUN_02029854";
            Recomp.NoteEntry(33724500u /* 0x2029854 */);
            uint entryReturn = ctx.R14 & ~1u;
            // There are four resume points, one after each call; each skips the prologue and the
            // calls already made.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33724512u))
                    goto L_02029860;
                if (Recomp.TakePendingResume(33724518u))
                    goto L_02029866;
                if (Recomp.TakePendingResume(33724536u))
                    goto L_02029878;
                if (Recomp.TakePendingResume(33724546u))
                    goto L_02029882;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33724480u /* 0x2029840 */, 6, true);
            Recomp.NoteBlock(ctx, 33724500u /* 0x2029854 */);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33724500u /* 0x2029854 */);
            // PUSH {R2-R4, LR} builds a 16-byte frame with R2 at [SP] and LR at [SP+12]. The [SP]
            // and [SP+4] slots are later overwritten by the constant and the FUN_02004984 result,
            // so R2 and R3 come back as those values.
            uint _swBase = ctx.R13;
            uint _swAddr = _swBase - 16u;
            Write32(_swAddr, ctx.R2); // STMDB R13!
            Write32(_swAddr + 4u, ctx.R3); // STMDB R13!
            Write32(_swAddr + 8u, ctx.R4); // STMDB R13!
            Write32(_swAddr + 12u, ctx.R14); // STMDB R13!
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_swAddr, 4, true);
            ctx.R13 = _swBase - 16u;
            // ADDS R4, R0, #0 keeps the argument in R4 across the calls; N and Z follow it, and C
            // and V always end clear.
            uint _add2Rn = ctx.R0;
            uint _add2Operand2 = 0u;
            uint _add2Result = _add2Rn + _add2Operand2;
            ctx.N = (int)(_add2Result) < 0;
            ctx.Z = _add2Result == 0u;
            ctx.C = _add2Result < _add2Rn;
            ctx.V = (int)((_add2Rn ^ _add2Result) & (_add2Operand2 ^ _add2Result)) < 0;
            ctx.R4 = _add2Result;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724548u /* 0x2029884 */);
            ctx.R0 = 34581164u /* 0x20FAAAC */;
            Write32(ctx.R13, ctx.R0); // STR R0, [R13]
            Scheduler.Cycles += CPUTiming.JumpCycles(33573252u /* 0x2004984 */, false);
            ctx.R14 = 33724513u /* 0x2029861 */;
            Recomp.PushActiveCall(33724512u /* 0x2029860 */);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724512u /* 0x2029860 */))
                return;
L_02029860:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724512u /* 0x2029860 */, 3, true);
            Write32(ctx.R13 + 4u, ctx.R0); // STR R0, [R13, #0x04]
            Scheduler.Cycles += CPUTiming.JumpCycles(33723432u /* 0x2029428 */, true);
            ctx.R14 = 33724519u /* 0x2029867 */;
            Recomp.PushActiveCall(33724518u /* 0x2029866 */);
            Funcs.FUN_02029428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724518u /* 0x2029866 */))
                return;
L_02029866:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724512u /* 0x2029860 */, 7, true);
            ctx.R1 = 8u;
            Write32(ctx.R0, ctx.R1); // STR R1, [R0]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724552u /* 0x2029888 */);
            ctx.R1 = 34771552u /* 0x2129260 */;
            Write32(ctx.R0 + 12u, ctx.R4); // STR R4, [R0, #0x0C]
            ctx.R1 = Loads.Word(ctx.R1 + 24u); // LDR R1, [R1, #0x18]
            uint _subRn = ctx.R1;
            uint _subOperand2 = 0u;
            uint _subResult = _subRn - _subOperand2;
            ctx.N = (int)(_subResult) < 0;
            ctx.Z = _subResult == 0u;
            ctx.C = _subRn >= _subOperand2;
            ctx.V = (int)((_subRn ^ _subOperand2) & (_subRn ^ _subResult)) < 0;
            // A zero global word skips FUN_02029644; a nonzero word calls it with R0 still the
            // record and R1 holding the loaded word.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33724536u /* 0x2029878 */, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33724512u /* 0x2029860 */, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33723972u /* 0x2029644 */, true);
                ctx.R14 = 33724537u /* 0x2029879 */;
                Recomp.PushActiveCall(33724536u /* 0x2029878 */);
                Funcs.FUN_02029644(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724536u /* 0x2029878 */))
                    return;
            }
L_02029878:
            Scheduler.Cycles += CPUTiming.FetchCycles(33724512u /* 0x2029860 */, 4, true) + CPUTiming.FetchCycles(33724544u /* 0x2029880 */, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33724548u /* 0x2029884 */);
            ctx.R0 = 34581164u /* 0x20FAAAC */;
            Write32(ctx.R13, ctx.R0); // STR R0, [R13]
            ctx.R0 = Loads.Word(ctx.R13 + 4u); // LDR R0, [R13, #0x04]
            Scheduler.Cycles += CPUTiming.JumpCycles(33573272u /* 0x2004998 */, false);
            ctx.R14 = 33724547u /* 0x2029883 */;
            Recomp.PushActiveCall(33724546u /* 0x2029882 */);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33724546u /* 0x2029882 */))
                return;
L_02029882:
            Scheduler.Cycles += (1L /* N */) + CPUTiming.FetchCycles(33724544u /* 0x2029880 */, 1, true);
            uint _ldmSrc = ctx.R13;
            uint _ldmBase = _ldmSrc;
            ctx.R2 = Read32(_ldmBase); // LDMIA R13!
            ctx.R3 = Read32(_ldmBase + 4u); // LDMIA R13!
            ctx.R4 = Read32(_ldmBase + 8u); // LDMIA R13!
            uint _ldmTarget = Read32(_ldmBase + 12u); // LDMIA R13!
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmBase, 4, false);
            ctx.R13 = _ldmSrc + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ldmTarget, (_ldmTarget & 1u) != 0u);
            // Inside this routine, only 0x2029878 is accepted as a return target, and it re-runs
            // the FUN_02004998 sequence. Other addresses in 0x2029856..0x202988B throw, and
            // outside addresses go through IndirectJump and TailJump.
            if (((_ldmTarget & ~1u)) != entryReturn)
            {
                if (((_ldmTarget & ~1u)) == 33724536u /* 0x2029878 */)
                {
                    goto L_02029878;
                }
                if (((_ldmTarget & ~1u) - 33724502u) < 54u /* 0x2029856..0x202988B */)
                    throw Recomp.JumpError(name, 33724546u, _ldmTarget);
                uint _next = ctx.R14;
                Recomp.IndirectJump(ctx, _ldmTarget);
                Recomp.TailJump(ctx, _next, entryReturn);
            }

            ctx.WriteCPSR((ctx.CPSR & ~((uint)0x00000020 /* T */)) | ((_ldmTarget & 1u) << 5), 0x000000FF /* EbiFsxc */);
        }
    }
}
}
