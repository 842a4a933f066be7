using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0207CD30(RecompContext ctx) {
                Recomp.NoteEntry(34065712U);
                // Bit 0 only marks Thumb state, so it is cleared here and from the popped address,
                // and both forms of the same return address compare equal.
                uint callerLR = ctx.R14 & ~1U;
                // Each resume id is the decimal form of a guest address, e.g. 34065734 =
                // 0x0207CD46, the instruction after the first bl. Execution continues at the label
                // holding that instruction, with the registers already in ctx.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34065734U)) goto RET_0207CD76;
                    if (Recomp.TakePendingResume(34065748U)) goto Block_0207CD54;
                    if (Recomp.TakePendingResume(34065772U)) goto Block_0207CD78;
                    if (Recomp.TakePendingResume(34065786U)) goto Block_0207CD92;
                    if (Recomp.TakePendingResume(34065840U)) goto RET_0207CDB8;
                    if (Recomp.TakePendingResume(34065842U)) goto Block_0207CDBA;
                    if (Recomp.TakePendingResume(34065846U)) goto RET_0207CDAE;
                }
                // Fetch cost for the first block is charged before the event check, so pending
                // events see it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CD20U, 8, true) + CPUTiming.FetchCycles(0x0207CD40U, 3, true);
                // 0x0207CD30: push {r3 - r7, r14}
                Recomp.NoteBlock(ctx, 34065712U);
                // Events run only at block starts, tagged with the block's id, so a resume lands
                // on a known label.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34065712U);
                }
                // The stores use SP - 24 before SP changes. R3 lands at the lowest address and R14
                // at +20, the layout the pop reads back.
                uint addr_0x0207CD30 = ctx.R13;
                uint addr_0x0207CD30_2 = (addr_0x0207CD30 - 24U);
                Memory.Write32(addr_0x0207CD30_2, ctx.R3);
                Memory.Write32(addr_0x0207CD30_2 + 4, ctx.R4);
                Memory.Write32(addr_0x0207CD30_2 + 8, ctx.R5);
                Memory.Write32(addr_0x0207CD30_2 + 12, ctx.R6);
                Memory.Write32(addr_0x0207CD30_2 + 16, ctx.R7);
                Memory.Write32(addr_0x0207CD30_2 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x0207CD30_2, 6, true);
                ctx.R13 = (addr_0x0207CD30 - 24U);
                // 0x0207CD32: ldr r0, [pc, #0x8c]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CDC0U);
                // The literal-pool word is baked in as a constant, but its load cost is still
                // charged.
                ctx.R0 = 0x021A47F0U; // [pc + #0x8c] = 0x0207CDC0
                // 0x0207CD34: mov r1, #2
                ctx.R1 = 2;
                // 0x0207CD36: str r1, [r0, #0x6c]
                Memory.Write32(ctx.R0 + 108, ctx.R1);
                // 0x0207CD38: ldr r0, [pc, #0x88]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CDC4U);
                ctx.R0 = 0x0219E200U; // [pc + #0x88] = 0x0207CDC4
                // 0x0207CD3A: mov r1, #1
                ctx.R1 = 1;
                // 0x0207CD3C: ldr r0, [r0]
                ctx.R0 = Loads.Word(ctx.R0);
                // 0x0207CD3E: mov r2, #0x5d
                ctx.R2 = 93;
                // 0x0207CD40: add r0, #0x60
                {
                    // The flags are set as the Thumb add does. The call below receives
                    // *[0x0219E200] + 0x60 with r1 = 1 and r2 = 93.
                    uint addr_0x0207CD44 = ctx.R0;
                    uint addr_0x0207CD44_2 = (uint)96;
                    uint addr_0x0207CD44_3 = (addr_0x0207CD44 + addr_0x0207CD44_2);
                    ctx.N = (int)addr_0x0207CD44_3 < 0;
                    ctx.Z = addr_0x0207CD44_3 == 0;
                    ctx.C = addr_0x0207CD44_3 < addr_0x0207CD44;
                    // V is set when both operands share a sign that differs from the result. C is
                    // set when the unsigned sum wrapped.
                    ctx.V = ((int)(((uint)addr_0x0207CD44 ^ (uint)addr_0x0207CD44_3) & ((uint)addr_0x0207CD44_2 ^ (uint)addr_0x0207CD44_3)) < 0);
                    ctx.R0 = addr_0x0207CD44_3;
                }
                // 0x0207CD42: bl #0x0206BF14
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14U, true);
                // The return address has bit 0 set, marking a Thumb return to 0x0207CD46.
                ctx.R14 = 0x0207CD47U;
                // The pushed id is the guest return address in decimal, so an unwind can resume
                // after this call.
                Recomp.PushActiveCall(34065734U);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                // If an unwind is passing through and its target is not in this routine, return at
                // once. The registers are left as the callee left them.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34065734U)) return;
