using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
/// <summary>
/// Recompiled functions for mm3_recompiled ARM9.
/// </summary>
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// <para>void FUN_01FFA0E8(undefined4 param_1, uint param_2, undefined4 param_3, undefined4 param_4)</para>
        /// <para>0x01FFA0E8 - 0x01FFA38C</para>
        /// </summary>
        public static void FUN_01FFA0E8(LibRecomp.RecompContext ctx) {
            // The arguments arrive in registers. r0 is a base kept in r7. r1 indexes the halfword
            // offset table at r7+0x14. r2 is kept at [r13] and passed to every field callee. r3 is
            // the output record kept in r5. The entry's flag word decides, field by field, whether
            // a value is copied from entry data, produced by a callee, or replaced by a status bit
            // in the record's first word. The table handler runs last.
            LibRecomp.ARM9.Recomp.NoteEntry(33530088u);
            // This is the caller's return address with the Thumb bit cleared. A popped address
            // equal to it is a normal return; any other popped address is handled as a jump.
            uint _RA = ctx.R14 & ~1u;
            // After an unwind, execution re-enters at the label for the pending resume address
            // instead of starting over. Each value is the instruction address of its label; for
            // example, 33530118 is 0x01FFA106, the target of the branch at L45. The list must stay
            // in step with the labels and the TryResumeAt values.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530118u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530122u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530140u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530144u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530180u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530182u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530196u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530200u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530206u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530232u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530234u)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530248u)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530252u)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530258u)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530284u)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530286u)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530300u)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530304u)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530312u)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530326u)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530332u)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530366u)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530368u)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530382u)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530386u)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530404u)) goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530482u)) goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530486u)) goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530502u)) goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530508u)) goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530542u)) goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530544u)) goto L31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530554u)) goto L32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530562u)) goto L33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530568u)) goto L34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530598u)) goto L35;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530600u)) goto L36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530612u)) goto L37;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530620u)) goto L38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530630u)) goto L39;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530660u)) goto L40;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530662u)) goto L41;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530674u)) goto L42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530680u)) goto L43;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530684u)) goto L44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530696u)) goto L45;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530712u)) goto L46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530718u)) goto L47;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530722u)) goto L48;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530732u)) goto L49;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530734u)) goto L50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33530752u)) goto L51;
            }
        // Each block adds its cycle cost up front. Pending events are checked only at the blocks
        // that call NoteBlock: entry, L0 and L43.
        Scheduler.Cycles += 14;
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33530088u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33530088u);
        // push {r3, r4, r5, r6, r7, lr}
        {
            // The six registers are written below R13 before R13 is lowered, lowest register at
            // the lowest address. The epilogues read them back in the same order.
            uint _addr_174_0 = ctx.R13 - (uint)(24);
Memory.Write32((uint)(_addr_174_0), ctx.R3);
            uint _addr_176_0 = (ctx.R13 - 24) + 4;
Memory.Write32((uint)(_addr_176_0), ctx.R4);
            uint _addr_178_0 = (ctx.R13 - 24) + 8;
Memory.Write32((uint)(_addr_178_0), ctx.R5);
            uint _addr_180_0 = (ctx.R13 - 24) + 12;
Memory.Write32((uint)(_addr_180_0), ctx.R6);
            uint _addr_182_0 = (ctx.R13 - 24) + 16;
Memory.Write32((uint)(_addr_182_0), ctx.R7);
            uint _addr_184_0 = (ctx.R13 - 24) + 20;
Memory.Write32((uint)(_addr_184_0), ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - (uint)(24), 6, true);
            // After this and the 72-byte sub, the frame holds [r13] = the r2 argument, [r13+4] =
            // the mode word, [r13+8..0x14] = cross-product temporaries, [r13+0x18..0x2C] = callee
            // output pairs and [r13+0x30..0x44] = the two vectors for the handler. 0x44 + 4 = 72,
            // so the frame is exactly used.
            ctx.R13 -= (uint)(24);
        }
        // sub r13, r13, 0x48
        ctx.R13 = ctx.R13 - 72u;
        // mov r7, r0
        ctx.R7 = ctx.R0;
        // mov r0, r1, lsl #1
        ctx.R0 = ctx.R1 << 1;
        // add r0, r7, r0
        ctx.R0 = ctx.R7 + ctx.R0;
        // ldrh r0, [r0, 0x14]
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 20u);
        // str r2, [r13]
        Memory.Write32(ctx.R13, ctx.R2);
        // mov r5, r3
        ctx.R5 = ctx.R3;
        // ldr r6, [r7, r0]
        ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R0);
        // add r1, r7, r0
        ctx.R1 = ctx.R7 + ctx.R0;
        // mov r0, 0x1
        ctx.R0 = 1u;
        // str r0, [r13, 0x4]
        Memory.Write32(ctx.R13 + 4u, ctx.R0);
        // tst r6, r0
        {
            // r6 is the flag word at r7 plus the halfword at r7 + 0x14 + 2*r1; for r1 = 3 that
            // halfword is at r7+0x1A. Bit 0x01 short-circuits everything: status 7 is stored and
            // every field is skipped.
            uint _tst_result = ctx.R0 & ctx.R6;
            ctx.Z = _tst_result == 0;
        }
        // beq 0x1ffa10a
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L1;
        }
        Scheduler.Cycles += 1;
        // mov r0, 0x7
        ctx.R0 = 7u;
// Shared store of the status word. It is also reached from L45 with the status ORed with 1.
L0:
        Scheduler.Cycles += 2;
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33530118u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33530118u);
        // str r0, [r5]
        Memory.Write32(ctx.R5, ctx.R0);
        // b 0x1ffa362
        Scheduler.Cycles += 2;
        goto L48;
