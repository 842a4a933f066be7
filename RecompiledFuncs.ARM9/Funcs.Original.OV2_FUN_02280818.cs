/*
 * Emulates the guest routine at 0x02280818 on an ARM9 register context. It fills a structure
 * addressed by R0 from R1, R2, R3 and three caller stack words, using helper routines to compute
 * two of its fields. It then fills a second block whose pointer comes from FUN_02026998 and
 * returns the first structure's address in R0. Control enters at the top or, when a resume is
 * pending, at the label just after the helper call it was suspended in. Each helper call is
 * bracketed by PushActiveCall/PopActiveCall, and the routine returns early when unwinding cannot
 * resume at that call's token. The exit pops the saved frame and then returns, jumps to a local
 * label or hands off through IndirectJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void OV2_FUN_02280818(RecompContext ctx)
        {
            // The token passed here is the decimal form of the routine's address 0x02280818; every
            // token in this routine is likewise the address of the label it belongs to.
            NoteEntry(36177944u);
            // Entry link register with bit 0 cleared. The exit compares the popped return address
            // against it to tell an ordinary return from a jump elsewhere.
            uint savedMode = ctx.R14 & ~1u;
            // Resume dispatch: the first TakePendingResume call that returns true sends control
            // straight to that label, skipping the prologue. If no token matches, execution falls
            // through to the normal entry.
            if (HasPendingResume)
            {
                // 36177978 is 0x0228083A, the label right after the first FUN_02034920 call; each
                // following pair maps a token to its label the same way.
                if (TakePendingResume(36177978u))
                {
                    goto L_0228083A;
                }
                if (TakePendingResume(36177994u))
                {
                    goto L_0228084A;
                }
                if (TakePendingResume(36178006u))
                {
                    goto L_02280856;
                }
                if (TakePendingResume(36178016u))
                {
                    goto L_02280860;
                }
                if (TakePendingResume(36178018u))
                {
                    goto L_02280862;
                }
                if (TakePendingResume(36178024u))
                {
                    goto L_02280868;
                }
                if (TakePendingResume(36178036u))
                {
                    goto L_02280874;
                }
                if (TakePendingResume(36178044u))
                {
                    goto L_0228087C;
                }
                if (TakePendingResume(36178046u))
                {
                    goto L_0228087E;
                }
                if (TakePendingResume(36178052u))
                {
                    goto L_02280884;
                }
                if (TakePendingResume(36178068u))
                {
                    goto L_02280894;
                }
                if (TakePendingResume(36178080u))
                {
                    goto L_022808A0;
                }
                if (TakePendingResume(36178090u))
                {
                    goto L_022808AA;
                }
                if (TakePendingResume(36178092u))
                {
                    goto L_022808AC;
                }
                if (TakePendingResume(36178098u))
                {
                    goto L_022808B2;
                }
                if (TakePendingResume(36178110u))
                {
                    goto L_022808BE;
                }
                if (TakePendingResume(36178118u))
                {
                    goto L_022808C6;
                }
                if (TakePendingResume(36178122u))
                {
                    goto L_022808CA;
                }
                if (TakePendingResume(36178134u))
                {
                    goto L_022808D6;
                }
                if (TakePendingResume(36178144u))
                {
                    goto L_022808E0;
                }
                if (TakePendingResume(36178146u))
                {
                    goto L_022808E2;
                }
                if (TakePendingResume(36178152u))
                {
                    goto L_022808E8;
                }
                if (TakePendingResume(36178160u))
                {
                    goto L_022808F0;
                }
                if (TakePendingResume(36178164u))
                {
                    goto L_022808F4;
                }
                if (TakePendingResume(36178182u))
                {
                    goto L_02280906;
                }
                if (TakePendingResume(36178196u))
                {
                    goto L_02280914;
                }
                if (TakePendingResume(36178224u))
                {
                    goto L_02280930;
                }
                if (TakePendingResume(36178232u))
                {
                    goto L_02280938;
                }
                if (TakePendingResume(36178238u))
                {
                    goto L_0228093E;
                }
                if (TakePendingResume(36178262u))
                {
                    goto L_02280956;
                }
            }
            // Charges the fetch cycles of the entry block before any of its work is done.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280800u, 4, true) + CPUTiming.FetchCycles(0x02280820u, 10, true);
            NoteBlock(ctx, 36177944u);
            // Services pending scheduler events once the accumulated cycles reach the next event
            // time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 36177944u);
            }
            // Push of R1 to R7 and R14: eight words go below the current SP, with R1 lowest and
            // R14 at frame+0x1C. SP is lowered only after all writes.
            uint temp1 = ctx.R13;
            uint frame = temp1 - 0x20u;
            Memory.Write32(frame, ctx.R1);
            Memory.Write32(frame + 0x00000004u, ctx.R2);
            Memory.Write32(frame + 0x00000008u, ctx.R3);
            Memory.Write32(frame + 0x0000000Cu, ctx.R4);
            Memory.Write32(frame + 0x00000010u, ctx.R5);
            Memory.Write32(frame + 0x00000014u, ctx.R6);
            Memory.Write32(frame + 0x00000018u, ctx.R7);
            Memory.Write32(frame + 0x0000001Cu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
            ctx.R13 = temp1 - 0x20u;
            // R5 keeps the structure pointer for every later store, and at exit it is copied back
            // to R0 as the return value.
            ctx.R5 = ctx.R0;
            // SP+0x20 is the word just above the saved frame, the first caller stack argument. It
            // is stored at offset 4 and reloaded after the zeroing loop.
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000020u);
            // R7 keeps entry R1 until it is stored at offset 0x18, and R4 keeps entry R2 for the
            // second computed field.
            ctx.R7 = ctx.R1;
            Memory.Write32(ctx.R5 + 0x00000004u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0228095Cu);
            // Fixed word stored at offset 0 of the structure.
            ctx.R0 = 0x022839C4u;
            ctx.R4 = ctx.R2;
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280960u);
            // 0x118 is 280, stored as a halfword at offset 0x16.
            ctx.R0 = 0x118u;
            // Copies R3 into R6 while setting flags. With a zero addend, C and V always come out
            // false, so only Z matters for the branch below.
            uint temp2 = ctx.R3;
            uint temp3 = 0u;
            uint temp4 = temp2 + temp3;
            ctx.Z = temp4 == 0u;
            ctx.C = temp4 < temp2;
            ctx.V = (int)((temp2 ^ temp4) & (temp3 ^ temp4)) < 0;
            ctx.R6 = temp4;
            Memory.Write16(ctx.R5 + 0x00000016u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280964u);
            // The (ushort) cast keeps 0xFFE2, which the signed halfword loads below read back as
            // -30.
            ctx.R0 = 0xFFFFFFE2u;
            Memory.Write16(ctx.R5 + 0x00000014u, (ushort)ctx.R0);
            // R3 zero selects the offset 0x16 path, which adds; nonzero R3 selects the offset 0x14
            // path, which subtracts. Both paths end at L_022808C6.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228087Eu, true);
                goto L_0228087E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280820u, 3, true);
            // R0 = 0x3C is the argument to FUN_02034920, whose result comes back in R0.
            uint temp5 = 0x3Cu;
            ctx.N = (int)temp5 < 0;
            ctx.Z = temp5 == 0u;
            ctx.R0 = temp5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920u, true);
            // The return link is the next label's address with bit 0 set. The exit handling reads
            // bit 0 into the CPSR T bit.
            ctx.R14 = 0x0228083Bu;
            PushActiveCall(36177978u);
            Funcs.FUN_02034920(ctx);
            PopActiveCall();
            // While unwinding, continue only if the pending target is this call's token; otherwise
            // leave and let the caller unwind.
            if (IsUnwinding && !TryResumeAt(36177978u))
            {
                return;
            }
        L_0228083A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280820u, 3, true) + CPUTiming.FetchCycles(0x02280840u, 2, true);
            // R0 = signed halfword at offset 0x14 minus the helper result. For example, -30 - 10
            // gives -40.
            ctx.R1 = 0x14u;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            ctx.R0 = ctx.R1 - ctx.R0;
            uint temp6 = ctx.R0;
            uint temp7 = 0u;
            uint temp8 = temp6 - temp7;
            ctx.N = (int)temp8 < 0;
            ctx.Z = temp8 == 0u;
            ctx.C = temp6 >= temp7;
            ctx.V = (int)((temp6 ^ temp7) & (temp6 ^ temp8)) < 0;
            // Comparing with zero leaves V false, so the branch is taken when the result is zero
            // or negative in signed terms. With -40 it goes to L_02280862.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280862u, true);
                goto L_02280862;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280840u, 3, true);
            // The positive case calls FUN_02034920 again, so the value subtracted next is a fresh
            // result, not the one just tested.
            uint temp9 = 0x3Cu;
            ctx.N = (int)temp9 < 0;
            ctx.Z = temp9 == 0u;
            ctx.R0 = temp9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920u, true);
            ctx.R14 = 0x0228084Bu;
            PushActiveCall(36177994u);
            Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36177994u))
            {
                return;
            }
        L_0228084A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280840u, 6, true);
            ctx.R1 = 0x14u;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            uint temp10 = ctx.R1;
            uint temp11 = ctx.R0;
            uint temp12 = temp10 - temp11;
            ctx.V = (int)((temp10 ^ temp11) & (temp10 ^ temp12)) < 0;
            ctx.R0 = temp12;
            // Shift left by 12: for example, 5 becomes 0x5000. C takes bit 20 of the unshifted
            // value, the last bit shifted out.
            uint temp13 = ctx.R0 << 12;
            ctx.N = (int)temp13 < 0;
            ctx.Z = temp13 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = temp13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
            ctx.R14 = 0x02280857u;
            PushActiveCall(36178006u);
            Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178006u))
            {
                return;
            }
        L_02280856:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280840u, 5, true);
            // R1 gets FUN_020182C8's result and R0 gets 0x3F << 24 = 0x3F000000 for FUN_02018F44.
            // The non-positive case instead leaves the result in R0, puts 0x3F000000 in R1 and
            // calls FUN_02019174.
            uint temp14 = ctx.R0;
            uint temp15 = 0u;
            uint temp16 = temp14 + temp15;
            ctx.V = (int)((temp14 ^ temp16) & (temp15 ^ temp16)) < 0;
            ctx.R1 = temp16;
            ctx.R0 = 0x3Fu;
            uint temp17 = ctx.R0 << 24;
            ctx.N = (int)temp17 < 0;
            ctx.Z = temp17 == 0u;
            ctx.C = (ctx.R0 & 0x100u) != 0u;
            ctx.R0 = temp17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
            ctx.R14 = 0x02280861u;
            PushActiveCall(36178016u);
            Funcs.FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178016u))
            {
                return;
            }
        L_02280860:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280860u, 1, true);
            // The offset 0x14 path skips the whole offset 0x16 block and joins at the shared
            // FUN_020189D8 call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0228087Cu, true);
            goto L_0228087C;
        // Non-positive case: it fetches a new FUN_02034920 result and subtracts it from the offset
        // 0x14 halfword again.
        L_02280862:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280860u, 3, true);
            uint temp18 = 0x3Cu;
            ctx.N = (int)temp18 < 0;
            ctx.Z = temp18 == 0u;
            ctx.R0 = temp18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920u, true);
            ctx.R14 = 0x02280869u;
            PushActiveCall(36178024u);
            Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178024u))
            {
                return;
            }
        L_02280868:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280860u, 6, true);
            ctx.R1 = 0x14u;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            uint temp19 = ctx.R1;
            uint temp20 = ctx.R0;
            uint temp21 = temp19 - temp20;
            ctx.V = (int)((temp19 ^ temp20) & (temp19 ^ temp21)) < 0;
            ctx.R0 = temp21;
            uint temp22 = ctx.R0 << 12;
            ctx.N = (int)temp22 < 0;
            ctx.Z = temp22 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = temp22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
            ctx.R14 = 0x02280875u;
            PushActiveCall(36178036u);
            Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178036u))
            {
                return;
            }
        L_02280874:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280860u, 4, true);
            // R0 still holds FUN_020182C8's result here; only R1 is loaded with 0x3F000000.
            ctx.R1 = 0x3Fu;
            uint temp23 = ctx.R1 << 24;
            ctx.N = (int)temp23 < 0;
            ctx.Z = temp23 == 0u;
            ctx.C = (ctx.R1 & 0x100u) != 0u;
            ctx.R1 = temp23;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
            ctx.R14 = 0x0228087Du;
            PushActiveCall(36178044u);
            Funcs.FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178044u))
            {
                return;
            }
        L_0228087C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280860u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022808C6u, true);
            goto L_022808C6;
        // Taken when entry R3 was zero: the same shape as the offset 0x14 path, but it adds to the
        // halfword at offset 0x16. For example, 280 + 10 = 290 is positive and continues to
        // L_02280894.
        L_0228087E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280860u, 1, true) + CPUTiming.FetchCycles(0x02280880u, 2, true);
            uint temp24 = 0x3Cu;
            ctx.N = (int)temp24 < 0;
            ctx.Z = temp24 == 0u;
            ctx.R0 = temp24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920u, true);
            ctx.R14 = 0x02280885u;
            PushActiveCall(36178052u);
            Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178052u))
            {
                return;
            }
        L_02280884:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280880u, 5, true);
            ctx.R1 = 0x16u;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            ctx.R0 = ctx.R1 + ctx.R0;
            uint temp25 = ctx.R0;
            uint temp26 = 0u;
            uint temp27 = temp25 - temp26;
            ctx.N = (int)temp27 < 0;
            ctx.Z = temp27 == 0u;
            ctx.C = temp25 >= temp26;
            ctx.V = (int)((temp25 ^ temp26) & (temp25 ^ temp27)) < 0;
            // A sum of zero or less sends control to L_022808AC, the variant ending in
            // FUN_02019174.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022808ACu, true);
                goto L_022808AC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280880u, 3, true);
            uint temp28 = 0x3Cu;
            ctx.N = (int)temp28 < 0;
            ctx.Z = temp28 == 0u;
            ctx.R0 = temp28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920u, true);
            ctx.R14 = 0x02280895u;
            PushActiveCall(36178068u);
            Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178068u))
            {
                return;
            }
        L_02280894:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280880u, 6, true);
            ctx.R1 = 0x16u;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            uint temp29 = ctx.R1;
            uint temp30 = ctx.R0;
            uint temp31 = temp29 + temp30;
            ctx.V = (int)((temp29 ^ temp31) & (temp30 ^ temp31)) < 0;
            ctx.R0 = temp31;
            uint temp32 = ctx.R0 << 12;
            ctx.N = (int)temp32 < 0;
            ctx.Z = temp32 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = temp32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
            ctx.R14 = 0x022808A1u;
            PushActiveCall(36178080u);
            Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178080u))
            {
                return;
            }
        L_022808A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808A0u, 5, true);
            uint temp33 = ctx.R0;
            uint temp34 = 0u;
            uint temp35 = temp33 + temp34;
            ctx.V = (int)((temp33 ^ temp35) & (temp34 ^ temp35)) < 0;
            ctx.R1 = temp35;
            ctx.R0 = 0x3Fu;
            uint temp36 = ctx.R0 << 24;
            ctx.N = (int)temp36 < 0;
            ctx.Z = temp36 == 0u;
            ctx.C = (ctx.R0 & 0x100u) != 0u;
            ctx.R0 = temp36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
            ctx.R14 = 0x022808ABu;
            PushActiveCall(36178090u);
            Funcs.FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178090u))
            {
                return;
            }
        L_022808AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808A0u, 1, true);
            // Joins the shared FUN_020189D8 call, skipping the non-positive variant below.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022808C6u, true);
            goto L_022808C6;
        L_022808AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808A0u, 3, true);
            uint temp37 = 0x3Cu;
            ctx.N = (int)temp37 < 0;
            ctx.Z = temp37 == 0u;
            ctx.R0 = temp37;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920u, true);
            ctx.R14 = 0x022808B3u;
            PushActiveCall(36178098u);
            Funcs.FUN_02034920(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178098u))
            {
                return;
            }
        L_022808B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808A0u, 6, true);
            ctx.R1 = 0x16u;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            uint temp38 = ctx.R1;
            uint temp39 = ctx.R0;
            uint temp40 = temp38 + temp39;
            ctx.V = (int)((temp38 ^ temp40) & (temp39 ^ temp40)) < 0;
            ctx.R0 = temp40;
            uint temp41 = ctx.R0 << 12;
            ctx.N = (int)temp41 < 0;
            ctx.Z = temp41 == 0u;
            ctx.C = (ctx.R0 & 0x100000u) != 0u;
            ctx.R0 = temp41;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
            ctx.R14 = 0x022808BFu;
            PushActiveCall(36178110u);
            Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178110u))
            {
                return;
            }
        L_022808BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808A0u, 1, true) + CPUTiming.FetchCycles(0x022808C0u, 3, true);
            ctx.R1 = 0x3Fu;
            uint temp42 = ctx.R1 << 24;
            ctx.N = (int)temp42 < 0;
            ctx.Z = temp42 == 0u;
            ctx.C = (ctx.R1 & 0x100u) != 0u;
            ctx.R1 = temp42;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
            ctx.R14 = 0x022808C7u;
            PushActiveCall(36178118u);
            Funcs.FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178118u))
            {
                return;
            }
        // FUN_020189D8 takes whatever R0 and R1 the chosen branch left, and its result is stored
        // at offset 8.
        L_022808C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
            ctx.R14 = 0x022808CBu;
            PushActiveCall(36178122u);
            Funcs.FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178122u))
            {
                return;
            }
        L_022808CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808C0u, 3, true);
            Memory.Write32(ctx.R5 + 0x00000008u, ctx.R0);
            // The second field comes from entry R2, held in R4 and not passed through
            // FUN_02034920. Zero or negative goes to L_022808E2; positive continues below.
            uint temp43 = ctx.R4;
            uint temp44 = 0u;
            uint temp45 = temp43 - temp44;
            ctx.N = (int)temp45 < 0;
            ctx.Z = temp45 == 0u;
            ctx.V = (int)((temp43 ^ temp44) & (temp43 ^ temp45)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022808E2u, true);
                goto L_022808E2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808C0u, 3, true);
            // R4 shifted by 12: for example, R4 = 2 gives 0x2000. The result is handed to
            // FUN_020182C8, and R4 itself is left unchanged.
            uint temp46 = ctx.R4 << 12;
            ctx.N = (int)temp46 < 0;
            ctx.Z = temp46 == 0u;
            ctx.C = (ctx.R4 & 0x100000u) != 0u;
            ctx.R0 = temp46;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
            ctx.R14 = 0x022808D7u;
            PushActiveCall(36178134u);
            Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178134u))
            {
                return;
            }
        L_022808D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808C0u, 5, true);
            uint temp47 = ctx.R0;
            uint temp48 = 0u;
            uint temp49 = temp47 + temp48;
            ctx.V = (int)((temp47 ^ temp49) & (temp48 ^ temp49)) < 0;
            ctx.R1 = temp49;
            ctx.R0 = 0x3Fu;
            uint temp50 = ctx.R0 << 24;
            ctx.N = (int)temp50 < 0;
            ctx.Z = temp50 == 0u;
            ctx.C = (ctx.R0 & 0x100u) != 0u;
            ctx.R0 = temp50;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
            ctx.R14 = 0x022808E1u;
            PushActiveCall(36178144u);
            Funcs.FUN_02018F44(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178144u))
            {
                return;
            }
        L_022808E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808E0u, 1, true);
            // Skips the non-positive variant and goes straight to the second FUN_020189D8 call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022808F0u, true);
            goto L_022808F0;
        L_022808E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808E0u, 3, true);
            uint temp51 = ctx.R4 << 12;
            ctx.N = (int)temp51 < 0;
            ctx.Z = temp51 == 0u;
            ctx.C = (ctx.R4 & 0x100000u) != 0u;
            ctx.R0 = temp51;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
            ctx.R14 = 0x022808E9u;
            PushActiveCall(36178152u);
            Funcs.FUN_020182C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178152u))
            {
                return;
            }
        L_022808E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808E0u, 4, true);
            ctx.R1 = 0x3Fu;
            uint temp52 = ctx.R1 << 24;
            ctx.N = (int)temp52 < 0;
            ctx.Z = temp52 == 0u;
            ctx.C = (ctx.R1 & 0x100u) != 0u;
            ctx.R1 = temp52;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
            ctx.R14 = 0x022808F1u;
            PushActiveCall(36178160u);
            Funcs.FUN_02019174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178160u))
            {
                return;
            }
        // Both R4 branches meet here; the FUN_020189D8 result becomes the word at offset 0xC.
        L_022808F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
            ctx.R14 = 0x022808F5u;
            PushActiveCall(36178164u);
            Funcs.FUN_020189D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178164u))
            {
                return;
            }
        L_022808F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022808E0u, 6, true) + CPUTiming.FetchCycles(0x02280900u, 2, true);
            Memory.Write32(ctx.R5 + 0x0000000Cu, ctx.R0);
            // 1 << 12 = 0x1000, stored at offset 0x10.
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 << 12;
            Memory.Write32(ctx.R5 + 0x00000010u, ctx.R0);
            // R0 is preset to 1 and cleared to 0 only when R6, entry R3, is zero. This gives the
            // flag byte written at offset 0x1C.
            ctx.R0 = 1u;
            Memory.Write32(ctx.R5 + 0x00000018u, ctx.R7);
            uint temp53 = ctx.R6;
            ctx.Z = temp53 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280906u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280900u, 1, true);
                ctx.R0 = 0u;
            }
        L_02280906:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280900u, 7, true);
            Memory.Write8(ctx.R5 + 0x0000001Cu, (byte)ctx.R0);
            // Offset 0x24 gets 0 and offset 0x28 gets 3 << 10 = 0xC00. R1 = 0 is the byte value
            // stored by the loop.
            ctx.R2 = 0u;
            ctx.R0 = 3u;
            ctx.R0 = ctx.R0 << 10;
            Memory.Write32(ctx.R5 + 0x00000024u, ctx.R2);
            Memory.Write32(ctx.R5 + 0x00000028u, ctx.R0);
            ctx.R1 = ctx.R2;
        // Zeroing loop with an event check on each pass. R2 is incremented before the test, and
        // the exit condition is signed R2 < 5, so bytes at offsets 0x1D through 0x21 are cleared
        // and R2 leaves as 5.
        L_02280914:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280900u, 5, true);
            NoteBlock(ctx, 36178196u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 36178196u);
            }
            ctx.R0 = ctx.R5 + ctx.R2;
            ctx.R2 = ctx.R2 + 1u;
            Memory.Write8(ctx.R0 + 0x0000001Du, (byte)ctx.R1);
            uint temp54 = ctx.R2;
            uint temp55 = 5u;
            uint temp56 = temp54 - temp55;
            ctx.N = (int)temp56 < 0;
            ctx.V = (int)((temp54 ^ temp55) & (temp54 ^ temp56)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280914u, true);
                goto L_02280914;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280900u, 1, true) + CPUTiming.FetchCycles(0x02280920u, 8, true);
            // Arguments for FUN_020302FC: R0 = first stack argument + 0x18, R1 = R2 = 0, R3 = 1 <<
            // 12 = 0x1000, and two stack words 0 and 1.
            ctx.R0 = Loads.Word(ctx.R13 + 0x00000020u);
            ctx.R6 = 1u;
            // These stack slots are the ones the push filled with entry R1 and R2. The pop at exit
            // reads whatever they hold then into R1 and R2.
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = ctx.R0 + 0x18u;
            uint temp57 = ctx.R1;
            uint temp58 = 0u;
            uint temp59 = temp57 + temp58;
            ctx.V = (int)((temp57 ^ temp59) & (temp58 ^ temp59)) < 0;
            ctx.R2 = temp59;
            uint temp60 = ctx.R6 << 12;
            ctx.N = (int)temp60 < 0;
            ctx.Z = temp60 == 0u;
            ctx.C = (ctx.R6 & 0x100000u) != 0u;
            ctx.R3 = temp60;
            Memory.Write32(ctx.R13 + 0x00000004u, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020302FCu, true);
            ctx.R14 = 0x02280931u;
            PushActiveCall(36178224u);
            Funcs.FUN_020302FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178224u))
            {
                return;
            }
        L_02280930:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280920u, 4, true);
            // R7 = 0x18 survives the calls because it is written out after FUN_02026E04. R0 = 0x18
            // is the argument to FUN_02026998.
            ctx.R7 = 0x18u;
            uint temp61 = 0x18u;
            ctx.N = (int)temp61 < 0;
            ctx.Z = temp61 == 0u;
            ctx.R0 = temp61;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x02280939u;
            PushActiveCall(36178232u);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178232u))
            {
                return;
            }
        L_02280938:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280920u, 3, true);
            // R4 keeps FUN_02026998's result. R0 is unchanged, so the same value is passed on to
            // FUN_02026E04.
            uint temp62 = ctx.R0;
            uint temp63 = 0u;
            uint temp64 = temp62 + temp63;
            ctx.N = (int)temp64 < 0;
            ctx.Z = temp64 == 0u;
            ctx.C = temp64 < temp62;
            ctx.V = (int)((temp62 ^ temp64) & (temp63 ^ temp64)) < 0;
            ctx.R4 = temp64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x0228093Fu;
            PushActiveCall(36178238u);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36178238u))
            {
                return;
            }
        L_0228093E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280920u, 1, true) + CPUTiming.FetchCycles(0x02280940u, 3, true);
            // Writes 0x18 and R6 (1) into the two words at the address FUN_02026E04 returned.
            Memory.Write32(ctx.R0, ctx.R7);
            Memory.Write32(ctx.R0 + 0x00000004u, ctx.R6);
            uint temp65 = ctx.R4;
            ctx.Z = temp65 == 0u;
            // A zero result from FUN_02026998 skips filling that block; offset 0x2C of the
            // structure still receives R4, which is then zero.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280956u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280940u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280968u);
                // The word at offset 0 of the block is written twice, and 0x022839D4 is the value
                // that remains. Offset 4 gets the second stack argument (SP+0x24), and the byte at
                // offset 0x14 gets the low byte of the third (SP+0x28).
                ctx.R0 = 0x02283994u;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000024u);
                Memory.Write32(ctx.R4 + 0x00000004u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0228096Cu);
                ctx.R0 = 0x022839D4u;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000028u);
                Memory.Write8(ctx.R4 + 0x00000014u, (byte)ctx.R0);
            }
        L_02280956:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02280940u, 3, true);
            // Links the block pointer, possibly zero, into the structure at offset 0x2C.
            Memory.Write32(ctx.R5 + 0x0000002Cu, ctx.R4);
            // Copies the structure pointer into R0 as the return value. Adding zero leaves C and V
            // false.
            uint temp66 = ctx.R5;
            uint temp67 = 0u;
            uint temp68 = temp66 + temp67;
            ctx.N = (int)temp68 < 0;
            ctx.Z = temp68 == 0u;
            ctx.C = temp68 < temp66;
            ctx.V = (int)((temp66 ^ temp68) & (temp67 ^ temp68)) < 0;
            ctx.R0 = temp68;
            // Pop of the frame pushed at entry: seven registers and the return address, after
            // which R13 is back to its entry value.
            uint stackPointer = ctx.R13;
            ctx.R1 = Memory.Read32(stackPointer);
            ctx.R2 = Memory.Read32(stackPointer + 0x00000004u);
            ctx.R3 = Memory.Read32(stackPointer + 0x00000008u);
            ctx.R4 = Memory.Read32(stackPointer + 0x0000000Cu);
            ctx.R5 = Memory.Read32(stackPointer + 0x00000010u);
            ctx.R6 = Memory.Read32(stackPointer + 0x00000014u);
            ctx.R7 = Memory.Read32(stackPointer + 0x00000018u);
            uint returnAddress = Memory.Read32(stackPointer + 0x0000001Cu);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 8, false);
            ctx.R13 = stackPointer + 0x00000020u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            // A popped return address equal to the entry link register, with bit 0 cleared, is an
            // ordinary return. The CPSR T bit (bit 5, 0x20) is then set from bit 0 of the popped
            // return address.
            if ((returnAddress & ~1u) == savedMode)
            {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 0xFF);
                return;
            }
            // A return address equal to one of this routine's labels continues at that label.
            switch (returnAddress & ~1u)
            {
                case 0x02280862u:
                    goto L_02280862;
                case 0x0228087Cu:
                    goto L_0228087C;
                case 0x0228087Eu:
                    goto L_0228087E;
                case 0x022808ACu:
                    goto L_022808AC;
                case 0x022808C6u:
                    goto L_022808C6;
                case 0x022808E2u:
                    goto L_022808E2;
                case 0x022808F0u:
                    goto L_022808F0;
                case 0x02280906u:
                    goto L_02280906;
                case 0x02280914u:
                    goto L_02280914;
                case 0x02280956u:
                    goto L_02280956;
            }
            // Any other address from 0x0228081A to 0x0228096F lies inside this routine but is not
            // a known label, so JumpError is raised.
            if ((returnAddress & ~1u) - 0x0228081Au < 0x156u)
            {
                throw JumpError("OV2_FUN_02280818", 0x0228095Au, returnAddress);
            }
            // Targets outside the routine go through IndirectJump, followed by TailJump with the
            // current R14 and the entry link value.
            uint linkRegister = ctx.R14;
            IndirectJump(ctx, returnAddress);
            TailJump(ctx, linkRegister, savedMode);
        }
    }
}
