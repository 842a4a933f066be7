/*
 * Runs a Thumb routine that repeatedly processes the structure whose address arrives in R0 and is
 * kept in R5. The work is bracketed by FUN_02004984 and FUN_02004998; the value returned by the
 * first is held in R7 and passed to the second. If the word at R5 is zero on entry, the routine
 * goes straight to that closing call. Otherwise, each pass calls FUN_02003034 with R0 = R5 and
 * writes into the object it returns: 1 at +0x64, 0 at +0x78 and +0x80, and the word at +0x80
 * copied to +0x7C. The loop repeats while the word at R5 is non-zero; after it, the first two
 * words at R5 are zeroed and FUN_02003118 is called with R0 = 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02003494(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02003494u);
            // Bit 0 of the incoming LR is cleared so the final return check compares plain
            // addresses.
            uint returnAddress = ctx.R14 & ~1u;
            // A pending resume jumps past the prologue, either to the point after the matching
            // call or to the loop head 0x020034AA.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200349C))
                    goto L_0200349C;
                if (Recomp.TakePendingResume(0x020034AA))
                    goto L_020034AA;
                if (Recomp.TakePendingResume(0x020034B0))
                    goto L_020034B0;
                if (Recomp.TakePendingResume(0x020034C8))
                    goto L_020034C8;
                if (Recomp.TakePendingResume(0x020034D2))
                    goto L_020034D2;
                if (Recomp.TakePendingResume(0x020034D8))
                    goto L_020034D8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003480u, 4, true);

            Recomp.NoteBlock(ctx, 0x02003494);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02003494);
            {
                // Pushes R3 to R7 and LR as a 24-byte frame and lowers SP by 0x18; R3 is saved
                // along with the others and restored at the end.
                var temp_r13_4 = ctx.R13;
                Memory.Write32(temp_r13_4 - 0x18, ctx.R3);
                Memory.Write32(temp_r13_4 - 0x14, ctx.R4);
                Memory.Write32(temp_r13_4 - 0x10, ctx.R5);
                Memory.Write32(temp_r13_4 - 0xC, ctx.R6);
                Memory.Write32(temp_r13_4 - 0x8, ctx.R7);
                Memory.Write32(temp_r13_4 - 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_4 - 0x18, 6, true);
                ctx.R13 = temp_r13_4 - 0x18;
            }

            {
                // Copies the argument into R5, a pushed register, so it survives every call below;
                // adding zero leaves C and V false.
                var lhs = ctx.R0;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                ctx.R5 = sum;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
            ctx.R14 = 0x0200349D;
            Recomp.PushActiveCall(0x0200349C);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200349C))
                return;

            L_0200349C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003480u, 2, true) + CPUTiming.FetchCycles(0x020034A0u, 2, true);

            // R7 keeps the FUN_02004984 result until it is passed to FUN_02004998.
            ctx.R7 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 0);
            {
                // Compares the first word at R5 with zero. When it is zero, the loop, the clearing
                // of R5's words and the FUN_02003118 call are all skipped.
                var lhs = ctx.R0;
                var rhs = 0u;
                var diff = lhs - rhs;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020034D2u, true);
                goto L_020034D2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034A0u, 1, true);

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020034C8u, true);
                goto L_020034C8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034A0u, 2, true);

            // The constants stored into each returned object are held in R4 and R6 across calls:
            // R4 = 1 and R6 = 0.
            ctx.R4 = 1u;
            ctx.R6 = 0u;
            L_020034AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034A0u, 3, true);

            // This is the loop head; the event check here lets scheduled events run between
            // passes, even when the loop repeats many times.
            Recomp.NoteBlock(ctx, 0x020034AA);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020034AA);
            {
                // Each pass hands R5 to FUN_02003034 in R0 and uses the R0 it returns as the
                // address of the object to update.
                var lhs = ctx.R5;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                ctx.R0 = sum;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003034u, true);
            ctx.R14 = 0x020034B1u;
            Recomp.PushActiveCall(0x020034B0);
            Funcs.FUN_02003034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020034B0))
                return;

            L_020034B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034A0u, 8, true) + CPUTiming.FetchCycles(0x020034C0u, 4, true);

            // Writes 1 at +0x64 and 0 at +0x78 and +0x80, then reads +0x80 back and stores it at
            // +0x7C. For example, with R0 = 0x02200000 the stores hit 0x02200064, 0x02200078,
            // 0x02200080 and 0x0220007C.
            Memory.Write32((uint)(ctx.R0 + 0x64), ctx.R4);
            ctx.R1 = ctx.R0;
            Memory.Write32((uint)(ctx.R0 + 0x78), ctx.R6);
            ctx.R1 += 0x80u;
            Memory.Write32(ctx.R1, ctx.R6);
            ctx.R1 = ctx.R0;
            ctx.R1 += 0x80u;
            ctx.R1 = Loads.Word(ctx.R1);
            Memory.Write32((uint)(ctx.R0 + 0x7C), ctx.R1);
            // Reloads the first word at R5 after the call and the stores; a non-zero value runs
            // another pass, and zero falls through to the clearing step.
            ctx.R0 = Loads.Word(ctx.R5 + 0);
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var diff = lhs - rhs;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020034AAu, true);
                goto L_020034AA;
            }

            L_020034C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034C0u, 5, true);

            {
                // Sets R0 = 0, which is both stored into the words at R5 + 4 and R5 + 0 and passed
                // to FUN_02003118.
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }

            Memory.Write32((uint)(ctx.R5 + 0x4), ctx.R0);
            Memory.Write32((uint)(ctx.R5 + 0x0), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003118u, true);
            ctx.R14 = 0x020034D3u;
            Recomp.PushActiveCall(0x020034D2);
            Funcs.FUN_02003118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020034D2))
                return;

            L_020034D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034C0u, 3, true);

            {
                // The saved FUN_02004984 result goes back out in R0.
                var lhs = ctx.R7;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                ctx.R0 = sum;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x020034D9;
            Recomp.PushActiveCall(0x020034D8);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020034D8))
                return;

            L_020034D8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020034C0u, 1, true);

            {
                // Pops R3 to R7 and the saved LR, and SP rises by 0x18 back to its entry value.
                var temp_r13_348 = ctx.R13;
                ctx.R3 = Memory.Read32(temp_r13_348);
                ctx.R4 = Memory.Read32(temp_r13_348 + 0x4);
                ctx.R5 = Memory.Read32(temp_r13_348 + 0x8);
                ctx.R6 = Memory.Read32(temp_r13_348 + 0xC);
                ctx.R7 = Memory.Read32(temp_r13_348 + 0x10);
                var temp_r15_348 = Memory.Read32(temp_r13_348 + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_348, 6, false);
                ctx.R13 = temp_r13_348 + 0x18u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_r15_348, (temp_r15_348 & 1) != 0);
                // A popped address other than the entry return is routed elsewhere. The three
                // internal labels are re-entered directly. Any other address from 0x02003496 to
                // 0x020034D9 raises a JumpError (for example, 0x020034B0 - 0x02003496 = 0x1A <
                // 0x44). An outside address runs through IndirectJump and then TailJump.
                if ((temp_r15_348 & ~1u) != returnAddress)
                {
                    switch (temp_r15_348 & ~1u)
                    {
                        case 0x020034AAu:
                            goto L_020034AA;
                        case 0x020034C8u:
                            goto L_020034C8;
                        case 0x020034D2u:
                            goto L_020034D2;
                    }

                    if (((temp_r15_348 & ~1u) - 0x02003496u) < 0x44u)
                        throw Recomp.JumpError(nameof(FUN_02003494), 0x020034D8u, temp_r15_348);
                    var lrv_r15 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_r15_348);
                    Recomp.TailJump(ctx, lrv_r15, returnAddress);
                }

                {
                    // CPSR bit 5, the Thumb bit, is set from bit 0 of R14.
                    var r15Raw = unchecked(ctx.R14);
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r15Raw & 1u) << 5, 0xFF);
                }
            }
        }
    }
}