// r4 becomes the data cursor, just past the flag word. Every field below consumes entry data from
// here in a fixed order.
L1:
        Scheduler.Cycles += 6;
        // add r4, r1, 0x4
        ctx.R4 = ctx.R1 + 4u;
        // mov r1, 0xfff
        ctx.R1 = 4095u;
        // mov r0, r2
        ctx.R0 = ctx.R2;
        // and r0, r0, r1
        {
            // The mode word at [r13+4] stays 1 only when the low 12 bits of r2 are non-zero and
            // bit 0 of the word at r7+8 is set; otherwise L2 clears it. For example, r2 = 0x3000
            // has zero low bits and always gives mode 0.
            uint _tmp_and_result = ctx.R0 & ctx.R1;
            ctx.Z = _tmp_and_result == 0;
        }
        // beq 0x1ffa11c
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L2;
        }
        Scheduler.Cycles += 4;
        // ldr r1, [r7, 0x8]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 8u);
        // ldr r0, [r13, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
        // tst r0, r1
        {
            uint _tst_result = ctx.R0 & ctx.R1;
            ctx.Z = _tst_result == 0;
        }
        // bne 0x1ffa120
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L3;
        }
L2:
        Scheduler.Cycles += 2;
        // mov r0, 0
        ctx.R0 = 0u;
        // str r0, [r13, 0x4]
        Memory.Write32(ctx.R13 + 4u, ctx.R0);
// The status word is cleared before any field is handled, so the later ORs with 2 and 1 start from
// zero.
L3:
        Scheduler.Cycles += 5;
        // mov r0, 0
        ctx.R0 = 0u;
        // mov r1, 0x6
        ctx.R1 = 6u;
        // str r0, [r5]
        Memory.Write32(ctx.R5, ctx.R0);
        // tst r1, r6
        {
            // If flag bit 0x02 or 0x04 is set, the three translation fields are not written and no
            // entry data is consumed for them.
            uint _tst_result = ctx.R1 & ctx.R6;
            ctx.Z = _tst_result == 0;
        }
        // bne 0x1ffa1c8
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L18;
        }
        // The fields at r5+0x4C, 0x50 and 0x54 are filled in that order from the cursor r4. Bits
        // 0x08, 0x10 and 0x20 mark a component as one constant word, which consumes 4 bytes;
        // otherwise a callee reads from the cursor and 8 bytes are consumed. Each field's data
        // starts where the previous one ended, so changing any step shifts every later read.
        Scheduler.Cycles += 3;
        // mov r0, 0x8
        ctx.R0 = 8u;
        // tst r0, r6
        {
            uint _tst_result = ctx.R0 & ctx.R6;
            ctx.Z = _tst_result == 0;
        }
        // bne 0x1ffa158
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L7;
        }
        // The mode word at [r13+4] picks the callee. Non-zero selects FUN_01FFA47C, zero selects
        // FUN_01FFA38C. Both get r0 = the destination field, r1 = the saved r2 argument, r2 = the
        // cursor and r3 = r7.
        Scheduler.Cycles += 3;
        // ldr r0, [r13, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
        // cmp r0, 0
        {
            uint _alu_out = ctx.R0 - 0;
            ctx.Z = _alu_out == 0;
        }
        // beq 0x1ffa146
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L5;
        }
        Scheduler.Cycles += 7;
        // mov r0, r5
        ctx.R0 = ctx.R5;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // add r0, r0, 0x4c
        ctx.R0 = ctx.R0 + 76u;
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            // Adding zero copies r7. C and V always come out clear, because the result equals the
            // operand.
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa47c
        ctx.R14 = 33530181u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530180u);
        Funcs.FUN_01FFA47C(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        // If an unwind is in progress and does not stop at this call site, the method returns at
        // once and the remaining fields are not processed.
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530180u)) return;
L4:
        Scheduler.Cycles += 1;
        Scheduler.Cycles += 2;
        // b 0x1ffa154
        goto L6;
L5:
        Scheduler.Cycles += 7;
        // mov r0, r5
        ctx.R0 = ctx.R5;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // add r0, r0, 0x4c
        ctx.R0 = ctx.R0 + 76u;
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa38c
        ctx.R14 = 33530197u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530196u);
        Funcs.FUN_01FFA38C(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530196u)) return;
// The callee path consumes 8 bytes of entry data, whichever of the two callees ran.
L6:
        Scheduler.Cycles += 2;
        // add r4, r4, 0x8
        ctx.R4 = ctx.R4 + 8u;
        Scheduler.Cycles += 2;
        // b 0x1ffa15e
        goto L8;
// Constant path: one word is copied and the cursor advances 4 bytes.
L7:
        Scheduler.Cycles += 3;
        // ldr r0, [r4], 0x4
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
        ctx.R4 = ctx.R4 + 4u;
        // str r0, [r5, 0x4c]
        Memory.Write32(ctx.R5 + 76u, ctx.R0);
L8:
        Scheduler.Cycles += 3;
        // mov r0, 0x10
        ctx.R0 = 16u;
        // tst r0, r6
        {
            uint _tst_result = ctx.R0 & ctx.R6;
            ctx.Z = _tst_result == 0;
        }
        // bne 0x1ffa18c
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L12;
        }
        Scheduler.Cycles += 3;
        // ldr r0, [r13, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
        // cmp r0, 0
        {
            uint _alu_out = ctx.R0 - 0;
            ctx.Z = _alu_out == 0;
        }
        // beq 0x1ffa17a
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L10;
        }
        Scheduler.Cycles += 7;
        // mov r0, r5
        ctx.R0 = ctx.R5;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // add r0, r0, 0x50
        ctx.R0 = ctx.R0 + 80u;
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa47c
        ctx.R14 = 33530233u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530232u);
        Funcs.FUN_01FFA47C(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530232u)) return;
L9:
        Scheduler.Cycles += 1;
        Scheduler.Cycles += 2;
        // b 0x1ffa188
        goto L11;
