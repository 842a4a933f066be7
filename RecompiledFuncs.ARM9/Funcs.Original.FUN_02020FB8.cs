/*
 * Runs one ARM9 Thumb routine on the register context ctx, keeping guest registers, flags, stack
 * memory and a cycle count in step with each instruction. It takes r0, r1 and r2 as inputs and
 * first calls FUN_02020918, returning that result if it is nonzero. Otherwise it runs a chain of
 * calls: FUN_02020860, FUN_020205BC when r2 is nonzero, FUN_02020A60, FUN_02020860 again,
 * FUN_01FF9A60, FUN_01FF98E8, FUN_02003B9C, and FUN_02020938 when r2 is nonzero. It returns 0 in
 * r0 when the incoming r1 is zero or a checked result doesn't match, and otherwise returns the
 * pointer kept in r4. Its 12-byte frame holds an outgoing argument at sp+0, the incoming r1 at
 * sp+4, and a size derived from the word at 0x211FA50+56 at sp+8.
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
        /// Arguments arrive in ctx.R0–R2 and the result leaves in ctx.R0. ctx.R4–R7 and ctx.R13 are
        /// restored by whichever pop block ends the run.
        /// </summary>
        public static void FUN_02020FB8(RecompContext ctx) {
        Recomp.NoteEntry(0x2020FB8u);
        // Caller's return address with the Thumb bit cleared. Every popped target is compared
        // against it to tell an ordinary return from a jump elsewhere; e.g. a caller that set R14
        // = 0x2020FC7 gives 0x2020FC6.
        uint @return = ctx.R14 & ~1u;
        // When a resume is pending, each post-call address is offered in turn, and the first one
        // accepted jumps straight to its label. This skips the prologue, the push and the entry
        // cycle charge.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x2020FC6u)) goto L_2020FC6;
            if (Recomp.TakePendingResume(0x2020FD8u)) goto L_2020FD8;
            if (Recomp.TakePendingResume(0x2020FE2u)) goto L_2020FE2;
            if (Recomp.TakePendingResume(0x2020FFCu)) goto L_2020FFC;
            if (Recomp.TakePendingResume(0x2021004u)) goto L_2021004;
            if (Recomp.TakePendingResume(0x2021006u)) goto L_2021006;
            if (Recomp.TakePendingResume(0x2021016u)) goto L_2021016;
            if (Recomp.TakePendingResume(0x2021020u)) goto L_2021020;
            if (Recomp.TakePendingResume(0x202102Eu)) goto L_202102E;
            if (Recomp.TakePendingResume(0x202103Cu)) goto L_202103C;
            if (Recomp.TakePendingResume(0x202104Cu)) goto L_202104C;
            if (Recomp.TakePendingResume(0x2021058u)) goto L_2021058;
            if (Recomp.TakePendingResume(0x2021060u)) goto L_2021060;
            if (Recomp.TakePendingResume(0x202106Cu)) goto L_202106C;
        }
        // Charges fetch cycles for the first block before any instruction runs. This routine calls
        // HandleEvents only here at entry, once the count reaches the next scheduled event.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2020FA0u, 4, true) + CPUTiming.FetchCycles(0x2020FC0u, 3, true);
        Recomp.NoteBlock(ctx, 0x2020FB8u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2020FB8u);
        // push r4-r7,r14
        {
            // Push of r4–r7 and the link register: five words are written upward from sp−20. r4
            // sits lowest at the new sp and R14 at sp+16, the layout each pop block below reads
            // back.
            uint address = ctx.R13;
            uint sp = address - 20;
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4, ctx.R5);
            Memory.Write32(sp + 8, ctx.R6);
            Memory.Write32(sp + 12, ctx.R7);
            Memory.Write32(sp + 16, ctx.R14);
            // The sequential-access saving for the five-word store is taken back off the cycle
            // count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, true);
            ctx.R13 = address - 20;
        }
        // sub r13,r13,#0xC
        ctx.R13 -= 12;
        // mov r5,r0
        ctx.R5 = ctx.R0;
        // str r1,[r13,#0x4]
        Memory.Write32(ctx.R13 + 4, ctx.R1);
        // adds r7,r2,#0x0
        {
            // The incoming r2 is kept in r7 and tested twice later, once before FUN_020205BC and
            // once before FUN_02020938. Adding zero can't carry or overflow, so C and V come out
            // false here.
            uint op1 = ctx.R2;
            uint op2 = 0U;
            uint result = op1 + op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R7 = result;
        }
        // First call: FUN_02020918 receives the routine's own r0, r1 and r2 unchanged. R14 gets
        // the post-call address with bit 0 set, marking a Thumb return.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2020918u, true);
        // bl 0x2020918
        ctx.R14 = 0x2020FC7u;
        // PushActiveCall and PopActiveCall bracket the call with its return address. If the
        // runtime is unwinding afterwards and TryResumeAt doesn't accept 0x2020FC6, the routine
        // exits at once without running any pop.
        Recomp.PushActiveCall(0x2020FC6u);
        Funcs.FUN_02020918(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020FC6u)) return;
    L_2020FC6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2020FC0u, 2, true);
        {
            // Only Z is computed. The callee's r0 becomes r4, and a nonzero value goes straight to
            // the common exit, which returns it in r0.
            uint op1 = ctx.R0;
            ctx.Z = op1 == 0;
            ctx.R4 = op1;
        }
        // bne 0x202106C
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202106Cu, true);
            goto L_202106C;
        }
        // Zero result: sets up FUN_02020860(r5, 0x211FA50, 60, 0), with r5 holding the incoming
        // r0. It also clears r4 so the early exits below return 0.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2020FC0u, 7, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2021074u);
        // ldr r1,=0x211FA50
        ctx.R1 = 0x211FA50u;
        // add r0,r5,#0x0
        {
            // Adding zero updates only C and V, both false. N and Z keep what the test above left.
            uint op1 = ctx.R5;
            uint op2 = 0U;
            uint result = op1 + op2;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R0 = result;
        }
        // mov r2,#0x3C
        ctx.R2 = 0x3Cu;
        // mov r3,#0x0
        ctx.R3 = 0x0u;
        // movs r4,#0x0
        {
            uint result = 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R4 = result;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2020860u, true);
        // bl 0x2020860
        ctx.R14 = 0x2020FD9u;
        Recomp.PushActiveCall(0x2020FD8u);
        Funcs.FUN_02020860(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020FD8u)) return;
    L_2020FD8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2020FC0u, 2, true);
        // cmp r0,#0x3C
        {
            // Only equality with 60 matters, so only Z is set. Any other return value takes the
            // early exit with r0 = r4 = 0.
            uint result = ctx.R0 - 60;
            ctx.Z = result == 0;
        }
        // beq 0x2020FE2
        if (!ctx.Z) {
            // Mismatch path: frees the 12-byte frame, copies r4 (0) into r0, then pops.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2020FC0u, 2, true) + CPUTiming.FetchCycles(0x2020FE0u, 1, true);
            // add r13,r13,#0xC
            ctx.R13 += 12;
            // adds r0,r4,#0x0
            {
                uint op1 = ctx.R4;
                uint op2 = 0U;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // pop r4-r7,r15
            {
                // Pop: reads r4–r7 and the saved return address from the five slots the push
                // wrote, then moves sp up 20.
                uint address = ctx.R13;
                uint sp = address;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 4);
                ctx.R6 = Memory.Read32(sp + 8);
                ctx.R7 = Memory.Read32(sp + 12);
                uint target = Memory.Read32(sp + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = address + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // Bit 0 of the popped value selects Thumb or ARM state. It is cleared before the
                // comparisons with @return and with this routine's labels.
                uint cleanTarget = target & ~1u;
                // A target equal to the entry return address is an ordinary return and goes
                // straight to the CPSR write. Anything else is resolved as a jump.
                if (cleanTarget != @return) {
                    // Targets landing on one of this routine's own labels continue here by goto.
                    switch (cleanTarget) {
                        case 0x2020FE2u: goto L_2020FE2;
                        case 0x2020FFCu: goto L_2020FFC;
                        case 0x2021006u: goto L_2021006;
                        case 0x2021020u: goto L_2021020;
                        case 0x202103Cu: goto L_202103C;
                        case 0x202106Cu: goto L_202106C;
                    }
                    // Unsigned wraparound makes this a single range test for [0x2020FBA,
                    // 0x2021080). An address in that span that isn't a listed label throws
                    // JumpError, naming this pop's address. For example, 0x2021000 gives 0x46 <
                    // 198 and throws, while 0x2020F00 wraps to a huge value and passes on.
                    if (cleanTarget - 0x2020FBAu < 198) throw Recomp.JumpError("FUN_02020FB8", 0x2020FE0u, target);
                    uint link = ctx.R14;
                    // Outside the span, IndirectJump runs the target. TailJump then gets the link
                    // register captured before that call, together with @return. Control then
                    // falls through to the CPSR write below.
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, @return);
                }
                // Clears CPSR bit 5, the Thumb state bit, then sets it from bit 0 of the popped
                // target. A target with bit 0 clear leaves the CPU in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
                return;
            }
        }
        // Matching return value: charges the taken-branch cost, then falls into the block that
        // derives the frame values.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2020FE2u, true);
    L_2020FE2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2020FE0u, 10, true);
        // Reads the word at 0x211FA50+56 and derives r6 = word × 4 and sp+8 = word × 8 + 60; e.g.
        // word 3 gives r6 = 12 and sp+8 = 84. The first store of word × 8 to sp+8 is replaced by
        // the second.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2021078u);
        // ldr r0,=0x211FA50
        ctx.R0 = 0x211FA50u;
        // ldr r0,[r0,#0x38]
        ctx.R0 = Loads.Word(ctx.R0 + 56);
        // lsl r6,r0,#0x2
        ctx.R6 = ctx.R0 << 2;
        // lsl r0,r6,#0x1
        ctx.R0 = ctx.R6 << 1;
        // str r0,[r13,#0x8]
        Memory.Write32(ctx.R13 + 8, ctx.R0);
        // add r0,r0,#0x3C
        ctx.R0 = ctx.R0 + 60;
        // str r0,[r13,#0x8]
        Memory.Write32(ctx.R13 + 8, ctx.R0);
        // ldr r0,[r13,#0x4]
        ctx.R0 = Loads.Word(ctx.R13 + 4);
        // cmp r0,#0x0
        {
            // Tests the incoming r1 reloaded from sp+4. Zero exits with r0 = r4, which is 0 on the
            // straight path from the first FUN_02020860 check.
            uint op1 = ctx.R0;
            ctx.Z = op1 == 0;
        }
        // bne 0x2020FFC
        if (ctx.Z) {
            // Same exit shape as the mismatch exit above. The pop names 0x2020FFA if its target
            // falls inside the routine's span without matching a label.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2020FE0u, 3, true);
            // add r13,r13,#0xC
            ctx.R13 += 12;
            // adds r0,r4,#0x0
            {
                uint op1 = ctx.R4;
                uint op2 = 0U;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // pop r4-r7,r15
            {
                uint address = ctx.R13;
                uint sp = address;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 4);
                ctx.R6 = Memory.Read32(sp + 8);
                ctx.R7 = Memory.Read32(sp + 12);
                uint target = Memory.Read32(sp + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = address + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                uint cleanTarget = target & ~1u;
                if (cleanTarget != @return) {
                    switch (cleanTarget) {
                        case 0x2020FE2u: goto L_2020FE2;
                        case 0x2020FFCu: goto L_2020FFC;
                        case 0x2021006u: goto L_2021006;
                        case 0x2021020u: goto L_2021020;
                        case 0x202103Cu: goto L_202103C;
                        case 0x202106Cu: goto L_202106C;
                    }
                    if (cleanTarget - 0x2020FBAu < 198) throw Recomp.JumpError("FUN_02020FB8", 0x2020FFAu, target);
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, @return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
                return;
            }
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2020FFCu, true);
    L_2020FFC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2020FE0u, 2, true);
        // cmp r7,#0x0
        {
            // Full compare of the saved r2 with zero, of which only Z is used. Zero skips
            // FUN_020205BC and leaves r4 as it was (0 on the straight path).
            uint op = ctx.R7;
            uint op2 = 0U;
            uint result = op - op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = op >= op2;
            ctx.V = (int)((op ^ op2) & (op ^ result)) < 0;
        }
        // beq 0x2021006
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2021006u, true);
            goto L_2021006;
        }
        // Nonzero r2: calls FUN_020205BC with r0 still holding the incoming r1 loaded from sp+4.
        // Its r0 result replaces r4.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2021000u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x20205BCu, true);
        // bl 0x20205BC
        ctx.R14 = 0x2021005u;
        Recomp.PushActiveCall(0x2021004u);
        Funcs.FUN_020205BC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021004u)) return;
    L_2021004:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2021000u, 1, true);
        // mov r4,r0
        ctx.R4 = ctx.R0;
    // Builds a five-argument call to FUN_02020A60. The arguments are r0 = incoming r1, r1 = sp+8
    // value + 32 (116 in the example above), r2 = 0x2021115 and r3 = r4. The incoming r0, kept in
    // r5, is stored at sp+0 as the stacked fifth argument.
    L_2021006:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2021000u, 8, true);
        // ldr r1,[r13,#0x8]
        ctx.R1 = Loads.Word(ctx.R13 + 8);
        // ldr r0,[r13,#0x4]
        ctx.R0 = Loads.Word(ctx.R13 + 4);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202107Cu);
        // ldr r2,=0x2021115
        ctx.R2 = 0x2021115u;
        // add r1,r1,#0x20
        ctx.R1 = ctx.R1 + 32;
        // adds r3,r4,#0x0
        {
            uint op1 = ctx.R4;
            uint op2 = 0U;
            uint result = op1 + op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R3 = result;
        }
        // str r5,[r13,#0x0]
        Memory.Write32(ctx.R13, ctx.R5);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2020A60u, true);
        // bl 0x2020A60
        ctx.R14 = 0x2021017u;
        Recomp.PushActiveCall(0x2021016u);
        Funcs.FUN_02020A60(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021016u)) return;
    L_2021016:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2021000u, 2, true);
        // adds r4,r0,#0x0
        {
            // The result becomes r4 and only Z decides the branch. A zero result exits early
            // instead of reaching the later calls.
            uint op1 = ctx.R0;
            uint op2 = 0U;
            uint result = op1 + op2;
            ctx.Z = result == 0;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R4 = result;
        }
        // bne 0x2021020
        if (ctx.Z) {
            // Zero path: loads 0 into r0 explicitly, then runs the same pop check, naming
            // 0x202101E on an in-span miss.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2021000u, 3, true);
            // add r13,r13,#0xC
            ctx.R13 += 12;
            // movs r0,#0x0
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // pop r4-r7,r15
            {
                uint address = ctx.R13;
                uint sp = address;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 4);
                ctx.R6 = Memory.Read32(sp + 8);
                ctx.R7 = Memory.Read32(sp + 12);
                uint target = Memory.Read32(sp + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = address + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                uint cleanTarget = target & ~1u;
                if (cleanTarget != @return) {
                    switch (cleanTarget) {
                        case 0x2020FE2u: goto L_2020FE2;
                        case 0x2020FFCu: goto L_2020FFC;
                        case 0x2021006u: goto L_2021006;
                        case 0x2021020u: goto L_2021020;
                        case 0x202103Cu: goto L_202103C;
                        case 0x202106Cu: goto L_202106C;
                    }
                    if (cleanTarget - 0x2020FBAu < 198) throw Recomp.JumpError("FUN_02020FB8", 0x202101Eu, target);
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, @return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
                return;
            }
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2021020u, true);
    L_2021020:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2021020u, 7, true);
        // mov r2,r6
        ctx.R2 = ctx.R6;
        // mov r0,r5
        ctx.R0 = ctx.R5;
        // mov r1,r4
        ctx.R1 = ctx.R4;
        // add r2,#0x3C
        {
            // Second FUN_02020860 call with r0 = incoming r0, r1 = the FUN_02020A60 result and r2
            // = r6 + 60 (72 when the word is 3). This sum updates only C and V.
            uint op1 = ctx.R2;
            uint op2 = 60U;
            uint result = op1 + op2;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R2 = result;
        }
        // movs r3,#0x0
        {
            uint result = 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R3 = result;
        }
        // r3 = 0 completes the arguments, mirroring the first FUN_02020860 call, which passed
        // 0x211FA50 and 60.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2020860u, true);
        // bl 0x2020860
        ctx.R14 = 0x202102Fu;
        Recomp.PushActiveCall(0x202102Eu);
        Funcs.FUN_02020860(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202102Eu)) return;
    L_202102E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2021020u, 4, true);
        // mov r1,r6
        ctx.R1 = ctx.R6;
        // add r1,#0x3C
        ctx.R1 = ctx.R1 + 60;
        // cmp r0,r1
        {
            // The return value must equal r6 + 60, rebuilt in r1 because the callee may have
            // changed it. The compare sets Z, C and V but leaves N.
            uint op = ctx.R0;
            uint op2 = ctx.R1;
            uint result = op - op2;
            ctx.Z = result == 0;
            ctx.C = op >= op2;
            ctx.V = (int)((op ^ op2) & (op ^ result)) < 0;
        }
        // beq 0x202103C
        if (!ctx.Z) {
            // Mismatch returns 0 rather than r4, even though r4 holds a nonzero FUN_02020A60
            // result here. The pop names 0x202103A on an in-span miss.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2021020u, 3, true);
            // add r13,r13,#0xC
            ctx.R13 += 12;
            // movs r0,#0x0
            {
                uint result = 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // pop r4-r7,r15
            {
                uint address = ctx.R13;
                uint sp = address;
                ctx.R4 = Memory.Read32(sp);
                ctx.R5 = Memory.Read32(sp + 4);
                ctx.R6 = Memory.Read32(sp + 8);
                ctx.R7 = Memory.Read32(sp + 12);
                uint target = Memory.Read32(sp + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = address + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                uint cleanTarget = target & ~1u;
                if (cleanTarget != @return) {
                    switch (cleanTarget) {
                        case 0x2020FE2u: goto L_2020FE2;
                        case 0x2020FFCu: goto L_2020FFC;
                        case 0x2021006u: goto L_2021006;
                        case 0x2021020u: goto L_2021020;
                        case 0x202103Cu: goto L_202103C;
                        case 0x202106Cu: goto L_202106C;
                    }
                    if (cleanTarget - 0x2020FBAu < 198) throw Recomp.JumpError("FUN_02020FB8", 0x202103Au, target);
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, @return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
                return;
            }
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x202103Cu, true);
    // Reads the word at r4+56 and calls FUN_01FF9A60 with r0 = r4+60, r1 = r4+60 + word × 4 and r2
    // = r6. For example, r4 = 0x2200000 and word 2 give r0 = 0x220003C and r1 = 0x2200044.
    L_202103C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2021020u, 2, true) + CPUTiming.FetchCycles(0x2021040u, 6, true);
        // ldr r1,[r4,#0x38]
        ctx.R1 = Loads.Word(ctx.R4 + 56);
        // mov r0,r4
        ctx.R0 = ctx.R4;
        // add r0,#0x3C
        ctx.R0 = ctx.R0 + 60;
        // lsl r1,r1,#0x2
        ctx.R1 = ctx.R1 << 2;
        // add r1,r0,r1
        ctx.R1 = ctx.R0 + ctx.R1;
        // adds r2,r6,#0x0
        {
            uint op1 = ctx.R6;
            uint op2 = 0U;
            uint result = op1 + op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R2 = result;
        }
        // This call and the next charge a flat 2 cycles in place of a JumpCycles lookup.
        Scheduler.Cycles += 2;
        // bl 0x1FF9A60
        ctx.R14 = 0x202104Du;
        Recomp.PushActiveCall(0x202104Cu);
        Funcs.FUN_01FF9A60(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202104Cu)) return;
    L_202104C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2021040u, 6, true);
        // mov r0,r4
        ctx.R0 = ctx.R4;
        // add r0,#0x3C
        ctx.R0 = ctx.R0 + 60;
        // mov r1,#0x0
        ctx.R1 = 0u;
        // adds r2,r6,#0x0
        {
            // Calls FUN_01FF98E8 with r0 = r4+60, r1 = 0 and r2 = r6: the same base address and r6
            // value as the previous call.
            uint op1 = ctx.R6;
            uint op2 = 0U;
            uint result = op1 + op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R2 = result;
        }
        Scheduler.Cycles += 2;
        // bl 0x1FF98E8
        ctx.R14 = 0x2021059u;
        Recomp.PushActiveCall(0x2021058u);
        Funcs.FUN_01FF98E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021058u)) return;
    L_2021058:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2021040u, 4, true);
        // ldr r1,[r13,#0x8]
        ctx.R1 = Loads.Word(ctx.R13 + 8);
        // adds r0,r4,#0x0
        {
            // Calls FUN_02003B9C with r0 = r4 and r1 = the sp+8 value (word × 8 + 60).
            uint op1 = ctx.R4;
            uint op2 = 0U;
            uint result = op1 + op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R0 = result;
        }
        // Unlike this routine's other JumpCycles charges, this one passes false for the Thumb
        // flag, the same flag the pop blocks derive from bit 0 of the target.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x2003B9Cu, false);
        // bl 0x2003B9C
        ctx.R14 = 0x2021061u;
        Recomp.PushActiveCall(0x2021060u);
        Funcs.FUN_02003B9C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2021060u)) return;
    L_2021060:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x2021060u, 2, true);
        // cmp r7,#0x0
        {
            // r7 was loaded from the incoming r2 at entry and isn't written again in this routine.
            // Zero skips the final call.
            uint op = ctx.R7;
            ctx.Z = op == 0;
        }
        // beq 0x202106C
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202106Cu, true);
        } else {
            // Nonzero r2: calls FUN_02020938 with the incoming r0 (r5) and the pointer in r4. Its
            // r0 result isn't returned, because the exit reloads r0 from r4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2021060u, 4, true);
            // mov r0,r5
            ctx.R0 = ctx.R5;
            // adds r1,r4,#0x0
            {
                uint op1 = ctx.R4;
                uint op2 = 0U;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2020938u, true);
            // bl 0x2020938
            ctx.R14 = 0x202106Du;
            Recomp.PushActiveCall(0x202106Cu);
            Funcs.FUN_02020938(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202106Cu)) return;
        }
    // Common exit, reached by falling through, by the r7 skip, or directly from a nonzero first
    // result. It returns r4 in r0 and frees the 12-byte frame before the pop.
    L_202106C:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2021060u, 3, true);
        // adds r0,r4,#0x0
        {
            uint op1 = ctx.R4;
            uint op2 = 0U;
            uint result = op1 + op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R0 = result;
        }
        // add r13,r13,#0xC
        ctx.R13 += 12;
        // pop r4-r7,r15
        {
            // Final pop, with the same target handling as the earlier exits. It names 0x2021070
            // when a target lands inside the routine's span off its labels.
            uint address = ctx.R13;
            uint sp = address;
            ctx.R4 = Memory.Read32(sp);
            ctx.R5 = Memory.Read32(sp + 4);
            ctx.R6 = Memory.Read32(sp + 8);
            ctx.R7 = Memory.Read32(sp + 12);
            uint target = Memory.Read32(sp + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
            ctx.R13 = address + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
            uint cleanTarget = target & ~1u;
            if (cleanTarget != @return) {
                switch (cleanTarget) {
                    case 0x2020FE2u: goto L_2020FE2;
                    case 0x2020FFCu: goto L_2020FFC;
                    case 0x2021006u: goto L_2021006;
                    case 0x2021020u: goto L_2021020;
                    case 0x202103Cu: goto L_202103C;
                    case 0x202106Cu: goto L_202106C;
                }
                if (cleanTarget - 0x2020FBAu < 198) throw Recomp.JumpError("FUN_02020FB8", 0x2021070u, target);
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, @return);
            }
            // After the CPSR write the method ends, like the other exits. Every normal path leaves
            // sp 32 bytes above its value just after the push.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }
        }
    }
}