RET_0207CD76:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CD40U, 7, true);
                // 0x0207CD46: mov r4, r0
                ctx.R4 = ctx.R0;
                // 0x0207CD48: mov r5, #0
                ctx.R5 = 0;
                // 0x0207CD4A: mov r0, #0x49
                ctx.R0 = 73;
                // 0x0207CD4C: ldr r3, [pc, #0x78]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CDC8U);
                ctx.R3 = 0x021A4888U; // [pc + #0x78] = 0x0207CDC8
                // 0x0207CD4E: mov r2, #1
                ctx.R2 = 1;
                // 0x0207CD50: mov r7, r5
                ctx.R7 = ctx.R5;
                // 0x0207CD52: lsl r0, r0, #4
                ctx.R0 = ctx.R0 << 4;
Block_0207CD54:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CD40U, 6, true);
                Recomp.NoteBlock(ctx, 34065748U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34065748U);
                }
                // 0x0207CD54: lsl r1, r5, #2
                ctx.R1 = ctx.R5 << 2;
                // 0x0207CD56: ldr r6, [r3, r1]
                ctx.R6 = Loads.Word(ctx.R3 + ctx.R1);
                // 0x0207CD58: mov r1, #0
                ctx.R1 = 0;
                // 0x0207CD5A: mvn r1, r1
                ctx.R1 = ~ctx.R1;
                // 0x0207CD5C: cmp r6, r1
                {
                    uint addr_0x0207CD66 = ctx.R6;
                    // r1 is ~0, so Z is set only when the list word is 0xFFFFFFFF. Only Z is
                    // computed because beq reads nothing else.
                    uint addr_0x0207CD66_3 = (addr_0x0207CD66 - ctx.R1);
                    ctx.Z = addr_0x0207CD66_3 == 0;
                }
                // 0x0207CD5E: beq #0x0207CD6C
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CD6CU, true);
                    goto Block_0207CD78; // 0x0207CD5E -> 0x0207CD6C
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CD60U, 6, true);
                // 0x0207CD60: mov r1, #0x30
                ctx.R1 = 48;
                // 0x0207CD62: mul r1, r5
                {
                    uint addr_0x0207CD6C = (uint)48;
                    // Each entry is 48 bytes. For i = 3 the entry is at r4 + 144, the word at +16
                    // is r4 + 160 and the word at +0x490 is r4 + 1312. The last index, 11, ends at
                    // r4 + 528.
                    uint addr_0x0207CD6C_2 = (ctx.R5 * addr_0x0207CD6C);
                    ctx.R1 = addr_0x0207CD6C_2;
                }
                // 0x0207CD64: add r1, r4, r1
                ctx.R1 = ctx.R4 + ctx.R1;
                // 0x0207CD66: str r2, [r1, #0x10]
                {
                    uint addr_0x0207CD70 = ctx.R1;
                    uint addr_0x0207CD70_2 = (ctx.R2);
                    Memory.Write32((addr_0x0207CD70 + 16), addr_0x0207CD70_2);
                }
                // 0x0207CD68: str r7, [r1, r0]
                {
                    uint addr_0x0207CD72 = ctx.R1;
                    uint addr_0x0207CD72_2 = ctx.R0;
                    uint addr_0x0207CD72_3 = (ctx.R7);
                    Memory.Write32((addr_0x0207CD72 + addr_0x0207CD72_2), addr_0x0207CD72_3);
                }
                // 0x0207CD6A: b #0x0207CD7A
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CD7AU, true);
                goto Block_0207CD92; // 0x0207CD6A -> 0x0207CD7A