L10:
        Scheduler.Cycles += 7;
        // mov r0, r5
        ctx.R0 = ctx.R5;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // add r0, r0, 0x50
        ctx.R0 = ctx.R0 + 80u;
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa38c
        ctx.R14 = 33530249u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530248u);
        Funcs.FUN_01FFA38C(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530248u)) return;
L11:
        Scheduler.Cycles += 2;
        // add r4, r4, 0x8
        ctx.R4 = ctx.R4 + 8u;
        Scheduler.Cycles += 2;
        // b 0x1ffa192
        goto L13;
L12:
        Scheduler.Cycles += 3;
        // ldr r0, [r4], 0x4
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
        ctx.R4 = ctx.R4 + 4u;
        // str r0, [r5, 0x50]
        Memory.Write32(ctx.R5 + 80u, ctx.R0);
L13:
        Scheduler.Cycles += 3;
        // mov r0, 0x20
        ctx.R0 = 32u;
        // tst r0, r6
        {
            uint _tst_result = ctx.R0 & ctx.R6;
            ctx.Z = _tst_result == 0;
        }
        // bne 0x1ffa1c0
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L17;
        }
        Scheduler.Cycles += 3;
        // ldr r0, [r13, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
        // cmp r0, 0
        {
            uint _alu_out = ctx.R0 - 0;
            ctx.Z = _alu_out == 0;
        }
        // beq 0x1ffa1ae
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L15;
        }
        Scheduler.Cycles += 7;
        // mov r0, r5
        ctx.R0 = ctx.R5;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // add r0, r0, 0x54
        ctx.R0 = ctx.R0 + 84u;
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa47c
        ctx.R14 = 33530285u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530284u);
        Funcs.FUN_01FFA47C(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530284u)) return;
L14:
        Scheduler.Cycles += 1;
        Scheduler.Cycles += 2;
        // b 0x1ffa1bc
        goto L16;
L15:
        Scheduler.Cycles += 7;
        // mov r0, r5
        ctx.R0 = ctx.R5;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // add r0, r0, 0x54
        ctx.R0 = ctx.R0 + 84u;
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa38c
        ctx.R14 = 33530301u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530300u);
        Funcs.FUN_01FFA38C(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530300u)) return;
L16:
        Scheduler.Cycles += 2;
        // add r4, r4, 0x8
        ctx.R4 = ctx.R4 + 8u;
        Scheduler.Cycles += 2;
        // b 0x1ffa1dc
        goto L20;
L17:
        Scheduler.Cycles += 4;
        // ldr r0, [r4], 0x4
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
        ctx.R4 = ctx.R4 + 4u;
        // str r0, [r5, 0x54]
        Memory.Write32(ctx.R5 + 84u, ctx.R0);
        Scheduler.Cycles += 2;
        // b 0x1ffa1dc
        goto L20;
// Bit 0x02 wins over 0x04. It stores status 4, because r0 is still 0 from L3 and the status word
// was just cleared. Bit 0x04 alone calls FUN_01FF9F00 with r0 = r5.
L18:
        Scheduler.Cycles += 3;
        // mov r1, 0x2
        ctx.R1 = 2u;
        // tst r1, r6
        {
            uint _tst_result = ctx.R1 & ctx.R6;
            ctx.Z = _tst_result == 0;
        }
        // beq 0x1ffa1d6
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L19;
        }
        Scheduler.Cycles += 4;
        // mov r1, 0x4
        ctx.R1 = 4u;
        // orr r0, r0, r1
        ctx.R0 = ctx.R0 | ctx.R1;
        // str r0, [r5]
        Memory.Write32(ctx.R5, ctx.R0);
        Scheduler.Cycles += 2;
        // b 0x1ffa1dc
        goto L20;
L19:
        Scheduler.Cycles += 3;
        // add r0, r5, 0x0
        {
            uint _alu_op1 = ctx.R5;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R0 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ff9f00
        ctx.R14 = 33530333u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530332u);
        Funcs.FUN_01FF9F00(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530332u)) return;
L20:
        Scheduler.Cycles += 4;
        // mov r0, 0xc0
        ctx.R0 = 192u;
        // mov r1, r6
        ctx.R1 = ctx.R6;
        // and r1, r1, r0
        {
            // If bit 0x40 or 0x80 is set, the 3x3 block at r5+0x28 is not read from entry data and
            // the cursor does not move.
            uint _tmp_and_result = ctx.R1 & ctx.R0;
            ctx.Z = _tmp_and_result == 0;
        }
        // bne 0x1ffa276
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L27;
        }
        Scheduler.Cycles += 3;
        // add r0, r0, 0x40
        ctx.R0 = ctx.R0 + 64u;
        // tst r0, r6
        {
            uint _tst_result = ctx.R0 & ctx.R6;
            ctx.Z = _tst_result == 0;
        }
        // bne 0x1ffa212
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L24;
        }
        // Neither 0xC0 bit nor 0x100 is set, so the block comes from FUN_01FFAAB0 (mode word
        // non-zero) or FUN_01FFA7FC (zero), and 8 bytes of entry data are consumed.
        Scheduler.Cycles += 3;
        // ldr r0, [r13, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
        // cmp r0, 0
        {
            uint _alu_out = ctx.R0 - 0;
            ctx.Z = _alu_out == 0;
        }
        // beq 0x1ffa200
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L22;
        }
        Scheduler.Cycles += 7;
        // mov r0, r5
        ctx.R0 = ctx.R5;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // add r0, r0, 0x28
        ctx.R0 = ctx.R0 + 40u;
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffaab0
        ctx.R14 = 33530367u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530366u);
        Funcs.FUN_01FFAAB0(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530366u)) return;
L21:
        Scheduler.Cycles += 1;
        Scheduler.Cycles += 2;
        // b 0x1ffa20e
        goto L23;
L22:
        Scheduler.Cycles += 7;
        // mov r0, r5
        ctx.R0 = ctx.R5;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // add r0, r0, 0x28
        ctx.R0 = ctx.R0 + 40u;
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa7fc
        ctx.R14 = 33530383u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530382u);
        Funcs.FUN_01FFA7FC(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530382u)) return;
