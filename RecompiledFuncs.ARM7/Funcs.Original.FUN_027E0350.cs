/*
 * Runs a guest ARM7 routine as an endless loop over the register context ctx and the
 * NTRModern.ARM7 memory and scheduler. After pushing R3–R7 and R14 on the guest stack, each pass
 * calls FUN_027E056C, reads a halfword index from 0x027F62C8 and dispatches through a table of
 * signed halfword offsets to a handler. Each handler calls a helper with R0 set to R5, R5+2 or
 * R5+4, stores zero (or R6/R7) at R4+0x54, and leaves a code in R0 and a status of 0, 1 or 2 in
 * R1. All three exits call FUN_027E0310 with that pair and branch back to the loop head. Cycle
 * costs go to Scheduler.Cycles throughout, and pending resumes let a later call re-enter at any
 * listed label.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all guest state from ctx and the NTRModern.ARM7 globals and returns nothing. Every
        /// path that neither throws nor unwinds ends by branching back to L_0x027E035A, so the
        /// caller regains control only through the unwinding returns that follow each call.
        /// </summary>
        public static void FUN_027E0350(RecompContext ctx)
        {
            // NoteEntry runs before the resume check, so it is recorded both for fresh calls and
            // for re-entries that jump straight to a label below.
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E0350);
            // When a resume is pending, each label is offered to TakePendingResume in address
            // order and the first one accepted is jumped to. That skips the prologue, so R4–R7 and
            // R13 are not reset and keep whatever ctx already holds. If no label is accepted,
            // control falls through to the normal entry.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                // The candidates cover every call return site (0x027E035A's call returns to
                // 0x027E0364, for example), the dispatch block 0x027E036E, each handler start and
                // each shared exit such as 0x027E054C and 0x027E0554.
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E035Au))
                {
                    goto L_0x027E035A;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0364u))
                {
                    goto L_0x027E0364;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E036Eu))
                {
                    goto L_0x027E036E;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E03CEu))
                {
                    goto L_0x027E03CE;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E03D2u))
                {
                    goto L_0x027E03D2;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E03D8u))
                {
                    goto L_0x027E03D8;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E03E2u))
                {
                    goto L_0x027E03E2;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E03EAu))
                {
                    goto L_0x027E03EA;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E03F0u))
                {
                    goto L_0x027E03F0;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E03F8u))
                {
                    goto L_0x027E03F8;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E03FEu))
                {
                    goto L_0x027E03FE;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0406u))
                {
                    goto L_0x027E0406;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E040Cu))
                {
                    goto L_0x027E040C;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0414u))
                {
                    goto L_0x027E0414;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E041Au))
                {
                    goto L_0x027E041A;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0424u))
                {
                    goto L_0x027E0424;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E042Cu))
                {
                    goto L_0x027E042C;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0432u))
                {
                    goto L_0x027E0432;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E043Cu))
                {
                    goto L_0x027E043C;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0444u))
                {
                    goto L_0x027E0444;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E044Au))
                {
                    goto L_0x027E044A;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0456u))
                {
                    goto L_0x027E0456;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E045Eu))
                {
                    goto L_0x027E045E;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0464u))
                {
                    goto L_0x027E0464;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E046Cu))
                {
                    goto L_0x027E046C;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0472u))
                {
                    goto L_0x027E0472;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E047Au))
                {
                    goto L_0x027E047A;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0480u))
                {
                    goto L_0x027E0480;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0488u))
                {
                    goto L_0x027E0488;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E048Eu))
                {
                    goto L_0x027E048E;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0496u))
                {
                    goto L_0x027E0496;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E049Cu))
                {
                    goto L_0x027E049C;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04A4u))
                {
                    goto L_0x027E04A4;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04AAu))
                {
                    goto L_0x027E04AA;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04B0u))
                {
                    goto L_0x027E04B0;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04B8u))
                {
                    goto L_0x027E04B8;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04BEu))
                {
                    goto L_0x027E04BE;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04C6u))
                {
                    goto L_0x027E04C6;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04CCu))
                {
                    goto L_0x027E04CC;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04D8u))
                {
                    goto L_0x027E04D8;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04E0u))
                {
                    goto L_0x027E04E0;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04E6u))
                {
                    goto L_0x027E04E6;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04F2u))
                {
                    goto L_0x027E04F2;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E04FAu))
                {
                    goto L_0x027E04FA;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0500u))
                {
                    goto L_0x027E0500;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E050Au))
                {
                    goto L_0x027E050A;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E050Eu))
                {
                    goto L_0x027E050E;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0516u))
                {
                    goto L_0x027E0516;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E051Cu))
                {
                    goto L_0x027E051C;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0524u))
                {
                    goto L_0x027E0524;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E052Au))
                {
                    goto L_0x027E052A;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0532u))
                {
                    goto L_0x027E0532;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0538u))
                {
                    goto L_0x027E0538;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0540u))
                {
                    goto L_0x027E0540;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0546u))
                {
                    goto L_0x027E0546;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E054Cu))
                {
                    goto L_0x027E054C;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E054Eu))
                {
                    goto L_0x027E054E;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0552u))
                {
                    goto L_0x027E0552;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E0554u))
                {
                    goto L_0x027E0554;
                }
            }
            // Each block charges its cost to Scheduler.Cycles before doing its work. NoteBlock and
            // the event check occur only at the blocks 0x027E0350, 0x027E035A and 0x027E054E, so
            // events are serviced at the loop head and before the FUN_027E0310 call on each pass.
            NTRModern.ARM7.Scheduler.Cycles += 68;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E0350);
            // HandleEvents runs only once the running count has reached NextEvent, and it receives
            // the current block address.
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E0350);
            // Push of six registers: words go upward from R13-24, so R3 lands lowest and R14 at
            // R13-4. For example, R13 = 0x0380FF00 gives stores at 0x0380FEE8 through 0x0380FEFC.
            var maskedValue = ctx.R13;
            var maskedValue2 = maskedValue - 24;
            NTRModern.ARM7.Memory.Write32(maskedValue2, ctx.R3);
            NTRModern.ARM7.Memory.Write32(maskedValue2 + 4, ctx.R4);
            NTRModern.ARM7.Memory.Write32(maskedValue2 + 8, ctx.R5);
            NTRModern.ARM7.Memory.Write32(maskedValue2 + 12, ctx.R6);
            NTRModern.ARM7.Memory.Write32(maskedValue2 + 16, ctx.R7);
            NTRModern.ARM7.Memory.Write32(maskedValue2 + 20, ctx.R14);
            // SequentialSaving is subtracted, so it lowers the 68 cycles charged above by whatever
            // CPUTiming computes for six consecutive word stores starting at maskedValue2.
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(maskedValue2, 6);
            // R13 is lowered only after the stores and no path in this method raises it again, so
            // the stack stays 24 bytes lower for the life of the loop.
            ctx.R13 = maskedValue - 24;
            // R5 and R4 are base addresses used by the handlers: R5, R5+2 or R5+4 becomes the
            // helper argument, and R4+0x54 is the word each handler overwrites. R6 and R7 are
            // zeroed here so the zero-result branches of handlers 0x027E0414 and 0x027E042C can
            // store them.
            ctx.R5 = 0x02FFFDE8;
            ctx.R4 = 0x027F6270;
            ctx.R6 = 0;
            ctx.R7 = 0;
            // Loop head. Every handler path returns here via L_0x027E0552 after FUN_027E0310 has
            // been called.
            L_0x027E035A:
            NTRModern.ARM7.Scheduler.Cycles += 32;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E035A);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E035A);
            // Arguments for FUN_027E056C are R0 = 0x027F60F0, R1 = the current stack top (the slot
            // holding the saved R3, the same address on every pass) and R2 = 1.
            ctx.R0 = 0x027F60F0;
            ctx.R1 = ctx.R13;
            uint maskedValue3 = 1;
            // The MOVS of 1 sets N and Z from the value 1, so both end false. C and V keep their
            // previous values.
            ctx.N = ((int)maskedValue3 < 0);
            ctx.Z = maskedValue3 == 0;
            ctx.R2 = maskedValue3;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // R14 receives the return-site address with bit 0 set, the ARM convention for a Thumb
            // return address. The same pattern comes before every call in this method.
            ctx.R14 = 0x027E0365;
            // PushActiveCall and PopActiveCall bracket the call with the return-site address
            // 0x027E0364, which is the address later passed to TryResumeAt.
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E0364);
            Funcs.FUN_027E056C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            // If the callee left the runtime unwinding, this method returns at once unless
            // TryResumeAt accepts 0x027E0364. In that case execution continues at the return site
            // as after an ordinary return. The same check follows every call below.
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E0364u)) return;
            L_0x027E0364:
            NTRModern.ARM7.Scheduler.Cycles += 32;
            // R0 = the 16-bit value at 0x027F62B0 + 24 = 0x027F62C8, zero-extended. It is the
            // table index below, and if it is out of range it stays in R0 for L_0x027E0554.
            ctx.R0 = 0x027F62B0;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 24);
            var maskedValue4 = ctx.R0;
            // This is CMP R0, #41 followed by an unsigned-higher branch. R0 = 42 gives 42 - 41 = 1
            // with C set and Z clear and leaves, while R0 = 41 gives Z set and stays. The table is
            // therefore indexed only with 0 to 41.
            uint maskedValue5 = 41;
            var maskedValue6 = maskedValue4 - maskedValue5;
            ctx.Z = (maskedValue6 == 0);
            ctx.C = maskedValue4 >= maskedValue5;
            // V is set only when the operands differ in sign and the result's sign differs from
            // R0's. The branch tests only C and Z.
            ctx.V = ((int)(((maskedValue4 ^ maskedValue5) & (maskedValue4 ^ maskedValue6)) & 0x80000000) < 0);
            if (ctx.C && !ctx.Z)
            {
                // The taken branch is charged 2 more cycles than the fall-through path, which pays
                // only the 18 below.
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 18;
                goto L_0x027E0554;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            L_0x027E036E:
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // R0 + R0 doubles the index because table entries are halfwords. V is computed for the
            // add, but N, Z and C are not touched here.
            var maskedValue7 = ctx.R0;
            var maskedValue8 = ctx.R0;
            var maskedValue9 = maskedValue7 + maskedValue8;
            ctx.V = ((int)(((maskedValue7 ^ maskedValue9) & (maskedValue8 ^ maskedValue9)) & 0x80000000) < 0);
            ctx.R1 = maskedValue9;
            // The entry address is index*2 + 0x027E0374 + 6, so entry i sits at 0x027E037A + 2*i.
            // Index 0 reads 0x027E037A and index 41 reads 0x027E03CC.
            ctx.R1 = ctx.R1 + 0x027E0374;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 6);
            // Shifting left 16 and then arithmetic right 16 sign-extends the loaded halfword, so
            // an offset of 0xFFF0 becomes -16 and targets can lie before the base.
            ctx.R1 = (uint)ctx.R1 << 16;
            var maskedValue10 = ((int)ctx.R1 >> 16);
            ctx.N = (maskedValue10 < 0);
            ctx.Z = maskedValue10 == 0;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = (uint)maskedValue10;
            // Target = 0x027E037C + signed offset. For example, an entry of 0x0052 gives
            // 0x027E03CE, the first case.
            var maskedValue11 = 0x027E037C + ctx.R1;
            // JumpCycles charges the computed jump before the switch runs, whether or not the
            // target matches a case.
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(maskedValue11, true);
            // Bit 0 is masked off before matching, so an odd offset still selects the even label.
            // Any address not listed throws SwitchError with this routine's name, the dispatch
            // site 0x027E0378 and the unmasked target.
            switch (maskedValue11 & ~1u)
            {
                case 0x027E03CE:
                    goto L_0x027E03CE;
                case 0x027E03D8:
                    goto L_0x027E03D8;
                case 0x027E03EA:
                    goto L_0x027E03EA;
                case 0x027E03F8:
                    goto L_0x027E03F8;
                case 0x027E0406:
                    goto L_0x027E0406;
                case 0x027E0414:
                    goto L_0x027E0414;
                case 0x027E042C:
                    goto L_0x027E042C;
                case 0x027E0444:
                    goto L_0x027E0444;
                case 0x027E045E:
                    goto L_0x027E045E;
                case 0x027E046C:
                    goto L_0x027E046C;
                case 0x027E047A:
                    goto L_0x027E047A;
                case 0x027E0488:
                    goto L_0x027E0488;
                case 0x027E0496:
                    goto L_0x027E0496;
                case 0x027E04A4:
                    goto L_0x027E04A4;
                case 0x027E04B8:
                    goto L_0x027E04B8;
                case 0x027E04C6:
                    goto L_0x027E04C6;
                case 0x027E04E0:
                    goto L_0x027E04E0;
                case 0x027E04FA:
                    goto L_0x027E04FA;
                case 0x027E0516:
                    goto L_0x027E0516;
                case 0x027E0524:
                    goto L_0x027E0524;
                case 0x027E0532:
                    goto L_0x027E0532;
                case 0x027E0540:
                    goto L_0x027E0540;
                case 0x027E0554:
                    goto L_0x027E0554;
                default:
                    throw LibRecomp.ARM7.Recomp.SwitchError("FUN_027E0350", 0x027E0378, maskedValue11);
            }
            // Handler at 0x027E03CE. It calls FUN_027E0624 with R0 still holding the table index,
            // then stores 0 at R4+0x54 and reaches L_0x027E054C with R0 = 0. FUN_027E0310
            // therefore gets R0 = 0 and R1 = 0.
            L_0x027E03CE:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E03D3;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E03D2);
            Funcs.FUN_027E0624(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E03D2u)) return;
            // Return site of handler 0x027E03CE. Resuming here only does the store and exit,
            // without repeating the call.
            L_0x027E03D2:
            NTRModern.ARM7.Scheduler.Cycles += 20;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E03D8. It reads the halfword at R5 and keeps only bit 1 (LSL 30 then
            // LSR 31), so 0x0002 gives 1 and 0x0001 gives 0. That bit goes to FUN_027E068C in R0.
            L_0x027E03D8:
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5);
            ctx.R0 = (uint)ctx.R0 << 30;
            var maskedValue12 = ctx.R0 >> 31;
            ctx.N = ((int)maskedValue12 < 0);
            ctx.Z = maskedValue12 == 0;
            // C takes the last bit shifted out by the LSR, which is bit 0 of the loaded halfword.
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = maskedValue12;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E03E3;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E03E2);
            Funcs.FUN_027E068C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E03E2u)) return;
            L_0x027E03E2:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // Clears the word at R4+0x54, then sets the code R0 = 1 for FUN_027E0310. Status 0
            // follows at L_0x027E054C.
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 1;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E03EA. ADDS R0, R5, #0 passes R5 itself to FUN_027E076C. Adding zero
            // leaves C and V false, and Z is set only if R5 is 0.
            L_0x027E03EA:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue13 = ctx.R5;
            uint maskedValue14 = 0;
            var maskedValue15 = maskedValue13 + maskedValue14;
            ctx.N = ((int)maskedValue15 < 0);
            ctx.Z = maskedValue15 == 0;
            ctx.C = maskedValue15 < maskedValue13;
            ctx.V = ((int)(((maskedValue13 ^ maskedValue15) & (maskedValue14 ^ maskedValue15)) & 0x80000000) < 0);
            ctx.R0 = maskedValue15;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E03F1;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E03F0);
            Funcs.FUN_027E076C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E03F0u)) return;
            // Return site of handler 0x027E03EA. It stores 0 at R4+0x54 and passes code 0x10 with
            // status 0.
            L_0x027E03F0:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x10;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E03F8. It has the same shape as 0x027E03EA but calls FUN_027E07B8 on
            // R5 and uses code 0x11.
            L_0x027E03F8:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue16 = ctx.R5;
            uint maskedValue17 = 0;
            var maskedValue18 = maskedValue16 + maskedValue17;
            ctx.N = ((int)maskedValue18 < 0);
            ctx.Z = maskedValue18 == 0;
            ctx.C = maskedValue18 < maskedValue16;
            ctx.V = ((int)(((maskedValue16 ^ maskedValue18) & (maskedValue17 ^ maskedValue18)) & 0x80000000) < 0);
            ctx.R0 = maskedValue18;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E03FF;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E03FE);
            Funcs.FUN_027E07B8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E03FEu)) return;
            L_0x027E03FE:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x11;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E0406. It passes R5 + 4 to FUN_027E07D8. ADDS of 4 sets C only when
            // R5 is 0xFFFFFFFC or above, where the sum wraps.
            L_0x027E0406:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue19 = ctx.R5;
            uint maskedValue20 = 4;
            var maskedValue21 = maskedValue19 + maskedValue20;
            ctx.N = ((int)maskedValue21 < 0);
            ctx.Z = maskedValue21 == 0;
            ctx.C = maskedValue21 < maskedValue19;
            ctx.V = ((int)(((maskedValue19 ^ maskedValue21) & (maskedValue20 ^ maskedValue21)) & 0x80000000) < 0);
            ctx.R0 = maskedValue21;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E040D;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E040C);
            Funcs.FUN_027E07D8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E040Cu)) return;
            // Return site of handler 0x027E0406. It clears R4+0x54 and passes code 0x12 with
            // status 0.
            L_0x027E040C:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x12;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E0414. It calls FUN_027E0824 on R5 + 4, and unlike the plain
            // handlers its status depends on the R0 the callee returns.
            L_0x027E0414:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue22 = ctx.R5;
            uint maskedValue23 = 4;
            var maskedValue24 = maskedValue22 + maskedValue23;
            ctx.N = ((int)maskedValue24 < 0);
            ctx.Z = maskedValue24 == 0;
            ctx.C = maskedValue24 < maskedValue22;
            ctx.V = ((int)(((maskedValue22 ^ maskedValue24) & (maskedValue23 ^ maskedValue24)) & 0x80000000) < 0);
            ctx.R0 = maskedValue24;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E041B;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E041A);
            Funcs.FUN_027E0824(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E041Au)) return;
            L_0x027E041A:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // CMP R0, #0: C always ends set because any unsigned value is at least 0, V ends
            // false, and only Z carries information.
            var maskedValue25 = ctx.R0;
            uint maskedValue26 = 0;
            var maskedValue27 = maskedValue25 - maskedValue26;
            ctx.Z = (maskedValue27 == 0);
            ctx.C = maskedValue25 >= maskedValue26;
            ctx.V = ((int)(((maskedValue25 ^ maskedValue26) & (maskedValue25 ^ maskedValue27)) & 0x80000000) < 0);
            // A zero result stores R6 (zeroed at entry) at R4+0x54 and goes to L_0x027E050A, which
            // sets status R1 = 2. A non-zero result falls into L_0x027E0424 instead, which sets
            // status 0. Both keep code 0x13.
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 20;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R6);
                ctx.R0 = 0x13;
                NTRModern.ARM7.Scheduler.Cycles += 18;
                goto L_0x027E050A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // Non-zero-result tail of handler 0x027E0414, also accepted as a resume point. It
            // clears R4+0x54 and exits with status 0.
            L_0x027E0424:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x13;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E042C. It mirrors 0x027E0414 with FUN_027E08B8 on R5 + 4 and code
            // 0x14.
            L_0x027E042C:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue28 = ctx.R5;
            uint maskedValue29 = 4;
            var maskedValue30 = maskedValue28 + maskedValue29;
            ctx.N = ((int)maskedValue30 < 0);
            ctx.Z = maskedValue30 == 0;
            ctx.C = maskedValue30 < maskedValue28;
            ctx.V = ((int)(((maskedValue28 ^ maskedValue30) & (maskedValue29 ^ maskedValue30)) & 0x80000000) < 0);
            ctx.R0 = maskedValue30;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E0433;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E0432);
            Funcs.FUN_027E08B8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E0432u)) return;
            L_0x027E0432:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var maskedValue31 = ctx.R0;
            uint maskedValue32 = 0;
            var maskedValue33 = maskedValue31 - maskedValue32;
            ctx.Z = (maskedValue33 == 0);
            ctx.C = maskedValue31 >= maskedValue32;
            ctx.V = ((int)(((maskedValue31 ^ maskedValue32) & (maskedValue31 ^ maskedValue33)) & 0x80000000) < 0);
            // Zero-result branch of handler 0x027E042C. It stores R7 (zeroed at entry) rather than
            // R6 and then takes status 2.
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 20;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R7);
                ctx.R0 = 0x14;
                NTRModern.ARM7.Scheduler.Cycles += 18;
                goto L_0x027E050A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // Non-zero-result tail of handler 0x027E042C. It uses code 0x14 with status 0.
            L_0x027E043C:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x14;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E0444. It calls FUN_027E0944 on R5 + 4 and uses code 0x15.
            L_0x027E0444:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue34 = ctx.R5;
            uint maskedValue35 = 4;
            var maskedValue36 = maskedValue34 + maskedValue35;
            ctx.N = ((int)maskedValue36 < 0);
            ctx.Z = maskedValue36 == 0;
            ctx.C = maskedValue36 < maskedValue34;
            ctx.V = ((int)(((maskedValue34 ^ maskedValue36) & (maskedValue35 ^ maskedValue36)) & 0x80000000) < 0);
            ctx.R0 = maskedValue36;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E044B;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E044A);
            Funcs.FUN_027E0944(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E044Au)) return;
            L_0x027E044A:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var maskedValue37 = ctx.R0;
            uint maskedValue38 = 0;
            var maskedValue39 = maskedValue37 - maskedValue38;
            ctx.Z = (maskedValue39 == 0);
            ctx.C = maskedValue37 >= maskedValue38;
            ctx.V = ((int)(((maskedValue37 ^ maskedValue38) & (maskedValue37 ^ maskedValue39)) & 0x80000000) < 0);
            // Here the zero-result branch stores a freshly loaded 0 from R0, not R6 or R7, before
            // taking status 2 at L_0x027E050A. That costs 22 cycles instead of 20.
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R0 = 0;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
                ctx.R0 = 0x15;
                NTRModern.ARM7.Scheduler.Cycles += 18;
                goto L_0x027E050A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // Non-zero-result tail of handler 0x027E0444. It uses code 0x15 with status 0.
            L_0x027E0456:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x15;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E045E. It calls FUN_027E09CC on R5, and the result is ignored. It
            // always exits with code 0x16 and status 0.
            L_0x027E045E:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue40 = ctx.R5;
            uint maskedValue41 = 0;
            var maskedValue42 = maskedValue40 + maskedValue41;
            ctx.N = ((int)maskedValue42 < 0);
            ctx.Z = maskedValue42 == 0;
            ctx.C = maskedValue42 < maskedValue40;
            ctx.V = ((int)(((maskedValue40 ^ maskedValue42) & (maskedValue41 ^ maskedValue42)) & 0x80000000) < 0);
            ctx.R0 = maskedValue42;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E0465;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E0464);
            Funcs.FUN_027E09CC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E0464u)) return;
            L_0x027E0464:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x16;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E046C. It calls FUN_027E0A18 on R5 + 2, the only half-word step
            // apart from handler 0x027E0524. It uses code 0x17 and status 0.
            L_0x027E046C:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue43 = ctx.R5;
            uint maskedValue44 = 2;
            var maskedValue45 = maskedValue43 + maskedValue44;
            ctx.N = ((int)maskedValue45 < 0);
            ctx.Z = maskedValue45 == 0;
            ctx.C = maskedValue45 < maskedValue43;
            ctx.V = ((int)(((maskedValue43 ^ maskedValue45) & (maskedValue44 ^ maskedValue45)) & 0x80000000) < 0);
            ctx.R0 = maskedValue45;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E0473;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E0472);
            Funcs.FUN_027E0A18(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E0472u)) return;
            L_0x027E0472:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x17;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E047A. It calls FUN_027E0A64 on R5 + 4 and uses code 0x18 with
            // status 0.
            L_0x027E047A:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue46 = ctx.R5;
            uint maskedValue47 = 4;
            var maskedValue48 = maskedValue46 + maskedValue47;
            ctx.N = ((int)maskedValue48 < 0);
            ctx.Z = maskedValue48 == 0;
            ctx.C = maskedValue48 < maskedValue46;
            ctx.V = ((int)(((maskedValue46 ^ maskedValue48) & (maskedValue47 ^ maskedValue48)) & 0x80000000) < 0);
            ctx.R0 = maskedValue48;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E0481;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E0480);
            Funcs.FUN_027E0A64(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E0480u)) return;
            L_0x027E0480:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x18;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E0488. It calls FUN_027E0AB0 on R5 + 4 and uses code 0x19 with
            // status 0.
            L_0x027E0488:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue49 = ctx.R5;
            uint maskedValue50 = 4;
            var maskedValue51 = maskedValue49 + maskedValue50;
            ctx.N = ((int)maskedValue51 < 0);
            ctx.Z = maskedValue51 == 0;
            ctx.C = maskedValue51 < maskedValue49;
            ctx.V = ((int)(((maskedValue49 ^ maskedValue51) & (maskedValue50 ^ maskedValue51)) & 0x80000000) < 0);
            ctx.R0 = maskedValue51;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E048F;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E048E);
            Funcs.FUN_027E0AB0(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E048Eu)) return;
            L_0x027E048E:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x19;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E0496. It calls FUN_027E078C on R5 and uses code 0x20 with status 0.
            // The codes are hexadecimal, so 0x20 is 32.
            L_0x027E0496:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue52 = ctx.R5;
            uint maskedValue53 = 0;
            var maskedValue54 = maskedValue52 + maskedValue53;
            ctx.N = ((int)maskedValue54 < 0);
            ctx.Z = maskedValue54 == 0;
            ctx.C = maskedValue54 < maskedValue52;
            ctx.V = ((int)(((maskedValue52 ^ maskedValue54) & (maskedValue53 ^ maskedValue54)) & 0x80000000) < 0);
            ctx.R0 = maskedValue54;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E049D;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E049C);
            Funcs.FUN_027E078C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E049Cu)) return;
            L_0x027E049C:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x20;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E04A4 makes two calls. First it calls FUN_027E07D8 on R5 + 4, the
            // callee of handler 0x027E0406. Then it calls FUN_027E078C on R5, the callee of
            // handler 0x027E0496. R0 is reloaded between them, so the first result is not passed
            // on. Code 0x21.
            L_0x027E04A4:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue55 = ctx.R5;
            uint maskedValue56 = 4;
            var maskedValue57 = maskedValue55 + maskedValue56;
            ctx.N = ((int)maskedValue57 < 0);
            ctx.Z = maskedValue57 == 0;
            ctx.C = maskedValue57 < maskedValue55;
            ctx.V = ((int)(((maskedValue55 ^ maskedValue57) & (maskedValue56 ^ maskedValue57)) & 0x80000000) < 0);
            ctx.R0 = maskedValue57;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E04AB;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E04AA);
            Funcs.FUN_027E07D8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E04AAu)) return;
            // Second call of handler 0x027E04A4. Resuming at 0x027E04AA continues from here
            // without repeating the first call.
            L_0x027E04AA:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue58 = ctx.R5;
            uint maskedValue59 = 0;
            var maskedValue60 = maskedValue58 + maskedValue59;
            ctx.N = ((int)maskedValue60 < 0);
            ctx.Z = maskedValue60 == 0;
            ctx.C = maskedValue60 < maskedValue58;
            ctx.V = ((int)(((maskedValue58 ^ maskedValue60) & (maskedValue59 ^ maskedValue60)) & 0x80000000) < 0);
            ctx.R0 = maskedValue60;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E04B1;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E04B0);
            Funcs.FUN_027E078C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E04B0u)) return;
            L_0x027E04B0:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x21;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E04B8. It calls FUN_027E07F8 on R5 + 4 and uses code 0x22 with
            // status 0.
            L_0x027E04B8:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue61 = ctx.R5;
            uint maskedValue62 = 4;
            var maskedValue63 = maskedValue61 + maskedValue62;
            ctx.N = ((int)maskedValue63 < 0);
            ctx.Z = maskedValue63 == 0;
            ctx.C = maskedValue63 < maskedValue61;
            ctx.V = ((int)(((maskedValue61 ^ maskedValue63) & (maskedValue62 ^ maskedValue63)) & 0x80000000) < 0);
            ctx.R0 = maskedValue63;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E04BF;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E04BE);
            Funcs.FUN_027E07F8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E04BEu)) return;
            L_0x027E04BE:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x22;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E04C6. It calls FUN_027E0868 on R5 + 4 and uses code 0x23. A zero
            // result gives status 2 via L_0x027E050A, and any other result gives status 0 via
            // L_0x027E04D8.
            L_0x027E04C6:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue64 = ctx.R5;
            uint maskedValue65 = 4;
            var maskedValue66 = maskedValue64 + maskedValue65;
            ctx.N = ((int)maskedValue66 < 0);
            ctx.Z = maskedValue66 == 0;
            ctx.C = maskedValue66 < maskedValue64;
            ctx.V = ((int)(((maskedValue64 ^ maskedValue66) & (maskedValue65 ^ maskedValue66)) & 0x80000000) < 0);
            ctx.R0 = maskedValue66;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E04CD;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E04CC);
            Funcs.FUN_027E0868(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E04CCu)) return;
            L_0x027E04CC:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var maskedValue67 = ctx.R0;
            uint maskedValue68 = 0;
            var maskedValue69 = maskedValue67 - maskedValue68;
            ctx.Z = (maskedValue69 == 0);
            ctx.C = maskedValue67 >= maskedValue68;
            ctx.V = ((int)(((maskedValue67 ^ maskedValue68) & (maskedValue67 ^ maskedValue69)) & 0x80000000) < 0);
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R0 = 0;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
                ctx.R0 = 0x23;
                NTRModern.ARM7.Scheduler.Cycles += 18;
                goto L_0x027E050A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // Non-zero-result tail of handler 0x027E04C6, also a resume point. It clears R4+0x54
            // and uses code 0x23 with status 0.
            L_0x027E04D8:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x23;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E04E0. It calls FUN_027E08F8 on R5 + 4, uses code 0x24 and applies
            // the same zero test as 0x027E04C6.
            L_0x027E04E0:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue70 = ctx.R5;
            uint maskedValue71 = 4;
            var maskedValue72 = maskedValue70 + maskedValue71;
            ctx.N = ((int)maskedValue72 < 0);
            ctx.Z = maskedValue72 == 0;
            ctx.C = maskedValue72 < maskedValue70;
            ctx.V = ((int)(((maskedValue70 ^ maskedValue72) & (maskedValue71 ^ maskedValue72)) & 0x80000000) < 0);
            ctx.R0 = maskedValue72;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E04E7;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E04E6);
            Funcs.FUN_027E08F8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E04E6u)) return;
            L_0x027E04E6:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var maskedValue73 = ctx.R0;
            uint maskedValue74 = 0;
            var maskedValue75 = maskedValue73 - maskedValue74;
            ctx.Z = (maskedValue75 == 0);
            ctx.C = maskedValue73 >= maskedValue74;
            ctx.V = ((int)(((maskedValue73 ^ maskedValue74) & (maskedValue73 ^ maskedValue75)) & 0x80000000) < 0);
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R0 = 0;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
                ctx.R0 = 0x24;
                NTRModern.ARM7.Scheduler.Cycles += 18;
                goto L_0x027E050A;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // Non-zero-result tail of handler 0x027E04E0. It uses code 0x24 with status 0.
            L_0x027E04F2:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x24;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E04FA. It calls FUN_027E0984 on R5 + 4 and uses code 0x25.
            L_0x027E04FA:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue76 = ctx.R5;
            uint maskedValue77 = 4;
            var maskedValue78 = maskedValue76 + maskedValue77;
            ctx.N = ((int)maskedValue78 < 0);
            ctx.Z = maskedValue78 == 0;
            ctx.C = maskedValue78 < maskedValue76;
            ctx.V = ((int)(((maskedValue76 ^ maskedValue78) & (maskedValue77 ^ maskedValue78)) & 0x80000000) < 0);
            ctx.R0 = maskedValue78;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E0501;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E0500);
            Funcs.FUN_027E0984(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E0500u)) return;
            L_0x027E0500:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            var maskedValue79 = ctx.R0;
            uint maskedValue80 = 0;
            var maskedValue81 = maskedValue79 - maskedValue80;
            ctx.Z = (maskedValue81 == 0);
            ctx.C = maskedValue79 >= maskedValue80;
            ctx.V = ((int)(((maskedValue79 ^ maskedValue80) & (maskedValue79 ^ maskedValue81)) & 0x80000000) < 0);
            // The test is inverted here: a non-zero result branches away to L_0x027E050E. A zero
            // result falls straight through into L_0x027E050A. The outcome matches the other
            // tested handlers, with status 2 for zero and 0 otherwise.
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 18;
                goto L_0x027E050E;
            }
            NTRModern.ARM7.Scheduler.Cycles += 20;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x25;
            // Shared zero-result exit. MOVS sets R1 = 2 (N and Z end clear), and R0 keeps the code
            // chosen by the handler. The branch skips L_0x027E054C so the 2 is not overwritten
            // with 0.
            L_0x027E050A:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            uint maskedValue82 = 2;
            ctx.N = ((int)maskedValue82 < 0);
            ctx.Z = maskedValue82 == 0;
            ctx.R1 = maskedValue82;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054E;
            // Non-zero-result tail of handler 0x027E04FA. It clears R4+0x54 and uses code 0x25
            // with status 0.
            L_0x027E050E:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x25;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E0516. It calls FUN_027E09EC on R5 and uses code 0x26 with status 0.
            L_0x027E0516:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue83 = ctx.R5;
            uint maskedValue84 = 0;
            var maskedValue85 = maskedValue83 + maskedValue84;
            ctx.N = ((int)maskedValue85 < 0);
            ctx.Z = maskedValue85 == 0;
            ctx.C = maskedValue85 < maskedValue83;
            ctx.V = ((int)(((maskedValue83 ^ maskedValue85) & (maskedValue84 ^ maskedValue85)) & 0x80000000) < 0);
            ctx.R0 = maskedValue85;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E051D;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E051C);
            Funcs.FUN_027E09EC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E051Cu)) return;
            L_0x027E051C:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x26;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E0524. It calls FUN_027E0A38 on R5 + 2 and uses code 0x27 with
            // status 0.
            L_0x027E0524:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue86 = ctx.R5;
            uint maskedValue87 = 2;
            var maskedValue88 = maskedValue86 + maskedValue87;
            ctx.N = ((int)maskedValue88 < 0);
            ctx.Z = maskedValue88 == 0;
            ctx.C = maskedValue88 < maskedValue86;
            ctx.V = ((int)(((maskedValue86 ^ maskedValue88) & (maskedValue87 ^ maskedValue88)) & 0x80000000) < 0);
            ctx.R0 = maskedValue88;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E052B;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E052A);
            Funcs.FUN_027E0A38(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E052Au)) return;
            L_0x027E052A:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x27;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E0532. It calls FUN_027E0A84 on R5 + 4 and uses code 0x28 with
            // status 0.
            L_0x027E0532:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue89 = ctx.R5;
            uint maskedValue90 = 4;
            var maskedValue91 = maskedValue89 + maskedValue90;
            ctx.N = ((int)maskedValue91 < 0);
            ctx.Z = maskedValue91 == 0;
            ctx.C = maskedValue91 < maskedValue89;
            ctx.V = ((int)(((maskedValue89 ^ maskedValue91) & (maskedValue90 ^ maskedValue91)) & 0x80000000) < 0);
            ctx.R0 = maskedValue91;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E0539;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E0538);
            Funcs.FUN_027E0A84(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E0538u)) return;
            L_0x027E0538:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x28;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054C;
            // Handler at 0x027E0540. It calls FUN_027E0AD0 on R5 + 4 and uses code 0x29, the
            // highest code here. It reaches L_0x027E054C by falling through rather than by a
            // branch.
            L_0x027E0540:
            NTRModern.ARM7.Scheduler.Cycles += 6;
            var maskedValue92 = ctx.R5;
            uint maskedValue93 = 4;
            var maskedValue94 = maskedValue92 + maskedValue93;
            ctx.N = ((int)maskedValue94 < 0);
            ctx.Z = maskedValue94 == 0;
            ctx.C = maskedValue94 < maskedValue92;
            ctx.V = ((int)(((maskedValue92 ^ maskedValue94) & (maskedValue93 ^ maskedValue94)) & 0x80000000) < 0);
            ctx.R0 = maskedValue94;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E0547;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E0546);
            Funcs.FUN_027E0AD0(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E0546u)) return;
            L_0x027E0546:
            NTRModern.ARM7.Scheduler.Cycles += 20;
            ctx.R0 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R0);
            ctx.R0 = 0x29;
            // Common exit for status 0. MOVS sets R1 = 0 and Z, while R0 keeps the handler's code.
            L_0x027E054C:
            NTRModern.ARM7.Scheduler.Cycles += 2;
            uint maskedValue95 = 0;
            ctx.N = ((int)maskedValue95 < 0);
            ctx.Z = maskedValue95 == 0;
            ctx.R1 = maskedValue95;
            // Call to FUN_027E0310 shared by all three exits, with the code in R0 and the status
            // in R1. It is preceded by an event check, so events are serviced on every pass
            // whichever handler ran.
            L_0x027E054E:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E054E);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E054E);
            NTRModern.ARM7.Scheduler.Cycles += 18;
            ctx.R14 = 0x027E0553;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E0552);
            Funcs.FUN_027E0310(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E0552u)) return;
            // Back-branch to the loop head. No path reaches the end of the method, so a call made
            // on a later pass can only leave through the unwinding returns.
            L_0x027E0552:
            NTRModern.ARM7.Scheduler.Cycles += 2;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E035A;
            // Reached when the index exceeds 41, or when a table entry targets 0x027E0554. R1
            // clears R4+0x54 and then becomes status 1, while R0 keeps the index. For example,
            // index 50 reaches FUN_027E0310 as R0 = 50 and R1 = 1.
            L_0x027E0554:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R1 = 0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 0x54u, ctx.R1);
            uint maskedValue96 = 1;
            ctx.N = ((int)maskedValue96 < 0);
            ctx.Z = maskedValue96 == 0;
            ctx.R1 = maskedValue96;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            goto L_0x027E054E;
        }
    }
}
