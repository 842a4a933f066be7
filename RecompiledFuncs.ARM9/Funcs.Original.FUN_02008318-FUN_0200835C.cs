/*
 * Runs two ARM9 Thumb routines against a shared RecompContext, emulated memory and the scheduler's
 * cycle counter. Each routine charges fetch, load and branch cycles as it goes, and calls
 * HandleEvents whenever Cycles reaches NextEvent. FUN_02008318 guards a setup step on the halfword
 * at 0x02115C80. That step calls FUN_02005F30, clears fields of that block, retries FUN_0200602C
 * until it returns nonzero and then calls FUN_02005FE0. FUN_0200835C reads halfwords and bytes at
 * 0x02FFFC80+0x58 and passes them to FUN_02008530, or skips the call when four of them are zero.
 * Both routines save registers and the return address on the emulated stack, re-enter at a
 * recorded label when a pending resume is queued, and send the popped return address back to the
 * caller, to an in-routine label or to IndirectJump.
 */
namespace RecompiledFuncs.ARM9
{
    using System;
    using LibRecomp;
    using Recomp = LibRecomp.ARM9.Recomp;
    using static LibRecomp.ARM9.Recomp;
    using static NTRModern.ARM9.Memory;
    using static NTRModern.ARM9.Scheduler;
    using static LibRecomp.ARM9.Loads;
    using static LibRecomp.ARM9.CPUTiming;

    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// When the halfword at 0x02115C80 is already nonzero, this only restores the saved
            /// registers and returns, leaving that halfword value in R0. Otherwise it sets the
            /// halfword to 1 first, so a later call skips the setup.
            /// </summary>
            public static void FUN_02008318(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02008318U);
                // Caller's return address with the Thumb bit cleared. The epilogue compares the
                // popped return address against it to choose between a plain return and an
                // in-routine or indirect jump.
                uint LR_23FFFFE = (ctx.R14 & 0xFFFFFFFE);
                // When the runtime has queued a resume at one of this routine's call return
                // points, execution jumps straight to that label, skipping the prologue and its
                // stack push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200832AU)) goto L0200832A;
                    if (Recomp.TakePendingResume(0x0200833EU)) goto L0200833E;
                    if (Recomp.TakePendingResume(0x02008346U)) goto L02008346;
                    if (Recomp.TakePendingResume(0x02008352U)) goto L02008352;
                }
                // Fetch cost is charged per 32-byte aligned region: 4 Thumb instructions at
                // 0x02008318–0x0200831E fall in the 0x02008300 region and 1 falls at 0x02008320.
                Cycles += (long)(FetchCycles(0x02008300U, 4, true)) + (long)(FetchCycles(0x02008320U, 1, true));
                Recomp.NoteBlock(ctx, 0x02008318U);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02008318U);
                // Pushes R3, R4, R5 and R14 as a 16-byte frame. The epilogue at L02008352 pops the
                // same four words from the same offsets, so both must change together.
                ctx.R13 -= 0x10;
                Write32(ctx.R13 + 0x0, ctx.R3);
                Write32(ctx.R13 + 0x4, ctx.R4);
                Write32(ctx.R13 + 0x8, ctx.R5);
                Write32(ctx.R13 + 0xC, ctx.R14);
                // The multi-word transfer is credited back the amount SequentialSaving reports for
                // its consecutive accesses.
                Cycles -= (long)(SequentialSaving(ctx.R13, 4, true));
                Cycles += (long)(ReadWordCycles(0x02008354U));
                ctx.R4 = (0x02115C80U);
                /* ldrh r0, [r4] */
                ctx.R0 = Halfword((ctx.R4 + (0x00000000U)));
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0U;
                // Flags are set as after comparing R0 with 0 (C set, V clear); only Z is used by
                // the branch below.
                ctx.C = true;
                ctx.V = false;
                // A nonzero flag means the setup already ran, so control goes straight to the
                // epilogue.
                if (!ctx.Z)
                {
                Cycles += (long)(JumpCycles(0x02008352U, true));
                goto L02008352;
                }
                Cycles += (long)(FetchCycles(0x02008320U, 4, true));
                ctx.R0 = (0x00000001U);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0U;
                /* strh r0, [r4] */
                Write16((ctx.R4 + (0x00000000U)), (ushort)(ctx.R0));
                // The flag is set to 1 before FUN_02005F30 runs, so the guard is already closed
                // while that call executes.
                Cycles += (long)(JumpCycles(0x02005F30U, true));
                // The return address is the next instruction with bit 0 set to mark Thumb state,
                // while PushActiveCall records the even form as the resume point.
                ctx.R14 = (0x0200832BU);
            Recomp.PushActiveCall(0x0200832AU);
                FUN_02005F30(ctx);
            Recomp.PopActiveCall();
                // If the runtime is unwinding and cannot resume here, the routine returns at once.
                // A later call can re-enter at L0200832A through the pending-resume check at the
                // top.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0200832AU)) return;
                }
                L0200832A:;
                Cycles += (long)(FetchCycles(0x02008320U, 10, true));
                // One zero value clears the 16-bit fields at 0x10, 0x34, 0x36, 0x38 and 0x3A and
                // the 32-bit fields at 0x4 and 0x14 of the block at 0x02115C80.
                ctx.R0 = (0x00000000U);
                /* strh r0, [r4, #0x10] */
                Write16((ctx.R4 + (0x00000010U)), (ushort)(ctx.R0));
                /* str r0, [r4, #0x4] */
                Write32((ctx.R4 + (0x00000004U)), (ctx.R0));
                /* str r0, [r4, #0x14] */
                Write32((ctx.R4 + (0x00000014U)), (ctx.R0));
                /* strh r0, [r4, #0x36] */
                Write16((ctx.R4 + (0x00000036U)), (ushort)(ctx.R0));
                /* strh r0, [r4, #0x34] */
                Write16((ctx.R4 + (0x00000034U)), (ushort)(ctx.R0));
                /* strh r0, [r4, #0x3a] */
                Write16((ctx.R4 + (0x0000003AU)), (ushort)(ctx.R0));
                /* strh r0, [r4, #0x38] */
                Write16((ctx.R4 + (0x00000038U)), (ushort)(ctx.R0));
                // R5 and R4 are preserved across calls, so the values 6 and 1 survive each call to
                // FUN_0200602C and are copied into R0 and R1 on every retry.
                ctx.R5 = (0x00000006U);
                ctx.R4 = (0x00000001U);
                // The loop head checks for scheduler events on each pass, so events still run
                // while the retry loop spins.
                L0200833E:;
                Cycles += (long)(FetchCycles(0x02008320U, 1, true)) + (long)(FetchCycles(0x02008340U, 3, true));
                Recomp.NoteBlock(ctx, 0x0200833EU);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200833EU);
                ctx.R0 = (ctx.R5 + (0x00000000U));
                ctx.R1 = ctx.R4 + (0x00000000U);
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0U;
                ctx.C = false;
                ctx.V = false;
                Cycles += (long)(JumpCycles(0x0200602CU, true));
                ctx.R14 = (0x02008347U);
            Recomp.PushActiveCall(0x02008346U);
                FUN_0200602C(ctx);
            Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02008346U)) return;
                }
                L02008346:;
                Cycles += (long)(FetchCycles(0x02008340U, 2, true));
                // Z comes from the R0 returned by FUN_0200602C. A zero result repeats the call
                // with the same arguments, 6 and 1, with no retry limit.
                ctx.Z = ctx.R0 == 0U;
                if (ctx.Z)
                {
                Cycles += (long)(JumpCycles(0x0200833EU, true));
                goto L0200833E;
                }
                Cycles += (long)(FetchCycles(0x02008340U, 4, true));
                Cycles += (long)(ReadWordCycles(0x02008358U));
                // R1 is set to the odd constant 0x020081AD and passed, with R0 = 6, to
                // FUN_02005FE0.
                ctx.R1 = (0x020081ADU);
                ctx.R0 = ctx.R5 + (0x00000000U);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0U;
                ctx.C = false;
                ctx.V = false;
                Cycles += (long)(JumpCycles(0x02005FE0U, true));
                ctx.R14 = (0x02008353U);
            Recomp.PushActiveCall(0x02008352U);
                FUN_02005FE0(ctx);
            Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02008352U)) return;
                }
                // Shared epilogue, also reached directly when the flag was already set. The
                // do/while(false) lets the switch's break fall through to RETURN.
                L02008352:;
                uint LR_203BCE8;
                do
                {
                    Cycles += (long)(1 + FetchCycles(0x02008340U, 1, true));
                    uint ctx_r13_temp_203BCE4 = ctx.R13;
                    uint r13Copy_203BCE4 = ctx_r13_temp_203BCE4;
                    ctx.R3 = Read32(r13Copy_203BCE4 + 0x0);
                    ctx.R4 = Read32(r13Copy_203BCE4 + 0x4);
                    ctx.R5 = Read32(r13Copy_203BCE4 + 0x8);
                    LR_203BCE8 = Read32(r13Copy_203BCE4 + 0xC);
                    Cycles -= (long)(SequentialSaving(r13Copy_203BCE4, 4, false));
                    // The stack pointer rises by the 16 bytes pushed in the prologue.
                    ctx.R13 = ctx_r13_temp_203BCE4 + 0x10;
                    Cycles += (long)(JumpCycles(LR_203BCE8, (LR_203BCE8 & 1) != 0));
                    // In the normal case the popped address equals the entry return address, so
                    // control returns to the caller.
                    if ((LR_203BCE8 & (0xFFFFFFFE)) == LR_23FFFFE)
                    {
                        goto RETURN;
                    }
                    // A popped address that matches one of this routine's labels continues there.
                    // Any other address inside 0x0200831A–0x0200835B is not a valid target and
                    // raises JumpError.
                    switch (LR_203BCE8 & (0xFFFFFFFE))
                    {
                        case 0x0200833E:
                            goto L0200833E;
                        case 0x02008352:
                            goto L02008352;
                        default:
                        {
                            if ((LR_203BCE8 & 0xFFFFFFFE) >= 0x0200831A && (LR_203BCE8 & 0xFFFFFFFE) <= 0x0200835B)
                            {
                                throw JumpError("FUN_02008318", (uint)0x02008352, LR_203BCE8);
                            }
                            // Addresses outside the routine go to IndirectJump. R14 is captured
                            // before that call and handed, with the entry return address, to
                            // TailJump.
                            uint tail_call_LR_203BCE8 = ctx.R14;
                            IndirectJump(ctx, LR_203BCE8);
                            TailJump(ctx, tail_call_LR_203BCE8, LR_23FFFFE);
                            break;
                        }
                    }
                } while (false);
                RETURN:;
                // The Thumb bit (CPSR bit 5) follows bit 0 of the return address. For example, the
                // return address = 0x0200832B sets T, and an even return address clears it.
                // Mask 0xFF limits the write to the control byte.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((LR_203BCE8 & 0x00000001) << 5), 0x000000FF);
            }
            /// <summary>
            /// Returns 1 in R0 on every path that reaches an epilogue. The pointer passed in R0 is
            /// kept in R7. Its halfwords at offsets 0, 2, 4 and 6 are cleared when the halfwords at
            /// 0x58, 0x5A, 0x5E and 0x60 past 0x02FFFC80 are all zero, or when FUN_02008530 returns
            /// nonzero. A zero result from that call leaves them unchanged.
            /// </summary>
            public static void FUN_0200835C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200835CU);
                uint LR_23FFFFE = (ctx.R14 & 0xFFFFFFFE);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020083A4U)) goto L020083A4;
                    if (Recomp.TakePendingResume(0x020083BAU)) goto L020083BA;
                    if (Recomp.TakePendingResume(0x020083BEU)) goto L020083BE;
                    if (Recomp.TakePendingResume(0x020083CEU)) goto L020083CE;
                }
                // The entry charge spans three 32-byte regions: 2 instructions at
                // 0x0200835C–0x0200835E, 16 filling 0x02008360–0x0200837E, and 12 from 0x02008380
                // up to the first branch.
                Cycles += (long)(FetchCycles(0x02008340U, 2, true)) + (long)(FetchCycles(0x02008360U, 16, true)) + (long)(FetchCycles(0x02008380U, 12, true));
                Recomp.NoteBlock(ctx, 0x0200835CU);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200835CU);
                // Pushes R4–R7 and R14 as a 20-byte frame, then reserves another 0x14 bytes for
                // the five words passed on the stack to FUN_02008530. Both epilogues drop that
                // 0x14 before popping.
                ctx.R13 -= 0x14;
                Write32(ctx.R13 + 0x0, ctx.R4);
                Write32(ctx.R13 + 0x4, ctx.R5);
                Write32(ctx.R13 + 0x8, ctx.R6);
                Write32(ctx.R13 + 0xC, ctx.R7);
                Write32(ctx.R13 + 0x10, ctx.R14);
                Cycles -= (long)(SequentialSaving(ctx.R13, 5, true));
                ctx.R13 -= (0x14U);
                Cycles += (long)(ReadWordCycles(0x020083D4U));
                ctx.R1 = (0x02FFFC80U);
                // R7 keeps the incoming R0 pointer, since R0 is reused as a scratch address below
                // and R7 survives the call.
                ctx.R7 = ctx.R0;
                ctx.R0 = ctx.R1 + (0x00000058U);
                /* ldrh r2, [r0] */
                ctx.R2 = Halfword((ctx.R0 + (0x00000000U)));
                ctx.R0 = ctx.R1 + (0x0000005AU);
                /* ldrh r3, [r0] */
                ctx.R3 = Halfword((ctx.R0 + (0x00000000U)));
                ctx.R0 = ctx.R1 + (0x0000005CU);
                /* ldrb r0, [r0] */
                ctx.R0 = Read8((ctx.R0 + (0x00000000U)));
                ctx.R12 = ctx.R0;
                ctx.R0 = ctx.R1 + (0x0000005DU);
                /* ldrb r6, [r0] */
                ctx.R6 = Read8((ctx.R0 + (0x00000000U)));
                ctx.R0 = ctx.R1 + (0x0000005EU);
                /* ldrh r4, [r0] */
                ctx.R4 = Halfword((ctx.R0 + (0x00000000U)));
                ctx.R0 = ctx.R1 + (0x00000060U);
                /* ldrh r5, [r0] */
                ctx.R5 = Halfword((ctx.R0 + (0x00000000U)));
                ctx.R0 = ctx.R1 + (0x00000062U);
                ctx.R1 = ctx.R1 + (0x00000063U);
                /* ldrb r0, [r0] */
                ctx.R0 = Read8((ctx.R0 + (0x00000000U)));
                /* ldrb r1, [r1] */
                ctx.R1 = Read8((ctx.R1 + (0x00000000U)));
                // Checks the halfwords from 0x58, 0x5E, 0x5A and 0x60 in that order. The first
                // nonzero one sends control to the call at L020083A4; only when all four are zero
                // does control skip to L020083BE.
                ctx.Z = ctx.R2 == 0U;
                if (!ctx.Z)
                {
                Cycles += (long)(JumpCycles(0x020083A4U, true));
                goto L020083A4;
                }
                Cycles += (long)(FetchCycles(0x02008380U, 2, true));
                ctx.Z = ctx.R4 == 0U;
                if (!ctx.Z)
                {
                Cycles += (long)(JumpCycles(0x020083A4U, true));
                goto L020083A4;
                }
                Cycles += (long)(FetchCycles(0x02008380U, 2, true));
                ctx.Z = ctx.R3 == 0U;
                if (!ctx.Z)
                {
                Cycles += (long)(JumpCycles(0x020083A4U, true));
                goto L020083A4;
                }
                Cycles += (long)(FetchCycles(0x020083A0U, 2, true));
                ctx.Z = ctx.R5 == 0U;
                ctx.C = true;
                ctx.V = false;
                if (ctx.Z)
                {
                Cycles += (long)(JumpCycles(0x020083BEU, true));
                goto L020083BE;
                }
                L020083A4:;
                Cycles += (long)(FetchCycles(0x020083A0U, 11, true));
                // Stack arguments from SP upward are byte 0x5D, halfwords 0x5E and 0x60, and bytes
                // 0x62 and 0x63. Register arguments are R0 = the saved pointer, R1 = halfword
                // 0x58, R2 = halfword 0x5A and R3 = byte 0x5C.
                Write32(ctx.R13 + 0x0, ctx.R6);
                Write32(ctx.R13 + 0x4, ctx.R4);
                Write32(ctx.R13 + 0x8, ctx.R5);
                Write32(ctx.R13 + 0xC, ctx.R0);
                Write32(ctx.R13 + 0x10, ctx.R1);
                ctx.R1 = ctx.R2;
                ctx.R2 = ctx.R3;
                ctx.R0 = ctx.R7 + (0x00000000U);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0U;
                ctx.C = false;
                ctx.V = false;
                ctx.R3 = ctx.R12;
                Cycles += (long)(JumpCycles(0x02008530U, true));
                ctx.R14 = (0x020083BBU);
            Recomp.PushActiveCall(0x020083BAU);
                FUN_02008530(ctx);
            Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020083BAU)) return;
                }
                L020083BA:;
                Cycles += (long)(FetchCycles(0x020083A0U, 2, true));
                // A zero result from FUN_02008530 goes to L020083CE, which returns 1 without
                // clearing the fields at R7.
                ctx.Z = ctx.R0 == 0U;
                ctx.C = true;
                ctx.V = false;
                if (ctx.Z)
                {
                Cycles += (long)(JumpCycles(0x020083CEU, true));
                goto L020083CE;
                }
                L020083BE:;
                // Reached both from the all-zero check and from a nonzero call result. It releases
                // the argument area before clearing the fields.
                Cycles += (long)(1 + FetchCycles(0x020083A0U, 1, true)) + (long)(FetchCycles(0x020083C0U, 7, true));
                ctx.R0 = (0x00000000U);
                ctx.R13 += (0x00000014U);
                /* strh r0, [r7] */
                Write16((ctx.R7 + (0x00000000U)), (ushort)(ctx.R0));
                /* strh r0, [r7, #0x2] */
                Write16((ctx.R7 + (0x00000002U)), (ushort)(ctx.R0));
                /* strh r0, [r7, #0x4] */
                Write16((ctx.R7 + (0x00000004U)), (ushort)(ctx.R0));
                /* strh r0, [r7, #0x6] */
                Write16((ctx.R7 + (0x00000006U)), (ushort)(ctx.R0));
                // Returns 1, while the 0 loaded just before was only the value stored into the
                // four fields.
                ctx.R0 = (0x00000001U);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0U;
                uint ctx_r13_temp_203BD08 = ctx.R13;
                uint r13Copy_203BD08 = ctx_r13_temp_203BD08;
                ctx.R4 = Read32(r13Copy_203BD08 + 0x0);
                ctx.R5 = Read32(r13Copy_203BD08 + 0x4);
                ctx.R6 = Read32(r13Copy_203BD08 + 0x8);
                ctx.R7 = Read32(r13Copy_203BD08 + 0xC);
                uint LR_203BD0C = Read32(r13Copy_203BD08 + 0x10);
                Cycles -= (long)(SequentialSaving(r13Copy_203BD08, 5, false));
                ctx.R13 = ctx_r13_temp_203BD08 + 0x14;
                Cycles += (long)(JumpCycles(LR_203BD0C, (LR_203BD0C & 1) != 0));
                // Same routing as the other epilogues: a plain caller return, a jump to an
                // in-routine label, JumpError for other addresses in 0x0200835E–0x020083D7, and
                // IndirectJump for everything else.
                if ((LR_203BD0C & (0xFFFFFFFE)) == LR_23FFFFE)
                {
                    goto RETURN;
                }
                switch (LR_203BD0C & (0xFFFFFFFE))
                {
                    case 0x020083A4:
                        goto L020083A4;
                    case 0x020083BE:
                        goto L020083BE;
                    case 0x020083CE:
                        goto L020083CE;
                    default:
                    {
                        if ((LR_203BD0C & 0xFFFFFFFE) >= 0x0200835E && (LR_203BD0C & 0xFFFFFFFE) <= 0x020083D7)
                        {
                            throw JumpError("FUN_0200835C", (uint)0x020083CC, LR_203BD0C);
                        }
                        uint tail_call_LR_203BD0C = ctx.R14;
                        IndirectJump(ctx, LR_203BD0C);
                        TailJump(ctx, tail_call_LR_203BD0C, LR_23FFFFE);
                        break;
                    }
                }
                RETURN:;
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((LR_203BD0C & 0x00000001) << 5), 0x000000FF);
                // This return keeps the normal path from falling into L020083CE, which is reached
                // only by its branch, a resume or the switch.
                return;
                // Exit for a zero result from FUN_02008530: drops the argument area, restores
                // R4–R7 and returns 1.
                L020083CE:;
                uint LR_203BD20;
                do
                {
                    Cycles += (long)(1 + FetchCycles(0x020083C0U, 3, true));
                    ctx.R0 = (0x00000001U);
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0U;
                    ctx.R13 += (0x00000014U);
                    uint ctx_r13_temp_203BD1C = ctx.R13;
                    uint r13Copy_203BD1C = ctx_r13_temp_203BD1C;
                    ctx.R4 = Read32(r13Copy_203BD1C + 0x0);
                    ctx.R5 = Read32(r13Copy_203BD1C + 0x4);
                    ctx.R6 = Read32(r13Copy_203BD1C + 0x8);
                    ctx.R7 = Read32(r13Copy_203BD1C + 0xC);
                    LR_203BD20 = Read32(r13Copy_203BD1C + 0x10);
                    Cycles -= (long)(SequentialSaving(r13Copy_203BD1C, 5, false));
                    ctx.R13 = ctx_r13_temp_203BD1C + 0x14;
                    Cycles += (long)(JumpCycles(LR_203BD20, (LR_203BD20 & 1) != 0));
                    if ((LR_203BD20 & (0xFFFFFFFE)) == LR_23FFFFE)
                    {
                        goto RETURN_9;
                    }
                    switch (LR_203BD20 & (0xFFFFFFFE))
                    {
                        case 0x020083A4:
                            goto L020083A4;
                        case 0x020083BE:
                            goto L020083BE;
                        case 0x020083CE:
                            goto L020083CE;
                        default:
                        {
                            if ((LR_203BD20 & 0xFFFFFFFE) >= 0x0200835E && (LR_203BD20 & 0xFFFFFFFE) <= 0x020083D7)
                            {
                                throw JumpError("FUN_0200835C", (uint)0x020083D2, LR_203BD20);
                            }
                            uint tail_call_LR_203BD24_temp_203BD2C = ctx.R14;
                            IndirectJump(ctx, LR_203BD20);
                            TailJump(ctx, tail_call_LR_203BD24_temp_203BD2C, LR_23FFFFE);
                            break;
                        }
                    }
                } while (false);
                RETURN_9:;
                // Sets the Thumb bit from the popped return address, as on the other exits.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((LR_203BD20 & 0x00000001) << 5), 0x000000FF);
            }
        }
    }
}