L23:
        Scheduler.Cycles += 2;
        // add r4, r4, 0x8
        ctx.R4 = ctx.R4 + 8u;
        Scheduler.Cycles += 2;
        // b 0x1ffa28c
        goto L29;
// Bit 0x100 path. It passes r0 = r5+0x28, the single word at the cursor, and two addresses formed
// from r7 plus the offsets stored at r7+0x0C and r7+0x10. Only 4 bytes of entry data are consumed.
L24:
        Scheduler.Cycles += 9;
        // ldr r1, [r7, 0xc]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 12u);
        // ldr r2, [r7, 0x10]
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 16u);
        // mov r0, r5
        ctx.R0 = ctx.R5;
        // ldr r3, [r4]
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4);
        // add r0, r0, 0x28
        ctx.R0 = ctx.R0 + 40u;
        // add r1, r7, r1
        ctx.R1 = ctx.R7 + ctx.R1;
        // add r2, r7, r2
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = ctx.R2;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R2 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffad10
        ctx.R14 = 33530405u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530404u);
        Funcs.FUN_01FFAD10(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530404u)) return;
L25:
        Scheduler.Cycles += 2;
        // cmp r0, 0
        {
            uint _alu_out = ctx.R0 - 0;
            ctx.Z = _alu_out == 0;
        }
        // beq 0x1ffa272
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L26;
        }
        // FUN_01FFAD10 returned non-zero, so the third row of the 3x3 block at r5+0x28 is rebuilt
        // as the cross product of the first two rows. The rows are A = (0x28, 0x2C, 0x30) and B =
        // (0x34, 0x38, 0x3C). The results are 0x40 = A1*B2 - A2*B1, 0x44 = A2*B0 - A0*B2 and 0x48
        // = A0*B1 - A1*B0, each shifted right by 12. Example: A = (4096, 0, 0) and B = (0, 4096,
        // 0) give (0, 0, 16777216 >> 12) = (0, 0, 4096).
        Scheduler.Cycles += 37;
        // ldr r0, [r5, 0x3c]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 60u);
        // ldr r2, [r5, 0x28]
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
        // str r0, [r13, 0x8]
        Memory.Write32(ctx.R13 + 8u, ctx.R0);
        // ldr r0, [r5, 0x34]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 52u);
        // str r0, [r13, 0x14]
        Memory.Write32(ctx.R13 + 20u, ctx.R0);
        // ldr r0, [r5, 0x30]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
        // str r0, [r13, 0xc]
        Memory.Write32(ctx.R13 + 12u, ctx.R0);
        // ldr r0, [r5, 0x2c]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 44u);
        // str r0, [r13, 0x10]
        Memory.Write32(ctx.R13 + 16u, ctx.R0);
        // ldr r0, [r5, 0x38]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 56u);
        // ldr r1, [r13, 0x10]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
        // mov r12, r0
        ctx.R12 = ctx.R0;
        // mov r3, r1
        ctx.R3 = ctx.R1;
        // ldr r0, [r13, 0x8]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
        // ldr r1, [r13, 0xc]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
        // mul r3, r0, r3
        {
            // The multiplies wrap modulo 2^32. That is harmless as long as the exact difference
            // fits in a signed 32-bit value. The arithmetic shift after each difference rounds
            // toward negative infinity, so -1 >> 12 gives -1, not 0.
            uint _mul_accum = ctx.R0 * ctx.R3;
            ctx.R3 = _mul_accum;
        }
        // mov r0, r12
        ctx.R0 = ctx.R12;
        // mul r0, r1, r0
        {
            uint _mul_accum = ctx.R1 * ctx.R0;
            ctx.R0 = _mul_accum;
        }
        // sub r0, r3, r0
        ctx.R0 = ctx.R3 - ctx.R0;
        // asr r0, r0, #12
        ctx.R0 = (uint)((int)ctx.R0 >> 12);
        // str r0, [r5, 0x40]
        Memory.Write32(ctx.R5 + 64u, ctx.R0);
        // mov r3, r1
        ctx.R3 = ctx.R1;
        // ldr r0, [r13, 0x14]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
        // ldr r1, [r13, 0x14]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
        // mul r3, r0, r3
        {
            uint _mul_accum = ctx.R0 * ctx.R3;
            ctx.R3 = _mul_accum;
        }
        // ldr r0, [r13, 0x8]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
        // mul r0, r2, r0
        {
            uint _mul_accum = ctx.R2 * ctx.R0;
            ctx.R0 = _mul_accum;
        }
        // sub r0, r3, r0
        ctx.R0 = ctx.R3 - ctx.R0;
        // asr r0, r0, #12
        ctx.R0 = (uint)((int)ctx.R0 >> 12);
        // str r0, [r5, 0x44]
        Memory.Write32(ctx.R5 + 68u, ctx.R0);
        // mov r0, r12
        ctx.R0 = ctx.R12;
        // mul r0, r2, r0
        {
            uint _mul_accum = ctx.R2 * ctx.R0;
            ctx.R0 = _mul_accum;
        }
        // ldr r2, [r13, 0x10]
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
        // mul r1, r2, r1
        {
            uint _mul_accum = ctx.R2 * ctx.R1;
            ctx.R1 = _mul_accum;
        }
        // sub r0, r0, r1
        ctx.R0 = ctx.R0 - ctx.R1;
        // asr r0, r0, #12
        ctx.R0 = (uint)((int)ctx.R0 >> 12);
        // str r0, [r5, 0x48]
        Memory.Write32(ctx.R5 + 72u, ctx.R0);
L26:
        Scheduler.Cycles += 2;
        // add r4, r4, 0x4
        ctx.R4 = ctx.R4 + 4u;
        Scheduler.Cycles += 2;
        // b 0x1ffa28c
        goto L29;
