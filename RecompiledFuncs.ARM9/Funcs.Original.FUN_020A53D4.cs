/*
 * Runs a Thumb routine against the register context, with R0 pointing at a structure whose word at
 * +0x24 minus its word at +0x28 must be at least 3 (signed); otherwise FUN_020B30B4 is called and
 * -1 is returned. On success R1 selects the lookup: FUN_020B0034 when R1 is non-negative (after
 * adding the +0x28 word and subtracting one), or FUN_020B0028 when R1 is negative. The first word
 * at the returned pointer then decides whether the routine returns 0 at once, calls FUN_020A5B64,
 * or runs two more FUN_020B0028 lookups followed by FUN_020AF9A4 and FUN_020AFFE0. R3–R7 and LR
 * are saved in a six-word frame on entry, and each of the three exits pops it and dispatches on
 * the popped return address. Every guest call is wrapped in PushActiveCall/PopActiveCall plus an
 * unwinding check, and the label after each call also serves as a re-entry point for a pending
 * resume.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Arguments arrive in ctx.R0 (kept in R5), ctx.R1 and ctx.R2 (kept in R4 and later reduced
        /// to 0 or 1). The result is left in ctx.R0: 0xFFFFFFFF when the size check fails, 0 on the
        /// plain exits, or whatever FUN_020A5B64 leaves there.
        /// </summary>
        public static void FUN_020A53D4(RecompContext ctx) { // $020A53D4
            Recomp.NoteEntry(0x020A53D4);
            // Bit 0 only marks Thumb state, so it is cleared both here and from each popped LR
            // before comparing; an LR ending in ...35 and a popped value ending in ...34 therefore
            // match.
            var actualReturnTarget = ctx.R14 & 0xFFFFFFFE;
            // A pending resume bypasses the prologue and jumps straight to the label just after
            // the matching call, so the stack frame and R3–R7 must already hold the state they had
            // at that point.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A53EA)) goto label_020A53EA;
                if (Recomp.TakePendingResume(0x020A53F0)) goto label_020A53F0;
                if (Recomp.TakePendingResume(0x020A53FC)) goto label_020A53FC;
                if (Recomp.TakePendingResume(0x020A53FE)) goto label_020A53FE;
                if (Recomp.TakePendingResume(0x020A5402)) goto label_020A5402;
                if (Recomp.TakePendingResume(0x020A5412)) goto label_020A5412;
                if (Recomp.TakePendingResume(0x020A541C)) goto label_020A541C;
                if (Recomp.TakePendingResume(0x020A542E)) goto label_020A542E;
                if (Recomp.TakePendingResume(0x020A5430)) goto label_020A5430;
                if (Recomp.TakePendingResume(0x020A5438)) goto label_020A5438;
                if (Recomp.TakePendingResume(0x020A543A)) goto label_020A543A;
                if (Recomp.TakePendingResume(0x020A5444)) goto label_020A5444;
                if (Recomp.TakePendingResume(0x020A5452)) goto label_020A5452;
                if (Recomp.TakePendingResume(0x020A545A)) goto label_020A545A;
            }
    
            // Each FetchCycles call names a 32-byte-aligned base and the number of 2-byte
            // instructions this block takes from it: 0x020A53D4–0x020A53DE gives 6 from the
            // 0x020A53C0 line, and 0x020A53E0–0x020A53E2 gives 2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A53C0, 6) + CPUTiming.FetchCycles(0x020A53E0, 2);
            Recomp.NoteBlock(ctx, 0x020A53D4);
            // Events are polled only here at entry; the later blocks add cycles without comparing
            // against NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A53D4);
            // stmdb r13!, {r3, r4, r5, r6, r7, r14} ($020A53D4)
            var r13_20 = ctx.R13;
            // Frame layout: +0 R3, +4 R4, +8 R5, +12 R6, +16 R7, +20 LR. Every exit reads the same
            // layout back, and slot +0 is later reused for a stack argument.
            var r13_19 = r13_20 - 24;
            Memory.Write32(r13_19, ctx.R3);
            Memory.Write32(r13_19 + 4, ctx.R4);
            Memory.Write32(r13_19 + 8, ctx.R5);
            Memory.Write32(r13_19 + 12, ctx.R6);
            Memory.Write32(r13_19 + 16, ctx.R7);
            Memory.Write32(r13_19 + 20, ctx.R14);
            // The amount SequentialSaving reports for six consecutive words at the new stack top
            // is subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_19, 6, true);
            ctx.R13 = r13_20 - 24;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r4, r2
            ctx.R4 = ctx.R2;
            // ldr r3, [r5, #0x28]
            ctx.R3 = Word(ctx.R5 + 40);
            // ldr r2, [r5, #0x24]
            ctx.R2 = Word(ctx.R5 + 36);
            // sub r2, r2, r3
            ctx.R2 = ctx.R2 - ctx.R3;
            // cmp r2, #3
            var
            r2_16 = ctx.R2;
            var imm_23433 = 3u;
            // Signed compare example: R2 = 2 gives result 0xFFFFFFFF with N true and V false, so
            // bge is not taken. R2 = 0x80000002 gives 0x7FFFFFFF with N false and V true, so it is
            // also not taken, which is correct for a large negative difference.
            var result_23148 = r2_16 - imm_23433; ctx.N = (int)result_23148 < 0; ctx.Z = result_23148 == 0; ctx.C = r2_16 >= imm_23433; ctx.V = ((r2_16 ^ imm_23433) & (r2_16 ^ result_23148)) >> 31 != 0;
            // bge $020A53F0
            if (ctx.N == ctx.V) {
                // Taken when [R5+0x24] - [R5+0x28] >= 3 as signed values; only on this path is the
                // caller's R1 used.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53F0, true);
                goto label_020A53F0;
            }
            // Failing path: R0 still holds the structure pointer, and R1 receives a literal-pool
            // constant for the FUN_020B30B4 call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A53E0, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5460);
            // ldr r1, [$020A5460]
            ctx.R1 = 0x02108BCF;
            // bl FUN_020B30B4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4, true);
            // The return address carries bit 0 set (0x020A53EA | 1) so the return stays in Thumb
            // state, while PushActiveCall records the same address without that bit.
            ctx.R14 = 0x020A53EB;
            Recomp.PushActiveCall(0x020A53EA);
            Funcs.FUN_020B30B4(ctx); // $020B30B4
            Recomp.PopActiveCall();
            // If the callee comes back while the runtime is unwinding, this frame either continues
            // at the label below (when TryResumeAt accepts this address) or returns immediately so
            // unwinding goes on to its caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A53EA)) return;
            label_020A53EA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A53E0, 3);
            // mov r0, #0
            ctx.R0 = 0;
            // mvns r0, r0
            var result_23149 = ~ctx.R0; ctx.N = (int)result_23149 < 0; ctx.Z = result_23149 == 0; 
            // mvns of 0 gives 0xFFFFFFFF, so this exit returns -1, with N set and Z clear.
            ctx.R0 = result_23149;
            // ldmia r13!, {r3, r4, r5, r6, r7, r14}
            var r13_21 = ctx.R13;
            var r13_22 = r13_21;
            ctx.R3 = Memory.Read32(r13_22 + 0);
            ctx.R4 = Memory.Read32(r13_22 + 4);
            ctx.R5 = Memory.Read32(r13_22 + 8);
            ctx.R6 = Memory.Read32(r13_22 + 12);
            ctx.R7 = Memory.Read32(r13_22 + 16);
            var r14_41 = Memory.Read32(r13_22 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_22, 6, false);
            ctx.R13 = r13_21 + 24;
            // The cost of the return depends on the popped address and on whether its bit 0
            // requests Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_41, (r14_41 & 1) != 0);
            // The popped LR goes back to the caller when it equals the entry return target. If it
            // names one of this routine's labels, it re-enters that label; any other address is
            // handled by the cases below.
            switch (r14_41 & 0xFFFFFFFE) {
                case var target when target == actualReturnTarget:
                    // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the return address
                    // on the way out.
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((r14_41 & 0x1) << 5), 0xFF);
                    return;
                case 0x020A53F0: // $020A53F0
                    goto label_020A53F0;
                case 0x020A53FE: // $020A53FE
                    goto label_020A53FE;
                case 0x020A5402: // $020A5402
                    goto label_020A5402;
                case 0x020A5412: // $020A5412
                    goto label_020A5412;
                case 0x020A5430: // $020A5430
                    goto label_020A5430;
                case 0x020A5438: // $020A5438
                    goto label_020A5438;
                case 0x020A543A: // $020A543A
                    goto label_020A543A;
                case 0x020A545A: // $020A545A
                    goto label_020A545A;
                // Any other target between 0x020A53D6 and 0x020A5473 would land mid-routine with
                // no label to enter, so it is reported as an error tagged with this pop's address,
                // 0x020A53EE.
                case var encAddr when encAddr is >= 0x020A53D6 and < 0x020A5474:
                    throw Recomp.JumpError(nameof(FUN_020A53D4), 0x020A53EE, r14_41);
                default:
                    // A target outside the routine runs through IndirectJump. TailJump then
                    // receives the current ctx.R14, not the popped value, together with the entry
                    // return target, before the Thumb bit is written.
                    var far_ret_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_41);
                    Recomp.TailJump(ctx, far_ret_3, actualReturnTarget);
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((r14_41 & 0x1) << 5), 0xFF);
                    return;
            }
            // Reached from bge when the difference is at least 3. On that path nothing has written
            // R1 since entry, so it still holds the caller's second argument.
            label_020A53F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A53E0, 2);
            // cmp r1, #0
            var
            r1_17 = ctx.R1;
            var imm_23444 = 0u;
            // Comparing with 0 cannot overflow, so V is false and blt reduces to the sign bit: R1
            // = 0x80000000 branches, while R1 = 0 falls through.
            var result_23151 = r1_17 - imm_23444; ctx.N = (int)result_23151 < 0; ctx.Z = result_23151 == 0; ctx.C = r1_17 >= imm_23444; ctx.V = ((r1_17 ^ imm_23444) & (r1_17 ^ result_23151)) >> 31 != 0;
            // blt $020A53FE
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53FE, true);
                goto label_020A53FE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A53E0, 4);
            // add r1, r1, r3
            ctx.R1 = ctx.R1 + ctx.R3;
            // subs r1, r1, #1
            var
            r1_20 = ctx.R1;
            var imm_23445 = 1u;
            var result_23152 = r1_20 - imm_23445; ctx.N = (int)result_23152 < 0; ctx.Z = result_23152 == 0; ctx.C = r1_20 >= imm_23445; ctx.V = ((r1_20 ^ imm_23445) & (r1_20 ^ result_23152)) >> 31 != 0; 
            ctx.R1 = result_23152;
            // bl FUN_020B0034
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
            ctx.R14 = 0x020A53FD;
            Recomp.PushActiveCall(0x020A53FC);
            Funcs.FUN_020B0034(ctx); // $020B0034
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A53FC)) return;
            label_020A53FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A53E0, 1);
            // b $020A5402
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5402, true);
            // Skips the negative-R1 call so that both lookups continue at the same handling of the
            // returned pointer.
            goto label_020A5402;
            // A negative R1 is passed to FUN_020B0028 unchanged, along with the structure pointer
            // still in R0.
            label_020A53FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A53E0, 1) + CPUTiming.FetchCycles(0x020A5400, 1);
            // bl FUN_020B0028
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028, true);
            ctx.R14 = 0x020A5403;
            Recomp.PushActiveCall(0x020A5402);
            Funcs.FUN_020B0028(ctx); // $020B0028
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5402)) return;
            // The R0 returned by either lookup is treated as a pointer. R6 keeps it for the
            // FUN_020AF9A4 call, and its first word is tested against two literal-pool constants.
            label_020A5402:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5400, 5);
            // mov r6, r0
            ctx.R6 = ctx.R0;
            // ldr r1, [r6, #0x0]
            ctx.R1 = Word(ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5464);
            // ldr r0, [$020A5464]
            ctx.R0 = 0x0A000020;
            // cmp r1, r0
            var
            r1_21 = ctx.R1;
            var r0_650 = ctx.R0;
            // Only Z is produced, because beq reads nothing else.
            var result_23155 = r1_21 - r0_650; ctx.Z = result_23155 == 0; 
            // beq $020A5412
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5412, true);
                goto label_020A5412;
            }
            // The first constant did not match, so a second one is tried; any other value skips
            // all the work below and returns 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5400, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5468);
            // ldr r0, [$020A5468]
            ctx.R0 = 0x08004000;
            // cmp r1, r0
            var
            r1_22 = ctx.R1;
            var r0_651 = ctx.R0;
            var result_23156 = r1_22 - r0_651; ctx.Z = result_23156 == 0; ctx.C = r1_22 >= r0_651; ctx.V = ((r1_22 ^ r0_651) & (r1_22 ^ result_23156)) >> 31 != 0;
            // bne $020A545A
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A545A, true);
                goto label_020A545A;
            }
            // Reached when the first word equals either constant.
            label_020A5412:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5400, 5);
            // mov r1, #1
            ctx.R1 = 1;
            // add r0, r5, #0
            var
            r0_652 = ctx.R5;
            var imm_23456 = 0u;
            // Adding 0 can neither carry nor overflow, so C and V end up false.
            var result_23157 = r0_652 + imm_23456; ctx.C = result_23157 < r0_652; ctx.V = ((r0_652 ^ result_23157) & (imm_23456 ^ result_23157)) >> 31 != 0; 
            ctx.R0 = result_23157;
            // mvn r1, r1
            var result_23158 = ~ctx.R1; ctx.N = (int)result_23158 < 0; ctx.Z = result_23158 == 0; 
            // ~1 = 0xFFFFFFFE, so FUN_020B0028 is called here with R1 = -2; the later call uses
            // -1.
            ctx.R1 = result_23158;
            // bl FUN_020B0028
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028, true);
            ctx.R14 = 0x020A541D;
            Recomp.PushActiveCall(0x020A541C);
            Funcs.FUN_020B0028(ctx); // $020B0028
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A541C)) return;
            // The second lookup result is kept in R7 for FUN_020AF9A4. Its first word chooses
            // between the FUN_020A5B64 exit and the path at 0x020A5430.
            label_020A541C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5400, 2) + CPUTiming.FetchCycles(0x020A5420, 3);
            // mov r7, r0
            ctx.R7 = ctx.R0;
            // ldr r1, [r7, #0x0]
            ctx.R1 = Word(ctx.R7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A546C);
            // ldr r0, [$020A546C]
            ctx.R0 = 0x01000001;
            // cmp r1, r0
            var
            r1_23 = ctx.R1;
            var r0_655 = ctx.R0;
            var result_23159 = r1_23 - r0_655; ctx.Z = result_23159 == 0; 
            // bne $020A5430
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5430, true);
                goto label_020A5430;
            }
            // When that word matches, FUN_020A5B64 is called with the structure pointer and a
            // literal-pool value in R1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5420, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A5470);
            // ldr r1, [$020A5470]
            ctx.R1 = 0x02108DA2;
            // add r0, r5, #0
            var
            r0_666 = ctx.R5;
            var imm_23458 = 0u;
            var result_23163 = r0_666 + imm_23458; ctx.N = (int)result_23163 < 0; ctx.Z = result_23163 == 0; ctx.C = result_23163 < r0_666; ctx.V = ((r0_666 ^ result_23163) & (imm_23458 ^ result_23163)) >> 31 != 0; 
            ctx.R0 = result_23163;
            // bl FUN_020A5B64
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
            ctx.R14 = 0x020A542F;
            Recomp.PushActiveCall(0x020A542E);
            Funcs.FUN_020A5B64(ctx); // $020A5B64
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A542E)) return;
            // No result is set after FUN_020A5B64, so whatever R0 it left becomes this routine's
            // result. The frame is then popped as at the other exits, with errors tagged
            // 0x020A542E.
            label_020A542E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5420, 1);
            // ldmia r13!, {r3, r4, r5, r6, r7, r14}
            var r13_23 = ctx.R13;
            var r13_24 = r13_23;
            ctx.R3 = Memory.Read32(r13_24 + 0);
            ctx.R4 = Memory.Read32(r13_24 + 4);
            ctx.R5 = Memory.Read32(r13_24 + 8);
            ctx.R6 = Memory.Read32(r13_24 + 12);
            ctx.R7 = Memory.Read32(r13_24 + 16);
            var r14_43 = Memory.Read32(r13_24 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_24, 6, false);
            ctx.R13 = r13_23 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_43, (r14_43 & 1) != 0);
            switch (r14_43 & 0xFFFFFFFE) {
                case var target when target == actualReturnTarget:
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((r14_43 & 0x1) << 5), 0xFF);
                    return;
                case 0x020A53F0: // $020A53F0
                    goto label_020A53F0;
                case 0x020A53FE: // $020A53FE
                    goto label_020A53FE;
                case 0x020A5402: // $020A5402
                    goto label_020A5402;
                case 0x020A5412: // $020A5412
                    goto label_020A5412;
                case 0x020A5430: // $020A5430
                    goto label_020A5430;
                case 0x020A5438: // $020A5438
                    goto label_020A5438;
                case 0x020A543A: // $020A543A
                    goto label_020A543A;
                case 0x020A545A: // $020A545A
                    goto label_020A545A;
                case var encAddr when encAddr is >= 0x020A53D6 and < 0x020A5474:
                    throw Recomp.JumpError(nameof(FUN_020A53D4), 0x020A542E, r14_43);
                default:
                    var far_ret_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_43);
                    Recomp.TailJump(ctx, far_ret_6, actualReturnTarget);
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((r14_43 & 0x1) << 5), 0xFF);
                    return;
            }
            // Reduces the caller's R2, saved in R4, to a flag: any non-zero value becomes 1, and
            // zero stays 0.
            label_020A5430:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5420, 2);
            // cmp r4, #0
            var
            r4_120 = ctx.R4;
            // A compare with 0 leaves R4 itself as the difference, so only Z is computed from it
            // directly.
            ctx.Z = r4_120 == 0;
            // beq $020A5438
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5438, true);
                goto label_020A5438;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5420, 2);
            // mov r4, #1
            ctx.R4 = 1;
            // b $020A543A
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A543A, true);
            goto label_020A543A;
            label_020A5438:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5420, 1);
            // mov r4, #0
            ctx.R4 = 0;
            // Both branches meet here with R4 equal to 0 or 1. A third FUN_020B0028 call, with R1
            // = ~0 = -1, supplies the value later passed in R3.
            label_020A543A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5420, 3) + CPUTiming.FetchCycles(0x020A5440, 2);
            // mov r1, #0
            ctx.R1 = 0;
            // add r0, r5, #0
            var
            r0_677 = ctx.R5;
            var imm_23468 = 0u;
            var result_23171 = r0_677 + imm_23468; ctx.C = result_23171 < r0_677; ctx.V = ((r0_677 ^ result_23171) & (imm_23468 ^ result_23171)) >> 31 != 0; 
            ctx.R0 = result_23171;
            // mvn r1, r1
            var result_23172 = ~ctx.R1; ctx.N = (int)result_23172 < 0; ctx.Z = result_23172 == 0; 
            ctx.R1 = result_23172;
            // bl FUN_020B0028
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028, true);
            ctx.R14 = 0x020A5445;
            Recomp.PushActiveCall(0x020A5444);
            Funcs.FUN_020B0028(ctx); // $020B0028
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5444)) return;
            // Arguments for FUN_020AF9A4 are R0 the structure, R1 the first lookup (R6), R2 the
            // second lookup (R7) and R3 the -1 lookup, with the 0/1 flag passed on the stack.
            label_020A5444:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5440, 7);
            // mov r3, r0
            ctx.R3 = ctx.R0;
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // mov r1, r6
            ctx.R1 = ctx.R6;
            // add r2, r7, #0
            var
            r2_25 = ctx.R7;
            var imm_23463 = 0u;
            var result_23167 = r2_25 + imm_23463; ctx.N = (int)result_23167 < 0; ctx.Z = result_23167 == 0; ctx.C = result_23167 < r2_25; ctx.V = ((r2_25 ^ result_23167) & (imm_23463 ^ result_23167)) >> 31 != 0; 
            ctx.R2 = result_23167;
            // str r4, [r13, #0x0]
            Memory.Write32(ctx.R13, ctx.R4);
            // bl FUN_020AF9A4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AF9A4, true);
            ctx.R14 = 0x020A5453;
            Recomp.PushActiveCall(0x020A5452);
            Funcs.FUN_020AF9A4(ctx); // $020AF9A4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5452)) return;
            // FUN_020AF9A4's result is not kept. FUN_020AFFE0 is then called with the structure
            // pointer and R1 = 2, and control falls into the return-0 exit.
            label_020A5452:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5440, 4);
            // add r0, r5, #0
            var
            r0_673 = ctx.R5;
            var imm_23465 = 0u;
            var result_23168 = r0_673 + imm_23465; ctx.C = result_23168 < r0_673; ctx.V = ((r0_673 ^ result_23168) & (imm_23465 ^ result_23168)) >> 31 != 0; 
            ctx.R0 = result_23168;
            // movs r1, #2
            var result_23173 = 2u; ctx.N = (int)result_23173 < 0; ctx.Z = result_23173 == 0; 
            ctx.R1 = result_23173;
            // bl FUN_020AFFE0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFE0, true);
            ctx.R14 = 0x020A545B;
            Recomp.PushActiveCall(0x020A545A);
            Funcs.FUN_020AFFE0(ctx); // $020AFFE0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A545A)) return;
            // Shared exit for an unmatched first word and for the end of the FUN_020AFFE0 path;
            // movs leaves R0 = 0 with Z set and N clear.
            label_020A545A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A5440, 2);
            // movs r0, #0
            var result_23169 = 0u; ctx.N = (int)result_23169 < 0; ctx.Z = result_23169 == 0; 
            ctx.R0 = result_23169;
            // ldmia r13!, {r3, r4, r5, r6, r7, r14}
            var r13_25 = ctx.R13;
            var r13_26 = r13_25;
            ctx.R3 = Memory.Read32(r13_26 + 0);
            ctx.R4 = Memory.Read32(r13_26 + 4);
            ctx.R5 = Memory.Read32(r13_26 + 8);
            ctx.R6 = Memory.Read32(r13_26 + 12);
            ctx.R7 = Memory.Read32(r13_26 + 16);
            var r14_45 = Memory.Read32(r13_26 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_26, 6, false);
            ctx.R13 = r13_25 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_45, (r14_45 & 1) != 0);
            // Dispatch works as at the earlier exits, except that mid-routine targets are tagged
            // with this pop's address, 0x020A545C.
            switch (r14_45 & 0xFFFFFFFE) {
                case var target when target == actualReturnTarget:
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((r14_45 & 0x1) << 5), 0xFF);
                    return;
                case 0x020A53F0: // $020A53F0
                    goto label_020A53F0;
                case 0x020A53FE: // $020A53FE
                    goto label_020A53FE;
                case 0x020A5402: // $020A5402
                    goto label_020A5402;
                case 0x020A5412: // $020A5412
                    goto label_020A5412;
                case 0x020A5430: // $020A5430
                    goto label_020A5430;
                case 0x020A5438: // $020A5438
                    goto label_020A5438;
                case 0x020A543A: // $020A543A
                    goto label_020A543A;
                case 0x020A545A: // $020A545A
                    goto label_020A545A;
                case var encAddr when encAddr is >= 0x020A53D6 and < 0x020A5474:
                    throw Recomp.JumpError(nameof(FUN_020A53D4), 0x020A545C, r14_45);
                default:
                    var far_ret_9 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_45);
                    Recomp.TailJump(ctx, far_ret_9, actualReturnTarget);
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((r14_45 & 0x1) << 5), 0xFF);
                    return;
            }
        }
    }
}
