/*
 * Emulates one ARM9 Thumb routine on the shared RecompContext registers, the emulated memory and
 * the scheduler's cycle count. It saves R3–R7 and the link register, reserves 16 bytes of stack,
 * and passes the incoming R0 through a chain of callees whose results feed one another, ending in
 * FUN_02033404. Then, depending on a signed bound check, it either calls FUN_02033450 or tests two
 * flag bits and may loop calling FUN_020249A8 until FUN_0203356C returns zero. Every normal exit
 * goes through one epilogue that sets R0 to zero, restores the saved registers and returns to the
 * popped address. Each call site's address is registered as the active call and also serves as a
 * resume key, so an unwinding callee can later re-enter this method at the label just after that
 * call.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// On entry only R0 is used as an argument and R14 holds the caller's return address;
            /// all other state lives in ctx, emulated memory and the scheduler counters.
            /// </summary>
            public static void FUN_020334B8(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020334B8u);
                // The caller's return address with its Thumb bit cleared; the epilogue compares
                // the popped return address against it to tell a plain return from a jump
                // elsewhere.
                uint savedReturn = ctx.R14 & ~1u;
                // When an earlier unwind left a resume pending, each TakePendingResume call tests
                // one address and the first match jumps straight to its label. This skips the
                // prologue, so the register pushes and stack reservation are not repeated on
                // re-entry; with no match, execution falls through to the normal start.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // The keys match the addresses later passed to PushActiveCall and TryResumeAt,
                    // plus several branch targets inside this routine.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020334C2u))
                        goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020334D4u))
                        goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020334E0u))
                        goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020334E8u))
                        goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020334F2u))
                        goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203350Au))
                        goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02033510u))
                        goto L6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203351Au))
                        goto L7;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203352Au))
                        goto L8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203352Cu))
                        goto L9;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203353Eu))
                        goto L10;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02033540u))
                        goto L11;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203354Au))
                        goto L12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02033550u))
                        goto L13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02033554u))
                        goto L14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203355Au))
                        goto L15;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02033560u))
                        goto L16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02033566u))
                        goto L17;
                }
                // Charges fetch cycles for the opening block before running it; each later block
                // adds its own FetchCycles and each taken branch adds JumpCycles, so moving code
                // between labels means moving these charges with it.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020334A0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020334C0u, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020334B8u);
                // Scheduled events run only once the cycle count has reached NextEvent, checked
                // here at entry and again at the loop head L13.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020334B8u);
                uint r13 = ctx.R13;
                // Pushes R3–R7 and R14 as six words below SP, lowest register at the lowest
                // address, which is the layout the epilogue reads back after releasing the locals.
                uint addr44 = r13 - (uint)24;
                NTRModern.ARM9.Memory.Write32(addr44, ctx.R3);
                NTRModern.ARM9.Memory.Write32((uint)(addr44 + (uint)0x00000004), ctx.R4);
                NTRModern.ARM9.Memory.Write32((uint)(addr44 + (uint)0x00000008), ctx.R5);
                NTRModern.ARM9.Memory.Write32((uint)(addr44 + 12), ctx.R6);
                NTRModern.ARM9.Memory.Write32((uint)(addr44 + 16), ctx.R7);
                NTRModern.ARM9.Memory.Write32((uint)(addr44 + 20), ctx.R14);
                // The six stores are sequential, and SequentialSaving gives back the cycles that a
                // run of sequential accesses does not cost.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr44, 6, true);
                ctx.R13 = r13 - (uint)24;
                // After the 24-byte push, 16 more bytes are reserved for locals at SP+0 to SP+15;
                // the epilogue releases them in reverse order, 16 then 24, so a change here must
                // be matched there.
                ctx.R13 = ctx.R13 - 16;
                // Moves the first argument into R4 while updating flags. Adding zero can never
                // carry or overflow, so C and V always end false, while N and Z follow the value:
                // 0x80000000 sets N, 0 sets Z.
                uint imm2493 = ctx.R0;
                uint imm_12291 = 0;
                uint imm_22871 = imm2493 + imm_12291;
                ctx.N = (int)imm_22871 < 0;
                ctx.Z = imm_22871 == 0;
                ctx.C = imm_22871 < imm2493;
                ctx.V = (int)((imm2493 ^ imm_22871) & (imm_12291 ^ imm_22871)) < 0;
                ctx.R4 = imm_22871;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A532Cu, true);
                // The link value is the call-site address plus one, whose low bit marks Thumb
                // state; the callee sees it in R14, while PushActiveCall gets the even address.
                ctx.R14 = 0x020334C3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020334C2u);
                Funcs.FUN_020A532C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee started unwinding, this frame continues only when TryResumeAt
                // accepts this call site; otherwise it returns at once without running the
                // epilogue.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020334C2u))
                    return;
            L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020334C0u, 9, true);
                // R7 keeps a pointer to the 16-byte local area and is the first argument for the
                // FUN_02032CE4 call and every FUN_02032D04 call below.
                ctx.R7 = ctx.R13;
                // Fills the locals as {R0, R4, R0, R4} at offsets 0, 4, 8 and 12, R0 being the
                // result of FUN_020A532C and R4 the incoming argument.
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 8), ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                uint imm2494 = ctx.R7;
                uint imm_12292 = 0u;
                uint imm_22872 = imm2494 + imm_12292;
                ctx.C = imm_22872 < imm2494;
                ctx.V = (int)((imm2494 ^ imm_22872) & (imm_12292 ^ imm_22872)) < 0;
                ctx.R0 = imm_22872;
                uint imm2495 = 0x00000000u;
                ctx.N = (int)imm2495 < 0;
                ctx.Z = imm2495 == 0;
                ctx.R1 = imm2495;
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 12), ctx.R4);
                NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 + 4), ctx.R4);
                // FUN_02032CE4 receives the local area in R0 and zero in R1.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032CE4u, true);
                ctx.R14 = 0x020334D5u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020334D4u);
                Funcs.FUN_02032CE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020334D4u))
                    return;
            L1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020334C0u, 6, true);
                // Keeps the FUN_02032CE4 result in R4. R6 is set to 1 here and stays the third
                // argument to FUN_02033404 unless the third FUN_02032D04 call returns zero.
                ctx.R4 = ctx.R0;
                uint imm2497 = ctx.R7;
                uint imm_12294 = 0u;
                uint imm_22874 = imm2497 + imm_12294;
                ctx.C = imm_22874 < imm2497;
                ctx.V = (int)((imm2497 ^ imm_22874) & (imm_12294 ^ imm_22874)) < 0;
                ctx.R0 = imm_22874;
                ctx.R1 = 0x00000001u;
                uint imm2499 = 0x00000001u;
                ctx.N = (int)imm2499 < 0;
                ctx.Z = imm2499 == 0;
                ctx.R6 = imm2499;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020334E1u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020334E0u);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020334E0u))
                    return;
            L2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020334E0u, 4, true);
                // Calls FUN_020332BC with the FUN_02032CE4 result in R0 and the result of
                // FUN_02032D04 with R1 = 1 in R1.
                ctx.R1 = ctx.R0;
                uint imm2501 = ctx.R4;
                uint imm_12296 = 0;
                uint imm_22876 = imm2501 + imm_12296;
                ctx.N = (int)imm_22876 < 0;
                ctx.Z = imm_22876 == 0;
                ctx.C = imm_22876 < imm2501;
                ctx.V = (int)((imm2501 ^ imm_22876) & (imm_12296 ^ imm_22876)) < 0;
                ctx.R0 = imm_22876;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020332BCu, true);
                ctx.R14 = 0x020334E9u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020334E8u);
                Funcs.FUN_020332BC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020334E8u))
                    return;
            L3:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020334E0u, 5, true);
                // R5 keeps FUN_020332BC's result for the rest of the routine; it is tested for
                // zero, read at byte offsets 2 and 8, and passed to FUN_02033404 or FUN_02033450.
                ctx.R5 = ctx.R0;
                uint imm2503 = ctx.R7;
                uint imm_12298 = 0u;
                uint imm_22878 = imm2503 + imm_12298;
                ctx.C = imm_22878 < imm2503;
                ctx.V = (int)((imm2503 ^ imm_22878) & (imm_12298 ^ imm_22878)) < 0;
                ctx.R0 = imm_22878;
                uint imm2505 = 0x00000002u;
                ctx.N = (int)imm2505 < 0;
                ctx.Z = imm2505 == 0;
                ctx.R1 = imm2505;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020334F3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020334F2u);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020334F2u))
                    return;
            L4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020334E0u, 3, true);
                // R4 now holds the result of FUN_02032D04 with R1 = 2 and is checked against a
                // bound below.
                ctx.R4 = ctx.R0;
                uint imm2507 = ctx.R5;
                uint imm_12299 = 0x00000000u;
                // Compare R5 with zero: a zero R5 skips all remaining work and goes straight to
                // the epilogue.
                uint imm_22879 = imm2507 - imm_12299;
                ctx.Z = imm_22879 == 0;
                ctx.C = imm2507 >= imm_12299;
                ctx.V = (int)((imm2507 ^ imm_12299) & (imm2507 ^ imm_22879)) < 0;
                if (ctx.Z == true)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033566u, true);
                    goto L17;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020334E0u, 3, true);
                // Loads the unsigned byte at R5+2 as the bound for R4.
                ctx.R0 = NTRModern.ARM9.Memory.Read8((uint)(ctx.R5 + 2));
                uint imm2508 = ctx.R4;
                uint imm2509 = ctx.R0;
                // Signed compare of R4 with the bound; N equal to V means R4 >= bound as signed
                // values, which ends the routine. E.g. R4 = 5, bound 3: result 2, N and V false,
                // so it exits. R4 = 0xFFFFFFFF (-1), bound 3: result 0xFFFFFFFC sets N while V
                // stays false, so it falls through.
                uint imm_12300 = imm2508 - imm2509;
                ctx.N = (int)imm_12300 < 0;
                ctx.C = imm2508 >= imm2509;
                ctx.V = (int)((imm2508 ^ imm2509) & (imm2508 ^ imm_12300)) < 0;
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033566u, true);
                    goto L17;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020334E0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033500u, 1, true);
                uint imm2510 = ctx.R4;
                uint imm2516 = 0x00000000u;
                // Compare R4 with zero: the overflow term is always zero here, so N differing from
                // V means exactly that R4 is negative, which diverts to L16 and FUN_02033450.
                uint imm_12301 = imm2510 - imm2516;
                ctx.N = (int)imm_12301 < 0;
                ctx.V = (int)((imm2510 ^ imm2516) & (imm2510 ^ imm_12301)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033560u, true);
                    goto L16;
                }
                // Only a non-negative R4 below the bound gets here; FUN_02032D04 is now called on
                // the local area with R1 = 3.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033500u, 4, true);
                uint imm2511 = ctx.R7;
                uint imm_12302 = 0u;
                uint imm_22880 = imm2511 + imm_12302;
                ctx.C = imm_22880 < imm2511;
                ctx.V = (int)((imm2511 ^ imm_22880) & (imm_12302 ^ imm_22880)) < 0;
                ctx.R0 = imm_22880;
                uint imm2512 = 0x00000003u;
                ctx.N = (int)imm2512 < 0;
                ctx.Z = imm2512 == 0;
                ctx.R1 = imm2512;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x0203350Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0203350Au);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203350Au))
                    return;
            L5:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033500u, 2, true);
                // A zero result clears R6 to 0; a nonzero result leaves R6 at the 1 set earlier.
                // Either way control meets at L6.
                uint imm2514 = ctx.R0;
                ctx.Z = imm2514 == 0;
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033510u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033500u, 1, true);
                    ctx.R6 = 0x00000000u;
                }
            L6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033500u, 5, true);
                // Calls FUN_02033404 with R5, the bounded value in R4 and the 0 or 1 in R6.
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                uint imm2517 = ctx.R6;
                uint imm2518 = 0u;
                uint imm_12304 = imm2517 + imm2518;
                ctx.N = (int)imm_12304 < 0;
                ctx.Z = imm_12304 == 0;
                ctx.C = imm_12304 < imm2517;
                ctx.V = (int)((imm2517 ^ imm_12304) & (imm2518 ^ imm_12304)) < 0;
                ctx.R2 = imm_12304;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033404u, true);
                ctx.R14 = 0x0203351Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0203351Au);
                Funcs.FUN_02033404(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203351Au))
                    return;
            L7:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033500u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033520u, 3, true);
                // R4 is reused: it now holds the word at R5+8, whose halfword at offset 36
                // supplies the two flag bits tested next.
                ctx.R4 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R5 + 0x00000008u));
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R4 + 36));
                // Shifting left 29 then right 31 isolates bit 2 of the halfword: 0x0004 gives 1,
                // 0x0003 gives 0.
                ctx.R0 = ctx.R0 << 29;
                ctx.R0 = ctx.R0 >> 0x0000001F;
                uint imm2519 = ctx.R0;
                uint imm2521 = 0x00000001u;
                // Both outcomes leave R0 equal to the extracted bit, set to 1 here or to 0 at L8,
                // and they meet at L9.
                ctx.Z = (imm2519 == imm2521);
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203352Au, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033520u, 2, true);
                    ctx.R0 = 0x00000001u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203352Cu, true);
                    goto L9;
                }
            L8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033520u, 1, true);
                ctx.R0 = 0x00000000u;
            L9:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033520u, 2, true);
                uint imm2522 = ctx.R0;
                uint imm2523 = 0x00000000u;
                uint imm_12305 = imm2522 - imm2523;
                ctx.Z = imm_12305 == 0;
                ctx.C = imm2522 >= imm2523;
                ctx.V = (int)((imm2522 ^ imm2523) & (imm2522 ^ imm_12305)) < 0;
                // A set bit 2 ends the routine without any further calls.
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033566u, true);
                    goto L17;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033520u, 5, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R4 + 36));
                // Same extraction for bit 1: shifting left 30 then right 31 turns 0x0002 into 1
                // and 0x0005 into 0. A set bit 1 also ends the routine.
                ctx.R0 = ctx.R0 << 30;
                ctx.R0 = ctx.R0 >> 0x0000001F;
                uint imm2524 = ctx.R0;
                uint imm2526 = 0x00000001u;
                ctx.Z = (imm2524 == imm2526);
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203353Eu, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033520u, 2, true);
                    ctx.R0 = 0x00000001u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033540u, true);
                    goto L11;
                }
            L10:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033520u, 1, true);
                ctx.R0 = 0x00000000u;
            L11:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033540u, 2, true);
                uint imm2527 = ctx.R0;
                uint imm2528 = 0x00000000u;
                uint imm_12306 = imm2527 - imm2528;
                ctx.Z = imm_12306 == 0;
                ctx.C = imm2527 >= imm2528;
                ctx.V = (int)((imm2527 ^ imm2528) & (imm2527 ^ imm_12306)) < 0;
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033566u, true);
                    goto L17;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033540u, 3, true);
                // With neither bit set, FUN_0203356C is called on the word loaded from R5+8.
                uint imm2529 = ctx.R4;
                uint imm_12307 = 0x00000000u;
                uint imm_22881 = imm2529 + imm_12307;
                ctx.N = (int)imm_22881 < 0;
                ctx.Z = imm_22881 == 0;
                ctx.C = imm_22881 < imm2529;
                ctx.V = (int)((imm2529 ^ imm_22881) & (imm_12307 ^ imm_22881)) < 0;
                ctx.R0 = imm_22881;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203356Cu, true);
                ctx.R14 = 0x0203354Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0203354Au);
                Funcs.FUN_0203356C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203354Au))
                    return;
            L12:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033540u, 2, true);
                uint imm2530 = ctx.R0;
                uint imm2531 = 0x00000000u;
                uint imm_12308 = imm2530 - imm2531;
                ctx.Z = imm_12308 == 0;
                ctx.C = imm2530 >= imm2531;
                ctx.V = (int)((imm2530 ^ imm2531) & (imm2530 ^ imm_12308)) < 0;
                // A nonzero first result exits at once; only a zero first result goes on to the
                // loop entered at L14.
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033566u, true);
                    goto L17;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033540u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033554u, true);
                goto L14;
            L13:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033540u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02033550u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02033550u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020249A8u, true);
                ctx.R14 = 0x02033555u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02033554u);
                Funcs.FUN_020249A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02033554u))
                    return;
            L14:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033540u, 3, true);
                // Loop head: calls FUN_0203356C on R4 each pass, which relies on R4 holding the
                // same value after FUN_020249A8 returns.
                uint imm2532 = ctx.R4;
                uint imm_12310 = 0x00000000u;
                uint imm_22883 = imm2532 + imm_12310;
                ctx.N = (int)imm_22883 < 0;
                ctx.Z = imm_22883 == 0;
                ctx.C = imm_22883 < imm2532;
                ctx.V = (int)((imm2532 ^ imm_22883) & (imm_12310 ^ imm_22883)) < 0;
                ctx.R0 = imm_22883;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203356Cu, true);
                ctx.R14 = 0x0203355Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0203355Au);
                Funcs.FUN_0203356C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203355Au))
                    return;
            L15:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033540u, 2, true);
                uint imm2533 = ctx.R0;
                uint imm2534 = 0x00000000u;
                uint imm_12311 = imm2533 - imm2534;
                ctx.N = (int)imm_12311 < 0;
                ctx.Z = imm_12311 == 0;
                ctx.C = imm2533 >= imm2534;
                ctx.V = (int)((imm2533 ^ imm2534) & (imm2533 ^ imm_12311)) < 0;
                // Nonzero repeats the body at L13; zero leaves for the epilogue, so apart from
                // unwinding the loop ends only when FUN_0203356C returns zero.
                if (ctx.Z == false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033550u, true);
                    goto L13;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033540u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033566u, true);
                goto L17;
            L16:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033560u, 3, true);
                // Reached only when R4 was negative: passes R5 to FUN_02033450, then falls into
                // the epilogue.
                uint imm2535 = ctx.R5;
                uint imm_12312 = 0x00000000u;
                uint imm_22884 = imm2535 + imm_12312;
                ctx.N = (int)imm_22884 < 0;
                ctx.Z = imm_22884 == 0;
                ctx.C = imm_22884 < imm2535;
                ctx.V = (int)((imm2535 ^ imm_22884) & (imm_12312 ^ imm_22884)) < 0;
                ctx.R0 = imm_22884;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02033450u, true);
                ctx.R14 = 0x02033567u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02033566u);
                Funcs.FUN_02033450(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02033566u))
                    return;
            L17:
                uint address46;
                do
                {
                    // Epilogue. R0 is set to zero here, so every return through this path yields 0
                    // whichever branch led to it.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02033560u, 3, true);
                    uint imm2536 = 0;
                    ctx.N = (int)imm2536 < 0;
                    ctx.Z = imm2536 == 0;
                    ctx.R0 = imm2536;
                    // Releases the 16 local bytes, then pops R3–R7 and the saved return address
                    // from the six words the prologue pushed.
                    ctx.R13 = ctx.R13 + 16;
                    uint r13468 = ctx.R13;
                    uint addr45 = r13468;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(addr45);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(addr45 + (uint)0x00000004));
                    ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(addr45 + (uint)0x00000008));
                    ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(addr45 + 12));
                    ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(addr45 + 16));
                    address46 = NTRModern.ARM9.Memory.Read32((uint)(addr45 + 20));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr45, 6, false);
                    // Drops the 24-byte save area, returning SP to 40 bytes above its value inside
                    // the body.
                    ctx.R13 = r13468 + (uint)24;
                    // The Thumb flag passed for timing comes from bit 0 of the popped address.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(address46, (address46 & 1) != 0);
                    uint address47 = address46 & ~1u;
                    // A popped address equal to the caller's return address, ignoring bit 0, is a
                    // normal return and leaves the loop.
                    if (address47 == savedReturn)
                        goto L18;
                    // Otherwise the popped value is treated as a jump target; addresses of labels
                    // in this routine jump straight to them, found through a two-level range split
                    // before each small switch.
                    uint imm2537 = address46 & ~1u;
                    if (imm2537 <= 0x0203353Eu)
                    {
                        if (imm2537 <= 0x0203352Au)
                        {
                            switch (imm2537)
                            {
                            case 0x02033510u: goto L6;
                            case 0x0203352Au: goto L8;
                            default: break;
                            }
                        }
                        else
                        {
                            switch (imm2537)
                            {
                            case 0x0203352Cu: goto L9;
                            case 0x0203353Eu: goto L10;
                            default: break;
                            }
                        }
                    }
                    else if (imm2537 <= 0x02033550u)
                    {
                        switch (imm2537)
                        {
                        case 0x02033540u: goto L11;
                        case 0x02033550u: goto L13;
                        default: break;
                        }
                    }
                    else
                    {
                        switch (imm2537)
                        {
                        case 0x02033554u: goto L14;
                        case 0x02033560u: goto L16;
                        default: break;
                        }
                    }
                    // 0x02033566 is the epilogue's own label, so that target runs the pop sequence
                    // again from the current SP.
                    if (imm2537 == 0x02033566u)
                        goto L17;
                    uint address48 = address46 & ~1u;
                    // Unsigned range check: subtracting 0x020334BA wraps for lower addresses, so
                    // the test is true only for 0x020334BA through 0x0203356B, inside this routine
                    // but at no known label. E.g. 0x020334C0 gives 6 < 0xB2 and throws; 0x02000000
                    // wraps to a huge value and does not.
                    if (address48 - 0x020334BAu < 0xB2u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020334B8", 0x0203356Au, address46);
                    // Any other address leaves the routine: R14 is read before IndirectJump so
                    // TailJump gets the link value from before that jump, together with the
                    // caller's return address.
                    uint imm2538 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, address46);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, imm2538, savedReturn);
                    break;
                // Normal-return exit of the loop; the Thumb bit is still set below from the popped
                // address.
                L18:
                    break;
                } while (true);
                // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from bit 0 of
                // the return address, so a link value such as 0x02033567 leaves Thumb state on.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((address46 & 1u) << 5)), 255);
                return;
            }
        }
    }
}