// Bit 0x40 ORs 2 into the status word and takes precedence over 0x80. Bit 0x80 alone calls
// FUN_01FF9FC4 with r0 = r5.
L27:
        Scheduler.Cycles += 3;
        // mov r0, 0x40
        ctx.R0 = 64u;
        // tst r0, r6
        {
            uint _tmp_and_result = ctx.R0 & ctx.R6;
            ctx.Z = _tmp_and_result == 0;
        }
        // beq 0x1ffa286
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L28;
        }
        Scheduler.Cycles += 5;
        // ldr r1, [r5]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
        // mov r0, 0x2
        ctx.R0 = 2u;
        // orr r0, r0, r1
        ctx.R0 = ctx.R0 | ctx.R1;
        // str r0, [r5]
        Memory.Write32(ctx.R5, ctx.R0);
        Scheduler.Cycles += 2;
        // b 0x1ffa28c
        goto L29;
L28:
        Scheduler.Cycles += 3;
        // add r0, r5, 0x0
        {
            uint _alu_op1 = ctx.R5;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R0 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ff9fc4
        ctx.R14 = 33530509u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530508u);
        Funcs.FUN_01FF9FC4(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530508u)) return;
// If bit 0x200 or 0x400 is set, all three pairs are skipped and the handler's vectors are not
// filled here.
L29:
        Scheduler.Cycles += 4;
        // mov r0, 0x600
        ctx.R0 = 6u;
        // The constant is built by a shift: 6 << 8 = 0x600.
        ctx.R0 = ctx.R0 << 8;
        // tst r0, r6
        {
            uint _tmp_and_result = ctx.R0 & ctx.R6;
            ctx.Z = _tmp_and_result == 0;
        }
        // bne 0x1ffa348
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L45;
        }
        // The three pairs below read entry data at fixed cursor offsets 0, 8 and 16. Each pair
        // takes 8 bytes, whether it is copied (bits 0x800, 0x1000, 0x2000) or produced by a
        // callee. Unlike the translation fields, r4 is not stepped between pairs. The first word
        // of each pair goes to the vector at r13+0x30..0x38 and the second to r13+0x3C..0x44.
        Scheduler.Cycles += 4;
        // mov r0, 0x800
        ctx.R0 = 2u;
        // 2 << 10 = 0x800.
        ctx.R0 = ctx.R0 << 10;
        // tst r0, r6
        {
            uint _tst_result = ctx.R0 & ctx.R6;
            ctx.Z = _tst_result == 0;
        }
        // bne 0x1ffa2c2
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L33;
        }
        // A non-zero mode word selects FUN_01FFA6D8, zero selects FUN_01FFA590. Either one gets r0
        // = a two-word stack slot, r1 = the saved r2 argument, r2 = the data address and r3 = r7.
        // The slots are r13+0x28, +0x20 and +0x18 for the first, second and third pair.
        Scheduler.Cycles += 4;
        // ldr r0, [r13, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
        // cmp r0, 0
        {
            uint _alu_out = ctx.R0 - 0;
            ctx.Z = _alu_out == 0;
        }
        // add r0, r13, 0x28
        ctx.R0 = ctx.R13 + 40u;
        // beq 0x1ffa2b0
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L31;
        }
        Scheduler.Cycles += 5;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa6d8
        ctx.R14 = 33530543u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530542u);
        Funcs.FUN_01FFA6D8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530542u)) return;
L30:
        Scheduler.Cycles += 1;
        Scheduler.Cycles += 2;
        // b 0x1ffa2ba
        goto L32;
L31:
        Scheduler.Cycles += 5;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa590
        ctx.R14 = 33530555u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530554u);
        Funcs.FUN_01FFA590(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530554u)) return;
// The callee's pair is at r13+0x28. The first word goes to the first vector now; the second, kept
// in r0, is stored at L34.
L32:
        Scheduler.Cycles += 4;
        // ldr r0, [r13, 0x28]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40u);
        // str r0, [r13, 0x30]
        Memory.Write32(ctx.R13 + 48u, ctx.R0);
        // ldr r0, [r13, 0x2c]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
        Scheduler.Cycles += 2;
        // b 0x1ffa2c8
        goto L34;
// Constant first pair: two words at cursor offsets 0 and 4. r4 is left unchanged.
L33:
        Scheduler.Cycles += 3;
        // ldr r0, [r4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
        // str r0, [r13, 0x30]
        Memory.Write32(ctx.R13 + 48u, ctx.R0);
        // ldr r0, [r4, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
L34:
        Scheduler.Cycles += 5;
        // str r0, [r13, 0x3c]
        Memory.Write32(ctx.R13 + 60u, ctx.R0);
        // mov r0, 0x1000
        ctx.R0 = 1u;
        // 1 << 12 = 0x1000.
        ctx.R0 = ctx.R0 << 12;
        // tst r0, r6
        {
            uint _tmp_and_result = ctx.R0 & ctx.R6;
            ctx.Z = _tmp_and_result == 0;
        }
        // bne 0x1ffa2fc
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L38;
        }
        Scheduler.Cycles += 4;
        // ldr r0, [r13, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
        // cmp r0, 0
        {
            uint _alu_out = ctx.R0 - 0;
            ctx.Z = _alu_out == 0;
        }
        // add r0, r13, 0x20
        ctx.R0 = ctx.R13 + 32u;
        // beq 0x1ffa2e8
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L36;
        }
        Scheduler.Cycles += 6;
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // add r2, r2, 0x8
        ctx.R2 = ctx.R2 + 8u;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa6d8
        ctx.R14 = 33530599u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530598u);
        Funcs.FUN_01FFA6D8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530598u)) return;
L35:
        Scheduler.Cycles += 1;
        Scheduler.Cycles += 2;
        // b 0x1ffa2f4
        goto L37;
