/*
 * Runs a Thumb routine against the register and memory state in ctx, charging scheduler cycles for
 * each fetch, load, store and jump. It saves r4–r6 and lr, fills a 16-byte stack block from the
 * incoming r0 and the result of FUN_020A532C, and calls FUN_02032D04 twice on that block. A
 * nonzero first result becomes a flag in r6, and the second result becomes a count in r5. When the
 * word at r4+8 is zero, it is refilled from FUN_020D14D8, passed through FUN_020D11F4 when
 * nonzero. The flag then picks one of two paths, and each path calls FUN_020249A8 once per count;
 * only the flag-clear path finishes with FUN_0202489C and FUN_020D14B0 and zeroes the word. Every
 * call site is a resume label, so a pending resume or a popped return target can re-enter the body
 * there, and the routine returns 0 in r0.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020D159C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020D159C);
                // entryThumbBit holds the caller's return address from R14 with bit 0 cleared; the
                // final pop compares its target against it to tell a normal return from a jump
                // elsewhere.
                uint entryThumbBit = ctx.R14 & 0xFFFFFFFE;
                // Check resume, then skip-downward, to enter a frame mid-body.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // The candidates are tried in address order and the first TakePendingResume
                    // that returns true jumps to its label; this skips the prologue, so the push
                    // is not repeated and sp and r4–r6 are used as they already stand in ctx.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D15A8))
                        goto resume_020D15A8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D15BC))
                        goto resume_020D15BC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D15C2))
                        goto resume_020D15C2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D15CA))
                        goto resume_020D15CA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D15DA))
                        goto resume_020D15DA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D15E4))
                        goto resume_020D15E4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D15E6))
                        goto resume_020D15E6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D15F4))
                        goto resume_020D15F4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D15FC))
                        goto resume_020D15FC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D15FE))
                        goto resume_020D15FE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D1602))
                        goto resume_020D1602;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D1604))
                        goto resume_020D1604;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D160A))
                        goto resume_020D160A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D1610))
                        goto resume_020D1610;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D1612))
                        goto resume_020D1612;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D1616))
                        goto resume_020D1616;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D1618))
                        goto resume_020D1618;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D1622))
                        goto resume_020D1622;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D1628))
                        goto resume_020D1628;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D162C))
                        goto resume_020D162C;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1580, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15A0, 4, true);
                // 020D159C push {r4, r5, r6, lr}
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D159C);
                // Scheduled events run here, before the push, whenever the cycle counter has
                // reached NextEvent; the same check sits at both loop heads so a long loop still
                // lets events run.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D159C);
                // The four registers go to the 16 bytes just below the incoming sp, lowest
                // register at the lowest address, which is the order the pop at the end reads them
                // back.
                uint r13_20D159C = ctx.R13;
                uint r13_20D159E = r13_20D159C - 16;
                NTRModern.ARM9.Memory.Write32(r13_20D159E, (uint)(ctx.R4));
                NTRModern.ARM9.Memory.Write32(r13_20D159E + 4, (uint)(ctx.R5));
                NTRModern.ARM9.Memory.Write32(r13_20D159E + 8, (uint)(ctx.R6));
                NTRModern.ARM9.Memory.Write32(r13_20D159E + 12, (uint)(ctx.R14));
                // SequentialSaving for the four-word burst is deducted from Cycles; the pop at the
                // end deducts the matching amount for its reads.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_20D159E, 4, true);
                // After this and the further 16-byte drop below, sp points at a 16-byte scratch
                // block with the saved registers directly above it.
                ctx.R13 = r13_20D159C - 16;
                // 020D159E sub sp, #0x10
                ctx.R13 = ctx.R13 - 16;
                // 020D15A0 ldr r4, [pc, #0x90]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D1634);
                // The pc-relative word at 0x020D1634 is charged as a read but its value is built
                // in as a constant; r4 keeps this base for the whole body, so every [r4+8] access
                // below touches the same word.
                ctx.R4 = 0x0227AD78;
                // 020D15A2 adds r5, r0, #0
                uint ctx_R0_20D15A6 = ctx.R0;
                uint ctx_imm_20D15A8 = 0;
                // Adding zero copies the incoming argument from r0 into r5 and sets flags; with a
                // zero addend C and V always come out false.
                uint alu_20D15A6 = ctx_R0_20D15A6 + ctx_imm_20D15A8;
                ctx.N = ((int)alu_20D15A6) < 0; ctx.Z = alu_20D15A6 == 0; ctx.C = alu_20D15A6 < ctx_R0_20D15A6; ctx.V = ((int)((ctx_R0_20D15A6 ^ alu_20D15A6) & (ctx_imm_20D15A8 ^ alu_20D15A6))) < 0;
                ctx.R5 = alu_20D15A6;
                // 020D15A4 bl 0x020A532C
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A532C, true);
                // R14 gets the return address with bit 0 set so the callee returns in Thumb state;
                // PushActiveCall records the same address without that bit.
                ctx.R14 = 0x020D15A9 + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D15A8);
                Funcs.FUN_020A532C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee began unwinding, TryResumeAt decides whether to continue at the
                // return address; when it declines, the method returns at once without running the
                // pop, so sp and r4–r6 are left as they are in ctx.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D15A8))
                    return;
                // Resume label: reached by falling through after the call or straight from the
                // entry dispatch.
                resume_020D15A8:
                // 020D15A8 add r1, sp, #0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15A0, 10, true);
                // The four stores below fill the scratch block: [sp] and [sp+8] get FUN_020A532C's
                // result, [sp+4] and [sp+12] get the argument kept in r5. For example, argument 7
                // and result 0x40 give the words 0x40, 7, 0x40, 7.
                ctx.R1 = ctx.R13;
                // 020D15AA str r0, [sp, #8]
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, (uint)(ctx.R0));
                // 020D15AC str r0, [sp]
                NTRModern.ARM9.Memory.Write32(ctx.R13, (uint)(ctx.R0));
                // 020D15AE adds r0, r1, #0
                uint ctx_R1_20D15B2 = ctx.R1;
                uint ctx_imm_20D15B4 = 0;
                // Zero addend copies sp from r1 into r0, so both FUN_02032D04 calls receive the
                // scratch block's address.
                uint alu_20D15B2 = ctx_R1_20D15B2 + ctx_imm_20D15B4;
                ctx.C = alu_20D15B2 < ctx_R1_20D15B2; ctx.V = ((int)((ctx_R1_20D15B2 ^ alu_20D15B2) & (ctx_imm_20D15B4 ^ alu_20D15B2))) < 0;
                ctx.R0 = alu_20D15B2;
                // 020D15B0 movs r1, #0
                ctx.R1 = 0;
                // 020D15B2 str r5, [sp, #0xc]
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, (uint)(ctx.R5));
                // 020D15B4 str r5, [sp, #4]
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, (uint)(ctx.R5));
                // 020D15B6 movs r6, #0
                uint imm_20D15BA = 0;
                // r6 starts at 0 and is set to 1 only when the first FUN_02032D04 call returns
                // nonzero.
                ctx.N = ((int)imm_20D15BA) < 0; ctx.Z = imm_20D15BA == 0;
                ctx.R6 = imm_20D15BA;
                // 020D15B8 bl 0x02032D04
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04, true);
                // First FUN_02032D04 call: r0 is the scratch block, r1 is 0.
                ctx.R14 = 0x020D15BD + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D15BC);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D15BC))
                    return;
                resume_020D15BC:
                // 020D15BC cmp r0, #0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15A0, 2, true);
                // Only Z is read by the beq that follows; subtracting zero always leaves C true
                // and V false.
                uint ctx_imm_20D15C0 = 0;
                {
                    uint src1 = ctx.R0;
                    uint src2 = ctx_imm_20D15C0;
                    uint result = src1 - src2;
                    ctx.Z = result == 0u;
                    ctx.C = src1 >= src2;
                    ctx.V = (int)((src1 ^ src2) & (src1 ^ result)) < 0;
                }
                // 020D15BE beq 0x020D15C2
                if (ctx.Z)
                {
                    // Zero result: r6 stays 0 and only the taken branch is charged.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D15C2, true);
                }
                else
                {
                    // 020D15C0 movs r6, #1
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15C0, 1, true);
                    ctx.R6 = 1;
                }
                // Both outcomes of the first call meet here.
                resume_020D15C2:
                // 020D15C2 add r0, sp, #0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15C0, 4, true);
                // Second FUN_02032D04 call uses the same block with r1 = 1; its result becomes the
                // count in r5.
                ctx.R0 = ctx.R13;
                // 020D15C4 movs r1, #1
                uint imm_20D15C4 = 1;
                ctx.N = ((int)imm_20D15C4) < 0; ctx.Z = imm_20D15C4 == 0;
                ctx.R1 = imm_20D15C4;
                // 020D15C6 bl 0x02032D04
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x020D15CB + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D15CA);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D15CA))
                    return;
                resume_020D15CA:
                // 020D15CA mov r5, r0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15C0, 4, true);
                // From here r5 counts the FUN_020249A8 calls made below; the incoming argument
                // survives only in the scratch block.
                ctx.R5 = ctx.R0;
                // 020D15CC ldr r0, [r4, #8]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
                // 020D15CE cmp r0, #0
                uint ctx_imm_20D15CE = 0;
                {
                    // Z is set when the word at r4+8 is zero, which leads into the refill
                    // sequence; a nonzero word is kept and the refill is skipped.
                    uint src1 = ctx.R0;
                    uint src2 = ctx_imm_20D15CE;
                    uint result = src1 - src2;
                    ctx.Z = result == 0u;
                    ctx.C = src1 >= src2;
                    ctx.V = (int)((src1 ^ src2) & (src1 ^ result)) < 0;
                }
                // 020D15D0 bne 0x020D15E6
                if (!ctx.Z)
                {
                    // Word already set: jump past the refill and its store.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D15E6, true);
                    goto resume_020D15E6;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15C0, 4, true);
                // 020D15D2 movs r0, #0
                ctx.R0 = 0;
                // 020D15D4 movs r1, #0
                uint imm_20D15D4 = 0;
                // FUN_020D14D8 is called with r0 = 0 and r1 = 0.
                ctx.N = ((int)imm_20D15D4) < 0; ctx.Z = imm_20D15D4 == 0;
                ctx.R1 = imm_20D15D4;
                // 020D15D6 bl 0x020D14D8
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D14D8, true);
                ctx.R14 = 0x020D15DB + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D15DA);
                Funcs.FUN_020D14D8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D15DA))
                    return;
                resume_020D15DA:
                // 020D15DA cmp r0, #0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15C0, 2, true);
                // Tests FUN_020D14D8's return; zero skips FUN_020D11F4.
                uint ctx_imm_20D15D8 = 0;
                {
                    uint src1 = ctx.R0;
                    uint src2 = ctx_imm_20D15D8;
                    uint result = src1 - src2;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0u;
                    ctx.C = src1 >= src2;
                    ctx.V = (int)((src1 ^ src2) & (src1 ^ result)) < 0;
                }
                // 020D15DC beq 0x020D15E4
                if (ctx.Z)
                {
                    // Zero result: r0 is still 0, so the store below writes 0 back to the word.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D15E4, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15C0, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15E0, 2, true);
                    // 020D15DE ldr r1, [pc, #0x58]
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D1638);
                    // Another charged-but-constant pc-relative load; r0 still holds FUN_020D14D8's
                    // nonzero result and is passed to FUN_020D11F4 together with this value in r1.
                    ctx.R1 = 0x02113264;
                    // 020D15E0 bl 0x020D11F4
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D11F4, true);
                    ctx.R14 = 0x020D15E5 + 0;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020D15E4);
                    Funcs.FUN_020D11F4(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D15E4))
                        return;
                }
                // Both outcomes arrive with the value to store in r0: 0 after a zero FUN_020D14D8
                // result, otherwise FUN_020D11F4's return.
                resume_020D15E4:
                // 020D15E4 str r0, [r4, #8]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15E0, 1, true);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 8, (uint)(ctx.R0));
                // Reached from the nonzero-word branch, by falling through after the refill store,
                // from the entry dispatch or from the final pop.
                resume_020D15E6:
                // 020D15E6 cmp r6, #0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15E0, 3, true);
                uint ctx_imm_20D15E6 = 0;
                {
                    // The flag test picks the path: r6 == 0 goes to the FUN_020D1320 path,
                    // otherwise the FUN_020247D8/FUN_020D12EC path runs. The load of [r4+8]
                    // between this compare and the branch leaves the flags alone, so Z still
                    // reflects r6.
                    uint src1 = ctx.R6;
                    uint src2 = ctx_imm_20D15E6;
                    uint result = src1 - src2;
                    ctx.Z = result == 0u;
                    ctx.C = src1 >= src2;
                    ctx.V = (int)((src1 ^ src2) & (src1 ^ result)) < 0;
                }
                // 020D15E8 ldr r0, [r4, #8]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
                // 020D15EA beq 0x020D160A
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D160A, true);
                    goto resume_020D160A;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15E0, 4, true);
                // 020D15EC movs r1, #1
                ctx.R1 = 1;
                // 020D15EE movs r2, #0
                uint imm_20D15EE = 0;
                // FUN_020247D8 receives the word from r4+8 in r0, 1 in r1 and 0 in r2.
                ctx.N = ((int)imm_20D15EE) < 0; ctx.Z = imm_20D15EE == 0;
                ctx.R2 = imm_20D15EE;
                // 020D15F0 bl 0x020247D8
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020247D8, true);
                ctx.R14 = 0x020D15F5 + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D15F4);
                Funcs.FUN_020247D8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D15F4))
                    return;
                resume_020D15F4:
                // 020D15F4 ldr r0, [r4, #8]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15E0, 4, true);
                // The word is reread because r0 now holds FUN_020247D8's return.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
                // 020D15F6 adds r1, r5, #0
                uint ctx_R5_20D15F6 = ctx.R5;
                uint ctx_imm_20D15F6 = 0;
                // Zero addend copies the count from r5 into r1 for FUN_020D12EC.
                uint alu_20D15F6 = ctx_R5_20D15F6 + ctx_imm_20D15F6;
                ctx.N = ((int)alu_20D15F6) < 0; ctx.Z = alu_20D15F6 == 0; ctx.C = alu_20D15F6 < ctx_R5_20D15F6; ctx.V = ((int)((ctx_R5_20D15F6 ^ alu_20D15F6) & (ctx_imm_20D15F6 ^ alu_20D15F6))) < 0;
                ctx.R1 = alu_20D15F6;
                // 020D15F8 bl 0x020D12EC
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D12EC, true);
                ctx.R14 = 0x020D15FD + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D15FC);
                Funcs.FUN_020D12EC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D15FC))
                    return;
                resume_020D15FC:
                // 020D15FC b 0x020D1604
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15E0, 1, true);
                // The jump lands on the loop test first, so a count of 0 makes no FUN_020249A8
                // calls.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D1604, true);
                goto resume_020D1604;
                // Loop body of the flag-set path: one FUN_020249A8 call per pass. No registers are
                // set up before the call, so it receives whatever the preceding call left in them.
                resume_020D15FE:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D15E0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1600, 1, true);
                // 020D15FE bl 0x020249A8
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D15FE);
                // Events are checked on every pass, so a large count still reaches HandleEvents
                // once the cycle counter passes NextEvent.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D15FE);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x020D1603 + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D1602);
                Funcs.FUN_020249A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D1602))
                    return;
                resume_020D1602:
                // 020D1602 subs r5, #1
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1600, 1, true);
                // Decrement without flags; the compare below sets Z for the loop test.
                ctx.R5 = ctx.R5 - 1;
                resume_020D1604:
                // 020D1604 cmp r5, #0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1600, 2, true);
                uint ctx_imm_20D1604 = 0;
                {
                    // Worked example: r5 = 3 passes the test with 3, 2 and 1, calling FUN_020249A8
                    // three times, and exits when it reaches 0.
                    uint src1 = ctx.R5;
                    uint src2 = ctx_imm_20D1604;
                    uint result = src1 - src2;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0u;
                    ctx.C = src1 >= src2;
                    ctx.V = (int)((src1 ^ src2) & (src1 ^ result)) < 0;
                }
                // 020D1606 bne 0x020D15FE
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D15FE, true);
                    goto resume_020D15FE;
                }
                // 020D1608 b 0x020D162C
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1600, 1, true);
                // The flag-set path ends here, skipping FUN_0202489C, FUN_020D14B0 and the
                // clearing store, so on this path the word at r4+8 keeps its value.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D162C, true);
                goto resume_020D162C;
                resume_020D160A:
                // 020D160A adds r1, r5, #0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1600, 3, true);
                // Flag-clear path: r0 already holds the word loaded before the branch, and r1 gets
                // the count for FUN_020D1320.
                uint ctx_R5_20D160A = ctx.R5;
                uint ctx_imm_20D160A = 0;
                uint alu_20D160A = ctx_R5_20D160A + ctx_imm_20D160A;
                ctx.N = ((int)alu_20D160A) < 0; ctx.Z = alu_20D160A == 0; ctx.C = alu_20D160A < ctx_R5_20D160A; ctx.V = ((int)((ctx_R5_20D160A ^ alu_20D160A) & (ctx_imm_20D160A ^ alu_20D160A))) < 0;
                ctx.R1 = alu_20D160A;
                // 020D160C bl 0x020D1320
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D1320, true);
                ctx.R14 = 0x020D1611 + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D1610);
                Funcs.FUN_020D1320(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D1610))
                    return;
                resume_020D1610:
                // 020D1610 b 0x020D1618
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1600, 1, true);
                // As on the other path, the loop test runs before any pass of the body.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D1618, true);
                goto resume_020D1618;
                // Loop body of the flag-clear path, the same shape as the other loop: one
                // FUN_020249A8 call per count, with events checked on each pass.
                resume_020D1612:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1600, 2, true);
                // 020D1612 bl 0x020249A8
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D1612);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D1612);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249A8, true);
                ctx.R14 = 0x020D1617 + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D1616);
                Funcs.FUN_020249A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D1616))
                    return;
                resume_020D1616:
                // 020D1616 subs r5, #1
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1600, 1, true);
                ctx.R5 = ctx.R5 - 1;
                resume_020D1618:
                // 020D1618 cmp r5, #0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1600, 2, true);
                uint ctx_imm_20D1618 = 0;
                {
                    uint src1 = ctx.R5;
                    uint src2 = ctx_imm_20D1618;
                    uint result = src1 - src2;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0u;
                    ctx.C = src1 >= src2;
                    ctx.V = (int)((src1 ^ src2) & (src1 ^ result)) < 0;
                }
                // 020D161A bne 0x020D1612
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D1612, true);
                    goto resume_020D1612;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1600, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1620, 1, true);
                // 020D161C ldr r0, [r4, #8]
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
                // 020D161E bl 0x0202489C
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202489C, true);
                // FUN_0202489C gets the word from r4+8 in r0.
                ctx.R14 = 0x020D1623 + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D1622);
                Funcs.FUN_0202489C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D1622))
                    return;
                resume_020D1622:
                // 020D1622 ldr r0, [r4, #8]
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1620, 3, true);
                // Reread because FUN_0202489C's return replaced r0; FUN_020D14B0 gets the same
                // word.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
                // 020D1624 bl 0x020D14B0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D14B0, true);
                ctx.R14 = 0x020D1629 + 0;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D1628);
                Funcs.FUN_020D14B0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D1628))
                    return;
                resume_020D1628:
                // 020D1628 movs r0, #0
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1620, 2, true);
                // The word is zeroed after FUN_020D14B0, so the next run finds it zero and refills
                // it through FUN_020D14D8.
                ctx.R0 = 0;
                // 020D162A str r0, [r4, #8]
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 8, (uint)(ctx.R0));
                resume_020D162C:
                // 020D162C movs r0, #0
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D1620, 3, true);
                uint imm_20D162C = 0;
                ctx.N = ((int)imm_20D162C) < 0; ctx.Z = imm_20D162C == 0;
                ctx.R0 = imm_20D162C;
                // 020D162E add sp, #0x10
                ctx.R13 = ctx.R13 + 16;
                // 020D1630 pop {r4, r5, r6, pc}
                uint addr_20D1662 = ctx.R13;
                // The add above releases the scratch block, so these reads come from the push area
                // and restore r4, r5, r6 and the return target in the order they were stored.
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_20D1662);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_20D1662 + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_20D1662 + 8);
                uint pop_20D1662 = NTRModern.ARM9.Memory.Read32(addr_20D1662 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_20D1662, 4, false);
                ctx.R13 = addr_20D1662 + 16;
                // The jump is charged using bit 0 of the popped value as the Thumb indicator.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pop_20D1662, (pop_20D1662 & 1) != 0);
                // A return to the address that was in R14 on entry ends the method normally; bit 0
                // is ignored on both sides of the comparison.
                if ((pop_20D1662 & ~1u) == entryThumbBit) goto done;
                // Otherwise a target equal to one of these labels continues inside this method.
                switch (pop_20D1662 & ~1u)
                {
                    case 0x020D15C2: goto resume_020D15C2;
                    case 0x020D15E4: goto resume_020D15E4;
                    case 0x020D15E6: goto resume_020D15E6;
                    case 0x020D15FE: goto resume_020D15FE;
                    case 0x020D1604: goto resume_020D1604;
                    case 0x020D160A: goto resume_020D160A;
                    case 0x020D1612: goto resume_020D1612;
                    case 0x020D1618: goto resume_020D1618;
                    case 0x020D162C: goto resume_020D162C;
                }
                // Any other target inside this routine's address range has no label to land on, so
                // JumpError is thrown with the routine name, the pop's address and the target.
                if ((pop_20D1662 & ~1u) >= 0x020D159E && (pop_20D1662 & ~1u) < 0x020D163C) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D159C", 0x020D1630, pop_20D1662);
                // Targets outside the routine go through IndirectJump and then TailJump with the
                // R14 saved before that call and entryThumbBit; afterwards control falls through
                // to done, so the CPSR update also applies on this path.
                uint __rl = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, pop_20D1662);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __rl, entryThumbBit);
            // CPSR bit 5 is the ARM Thumb state bit; it is set from bit 0 of the popped target, so
            // a target with bit 0 clear leaves Thumb state.
            done:
                ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((pop_20D1662 & 1) << 5)), 0xFF);
            }
        }
    }
}