// A 0xFFFFFFFF list word stores 0 at +16 and 1 at +0x490. Any other word stores 1 and 0. The list
// word itself is never stored.
Block_0207CD78:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CD60U, 7, true);
                // 0x0207CD6C: mov r1, #0x30
                ctx.R1 = 48;
                // 0x0207CD6E: mul r1, r5
                {
                    uint addr_0x0207CD7C = (uint)48;
                    uint addr_0x0207CD7C_2 = (ctx.R5 * addr_0x0207CD7C);
                    ctx.R1 = addr_0x0207CD7C_2;
                }
                // 0x0207CD70: add r1, r4, r1
                ctx.R1 = ctx.R4 + ctx.R1;
                // 0x0207CD72: mov r6, #0
                ctx.R6 = 0;
                // 0x0207CD74: str r6, [r1, #0x10]
                {
                    uint addr_0x0207CD82 = ctx.R1;
                    uint addr_0x0207CD82_2 = (ctx.R6);
                    Memory.Write32((addr_0x0207CD82 + 16), addr_0x0207CD82_2);
                }
                // 0x0207CD76: mov r6, #1
                ctx.R6 = 1;
                // 0x0207CD78: str r6, [r1, r0]
                {
                    uint addr_0x0207CD86 = ctx.R1;
                    uint addr_0x0207CD86_2 = ctx.R0;
                    uint addr_0x0207CD86_3 = ctx.R6;
                    Memory.Write32((addr_0x0207CD86 + addr_0x0207CD86_2), addr_0x0207CD86_3);
                }