L36:
        Scheduler.Cycles += 6;
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // add r2, r2, 0x8
        ctx.R2 = ctx.R2 + 8u;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa590
        ctx.R14 = 33530613u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530612u);
        Funcs.FUN_01FFA590(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530612u)) return;
L37:
        Scheduler.Cycles += 4;
        // ldr r0, [r13, 0x20]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
        // str r0, [r13, 0x34]
        Memory.Write32(ctx.R13 + 52u, ctx.R0);
        // ldr r0, [r13, 0x24]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
        Scheduler.Cycles += 2;
        // b 0x1ffa306
        goto L39;
// Constant second pair: words at cursor offsets 8 and 12.
L38:
        Scheduler.Cycles += 5;
        // mov r1, r4
        ctx.R1 = ctx.R4;
        // ldr r0, [r4, 0x8]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8u);
        // add r1, r1, 0x8
        ctx.R1 = ctx.R1 + 8u;
        // str r0, [r13, 0x34]
        Memory.Write32(ctx.R13 + 52u, ctx.R0);
        // ldr r0, [r1, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4u);
L39:
        Scheduler.Cycles += 5;
        // str r0, [r13, 0x40]
        Memory.Write32(ctx.R13 + 64u, ctx.R0);
        // mov r0, 0x2000
        ctx.R0 = 2u;
        // 2 << 12 = 0x2000.
        ctx.R0 = ctx.R0 << 12;
        // tst r0, r6
        {
            uint _tmp_and_result = ctx.R0 & ctx.R6;
            ctx.Z = _tmp_and_result == 0;
        }
        // bne 0x1ffa33c
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            goto L44;
        }
        Scheduler.Cycles += 4;
        // ldr r0, [r13, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
        // cmp r0, 0
        {
            uint _alu_out = ctx.R0 - 0;
            ctx.Z = _alu_out == 0;
        }
        // add r0, r13, 0x18
        ctx.R0 = ctx.R13 + 24u;
        // beq 0x1ffa326
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L41;
        }
        // Only this pair's callee path moves r4, by 16, to reach the third pair's data.
        Scheduler.Cycles += 6;
        // add r4, r4, 0x10
        ctx.R4 = ctx.R4 + 16u;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa6d8
        ctx.R14 = 33530661u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530660u);
        Funcs.FUN_01FFA6D8(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530660u)) return;
L40:
        Scheduler.Cycles += 1;
        Scheduler.Cycles += 2;
        // b 0x1ffa332
        goto L42;
L41:
        Scheduler.Cycles += 6;
        // add r4, r4, 0x10
        ctx.R4 = ctx.R4 + 16u;
        // ldr r1, [r13]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
        // mov r2, r4
        ctx.R2 = ctx.R4;
        // add r3, r7, 0x0
        {
            uint _alu_op1 = ctx.R7;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R3 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ffa590
        ctx.R14 = 33530675u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530674u);
        Funcs.FUN_01FFA590(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530674u)) return;
L42:
        Scheduler.Cycles += 3;
        // ldr r0, [r13, 0x18]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
        // str r0, [r13, 0x38]
        Memory.Write32(ctx.R13 + 56u, ctx.R0);
        // ldr r0, [r13, 0x1c]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
// Like L0, this block is the target of a backward branch and checks for pending events on entry.
L43:
        Scheduler.Cycles += 2;
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33530680u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33530680u);
        // str r0, [r13, 0x44]
        Memory.Write32(ctx.R13 + 68u, ctx.R0);
        Scheduler.Cycles += 2;
        // b 0x1ffa362
        goto L48;
// Constant third pair: words at cursor offsets 16 and 20. It branches back to L43 for the final
// store.
L44:
        Scheduler.Cycles += 6;
        // mov r1, r4
        ctx.R1 = ctx.R4;
        // ldr r0, [r4, 0x10]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
        // add r1, r1, 0x10
        ctx.R1 = ctx.R1 + 16u;
        // str r0, [r13, 0x38]
        Memory.Write32(ctx.R13 + 56u, ctx.R0);
        // ldr r0, [r1, 0x4]
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4u);
        Scheduler.Cycles += 2;
        // b 0x1ffa338
        goto L43;
// Bit 0x200 wins over 0x400. It ORs 1 into the status word and jumps back to L0, which stores it
// and then goes on to the handler. Bit 0x400 alone calls FUN_01FF9F60 with r0 = r5 and then
// returns through L47 without reaching the handler.
L45:
        Scheduler.Cycles += 4;
        // mov r0, 0x200
        ctx.R0 = 2u;
        // 2 << 8 = 0x200.
        ctx.R0 = ctx.R0 << 8;
        // tst r0, r6
        {
            uint _tmp_and_result = ctx.R0 & ctx.R6;
            ctx.Z = _tmp_and_result == 0;
        }
        // beq 0x1ffa358
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L46;
        }
        Scheduler.Cycles += 4;
        // ldr r1, [r5]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
        // mov r0, 0x1
        ctx.R0 = 1u;
        // orr r0, r0, r1
        ctx.R0 = ctx.R0 | ctx.R1;
        Scheduler.Cycles += 2;
        // b 0x1ffa106
        goto L0;
L46:
        Scheduler.Cycles += 3;
        // add r0, r5, 0x0
        {
            uint _alu_op1 = ctx.R5;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R0 = _alu_result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1ff9f60
        ctx.R14 = 33530719u;
        LibRecomp.ARM9.Recomp.PushActiveCall(33530718u);
        Funcs.FUN_01FF9F60(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530718u)) return;
