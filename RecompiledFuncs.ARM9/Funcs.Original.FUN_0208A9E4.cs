using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 0x0208A9E4
            public static void FUN_0208A9E4(RecompContext ctx) {
                Recomp.NoteEntry(34122212); // 0x0208A9E4
                uint entryLrMask = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    // Resuming after an unwind jumps straight to the label the call stack stopped
                    // at. The prologue is skipped, so the saved registers and stack copy must
                    // already be in place.
                    if (Recomp.TakePendingResume(34122258)) goto BR_0208AA12__N00;
                    if (Recomp.TakePendingResume(34122282)) goto BR_0208AA2A__N00;
                    if (Recomp.TakePendingResume(34122290)) goto BR_0208AA32__N00;
                    if (Recomp.TakePendingResume(34122304)) goto BR_0208AA40__N00;
                    if (Recomp.TakePendingResume(34122310)) goto BR_0208AA46__N00;
                }
                // Cycles are charged before the event check, so pending events run at the correct
                // emulated time.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34122208, 14, true) + CPUTiming.FetchCycles(34122240, 8, true);
                Recomp.NoteBlock(ctx, 34122212);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34122212);
                uint spOnEntry = ctx.R13; /* 0x208a9e4: push {r3,r4,r5,r6,r7,lr} */
                uint pushBase = spOnEntry - 24;
                uint sp = pushBase;
                Memory.Write32(sp, ctx.R3);
                Memory.Write32((sp+4), ctx.R4);
                Memory.Write32((sp+8), ctx.R5);
                Memory.Write32((sp+12), ctx.R6);
                Memory.Write32((sp+16), ctx.R7);
                Memory.Write32((sp+20), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
                ctx.R13 = spOnEntry - 24;
                // These 16 bytes hold the four words copied from 0x020f0280 below.
                ctx.R13 = ctx.R13 - 16; /* sub sp, sp, #0x10 */
                ctx.R6 = ctx.R3; /* mov r6, r3 */
                ctx.R7 = ctx.R2; /* mov r7, r2 */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34122316); /* ldr r3, =0x020f0280 */
                ctx.R3 = 34538112; /* 0x020f0280 */
                ctx.R2 = ctx.R13; /* mov r2, sp */
                ctx.R5 = ctx.R0; /* mov r5, r0 */
                ctx.R4 = ctx.R1; /* mov r4, r1 */
                // The copy uses two 8-byte ldmia/stmia pairs. Each pair advances r3 and r2 by 8,
                // as the ARM write-back does.
                uint copySrc = ctx.R3;
                uint copySrcBase = copySrc;
                ctx.R0 = Memory.Read32(copySrcBase);
                ctx.R1 = Memory.Read32((copySrcBase+4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(copySrcBase, 2, false);
                ctx.R3 = copySrc + 8;
                uint copyDst = ctx.R2;
                uint copyDstBase = copyDst;
                Memory.Write32(copyDstBase, ctx.R0);
                Memory.Write32((copyDstBase+4), ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(copyDstBase, 2, true);
                ctx.R2 = copyDst + 8;
                uint copySrc2 = ctx.R3;
                uint copySrcBase2 = copySrc2;
                ctx.R0 = Memory.Read32(copySrcBase2);
                ctx.R1 = Memory.Read32((copySrcBase2+4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(copySrcBase2, 2, false);
                ctx.R3 = copySrc2 + 8;
                uint copyDst2 = ctx.R2;
                uint copyDstBase2 = copyDst2;
                Memory.Write32(copyDstBase2, ctx.R0);
                Memory.Write32((copyDstBase2+4), ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(copyDstBase2, 2, true);
                ctx.R2 = copyDst2 + 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34122320); /* ldr r0, =0x021a5c98 */
                ctx.R0 = 35282072; /* 0x021a5c98 */
                ctx.R2 = 176; /* mov r2, #0xb0 */
                ctx.R1 = Loads.Word(ctx.R0 + 100);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34122324); /* ldr r0, =0x021a5f05 */
                ctx.R0 = 35282693; /* 0x021a5f05 */
                // Each slot row is 176 bytes, starting at 0x021a5f05 and selected by the word at
                // offset 100. With row 2 and r4 = 3, the counter byte is at 0x021a5f05 + 352 + 3.
                var product = /* 0x208aa04: muls r2, r1, r2 */ ctx.R1 * ctx.R2;
                ctx.R2 = product;
                ctx.R2 = ctx.R0 + ctx.R2; /* add r2, r0, r2 */
                ctx.R0 = Memory.Read8(ctx.R2 + ctx.R4); /* ldrb r0, [r2, r4] */
                ctx.R3 = ctx.R7 + ctx.R0; /* add r3, r7, r0 */
                var lhs0 = /* 0x208aa0c: cmp r3, #0x5 */ ctx.R3;
                var rhs0 = /* 0x208aa0c: cmp r3, #0x5 */ 5u;
                var diff0 = /* 0x208aa0c: cmp r3, #0x5 */ lhs0 - rhs0;
                ctx.N = (int)diff0 < 0;
                ctx.Z = diff0 == 0;
                ctx.V = ((int)((lhs0 ^ rhs0) & (lhs0 ^ diff0))) < 0;
                // The comparison is signed. Any sum above 5 is clamped to 5: with a counter of 3
                // and r7 = 4, the sum 7 becomes 5.
                if ((ctx.Z || (ctx.N != ctx.V))) { /* ble 0x0208aa12 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122258, true);
                    goto BR_0208AA12__N00;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34122240, 1, true); /* mov r3, #0x5 */
                ctx.R3 = 5; /* 0x0208aa10: mov r3, #0x5 */
BR_0208AA12__N00:
                Scheduler.Cycles += CPUTiming.FetchCycles(34122240, 2, true); /* cmp r3, r0 */
                var lhs1 = /* 0x208aa12: cmp r3, r0 */ ctx.R3;
                var rhs1 = /* 0x208aa12: cmp r3, r0 */ ctx.R0;
                var diff1 = /* 0x208aa12: cmp r3, r0 */ lhs1 - rhs1;
                ctx.Z = diff1 == 0;
                // If the clamped value equals the old byte, nothing is stored and the result flag
                // ends up 0. This covers a counter already at 5.
                if ((ctx.Z)) { /* beq 0x0208aa32 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122290, true);
                    goto BR_0208AA32__N00;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34122240, 3, true); /* strb r3, [r2, r4] */
                Memory.Write8(ctx.R2 + ctx.R4, (byte)ctx.R3);
                // The follow-up call happens only when the fourth argument is exactly 1. Any other
                // value skips it.
                var lhs2 = /* 0x208aa18: cmp r6, #0x1 */ ctx.R6;
                var rhs2 = /* 0x208aa18: cmp r6, #0x1 */ 1u;
                var diff2 = /* 0x208aa18: cmp r6, #0x1 */ lhs2 - rhs2;
                ctx.Z = diff2 == 0;
                ctx.C = lhs2 >= rhs2;
                ctx.V = ((int)((lhs2 ^ rhs2) & (lhs2 ^ diff2))) < 0;
                if ((!ctx.Z)) { /* bne 0x0208aa2a */
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122282, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34122240, 2, true) + CPUTiming.FetchCycles(34122272, 5, true); /* lsl r3, r4, #0x2 */
                    ctx.R3 = ctx.R4 << 2;
                    ctx.R2 = ctx.R13; /* add r2, sp, #0x0 */
                    var addLhs0 = ctx.R1;
                    var addRhs0 = 0u;
                    var addSum0 = addLhs0 + addRhs0;
                    ctx.C = addSum0 < addLhs0;
                    ctx.V = ((int)((addLhs0 ^ addSum0) & (addRhs0 ^ addSum0))) < 0;
                    ctx.R0 = addSum0;
                    // This reads the 16-byte stack copy of the table at 0x020f0280, one word per
                    // slot. Only r4 from 0 to 3 falls inside the four copied words.
                    ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
                    var imm0 = 1u;
                    ctx.N = (int)imm0 < 0;
                    ctx.Z = imm0 == 0;
                    ctx.R1 = imm0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34107908, true);
                    ctx.R14 = 34122283; /* 0x0208aa2b: bl 0x02087204 */
                    Recomp.PushActiveCall(34122282);
                    Funcs.FUN_02087204(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind passes through here and cannot resume inside this routine,
                    // return immediately without running the epilogue.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34122282)) return;
                }
BR_0208AA2A__N00:
                Scheduler.Cycles += CPUTiming.FetchCycles(34122272, 4, true); /* mov r0, #0xa */
                ctx.R0 = 10; /* 0x0208aa2a: mov r0, #0xa */
                // Status code 10 is written on both the changed and unchanged paths.
                Memory.Write8(ctx.R5 + 14, (byte)ctx.R0); /* strb r0, [r5, #0xe] */
                var imm1 = 1u;
                ctx.N = (int)imm1 < 0;
                ctx.Z = imm1 == 0;
                // A result of 1 means the counter byte was rewritten.
                ctx.R0 = imm1; /* movs r0, #0x1 */
                Scheduler.Cycles += CPUTiming.JumpCycles(34122310, true); /* b 0x0208aa46 */
                goto BR_0208AA46__N00;
BR_0208AA32__N00:
                Scheduler.Cycles += CPUTiming.FetchCycles(34122272, 2, true); /* cmp r6, #0x1 */
                var lhs3 = /* 0x208aa32: cmp r6, #0x1 */ ctx.R6;
                var rhs3 = /* 0x208aa32: cmp r6, #0x1 */ 1u;
                var diff3 = /* 0x208aa32: cmp r6, #0x1 */ lhs3 - rhs3;
                ctx.Z = diff3 == 0;
                ctx.C = lhs3 >= rhs3;
                ctx.V = ((int)((lhs3 ^ rhs3) & (lhs3 ^ diff3))) < 0;
                if ((!ctx.Z)) { /* bne 0x0208aa40 */
                    Scheduler.Cycles += CPUTiming.JumpCycles(34122304, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34122272, 5, true); /* adds r0, r1, #0x0 */
                    var addLhs1 = ctx.R1;
                    var addRhs1 = 0u;
                    var addSum1 = addLhs1 + addRhs1;
                    ctx.C = addSum1 < addLhs1;
                    ctx.V = ((int)((addLhs1 ^ addSum1) & (addRhs1 ^ addSum1))) < 0;
                    ctx.R0 = addSum1;
                    ctx.R1 = 1u;
                    // When the counter is unchanged, the follow-up gets the constant 0x5c in r2
                    // instead of a table entry.
                    var imm2 = 92u;
                    ctx.N = (int)imm2 < 0;
                    ctx.Z = imm2 == 0;
                    ctx.R2 = imm2; /* movs r2, #0x5c */
                    Scheduler.Cycles += CPUTiming.JumpCycles(34107908, true);
                    ctx.R14 = 34122305; /* 0x0208aa41: bl 0x02087204 */
                    Recomp.PushActiveCall(34122304);
                    Funcs.FUN_02087204(ctx);
                    Recomp.PopActiveCall();
                    // The same unwind rule applies to the second call site.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34122304)) return;
                }
BR_0208AA40__N00:
                Scheduler.Cycles += CPUTiming.FetchCycles(34122304, 3, true); /* mov r0, #0xa */
                ctx.R0 = 10; /* 0x0208aa40: mov r0, #0xa */
                Memory.Write8(ctx.R5 + 14, (byte)ctx.R0); /* strb r0, [r5, #0xe] */
                var imm3 = 0u;
                ctx.N = (int)imm3 < 0;
                ctx.Z = imm3 == 0;
                // A result of 0 means the counter byte was left as it was.
                ctx.R0 = imm3; /* movs r0, #0x0 */
BR_0208AA46__N00:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34122304, 3, true); /* strh r0, [r5, #0x10] */
                // The result flag is stored as a halfword at offset 0x10 of the caller's object.
                Memory.Write16(ctx.R5 + 16, (ushort)ctx.R0);
                ctx.R13 = ctx.R13 + 16; /* add sp, sp, #0x10 */
                var spBeforePop = ctx.R13; /* 0x208aa4a: pop {r3,r4,r5,r6,r7,pc} */
                var popBase = spBeforePop;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32((popBase+4));
                ctx.R5 = Memory.Read32((popBase+8));
                ctx.R6 = Memory.Read32((popBase+12));
                ctx.R7 = Memory.Read32((popBase+16));
                var returnTarget = /* 0x208aa4a: pop {r3,r4,r5,r6,r7,pc} */ Memory.Read32((popBase+20));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = spBeforePop + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0); /* pop {r3,r4,r5,r6,r7,pc} */
                // A popped pc equal to the entry link register, ignoring bit 0, is an ordinary
                // return.
                if (((returnTarget & 0xFFFFFFFE)) == entryLrMask) goto BR_0208AA4A__N00;
                // Popped addresses that land on a known label inside this routine continue there.
                switch (returnTarget & 0xFFFFFFFE) {
                    case 34122258: goto BR_0208AA12__N00;
                    case 34122282: goto BR_0208AA2A__N00;
                    case 34122290: goto BR_0208AA32__N00;
                    case 34122304: goto BR_0208AA40__N00;
                    case 34122310: goto BR_0208AA46__N00;
                }
                // Any other address inside this routine's range has no label to jump to, so it
                // raises an error.
                if ((returnTarget & 0xFFFFFFFE) >= 34122214) { /* 0x0208aa4a */
                    if ((returnTarget & 0xFFFFFFFE) <= 34122326) throw Recomp.JumpError("FUN_0208A9E4", 34122314, returnTarget); /* 0x0208aa4a */
                }
                var savedLr = ctx.R14;
                // Addresses outside the routine are handed to the indirect-jump dispatcher.
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, savedLr, entryLrMask);
BR_0208AA4A__N00:
                ; /* 0x0208aa4a */
                // Bit 0 of the return address is copied into the CPSR Thumb bit (bit 5), as an
                // interworking pop to pc would do.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | (((returnTarget & 1) << 5)), 0xFF);
            }
        }
    }
}
