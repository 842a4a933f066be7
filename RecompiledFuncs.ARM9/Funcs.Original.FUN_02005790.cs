/*
 * Runs one Thumb routine of the ARM9 program against the shared RecompContext registers, Memory
 * and the scheduler's Cycles counter, with R4 fixed at the data block 0x02113e34. It saves R4–R6
 * and LR, keeps the argument in R6 and a value returned by FUN_02004984 in R5, then compares the
 * word at 0x02113e38 with the result of FUN_02005C24. If they are equal and bit 0 of the argument
 * is clear, it passes R5 to FUN_02004998 and returns 0; if bit 0 is set, it loops through
 * FUN_02004998, FUN_02004A00 with 50 and FUN_02004984 until they differ. Once they differ, it
 * takes the next entry from a word table at 0x02113e58, appends that entry's linked chain to a
 * list whose ends are kept in the block, updates two counters, passes R5 to FUN_02004998 and
 * returns the entry. Every call is wrapped by PushActiveCall/PopActiveCall and followed by a
 * resume label, so the scheduler can unwind out of a callee and later re-enter here through the
 * pending-resume checks at the top.
 */
#pragma warning disable CS8981, CS0199

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in R0 and returns its result in R0. R4, R5, R6 and the return address
        /// go through the stack frame built below and are popped again on both return paths.
        /// </summary>
        public static void FUN_02005790(RecompContext ctx)
        {
            NoteEntry((uint)0x02005790);
            var restoreLR = ctx.R14 & ~1u; // LR saved at function entry (T flag may be set by BLX caller)
            // When the scheduler is re-entering after an unwind, each TakePendingResume tests one
            // label that follows a call. The match jumps straight to that label, so the prologue
            // and the calls before it are not run again.
            if (HasPendingResume)
            {
                if (TakePendingResume((uint)0x0200579a)) goto block_0200579a;
                if (TakePendingResume((uint)0x020057a6)) goto block_020057a6;
                if (TakePendingResume((uint)0x020057ae)) goto block_020057ae;
                if (TakePendingResume((uint)0x020057b4)) goto block_020057b4;
                if (TakePendingResume((uint)0x020057ba)) goto block_020057ba;
                if (TakePendingResume((uint)0x020057be)) goto block_020057be;
                if (TakePendingResume((uint)0x020057c4)) goto block_020057c4;
                if (TakePendingResume((uint)0x020057cc)) goto block_020057cc;
                if (TakePendingResume((uint)0x020057d0)) goto block_020057d0;
                if (TakePendingResume((uint)0x020057dc)) goto block_020057dc;
                if (TakePendingResume((uint)0x020057e0)) goto block_020057e0;
                if (TakePendingResume((uint)0x020057f4)) goto block_020057f4;
                if (TakePendingResume((uint)0x020057fc)) goto block_020057fc;
                if (TakePendingResume((uint)0x02005804)) goto block_02005804;
                if (TakePendingResume((uint)0x0200580e)) goto block_0200580e;
                if (TakePendingResume((uint)0x02005810)) goto block_02005810;
                if (TakePendingResume((uint)0x02005824)) goto block_02005824;
            }
            Cycles += CPUTiming.FetchCycles(0x02005780, 5, true);
            // Entry is one of three check points, along with the two loop heads. Once Cycles
            // reaches NextEvent, pending events are handled before the body runs.
            NoteBlock(ctx, (uint)0x02005790);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, (uint)0x02005790);
            }
            {
                // Pushes R4, R5, R6 and LR at ascending addresses below the old SP: R4 at the new
                // SP and the return address at SP+12. Both epilogues read the words back in this
                // same order.
                uint stackBase = ctx.R13;
                uint frame = stackBase - 0x10;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R5);
                Memory.Write32(frame + 8, ctx.R6);
                Memory.Write32(frame + 12, ctx.R14);
                // The four stores are timed as one sequential block, and the value from
                // SequentialSaving is taken off Cycles.
                Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = stackBase - 0x10;
            }
            Cycles += CPUTiming.ReadWordCycles(0x02005828);
            // R4 stays at this block base until return; the code reads fields at +0, +4, +16, +20
            // and +28. The literal comes from 0x02005828, which is why that word's read cycles are
            // charged.
            ctx.R4 = 0x02113e34;
            {
                // Flag-setting move of the argument into R6. Adding zero always clears C and V,
                // and sets N and Z from the value itself.
                uint lhs = ctx.R0;
                uint rhs = 0;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result)) >> 31 != 0;
                ctx.R6 = result;
            }
            Cycles += CPUTiming.JumpCycles(0x02004984, false);
            // The return address carries bit 0 for Thumb. 0x0200579a is both the label after the
            // call and the key a suspended callee resumes at.
            ctx.R14 = (uint)0x0200579b;
            PushActiveCall((uint)0x0200579a);
            Funcs.FUN_02004984(ctx);
            PopActiveCall();
            // If a callee started an unwind and this call site is not the resume target, the
            // method returns at once without popping its emulated frame.
            if (IsUnwinding && !TryResumeAt((uint)0x0200579a)) return;
            block_0200579a: ;
            Cycles += CPUTiming.FetchCycles(0x02005780, 3, true) + CPUTiming.FetchCycles(0x020057a0, 1, true);
            {
                // R5 holds the FUN_02004984 result and is what every later FUN_02004998 call
                // receives. Only C and V are written here because the AND below rewrites N and Z.
                uint lhs = ctx.R0;
                uint rhs = 0;
                uint result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result)) >> 31 != 0;
                ctx.R5 = result;
            }
            ctx.R0 = 1;
            {
                // Tests bit 0 of the argument. With argument 6 the AND gives 0, so Z sends control
                // to 0x020057cc. With argument 7 it gives 1 and the waiting path runs.
                uint result = ctx.R0 & ctx.R6;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020057cc, true);
                goto block_020057cc;
            }
            Cycles += CPUTiming.FetchCycles(0x020057a0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02005c24, true);
            ctx.R14 = (uint)0x020057a7;
            PushActiveCall((uint)0x020057a6);
            Funcs.FUN_02005C24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt((uint)0x020057a6)) return;
            block_020057a6: ;
            Cycles += CPUTiming.FetchCycles(0x020057a0, 3, true);
            // Compares the word at R4+4 with the value FUN_02005C24 returned. Only Z is computed
            // because only equality is used.
            ctx.R1 = Word((ctx.R4 + 4u));
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020057e0, true);
                goto block_020057e0;
            }
            Cycles += CPUTiming.FetchCycles(0x020057a0, 1, true);
            // R6 is overwritten with the constant 50 that is later passed to FUN_02004A00. The
            // argument is not read again on this path.
            ctx.R6 = 50u;
        block_020057ae: ;
            Cycles += CPUTiming.FetchCycles(0x020057a0, 3, true);
            // Loop head: pending events are checked on every pass rather than only after the loop
            // ends.
            NoteBlock(ctx, (uint)0x020057ae);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, (uint)0x020057ae);
            }
            {
                // Hands the current R5 to FUN_02004998 at the start of each pass.
                uint lhs = ctx.R5;
                uint rhs = 0;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = (uint)0x020057b5;
            PushActiveCall((uint)0x020057b4);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt((uint)0x020057b4)) return;
            block_020057b4: ;
            Cycles += CPUTiming.FetchCycles(0x020057a0, 3, true);
            {
                // Passes the value in R6, set to 50 before the loop, to FUN_02004A00.
                uint lhs = ctx.R6;
                uint rhs = 0;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(0x02004a00, true);
            ctx.R14 = (uint)0x020057bb;
            PushActiveCall((uint)0x020057ba);
            Funcs.FUN_02004A00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt((uint)0x020057ba)) return;
            block_020057ba: ;
            Cycles += CPUTiming.FetchCycles(0x020057a0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = (uint)0x020057bf;
            PushActiveCall((uint)0x020057be);
            Funcs.FUN_02004984(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt((uint)0x020057be)) return;
            block_020057be: ;
            Cycles += CPUTiming.FetchCycles(0x020057a0, 1, true) + CPUTiming.FetchCycles(0x020057c0, 2, true);
            {
                // A fresh FUN_02004984 result replaces R5 on each pass. The later FUN_02004998
                // call after the list update therefore gets the value from the last pass.
                uint lhs = ctx.R0;
                uint rhs = 0;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result)) >> 31 != 0;
                ctx.R5 = result;
            }
            Cycles += CPUTiming.JumpCycles(0x02005c24, true);
            ctx.R14 = (uint)0x020057c5;
            PushActiveCall((uint)0x020057c4);
            Funcs.FUN_02005C24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt((uint)0x020057c4)) return;
            block_020057c4: ;
            Cycles += CPUTiming.FetchCycles(0x020057c0, 3, true);
            ctx.R1 = Word((ctx.R4 + 4u));
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
            }
            // Keeps looping while the word at R4+4 still equals the FUN_02005C24 result. Once they
            // differ, control moves on to the table step.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020057ae, true);
                goto block_020057ae;
            }
            Cycles += CPUTiming.FetchCycles(0x020057c0, 1, true);
            Cycles += CPUTiming.JumpCycles(0x020057e0, true);
            goto block_020057e0;
        // Path for an argument with bit 0 clear. It makes the same comparison, but equality ends
        // the routine instead of waiting.
        block_020057cc: ;
            Cycles += CPUTiming.FetchCycles(0x020057c0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02005c24, true);
            ctx.R14 = (uint)0x020057d1;
            PushActiveCall((uint)0x020057d0);
            Funcs.FUN_02005C24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt((uint)0x020057d0)) return;
            block_020057d0: ;
            Cycles += CPUTiming.FetchCycles(0x020057c0, 3, true);
            ctx.R1 = Word((ctx.R4 + 4u));
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R0;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020057e0, true);
                goto block_020057e0;
            }
            Cycles += CPUTiming.FetchCycles(0x020057c0, 3, true);
            {
                // Equal values here mean R5 goes to FUN_02004998 and the routine returns 0 without
                // reading the table or changing the list.
                uint lhs = ctx.R5;
                uint rhs = 0;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = (uint)0x020057dd;
            PushActiveCall((uint)0x020057dc);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt((uint)0x020057dc)) return;
            block_020057dc: ;
            Cycles += 1 + CPUTiming.FetchCycles(0x020057c0, 2, true);
            {
                uint result = 0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            {
                // Pops R4–R6 and the return address from the frame built at entry, then moves SP
                // back up by 16.
                uint restoreAddr = ctx.R13;
                uint restoreData = restoreAddr;
                ctx.R4 = Memory.Read32(restoreData);
                ctx.R5 = Memory.Read32(restoreData + 4);
                ctx.R6 = Memory.Read32(restoreData + 8);
                uint restorePC = Memory.Read32(restoreData + 12);
                Cycles -= CPUTiming.SequentialSaving(restoreData, 4, false);
                ctx.R13 = restoreAddr + 0x10;
                Cycles += CPUTiming.JumpCycles(restorePC, (restorePC & 1) != 0);
                // A popped address equal to the entry LR, bit 0 masked, is a normal return. Any
                // other value is handled as a jump: known labels in this routine are reached by
                // goto. Other addresses from 0x02005792 up to 0x0200582F (0x02005792 + 0x9e =
                // 0x02005830) raise JumpError. Everything else goes through IndirectJump and
                // TailJump.
                if ((uint)(restorePC & ~1u) != restoreLR)
                {
                    switch (restorePC & ~1u)
                    {
                        case 0x020057ae: goto block_020057ae;
                        case 0x020057cc: goto block_020057cc;
                        case 0x020057e0: goto block_020057e0;
                        case 0x020057f4: goto block_020057f4;
                        case 0x020057fc: goto block_020057fc;
                        case 0x02005804: goto block_02005804;
                        case 0x0200580e: goto block_0200580e;
                        case 0x02005810: goto block_02005810;
                        default:
                            if ((uint)((restorePC & ~1u) - 0x02005792u) < 0x9eu)
                                throw JumpError("FUN_02005790", (uint)0x020057de, restorePC);
                            var restoreLR2 = ctx.R14;
                            IndirectJump(ctx, restorePC);
                            TailJump(ctx, restoreLR2, restoreLR);
                            break;
                    }
                }
                // The T bit (CPSR bit 5) is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (restorePC & 1) << 5, 255);
            }
            return;
        // Table step: reads the index stored at R4+20 and loads R6 from the word table at
        // 0x02113e58, which is R4+0x24. For example, index 3 reads the word at 0x02113e58 + 12 =
        // 0x02113e64.
        block_020057e0: ;
            Cycles += CPUTiming.FetchCycles(0x020057e0, 8, true);
            ctx.R1 = Word((ctx.R4 + 20u));
            Cycles += CPUTiming.ReadWordCycles(0x0200582c);
            ctx.R0 = 0x02113e58;
            ctx.R2 = ctx.R1 << 2;
            ctx.R6 = Word((ctx.R0 + ctx.R2));
            // The incremented index is stored before the range check, then replaced by 0 if it is
            // above 8. Index 5 stores 6; index 8 stores 9 and then 0, so the next call reads entry
            // 0.
            ctx.R0 = ctx.R1 + 1;
            Memory.Write32((uint)(ctx.R4 + 20u), ctx.R0);
            {
                uint lhs = ctx.R0;
                uint rhs = 8;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.V = ((lhs ^ rhs) & (lhs ^ result)) >> 31 != 0;
            }
            // Signed less-or-equal test (Z set, or N different from V) on index+1 minus 8. Only a
            // value of 8 or less skips the reset.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x020057f4, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x020057e0, 2, true);
                ctx.R0 = 0;
                Memory.Write32((uint)(ctx.R4 + 20u), ctx.R0);
            }
        block_020057f4: ;
            Cycles += CPUTiming.FetchCycles(0x020057e0, 4, true);
            // R1 starts at the taken entry. If the entry's first word is zero, the entry is
            // already the last node of its chain and the walk is skipped.
            ctx.R0 = Word((ctx.R6));
            ctx.R1 = ctx.R6;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02005804, true);
                goto block_02005804;
            }
        block_020057fc: ;
            Cycles += CPUTiming.FetchCycles(0x020057e0, 2, true) + CPUTiming.FetchCycles(0x02005800, 2, true);
            // Loop head of the chain walk, so events can be handled between steps.
            NoteBlock(ctx, (uint)0x020057fc);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, (uint)0x020057fc);
            }
            // Moves R1 to the next node through its first word, then loads that node's first word.
            // The loop stops with R1 on the first node whose first word is zero, so the chain must
            // reach a zero link for the walk to end.
            ctx.R1 = Word((ctx.R1));
            ctx.R0 = Word((ctx.R1));
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020057fc, true);
                goto block_020057fc;
            }
        block_02005804: ;
            Cycles += CPUTiming.FetchCycles(0x02005800, 3, true);
            // The word at R4+16 holds the list's current last node. If it is zero, the entry is
            // stored as the block's first word; otherwise it is linked through that last node's
            // first word.
            ctx.R0 = Word((ctx.R4 + 16u));
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0200580e, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x02005800, 2, true);
                // Links the new chain after the existing last node, then skips the empty-list
                // store at 0x0200580e.
                Memory.Write32((uint)(ctx.R0), ctx.R6);
                Cycles += CPUTiming.JumpCycles(0x02005810, true);
                goto block_02005810;
            }
        block_0200580e: ;
            Cycles += CPUTiming.FetchCycles(0x02005800, 1, true);
            Memory.Write32((uint)(ctx.R4), ctx.R6);
        block_02005810: ;
            Cycles += CPUTiming.FetchCycles(0x02005800, 8, true) + CPUTiming.FetchCycles(0x02005820, 2, true);
            // The walked-to end of the chain becomes the new value at R4+16, so the next call
            // appends after it.
            Memory.Write32((uint)(ctx.R4 + 16u), ctx.R1);
            // Decrements the word at R4+28 and increments the word at R4+4. The incremented word
            // is the one compared with the FUN_02005C24 result on entry.
            ctx.R0 = Word((ctx.R4 + 28u));
            ctx.R0 = ctx.R0 - 1;
            Memory.Write32((uint)(ctx.R4 + 28u), ctx.R0);
            ctx.R0 = Word((ctx.R4 + 4u));
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32((uint)(ctx.R4 + 4u), ctx.R0);
            {
                // Passes R5, the last FUN_02004984 result, to FUN_02004998 after the list update.
                uint lhs = ctx.R5;
                uint rhs = 0;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = (uint)0x02005825;
            PushActiveCall((uint)0x02005824);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt((uint)0x02005824)) return;
        block_02005824: ;
            Cycles += 1 + CPUTiming.FetchCycles(0x02005820, 2, true);
            {
                // Returns the taken table entry in R0. This is the head of the chain just
                // appended.
                uint lhs = ctx.R6;
                uint rhs = 0;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = ((lhs ^ result) & (rhs ^ result)) >> 31 != 0;
                ctx.R0 = result;
            }
            {
                // Same pop and return handling as the first epilogue. JumpError reports 0x02005826
                // as the jump site here.
                uint restoreAddr = ctx.R13;
                uint restoreData = restoreAddr;
                ctx.R4 = Memory.Read32(restoreData);
                ctx.R5 = Memory.Read32(restoreData + 4);
                ctx.R6 = Memory.Read32(restoreData + 8);
                uint restorePC = Memory.Read32(restoreData + 12);
                Cycles -= CPUTiming.SequentialSaving(restoreData, 4, false);
                ctx.R13 = restoreAddr + 0x10;
                Cycles += CPUTiming.JumpCycles(restorePC, (restorePC & 1) != 0);
                if ((uint)(restorePC & ~1u) != restoreLR)
                {
                    switch (restorePC & ~1u)
                    {
                        case 0x020057ae: goto block_020057ae;
                        case 0x020057cc: goto block_020057cc;
                        case 0x020057e0: goto block_020057e0;
                        case 0x020057f4: goto block_020057f4;
                        case 0x020057fc: goto block_020057fc;
                        case 0x02005804: goto block_02005804;
                        case 0x0200580e: goto block_0200580e;
                        case 0x02005810: goto block_02005810;
                        default:
                            if ((uint)((restorePC & ~1u) - 0x02005792u) < 0x9eu)
                                throw JumpError("FUN_02005790", (uint)0x02005826, restorePC);
                            var restoreLR2 = ctx.R14;
                            IndirectJump(ctx, restorePC);
                            TailJump(ctx, restoreLR2, restoreLR);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (restorePC & 1) << 5, 255);
            }
        }
    }
}
#pragma warning restore CS8981, CS0199
