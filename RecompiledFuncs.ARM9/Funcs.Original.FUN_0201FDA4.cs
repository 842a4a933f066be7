/*
 * Takes a value in R0, saves R4–R6 and the link register, then calls FUN_0201AEF0 with one fixed
 * constant in R0 and zero in R1. If that call returns non-zero, the result becomes R4. Otherwise a
 * second FUN_0201AEF0 call, with another constant, supplies R4, and the byte at R4+61 is compared
 * signed with the input: a smaller input returns zero, and any other input runs FUN_0201FD74
 * first. Both remaining paths then call FUN_0201AEB4 with the first constant and R4, store the
 * input's low byte at R4+61, call FUN_0201FD38 on R4 and return R4 in R0. Each call is bracketed
 * by the active-call stack so an unwinding callee can resume here, and cycles are charged to the
 * scheduler as blocks run.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Ghidra: FUN_0201fda4 @ 0x0201fda4 (thumb)
            /// </summary>
            public static void FUN_0201FDA4(LibRecomp.RecompContext ctx)
            {
                // uVar3 keeps the caller's return address with bit 0 (the Thumb flag) cleared, so
                // the epilogue can tell a normal return from any other popped value.
                LibRecomp.ARM9.Recomp.NoteEntry(33684900u);
                uint uVar3 = ctx.R14 & 4294967294;
                // With a resume pending, each TakePendingResume test matches one saved address and
                // jumps past the prologue to the code after that call, or to the branch target for
                // 33684942, which is 0x0201FDCE written in decimal.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33684914u)) { goto __resume_33684914; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33684926u)) { goto __resume_33684926; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33684942u)) { goto L_0x0201fdce; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33684946u)) { goto __resume_33684946; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33684954u)) { goto __resume_33684954; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33684966u)) { goto __resume_33684966; }
                }
{
                    // Charges fetch cycles for the first block and, once Cycles reaches NextEvent,
                    // lets scheduled events run before any guest state is touched.
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684896u, 7, true)
                        );
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33684900u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33684900u);
                    }
}
                    // Push of R4, R5, R6 and LR: four words are stored upward from SP−16, lowest
                    // register first, then SP drops by 16; e.g. SP 0x1000 gives slots 0xFF0 to
                    // 0xFFC, and SequentialSaving is taken back off the count for the four-word
                    // burst.
                    uint uVar14 = ctx.R13;
                uint uVar13_b = uVar14 - 16;
                NTRModern.ARM9.Memory.Write32(uVar13_b, ctx.R4);
                NTRModern.ARM9.Memory.Write32(uVar13_b + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(uVar13_b + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(uVar13_b + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(uVar13_b, 4, true));
                ctx.R13 = uVar14 - 16;
                // The input moves to R5 and is kept there across the calls; adding zero can
                // neither carry nor overflow, so C and V come out false.
                uint uVar4 = ctx.R0;
                uint uVar5 = 0u;
                uint uVar12 = uVar4 + uVar5;
                ctx.C = uVar12 < uVar4;
                ctx.V = (int)((uVar4 ^ uVar12) & (uVar5 ^ uVar12)) < 0;
                ctx.R5 = uVar12;
                // Charges a literal-pool word read; R0 gets the first constant and R1 zero as the
                // arguments to FUN_0201AEF0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33684972u);
                ctx.R0 = 34729992u;
                ctx.R1 = 0u;
                // R6 = 0 sets Z and clears N; R6 later supplies zero as the second call's R1 and
                // as the early return value.
                uint uVar2 = 0u;
                ctx.N = (int)uVar2 < 0;
                ctx.Z = uVar2 == 0;
                ctx.R6 = uVar2;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33664752u, true)
                    );
                // R14 gets the address after the call with bit 0 set (33684915 = 33684914 | 1),
                // which marks a Thumb return; the same address without bit 0 is pushed as the
                // active call and used to resume.
                ctx.R14 = 33684915u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33684914u);
                Funcs.FUN_0201AEF0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left an unwind in progress and this frame is not where it resumes,
                // the method returns at once without popping the saved registers.
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(33684914u)) { return; } }
                __resume_33684914:;
{
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684896u, 2, true)
                        );
}
                    // Z comes from the result: a non-zero result goes straight to the shared tail
                    // at 0x0201FDD2 and stays in R4.
                    uint uVar11 = ctx.R0;
                ctx.Z = uVar11 == 0;
                ctx.R4 = uVar11;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33684946u, true)
                        );
                    goto L_0x0201fdd2;
                }
{
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684896u, 4, true)
                        );
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33684976u)
                        );
                    // Second lookup: the same call with the other constant and R1 = R6 = 0.
                    ctx.R0 = 34730004u;
                    uint uVar5_a = ctx.R6;
                    uint uVar4_a = 0u;
                    uint uVar10 = uVar5_a + uVar4_a;
                    ctx.N = (int)uVar10 < 0;
                    ctx.Z = uVar10 == 0;
                    ctx.C = uVar10 < uVar5_a;
                    ctx.V = (int)((uVar5_a ^ uVar10) & (uVar4_a ^ uVar10)) < 0;
                    ctx.R1 = uVar10;
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33664752u, true)
                        );
                    ctx.R14 = 33684927u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33684926u);
                    Funcs.FUN_0201AEF0(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(33684926u)) { return; } }
}
                __resume_33684926:;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684896u, 1, true)
                    + LibRecomp.ARM9.CPUTiming.FetchCycles(33684928u, 5, true)
                    );
                // The result becomes R4; its byte at offset 61 is read zero-extended (0 to 255)
                // into R1 and subtracted from the input in R5 to set the flags, as a compare
                // would.
                ctx.R4 = ctx.R0;
                uint uVar8 = ctx.R5;
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 61u;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1);
                uint uVar9 = ctx.R1;
                uint uVar7 = uVar8 - uVar9;
                ctx.N = (int)uVar7 < 0;
                ctx.Z = uVar7 == 0;
                ctx.C = uVar8 >= uVar9;
                ctx.V = (int)((uVar8 ^ uVar9) & (uVar8 ^ uVar7)) < 0;
                // N == V is the signed greater-or-equal test. Input 5 against byte 5 gives 0, with
                // N=0 and V=0, so it branches. Input 3 against 5 gives −2, with N=1 and V=0, so it
                // falls through. A negative input such as 0xFFFFFFFF also falls through.
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33684942u, true)
                        );
                    goto L_0x0201fdce;
                }
{
                    // When the input is below the stored byte, R0 = R6 = 0 becomes the return
                    // value, then the four words pushed at entry are reloaded and SP rises by 16.
                    NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33684928u, 2, true)
                        );
                    uint uVar5_a = ctx.R6;
                    uint uVar6 = 0u;
                    uint uVar11_a = uVar5_a + uVar6;
                    ctx.N = (int)uVar11_a < 0;
                    ctx.Z = uVar11_a == 0;
                    ctx.C = uVar11_a < uVar5_a;
                    ctx.V = (int)((uVar5_a ^ uVar11_a) & (uVar6 ^ uVar11_a)) < 0;
                    ctx.R0 = uVar11_a;
                    uint uVar10 = ctx.R13;
                    uint uVar9_a = uVar10;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(uVar9_a);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(uVar9_a + 4);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(uVar9_a + 8);
                    uint uVar7_a = NTRModern.ARM9.Memory.Read32(uVar9_a + 12);
                    NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(uVar9_a, 4, false));
                    ctx.R13 = uVar10 + 16;
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(uVar7_a, (uVar7_a & 1u) != 0u)
                        );
                    // A popped address with bit 0 cleared that equals the entry return address is
                    // a normal return. Otherwise the two internal labels are taken by the switch.
                    // Any other address from 33684902 up to but not including 33684980 throws
                    // JumpError, and anything else goes through IndirectJump and then TailJump.
                    if ((uVar7_a & 4294967294) != uVar3) {
                        switch (uVar7_a & 4294967294) {
                        case 33684942:
                            goto L_0x0201fdce;
                        case 33684946:
                            goto L_0x0201fdd2;
                        }
                        if ((uVar7_a & 4294967294) - 33684902u < 78u) {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201FDA4", 33684940u, uVar7_a);
                        }
                        uint uVar12_t = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, uVar7_a);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, uVar12_t, uVar3);
                    }
                    // Sets only CPSR bit 5 (Thumb) from bit 0 of the return address.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uVar7_a & 0x1u) << 5, 0xFF);
                    return;
                }
// Reached when the input is at least the byte: FUN_0201FD74 runs with R0 still holding the second
// lookup's result and R1 the byte that was compared, then control falls into the shared tail.
L_0x0201fdce:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684928u, 2, true)
                    );
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33684852u, true)
                    );
                ctx.R14 = 33684947u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33684946u);
                Funcs.FUN_0201FD74(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(33684946u)) { return; } }
                __resume_33684946:;
// Shared tail for both found paths: FUN_0201AEB4 receives the first constant in R0 and the entry
// in R4 as R1.
L_0x0201fdd2:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684928u, 4, true)
                    );
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33684972u)
                    );
                ctx.R0 = 34729992u;
                uint uVar7_1 = ctx.R4;
                uint uVar6_1 = 0u;
                uint uVar12_1 = uVar7_1 + uVar6_1;
                ctx.N = (int)uVar12_1 < 0;
                ctx.Z = uVar12_1 == 0;
                ctx.C = uVar12_1 < uVar7_1;
                ctx.V = (int)((uVar7_1 ^ uVar12_1) & (uVar6_1 ^ uVar12_1)) < 0;
                ctx.R1 = uVar12_1;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33664692u, true)
                    );
                ctx.R14 = 33684955u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33684954u);
                Funcs.FUN_0201AEB4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(33684954u)) { return; } }
                __resume_33684954:;
{
                    // Stores only the low byte of the input at R4+61, the byte compared earlier;
                    // e.g. an input of 0x1FF stores 0xFF. FUN_0201FD38 is then called with R4 in
                    // R0.
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33684928u, 3, true)
                        + LibRecomp.ARM9.CPUTiming.FetchCycles(33684960u, 3, true)
                        );
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 61u;
                    NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R5);
                    uint uVar6_a = ctx.R4;
                    uint uVar5_b = 0u;
                    uint uVar10_a = uVar6_a + uVar5_b;
                    ctx.N = (int)uVar10_a < 0;
                    ctx.Z = uVar10_a == 0;
                    ctx.C = uVar10_a < uVar6_a;
                    ctx.V = (int)((uVar6_a ^ uVar10_a) & (uVar5_b ^ uVar10_a)) < 0;
                    ctx.R0 = uVar10_a;
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33684792u, true)
                        );
                    ctx.R14 = 33684967u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33684966u);
                    Funcs.FUN_0201FD38(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(33684966u)) { return; } }
}
                __resume_33684966:;
                    // R0 = R4 returns the entry, then the saved registers are popped with the same
                    // epilogue as the early-return path.
                    NTRModern.ARM9.Scheduler.Cycles += (long)(1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33684960u, 2, true)
                    );
                uint uVar6_2 = ctx.R4;
                uint uVar5_1 = 0u;
                uint uVar10_1 = uVar6_2 + uVar5_1;
                ctx.N = (int)uVar10_1 < 0;
                ctx.Z = uVar10_1 == 0;
                ctx.C = uVar10_1 < uVar6_2;
                ctx.V = (int)((uVar6_2 ^ uVar10_1) & (uVar5_1 ^ uVar10_1)) < 0;
                ctx.R0 = uVar10_1;
                uint uVar10_2 = ctx.R13;
                uint uVar9_1 = uVar10_2;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(uVar9_1);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(uVar9_1 + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(uVar9_1 + 8);
                uint uVar7_2 = NTRModern.ARM9.Memory.Read32(uVar9_1 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(uVar9_1, 4, false));
                ctx.R13 = uVar10_2 + 16;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(uVar7_2, (uVar7_2 & 1u) != 0u)
                    );
                if ((uVar7_2 & 4294967294) != uVar3) {
                    switch (uVar7_2 & 4294967294) {
                    case 33684942:
                        goto L_0x0201fdce;
                    case 33684946:
                        goto L_0x0201fdd2;
                    }
                    if ((uVar7_2 & 4294967294) - 33684902u < 78u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201FDA4", 33684968u, uVar7_2);
                    }
                    uint uVar12_t = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, uVar7_2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, uVar12_t, uVar3);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uVar7_2 & 0x1u) << 5, 0xFF);
            }
        }
    }
}
