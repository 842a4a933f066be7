/*
 * Cleans up a structure whose base arrives in R0. Each of the words at base + 0x1CC0 and base +
 * 0x1D38 that is nonzero is passed in R0 to FUN_02026CE8 and then zeroed; a zero word skips both
 * the call and the store. Next, FUN_0202E0E0 receives base + 4 and FUN_02031C78 receives the base
 * itself. Every call has a label at its return point, so a resume or an unwind can re-enter just
 * after that call. All working state lives in ctx registers and guest memory.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02031D20(RecompContext ctx) {
            NoteEntry(0x02031D20);
            uint sentinelLr_3 = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label for the recorded
            // return point. This means the cycle charge, the event check and the frame push are
            // not repeated.
            if (HasPendingResume) {
                if (TakePendingResume(0x02031D3Cu))
                    goto Label_0x02031d3c;
                if (TakePendingResume(0x02031D48u))
                    goto Label_0x02031d48;
                if (TakePendingResume(0x02031D5Cu))
                    goto Label_0x02031d5c;
                if (TakePendingResume(0x02031D68u))
                    goto Label_0x02031d68;
                if (TakePendingResume(0x02031D70u))
                    goto Label_0x02031d70;
                if (TakePendingResume(0x02031D78u))
                    goto Label_0x02031d78;
            }

            Scheduler.Cycles += FetchCycles(0x02031D20, 6, false);
            NoteBlock(ctx, 0x02031D20);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02031D20);
            {
                // Pushes R4 and the return address as an 8-byte frame, with R4 at the lower
                // address, which matches the order the epilogue pops them.
                var saved_df = ctx.R13;
                var spOut = saved_df - 0x8;
                Memory.Write32(spOut, ctx.R4);
                Memory.Write32(spOut + 0x4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(spOut, 2, true);
                ctx.R13 = saved_df - 0x8;
            }

            // R4 holds the base because R0 is overwritten by loads, arguments and callee results.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R4 + 4096u;
            ctx.R0 = Word(ctx.R0 + 0xcc0u);
            {
                var val = ctx.R0;
                var other = 0u;
                var resv = val - other;
                ctx.N = (int)resv < 0;
                ctx.Z = resv == 0;
                ctx.C = val >= other;
                ctx.V = (int)(((val ^ other) & (val ^ resv))) < 0;
            }

            // A zero word skips both the call and the clearing store.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02031D48, false);
                goto Label_0x02031d48;
            }

            Scheduler.Cycles += FetchCycles(0x02031D20, 1, false);
            Scheduler.Cycles += JumpCycles(0x2026ce8, true);
            // If an unwind is under way and cannot resume at 0x02031D3C, the routine returns at
            // once without running the remaining steps.
            ctx.R14 = 0x2031d3c;
            PushActiveCall(0x02031D3Cu);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02031D3Cu))
                return;

            Label_0x02031d3c:
            {
                Scheduler.Cycles += FetchCycles(0x02031D20, 1, false) + FetchCycles(0x02031D40, 2, false);
                ctx.R0 = ctx.R4 + 4096u;
                ctx.R1 = 0u;
                // The slot is cleared only after the call, so FUN_02026CE8 sees the stored value
                // first.
                Memory.Write32(ctx.R0 + 0xcc0u, ctx.R1);
            }
            Label_0x02031d48:
            {
                Scheduler.Cycles += FetchCycles(0x02031D40, 4, false);
                ctx.R0 = ctx.R4 + 4096u;
                ctx.R0 = Word(ctx.R0 + 0xd38u);
                {
                    var val = ctx.R0;
                    var other = 0u;
                    var resv = val - other;
                    ctx.N = (int)resv < 0;
                    ctx.Z = resv == 0;
                    ctx.C = val >= other;
                    ctx.V = (int)(((val ^ other) & (val ^ resv))) < 0;
                }

                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02031D68, false);
                    goto Label_0x02031d68;
                }

                Scheduler.Cycles += FetchCycles(0x02031D40, 1, false);
                Scheduler.Cycles += JumpCycles(0x2026ce8, true);
                ctx.R14 = 0x2031d5c;
                PushActiveCall(0x02031D5Cu);
                Funcs.FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02031D5Cu))
                    return;
            }
            Label_0x02031d5c:
            {
                Scheduler.Cycles += FetchCycles(0x02031D40, 1, false) + FetchCycles(0x02031D60, 2, false);
                ctx.R0 = ctx.R4 + 4096u;
                ctx.R1 = 0u;
                Memory.Write32(ctx.R0 + 0xd38u, ctx.R1);
            }
            Label_0x02031d68:
            {
                Scheduler.Cycles += FetchCycles(0x02031D60, 2, false);
                ctx.R0 = ctx.R4 + 4u;
                Scheduler.Cycles += JumpCycles(0x202e0e0, true);
                ctx.R14 = 0x2031d70;
                PushActiveCall(0x02031D70u);
                Funcs.FUN_0202E0E0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02031D70u))
                    return;
            }
            Label_0x02031d70:
            {
                Scheduler.Cycles += FetchCycles(0x02031D60, 2, false);
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += JumpCycles(0x2031c78, false);
                ctx.R14 = 0x2031d78;
                PushActiveCall(0x02031D78u);
                Funcs.FUN_02031C78(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02031D78u))
                    return;
            }
            Label_0x02031d78:
            {
                Scheduler.Cycles += 1L + FetchCycles(0x02031D60, 1, false);
                {
                    var saved_e0 = ctx.R13;
                    var spIn = saved_e0;
                    // Pops R4 and the saved return address, which releases the 8-byte frame before
                    // the jump target is chosen.
                    ctx.R4 = Memory.Read32(spIn);
                    var tmp_e1 = Memory.Read32(spIn + 0x4);
                    Scheduler.Cycles -= SequentialSaving(spIn, 2, false);
                    ctx.R13 = saved_e0 + 0x8;
                    Scheduler.Cycles += JumpCycles(tmp_e1, (tmp_e1 & 1u) != 0);
                    // A popped address of 0x02031D48 or 0x02031D68 re-enters at that label. Other
                    // addresses from 0x02031D22 to 0x02031D7B throw, since 0x02031D22 + 0x5A =
                    // 0x02031D7C. Unsigned subtraction wraps lower addresses to large values, so
                    // they miss this range and take the indirect jump.
                    if ((tmp_e1 & ~1u) != sentinelLr_3) {
                        if ((tmp_e1 & ~1u) == 0x2031d48)
                            goto Label_0x02031d48;
                        if ((tmp_e1 & ~1u) == 0x2031d68)
                            goto Label_0x02031d68;
                        if ((tmp_e1 & ~1u) - 0x2031d22 < 0x5a)
                            throw JumpError("FUN_02031D20", 0x2031d78, tmp_e1);
                        {
                            var saved_e2 = ctx.R14;
                            IndirectJump(ctx, tmp_e1);
                            TailJump(ctx, saved_e2, sentinelLr_3);
                        }
                    }

                    // Bit 0 of the popped address sets the Thumb bit, so an odd address continues
                    // in Thumb state.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_e1 & 1u) << 5), 255);
                }
            }
        }
    }
}
