/*
 * Three recompiled ARM9 routines follow one pattern. Each takes an object address in R0, writes
 * the word 0x020FB0CC into its first word, runs a fixed chain of direct calls on the object or on
 * the address four bytes past it, and returns the same object address in R0. FUN_020317B8 also
 * passes its incoming R1 to its last callee. FUN_020317F4 and FUN_0203181C take no second argument
 * and differ only in the extra FUN_0205799C call at the end of FUN_0203181C. Every routine charges
 * its timing to Scheduler.Cycles, spills registers into emulated stack memory through R13, and
 * labels each call site so that a pending resume can re-enter right after that call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Address: 0x020317B8
        /// </summary>
        public static void FUN_020317B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020317B8);
            // The entry R14 is captured with its Thumb bit cleared before any call overwrites R14,
            // and the boundary check at the end compares the popped return address against it.
            var funcReturn = ctx.R14 & ~1U;

            // A resume request jumps straight to the label after the matching call and skips the
            // prologue, so the frame pushed on the first pass and the values kept in R4 and R5
            // must still be in ctx and emulated memory.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020317D4))
                {
                    goto L_020317D4;
                }
                if (Recomp.TakePendingResume(0x020317DC))
                {
                    goto L_020317DC;
                }
                if (Recomp.TakePendingResume(0x020317E8))
                {
                    goto L_020317E8;
                }
            }

            // Prologue
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020317A0, 2, false) + CPUTiming.FetchCycles(0x020317C0, 5, false);
            Recomp.NoteBlock(ctx, 0x020317B8);
            // Pending scheduler events run once the cycle count reaches the next event time,
            // before any stack write happens.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020317B8);
            }

            uint sp_020317B8 = ctx.R13;
            // Four words are pushed with R3 at the lowest address and the return address at the
            // highest. With R13 = 0x027E0000 they land at 0x027DFFF0 through 0x027DFFFC, and R13
            // ends at 0x027DFFF0.
            uint sp_020317B8_addr = sp_020317B8 - 16U;
            Memory.Write32(sp_020317B8_addr + 0U, ctx.R3);
            Memory.Write32(sp_020317B8_addr + 4U, ctx.R4);
            Memory.Write32(sp_020317B8_addr + 8U, ctx.R5);
            Memory.Write32(sp_020317B8_addr + 12U, ctx.R14);
            // The sequential-access saving is subtracted so the four stores are not all charged at
            // the full single-access cost.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_020317B8_addr, 4, true);
            ctx.R13 = sp_020317B8 - 16U;

            // R0 is copied to R5 because each callee receives its argument in R0, and the object
            // address is needed again after every call and as the return value.
            ctx.R5 = ctx.R0;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020317F0);
            ctx.R2 = 0x020FB0CCU;

            ctx.R0 = ctx.R5 + 4U;

            // R1 is moved to R4 so it survives the first two calls and can be passed to
            // FUN_0203184C as its second argument.
            ctx.R4 = ctx.R1;

            // The constant goes into the object's first word before any callee runs, and the first
            // callee gets the address four bytes past it.
            Memory.Write32(ctx.R5, ctx.R2);

            // Direct call
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DFB8, true);
            // R14 holds the return address the callee will see, and the same address is pushed as
            // the active call so an unwind can be matched to this call site.
            ctx.R14 = 0x020317D4;
            Recomp.PushActiveCall(0x020317D4);
            Funcs.FUN_0202DFB8(ctx);
            Recomp.PopActiveCall();
            // During an unwind that does not target this call site, the routine returns at once
            // and leaves its frame on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020317D4))
            {
                return;
            }
        L_020317D4:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020317C0, 2, false);
            ctx.R0 = ctx.R5;

            // Direct call
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02031C78, false);
            ctx.R14 = 0x020317DC;
            Recomp.PushActiveCall(0x020317DC);
            Funcs.FUN_02031C78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020317DC))
            {
                return;
            }
        L_020317DC:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020317C0, 1, false) + CPUTiming.FetchCycles(0x020317E0, 2, false);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;

            // Direct call
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203184C, false);
            ctx.R14 = 0x020317E8;
            Recomp.PushActiveCall(0x020317E8);
            Funcs.FUN_0203184C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020317E8))
            {
                return;
            }
        L_020317E8:

            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020317E0, 2, false);
            ctx.R0 = ctx.R5;

            // Return
            uint sp_pop_020317B8 = ctx.R13;
            ctx.R3 = Memory.Read32(sp_pop_020317B8 + 0U);
            ctx.R4 = Memory.Read32(sp_pop_020317B8 + 4U);
            ctx.R5 = Memory.Read32(sp_pop_020317B8 + 8U);
            uint pop_020317B8 = Memory.Read32(sp_pop_020317B8 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_pop_020317B8, 4, false);
            ctx.R13 = sp_pop_020317B8 + 16U;

            // boundary check
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_020317B8, ((pop_020317B8 & 1) != 0));
            // A return address that matches the entry R14 ends the routine normally. Otherwise the
            // target is followed as an indirect jump and then as a tail jump toward the original
            // caller.
            if ((pop_020317B8 & ~1U) != funcReturn)
            {
                // A target inside this routine's own body, from two bytes past its entry up to the
                // byte before 0x020317F4, raises JumpError. For example, a popped 0x020317D5
                // clears to 0x020317D4, which falls in that range and throws.
                if ((pop_020317B8 & ~1U) >= 0x020317BA && (pop_020317B8 & ~1U) <= 0x020317F3)
                    throw Recomp.JumpError(nameof(FUN_020317B8), 0x020317EC, pop_020317B8);
                // R14 as it stands before IndirectJump is handed to TailJump together with the
                // entry return address.
                uint regBackup = ctx.R14;
                Recomp.IndirectJump(ctx, pop_020317B8);
                Recomp.TailJump(
                    ctx,
                    regBackup, funcReturn
                );
            }
            // Bit 5 of CPSR follows bit 0 of the return address. An odd return address such as
            // 0x02000001 resumes in Thumb state, and an even one resumes in ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((pop_020317B8 & 1) << 5), 255);
        }

        /// <summary>
        /// Address: 0x020317F4
        /// </summary>
        public static void FUN_020317F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020317F4);
            var funcReturn = ctx.R14 & ~1U;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02031808))
                {
                    goto L_02031808;
                }
                if (Recomp.TakePendingResume(0x02031810))
                {
                    goto L_02031810;
                }
            }

            // Prologue
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020317E0, 3, false) + CPUTiming.FetchCycles(0x02031800, 2, false);
            Recomp.NoteBlock(ctx, 0x020317F4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020317F4);
            }

            uint sp_020317F4 = ctx.R13;
            // Only R4 and the return address are pushed, 8 bytes in all, with R4 at the lower
            // address.
            uint sp_020317F4_addr = sp_020317F4 - 8U;
            Memory.Write32(sp_020317F4_addr + 0U, ctx.R4);
            Memory.Write32(sp_020317F4_addr + 4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_020317F4_addr, 2, true);
            ctx.R13 = sp_020317F4 - 8U;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02031818);
            ctx.R1 = 0x020FB0CCU;

            // R4 holds the object address across both calls and becomes the return value.
            ctx.R4 = ctx.R0;

            // Here the object itself goes to FUN_02031D20 first, and only afterwards does the
            // address four bytes in go to FUN_0202E040, the reverse of the order in FUN_020317B8.
            Memory.Write32(ctx.R4, ctx.R1);

            // Direct call
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02031D20, false);
            ctx.R14 = 0x02031808;
            Recomp.PushActiveCall(0x02031808);
            Funcs.FUN_02031D20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031808))
            {
                return;
            }
        L_02031808:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031800, 2, false);
            // R0 is rebuilt from R4 because FUN_02031D20 may have left anything in R0.
            ctx.R0 = ctx.R4 + 4U;

            // Direct call
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
            ctx.R14 = 0x02031810;
            Recomp.PushActiveCall(0x02031810);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031810))
            {
                return;
            }
        L_02031810:

            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02031800, 2, false);
            ctx.R0 = ctx.R4;

            // Return
            uint sp_pop_020317F4 = ctx.R13;
            // Only R4 and the return target are read back, and R13 rises by 8 to undo the
            // prologue.
            ctx.R4 = Memory.Read32(sp_pop_020317F4 + 0U);
            uint pop_020317F4 = Memory.Read32(sp_pop_020317F4 + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_pop_020317F4, 2, false);
            ctx.R13 = sp_pop_020317F4 + 8U;

            // boundary check
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_020317F4, ((pop_020317F4 & 1) != 0));
            if ((pop_020317F4 & ~1U) != funcReturn)
            {
                // The self range runs from 0x020317F6 up to 0x0203181B, just before FUN_0203181C
                // begins, and a popped target there throws instead of jumping.
                if ((pop_020317F4 & ~1U) >= 0x020317F6 && (pop_020317F4 & ~1U) <= 0x0203181B)
                    throw Recomp.JumpError(nameof(FUN_020317F4), 0x02031814, pop_020317F4);
                uint regBackup = ctx.R14;
                Recomp.IndirectJump(ctx, pop_020317F4);
                Recomp.TailJump(
                    ctx,
                    regBackup, funcReturn
                );
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((pop_020317F4 & 1) << 5), 255);
        }

        /// <summary>
        /// Address: 0x0203181C
        /// </summary>
        public static void FUN_0203181C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203181C);
            var funcReturn = ctx.R14 & ~1U;

            // Three resume points exist here, one after each of the three calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02031830))
                {
                    goto L_02031830;
                }
                if (Recomp.TakePendingResume(0x02031838))
                {
                    goto L_02031838;
                }
                if (Recomp.TakePendingResume(0x02031840))
                {
                    goto L_02031840;
                }
            }

            // Prologue
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031800, 1, false) + CPUTiming.FetchCycles(0x02031820, 4, false);
            Recomp.NoteBlock(ctx, 0x0203181C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0203181C);
            }

            uint sp_0203181C = ctx.R13;
            uint sp_0203181C_addr = sp_0203181C - 8U;
            Memory.Write32(sp_0203181C_addr + 0U, ctx.R4);
            Memory.Write32(sp_0203181C_addr + 4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_0203181C_addr, 2, true);
            ctx.R13 = sp_0203181C - 8U;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02031848);
            ctx.R1 = 0x020FB0CCU;

            ctx.R4 = ctx.R0;

            // The prologue and the first two calls match FUN_020317F4. Only the final FUN_0205799C
            // call on the object is added.
            Memory.Write32(ctx.R4, ctx.R1);

            // Direct call
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02031D20, false);
            ctx.R14 = 0x02031830;
            Recomp.PushActiveCall(0x02031830);
            Funcs.FUN_02031D20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031830))
            {
                return;
            }
        L_02031830:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031820, 2, false);
            ctx.R0 = ctx.R4 + 4U;

            // Direct call
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
            ctx.R14 = 0x02031838;
            Recomp.PushActiveCall(0x02031838);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031838))
            {
                return;
            }
        L_02031838:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02031820, 2, false);
            // R0 is reloaded from R4 because it was last set to the offset address for
            // FUN_0202E040, and FUN_0205799C must receive the object itself.
            ctx.R0 = ctx.R4;

            // Direct call
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x02031840;
            Recomp.PushActiveCall(0x02031840);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02031840))
            {
                return;
            }
        L_02031840:

            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02031840, 2, false);
            // The object address is returned in R0 whatever FUN_0205799C left there.
            ctx.R0 = ctx.R4;

            // Return
            uint sp_pop_0203181C = ctx.R13;
            ctx.R4 = Memory.Read32(sp_pop_0203181C + 0U);
            uint pop_0203181C = Memory.Read32(sp_pop_0203181C + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_pop_0203181C, 2, false);
            ctx.R13 = sp_pop_0203181C + 8U;

            // boundary check
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_0203181C, ((pop_0203181C & 1) != 0));
            if ((pop_0203181C & ~1U) != funcReturn)
            {
                // The self range ends at 0x0203184B, the byte before FUN_0203184C, which
                // FUN_020317B8 calls as its last step.
                if ((pop_0203181C & ~1U) >= 0x0203181E && (pop_0203181C & ~1U) <= 0x0203184B)
                    throw Recomp.JumpError(nameof(FUN_0203181C), 0x02031844, pop_0203181C);
                uint regBackup = ctx.R14;
                Recomp.IndirectJump(ctx, pop_0203181C);
                Recomp.TailJump(
                    ctx,
                    regBackup, funcReturn
                );
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((pop_0203181C & 1) << 5), 255);
        }
    }
}