// Epilogue for the bit-0x400 path. It frees the 72-byte frame and pops the six saved registers,
// the same way as after the handler.
L47:
        Scheduler.Cycles += 3;
        // add r13, r13, 0x48
        ctx.R13 = ctx.R13 + 72u;
        // pop {r3, r4, r5, r6, r7, pc}
        uint _base_536 = ctx.R13;
        uint _addr_537 = _base_536;
        ctx.R3 = Memory.Read32(_addr_537);
        ctx.R4 = Memory.Read32(_addr_537 + 4u);
        ctx.R5 = Memory.Read32(_addr_537 + 8u);
        ctx.R6 = Memory.Read32(_addr_537 + 12u);
        ctx.R7 = Memory.Read32(_addr_537 + 16u);
        uint _loaded_550 = Memory.Read32(_addr_537 + 20u);
        Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_537, 6, false);
        ctx.R13 = _base_536 + 24u;
        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_loaded_550, (_loaded_550 & 1) != 0);
            // A popped address other than the caller's return is treated as a jump. Addresses of
            // this method's own labels continue here. Any other address from 33530090 (0x01FFA0EA)
            // up to but not including 33530764 (0x01FFA38C) raises JumpError. Addresses outside
            // that range go to IndirectJump and then TailJump.
            if ((_loaded_550 & ~1u) != _RA) {
                uint _tmp_addr = _loaded_550 & ~1u;
                if (_tmp_addr <= 33530386u) {
                    switch (_tmp_addr) {
                        case 33530118: goto L0;
                        case 33530122: goto L1;
                        case 33530140: goto L2;
                        case 33530144: goto L3;
                        case 33530182: goto L5;
                        case 33530196: goto L6;
                        case 33530200: goto L7;
                        case 33530206: goto L8;
                        case 33530234: goto L10;
                        case 33530248: goto L11;
                        case 33530252: goto L12;
                        case 33530258: goto L13;
                        case 33530286: goto L15;
                        case 33530300: goto L16;
                        case 33530304: goto L17;
                        case 33530312: goto L18;
                        case 33530326: goto L19;
                        case 33530332: goto L20;
                        case 33530368: goto L22;
                        case 33530382: goto L23;
                        case 33530386: goto L24;
                    }
                } else if (_tmp_addr <= 33530620u) {
                    switch (_tmp_addr) {
                        case 33530482: goto L26;
                        case 33530486: goto L27;
                        case 33530502: goto L28;
                        case 33530508: goto L29;
                        case 33530544: goto L31;
                        case 33530554: goto L32;
                        case 33530562: goto L33;
                        case 33530568: goto L34;
                        case 33530600: goto L36;
                        case 33530612: goto L37;
                        case 33530620: goto L38;
                    }
                } else if (_tmp_addr <= 33530684u) {
                    switch (_tmp_addr) {
                        case 33530630: goto L39;
                        case 33530662: goto L41;
                        case 33530674: goto L42;
                        case 33530680: goto L43;
                        case 33530684: goto L44;
                    }
                } else if (_tmp_addr <= 33530722u) {
                    switch (_tmp_addr) {
                        case 33530696: goto L45;
                        case 33530712: goto L46;
                        case 33530722: goto L48;
                    }
                } else {
                    switch (_tmp_addr) {
                        case 33530732: goto L49;
                        case 33530734: goto L50;
                        case 33530752: goto L51;
                    }
                }
                if ((_loaded_550 & ~1u) >= 33530090u && (_loaded_550 & ~1u) < 33530764u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FFA0E8", 33530720u, _loaded_550);
                uint _tail_ra = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _loaded_550);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_ra, _RA);
            }
            // Bit 5 of CPSR is the Thumb state bit; it is set from bit 0 of the return address
            // before returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_loaded_550 & 1u)) << 5), 0xFF);
            return; // pop {r3, r4, r5, r6, r7, pc}
L48:
        Scheduler.Cycles += 3;
        // ldr r1, [r5, 0x0]
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
        // lsl r1, r1, #31
        {
            // Shifting by 31 keeps only status bit 0, so Z is set exactly when that bit is clear.
            // Status 7 from entry flag 0x01, or the OR at L45, gives r3 = 4. Every other status
            // gives r3 = 0.
            uint _alu_result = ctx.R1 << 31;
            ctx.Z = _alu_result == 0;
            ctx.R1 = _alu_result;
        }
        // beq 0x1ffa36c
        if (ctx.Z) {
            Scheduler.Cycles += 2;
            goto L49;
        }
        Scheduler.Cycles += 2;
        // mov r3, 0x4
        ctx.R3 = 4u;
        Scheduler.Cycles += 2;
        // b 0x1ffa36e
        goto L50;
L49:
        Scheduler.Cycles += 1;
        // mov r3, 0x0
        ctx.R3 = 0u;