Block_0207CD92:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CD60U, 3, true);
                // 0x0207CD7A: add r5, #1
                ctx.R5 = ctx.R5 + 1;
                // 0x0207CD7C: cmp r5, #0xc
                {
                    uint addr_0x0207CD8A = ctx.R5;
                    uint addr_0x0207CD8A_2 = (uint)12;
                    uint addr_0x0207CD8A_3 = (addr_0x0207CD8A - addr_0x0207CD8A_2);
                    // Only N and V are computed. blt branches on N != V (signed less-than), so r5
                    // runs 0..11 and the loop ends at 12.
                    ctx.N = (int)addr_0x0207CD8A_3 < 0;
                    ctx.V = ((int)(((uint)addr_0x0207CD8A ^ (uint)addr_0x0207CD8A_2) & ((uint)addr_0x0207CD8A ^ (uint)addr_0x0207CD8A_3)) < 0);
                }
                // 0x0207CD7E: blt #0x0207CD54
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CD54U, true);
                    goto Block_0207CD54; // 0x0207CD7E -> 0x0207CD54
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CD80U, 16, true) + CPUTiming.FetchCycles(0x0207CDA0U, 8, true);
                // 0x0207CD80: ldr r3, [pc, #0x3c]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CDC0U);
                ctx.R3 = 0x021A47F0U; // [pc + #0x3c] = 0x0207CDC0
                // 0x0207CD82: ldr r2, [pc, #0x40]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CDC4U);
                ctx.R2 = 0x0219E200U; // [pc + #0x40] = 0x0207CDC4
                // 0x0207CD84: ldr r4, [r3, #0x6c]
                ctx.R4 = Loads.Word(ctx.R3 + 108);
                // 0x0207CD86: ldr r6, [r2]
                ctx.R6 = Loads.Word(ctx.R2);
                // 0x0207CD88: mov r1, #0x30
                ctx.R1 = 48;
                // 0x0207CD8A: mov r5, r4
                ctx.R5 = ctx.R4;
                // 0x0207CD8C: mul r5, r1, r5
                ctx.R5 = (ctx.R1 * ctx.R5);
                // 0x0207CD8E: ldr r0, [r3, #0x30]
                ctx.R0 = Loads.Word(ctx.R3 + 48);
                // 0x0207CD90: add r4, r6, r5
                ctx.R4 = (ctx.R6 + ctx.R5);
                // 0x0207CD92: str r0, [r4, #0x20]
                Memory.Write32((uint)((int)ctx.R4 + 32), ctx.R0);
                // 0x0207CD94: ldr r4, [r3, #0x6c]
                ctx.R4 = Loads.Word(ctx.R3 + 108);
                // 0x0207CD96: ldr r6, [r2]
                ctx.R6 = Loads.Word(ctx.R2);
                // 0x0207CD98: mov r5, r4
                ctx.R5 = ctx.R4;
                // 0x0207CD9A: mul r5, r1, r5
                ctx.R5 = (ctx.R1 * ctx.R5);
                // 0x0207CD9C: mov r0, #0xa
                ctx.R0 = 10;
                // 0x0207CD9E: add r4, r6, r5
                ctx.R4 = (ctx.R6 + ctx.R5);
                // 0x0207CDA0: str r0, [r4, #0x14]
                Memory.Write32((uint)((int)ctx.R4 + 20), ctx.R0);
                // 0x0207CDA2: ldr r0, [r3, #0x6c]
                ctx.R0 = Loads.Word(ctx.R3 + 108);
                // 0x0207CDA4: ldr r2, [r2]
                ctx.R2 = Loads.Word(ctx.R2);
                // 0x0207CDA6: mul r1, r0
                ctx.R1 = (ctx.R0 * ctx.R1);
                // 0x0207CDA8: add r0, r2, r1
                {
                    uint addr_0x0207CDB8 = ctx.R2;
                    uint addr_0x0207CDB8_2 = (ctx.R1);
                    uint addr_0x0207CDB8_3 = (addr_0x0207CDB8 + addr_0x0207CDB8_2);
                    ctx.C = addr_0x0207CDB8_3 < addr_0x0207CDB8;
                    ctx.V = ((int)(((uint)addr_0x0207CDB8 ^ (uint)addr_0x0207CDB8_3) & ((uint)addr_0x0207CDB8_2 ^ (uint)addr_0x0207CDB8_3)) < 0);
                    ctx.R0 = addr_0x0207CDB8_3;
                }
                // 0x0207CDAA: mov r1, #1
                {
                    uint addr_0x0207CDBA = (uint)1;
                    ctx.N = (int)addr_0x0207CDBA < 0;
                    ctx.Z = addr_0x0207CDBA == 0;
                    ctx.R1 = addr_0x0207CDBA;
                }
                // 0x0207CDAC: bl #0x0206A638
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638U, true);
                ctx.R14 = 0x0207CDB1U;
                Recomp.PushActiveCall(34065840U);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34065840U)) return;
RET_0207CDB8:
                // 0x0207CDB0: mov r4, #2
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CDA0U, 1, true);
                {
                    uint addr_0x0207CDC0 = (uint)2;
                    ctx.N = (int)addr_0x0207CDC0 < 0;
                    ctx.Z = addr_0x0207CDC0 == 0;
                    ctx.R4 = addr_0x0207CDC0;
                }
Block_0207CDBA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CDA0U, 2, true);
                Recomp.NoteBlock(ctx, 34065842U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34065842U);
                }
                // 0x0207CDB2: bl #0x020249A8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8U, true);
                ctx.R14 = 0x0207CDB7U;
                Recomp.PushActiveCall(34065846U);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34065846U)) return;
