/*
 * Runs the ARM9 Thumb routine at 0x020D89EC on a RecompContext. R0 points at a source record whose
 * words at +4 and +0x0C are read, and R2 points at an output record whose fields between offsets
 * 0x00 and 0x71 the routine stores itself, taking values from globals, from helper results and
 * from two counting loops. It reserves a 0x110-byte emulated stack frame and hands the local areas
 * at SP+0x10 and SP+0x1C to helper functions. Each helper call sets R14 to a Thumb return address,
 * is wrapped in PushActiveCall/PopActiveCall, and is followed by an unwinding check. Because of
 * that check, the pending-resume table at entry can jump straight back to any return label or to
 * one of the three branch targets 0x020D8A2A, 0x020D8A52 and 0x020D8A6C. Cycle costs accumulate in
 * Scheduler.Cycles as blocks are fetched and jumps taken, and events are serviced at entry and at
 * both loop heads.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects R0 to point at the source record, R2 at the output record, and R13 at the
            /// emulated stack top; R4–R7 are saved and restored around the body.
            /// </summary>
            public static void FUN_020D89EC(RecompContext ctx) {
                NoteEntry(0x020D89ECU);
                // The caller's return address with the Thumb bit cleared, kept so the epilogue can
                // tell whether the popped return address still matches it.
                uint r14 = ctx.R14 & ~1U;
                // When an earlier unwind left a resume address pending, each TakePendingResume
                // probe tests one address and the first match jumps to its label, skipping the
                // prologue and frame setup; if none matches, execution falls through to the normal
                // entry below.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020D8A00U)) goto L_0x020D8A00;
                    if (TakePendingResume(0x020D8A0AU)) goto L_0x020D8A0A;
                    if (TakePendingResume(0x020D8A16U)) goto L_0x020D8A16;
                    if (TakePendingResume(0x020D8A20U)) goto L_0x020D8A20;
                    if (TakePendingResume(0x020D8A26U)) goto L_0x020D8A26;
                    if (TakePendingResume(0x020D8A2AU)) goto L_0x020D8A2A;
                    if (TakePendingResume(0x020D8A32U)) goto L_0x020D8A32;
                    if (TakePendingResume(0x020D8A52U)) goto L_0x020D8A52;
                    if (TakePendingResume(0x020D8A58U)) goto L_0x020D8A58;
                    if (TakePendingResume(0x020D8A62U)) goto L_0x020D8A62;
                    if (TakePendingResume(0x020D8A6CU)) goto L_0x020D8A6C;
                    if (TakePendingResume(0x020D8A7AU)) goto L_0x020D8A7A;
                    if (TakePendingResume(0x020D8A86U)) goto L_0x020D8A86;
                    if (TakePendingResume(0x020D8A8EU)) goto L_0x020D8A8E;
                    if (TakePendingResume(0x020D8A9AU)) goto L_0x020D8A9A;
                    if (TakePendingResume(0x020D8AA4U)) goto L_0x020D8AA4;
                    if (TakePendingResume(0x020D8ABCU)) goto L_0x020D8ABC;
                    if (TakePendingResume(0x020D8ACAU)) goto L_0x020D8ACA;
                    if (TakePendingResume(0x020D8AD0U)) goto L_0x020D8AD0;
                    if (TakePendingResume(0x020D8ADEU)) goto L_0x020D8ADE;
                    if (TakePendingResume(0x020D8AE4U)) goto L_0x020D8AE4;
                    if (TakePendingResume(0x020D8AF2U)) goto L_0x020D8AF2;
                    if (TakePendingResume(0x020D8AF8U)) goto L_0x020D8AF8;
                    if (TakePendingResume(0x020D8B06U)) goto L_0x020D8B06;
                    if (TakePendingResume(0x020D8B0CU)) goto L_0x020D8B0C;
                }
                Scheduler.Cycles += FetchCycles(0x020D_89E0U, 10, true);

                NoteBlock(ctx, 0x020D89EC);
                // Scheduler events are handled here once the cycle counter has reached NextEvent,
                // before any register is pushed, so event handling sees the caller's register
                // state.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D89EC);
                uint r13 = ctx.R13;
                // Five words (R4, R5, R6, R7 and the return address) take 5 × 4 = 0x14 bytes below
                // SP, with R4 at the lowest address, matching the pop order in the epilogue.
                uint r13_28 = r13 - 0x00000014U;
                Memory.Write32(r13_28 + 0x00000000U, ctx.R4);
                Memory.Write32(r13_28 + 0x00000004U, ctx.R5);
                Memory.Write32(r13_28 + 0x00000008U, ctx.R6);
                Memory.Write32(r13_28 + 0x0000000CU, ctx.R7);
                Memory.Write32(r13_28 + 0x00000010U, ctx.R14);
                // The five stores hit consecutive words, so SequentialSaving for that run is taken
                // back off the cycle count after they are charged.
                Scheduler.Cycles -= SequentialSaving(r13_28, 5, true);
                // SP drops by 0x14 for the saved registers and then by 0xFC for locals, 0x110 in
                // all; the epilogue undoes the two steps in reverse order.
                ctx.R13 = r13 - 0x00000014U;
                ctx.R13 = ctx.R13 - 0x000000FCU;
                // R1 and R6 come from the source record at +0x0C and +4; R4 = R1 << 3 is R1 × 8,
                // so a value of 16 becomes 128, and that product is passed as R2 to the second
                // helper.
                ctx.R1 = Loads.Word(ctx.R0 + 0x0000000CU);
                ctx.R6 = Loads.Word(ctx.R0 + 0x00000004U);
                ctx.R7 = ctx.R13 + 0x00000010U;
                ctx.R4 = ctx.R1 << 3;
                ctx.R0 = ctx.R7;
                {
                    // An add of zero copies R2 into R5 and sets the flags: N and Z follow the
                    // value, while C and V always end false. R5 then holds the output record
                    // pointer for the rest of the routine. The later blocks of the same shape are
                    // register copies that follow this same flag rule.
                    uint alu_lhs = ctx.R2;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R5 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x020C_98B0U, true);
                // The return address has bit 0 set to mark Thumb state, and PushActiveCall records
                // the same address without that bit, which is also the label the resume table
                // targets.
                ctx.R14 = 0x020D8A01U;
                PushActiveCall(0x020D8A00U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C98B0(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            // After the callee returns while the runtime is unwinding, execution goes on only if
            // TryResumeAt accepts this return address; otherwise the function returns at once
            // without running its epilogue.
            if (IsUnwinding && !TryResumeAt(0x020D8A00U)) return;
            L_0x020D8A00:

                Scheduler.Cycles += FetchCycles(0x020D_8A00U, 5, true);
                // The second helper gets the SP+0x10 area in R0, the source word from +4 in R1 and
                // the ×8 product in R2.
                ctx.R0 = ctx.R7;
                ctx.R1 = ctx.R6;
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R2 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x020C_98BCU, true);
                ctx.R14 = 0x020D8A0BU;
                PushActiveCall(0x020D8A0AU);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C98BC(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A0AU)) return;
            L_0x020D8A0A:

                Scheduler.Cycles += FetchCycles(0x020D_8A00U, 6, true);
                {
                    uint alu_lhs = ctx.R7;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                // Argument values 0x80 and 0 go to the third helper.
                ctx.R1 = 0x00000080U;
                ctx.R2 = 0x00000000U;
                {
                    // Clearing R4 leaves N false and Z true; R4 is not written again in this
                    // function before the first loop, which uses it as its index starting from 0.
                    uint alu_out = 0x00000000U;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.R4 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x020C_98C8U, true);
                ctx.R14 = 0x020D8A17U;
                PushActiveCall(0x020D8A16U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C98C8(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A16U)) return;
            L_0x020D8A16:

                Scheduler.Cycles += FetchCycles(0x020D_8A00U, 5, true);
                Scheduler.Cycles += ReadWordCycles(0x020D_8B10U);
                // Loads a word from the global at 0x02121820 into record+0; ReadWordCycles charges
                // the literal load at 0x020D8B10 that supplies that address.
                ctx.R0 = 0x02121820U;
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write32(ctx.R5 + 0x00000000U, ctx.R0);
                Scheduler.Cycles += JumpCycles(0x0207_5834U, true);
                ctx.R14 = 0x020D8A21U;
                PushActiveCall(0x020D8A20U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_02075834(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A20U)) return;
            L_0x020D8A20:

                Scheduler.Cycles += FetchCycles(0x020D_8A20U, 3, true);
                // FUN_02075834's result goes to record+4. FUN_020620FC is then called with R0
                // still holding that result, and its own result is truncated to 16 bits at
                // record+8.
                Memory.Write32(ctx.R5 + 0x00000004U, ctx.R0);
                Scheduler.Cycles += JumpCycles(0x0206_20FCU, true);
                ctx.R14 = 0x020D8A27U;
                PushActiveCall(0x020D8A26U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020620FC(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A26U)) return;
            L_0x020D8A26:

                Scheduler.Cycles += FetchCycles(0x020D_8A20U, 2, true);
                Memory.Write16(ctx.R5 + 0x00000008U, (ushort)ctx.R0);
                // R6 = 7 is copied into R0 at the start of every pass of the loop below, so each
                // call in that loop gets 7 as its first argument.
                ctx.R6 = 0x00000007U;
            L_0x020D8A2A:

                Scheduler.Cycles += FetchCycles(0x020D_8A20U, 4, true);

                NoteBlock(ctx, 0x020D8A2A);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D8A2A);
                // The loop passes R0 = 7 and R1 = the current index to FUN_020C9E14.
                ctx.R0 = ctx.R6;
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R1 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x020C_9E14U, true);
                ctx.R14 = 0x020D8A33U;
                PushActiveCall(0x020D8A32U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C9E14(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A32U)) return;
            L_0x020D8A32:

                Scheduler.Cycles += FetchCycles(0x020D_8A20U, 6, true);
                // The result's low 16 bits are stored at record + 0x0C + index × 2; for index 3,
                // R1 = 6 and the halfword lands at R5+0x12, so the six passes cover offsets 0x0C
                // to 0x17.
                ctx.R1 = ctx.R4 << 1;
                ctx.R1 = ctx.R5 + ctx.R1;
                ctx.R4 = ctx.R4 + 0x00000001U;
                Memory.Write16(ctx.R1 + 0x0000000CU, (ushort)ctx.R0);
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000006U;
                    // Compares R4 with 6; only N and V are updated because only they are read. N
                    // != V is signed less-than, so the loop repeats while R4 < 6, and at R4 = 6
                    // the result is 0 with N and V both false, which ends it.
                    uint alu_out = alu_lhs - alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.V = (int)((alu_lhs ^ alu_rhs) & (alu_lhs ^ alu_out)) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x020D_8A2AU, true);
                    goto L_0x020D8A2A;
                }
                Scheduler.Cycles += FetchCycles(0x020D_8A20U, 1, true) + FetchCycles(0x020D_8A40U, 9, true);
                Scheduler.Cycles += ReadWordCycles(0x020D_8B14U);
                // A halfword from 0x021A0BCC+0x10 goes to record+0x18 and a byte from 0x0227E184
                // goes to record+0x1A. The byte at +0x1B is zeroed as a counter, with R6 left
                // pointing at it, and R4 restarts at 0 as the second loop's index.
                ctx.R0 = 0x021A0BCCU;
                ctx.R6 = ctx.R5;
                ctx.R0 = Loads.Halfword(ctx.R0 + 0x00000010U);
                ctx.R4 = 0x00000000U;
                ctx.R6 = ctx.R6 + 0x0000001BU;
                Memory.Write16(ctx.R5 + 0x00000018U, (ushort)ctx.R0);
                Scheduler.Cycles += ReadWordCycles(0x020D_8B18U);
                ctx.R0 = 0x0227E184U;
                ctx.R0 = Memory.Read8(ctx.R0);
                Memory.Write8(ctx.R5 + 0x0000001AU, (byte)ctx.R0);
                Memory.Write8(ctx.R5 + 0x0000001BU, (byte)ctx.R4);
            L_0x020D8A52:

                Scheduler.Cycles += FetchCycles(0x020D_8A40U, 3, true);

                // The second loop runs R4 from 0 to 11, with an event check at the top of each
                // pass.
                NoteBlock(ctx, 0x020D8A52);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D8A52);
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x0205_E9ACU, true);
                ctx.R14 = 0x020D8A59U;
                PushActiveCall(0x020D8A58U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_0205E9AC(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A58U)) return;
            L_0x020D8A58:

                Scheduler.Cycles += FetchCycles(0x020D_8A40U, 2, true);
                // When FUN_0205E9AC returns zero for this index, the second test and the counter
                // update are both skipped.
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020D_8A6CU, true);
                    goto L_0x020D8A6C;
                }
                Scheduler.Cycles += FetchCycles(0x020D_8A40U, 2, true) + FetchCycles(0x020D_8A60U, 1, true);
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x0205_E9E8U, true);
                ctx.R14 = 0x020D8A63U;
                PushActiveCall(0x020D8A62U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_0205E9E8(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A62U)) return;
            L_0x020D8A62:

                Scheduler.Cycles += FetchCycles(0x020D_8A60U, 2, true);
                // The counter at R5+0x1B goes up only when the first call returned non-zero and
                // FUN_0205E9E8 returned zero. If indices 2 and 5 are the only ones meeting both
                // conditions, the byte ends at 2. The update is a byte read, increment and write
                // back through R6.
                ctx.Z = ctx.R0 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020D_8A6CU, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x020D_8A60U, 3, true);
                    ctx.R0 = Memory.Read8(ctx.R6);
                    ctx.R0 = ctx.R0 + 0x00000001U;
                    Memory.Write8(ctx.R6, (byte)ctx.R0);
                }
            L_0x020D8A6C:

                Scheduler.Cycles += FetchCycles(0x020D_8A60U, 3, true);
                ctx.R4 = ctx.R4 + 0x00000001U;
                {
                    // The loop continues while R4 < 12 as a signed comparison; C is updated as
                    // well but is not read here.
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x0000000CU;
                    uint alu_out = alu_lhs - alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.C = alu_lhs >= alu_rhs;
                    ctx.V = (int)((alu_lhs ^ alu_rhs) & (alu_lhs ^ alu_out)) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x020D_8A52U, true);
                    goto L_0x020D8A52;
                }
                Scheduler.Cycles += FetchCycles(0x020D_8A60U, 4, true);
                // FUN_020C9E24 is called with 0x20 and 0, and the low byte of its result is stored
                // at record+0x1C.
                ctx.R0 = 0x00000020U;
                {
                    uint alu_out = 0x00000000U;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.R1 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x020C_9E24U, true);
                ctx.R14 = 0x020D8A7BU;
                PushActiveCall(0x020D8A7AU);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C9E24(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A7AU)) return;
            L_0x020D8A7A:

                Scheduler.Cycles += FetchCycles(0x020D_8A60U, 3, true) + FetchCycles(0x020D_8A80U, 3, true);
                // R4 = SP+0x1C and a length of 0xE0 go to FUN_02019D10; since 0x1C + 0xE0 = 0xFC,
                // the area ends exactly at the top of the local region, where saved R4 begins.
                ctx.R4 = ctx.R13 + 0x0000001CU;
                Memory.Write8(ctx.R5 + 0x0000001CU, (byte)ctx.R0);
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                {
                    uint alu_out = 0x000000E0U;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.R1 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x0201_9D10U, true);
                ctx.R14 = 0x020D8A87U;
                PushActiveCall(0x020D8A86U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_02019D10(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A86U)) return;
            L_0x020D8A86:

                Scheduler.Cycles += FetchCycles(0x020D_8A80U, 4, true);
                // FUN_02079798 is called with 0 in R0 and the SP+0x1C area in R1.
                ctx.R0 = 0x00000000U;
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R1 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x0207_9798U, true);
                ctx.R14 = 0x020D8A8FU;
                PushActiveCall(0x020D8A8EU);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_02079798(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A8EU)) return;
            L_0x020D8A8E:

                Scheduler.Cycles += FetchCycles(0x020D_8A80U, 6, true);
                // R0 = record+0x1D, R1 = 0 and R2 = 0x52; 0x1D + 0x52 = 0x6F, which lies just
                // below the +0x70 field stored after the next call.
                ctx.R0 = ctx.R5;
                {
                    uint alu_lhs = ctx.R0;
                    uint alu_rhs = 0x0000001DU;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                ctx.R1 = 0x00000000U;
                {
                    uint alu_out = 0x00000052U;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.R2 = alu_out;
                }
                // This call is charged a fixed 2 cycles instead of going through JumpCycles.
                Scheduler.Cycles += 2L;
                ctx.R14 = 0x020D8A9BU;
                PushActiveCall(0x020D8A9AU);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_01FF98E8(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8A9AU)) return;
            L_0x020D8A9A:

                Scheduler.Cycles += FetchCycles(0x020D_8A80U, 3, true) + FetchCycles(0x020D_8AA0U, 2, true);
                // FUN_020B475C receives the SP+0x1C area in R0 and record+0x1D in R1.
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R4;
                {
                    uint alu_lhs = ctx.R1;
                    uint alu_rhs = 0x0000001DU;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R1 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x020B_475CU, true);
                ctx.R14 = 0x020D8AA5U;
                PushActiveCall(0x020D8AA4U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020B475C(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8AA4U)) return;
            L_0x020D8AA4:

                Scheduler.Cycles += FetchCycles(0x020D_8AA0U, 12, true);
                Scheduler.Cycles += ReadWordCycles(0x020D_8B18U);
                ctx.R0 = 0x0227E184U;
                ctx.R4 = ctx.R13 + 0x00000010U;
                ctx.R1 = Loads.Halfword(ctx.R0 + 0x00000002U);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x00000070U;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                // R1 = 0x3A << 4 = 0x3A0 (928), with R0 = the SP+0x10 area and R2 = the record
                // start, for the first of five FUN_020C99A0 calls. Every one of those calls takes
                // R0 from R4, so the sequence depends on callees leaving R4 unchanged.
                ctx.R1 = 0x0000003AU;
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R1 << 4;
                {
                    uint alu_lhs = ctx.R5;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R2 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x020C_99A0U, true);
                ctx.R14 = 0x020D8ABDU;
                PushActiveCall(0x020D8ABCU);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C99A0(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8ABCU)) return;
            L_0x020D8ABC:

                Scheduler.Cycles += FetchCycles(0x020D_8AA0U, 2, true) + FetchCycles(0x020D_8AC0U, 5, true);
                Scheduler.Cycles += ReadWordCycles(0x020D_8B1CU);
                // The next four FUN_020C99A0 calls each pass R1 = 0x20 and, in R2, the address of
                // a word just stored from a literal constant. Those words sit at SP+0x0C, +8, +4
                // and +0 in turn, just below the SP+0x10 area.
                ctx.R0 = 0x50435341U;
                ctx.R1 = 0x00000020U;
                Memory.Write32(ctx.R13 + 0x0000000CU, ctx.R0);
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                ctx.R2 = ctx.R13 + 0x0000000CU;
                Scheduler.Cycles += JumpCycles(0x020C_99A0U, true);
                ctx.R14 = 0x020D8ACBU;
                PushActiveCall(0x020D8ACAU);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C99A0(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8ACAU)) return;
            L_0x020D8ACA:

                Scheduler.Cycles += FetchCycles(0x020D_8AC0U, 3, true);
                {
                    // Between the FUN_020C99A0 calls, FUN_020778A4 receives only R0 = the SP+0x10
                    // area.
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x0207_78A4U, true);
                ctx.R14 = 0x020D8AD1U;
                PushActiveCall(0x020D8AD0U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020778A4(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8AD0U)) return;
            L_0x020D8AD0:

                Scheduler.Cycles += FetchCycles(0x020D_8AC0U, 7, true);
                Scheduler.Cycles += ReadWordCycles(0x020D_8B20U);
                // The second constant word is stored at SP+8 and passed by address to the next
                // FUN_020C99A0 call.
                ctx.R0 = 0x464C4147U;
                ctx.R1 = 0x00000020U;
                Memory.Write32(ctx.R13 + 0x00000008U, ctx.R0);
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                ctx.R2 = ctx.R13 + 0x00000008U;
                Scheduler.Cycles += JumpCycles(0x020C_99A0U, true);
                ctx.R14 = 0x020D8ADFU;
                PushActiveCall(0x020D8ADEU);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C99A0(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8ADEU)) return;
            L_0x020D8ADE:

                Scheduler.Cycles += FetchCycles(0x020D_8AC0U, 1, true) + FetchCycles(0x020D_8AE0U, 2, true);
                {
                    // FUN_020C9D28 receives only R0 = the SP+0x10 area.
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x020C_9D28U, true);
                ctx.R14 = 0x020D8AE5U;
                PushActiveCall(0x020D8AE4U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C9D28(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8AE4U)) return;
            L_0x020D8AE4:

                Scheduler.Cycles += FetchCycles(0x020D_8AE0U, 7, true);
                Scheduler.Cycles += ReadWordCycles(0x020D_8B24U);
                // The third constant word is stored at SP+4 and passed by address to FUN_020C99A0.
                ctx.R0 = 0x5343454EU;
                ctx.R1 = 0x00000020U;
                Memory.Write32(ctx.R13 + 0x00000004U, ctx.R0);
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                ctx.R2 = ctx.R13 + 0x00000004U;
                Scheduler.Cycles += JumpCycles(0x020C_99A0U, true);
                ctx.R14 = 0x020D8AF3U;
                PushActiveCall(0x020D8AF2U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C99A0(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8AF2U)) return;
            L_0x020D8AF2:

                Scheduler.Cycles += FetchCycles(0x020D_8AE0U, 3, true);
                {
                    // FUN_02067B64 receives only R0 = the SP+0x10 area.
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x0206_7B64U, true);
                ctx.R14 = 0x020D8AF9U;
                PushActiveCall(0x020D8AF8U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_02067B64(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8AF8U)) return;
            L_0x020D8AF8:

                Scheduler.Cycles += FetchCycles(0x020D_8AE0U, 4, true) + FetchCycles(0x020D_8B00U, 3, true);
                Scheduler.Cycles += ReadWordCycles(0x020D_8B28U);
                // The fourth constant word is stored at SP+0, the lowest local slot, and passed by
                // address to FUN_020C99A0.
                ctx.R0 = 0x574D4150U;
                ctx.R1 = 0x00000020U;
                Memory.Write32(ctx.R13 + 0x00000000U, ctx.R0);
                {
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                ctx.R2 = ctx.R13 + 0x00000000U;
                Scheduler.Cycles += JumpCycles(0x020C_99A0U, true);
                ctx.R14 = 0x020D8B07U;
                PushActiveCall(0x020D8B06U);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020C99A0(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8B06U)) return;
            L_0x020D8B06:

                Scheduler.Cycles += FetchCycles(0x020D_8B00U, 3, true);
                {
                    // FUN_020BD954 is the last helper and receives only R0 = the SP+0x10 area.
                    uint alu_lhs = ctx.R4;
                    uint alu_rhs = 0x00000000U;
                    uint alu_out = alu_lhs + alu_rhs;
                    ctx.N = (int)alu_out < 0;
                    ctx.Z = alu_out == 0;
                    ctx.C = alu_out < alu_lhs;
                    ctx.V = (int)((alu_lhs ^ alu_out) & (alu_rhs ^ alu_out)) < 0;
                    ctx.R0 = alu_out;
                }
                Scheduler.Cycles += JumpCycles(0x020B_D954U, true);
                ctx.R14 = 0x020D8B0DU;
                PushActiveCall(0x020D8B0CU);
                {
                    RecompContext child_ctx = ctx;
                    Funcs.FUN_020BD954(child_ctx);
                    ctx = child_ctx;
                }
                PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8B0CU)) return;
            L_0x020D8B0C:

                Scheduler.Cycles += 1L + FetchCycles(0x020D_8B00U, 2, true);
                ctx.R13 = ctx.R13 + 0x000000FCU;
                uint r13_29 = ctx.R13;
                uint r13_30 = r13_29;
                ctx.R4 = Memory.Read32(r13_30);
                ctx.R5 = Memory.Read32(r13_30 + 0x00000004U);
                ctx.R6 = Memory.Read32(r13_30 + 0x00000008U);
                ctx.R7 = Memory.Read32(r13_30 + 0x0000000CU);
                uint r14_31 = Memory.Read32(r13_30 + 0x00000010U);
                Scheduler.Cycles -= SequentialSaving(r13_30, 5, false);
                ctx.R13 = r13_29 + 0x00000014U;
                // The return jump is charged with the Thumb flag taken from bit 0 of the popped
                // address.
                Scheduler.Cycles += JumpCycles(r14_31, (r14_31 & 1) != 0);
                // When the popped address with bit 0 cleared equals the entry R14, control skips
                // to the CPSR write and returns normally. The three case values are the decimal
                // forms of 0x020D8A2A, 0x020D8A52 and 0x020D8A6C, so a return into those loop
                // heads continues inside this function.
                if ((r14_31 & ~1U) != r14) {
                    switch (r14_31 & ~1U) {
                        case 34441770U: goto L_0x020D8A2A;
                        case 34441810U: goto L_0x020D8A52;
                        case 34441836U: goto L_0x020D8A6C;
                    }
                    // 34441710 is 0x020D89EE. The unsigned subtraction makes any lower address
                    // wrap to a large value, so only targets from 0x020D89EE through 0x020D8B2B
                    // throw JumpError, with 0x020D8B0E reported as the site.
                    if ((r14_31 & ~1U) - 34441710U < 0x13E) throw JumpError("FUN_020D89EC", 0x020D8B0EU, r14_31);
                    // For any other target, ctx.R14 is captured before IndirectJump runs that
                    // target and is then handed to TailJump along with the entry return address.
                    uint ctx_r14 = ctx.R14;
                    IndirectJump(ctx, r14_31);
                    TailJump(ctx, ctx_r14, r14);
                }
                // Bit 0 of the return address is copied into CPSR bit 5, the Thumb state bit; the
                // 0xFF mask limits the write to the low byte.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((r14_31 & 1) << 5) & 0x00000020U), 0x000000FF);
            }
        }
    }
}
