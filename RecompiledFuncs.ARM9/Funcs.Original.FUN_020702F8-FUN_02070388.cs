/*
 * Runs two functions translated from ARM9 Thumb code, each as a loop over a switch in which every
 * case is one basic block named by its address, and each block first adds its fetch, jump and
 * memory cycles to Scheduler.Cycles. FUN_020702F8 takes an object in R0, walks a two-level table
 * it points to, calls FUN_02070388 on selected table words, then passes several fields and the
 * object itself to other functions and returns the object in R0. FUN_02070388 calls a code address
 * through each element of a strided block and then passes the block to FUN_02026CE8. Both keep the
 * guest stack in memory through R13, and both can resume at a block recorded before an unwind.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Block addresses where FUN_020702F8 can restart after an unwind; they are tried in this
        /// order, and the first one Recomp.TakePendingResume accepts becomes the starting block.
        /// </summary>
        private static readonly uint[] FUN_020702F8_resumePoints =
        {
            34013970u, 34013986u, 34014000u, 34014018u, 34014020u, 34014028u,
            34014042u, 34014048u, 34014054u, 34014064u, 34014072u, 34014078u,
        };

        /// <summary>
        /// Block addresses inside FUN_020702F8 that a popped return address may point at; such a
        /// return goes on at that block of the switch rather than leaving the method.
        /// </summary>
        private static readonly uint[] FUN_020702F8_returnTargets =
        {
            34013970u, 34013986u, 34014000u, 34014020u, 34014028u, 34014048u, 34014064u, 34014072u,
        };

        /// <summary>
        /// Restart blocks for FUN_02070388, used the same way as the list for FUN_020702F8.
        /// </summary>
        private static readonly uint[] FUN_02070388_resumePoints =
        {
            34014096u, 34014104u, 34014112u, 34014116u, 34014126u,
        };

        /// <summary>
        /// Blocks inside FUN_02070388 where a popped return address goes on within the method.
        /// </summary>
        private static readonly uint[] FUN_02070388_returnTargets =
        {
            34014104u, 34014112u, 34014116u,
        };

        /// <summary>
        /// Takes an object pointer in R0 and keeps it in R5 for the whole call. It writes a fixed
        /// word at offset 0, and only if bit 0 of the word at +28 is set does it run the cleanup at
        /// +48, +52, +40 and +36 and clear that bit. It always ends by calling FUN_020250AC with
        /// the object and returns the same pointer in R0. The saved R1 to R7 and R14 are restored
        /// at the end.
        /// </summary>
        public static void FUN_020702F8(RecompContext ctx)
        {
            Recomp.NoteEntry(34013944u);
            // The caller's return address with the Thumb bit masked off; the exit block compares
            // the popped address with it to tell a plain return from a jump elsewhere.
            uint FUN_020702F8_start = ctx.R14 & ~1u;
            uint block = 34013944u;
            // With no resume pending, execution starts at the entry block 34013944.
            if (Recomp.HasPendingResume)
            {
                foreach (uint resume in FUN_020702F8_resumePoints)
                {
                    if (Recomp.TakePendingResume(resume))
                    {
                        block = resume;
                        break;
                    }
                }
            }
            // Each case sets block to the next address and breaks out of the switch, so this loop
            // goes on until a block returns; a block with no matching case also returns.
            while (true)
            {
                switch (block)
                {
                    case 34013944u:
                    {
                        // Block 0x020702f8
                        Scheduler.Cycles += CPUTiming.FetchCycles(34013920u, 4, true) + CPUTiming.FetchCycles(34013952u, 4, true);
                        // Polling for events happens only here, at the block that sets the
                        // inner-loop count and at the body of the inner loop, so the time inside
                        // the loops is still checked against Scheduler.NextEvent.
                        Recomp.NoteBlock(ctx, 34013944u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34013944u);
                        // Pushes R1 to R7 and R14 as eight words below the old R13, from lowest
                        // address up, and then lowers R13 by 32. The exit block pops the same
                        // frame, so the two must stay in step.
                        uint cse1 = ctx.R13;
                        uint cse2 = cse1 - 32u;
                        Memory.Write32(cse2, ctx.R1);
                        Memory.Write32(cse2 + 4u, ctx.R2);
                        Memory.Write32(cse2 + 8u, ctx.R3);
                        Memory.Write32(cse2 + 12u, ctx.R4);
                        Memory.Write32(cse2 + 16u, ctx.R5);
                        Memory.Write32(cse2 + 20u, ctx.R6);
                        Memory.Write32(cse2 + 24u, ctx.R7);
                        Memory.Write32(cse2 + 28u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(cse2, 8, true);
                        ctx.R13 = cse1 - 32u;
                        // R5 holds the object for all later blocks. Callees don't change it
                        // because it is saved and restored around each call, so code after a call
                        // can go on reading its fields.
                        ctx.R5 = ctx.R0;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34014084u);
                        // Stores the constant 34611476 into the object's first word before any
                        // other field is read.
                        ctx.R0 = 34611476u;
                        Memory.Write32(ctx.R5, ctx.R0);
                        // The shift left by 31 and back keeps only bit 0 of the word at +28. For
                        // 0x5 this gives 0x80000000 and then 1, so the cleanup runs. For 0x4 it
                        // gives 0 and control jumps straight to the final call at 34014072.
                        ctx.R0 = Loads.Word(ctx.R5 + 28u);
                        ctx.R0 = ctx.R0 << 31;
                        uint cse3 = ctx.R0 >> 31;
                        ctx.Z = cse3 == 0u;
                        ctx.R0 = cse3;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34014072u, true);
                            block = 34014072u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34013952u, 3, true);
                        // A zero word at +48 skips the call. Any other value is passed to
                        // FUN_02026CE8 in R0.
                        ctx.R0 = Loads.Word(ctx.R5 + 48u);
                        uint cse4 = ctx.R0;
                        uint cse5 = 0u;
                        uint cse6 = cse4 - cse5;
                        ctx.N = (int)cse6 < 0;
                        ctx.Z = cse6 == 0u;
                        ctx.C = cse4 >= cse5;
                        ctx.V = (int)((cse4 ^ cse5) & (cse4 ^ cse6)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34013970u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34013952u, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                            // The return address is the next block with bit 0 set for Thumb.
                            // PushActiveCall and PopActiveCall wrap the direct call, each with the
                            // same block address.
                            ctx.R14 = 34013971u;
                            Recomp.PushActiveCall(34013970u);
                            Funcs.FUN_02026CE8(ctx);
                            Recomp.PopActiveCall();
                            // If the callee started an unwind and that unwind can't resume here,
                            // this method leaves at once. Otherwise execution goes on at the block
                            // after the call.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34013970u)) return;
                        }
                        block = 34013970u;
                        break;
                    }
                    case 34013970u:
                    {
                        // Block 0x02070312
                        Scheduler.Cycles += CPUTiming.FetchCycles(34013952u, 3, true);
                        // The table pointer at +52 comes first. When it is zero, both loops and
                        // the two FUN_02026CE8 calls are skipped and control goes to 34014048.
                        ctx.R0 = Loads.Word(ctx.R5 + 52u);
                        uint cse1 = ctx.R0;
                        uint cse2 = 0u;
                        uint cse3 = cse1 - cse2;
                        ctx.N = (int)cse3 < 0;
                        ctx.Z = cse3 == 0u;
                        ctx.C = cse1 >= cse2;
                        ctx.V = (int)((cse1 ^ cse2) & (cse1 ^ cse3)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34014048u, true);
                            block = 34014048u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34013952u, 4, true) + CPUTiming.FetchCycles(34013984u, 1, true);
                        // The outer loop count is the word that the pointer at +40 points to. It
                        // is kept in the frame at R13+4 because R0 is reused, and R6 starts from
                        // zero as the outer index.
                        ctx.R0 = Loads.Word(ctx.R5 + 40u);
                        ctx.R6 = 0u;
                        ctx.R0 = Loads.Word(ctx.R0);
                        Memory.Write32(ctx.R13 + 4u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34014028u, true);
                        block = 34014028u;
                        break;
                    }
                    case 34013986u:
                    {
                        // Block 0x02070322
                        Scheduler.Cycles += CPUTiming.FetchCycles(34013984u, 7, true);
                        Recomp.NoteBlock(ctx, 34013986u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34013986u);
                        ctx.R0 = Loads.Word(ctx.R5 + 52u);
                        // R7 is the byte offset of outer entry R6 in the table at +52. For
                        // example, R6 = 2 gives 8. The inner block reads R7 again, so it must stay
                        // unchanged until R6 next moves.
                        ctx.R7 = ctx.R6 << 2;
                        ctx.R0 = Loads.Word(ctx.R0 + ctx.R7);
                        // The inner index starts at 1, not 0, so item 0 of each entry is never
                        // passed on. The inner count, the word at entry+4, is stored at R13.
                        ctx.R4 = 1u;
                        ctx.R0 = Loads.Word(ctx.R0 + 4u);
                        Memory.Write32(ctx.R13, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34014020u, true);
                        block = 34014020u;
                        break;
                    }
                    case 34014000u:
                    {
                        // Block 0x02070330
                        Scheduler.Cycles += CPUTiming.FetchCycles(34013984u, 8, true) + CPUTiming.FetchCycles(34014016u, 1, true);
                        Recomp.NoteBlock(ctx, 34014000u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34014000u);
                        ctx.R0 = Loads.Word(ctx.R5 + 52u);
                        // The entry is loaded again because the call at the end of the previous
                        // pass overwrote R0 and R1.
                        ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R0 + 8u);
                        // Items are 80 bytes apart starting at the word at entry+8. With that word
                        // 0x2000 and R4 = 2, R0 becomes 0x20A0, and the word at 0x20A8 is what
                        // FUN_02070388 receives.
                        ctx.R0 = 80u;
                        ctx.R0 = ctx.R4 * ctx.R0;
                        uint cse1 = ctx.R1;
                        uint cse2 = ctx.R0;
                        uint cse3 = cse1 + cse2;
                        ctx.N = (int)cse3 < 0;
                        ctx.Z = cse3 == 0u;
                        ctx.C = cse3 < cse1;
                        ctx.V = (int)((cse1 ^ cse3) & (cse2 ^ cse3)) < 0;
                        ctx.R0 = cse3;
                        ctx.R0 = Loads.Word(ctx.R0 + 8u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34014088u, true);
                        ctx.R14 = 34014019u;
                        Recomp.PushActiveCall(34014018u);
                        Funcs.FUN_02070388(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34014018u)) return;
                        block = 34014018u;
                        break;
                    }
                    case 34014018u:
                    {
                        // Block 0x02070342
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014016u, 1, true);
                        // Moves to the next item and falls through to the inner loop test.
                        ctx.R4 = ctx.R4 + 1u;
                        block = 34014020u;
                        break;
                    }
                    case 34014020u:
                    {
                        // Block 0x02070344
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014016u, 3, true);
                        // Unsigned test of R4 against the inner count at R13: the loop runs while
                        // R4 is below it. With a count of 0 or 1 the body never runs, and a count
                        // of 3 gives calls for items 1 and 2.
                        ctx.R0 = Loads.Word(ctx.R13);
                        uint cse1 = ctx.R4;
                        uint cse2 = ctx.R0;
                        ctx.C = cse1 >= cse2;
                        if (!ctx.C)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34014000u, true);
                            block = 34014000u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014016u, 1, true);
                        // When an entry's items are done, the outer index moves on and control
                        // falls into the outer loop test.
                        ctx.R6 = ctx.R6 + 1u;
                        block = 34014028u;
                        break;
                    }
                    case 34014028u:
                    {
                        // Block 0x0207034c
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014016u, 3, true);
                        // Unsigned test of R6 against the count at R13+4. A count of zero runs no
                        // entry, and a count of 3 visits entries 0, 1 and 2.
                        ctx.R0 = Loads.Word(ctx.R13 + 4u);
                        uint cse1 = ctx.R6;
                        uint cse2 = ctx.R0;
                        uint cse3 = cse1 - cse2;
                        ctx.N = (int)cse3 < 0;
                        ctx.Z = cse3 == 0u;
                        ctx.C = cse1 >= cse2;
                        ctx.V = (int)((cse1 ^ cse2) & (cse1 ^ cse3)) < 0;
                        if (!ctx.C)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34013986u, true);
                            block = 34013986u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014016u, 4, true);
                        // After both loops, the first word of the table at +52 goes to
                        // FUN_02026CE8 on its own.
                        ctx.R0 = Loads.Word(ctx.R5 + 52u);
                        ctx.R0 = Loads.Word(ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                        ctx.R14 = 34014043u;
                        Recomp.PushActiveCall(34014042u);
                        Funcs.FUN_02026CE8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34014042u)) return;
                        block = 34014042u;
                        break;
                    }
                    case 34014042u:
                    {
                        // Block 0x0207035a
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014016u, 3, true);
                        // Then the table pointer at +52 itself goes to FUN_02026CE8. It is
                        // reloaded from the object because R0 was clobbered by the call before.
                        ctx.R0 = Loads.Word(ctx.R5 + 52u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                        ctx.R14 = 34014049u;
                        Recomp.PushActiveCall(34014048u);
                        Funcs.FUN_02026CE8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34014048u)) return;
                        block = 34014048u;
                        break;
                    }
                    case 34014048u:
                    {
                        // Block 0x02070360
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014048u, 3, true);
                        // The pointer at +40, whose first word set the outer count, goes to
                        // FUN_0202F6B4. This block is reached whether or not the table at +52 was
                        // present.
                        ctx.R0 = Loads.Word(ctx.R5 + 40u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33748660u, true);
                        ctx.R14 = 34014055u;
                        Recomp.PushActiveCall(34014054u);
                        Funcs.FUN_0202F6B4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34014054u)) return;
                        block = 34014054u;
                        break;
                    }
                    case 34014054u:
                    {
                        // Block 0x02070366
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014048u, 3, true);
                        // A zero word at +36 skips the call. Otherwise FUN_0202F410 receives it in
                        // R0.
                        ctx.R0 = Loads.Word(ctx.R5 + 36u);
                        uint cse1 = ctx.R0;
                        uint cse2 = 0u;
                        uint cse3 = cse1 - cse2;
                        ctx.N = (int)cse3 < 0;
                        ctx.Z = cse3 == 0u;
                        ctx.C = cse1 >= cse2;
                        ctx.V = (int)((cse1 ^ cse2) & (cse1 ^ cse3)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34014064u, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34014048u, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(33747984u, true);
                            ctx.R14 = 34014065u;
                            Recomp.PushActiveCall(34014064u);
                            Funcs.FUN_0202F410(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34014064u)) return;
                        }
                        block = 34014064u;
                        break;
                    }
                    case 34014064u:
                    {
                        // Block 0x02070370
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014048u, 4, true);
                        // Clears bit 0 of the word at +28 and keeps the other bits; for example,
                        // 0x5 becomes 0x4. This is the same bit that chose whether this cleanup
                        // would run.
                        ctx.R1 = Loads.Word(ctx.R5 + 28u);
                        ctx.R0 = 1u;
                        ctx.R1 = ctx.R1 & ~ctx.R0;
                        Memory.Write32(ctx.R5 + 28u, ctx.R1);
                        block = 34014072u;
                        break;
                    }
                    case 34014072u:
                    {
                        // Block 0x02070378
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014048u, 3, true);
                        // Adding zero copies the object into R0 and sets the flags as the Thumb
                        // move does. Both paths, cleanup or not, meet here.
                        uint cse1 = ctx.R5;
                        uint cse2 = 0u;
                        uint cse3 = cse1 + cse2;
                        ctx.N = (int)cse3 < 0;
                        ctx.Z = cse3 == 0u;
                        ctx.C = cse3 < cse1;
                        ctx.V = (int)((cse1 ^ cse3) & (cse2 ^ cse3)) < 0;
                        ctx.R0 = cse3;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33706156u, true);
                        ctx.R14 = 34014079u;
                        Recomp.PushActiveCall(34014078u);
                        Funcs.FUN_020250AC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34014078u)) return;
                        block = 34014078u;
                        break;
                    }
                    case 34014078u:
                    {
                        // Block 0x0207037e
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34014048u, 1, true) + CPUTiming.FetchCycles(34014080u, 1, true);
                        // R0 is set to the object again, so the method returns its own argument
                        // and drops whatever FUN_020250AC left in R0.
                        uint cse1 = ctx.R5;
                        uint cse2 = 0u;
                        uint cse3 = cse1 + cse2;
                        ctx.N = (int)cse3 < 0;
                        ctx.Z = cse3 == 0u;
                        ctx.C = cse3 < cse1;
                        ctx.V = (int)((cse1 ^ cse3) & (cse2 ^ cse3)) < 0;
                        ctx.R0 = cse3;
                        uint cse4 = ctx.R13;
                        uint cse5 = cse4;
                        // Pops the eight words pushed at entry. The eighth word is the return
                        // address, and R13 goes back up by 32.
                        ctx.R1 = Memory.Read32(cse5);
                        ctx.R2 = Memory.Read32(cse5 + 4u);
                        ctx.R3 = Memory.Read32(cse5 + 8u);
                        ctx.R4 = Memory.Read32(cse5 + 12u);
                        ctx.R5 = Memory.Read32(cse5 + 16u);
                        ctx.R6 = Memory.Read32(cse5 + 20u);
                        ctx.R7 = Memory.Read32(cse5 + 24u);
                        uint cse6 = Memory.Read32(cse5 + 28u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(cse5, 8, false);
                        ctx.R13 = cse4 + 32u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(cse6, (cse6 & 1u) != 0u); // return
                        uint target = cse6 & ~1u;
                        // A target equal to the caller's return address is the normal return,
                        // which only updates the Thumb state and leaves.
                        if (target != FUN_020702F8_start)
                        {
                            // A target at one of this method's own block addresses goes on at that
                            // block instead of leaving.
                            if (Array.IndexOf(FUN_020702F8_returnTargets, target) >= 0)
                            {
                                block = target;
                                continue;
                            }
                            // Any other target from 34013946 to 34014087 would land between blocks
                            // of this method, so it is raised as a jump error. For example,
                            // 34013990 gives 44, which is below 142.
                            if (target - 34013946u < 142u) throw Recomp.JumpError("FUN_020702F8", 34014080u, cse6);
                            // Targets outside the method are run through Recomp.IndirectJump and
                            // then Recomp.TailJump, which is handed the R14 held before that jump
                            // and this method's start value.
                            uint savedReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, cse6);
                            Recomp.TailJump(ctx, savedReturn, FUN_020702F8_start);
                        }
                        // Bit 5 of CPSR is the Thumb state bit, and it is set from bit 0 of the
                        // return address before returning.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((cse6 & 1u) << 5), 255);
                        return;
                    }
                    // A block value with no case ends the method without popping the frame.
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Takes a pointer in R0 and keeps it in R7. FUN_02026E04 returns, through R0, a record
        /// whose first word is the element stride and second word the element count. For each
        /// element, starting at the pointer itself, it calls the code address found two loads away
        /// with R0 set to that element. It ends by passing the pointer to FUN_02026CE8.
        /// </summary>
        public static void FUN_02070388(RecompContext ctx)
        {
            Recomp.NoteEntry(34014088u);
            uint FUN_02070388_start = ctx.R14 & ~1u;
            uint block = 34014088u;
            if (Recomp.HasPendingResume)
            {
                foreach (uint resume in FUN_02070388_resumePoints)
                {
                    if (Recomp.TakePendingResume(resume))
                    {
                        block = resume;
                        break;
                    }
                }
            }
            while (true)
            {
                switch (block)
                {
                    case 34014088u:
                    {
                        // Block 0x02070388
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014080u, 4, true);
                        Recomp.NoteBlock(ctx, 34014088u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34014088u);
                        // Pushes R3 to R7 and R14 as six words and lowers R13 by 24; the exit
                        // block pops exactly this frame.
                        uint cse1 = ctx.R13;
                        uint cse2 = cse1 - 24u;
                        Memory.Write32(cse2, ctx.R3);
                        Memory.Write32(cse2 + 4u, ctx.R4);
                        Memory.Write32(cse2 + 8u, ctx.R5);
                        Memory.Write32(cse2 + 12u, ctx.R6);
                        Memory.Write32(cse2 + 16u, ctx.R7);
                        Memory.Write32(cse2 + 20u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(cse2, 6, true);
                        ctx.R13 = cse1 - 24u;
                        // R7 keeps the original R0 across both calls; the add of zero only copies
                        // it and sets the flags.
                        uint cse3 = ctx.R0;
                        uint cse4 = 0u;
                        uint cse5 = cse3 + cse4;
                        ctx.N = (int)cse5 < 0;
                        ctx.Z = cse5 == 0u;
                        ctx.C = cse5 < cse3;
                        ctx.V = (int)((cse3 ^ cse5) & (cse4 ^ cse5)) < 0;
                        ctx.R7 = cse5;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                        ctx.R14 = 34014097u;
                        Recomp.PushActiveCall(34014096u);
                        // R0 still holds the original pointer here, so FUN_02026E04 receives the
                        // same value that R7 saved.
                        Funcs.FUN_02026E04(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34014096u)) return;
                        block = 34014096u;
                        break;
                    }
                    case 34014096u:
                    {
                        // Block 0x02070390
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014080u, 4, true);
                        // R4 walks the elements from the original pointer. R6 is the stride and R5
                        // the number left, both read from the record returned in R0.
                        ctx.R4 = ctx.R7;
                        ctx.R6 = Loads.Word(ctx.R0);
                        ctx.R5 = Loads.Word(ctx.R0 + 4u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34014116u, true);
                        block = 34014116u;
                        break;
                    }
                    case 34014104u:
                    {
                        // Block 0x02070398
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014080u, 4, true);
                        Recomp.NoteBlock(ctx, 34014104u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34014104u);
                        uint cse1 = ctx.R4;
                        uint cse2 = 0u;
                        uint cse3 = cse1 + cse2;
                        ctx.N = (int)cse3 < 0;
                        ctx.Z = cse3 == 0u;
                        ctx.C = cse3 < cse1;
                        ctx.V = (int)((cse1 ^ cse3) & (cse2 ^ cse3)) < 0;
                        ctx.R0 = cse3;
                        // The element's first word is a pointer, and the word it points to is the
                        // code address that is called. The element itself stays in R0 as the
                        // argument.
                        ctx.R1 = Loads.Word(ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R1);
                        uint cse4 = ctx.R1;
                        ctx.R14 = 34014113u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(cse4, (cse4 & 1u) != 0u);
                        ctx.R14 = 34014113u;
                        // The address is resolved at run time through Recomp.LookupFunc. Unlike
                        // the direct calls, it has no PushActiveCall wrapper, but an unwind is
                        // still checked afterward.
                        Recomp.LookupFunc(cse4).Invoke(ctx);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34014112u)) return;
                        block = 34014112u;
                        break;
                    }
                    case 34014112u:
                    {
                        // Block 0x020703a0
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014112u, 2, true);
                        // Steps to the next element and counts one down. With the pointer at
                        // 0x1000, a stride of 12 and a count of 3, the calls get 0x1000, 0x100C
                        // and 0x1018.
                        ctx.R4 = ctx.R4 + ctx.R6;
                        ctx.R5 = ctx.R5 - 1u;
                        block = 34014116u;
                        break;
                    }
                    case 34014116u:
                    {
                        // Block 0x020703a4
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014112u, 2, true);
                        // The count is tested before each call, so a count of zero makes no call.
                        // The loop ends only when R5 reaches exactly zero.
                        uint cse1 = ctx.R5;
                        ctx.Z = cse1 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34014104u, true);
                            block = 34014104u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34014112u, 3, true);
                        // After the loop, the original pointer from R7 goes to FUN_02026CE8, and
                        // R0 from that call is left as this method's result.
                        uint cse2 = ctx.R7;
                        uint cse3 = 0u;
                        uint cse4 = cse2 + cse3;
                        ctx.N = (int)cse4 < 0;
                        ctx.Z = cse4 == 0u;
                        ctx.C = cse4 < cse2;
                        ctx.V = (int)((cse2 ^ cse4) & (cse3 ^ cse4)) < 0;
                        ctx.R0 = cse4;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                        ctx.R14 = 34014127u;
                        Recomp.PushActiveCall(34014126u);
                        Funcs.FUN_02026CE8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34014126u)) return;
                        block = 34014126u;
                        break;
                    }
                    case 34014126u:
                    {
                        // Block 0x020703ae
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34014112u, 1, true);
                        // Pops the six words pushed at entry; the sixth is the return address, and
                        // R13 goes back up by 24.
                        uint cse1 = ctx.R13;
                        uint cse2 = cse1;
                        ctx.R3 = Memory.Read32(cse2);
                        ctx.R4 = Memory.Read32(cse2 + 4u);
                        ctx.R5 = Memory.Read32(cse2 + 8u);
                        ctx.R6 = Memory.Read32(cse2 + 12u);
                        ctx.R7 = Memory.Read32(cse2 + 16u);
                        uint cse3 = Memory.Read32(cse2 + 20u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(cse2, 6, false);
                        ctx.R13 = cse1 + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(cse3, (cse3 & 1u) != 0u); // return
                        uint target = cse3 & ~1u;
                        // Exit handling is the same as in FUN_020702F8. A target equal to the
                        // caller's address returns, a listed block address continues here, and any
                        // other target goes through Recomp.IndirectJump and Recomp.TailJump.
                        if (target != FUN_02070388_start)
                        {
                            if (Array.IndexOf(FUN_02070388_returnTargets, target) >= 0)
                            {
                                block = target;
                                continue;
                            }
                            // Targets from 34014090 to 34014127 fall between this method's blocks
                            // and raise a jump error; for example, 34014100 gives 10.
                            if (target - 34014090u < 38u) throw Recomp.JumpError("FUN_02070388", 34014126u, cse3);
                            uint savedReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, cse3);
                            Recomp.TailJump(ctx, savedReturn, FUN_02070388_start);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((cse3 & 1u) << 5), 255);
                        return;
                    }
                    // A block value with no case returns without popping the frame.
                    default:
                        return;
                }
            }
        }
    }
}