// The handler call. A pointer is loaded from the fixed word at 0x21179C8. The word at that
// pointer's offset 0 becomes r2, and the word at offset 17 << 4 = 0x110 is the call target. The
// other arguments are r0 = the record r5, r1 = the two 3-word vectors at r13+0x30 and r3 = 0 or 4.
L50:
        Scheduler.Cycles += 10;
        // ldr r0, =0x21179c8
        ctx.R0 = 34699720u;
        // mov r4, 0x11
        ctx.R4 = 17u;
        // ldr r6, [r0]
        ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
        // lsl r4, r4, #0x4
        ctx.R4 = ctx.R4 << 4;
        // ldr r2, [r6, 0x0]
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6);
        // ldr r4, [r6, r4]
        ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R6 + ctx.R4);
        // add r0, r5, 0x0
        {
            uint _alu_op1 = ctx.R5;
            uint _alu_op2 = 0u;
            uint _alu_result = _alu_op1 + _alu_op2;
            ctx.N = (int)_alu_result < 0;
            ctx.Z = _alu_result == 0;
            ctx.C = _alu_result < _alu_op1;
            ctx.V = (int)((_alu_op1 ^ _alu_result) & (_alu_op2 ^ _alu_result)) < 0;
            ctx.R0 = _alu_result;
        }
        // add r1, r13, 0x30
        ctx.R1 = ctx.R13 + 48u;
        // blx r4
        uint _funcaddr_696 = ctx.R4;
        ctx.R14 = 33530753u;
        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_funcaddr_696, (_funcaddr_696 & 1) != 0);
        ctx.R14 = 33530753u;
        // LookupFunc resolves the runtime address to a method. R14 holds the return point with bit
        // 0 set, so the callee comes back to L51 in Thumb state.
        LibRecomp.ARM9.Recomp.LookupFunc(_funcaddr_696)(ctx);
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33530752u)) return;
L51:
        uint _base_748, _addr_749, _loaded_762;
        // The epilogue repeats while the popped address is this block's own address, because
        // continuing there would run the same pop again.
        do { Scheduler.Cycles += 3;
        // add r13, r13, 0x48
        ctx.R13 = ctx.R13 + 72u;
        // pop {r3, r4, r5, r6, r7, pc}
        _base_748 = ctx.R13;
        _addr_749 = _base_748;
        ctx.R3 = Memory.Read32(_addr_749);
        ctx.R4 = Memory.Read32(_addr_749 + 4u);
        ctx.R5 = Memory.Read32(_addr_749 + 8u);
        ctx.R6 = Memory.Read32(_addr_749 + 12u);
        ctx.R7 = Memory.Read32(_addr_749 + 16u);
        _loaded_762 = Memory.Read32(_addr_749 + 20u);
        Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_addr_749, 6, false);
        ctx.R13 = _base_748 + 24u;
        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_loaded_762, (_loaded_762 & 1) != 0);
            // Normal return to the caller.
            if ((_loaded_762 & ~1u) == _RA) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_loaded_762 & 1u)) << 5), 0xFF);
                return; // pop {r3, r4, r5, r6, r7, pc}
            }
            if ((_loaded_762 & ~1u) <= 33530386u) {
                if ((_loaded_762 & ~1u) <= 33530248u) {
                    if ((_loaded_762 & ~1u) <= 33530182u) {
                        if ((_loaded_762 & ~1u) <= 33530122u) {
                            switch (_loaded_762 & ~1u) {
                                case 33530118: goto L0;
                                case 33530122: goto L1;
                            }
                        } else {
                            switch (_loaded_762 & ~1u) {
                                case 33530140: goto L2;
                                case 33530144: goto L3;
                                case 33530182: goto L5;
                            }
                        }
                    } else {
                        if ((_loaded_762 & ~1u) <= 33530200u) {
                            switch (_loaded_762 & ~1u) {
                                case 33530196: goto L6;
                                case 33530200: goto L7;
                            }
                        } else {
                            switch (_loaded_762 & ~1u) {
                                case 33530206: goto L8;
                                case 33530234: goto L10;
                                case 33530248: goto L11;
                            }
                        }
                    }
                } else {
                    if ((_loaded_762 & ~1u) <= 33530304u) {
                        if ((_loaded_762 & ~1u) <= 33530258u) {
                            switch (_loaded_762 & ~1u) {
                                case 33530252: goto L12;
                                case 33530258: goto L13;
                            }
                        } else {
                            switch (_loaded_762 & ~1u) {
                                case 33530286: goto L15;
                                case 33530300: goto L16;
                                case 33530304: goto L17;
                            }
                        }
                    } else {
                        if ((_loaded_762 & ~1u) <= 33530332u) {
                            switch (_loaded_762 & ~1u) {
                                case 33530312: goto L18;
                                case 33530326: goto L19;
                                case 33530332: goto L20;
                            }
                        } else {
                            switch (_loaded_762 & ~1u) {
                                case 33530368: goto L22;
                                case 33530382: goto L23;
                                case 33530386: goto L24;
                            }
                        }
                    }
                }
            } else {
                if ((_loaded_762 & ~1u) <= 33530620u) {
                    if ((_loaded_762 & ~1u) <= 33530544u) {
                        if ((_loaded_762 & ~1u) <= 33530486u) {
                            switch (_loaded_762 & ~1u) {
                                case 33530482: goto L26;
                                case 33530486: goto L27;
                            }
                        } else {
                            switch (_loaded_762 & ~1u) {
                                case 33530502: goto L28;
                                case 33530508: goto L29;
                                case 33530544: goto L31;
                            }
                        }
                    } else {
                        if ((_loaded_762 & ~1u) <= 33530568u) {
                            switch (_loaded_762 & ~1u) {
                                case 33530554: goto L32;
                                case 33530562: goto L33;
                                case 33530568: goto L34;
                            }
                        } else {
                            switch (_loaded_762 & ~1u) {
                                case 33530600: goto L36;
                                case 33530612: goto L37;
                                case 33530620: goto L38;
                            }
                        }
                    }
                } else {
                    if ((_loaded_762 & ~1u) <= 33530684u) {
                        if ((_loaded_762 & ~1u) <= 33530662u) {
                            switch (_loaded_762 & ~1u) {
                                case 33530630: goto L39;
                                case 33530662: goto L41;
                            }
                        } else {
                            switch (_loaded_762 & ~1u) {
                                case 33530674: goto L42;
                                case 33530680: goto L43;
                                case 33530684: goto L44;
                            }
                        }
                    } else {
                        if ((_loaded_762 & ~1u) <= 33530722u) {
                            switch (_loaded_762 & ~1u) {
                                case 33530696: goto L45;
                                case 33530712: goto L46;
                                case 33530722: goto L48;
                            }
                        } else {
                            switch (_loaded_762 & ~1u) {
                                case 33530732: goto L49;
                                case 33530734: goto L50;
                            }
                        }
                    }
                }
            }
        } while ((_loaded_762 & ~1u) == 33530752u);
            // Same rule as the first epilogue: an address inside this method that is not a label
            // is an error, and an address outside it is an indirect jump.
            if ((_loaded_762 & ~1u) >= 33530090u && (_loaded_762 & ~1u) < 33530764u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_01FFA0E8", 33530754u, _loaded_762);
            uint _tail_ra_2 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _loaded_762);
            LibRecomp.ARM9.Recomp.TailJump(ctx, _tail_ra_2, _RA);
    }
}
}
