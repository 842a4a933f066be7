/*
 * Runs a sequence of Thumb instructions against the emulated registers in ctx and emulated memory,
 * updating a record at the fixed address 0x021AB728 through R4. On entry it stores the incoming R0
 * and R1 as halfwords in that record and calls FUN_020CC6C8 and FUN_020CBE80. Unless the incoming
 * R0 was 0xFFFFFFFF, it then picks one of several paths from the signed halfword at record offset
 * 4, using a byte jump table. Most paths write a new halfword to offset 4, some after calling
 * further helpers, and every path ends in the same pop-and-return sequence. Each call site has a
 * label so that a pending resume can re-enter the method just after that call.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs in ctx.R0, ctx.R1 and ctx.R2, and passes results back through ctx and
        /// memory. Each pop-and-return path restores R3 to R7 and SP from the stack, while R0 to R2
        /// are left overwritten.
        /// </summary>
        public static void FUN_020CC800(RecompContext ctx)
        {
            // 0x020CC800
            NoteEntry(0x020CC800);
            // This is the caller's return address with the Thumb bit cleared. Each epilogue
            // compares the popped target against it to tell an ordinary return from a jump to
            // somewhere else.
            uint saveLR = ctx.R14 & ~1u;
            // On re-entry with a pending resume, TakePendingResume is tried for each resumable
            // address in turn, and control jumps straight to the matching label. The prologue is
            // skipped, so the later pop reads the frame pushed on the first entry.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020CC818)) goto L_0x020CC818;
                if (TakePendingResume(0x020CC826)) goto L_0x020CC826;
                if (TakePendingResume(0x020CC834)) goto L_0x020CC834;
                if (TakePendingResume(0x020CC850)) goto L_0x020CC850;
                if (TakePendingResume(0x020CC856)) goto L_0x020CC856;
                if (TakePendingResume(0x020CC85E)) goto L_0x020CC85E;
                if (TakePendingResume(0x020CC862)) goto L_0x020CC862;
                if (TakePendingResume(0x020CC86C)) goto L_0x020CC86C;
                if (TakePendingResume(0x020CC872)) goto L_0x020CC872;
                if (TakePendingResume(0x020CC87C)) goto L_0x020CC87C;
                if (TakePendingResume(0x020CC882)) goto L_0x020CC882;
                if (TakePendingResume(0x020CC886)) goto L_0x020CC886;
                if (TakePendingResume(0x020CC892)) goto L_0x020CC892;
                if (TakePendingResume(0x020CC894)) goto L_0x020CC894;
            }
            /* push r3, r4, r5, r6, r7, r14 */
            Cycles += FetchCycles(0x020CC800, 12, true);
            NoteBlock(ctx, 0x020CC800);
            // This is the only place in the method where the cycle count is checked against the
            // next scheduled event.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020CC800);
            {
                uint sp = ctx.R13;
                // The push writes six words at sp-24 in ascending register order, so R3 sits
                // lowest and the return address R14 sits highest at sp-4. Every pop below reads
                // them back at the same offsets.
                uint ea = sp - 24;
                Write32(ea + 0, ctx.R3);
                Write32(ea + 4, ctx.R4);
                Write32(ea + 8, ctx.R5);
                Write32(ea + 12, ctx.R6);
                Write32(ea + 16, ctx.R7);
                Write32(ea + 20, ctx.R14);
                Cycles -= SequentialSaving(ea, 6, true);
                // SP is lowered only after all six writes, which all use ea computed from the old
                // SP.
                ctx.R13 = sp - 24;
            }
            /* ldr r4, =0x21ab728 */
            Cycles += ReadWordCycles(0x020CC898);
            // R4 holds this fixed base for the rest of the method, and every record field below is
            // addressed as an offset from it.
            ctx.R4 = 0x021AB728;
            /* mov r5, r0 */
            ctx.R5 = ctx.R0;
            // The incoming R0, also kept in R5 for the later -1 test, is stored as a halfword at
            // offset 10, and the incoming R1 at offset 0. Only the low 16 bits of each survive.
            Write16(ctx.R4 + 10, (ushort)ctx.R5);
            /* strh r1, [r4] */
            Write16(ctx.R4 + 0, (ushort)ctx.R1);
            /* mov r1, #2 */
            ctx.R1 = 2;
            /* ldrsh r1, [r4, r1] */
            ctx.R1 = SignedHalfword(ctx.R4 + ctx.R1);
            // R1 now holds the sign-extended halfword at offset 2 as the second argument, and the
            // incoming R2 moves to R0 as the first. Adding zero leaves the value unchanged, so C
            // and V both come out clear.
            uint tmp0 = ctx.R2;
            uint tmp1 = 0;
            uint tmp2 = tmp0 + tmp1;
            ctx.C = tmp2 < tmp0;
            ctx.V = ((tmp0 ^ tmp2) & (tmp1 ^ tmp2)) >> 31 != 0;
            ctx.R0 = tmp2;
            /* mov r2, #4 */
            ctx.R2 = 4;
            // R2 = 4 is the third argument. R6 is also set to 4; it serves as the offset of the
            // state halfword at record offset 4 and as a value some paths store there.
            ctx.N = (0x04 >> 31) != 0;
            ctx.Z = (0x04) == 0;
            ctx.R6 = 0x04;
            /* bl 0x20cc6c8 */
            Cycles += JumpCycles(0x020CC6C8, true);
            // The return address 0x020CC818 has bit 0 set to mark Thumb state, as a bl from Thumb
            // code leaves in LR.
            ctx.R14 = 0x020CC819;
            // The call is bracketed by PushActiveCall and PopActiveCall with the resume address.
            // If IsUnwinding is set afterwards and TryResumeAt rejects this address, the method
            // returns at once without its epilogue, leaving the pushed frame on the emulated
            // stack.
            PushActiveCall(0x020CC818);
            Funcs.FUN_020CC6C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CC818)) return;
        L_0x020CC818:
            /* strh r0, [r4, #0xe] */
            Cycles += FetchCycles(0x020CC800, 4, true) + FetchCycles(0x020CC820, 3, true);
            // The R0 value returned by FUN_020CC6C8 is kept as a halfword at offset 14, and offset
            // 36 is set to 1 as a full word.
            Write16(ctx.R4 + 14, (ushort)ctx.R0);
            /* ldr r7, =0x1 */
            ctx.R7 = 1;
            /* str r7, [r4, #0x24] */
            Write32(ctx.R4 + 36, ctx.R7);
            // The argument to FUN_020CBE80 is the halfword at offset 0, sign-extended. For
            // example, an incoming R1 of 0x1FFFF was stored as 0xFFFF and is passed as 0xFFFFFFFF.
            uint tmp3 = 0;
            ctx.N = (tmp3 >> 31) != 0;
            ctx.Z = (tmp3) == 0;
            /* mov r0, #0 */
            ctx.R0 = tmp3;
            /* ldrsh r0, [r4, r0] */
            ctx.R0 = SignedHalfword(ctx.R4 + ctx.R0);
            /* bl 0x20cbe80 */
            Cycles += JumpCycles(0x020CBE80, true);
            ctx.R14 = 0x020CC827;
            PushActiveCall(0x020CC826);
            Funcs.FUN_020CBE80(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CC826)) return;
        L_0x020CC826:
            Cycles += FetchCycles(0x020CC820, 4, true);
            // R0 becomes 0 - 1 = 0xFFFFFFFF, and R5 still holds the incoming R0. So the branch is
            // not taken only when the caller passed -1.
            ctx.R0 = 0;
            ctx.R0 = ctx.R0 - 1;
            /* cmp r5, r0 */
            uint tmp9 = ctx.R5;
            uint tmp10 = ctx.R0;
            uint tmp11 = tmp9 - tmp10;
            ctx.Z = (tmp11) == 0;
            ctx.C = tmp9 >= tmp10;
            ctx.V = ((tmp9 ^ tmp10) & (tmp9 ^ tmp11)) >> 31 != 0;
            /* bne 0x20cc834 */
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020CC834, true);
            }
            else
            {
                // When the incoming R0 was -1, offset 4 is set to 5 and the method returns without
                // consulting the jump table.
                Cycles += 1 + FetchCycles(0x020CC820, 3, true);
                /* mov r0, #5 */
                uint tmp12 = 0x05;
                ctx.N = (tmp12 >> 31) != 0;
                ctx.Z = (tmp12) == 0;
                ctx.R0 = 0x05;
                /* strh r0, [r4, #4] */
                Write16(ctx.R4 + 4, (ushort)ctx.R0);
                /* pop r3, r4, r5, r6, r7, r15 */
                uint sp0 = ctx.R13;
                // Restores R3 to R7 from the six words pushed on entry and takes the saved R14 as
                // the branch target.
                uint ea0 = sp0;
                ctx.R3 = Read32(ea0);
                ctx.R4 = Read32(ea0 + 4);
                ctx.R5 = Read32(ea0 + 8);
                ctx.R6 = Read32(ea0 + 12);
                ctx.R7 = Read32(ea0 + 16);
                uint tgt0 = Read32(ea0 + 20);
                Cycles -= SequentialSaving(ea0, 6, false);
                ctx.R13 = sp0 + 24;
                Cycles += JumpCycles(tgt0, (tgt0 & 1) != 0);
                // A popped target equal to the entry return address is an ordinary return. Any
                // other target is dispatched, and if it matches a label in this method, control
                // jumps there directly.
                if ((tgt0 & ~1u) != saveLR)
                {
                    uint selJump0 = tgt0 & ~1u;
                    switch (selJump0)
                    {
                        case 0x020CC834: goto L_0x020CC834;
                        case 0x020CC850: goto L_0x020CC850;
                        case 0x020CC856: goto L_0x020CC856;
                        case 0x020CC85E: goto L_0x020CC85E;
                        case 0x020CC872: goto L_0x020CC872;
                        case 0x020CC886: goto L_0x020CC886;
                        case 0x020CC892: goto L_0x020CC892;
                        case 0x020CC894: goto L_0x020CC894;
                    }
                    // Unsigned subtraction turns this into one range test for 0x020CC802 to
                    // 0x020CC89B. For example, 0x020CC840 gives 0x3E < 0x9A and throws, being
                    // inside the method but not a label. 0x020CC800 wraps to 0xFFFFFFFE and is
                    // passed on.
                    if (selJump0 - 0x020CC802 < 0x9A) throw JumpError("FUN_020CC800", 0x020CC832, tgt0);
                    // Targets outside the method run through IndirectJump. TailJump is then given
                    // the link register captured before that call, together with saveLR.
                    uint linkJump0 = ctx.R14;
                    IndirectJump(ctx, tgt0);
                    TailJump(ctx, linkJump0, saveLR);
                }
                // Bit 0 of the return address is copied into CPSR bit 5, the Thumb state bit,
                // before returning to the caller.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((tgt0 & 1u) << 5), 0xFF);
                return;
            }
        L_0x020CC834:
            /* ldrsh r0, [r4, r6] */
            Cycles += FetchCycles(0x020CC820, 3, true);
            // The state halfword at offset R6 (4) is read sign-extended and compared unsigned with
            // 9. bhi therefore sends values above 9 and all negative ones to the plain return; for
            // example, -1 reads as 0xFFFFFFFF, which is above 9.
            ctx.R0 = SignedHalfword(ctx.R4 + ctx.R6);
            uint tmp13 = ctx.R0;
            uint tmp14 = 0x09;
            uint tmp15 = tmp13 - tmp14;
            ctx.N = (tmp15 >> 31) != 0;
            ctx.Z = (tmp15) == 0;
            ctx.C = tmp13 >= tmp14;
            ctx.V = ((tmp13 ^ tmp14) & (tmp13 ^ tmp15)) >> 31 != 0;
            /* cmp r0, #9 */
            /* bhi 0x20cc894 */
            if (ctx.C && !ctx.Z)
            {
                Cycles += JumpCycles(0x020CC894, true);
                goto L_0x020CC894;
            }
            else
            {
                Cycles += FetchCycles(0x020CC820, 3, true) + FetchCycles(0x020CC840, 3, true);
                // Adding zero only refreshes V, so R0 stays as the index 0 to 9.
                uint tmp16 = ctx.R0;
                uint tmp17 = 0x00;
                uint tmp18 = tmp16 + tmp17;
                ctx.V = ((tmp16 ^ tmp18) & (tmp17 ^ tmp18)) >> 31 != 0;
                ctx.R0 = tmp18;
                /* add r0, pc */
                ctx.R0 = ctx.R0 + 0x020CC840;
                /* ldrb r0, [r0, #6] */
                ctx.R0 = Read8(ctx.R0 + 0x06);
                /* lsl r0, r0, #0x10 */
                ctx.R0 = ctx.R0 << 16;
                /* asr r0, r0, #0x10 */
                uint tmp19 = (uint)((int)ctx.R0 >> 16);
                // The table byte is read at 0x020CC846 + index; for example, index 3 reads
                // 0x020CC849. ldrb zero-extends it, so the lsl/asr pair leaves it at 0 to 255. C
                // takes bit 15 of the shifted value, which is always clear.
                ctx.N = (tmp19 >> 31) != 0;
                ctx.Z = (tmp19) == 0;
                ctx.C = (ctx.R0 & (1 << 15)) != 0;
                ctx.R0 = tmp19;
                // The branch lands at 0x020CC848, the PC value seen by the add at 0x020CC844, plus
                // the byte. Reaching 0x020CC850 needs a byte of 8, and reaching 0x020CC894 needs
                // 0x4C. A sum that matches none of the six labels throws SwitchError.
                uint tmp20 = 0x020CC848 + ctx.R0;
                /* add pc, r0 */
                Cycles += JumpCycles(tmp20, true);
                uint selJump1 = tmp20 & ~1u;
                switch (selJump1)
                {
                    case 0x020CC850: goto L_0x020CC850;
                    case 0x020CC856: goto L_0x020CC856;
                    case 0x020CC85E: goto L_0x020CC85E;
                    case 0x020CC872: goto L_0x020CC872;
                    case 0x020CC892: goto L_0x020CC892;
                    case 0x020CC894: goto L_0x020CC894;
                }
                throw SwitchError("FUN_020CC800", 0x020CC844, tmp20);
            }
        // Sets offset 40 from R7 and offset 4 from R6, which were last set to 1 and 4 before the
        // calls above, then returns.
        L_0x020CC850:
            Cycles += 1 + FetchCycles(0x020CC840, 3, true);
            /* str r7, [r4, #0x28] */
            Write32(ctx.R4 + 40, ctx.R7);
            /* strh r6, [r4, #4] */
            Write16(ctx.R4 + 4, (ushort)ctx.R6);
            /* pop r3, r4, r5, r6, r7, r15 */
            uint sp1 = ctx.R13;
            // Same pop-and-dispatch sequence as the -1 path. Each exit keeps its own copy, and
            // passes JumpError its own location, here 0x020CC854.
            uint ea1 = sp1;
            ctx.R3 = Read32(ea1);
            ctx.R4 = Read32(ea1 + 4);
            ctx.R5 = Read32(ea1 + 8);
            ctx.R6 = Read32(ea1 + 12);
            ctx.R7 = Read32(ea1 + 16);
            uint tgt1 = Read32(ea1 + 20);
            Cycles -= SequentialSaving(ea1, 6, false);
            ctx.R13 = sp1 + 24;
            Cycles += JumpCycles(tgt1, (tgt1 & 1) != 0);
            if ((tgt1 & ~1u) != saveLR)
            {
                uint selJump2 = tgt1 & ~1u;
                switch (selJump2)
                {
                    case 0x020CC834: goto L_0x020CC834;
                    case 0x020CC850: goto L_0x020CC850;
                    case 0x020CC856: goto L_0x020CC856;
                    case 0x020CC85E: goto L_0x020CC85E;
                    case 0x020CC872: goto L_0x020CC872;
                    case 0x020CC886: goto L_0x020CC886;
                    case 0x020CC892: goto L_0x020CC892;
                    case 0x020CC894: goto L_0x020CC894;
                }
                if (selJump2 - 0x020CC802 < 0x9A) throw JumpError("FUN_020CC800", 0x020CC854, tgt1);
                uint linkJump1 = ctx.R14;
                IndirectJump(ctx, tgt1);
                TailJump(ctx, linkJump1, saveLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((tgt1 & 1u) << 5), 0xFF);
            return;
        // Same as 0x020CC850 except that offset 4 is set to 7.
        L_0x020CC856:
            Cycles += 1 + FetchCycles(0x020CC840, 4, true);
            /* str r7, [r4, #0x28] */
            Write32(ctx.R4 + 40, ctx.R7);
            /* mov r0, #7 */
            uint tmp21 = 0x07;
            ctx.N = (tmp21 >> 31) != 0;
            ctx.Z = (tmp21) == 0;
            ctx.R0 = 0x07;
            /* strh r0, [r4, #4] */
            Write16(ctx.R4 + 4, (ushort)ctx.R0);
            /* pop r3, r4, r5, r6, r7, r15 */
            uint sp2 = ctx.R13;
            uint ea2 = sp2;
            ctx.R3 = Read32(ea2);
            ctx.R4 = Read32(ea2 + 4);
            ctx.R5 = Read32(ea2 + 8);
            ctx.R6 = Read32(ea2 + 12);
            ctx.R7 = Read32(ea2 + 16);
            uint tgt2 = Read32(ea2 + 20);
            Cycles -= SequentialSaving(ea2, 6, false);
            ctx.R13 = sp2 + 24;
            Cycles += JumpCycles(tgt2, (tgt2 & 1) != 0);
            if ((tgt2 & ~1u) != saveLR)
            {
                uint selJump3 = tgt2 & ~1u;
                switch (selJump3)
                {
                    case 0x020CC834: goto L_0x020CC834;
                    case 0x020CC850: goto L_0x020CC850;
                    case 0x020CC856: goto L_0x020CC856;
                    case 0x020CC85E: goto L_0x020CC85E;
                    case 0x020CC872: goto L_0x020CC872;
                    case 0x020CC886: goto L_0x020CC886;
                    case 0x020CC892: goto L_0x020CC892;
                    case 0x020CC894: goto L_0x020CC894;
                }
                if (selJump3 - 0x020CC802 < 0x9A) throw JumpError("FUN_020CC800", 0x020CC85C, tgt2);
                uint linkJump2 = ctx.R14;
                IndirectJump(ctx, tgt2);
                TailJump(ctx, linkJump2, saveLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((tgt2 & 1u) << 5), 0xFF);
            return;
        // R0 is not set here, so when reached through the jump table, FUN_020CBDBC receives the
        // table byte left in R0 by the dispatch.
        L_0x020CC85E:
            Cycles += FetchCycles(0x020CC840, 1, true) + FetchCycles(0x020CC860, 1, true);
            /* bl 0x20cbdbc */
            Cycles += JumpCycles(0x020CBDBC, true);
            ctx.R14 = 0x020CC863;
            PushActiveCall(0x020CC862);
            Funcs.FUN_020CBDBC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CC862)) return;
        L_0x020CC862:
            Cycles += FetchCycles(0x020CC860, 5, true);
            // R2 = 0 followed by a load at [R4 + R2] reads the halfword at offset 0,
            // sign-extended. This is the third argument to FUN_020CC194, with R0 from FUN_020CBDBC
            // and R1 = 0.
            ctx.R2 = 0;
            ctx.R2 = SignedHalfword(ctx.R4 + ctx.R2);
            /* mov r1, #0 */
            uint tmp25 = 0;
            ctx.N = (tmp25 >> 31) != 0;
            ctx.Z = (tmp25) == 0;
            ctx.R1 = tmp25;
            /* bl 0x20cc194 */
            Cycles += JumpCycles(0x020CC194, true);
            ctx.R14 = 0x020CC86D;
            PushActiveCall(0x020CC86C);
            Funcs.FUN_020CC194(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CC86C)) return;
        L_0x020CC86C:
            /* mov r0, #6 */
            Cycles += 1 + FetchCycles(0x020CC860, 3, true);
            uint tmp26 = 0x06;
            ctx.N = (tmp26 >> 31) != 0;
            ctx.Z = (tmp26) == 0;
            ctx.R0 = 0x06;
            /* strh r0, [r4, #4] */
            Write16(ctx.R4 + 4, (ushort)ctx.R0);
            /* pop r3, r4, r5, r6, r7, r15 */
            uint sp3 = ctx.R13;
            uint ea3 = sp3;
            ctx.R3 = Read32(ea3);
            ctx.R4 = Read32(ea3 + 4);
            ctx.R5 = Read32(ea3 + 8);
            ctx.R6 = Read32(ea3 + 12);
            ctx.R7 = Read32(ea3 + 16);
            uint tgt3 = Read32(ea3 + 20);
            Cycles -= SequentialSaving(ea3, 6, false);
            ctx.R13 = sp3 + 24;
            Cycles += JumpCycles(tgt3, (tgt3 & 1) != 0);
            if ((tgt3 & ~1u) != saveLR)
            {
                uint selJump4 = tgt3 & ~1u;
                switch (selJump4)
                {
                    case 0x020CC834: goto L_0x020CC834;
                    case 0x020CC850: goto L_0x020CC850;
                    case 0x020CC856: goto L_0x020CC856;
                    case 0x020CC85E: goto L_0x020CC85E;
                    case 0x020CC872: goto L_0x020CC872;
                    case 0x020CC886: goto L_0x020CC886;
                    case 0x020CC892: goto L_0x020CC892;
                    case 0x020CC894: goto L_0x020CC894;
                }
                if (selJump4 - 0x020CC802 < 0x9A) throw JumpError("FUN_020CC800", 0x020CC870, tgt3);
                uint linkJump3 = ctx.R14;
                IndirectJump(ctx, tgt3);
                TailJump(ctx, linkJump3, saveLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((tgt3 & 1u) << 5), 0xFF);
            return;
        L_0x020CC872:
            /* ldr r0, [r4, #0x18] */
            Cycles += FetchCycles(0x020CC860, 3, true);
            // Tests the word at offset 24. Zero skips straight to 0x020CC886. Otherwise
            // FUN_020CBDBC and FUN_0201F8DC run and the word is cleared, so it is zero whichever
            // way control reaches 0x020CC886.
            ctx.R0 = Word(ctx.R4 + 24);
            uint tmp22 = ctx.R0;
            uint tmp23 = 0;
            uint tmp24 = tmp22 - tmp23;
            ctx.N = (tmp24 >> 31) != 0;
            ctx.Z = (tmp24) == 0;
            ctx.C = tmp22 >= tmp23;
            ctx.V = ((tmp22 ^ tmp23) & (tmp22 ^ tmp24)) >> 31 != 0;
            /* cmp r0, #0 */
            /* beq 0x20cc886 */
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x020CC886, true);
                goto L_0x020CC886;
            }
            // R0 still holds the nonzero word from offset 24 and is the argument to FUN_020CBDBC.
            Cycles += FetchCycles(0x020CC860, 2, true);
            /* bl 0x20cbdbc */
            Cycles += JumpCycles(0x020CBDBC, true);
            ctx.R14 = 0x020CC87D;
            PushActiveCall(0x020CC87C);
            Funcs.FUN_020CBDBC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CC87C)) return;
        L_0x020CC87C:
            Cycles += FetchCycles(0x020CC860, 2, true) + FetchCycles(0x020CC880, 1, true);
            /* mov r1, #0 */
            uint tmp28 = 0;
            // FUN_0201F8DC receives R0 as returned by FUN_020CBDBC, and R1 = 0.
            ctx.N = (tmp28 >> 31) != 0;
            ctx.Z = (tmp28) == 0;
            ctx.R1 = tmp28;
            /* bl 0x201f8dc */
            Cycles += JumpCycles(0x0201F8DC, true);
            ctx.R14 = 0x020CC883;
            PushActiveCall(0x020CC882);
            Funcs.FUN_0201F8DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CC882)) return;
        L_0x020CC882:
            Cycles += FetchCycles(0x020CC880, 2, true);
            ctx.R0 = 0;
            /* str r0, [r4, #0x18] */
            Write32(ctx.R4 + 24, ctx.R0);
        // The base is reloaded into R0 from the literal at 0x020CC898, so these stores do not
        // depend on R4. Offset 40 becomes 1 and offset 4 becomes 4.
        L_0x020CC886:
            Cycles += 1 + FetchCycles(0x020CC880, 6, true);
            /* ldr r0, =0x21ab728 */
            Cycles += ReadWordCycles(0x020CC898);
            ctx.R0 = 0x021AB728;
            /* mov r1, #1 */
            ctx.R1 = 1;
            /* str r1, [r0, #0x28] */
            Write32(ctx.R0 + 40, ctx.R1);
            /* mov r1, #4 */
            uint tmp27 = 0x04;
            ctx.N = (tmp27 >> 31) != 0;
            ctx.Z = (tmp27) == 0;
            ctx.R1 = 0x04;
            /* strh r1, [r0, #4] */
            Write16(ctx.R0 + 4, (ushort)ctx.R1);
            /* pop r3, r4, r5, r6, r7, r15 */
            uint sp4 = ctx.R13;
            uint ea4 = sp4;
            ctx.R3 = Read32(ea4);
            ctx.R4 = Read32(ea4 + 4);
            ctx.R5 = Read32(ea4 + 8);
            ctx.R6 = Read32(ea4 + 12);
            ctx.R7 = Read32(ea4 + 16);
            uint tgt4 = Read32(ea4 + 20);
            Cycles -= SequentialSaving(ea4, 6, false);
            ctx.R13 = sp4 + 24;
            Cycles += JumpCycles(tgt4, (tgt4 & 1) != 0);
            if ((tgt4 & ~1u) != saveLR)
            {
                uint selJump5 = tgt4 & ~1u;
                switch (selJump5)
                {
                    case 0x020CC834: goto L_0x020CC834;
                    case 0x020CC850: goto L_0x020CC850;
                    case 0x020CC856: goto L_0x020CC856;
                    case 0x020CC85E: goto L_0x020CC85E;
                    case 0x020CC872: goto L_0x020CC872;
                    case 0x020CC886: goto L_0x020CC886;
                    case 0x020CC892: goto L_0x020CC892;
                    case 0x020CC894: goto L_0x020CC894;
                }
                if (selJump5 - 0x020CC802 < 0x9A) throw JumpError("FUN_020CC800", 0x020CC890, tgt4);
                uint linkJump4 = ctx.R14;
                IndirectJump(ctx, tgt4);
                TailJump(ctx, linkJump4, saveLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((tgt4 & 1u) << 5), 0xFF);
            return;
        // Writes R6 (4) into offset 4 and falls into the plain return.
        L_0x020CC892:
            /* strh r6, [r4, #4] */
            Cycles += FetchCycles(0x020CC880, 1, true);
            Write16(ctx.R4 + 4, (ushort)ctx.R6);
        // The plain return is reached directly for states above 9 or negative, leaving offset 4
        // unchanged, or by falling through from 0x020CC892.
        L_0x020CC894:
            Cycles += 1 + FetchCycles(0x020CC880, 1, true);
            /* pop r3, r4, r5, r6, r7, r15 */
            uint sp5 = ctx.R13;
            uint ea5 = sp5;
            ctx.R3 = Read32(ea5);
            ctx.R4 = Read32(ea5 + 4);
            ctx.R5 = Read32(ea5 + 8);
            ctx.R6 = Read32(ea5 + 12);
            ctx.R7 = Read32(ea5 + 16);
            uint tgt5 = Read32(ea5 + 20);
            Cycles -= SequentialSaving(ea5, 6, false);
            ctx.R13 = sp5 + 24;
            Cycles += JumpCycles(tgt5, (tgt5 & 1) != 0);
            // Same dispatch as the other exits. A popped target of 0x020CC894 re-enters this very
            // block.
            if ((tgt5 & ~1u) != saveLR)
            {
                uint selJump6 = tgt5 & ~1u;
                switch (selJump6)
                {
                    case 0x020CC834: goto L_0x020CC834;
                    case 0x020CC850: goto L_0x020CC850;
                    case 0x020CC856: goto L_0x020CC856;
                    case 0x020CC85E: goto L_0x020CC85E;
                    case 0x020CC872: goto L_0x020CC872;
                    case 0x020CC886: goto L_0x020CC886;
                    case 0x020CC892: goto L_0x020CC892;
                    case 0x020CC894: goto L_0x020CC894;
                }
                if (selJump6 - 0x020CC802 < 0x9A) throw JumpError("FUN_020CC800", 0x020CC894, tgt5);
                uint linkJump5 = ctx.R14;
                IndirectJump(ctx, tgt5);
                TailJump(ctx, linkJump5, saveLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((tgt5 & 1u) << 5), 0xFF);
        }
    }
}
