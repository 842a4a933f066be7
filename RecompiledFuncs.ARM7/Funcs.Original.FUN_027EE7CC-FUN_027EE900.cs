/*
 * Recompiled ARM7 routines that set up a structure in R4 and then visit slot indices 0 to 31
 * starting at R4+26. FUN_027EE820 saves R4–R8 and LR and takes R4 from FUN_037F87C8. On a non-zero
 * R4 it writes header halfwords and stores a bound at R4+24. FUN_027EE8BC and static_2_027EE89C
 * then call FUN_027EB86C with a value from FUN_027EB898 for each index below both the bound and
 * 32, and FUN_027EE8E0 with static_2_027EE8D0 calls it with R8 for the rest up to 31. FUN_027EE7CC
 * to FUN_027EE810 are the same loop tail, with the loop body in static_2_027EE7AC. Loops are
 * chains of tail calls that carry their state in ctx registers; both chains end in FUN_037F8CA0
 * and an epilogue returning 1, and a zero R4 returns 0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x027EE7CC: arm
            public static void FUN_027EE7CC(RecompContext ctx)
            {
                // Notes entry at this routine's own address, which the decimal constant matches,
                // then charges the block's cycles and lets the scheduler run pending events once
                // Cycles reaches NextEvent.
                Recomp.NoteEntry(41871308);
                // The caller's return address with bit 0 cleared, so ARM and Thumb returns compare
                // equal; TailJump uses it when a callee leaves for a different target.
                uint retTarget = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 41871308);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871308); }
                // The loop bound is the halfword at R4+24; R5 is the running index.
                ctx.R0 = Loads.Halfword(ctx.R4 + 24);
                uint a_26 = ctx.R5;
                uint b_26 = ctx.R0;
                var r_26 = a_26 - b_26;
                ctx.N = (int)r_26 < 0;
                ctx.Z = r_26 == 0;
                // C is set when R5 >= R0 unsigned, as in an ARM CMP; e.g. R5=3 and R0=5 leave C
                // false, so the loop body runs again.
                ctx.C = a_26 >= b_26;
                ctx.V = (int)((a_26 ^ b_26) & (a_26 ^ r_26)) < 0;
                // Unsigned-lower branch: while the index is below the bound, continue with the
                // loop body in static_2_027EE7AC.
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                    uint loopLr = ctx.R14;
                    Funcs.static_2_027EE7AC(ctx);
                    Recomp.TailJump(ctx, loopLr, retTarget);
                    return;
                }
                Scheduler.Cycles += 8;
                // The index has reached the bound: R6 becomes the slot base R4+26, and R5 is kept
                // so that FUN_027EE7F0 continues from this index.
                ctx.R6 = ctx.R4 + 26;
                Scheduler.Cycles += 22;
                uint savedLr = ctx.R14;
                Funcs.FUN_027EE7F0(ctx);
                Recomp.TailJump(ctx, savedLr, retTarget);
                return;
            }

            // 0x027EE7D8: arm
            public static void static_2_027EE7D8(RecompContext ctx)
            {
                Recomp.NoteEntry(41871320);
                uint retTarget = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 41871320);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871320); }
                // A second entry to the same exit: it sets the slot base at R4+26 and enters the
                // fill loop with R5 unchanged.
                ctx.R6 = ctx.R4 + 26;
                Scheduler.Cycles += 22;
                uint savedLr = ctx.R14;
                Funcs.FUN_027EE7F0(ctx);
                Recomp.TailJump(ctx, savedLr, retTarget);
                return;
            }

            // 0x027EE7E0: arm
            public static void static_2_027EE7E0(RecompContext ctx)
            {
                Recomp.NoteEntry(41871328);
                // If a resume for return address 41871340 is pending, the call is skipped and
                // execution continues at the increment, as if FUN_027EB86C had just returned.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41871340))
                {
                Scheduler.Cycles += 12;
                Recomp.NoteBlock(ctx, 41871328);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871328); }
                // Fill step: FUN_027EB86C receives the slot address R6+R5 in R0 and the fill value
                // R8 in R1.
                ctx.R1 = ctx.R8;
                ctx.R0 = ctx.R6 + ctx.R5;
                Scheduler.Cycles += 22;
                // R14 gets the address this call returns to, and the same address is pushed as the
                // active call so that an unwind can be matched to this site.
                ctx.R14 = 41871340;
                Recomp.PushActiveCall(41871340);
                Funcs.FUN_027EB86C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at this site, return at once and
                // skip the rest of the loop.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41871340)) return;
                }
                Scheduler.Cycles += 4;
                // Advance the index and re-enter the loop test; each iteration is a nested C# call
                // rather than a C# loop.
                ctx.R5 = ctx.R5 + 1;
                Funcs.FUN_027EE7F0(ctx);
                return;
            }

            // 0x027EE7F0: arm
            public static void FUN_027EE7F0(RecompContext ctx)
            {
                Recomp.NoteEntry(41871344);
                uint retTarget = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume for 41871372 skips straight to setting R0 to 1, the point just
                // after FUN_037F8CA0 returns.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41871372))
                {
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 41871344);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871344); }
                uint a_24 = ctx.R5;
                uint b_24 = 32u;
                var r_24 = a_24 - b_24;
                ctx.N = (int)r_24 < 0;
                ctx.Z = r_24 == 0;
                // The index is compared with the fixed limit 32, so indices up to 31 are visited
                // whatever the bound at R4+24 was.
                ctx.C = a_24 >= b_24;
                ctx.V = (int)((a_24 ^ b_24) & (a_24 ^ r_24)) < 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                    uint savedLr = ctx.R14;
                    Funcs.static_2_027EE7E0(ctx);
                    Recomp.TailJump(ctx, savedLr, retTarget);
                    return;
                }
                Scheduler.Cycles += 24;
                // Reads the word at 41871384, eight bytes past FUN_027EE810's entry, dereferences
                // it and adds 392; FUN_037F8CA0 gets this address with R1 = R4.
                ctx.R0 = Loads.Word(41871384);
                ctx.R1 = ctx.R4;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 + 392u;
                Scheduler.Cycles += 4;
                ctx.R14 = 41871372;
                Recomp.PushActiveCall(41871372);
                Funcs.FUN_037F8CA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41871372)) return;
                }
                Scheduler.Cycles += 4;
                // R0 = 1 is the result the caller sees after the epilogue.
                ctx.R0 = 1;
                Funcs.FUN_027EE810(ctx);
                return;
            }

            // 0x027EE810: arm
            public static void FUN_027EE810(RecompContext ctx)
            {
                Recomp.NoteEntry(41871376);
                uint retTarget = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 41871376);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871376); }
                uint t_40 = ctx.R13;
                // Pops six words in the layout FUN_027EE820 pushes them: R4, R5, R6, R7, R8, then
                // the saved LR. R13 then rises by 24.
                ctx.R4 = Memory.Read32(t_40);
                ctx.R5 = Memory.Read32(t_40 + 4u);
                ctx.R6 = Memory.Read32(t_40 + 8u);
                ctx.R7 = Memory.Read32(t_40 + 12u);
                ctx.R8 = Memory.Read32(t_40 + 16u);
                ctx.R14 = Memory.Read32(t_40 + 20u);
                // Takes off the timing saving that CPUTiming gives for six sequential accesses at
                // this stack address.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_40, 6);
                ctx.R13 = t_40 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) == 1);
                // A popped LR that differs from the caller's R14 means control must continue
                // somewhere other than this C# caller.
                if ((ctx.R14 & 0xFFFFFFFEu) != retTarget)
                {
                    // Targets from 41871378 up to 41871383 throw JumpError. For example, 41871380
                    // gives 2 and throws, while a target below 41871378 wraps to a large unsigned
                    // value and passes.
                    if ((ctx.R14 & 0xFFFFFFFEu) - 41871378 < 6) throw Recomp.JumpError("FUN_027EE810", 41871380, ctx.R14);
                    uint __retTarget_29 = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, __retTarget_29, retTarget);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the popped LR, as an ARM BX return
                // selects Thumb or ARM state.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }

            // 0x027EE820: arm
            public static void FUN_027EE820(RecompContext ctx)
            {
                Recomp.NoteEntry(41871392);
                uint retTarget = ctx.R14 & 0xFFFFFFFEu;
                // resumeAt picks the first block to run. 0 is a fresh entry; 1 to 5 match the
                // return addresses of the five calls below, so a resumed run skips everything
                // before its call.
                int resumeAt = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(41871432)) resumeAt = 1;
                    else if (Recomp.TakePendingResume(41871448)) resumeAt = 2;
                    else if (Recomp.TakePendingResume(41871456)) resumeAt = 3;
                    else if (Recomp.TakePendingResume(41871484)) resumeAt = 4;
                    else if (Recomp.TakePendingResume(41871496)) resumeAt = 5;
                }
                if (resumeAt == 0)
                {
                Scheduler.Cycles += 58;
                Recomp.NoteBlock(ctx, 41871392);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871392); }
                uint t_31 = ctx.R13;
                uint t_31_wb = t_31 - 24u;
                // Prologue: stores R4–R8 and LR from R13-24 upward and lowers R13 by 24, the
                // layout both epilogues read back.
                Memory.Write32(t_31_wb, ctx.R4);
                Memory.Write32(t_31_wb + 4u, ctx.R5);
                Memory.Write32(t_31_wb + 8u, ctx.R6);
                Memory.Write32(t_31_wb + 12u, ctx.R7);
                Memory.Write32(t_31_wb + 16u, ctx.R8);
                Memory.Write32(t_31_wb + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_31_wb, 6);
                ctx.R13 = t_31_wb;
                ctx.R3 = Loads.Word(41871624);
                // Incoming arguments move into saved registers: R7 keeps R0, R5 keeps R1 and R6
                // keeps R2. R8 starts at 0 and becomes the fill value and the failure result.
                ctx.R5 = ctx.R1;
                ctx.R1 = Loads.Word(ctx.R3);
                ctx.R7 = ctx.R0;
                // FUN_037F87C8 gets the +392 address built from the word at 41871624 and 58 in R1;
                // its result becomes R4.
                ctx.R0 = ctx.R1 + 392u;
                ctx.R1 = 58;
                ctx.R6 = ctx.R2;
                ctx.R8 = 0;
                Scheduler.Cycles += 4;
                ctx.R14 = 41871432;
                Recomp.PushActiveCall(41871432);
                Funcs.FUN_037F87C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41871432)) return;
                resumeAt = 1;
                }
                if (resumeAt == 1)
                {
                    Scheduler.Cycles += 8;
                    ctx.R4 = ctx.R0;
                    ctx.N = ((int)ctx.R0 < 0);
                    ctx.Z = ctx.R0 == 0;
                    // A non-zero result goes on to the structure setup; zero takes the failure
                    // path.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22;
                        resumeAt = 3;
                    }
                    else
                    {
                        Scheduler.Cycles += 8;
                        // On failure, FUN_027EBBB8 is called with 1, then R0 = R8 = 0 is returned
                        // through the epilogue.
                        ctx.R0 = 1;
                        Scheduler.Cycles += 22;
                        ctx.R14 = 41871448;
                        Recomp.PushActiveCall(41871448);
                        Funcs.FUN_027EBBB8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41871448)) return;
                        resumeAt = 2;
                    }
                }
                if (resumeAt == 2)
                {
                    Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R8;
                    Scheduler.Cycles += 22;
                    uint exitLr = ctx.R14;
                    Funcs.FUN_027EE900(ctx);
                    Recomp.TailJump(ctx, exitLr, retTarget);
                    return;
                }
                if (resumeAt == 3)
                {
                    Scheduler.Cycles += 56;
                    ctx.R0 = 135;
                    // Stores the constants 135 and 21 as halfwords at R4+12 and R4+14.
                    Memory.Write16(ctx.R4 + 12, (ushort)ctx.R0);
                    ctx.R0 = 21;
                    Memory.Write16(ctx.R4 + 14, (ushort)ctx.R0);
                    // FUN_027EAC68 receives R4+16 and the caller's first argument, kept in R7.
                    ctx.R1 = ctx.R7;
                    ctx.R0 = ctx.R4 + 16;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41871484;
                    Recomp.PushActiveCall(41871484);
                    Funcs.FUN_027EAC68(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41871484)) return;
                    resumeAt = 4;
                }
                if (resumeAt == 4)
                {
                    Scheduler.Cycles += 26;
                    // Stores the caller's second argument, cut to 16 bits, at R4+22.
                    Memory.Write16(ctx.R4 + 22, (ushort)ctx.R5);
                    // FUN_027EB898 is called on R6+1, one past the third argument; its result
                    // becomes the loop bound.
                    ctx.R0 = ctx.R6 + 1u;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 41871496;
                    Recomp.PushActiveCall(41871496);
                    Funcs.FUN_027EB898(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41871496)) return;
                }
                // Reached from block 4 or from a resume at 41871496 (resumeAt 5); in both cases R0
                // holds FUN_027EB898's result.
                Scheduler.Cycles += 34;
                // R7 = R6+2 is the base handed to FUN_027EB898 for each index, R5 = 0 starts the
                // index, and R6 = R4+26 is the slot base.
                ctx.R7 = ctx.R6 + 2u;
                // The bound is kept as 16 bits, so a result of 70000 is stored as 4464.
                Memory.Write16(ctx.R4 + 24, (ushort)ctx.R0);
                ctx.R5 = ctx.R8;
                ctx.R6 = ctx.R4 + 26;
                Scheduler.Cycles += 22;
                uint loopLr = ctx.R14;
                Funcs.FUN_027EE8BC(ctx);
                Recomp.TailJump(ctx, loopLr, retTarget);
                return;
            }

            // 0x027EE89C: arm
            public static void static_2_027EE89C(RecompContext ctx)
            {
                Recomp.NoteEntry(41871516);
                uint retTarget = ctx.R14 & 0xFFFFFFFEu;
                int resumeAt = 0;
                if (Recomp.HasPendingResume)
                {
                    // A resume at 41871532 re-enters with FUN_027EB898's result in R0; a resume at
                    // 41871544 leaves only the increment.
                    if (Recomp.TakePendingResume(41871532)) resumeAt = 1;
                    else if (Recomp.TakePendingResume(41871544)) resumeAt = 2;
                }
                if (resumeAt == 0)
                {
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 41871516);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871516); }
                uint a_24 = ctx.R5;
                uint b_24 = 32u;
                var r_24 = a_24 - b_24;
                ctx.N = (int)r_24 < 0;
                ctx.Z = r_24 == 0;
                ctx.C = a_24 >= b_24;
                ctx.V = (int)((a_24 ^ b_24) & (a_24 ^ r_24)) < 0;
                // The index is already 32 while still below the bound, so jump to
                // static_2_027EE8C8 and stop this loop at the 32-slot limit.
                if (ctx.C)
                {
                    Scheduler.Cycles += 22;
                    uint savedLr = ctx.R14;
                    Funcs.static_2_027EE8C8(ctx);
                    Recomp.TailJump(ctx, savedLr, retTarget);
                    return;
                }
                Scheduler.Cycles += 8;
                // Copy step: FUN_027EB898 is called on R7+R5, and its result goes as R1 to
                // FUN_027EB86C on R6+R5.
                ctx.R0 = ctx.R7 + ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 41871532;
                Recomp.PushActiveCall(41871532);
                Funcs.FUN_027EB898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41871532)) return;
                }
                // resumeAt 0 or 1 runs the second call; resumeAt 2 means it has already returned.
                if (resumeAt <= 1)
                {
                Scheduler.Cycles += 12;
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R6 + ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 41871544;
                Recomp.PushActiveCall(41871544);
                Funcs.FUN_027EB86C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41871544)) return;
                }
                Scheduler.Cycles += 4;
                ctx.R5 = ctx.R5 + 1;
                Funcs.FUN_027EE8BC(ctx);
                return;
            }

            // 0x027EE8BC: arm
            public static void FUN_027EE8BC(RecompContext ctx)
            {
                Recomp.NoteEntry(41871548);
                uint retTarget = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 41871548);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871548); }
                // The index is checked against the bound; e.g. a bound of 5 runs the copy for
                // indices 0 to 4, and R5 = 5 exits.
                ctx.R0 = Loads.Halfword(ctx.R4 + 24);
                uint a_26 = ctx.R5;
                uint b_26 = ctx.R0;
                var r_26 = a_26 - b_26;
                ctx.N = (int)r_26 < 0;
                ctx.Z = r_26 == 0;
                ctx.C = a_26 >= b_26;
                ctx.V = (int)((a_26 ^ b_26) & (a_26 ^ r_26)) < 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                    uint loopLr = ctx.R14;
                    Funcs.static_2_027EE89C(ctx);
                    Recomp.TailJump(ctx, loopLr, retTarget);
                    return;
                }
                Scheduler.Cycles += 8;
                // The bound is reached, so the fill loop continues from the current index.
                ctx.R6 = ctx.R4 + 26;
                Scheduler.Cycles += 22;
                uint savedLr = ctx.R14;
                Funcs.FUN_027EE8E0(ctx);
                Recomp.TailJump(ctx, savedLr, retTarget);
                return;
            }

            // 0x027EE8C8: arm
            public static void static_2_027EE8C8(RecompContext ctx)
            {
                Recomp.NoteEntry(41871560);
                uint retTarget = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 41871560);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871560); }
                // Entered when the index reaches 32 first; FUN_027EE8E0 then sees R5 = 32 and
                // skips the fill.
                ctx.R6 = ctx.R4 + 26;
                Scheduler.Cycles += 22;
                uint savedLr = ctx.R14;
                Funcs.FUN_027EE8E0(ctx);
                Recomp.TailJump(ctx, savedLr, retTarget);
                return;
            }

            // 0x027EE8D0: arm
            public static void static_2_027EE8D0(RecompContext ctx)
            {
                Recomp.NoteEntry(41871568);
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41871580))
                {
                Scheduler.Cycles += 12;
                Recomp.NoteBlock(ctx, 41871568);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871568); }
                // Fill step with R8, which FUN_027EE820 set to 0.
                ctx.R1 = ctx.R8;
                ctx.R0 = ctx.R6 + ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 41871580;
                Recomp.PushActiveCall(41871580);
                Funcs.FUN_027EB86C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41871580)) return;
                }
                Scheduler.Cycles += 4;
                // Advance the index and re-test; each iteration nests one more C# call.
                ctx.R5 = ctx.R5 + 1;
                Funcs.FUN_027EE8E0(ctx);
                return;
            }

            // 0x027EE8E0: arm
            public static void FUN_027EE8E0(RecompContext ctx)
            {
                Recomp.NoteEntry(41871584);
                uint retTarget = ctx.R14 & 0xFFFFFFFEu;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41871612))
                {
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 41871584);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871584); }
                uint a_24 = ctx.R5;
                uint b_24 = 32u;
                var r_24 = a_24 - b_24;
                ctx.N = (int)r_24 < 0;
                ctx.Z = r_24 == 0;
                ctx.C = a_24 >= b_24;
                ctx.V = (int)((a_24 ^ b_24) & (a_24 ^ r_24)) < 0;
                // Below 32 the fill goes on; with a bound of 5, indices 5 to 31 are filled, 27
                // calls.
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22;
                    uint savedLr = ctx.R14;
                    Funcs.static_2_027EE8D0(ctx);
                    Recomp.TailJump(ctx, savedLr, retTarget);
                    return;
                }
                Scheduler.Cycles += 24;
                // The same +392 address used for FUN_037F87C8, read through the word at 41871624,
                // with R4 as the second argument.
                ctx.R0 = Loads.Word(41871624);
                ctx.R1 = ctx.R4;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 + 392u;
                Scheduler.Cycles += 4;
                ctx.R14 = 41871612;
                Recomp.PushActiveCall(41871612);
                Funcs.FUN_037F8CA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41871612)) return;
                }
                Scheduler.Cycles += 4;
                // R0 = 1 is returned through the FUN_027EE900 epilogue.
                ctx.R0 = 1;
                Funcs.FUN_027EE900(ctx);
                return;
            }

            // 0x027EE900: arm
            public static void FUN_027EE900(RecompContext ctx)
            {
                Recomp.NoteEntry(41871616);
                uint retTarget = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 41871616);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41871616); }
                uint t_40 = ctx.R13;
                // Restores R4–R8 and LR from the block FUN_027EE820 pushed and raises R13 by 24.
                ctx.R4 = Memory.Read32(t_40);
                ctx.R5 = Memory.Read32(t_40 + 4u);
                ctx.R6 = Memory.Read32(t_40 + 8u);
                ctx.R7 = Memory.Read32(t_40 + 12u);
                ctx.R8 = Memory.Read32(t_40 + 16u);
                ctx.R14 = Memory.Read32(t_40 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t_40, 6);
                ctx.R13 = t_40 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) == 1);
                // A popped LR other than the caller's return target is followed with IndirectJump
                // and TailJump.
                if ((ctx.R14 & 0xFFFFFFFEu) != retTarget)
                {
                    // Targets from 41871618 up to 41871623 throw JumpError instead of being
                    // followed; lower targets wrap and pass.
                    if ((ctx.R14 & 0xFFFFFFFEu) - 41871618 < 6) throw Recomp.JumpError("FUN_027EE900", 41871620, ctx.R14);
                    uint __retTarget_29 = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, __retTarget_29, retTarget);
                }
                // Bit 0 of the popped LR sets the CPSR T bit, choosing Thumb or ARM state for the
                // return.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