RET_0207CDAE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CDA0U, 3, true);
                // 0x0207CDB6: sub r4, #1
                ctx.R4 = ctx.R4 - 1;
                // 0x0207CDB8: cmp r4, #0
                {
                    uint addr_0x0207CDC8 = ctx.R4;
                    uint addr_0x0207CDC8_2 = (uint)0;
                    uint addr_0x0207CDC8_3 = (addr_0x0207CDC8 - addr_0x0207CDC8_2);
                    ctx.N = (int)addr_0x0207CDC8_3 < 0;
                    ctx.Z = addr_0x0207CDC8_3 == 0;
                    ctx.C = addr_0x0207CDC8 >= addr_0x0207CDC8_2;
                    ctx.V = ((int)(((uint)addr_0x0207CDC8 ^ (uint)addr_0x0207CDC8_2) & ((uint)addr_0x0207CDC8 ^ (uint)addr_0x0207CDC8_3)) < 0);
                }
                // 0x0207CDBA: bgt #0x0207CDB2
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CDB2U, true);
                    goto Block_0207CDBA; // 0x0207CDBA -> 0x0207CDB2
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207CDA0U, 1, true);
                // 0x0207CDBC: pop {r3 - r7, r15}
                uint tmp_0207CDCC = ctx.R13;
                uint addr_0x0207CDCC = tmp_0207CDCC;
                // The pop reads back the push layout. The saved R14 goes into a temporary used as
                // the return target, not into ctx.R14.
                ctx.R3 = Memory.Read32(addr_0x0207CDCC);
                ctx.R4 = Memory.Read32(addr_0x0207CDCC + 4);
                ctx.R5 = Memory.Read32(addr_0x0207CDCC + 8);
                ctx.R6 = Memory.Read32(addr_0x0207CDCC + 12);
                ctx.R7 = Memory.Read32(addr_0x0207CDCC + 16);
                uint tmp_0x0207CDCC_2 = Memory.Read32(addr_0x0207CDCC + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x0207CDCC, 6, false);
                ctx.R13 = tmp_0207CDCC + 24U;
                // Bit 0 of the popped address tells the timing whether the target is Thumb code.
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_0x0207CDCC_2, (tmp_0x0207CDCC_2 & 1) != 0);
                // A popped address equal to the caller's LR is an ordinary return. Any other
                // address is dispatched as a jump: first to the labels of this routine, then
                // elsewhere.
                if ((tmp_0x0207CDCC_2 & ~1U) != callerLR) {
                    switch (tmp_0x0207CDCC_2 & ~1U) {
                        case 0x0207CD54:
                            goto Block_0207CD54;
                        case 0x0207CD6C:
                            goto Block_0207CD78;
                        case 0x0207CD7A:
                            goto Block_0207CD92;
                        case 0x0207CDB2:
                            goto Block_0207CDBA;
                        default:
                            // Any target from 0x0207CD32 up to 0x0207CDCB (0x0207CD32 + 0x9A)
                            // falls inside this routine but has no label, so it throws. Addresses
                            // below 0x0207CD32 wrap to a large unsigned value, so this one compare
                            // checks both ends.
                            if ((tmp_0x0207CDCC_2 & ~1U) - 0x0207CD32U < 0x9AU) throw Recomp.JumpError("FUN_0207CD30", 0x0207CDBCU, tmp_0x0207CDCC_2);
                            {
                                uint ctx_lr = ctx.R14;
                                Recomp.IndirectJump(ctx, tmp_0x0207CDCC_2);
                                Recomp.TailJump(ctx, ctx_lr, callerLR);
                            }
                            break;
                    }
                }
                // Bit 5 of CPSR, the Thumb flag, is cleared and then set from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (tmp_0x0207CDCC_2 & 1U) << 5, 0xFF);
            }

        }
    }
}
