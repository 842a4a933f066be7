/*
 * Runs one Thumb routine on the emulated ARM9 state. It takes an object pointer in R0, a value in
 * R1, an input in R2 and a result pointer in R3, builds five 20-byte rows in its stack frame, and
 * steps them through FUN_020C35B8. Setup copies the three-word results of FUN_0206067C and
 * FUN_02029120 into the frame and derives two step sizes and two countdown budgets. Up to two
 * attempts follow. Each runs at most two passes, and the case for each pass is picked through a
 * halfword jump table from the signs of two copied words. A successful attempt writes a 0/1 flag
 * through R3 and returns 1.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Every block that a pending resume may re-enter: each point just after a call plus
            /// the block heads. Adding or removing a call without updating this list makes a resume
            /// after unwinding land in the wrong place or never be taken.
            /// </summary>
            private static readonly UInt32[] FUN_020C325C_ResumePoints =
            {
                0x020C3272, 0x020C3276, 0x020C328E, 0x020C32B8, 0x020C32C0, 0x020C32C8, 0x020C32CE, 0x020C32D4,
                0x020C32F4, 0x020C32F8, 0x020C32FA, 0x020C3302, 0x020C3304, 0x020C3312, 0x020C3316, 0x020C331A,
                0x020C3322, 0x020C3324, 0x020C332A, 0x020C333E, 0x020C334A, 0x020C3352, 0x020C3358, 0x020C3378,
                0x020C3380, 0x020C338E, 0x020C33A0, 0x020C33A2, 0x020C33B6, 0x020C33B8, 0x020C33C4, 0x020C33CC,
                0x020C33D2, 0x020C33F2, 0x020C33FA, 0x020C3408, 0x020C341A, 0x020C341C, 0x020C3430, 0x020C3432,
                0x020C343E, 0x020C3446, 0x020C344C, 0x020C346C, 0x020C3474, 0x020C3482, 0x020C3494, 0x020C3496,
                0x020C34AA, 0x020C34AC, 0x020C34B8, 0x020C34C0, 0x020C34C6, 0x020C34E6, 0x020C34EE, 0x020C34FC,
                0x020C350E, 0x020C3510, 0x020C3524, 0x020C352C, 0x020C352E, 0x020C3538, 0x020C354E, 0x020C3550,
                0x020C3552, 0x020C355E, 0x020C3560, 0x020C3568, 0x020C3572, 0x020C3576, 0x020C3580, 0x020C3582,
            };

            /// <summary>
            /// Blocks the epilogue may treat as in-routine targets when a popped return address
            /// points back into this routine rather than to the caller.
            /// </summary>
            private static readonly UInt32[] FUN_020C325C_ReturnBlocks =
            {
                0x020C3272, 0x020C32C0, 0x020C32CE, 0x020C32D4, 0x020C32F4, 0x020C32F8, 0x020C32FA, 0x020C3302,
                0x020C3304, 0x020C3312, 0x020C3316, 0x020C331A, 0x020C3322, 0x020C3324, 0x020C332A, 0x020C333E,
                0x020C3358, 0x020C338E, 0x020C33A2, 0x020C33B6, 0x020C33B8, 0x020C33D2, 0x020C3408, 0x020C341C,
                0x020C3430, 0x020C3432, 0x020C344C, 0x020C3482, 0x020C3496, 0x020C34AA, 0x020C34AC, 0x020C34C6,
                0x020C34FC, 0x020C3510, 0x020C3524, 0x020C352C, 0x020C352E, 0x020C3538, 0x020C354E, 0x020C3550,
                0x020C3552, 0x020C355E, 0x020C3560, 0x020C3568, 0x020C3576, 0x020C3580, 0x020C3582,
            };

            /// <summary>
            /// Keeps one routine exact: emulated registers, stack memory, cycle counts and event
            /// checks. The frame is 24 bytes of saved R3-R7/LR plus 224 bytes of locals. It returns
            /// R0 = 1 and writes a 0/1 direction flag through the saved R3 pointer. It returns R0 =
            /// 0 when [R0+16] is zero or both outer attempts fail.
            /// </summary>
            public static void FUN_020C325C(RecompContext ctx)
            {
                // NoteEntry is given the routine's own start address, which is also the first case
                // label. It runs before the resume scan, so it is recorded on resumed entries as
                // well as on normal calls.
                Recomp.NoteEntry(0x020C325C);
                // Bit 0 of a link value only carries Thumb state. Clearing it lets the epilogue
                // compare return addresses regardless of mode.
                UInt32 saveThumb = ctx.R14 & ~1U;
                // A normal call starts at the entry block, which does the register push and frame
                // allocation. A resume that replaces this value skips that prologue, so every
                // later block only works if the 248-byte frame from an earlier entry is still on
                // the emulated stack.
                UInt32 block = 0x020C325C;
                // On a resume, the first listed point that the pending request accepts becomes the
                // starting block. If none matches, execution starts at the entry block as usual.
                if (Recomp.HasPendingResume)
                {
                    // The list is in ascending address order, and the loop stops at the first
                    // success. So at most one point is taken, and when several would be accepted
                    // the lowest address is chosen.
                    foreach (UInt32 resumePoint in FUN_020C325C_ResumePoints)
                    {
                        if (Recomp.TakePendingResume(resumePoint))
                        {
                            block = resumePoint;
                            break;
                        }
                    }
                }
                // Each case is one block of guest code. A case either sets the next block and
                // breaks, or returns. Blocks that fall through still set block, so the order of
                // the cases carries no meaning.
                while (true)
                {
                    // There is no default case, so block must always hold one of the case labels.
                    // The computed targets in the jump-table case and in the epilogue are
                    // therefore checked against fixed sets before they are assigned here.
                    switch (block)
                    {
                        case 0x020C325C:
                        {
                            // The entry block is charged before the event check, so a pending
                            // event sees the cycles already spent.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3240, 2, true) + CPUTiming.FetchCycles(0x020C3260, 8, true);
                            Recomp.NoteBlock(ctx, 0x020C325C);
                            // Events are only polled at blocks noted with NoteBlock. These are the
                            // targets of loops and backward branches, so no loop can run past the
                            // next scheduled event unchecked.
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C325C);
                            // This pushes R3-R7 and LR as one block transfer, lowest register at
                            // the lowest address. The final 24-byte decrement must match the
                            // 24-byte pop in the epilogue.
                            UInt32 u1 = ctx.R13;
                            // u2 is the lowest address of the save area. R3 lands at entry SP-24
                            // and LR at entry SP-4, and the epilogue reads them back at the same
                            // offsets from its own base.
                            UInt32 u2 = u1 - 24;
                            Memory.Write32(u2, ctx.R3);
                            Memory.Write32(u2 + 4, ctx.R4);
                            Memory.Write32(u2 + 8, ctx.R5);
                            Memory.Write32(u2 + 12, ctx.R6);
                            Memory.Write32(u2 + 16, ctx.R7);
                            // The saved LR is the value the epilogue pops into u2 and compares
                            // with saveThumb to decide whether it is a plain return to the caller.
                            Memory.Write32(u2 + 20, ctx.R14);
                            // A multiple transfer is cheaper than six single stores, so the
                            // sequential saving is taken back off the cycle count.
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(u2, 6, true);
                            // From here the frame is: SP+0 the fifth argument for FUN_020C35B8;
                            // SP+4/8/12 the spilled object, R1 and result pointer; SP+16..28 four
                            // factor slots; SP+32 the attempt counter; SP+36 the attempt flag;
                            // SP+40/44 the steps; SP+48 the halfword; SP+52 FUN_02029120's output;
                            // SP+64..75 the per-pass budgets; SP+76 FUN_020290D4's output;
                            // SP+88..99 the saved budgets; SP+100 and SP+112 the copies; SP+124
                            // the rows. The save area follows at SP+224.
                            ctx.R13 = u1 - 24;
                            // There are 224 bytes of locals. The five 20-byte rows at
                            // SP+124..SP+223 end exactly at the top of this area.
                            ctx.R13 = ctx.R13 - 224;
                            // Argument spills the rest of the routine reloads: R1 at SP+8 (first
                            // argument to FUN_020BF27C and FUN_02038B10), R0 at SP+4, and the
                            // result pointer R3 at SP+12.
                            Memory.Write32(ctx.R13 + 8, ctx.R1);
                            // R1 becomes the word at offset 16 of the object passed in R0. Only
                            // its zero test matters in this block. The step loops reload the same
                            // word later as the second argument of FUN_020C35B8.
                            ctx.R1 = ctx.R0;
                            ctx.R1 = Loads.Word(ctx.R1 + 16);
                            // Under the ARM procedure call standard R4-R7 are callee-saved.
                            // Keeping the entry R2 in R5 lets it survive FUN_0206067C until it
                            // becomes the second argument of FUN_02029120.
                            ctx.R5 = ctx.R2;
                            // SP+4 is the object pointer that later blocks reload. It is used for
                            // the pointer at +20 that gives the steps, as R0 and the source of R1
                            // for every FUN_020C35B8 call, and for the word at +44 passed on
                            // failure.
                            Memory.Write32(ctx.R13 + 4, ctx.R0);
                            Memory.Write32(ctx.R13 + 12, ctx.R3);
                            // A zero word at [R0+16] ends the routine at once with result 0. No
                            // helper is called and nothing is written through the result pointer.
                            UInt32 lhs = ctx.R1;
                            // Subtracting 0 always gives C = 1 and V = 0, whatever R1 holds. Only
                            // Z decides the branch, and N just mirrors bit 31 of the loaded word.
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (!(ctx.Z))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3272, true);
                                block = 0x020C3272;
                            }
                            else
                            {
                                // The zero path is charged one extra fetch for the instruction
                                // before its jump. The nonzero path pays only the jump cost to
                                // 0x020C3272.
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3260, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3580, true);
                                block = 0x020C3580;
                            }
                            break;
                        }
                        case 0x020C3272:
                        {
                            // FUN_0206067C is called with R0-R3 as the entry block left them: R0
                            // the object, R1 the word at object+16, R2 the entry R2 and R3 the
                            // result pointer.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3260, 2, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206067C, true);
                            // The link value has bit 0 set so the callee returns in Thumb state to
                            // the next block.
                            ctx.R14 = 0x020C3277;
                            // The active call is recorded only for the duration of the call. If
                            // the callee starts unwinding and this routine cannot resume at the
                            // recorded point, it returns at once so the unwind carries on upward.
                            Recomp.PushActiveCall(0x020C3276);
                            // PushActiveCall records 0x020C3276, the return address without its
                            // Thumb bit, while FUN_0206067C runs. The same value is the next case
                            // label, the argument to TryResumeAt and an entry in the resume list.
                            // All of them must stay equal for a resume to land here. Every later
                            // call site follows the same rule with its own address.
                            Funcs.FUN_0206067C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3276))
                                return;
                            block = 0x020C3276;
                            break;
                        }
                        case 0x020C3276:
                        {
                            // The cycle charge begins with 1 for the multi-load that follows the
                            // call.
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C3260, 5, true) + CPUTiming.FetchCycles(0x020C3280, 7, true);
                            // R0 from FUN_0206067C is used as a pointer to three words, copied to
                            // SP+112..SP+123. This copy is the state later passed to FUN_0203BFD8
                            // and FUN_02029164.
                            ctx.R4 = ctx.R0;
                            ctx.R3 = ctx.R13 + 112;
                            // u0 keeps the source base so the written-back base u0+8 can be set
                            // after both reads. The first two words go to R0 and R1.
                            UInt32 u0 = ctx.R4;
                            UInt32 address = u0;
                            ctx.R0 = Memory.Read32(address);
                            ctx.R1 = Memory.Read32(address + 4);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
                            // Write-back leaves R4 at source+8, so the single load below picks up
                            // the third word from the same three-word block.
                            ctx.R4 = u0 + 8;
                            ctx.R2 = ctx.R3;
                            UInt32 u1 = ctx.R3;
                            UInt32 u2 = u1;
                            // Words 0 and 1 go to SP+112 and SP+116. R3 is then advanced to
                            // SP+120, where the third word is stored two steps later.
                            Memory.Write32(u2, ctx.R0);
                            Memory.Write32(u2 + 4, ctx.R1);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(u2, 2, true);
                            ctx.R3 = u1 + 8;
                            ctx.R0 = Loads.Word(ctx.R4);
                            // R4 is repointed to SP+52. It is both FUN_02029120's destination and,
                            // because R4 is callee-saved, the source base for the next three-word
                            // copy after that call returns.
                            ctx.R4 = ctx.R13 + 52;
                            Memory.Write32(ctx.R3, ctx.R0);
                            // R0 = SP+52 is the first argument, the same address R4 now holds. R2
                            // still holds SP+112 from the copy when the call is made.
                            ctx.R0 = ctx.R4;
                            // An add of 0 only sets flags from R5 (the entry R2). The flags are
                            // still computed because the callee starts with that CPSR state.
                            UInt32 lhs = ctx.R5;
                            UInt32 rhs = 0;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            // R1 = entry R2 is FUN_02029120's second argument. With a zero value
                            // the add sets Z, and C and V are always clear because adding 0 cannot
                            // carry or overflow.
                            ctx.R1 = res;
                            // The false argument gives JumpCycles the callee's Thumb state, as the
                            // epilogue's own call shows. FUN_02029120, FUN_020290D4 and
                            // FUN_02029164 are entered in ARM state.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029120, false);
                            ctx.R14 = 0x020C328F;
                            Recomp.PushActiveCall(0x020C328E);
                            Funcs.FUN_02029120(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C328E))
                                return;
                            block = 0x020C328E;
                            break;
                        }
                        case 0x020C328E:
                        {
                            // The 12 bytes written by FUN_02029120 at SP+52 are copied to
                            // SP+100..SP+111. The sign tests below read words SP+100 and SP+108 of
                            // this copy.
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C3280, 9, true) + CPUTiming.FetchCycles(0x020C32A0, 12, true);
                            ctx.R3 = ctx.R13 + 100;
                            // The copy relies on R4 still being SP+52 after FUN_02029120. That
                            // holds only because R4 is callee-saved under the standard the callees
                            // follow.
                            UInt32 u0 = ctx.R4;
                            UInt32 address = u0;
                            ctx.R0 = Memory.Read32(address);
                            ctx.R1 = Memory.Read32(address + 4);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
                            ctx.R4 = u0 + 8;
                            // R2 is left pointing at SP+100, the start of this copy. Below it is
                            // turned into R1, FUN_020BF27C's second argument, by an add of 0.
                            ctx.R2 = ctx.R3;
                            UInt32 u1 = ctx.R3;
                            UInt32 u2 = u1;
                            Memory.Write32(u2, ctx.R0);
                            Memory.Write32(u2 + 4, ctx.R1);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(u2, 2, true);
                            ctx.R3 = u1 + 8;
                            // The third word moves from SP+60 to SP+108. SP+108 is the word given
                            // to FUN_02027388 and tested by the selector blocks.
                            ctx.R0 = Loads.Word(ctx.R4);
                            Memory.Write32(ctx.R3, ctx.R0);
                            // [[SP+4]+20] points to at least three words. Words 0 and 2 are halved
                            // with an arithmetic shift, which keeps the sign and rounds toward
                            // minus infinity, so -5 gives -3.
                            ctx.R0 = Loads.Word(ctx.R13 + 4);
                            // R1 keeps the pointer loaded from object+20, so word +8 can still be
                            // read after word 0 has been halved and stored.
                            ctx.R1 = Loads.Word(ctx.R0 + 20);
                            ctx.R0 = Loads.Word(ctx.R1);
                            ctx.R0 = (UInt32)((Int32)(ctx.R0) >> 1);
                            // SP+44 holds the step for the rows that change word +4; SP+40 holds
                            // the step for the rows that change word +12.
                            Memory.Write32(ctx.R13 + 44, ctx.R0);
                            // Word +8 gives the second step. For example 0x401 halves to 0x200 and
                            // drops the low bit, and -0x401 gives -0x201 because the shift rounds
                            // down.
                            ctx.R0 = Loads.Word(ctx.R1 + 8);
                            // The constant comes from a literal word, so its load time is charged
                            // on top of the instruction fetch.
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3588);
                            ctx.R1 = 31830;
                            ctx.R0 = (UInt32)((Int32)(ctx.R0) >> 1);
                            Memory.Write32(ctx.R13 + 40, ctx.R0);
                            ctx.R0 = ctx.R13 + 48;
                            // Only a halfword is stored at SP+48. Its address is later passed on
                            // the stack as the fifth argument to FUN_020C35B8.
                            Memory.Write16(ctx.R0, (UInt16)ctx.R1);
                            // Calls FUN_020BF27C with the entry R1 and the SP+100 copy. Its effect
                            // on the copy is what the next block reads.
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            // R2 still holds SP+100 from the copy above. The add of 0 passes that
                            // address as R1 and leaves Z set only if it were zero, C clear and V
                            // clear.
                            UInt32 lhs = ctx.R2;
                            UInt32 rhs = 0;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R1 = res;
                            // FUN_020BF27C is charged as a Thumb-state target, like FUN_0206067C,
                            // unlike FUN_02029120 just before it. R0 is the spilled entry R1.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF27C, true);
                            ctx.R14 = 0x020C32B9;
                            Recomp.PushActiveCall(0x020C32B8);
                            Funcs.FUN_020BF27C(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C32B8))
                                return;
                            block = 0x020C32B8;
                            break;
                        }
                        case 0x020C32B8:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C32A0, 3, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 100);
                            // This computes the absolute value of word SP+100. Non-negative values
                            // pass through unchanged and negative ones are negated. 0x80000000 has
                            // no positive form and stays as it is.
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            // After comparing with 0, N == V means the word is zero or positive as
                            // a signed value. That path adds only the jump cost, while the
                            // negative path pays one more fetch for the negate.
                            if (ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C32C0, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C32A0, 1, true);
                                UInt32 value = ctx.R0;
                                UInt32 zero = 0;
                                // Example: 0xFFFFFDB0, which is -0x250, gives 0x00000250. For
                                // 0x80000000 the result overflows back to itself and V is set.
                                UInt32 negated = zero - value;
                                ctx.N = (Int32)negated < 0;
                                ctx.Z = negated == 0;
                                ctx.C = zero >= value;
                                ctx.V = (((zero ^ value) & (zero ^ negated)) >> 31) != 0;
                                ctx.R0 = negated;
                            }
                            // Both paths meet at 0x020C32C0 with the absolute value in R0, so the
                            // store there does not depend on which branch ran.
                            block = 0x020C32C0;
                            break;
                        }
                        case 0x020C32C0:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C32C0, 4, true);
                            // SP+88 holds that absolute value. Together with SP+96, written after
                            // FUN_02027388, it is the pair copied into SP+64..SP+75 before every
                            // pass.
                            Memory.Write32(ctx.R13 + 88, ctx.R0);
                            // R0 = SP+108 points at the third word of the copy. R0 on return is
                            // FUN_02027388's result, which the next block stores at SP+96.
                            ctx.R0 = ctx.R13 + 108;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027388, true);
                            ctx.R14 = 0x020C32C9;
                            Recomp.PushActiveCall(0x020C32C8);
                            Funcs.FUN_02027388(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C32C8))
                                return;
                            block = 0x020C32C8;
                            break;
                        }
                        case 0x020C32C8:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C32C0, 3, true);
                            // SP+96 holds the result of FUN_02027388 on word SP+108. It is both a
                            // step budget and the right-hand side of the final comparison.
                            Memory.Write32(ctx.R13 + 96, ctx.R0);
                            // The outer attempt counter starts at 0. The store happens in block
                            // 0x020C3576, which is shared with the increment path.
                            ctx.R0 = 0;
                            // On this first arrival 0 is stored to SP+32 and then compared with 2.
                            // 0 - 2 is negative, so attempt 0 always starts at 0x020C32CE.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3576, true);
                            block = 0x020C3576;
                            break;
                        }
                        case 0x020C32CE:
                        {
                            // Reached by the branch at the end of 0x020C3576 while fewer than two
                            // attempts have been counted, or by a resume. The counter at SP+32 is
                            // not changed here.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C32C0, 3, true);
                            Recomp.NoteBlock(ctx, 0x020C32CE);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C32CE);
                            // Each outer attempt starts with R6 = 1, the "still passing" state,
                            // and R7 = 0, the pass index. At most two passes run per attempt.
                            ctx.R6 = 1;
                            ctx.R7 = 0;
                            // Going to the pass test first means the R7 and R6 checks run before
                            // pass 0 as well. With R7 = 0 and R6 = 1 they always let that pass
                            // start.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C352E, true);
                            block = 0x020C352E;
                            break;
                        }
                        case 0x020C32D4:
                        {
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C32C0, 6, true) + CPUTiming.FetchCycles(0x020C32E0, 3, true);
                            Recomp.NoteBlock(ctx, 0x020C32D4);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C32D4);
                            // The two step budgets are refreshed from SP+88/SP+96 at the start of
                            // each pass. Each pass counts down its own fresh copy.
                            ctx.R3 = ctx.R13 + 88;
                            // The two-word load and store move SP+88 and SP+92 to SP+64 and SP+68.
                            // The single word at the end moves SP+96 to SP+72, and write-back
                            // advances R3 and R2 by 8.
                            UInt32 u0 = ctx.R3;
                            UInt32 address = u0;
                            ctx.R0 = Memory.Read32(address);
                            ctx.R1 = Memory.Read32(address + 4);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
                            ctx.R3 = u0 + 8;
                            ctx.R2 = ctx.R13 + 64;
                            UInt32 u1 = ctx.R2;
                            UInt32 u2 = u1;
                            Memory.Write32(u2, ctx.R0);
                            Memory.Write32(u2 + 4, ctx.R1);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(u2, 2, true);
                            ctx.R2 = u1 + 8;
                            ctx.R0 = Loads.Word(ctx.R3);
                            // After the copy, SP+64 holds the absolute value of word SP+100 and
                            // SP+72 holds the FUN_02027388 result. The step loops count only these
                            // copies down, so SP+88 and SP+96 keep their values for the final
                            // comparison.
                            Memory.Write32(ctx.R2, ctx.R0);
                            // SP+36 records which outer attempt is running: 0 on the first, 1 on
                            // the second. It also chooses the comparison direction at the end.
                            ctx.R0 = Loads.Word(ctx.R13 + 32);
                            ctx.Z = ctx.R0 == 0;
                            // Any nonzero counter takes the reversed order at 0x020C3304. That
                            // block also sets SP+36 to 1 for the comparison at the end.
                            if (!(ctx.Z))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3304, true);
                                block = 0x020C3304;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C32E0, 4, true);
                            ctx.R0 = 0;
                            Memory.Write32(ctx.R13 + 36, ctx.R0);
                            // On attempt 0, pass 0 tests the sign of SP+100 (3 if non-negative, 1
                            // if negative) and pass 1 tests SP+108 (0 or 2). Attempt 1 runs the
                            // same two tests in reverse order.
                            ctx.Z = ctx.R7 == 0;
                            // Example: with SP+100 = -5 and SP+108 = 7, attempt 0 gives selector 1
                            // on pass 0 and selector 0 on pass 1. Attempt 1 gives selector 0 on
                            // pass 0 and selector 1 on pass 1.
                            if (!(ctx.Z))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C32FA, true);
                                block = 0x020C32FA;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C32E0, 3, true);
                            // Pass 0 of attempt 0. A non-negative SP+100 leads through 0x020C32F8
                            // and 0x020C3322 to selector 3. A negative one falls into 0x020C32F4
                            // for selector 1.
                            ctx.R0 = Loads.Word(ctx.R13 + 100);
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            // This is a signed "greater or equal to 0" test. Only N and V matter,
                            // so Z and C are left as they were.
                            if (ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C32F8, true);
                                block = 0x020C32F8;
                                break;
                            }
                            // There is no jump charge here, because reaching 0x020C32F4 is a
                            // fall-through in the emulated code, not a taken branch.
                            block = 0x020C32F4;
                            break;
                        }
                        case 0x020C32F4:
                        {
                            // Selector 1 means the tested SP+100 word was negative. It is reached
                            // by fall-through on pass 0 of attempt 0 and by a backward branch from
                            // 0x020C331A on pass 1 of attempt 1.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C32E0, 2, true);
                            Recomp.NoteBlock(ctx, 0x020C32F4);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C32F4);
                            ctx.R0 = 1;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3324, true);
                            block = 0x020C3324;
                            break;
                        }
                        case 0x020C32F8:
                        {
                            // A one-instruction stop on the way to selector 3. Its cost is one
                            // fetch plus the jump to 0x020C3322.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C32E0, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3322, true);
                            block = 0x020C3322;
                            break;
                        }
                        case 0x020C32FA:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C32E0, 3, true);
                            // Pass 1 of attempt 0 tests the third copied word. A non-negative
                            // value gives selector 0 through 0x020C3302, and a negative one gives
                            // selector 2 at 0x020C3312.
                            ctx.R0 = Loads.Word(ctx.R13 + 108);
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3302, true);
                                block = 0x020C3302;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3300, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3312, true);
                                block = 0x020C3312;
                            }
                            break;
                        }
                        case 0x020C3302:
                        {
                            // Another one-instruction stop, here on the way to the selector 0
                            // block at 0x020C3316.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3300, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3316, true);
                            block = 0x020C3316;
                            break;
                        }
                        case 0x020C3304:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3300, 4, true);
                            // SP+36 = 1 marks the second attempt. Later it makes 0x020C3538 take
                            // the strictly-less comparison of SP+88 with SP+96.
                            ctx.R0 = 1;
                            Memory.Write32(ctx.R13 + 36, ctx.R0);
                            // On the second attempt the order is reversed: pass 0 tests SP+108 and
                            // pass 1 tests SP+100.
                            ctx.Z = ctx.R7 == 0;
                            if (!(ctx.Z))
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C331A, true);
                                block = 0x020C331A;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3300, 3, true);
                            // Pass 0 of attempt 1. A non-negative SP+108 gives selector 0 at
                            // 0x020C3316, and a negative one falls into 0x020C3312 for selector 2.
                            ctx.R0 = Loads.Word(ctx.R13 + 108);
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3316, true);
                                block = 0x020C3316;
                                break;
                            }
                            block = 0x020C3312;
                            break;
                        }
                        case 0x020C3312:
                        {
                            // Selector 2 means the tested SP+108 word was negative. It is reached
                            // from both attempts, on pass 1 of the first and pass 0 of the second.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3300, 2, true);
                            ctx.R0 = 2;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3324, true);
                            block = 0x020C3324;
                            break;
                        }
                        case 0x020C3316:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3300, 2, true);
                            // Selector 0 means the tested SP+108 word was zero or positive. The
                            // jump goes to the shared range check at 0x020C3324.
                            ctx.R0 = 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3324, true);
                            block = 0x020C3324;
                            break;
                        }
                        case 0x020C331A:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3300, 3, true);
                            // Pass 1 of attempt 1 tests SP+100 again. Non-negative gives selector
                            // 3 at 0x020C3322, and negative branches back to 0x020C32F4 for
                            // selector 1.
                            ctx.R0 = Loads.Word(ctx.R13 + 100);
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3322, true);
                                block = 0x020C3322;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3320, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C32F4, true);
                                block = 0x020C32F4;
                            }
                            break;
                        }
                        case 0x020C3322:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3320, 1, true);
                            // Selector 3 means SP+100 was zero or positive. It falls straight into
                            // the range check without a jump charge.
                            ctx.R0 = 3;
                            block = 0x020C3324;
                            break;
                        }
                        case 0x020C3324:
                        {
                            // This is an unsigned "lower or same" test against 3. Selectors 0 to 3
                            // go to the jump table. Anything larger, including a negative value
                            // seen as unsigned, skips straight to the pass counter without testing
                            // or restoring.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3320, 2, true);
                            // Example: selector 2 minus 3 borrows, so C is clear and the table is
                            // used. Selector 3 sets Z and is used too. Selector 4 sets C with Z
                            // clear, so it skips to 0x020C352C.
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 3;
                            UInt32 res = lhs - rhs;
                            ctx.Z = res == 0;
                            ctx.C = lhs >= rhs;
                            if (!(ctx.C) || ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C332A, true);
                                block = 0x020C332A;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3320, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C352C, true);
                                block = 0x020C352C;
                            }
                            break;
                        }
                        case 0x020C332A:
                        {
                            // This is a halfword jump table stored in the code stream. The
                            // selector is doubled because entries are two bytes. With base
                            // 0x020C3330 + 6, selector 0 reads 0x020C3336 and selector 3 reads
                            // 0x020C333C.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3320, 6, true);
                            // Only V is taken from this doubling add, because N, Z and C are
                            // overwritten by the shift pair below before any branch reads them.
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = ctx.R0;
                            UInt32 res = lhs + rhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R0 = res;
                            ctx.R0 = ctx.R0 + 0x020C3330;
                            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                            ctx.R0 = ctx.R0 << 16;
                            // The entry is sign-extended through the shift pair, so it is a signed
                            // 16-bit offset added to 0x020C3338. Carry takes bit 15 as the last
                            // bit shifted out.
                            UInt32 offset = (UInt32)((Int32)(ctx.R0) >> 16);
                            ctx.N = (Int32)offset < 0;
                            ctx.Z = offset == 0;
                            ctx.C = (ctx.R0 & 0x8000) != 0;
                            ctx.R0 = offset;
                            UInt32 target = 0x020C3338 + ctx.R0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                            // target keeps whatever bit 0 the sign-extended offset gives.
                            // JumpCycles is charged on that raw value, and only the case check
                            // uses the value with bit 0 cleared.
                            UInt32 aligned = target & ~1U;
                            // Only the four case blocks are valid targets. Any other offset means
                            // the table no longer matches this dispatch, and it throws instead of
                            // jumping to an unknown block.
                            if (aligned == 0x020C333E || aligned == 0x020C33B8 || aligned == 0x020C3432 || aligned == 0x020C34AC)
                                block = aligned;
                            else
                                throw Recomp.SwitchError("FUN_020C325C", 0x020C3334, target);
                            break;
                        }
                        case 0x020C333E:
                        {
                            // This case passes its own three constant addresses to FUN_020290D4,
                            // writes the SP+44 step into word +4 of each row with factor slot
                            // SP+28, and counts down the SP+72 budget. Which selector reaches
                            // which case comes from the table contents in memory.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3320, 1, true) + CPUTiming.FetchCycles(0x020C3340, 5, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C358C);
                            // The three constants are passed as pointers, with SP+76 as the
                            // destination. The result is then passed to FUN_02038B10 together with
                            // the spilled entry R1.
                            ctx.R1 = 0x0210CA00;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3590);
                            ctx.R2 = 0x0210C9D0;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3594);
                            ctx.R3 = 0x020F8FA4;
                            ctx.R0 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4, false);
                            ctx.R14 = 0x020C334B;
                            Recomp.PushActiveCall(0x020C334A);
                            Funcs.FUN_020290D4(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C334A))
                                return;
                            block = 0x020C334A;
                            break;
                        }
                        case 0x020C334A:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3340, 4, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            ctx.R1 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10, true);
                            ctx.R14 = 0x020C3353;
                            Recomp.PushActiveCall(0x020C3352);
                            Funcs.FUN_02038B10(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3352))
                                return;
                            block = 0x020C3352;
                            break;
                        }
                        case 0x020C3352:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3340, 3, true);
                            // The row factor runs from -2 to 2 while R5 counts rows 0 to 4. Each
                            // row is 20 bytes, so R4 takes the values SP+124, 144, 164, 184 and
                            // 204.
                            ctx.R5 = 0;
                            ctx.R0 = ctx.R5 - 2;
                            // SP+28 is this case's factor slot. It is kept in memory and reloaded
                            // each row, while R5 survives the two calls per row as a callee-saved
                            // register.
                            Memory.Write32(ctx.R13 + 28, ctx.R0);
                            block = 0x020C3358;
                            break;
                        }
                        case 0x020C3358:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3340, 4, true) + CPUTiming.FetchCycles(0x020C3360, 12, true);
                            Recomp.NoteBlock(ctx, 0x020C3358);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C3358);
                            // Only words +4, +8 and +12 of a row are written here. This case puts
                            // step * factor in +4 and zeroes the other two. With a step of 0x300,
                            // word +4 of the rows gets -0x600, -0x300, 0, 0x300 and 0x600.
                            ctx.R0 = 20;
                            ctx.R1 = ctx.R5;
                            // The row address is SP+124 + 20 * R5. For example R5 = 3 gives
                            // SP+184, row 3, whose factor is 1.
                            ctx.R1 = ctx.R0 * ctx.R1;
                            ctx.R0 = ctx.R13 + 124;
                            ctx.R4 = ctx.R0 + ctx.R1;
                            ctx.R1 = Loads.Word(ctx.R13 + 44);
                            ctx.R0 = Loads.Word(ctx.R13 + 28);
                            // The product wraps as a 32-bit multiply, so a negative factor gives
                            // the two's-complement value. Step 0x300 times -2 is stored as
                            // 0xFFFFFA00.
                            ctx.R0 = ctx.R1 * ctx.R0;
                            Memory.Write32(ctx.R4 + 4, ctx.R0);
                            ctx.R0 = 0;
                            Memory.Write32(ctx.R4 + 8, ctx.R0);
                            Memory.Write32(ctx.R4 + 12, ctx.R0);
                            // R0 reloads the spilled entry R1 as FUN_02038B10's first argument. It
                            // is the same value that was passed right after FUN_020290D4.
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            // R1 = row+4 goes to FUN_02038B10, with its flags set as the Thumb add
                            // sets them. The same row+4 then goes to FUN_0203BFD8 together with
                            // the SP+112 state.
                            UInt32 lhs = ctx.R4;
                            UInt32 rhs = 4;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R1 = res;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10, true);
                            ctx.R14 = 0x020C3379;
                            Recomp.PushActiveCall(0x020C3378);
                            Funcs.FUN_02038B10(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3378))
                                return;
                            block = 0x020C3378;
                            break;
                        }
                        case 0x020C3378:
                        {
                            // R4 still points at this row after FUN_02038B10, because it is
                            // callee-saved. So row+4 can be rebuilt as FUN_0203BFD8's first
                            // argument, with SP+112 as the second.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3360, 4, true);
                            UInt32 lhs = ctx.R4;
                            UInt32 rhs = 4;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R0 = res;
                            ctx.R1 = ctx.R13 + 112;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8, true);
                            ctx.R14 = 0x020C3381;
                            Recomp.PushActiveCall(0x020C3380);
                            Funcs.FUN_0203BFD8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3380))
                                return;
                            block = 0x020C3380;
                            break;
                        }
                        case 0x020C3380:
                        {
                            // The row index and the stored factor advance together. The loop stops
                            // when R5 reaches 5, a signed "less than".
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3380, 6, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 28);
                            ctx.R5 = ctx.R5 + 1;
                            ctx.R0 = ctx.R0 + 1;
                            Memory.Write32(ctx.R13 + 28, ctx.R0);
                            UInt32 lhs = ctx.R5;
                            UInt32 rhs = 5;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            // Example: after row 4, R5 = 5 gives 5 - 5 = 0 with N = V = 0. The
                            // loop then exits to the budget decrement at 0x020C33A2, not straight
                            // to FUN_020C35B8.
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3358, true);
                                block = 0x020C3358;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3380, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C33A2, true);
                            block = 0x020C33A2;
                            break;
                        }
                        // This is a step loop: FUN_020C35B8 gets the object, [object+16], the rows
                        // at SP+124, the SP+76 result and, on the stack, the SP+48 halfword. Its
                        // R0 becomes the new R6.
                        case 0x020C338E:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3380, 9, true);
                            Recomp.NoteBlock(ctx, 0x020C338E);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C338E);
                            ctx.R0 = ctx.R13 + 48;
                            // [SP] is the lowest word of the frame, where a fifth argument goes
                            // under the ARM procedure call standard. Here it is the address SP+48
                            // of the halfword.
                            Memory.Write32(ctx.R13, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 4);
                            ctx.R2 = ctx.R13 + 124;
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 0;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R1 = res;
                            // R1 is first set from R0 by an add of 0 and then replaced by
                            // [object+16]. That is the word whose zero value made the entry block
                            // return at once.
                            ctx.R1 = Loads.Word(ctx.R1 + 16);
                            ctx.R3 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C35B8, true);
                            ctx.R14 = 0x020C33A1;
                            Recomp.PushActiveCall(0x020C33A0);
                            Funcs.FUN_020C35B8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C33A0))
                                return;
                            block = 0x020C33A0;
                            break;
                        }
                        case 0x020C33A0:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C33A0, 1, true);
                            // The call's R0 decides whether stepping goes on. The same R6 is
                            // tested at 0x020C352E and 0x020C3538 to decide whether the attempt
                            // succeeded.
                            ctx.R6 = ctx.R0;
                            block = 0x020C33A2;
                            break;
                        }
                        case 0x020C33A2:
                        {
                            // The budget word at SP+72 always loses 512 (2 << 8) before R6 is
                            // checked. Stepping continues only while R6 is nonzero and the budget
                            // is still positive. From 0x650 the values go 0x450, 0x250, 0x50,
                            // -0x1B0, so there are three calls.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C33A0, 7, true);
                            ctx.R0 = 2;
                            ctx.R1 = Loads.Word(ctx.R13 + 72);
                            ctx.R0 = ctx.R0 << 8;
                            ctx.R0 = ctx.R1 - ctx.R0;
                            Memory.Write32(ctx.R13 + 72, ctx.R0);
                            UInt32 lhs = ctx.R6;
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            // A zero R6 skips the budget test entirely. The budget word at SP+72
                            // has still been reduced by 0x200 in that case.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C33B6, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C33A0, 3, true);
                                ctx.R0 = Loads.Word(ctx.R13 + 72);
                                UInt32 value = ctx.R0;
                                UInt32 zero = 0;
                                UInt32 diff = value - zero;
                                ctx.N = (Int32)diff < 0;
                                ctx.Z = diff == 0;
                                ctx.C = value >= zero;
                                ctx.V = (((value ^ zero) & (value ^ diff)) >> 31) != 0;
                                // Example: a budget of 0x200 gives 0x200 - 0x200 = 0 here, which
                                // sets Z. So no further call is made even though R6 is nonzero.
                                if (!(ctx.Z) && ctx.N == ctx.V)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C338E, true);
                                    block = 0x020C338E;
                                    break;
                                }
                            }
                            block = 0x020C33B6;
                            break;
                        }
                        case 0x020C33B6:
                        {
                            // Both exits of this step loop come here and then go to the shared
                            // FUN_02029164 call at 0x020C3524.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C33A0, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3524, true);
                            block = 0x020C3524;
                            break;
                        }
                        case 0x020C33B8:
                        {
                            // This case passes a different set of three constant addresses to
                            // FUN_020290D4, writes the SP+40 step into word +12 of each row with
                            // factor slot SP+24, and counts down the SP+64 budget.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C33A0, 4, true) + CPUTiming.FetchCycles(0x020C33C0, 2, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3598);
                            ctx.R1 = 0x0210C9FC;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C359C);
                            ctx.R2 = 0x0210C9F8;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C35A0);
                            ctx.R3 = 0x0210C9F4;
                            ctx.R0 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4, false);
                            ctx.R14 = 0x020C33C5;
                            Recomp.PushActiveCall(0x020C33C4);
                            Funcs.FUN_020290D4(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C33C4))
                                return;
                            block = 0x020C33C4;
                            break;
                        }
                        case 0x020C33C4:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C33C0, 4, true);
                            // This is the same FUN_02038B10 call as in the first case: the spilled
                            // entry R1 and the SP+76 result just filled by FUN_020290D4.
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            ctx.R1 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10, true);
                            ctx.R14 = 0x020C33CD;
                            Recomp.PushActiveCall(0x020C33CC);
                            Funcs.FUN_02038B10(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C33CC))
                                return;
                            block = 0x020C33CC;
                            break;
                        }
                        case 0x020C33CC:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C33C0, 3, true);
                            ctx.R5 = 0;
                            ctx.R0 = ctx.R5 - 2;
                            // SP+24 is this case's factor slot, starting at -2 and stored before
                            // the first row is built.
                            Memory.Write32(ctx.R13 + 24, ctx.R0);
                            block = 0x020C33D2;
                            break;
                        }
                        case 0x020C33D2:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C33C0, 7, true) + CPUTiming.FetchCycles(0x020C33E0, 9, true);
                            Recomp.NoteBlock(ctx, 0x020C33D2);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C33D2);
                            // These rows keep +4 and +8 at zero and put the SP+40 step times the
                            // factor in +12.
                            ctx.R0 = 20;
                            ctx.R1 = ctx.R5;
                            // Example: R5 = 1 gives row SP+144. Factor -1 with a step of 0x180
                            // puts 0xFFFFFE80 in word +12.
                            ctx.R1 = ctx.R0 * ctx.R1;
                            ctx.R0 = ctx.R13 + 124;
                            ctx.R4 = ctx.R0 + ctx.R1;
                            ctx.R0 = 0;
                            Memory.Write32(ctx.R4 + 4, ctx.R0);
                            Memory.Write32(ctx.R4 + 8, ctx.R0);
                            ctx.R1 = Loads.Word(ctx.R13 + 40);
                            ctx.R0 = Loads.Word(ctx.R13 + 24);
                            ctx.R0 = ctx.R1 * ctx.R0;
                            Memory.Write32(ctx.R4 + 12, ctx.R0);
                            // FUN_02038B10 again gets the entry R1 and row+4, even though this
                            // case changes word +12 rather than +4.
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            UInt32 lhs = ctx.R4;
                            UInt32 rhs = 4;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R1 = res;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10, true);
                            ctx.R14 = 0x020C33F3;
                            Recomp.PushActiveCall(0x020C33F2);
                            Funcs.FUN_02038B10(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C33F2))
                                return;
                            block = 0x020C33F2;
                            break;
                        }
                        case 0x020C33F2:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C33E0, 4, true);
                            // FUN_0203BFD8 gets row+4 and the SP+112 state, exactly as in the
                            // first case.
                            UInt32 lhs = ctx.R4;
                            UInt32 rhs = 4;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R0 = res;
                            ctx.R1 = ctx.R13 + 112;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8, true);
                            ctx.R14 = 0x020C33FB;
                            Recomp.PushActiveCall(0x020C33FA);
                            Funcs.FUN_0203BFD8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C33FA))
                                return;
                            block = 0x020C33FA;
                            break;
                        }
                        case 0x020C33FA:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C33E0, 3, true) + CPUTiming.FetchCycles(0x020C3400, 3, true);
                            // This is the same index and factor advance as the first case, using
                            // slot SP+24. Five rows are built before 0x020C341C is reached.
                            ctx.R0 = Loads.Word(ctx.R13 + 24);
                            ctx.R5 = ctx.R5 + 1;
                            ctx.R0 = ctx.R0 + 1;
                            Memory.Write32(ctx.R13 + 24, ctx.R0);
                            UInt32 lhs = ctx.R5;
                            UInt32 rhs = 5;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C33D2, true);
                                block = 0x020C33D2;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3400, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C341C, true);
                            block = 0x020C341C;
                            break;
                        }
                        case 0x020C3408:
                        {
                            // This step call has the same arguments as the one at 0x020C338E. Only
                            // the row contents and the SP+76 result differ by case.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3400, 9, true);
                            Recomp.NoteBlock(ctx, 0x020C3408);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C3408);
                            ctx.R0 = ctx.R13 + 48;
                            Memory.Write32(ctx.R13, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 4);
                            ctx.R2 = ctx.R13 + 124;
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 0;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R1 = res;
                            ctx.R1 = Loads.Word(ctx.R1 + 16);
                            ctx.R3 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C35B8, true);
                            ctx.R14 = 0x020C341B;
                            Recomp.PushActiveCall(0x020C341A);
                            Funcs.FUN_020C35B8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C341A))
                                return;
                            block = 0x020C341A;
                            break;
                        }
                        case 0x020C341A:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3400, 1, true);
                            // The result is kept in R6 for the test in 0x020C341C, and for the
                            // pass and attempt checks that follow.
                            ctx.R6 = ctx.R0;
                            block = 0x020C341C;
                            break;
                        }
                        // This case counts down the SP+64 budget (the absolute value of word
                        // SP+100) instead of SP+72.
                        case 0x020C341C:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3400, 2, true) + CPUTiming.FetchCycles(0x020C3420, 5, true);
                            ctx.R0 = 2;
                            ctx.R1 = Loads.Word(ctx.R13 + 64);
                            ctx.R0 = ctx.R0 << 8;
                            ctx.R0 = ctx.R1 - ctx.R0;
                            Memory.Write32(ctx.R13 + 64, ctx.R0);
                            UInt32 lhs = ctx.R6;
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            // Example: a copied budget of 0x290 becomes 0x90 on arrival, which is
                            // positive, so FUN_020C35B8 runs once. The next visit gives 0x90 -
                            // 0x200 = -0x170 and the loop ends.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3430, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3420, 3, true);
                                ctx.R0 = Loads.Word(ctx.R13 + 64);
                                UInt32 value = ctx.R0;
                                UInt32 zero = 0;
                                UInt32 diff = value - zero;
                                ctx.N = (Int32)diff < 0;
                                ctx.Z = diff == 0;
                                ctx.C = value >= zero;
                                ctx.V = (((value ^ zero) & (value ^ diff)) >> 31) != 0;
                                if (!(ctx.Z) && ctx.N == ctx.V)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3408, true);
                                    block = 0x020C3408;
                                    break;
                                }
                            }
                            block = 0x020C3430;
                            break;
                        }
                        case 0x020C3430:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3420, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3524, true);
                            block = 0x020C3524;
                            break;
                        }
                        case 0x020C3432:
                        {
                            // Like the first case, this writes the SP+44 step into word +4 and
                            // counts down SP+72. It uses its own three constant addresses for
                            // FUN_020290D4 and factor slot SP+20.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3420, 6, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C35A4);
                            ctx.R1 = 0x0210C9F0;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C35A8);
                            ctx.R2 = 0x0210C9EC;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C35AC);
                            ctx.R3 = 0x0210C9E8;
                            ctx.R0 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4, false);
                            ctx.R14 = 0x020C343F;
                            Recomp.PushActiveCall(0x020C343E);
                            Funcs.FUN_020290D4(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C343E))
                                return;
                            block = 0x020C343E;
                            break;
                        }
                        case 0x020C343E:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3420, 1, true) + CPUTiming.FetchCycles(0x020C3440, 3, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            ctx.R1 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10, true);
                            ctx.R14 = 0x020C3447;
                            Recomp.PushActiveCall(0x020C3446);
                            Funcs.FUN_02038B10(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3446))
                                return;
                            block = 0x020C3446;
                            break;
                        }
                        case 0x020C3446:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3440, 3, true);
                            ctx.R5 = 0;
                            ctx.R0 = ctx.R5 - 2;
                            // SP+20 is this case's factor slot, starting at -2.
                            Memory.Write32(ctx.R13 + 20, ctx.R0);
                            block = 0x020C344C;
                            break;
                        }
                        case 0x020C344C:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3440, 10, true) + CPUTiming.FetchCycles(0x020C3460, 6, true);
                            Recomp.NoteBlock(ctx, 0x020C344C);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C344C);
                            ctx.R0 = 20;
                            ctx.R1 = ctx.R5;
                            ctx.R1 = ctx.R0 * ctx.R1;
                            ctx.R0 = ctx.R13 + 124;
                            // Rows are built exactly as in 0x020C3358. Word +4 gets the SP+44 step
                            // times the factor read from SP+20 instead of SP+28.
                            ctx.R4 = ctx.R0 + ctx.R1;
                            ctx.R1 = Loads.Word(ctx.R13 + 44);
                            ctx.R0 = Loads.Word(ctx.R13 + 20);
                            ctx.R0 = ctx.R1 * ctx.R0;
                            Memory.Write32(ctx.R4 + 4, ctx.R0);
                            ctx.R0 = 0;
                            Memory.Write32(ctx.R4 + 8, ctx.R0);
                            Memory.Write32(ctx.R4 + 12, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            UInt32 lhs = ctx.R4;
                            UInt32 rhs = 4;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R1 = res;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10, true);
                            ctx.R14 = 0x020C346D;
                            Recomp.PushActiveCall(0x020C346C);
                            Funcs.FUN_02038B10(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C346C))
                                return;
                            block = 0x020C346C;
                            break;
                        }
                        case 0x020C346C:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3460, 4, true);
                            UInt32 lhs = ctx.R4;
                            UInt32 rhs = 4;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R0 = res;
                            ctx.R1 = ctx.R13 + 112;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8, true);
                            ctx.R14 = 0x020C3475;
                            Recomp.PushActiveCall(0x020C3474);
                            Funcs.FUN_0203BFD8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3474))
                                return;
                            block = 0x020C3474;
                            break;
                        }
                        case 0x020C3474:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3460, 6, true);
                            // This advances R5 and the SP+20 factor together. After five rows the
                            // loop leaves for the SP+72 decrement at 0x020C3496.
                            ctx.R0 = Loads.Word(ctx.R13 + 20);
                            ctx.R5 = ctx.R5 + 1;
                            ctx.R0 = ctx.R0 + 1;
                            Memory.Write32(ctx.R13 + 20, ctx.R0);
                            UInt32 lhs = ctx.R5;
                            UInt32 rhs = 5;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C344C, true);
                                block = 0x020C344C;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3480, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3496, true);
                            block = 0x020C3496;
                            break;
                        }
                        case 0x020C3482:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3480, 9, true);
                            Recomp.NoteBlock(ctx, 0x020C3482);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C3482);
                            // This step call is identical in arguments to 0x020C338E. It is
                            // entered only from 0x020C3496 while R6 is nonzero and the budget is
                            // positive.
                            ctx.R0 = ctx.R13 + 48;
                            Memory.Write32(ctx.R13, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 4);
                            ctx.R2 = ctx.R13 + 124;
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 0;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R1 = res;
                            ctx.R1 = Loads.Word(ctx.R1 + 16);
                            ctx.R3 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C35B8, true);
                            ctx.R14 = 0x020C3495;
                            Recomp.PushActiveCall(0x020C3494);
                            Funcs.FUN_020C35B8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3494))
                                return;
                            block = 0x020C3494;
                            break;
                        }
                        case 0x020C3494:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3480, 1, true);
                            ctx.R6 = ctx.R0;
                            block = 0x020C3496;
                            break;
                        }
                        case 0x020C3496:
                        {
                            // This is the same SP+72 countdown as 0x020C33A2, with 0x020C3482 as
                            // its loop head.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3480, 5, true) + CPUTiming.FetchCycles(0x020C34A0, 2, true);
                            ctx.R0 = 2;
                            ctx.R1 = Loads.Word(ctx.R13 + 72);
                            ctx.R0 = ctx.R0 << 8;
                            ctx.R0 = ctx.R1 - ctx.R0;
                            Memory.Write32(ctx.R13 + 72, ctx.R0);
                            UInt32 lhs = ctx.R6;
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C34AA, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C34A0, 3, true);
                                ctx.R0 = Loads.Word(ctx.R13 + 72);
                                UInt32 value = ctx.R0;
                                UInt32 zero = 0;
                                UInt32 diff = value - zero;
                                ctx.N = (Int32)diff < 0;
                                ctx.Z = diff == 0;
                                ctx.C = value >= zero;
                                ctx.V = (((value ^ zero) & (value ^ diff)) >> 31) != 0;
                                if (!(ctx.Z) && ctx.N == ctx.V)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3482, true);
                                    block = 0x020C3482;
                                    break;
                                }
                            }
                            block = 0x020C34AA;
                            break;
                        }
                        case 0x020C34AA:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C34A0, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3524, true);
                            block = 0x020C3524;
                            break;
                        }
                        case 0x020C34AC:
                        {
                            // The last case writes the SP+40 step into word +12 like 0x020C33B8
                            // and counts down SP+64, with factor slot SP+16. Its first constant,
                            // 0x020F8FA4, is the value the first case passes as R3, read from the
                            // same literal word 0x020C3594.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C34A0, 6, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C3594);
                            ctx.R1 = 0x020F8FA4;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C35B0);
                            ctx.R2 = 0x0210C9E4;
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C35B4);
                            ctx.R3 = 0x0210C9E0;
                            ctx.R0 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4, false);
                            ctx.R14 = 0x020C34B9;
                            Recomp.PushActiveCall(0x020C34B8);
                            Funcs.FUN_020290D4(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C34B8))
                                return;
                            block = 0x020C34B8;
                            break;
                        }
                        case 0x020C34B8:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C34A0, 4, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            ctx.R1 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10, true);
                            ctx.R14 = 0x020C34C1;
                            Recomp.PushActiveCall(0x020C34C0);
                            Funcs.FUN_02038B10(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C34C0))
                                return;
                            block = 0x020C34C0;
                            break;
                        }
                        case 0x020C34C0:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C34C0, 3, true);
                            ctx.R5 = 0;
                            ctx.R0 = ctx.R5 - 2;
                            // SP+16 is this case's factor slot, starting at -2.
                            Memory.Write32(ctx.R13 + 16, ctx.R0);
                            block = 0x020C34C6;
                            break;
                        }
                        case 0x020C34C6:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C34C0, 13, true) + CPUTiming.FetchCycles(0x020C34E0, 3, true);
                            Recomp.NoteBlock(ctx, 0x020C34C6);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C34C6);
                            // Example: R5 = 4 gives factor 2 and row SP+204. With a step of 0x100,
                            // word +12 of that row becomes 0x200.
                            ctx.R0 = 20;
                            ctx.R1 = ctx.R5;
                            ctx.R1 = ctx.R0 * ctx.R1;
                            ctx.R0 = ctx.R13 + 124;
                            ctx.R4 = ctx.R0 + ctx.R1;
                            ctx.R0 = 0;
                            Memory.Write32(ctx.R4 + 4, ctx.R0);
                            Memory.Write32(ctx.R4 + 8, ctx.R0);
                            ctx.R1 = Loads.Word(ctx.R13 + 40);
                            ctx.R0 = Loads.Word(ctx.R13 + 16);
                            ctx.R0 = ctx.R1 * ctx.R0;
                            Memory.Write32(ctx.R4 + 12, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            UInt32 lhs = ctx.R4;
                            UInt32 rhs = 4;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R1 = res;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10, true);
                            ctx.R14 = 0x020C34E7;
                            Recomp.PushActiveCall(0x020C34E6);
                            Funcs.FUN_02038B10(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C34E6))
                                return;
                            block = 0x020C34E6;
                            break;
                        }
                        case 0x020C34E6:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C34E0, 4, true);
                            UInt32 lhs = ctx.R4;
                            UInt32 rhs = 4;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R0 = res;
                            ctx.R1 = ctx.R13 + 112;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8, true);
                            ctx.R14 = 0x020C34EF;
                            Recomp.PushActiveCall(0x020C34EE);
                            Funcs.FUN_0203BFD8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C34EE))
                                return;
                            block = 0x020C34EE;
                            break;
                        }
                        case 0x020C34EE:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C34E0, 6, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 16);
                            ctx.R5 = ctx.R5 + 1;
                            ctx.R0 = ctx.R0 + 1;
                            Memory.Write32(ctx.R13 + 16, ctx.R0);
                            UInt32 lhs = ctx.R5;
                            UInt32 rhs = 5;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C34C6, true);
                                block = 0x020C34C6;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C34E0, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3510, true);
                            block = 0x020C3510;
                            break;
                        }
                        case 0x020C34FC:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C34E0, 2, true) + CPUTiming.FetchCycles(0x020C3500, 7, true);
                            Recomp.NoteBlock(ctx, 0x020C34FC);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 0x020C34FC);
                            // This step call has the same arguments as every other FUN_020C35B8
                            // call. Only the rows and the SP+76 contents differ by case.
                            ctx.R0 = ctx.R13 + 48;
                            Memory.Write32(ctx.R13, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 4);
                            ctx.R2 = ctx.R13 + 124;
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 0;
                            UInt32 res = lhs + rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = res < lhs;
                            ctx.V = (((lhs ^ res) & (rhs ^ res)) >> 31) != 0;
                            ctx.R1 = res;
                            ctx.R1 = Loads.Word(ctx.R1 + 16);
                            ctx.R3 = ctx.R13 + 76;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C35B8, true);
                            ctx.R14 = 0x020C350F;
                            Recomp.PushActiveCall(0x020C350E);
                            Funcs.FUN_020C35B8(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C350E))
                                return;
                            block = 0x020C350E;
                            break;
                        }
                        case 0x020C350E:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3500, 1, true);
                            ctx.R6 = ctx.R0;
                            block = 0x020C3510;
                            break;
                        }
                        case 0x020C3510:
                        {
                            // This is the SP+64 countdown again. Both of its exits fall into
                            // 0x020C3524; a jump cost is charged only on the zero-R6 path.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3500, 7, true);
                            ctx.R0 = 2;
                            ctx.R1 = Loads.Word(ctx.R13 + 64);
                            ctx.R0 = ctx.R0 << 8;
                            ctx.R0 = ctx.R1 - ctx.R0;
                            Memory.Write32(ctx.R13 + 64, ctx.R0);
                            UInt32 lhs = ctx.R6;
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3524, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3500, 1, true) + CPUTiming.FetchCycles(0x020C3520, 2, true);
                                ctx.R0 = Loads.Word(ctx.R13 + 64);
                                UInt32 value = ctx.R0;
                                UInt32 zero = 0;
                                UInt32 diff = value - zero;
                                ctx.N = (Int32)diff < 0;
                                ctx.Z = diff == 0;
                                ctx.C = value >= zero;
                                ctx.V = (((value ^ zero) & (value ^ diff)) >> 31) != 0;
                                if (!(ctx.Z) && ctx.N == ctx.V)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C34FC, true);
                                    block = 0x020C34FC;
                                    break;
                                }
                            }
                            block = 0x020C3524;
                            break;
                        }
                        case 0x020C3524:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3520, 4, true);
                            // SP+168 is word +4 of row 2, the row with factor 0. FUN_02029164 gets
                            // it together with the SP+112 state once a pass ends.
                            ctx.R0 = ctx.R13 + 112;
                            ctx.R1 = ctx.R13 + 168;
                            // FUN_02029164 runs after every pass that reached a case, whether its
                            // step loop ended on R6 = 0 or on the budget. Passes with a selector
                            // above 3 skip it.
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                            ctx.R14 = 0x020C352D;
                            Recomp.PushActiveCall(0x020C352C);
                            Funcs.FUN_02029164(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C352C))
                                return;
                            block = 0x020C352C;
                            break;
                        }
                        // Selectors above 3 join here, so a pass that skipped testing still counts
                        // toward the limit of two.
                        case 0x020C352C:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3520, 1, true);
                            // R7 counts finished passes for the test at 0x020C352E. It is reset
                            // only at the head of each attempt.
                            ctx.R7 = ctx.R7 + 1;
                            block = 0x020C352E;
                            break;
                        }
                        case 0x020C352E:
                        {
                            // A further pass runs only while R7 < 2 and R6 is nonzero. A zero R6
                            // ends the attempt early.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3520, 2, true);
                            // Example: after pass 1, R7 = 2 gives 2 - 2 = 0, so N == V and the
                            // passes end even when R6 is nonzero.
                            UInt32 lhs = ctx.R7;
                            UInt32 rhs = 2;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3538, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3520, 2, true);
                                ctx.Z = ctx.R6 == 0;
                                if (ctx.Z)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3538, true);
                                }
                                else
                                {
                                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3520, 1, true);
                                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C32D4, true);
                                    block = 0x020C32D4;
                                    break;
                                }
                            }
                            block = 0x020C3538;
                            break;
                        }
                        case 0x020C3538:
                        {
                            // If R6 is zero after the passes, this attempt failed. FUN_02029164
                            // then gets [object+44] in place of the middle row, and the next
                            // attempt starts.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3520, 2, true);
                            UInt32 lhs = ctx.R6;
                            UInt32 rhs = 0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3568, true);
                                block = 0x020C3568;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3520, 2, true) + CPUTiming.FetchCycles(0x020C3540, 1, true);
                            // If R6 is nonzero the attempt succeeded, and the flag is the signed
                            // comparison of SP+88 with SP+96. On attempt 0 it is 1 when SP+88 >
                            // SP+96; on attempt 1 it is 1 when SP+88 < SP+96. Equal values give 0
                            // either way.
                            ctx.R0 = Loads.Word(ctx.R13 + 36);
                            ctx.Z = ctx.R0 == 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3552, true);
                                block = 0x020C3552;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3540, 4, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 88);
                            ctx.R0 = Loads.Word(ctx.R13 + 96);
                            // Example on attempt 1: SP+88 = 0x300 and SP+96 = 0x400 give a
                            // negative difference with no overflow, so N != V and the flag is 1.
                            UInt32 first = ctx.R1;
                            UInt32 second = ctx.R0;
                            UInt32 diff = first - second;
                            ctx.N = (Int32)diff < 0;
                            ctx.C = first >= second;
                            ctx.V = (((first ^ second) & (first ^ diff)) >> 31) != 0;
                            if (ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C354E, true);
                                block = 0x020C354E;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3540, 2, true);
                                ctx.R1 = 1;
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3550, true);
                                block = 0x020C3550;
                            }
                            break;
                        }
                        case 0x020C354E:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3540, 1, true);
                            ctx.R1 = 0;
                            block = 0x020C3550;
                            break;
                        }
                        case 0x020C3550:
                        {
                            // This joins the write block with the flag already in R1.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3540, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3560, true);
                            block = 0x020C3560;
                            break;
                        }
                        case 0x020C3552:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3540, 4, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 88);
                            ctx.R0 = Loads.Word(ctx.R13 + 96);
                            // Example on attempt 0: 0x400 against 0x300 leaves a positive, nonzero
                            // difference, so the flag is 1. Equal values set Z and give 0.
                            UInt32 lhs = ctx.R1;
                            UInt32 rhs = ctx.R0;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C355E, true);
                                block = 0x020C355E;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3540, 2, true);
                                ctx.R1 = 1;
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3560, true);
                                block = 0x020C3560;
                            }
                            break;
                        }
                        case 0x020C355E:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3540, 1, true);
                            ctx.R1 = 0;
                            block = 0x020C3560;
                            break;
                        }
                        case 0x020C3560:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3560, 4, true);
                            // The flag goes through the pointer that was the entry R3. This is the
                            // only place the routine writes it, and it always returns 1 after
                            // writing.
                            ctx.R0 = Loads.Word(ctx.R13 + 12);
                            Memory.Write32(ctx.R0, ctx.R1);
                            // Moving a constant in Thumb sets only N and Z, so C and V are left as
                            // they were.
                            UInt32 result = 1;
                            ctx.N = (Int32)result < 0;
                            ctx.Z = result == 0;
                            ctx.R0 = result;
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3582, true);
                            block = 0x020C3582;
                            break;
                        }
                        case 0x020C3568:
                        {
                            // On failure FUN_02029164 is passed SP+112 as before, but its second
                            // argument is the word loaded from object+44 instead of a row pointer.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3560, 5, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 4);
                            ctx.R0 = ctx.R13 + 112;
                            ctx.R1 = Loads.Word(ctx.R1 + 44);
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
                            ctx.R14 = 0x020C3573;
                            Recomp.PushActiveCall(0x020C3572);
                            Funcs.FUN_02029164(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C3572))
                                return;
                            block = 0x020C3572;
                            break;
                        }
                        case 0x020C3572:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3560, 2, true);
                            // The counter is reloaded from the stack because R0 was used by the
                            // call. It is stored again in the shared block below.
                            ctx.R0 = Loads.Word(ctx.R13 + 32);
                            ctx.R0 = ctx.R0 + 1;
                            block = 0x020C3576;
                            break;
                        }
                        case 0x020C3576:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3560, 4, true);
                            // After two failed attempts (counter 2, a signed "greater or equal")
                            // the routine returns 0 and leaves the result flag unwritten.
                            Memory.Write32(ctx.R13 + 32, ctx.R0);
                            // The counter is read back right after the store, so the value
                            // compared is always the one just written.
                            ctx.R0 = Loads.Word(ctx.R13 + 32);
                            UInt32 lhs = ctx.R0;
                            UInt32 rhs = 2;
                            UInt32 res = lhs - rhs;
                            ctx.N = (Int32)res < 0;
                            ctx.C = lhs >= rhs;
                            ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
                            // Example: a first failure makes the counter 1, and 1 - 2 is negative,
                            // so attempt 1 starts at 0x020C32CE. A second failure makes it 2, and
                            // the routine takes the failure result at 0x020C3580.
                            if (ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C3580, true);
                                block = 0x020C3580;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3560, 1, true);
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C32CE, true);
                                block = 0x020C32CE;
                            }
                            break;
                        }
                        case 0x020C3580:
                        {
                            // This is the shared failure result. It is reached from the zero
                            // [object+16] check and from the exhausted attempt counter.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C3580, 1, true);
                            // Moving 0 sets Z and clears N. C and V keep whatever the last
                            // comparison left.
                            UInt32 result = 0;
                            ctx.N = (Int32)result < 0;
                            ctx.Z = result == 0;
                            ctx.R0 = result;
                            block = 0x020C3582;
                            break;
                        }
                        case 0x020C3582:
                        {
                            // The pop order must mirror the prologue push: the locals are released
                            // first, then R3-R7 and the return address come off the 24-byte save
                            // area.
                            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C3580, 2, true);
                            ctx.R13 = ctx.R13 + 224;
                            UInt32 u1 = ctx.R13;
                            UInt32 address = u1;
                            // R3 is restored along with R4-R7, so the caller gets back the result
                            // pointer it passed as well as its callee-saved registers.
                            ctx.R3 = Memory.Read32(address);
                            ctx.R4 = Memory.Read32(address + 4);
                            ctx.R5 = Memory.Read32(address + 8);
                            ctx.R6 = Memory.Read32(address + 12);
                            ctx.R7 = Memory.Read32(address + 16);
                            // The saved LR is held in u2 rather than written to R14. From here on
                            // it is used only as a jump target and for the return test.
                            UInt32 u2 = Memory.Read32(address + 20);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, false);
                            // SP is back at its entry value: 224 bytes for the locals plus 24 for
                            // the save area.
                            ctx.R13 = u1 + 24;
                            // The cost of the return jump depends on bit 0 of the popped address,
                            // which selects Thumb or ARM state at the target.
                            Scheduler.Cycles += CPUTiming.JumpCycles(u2, (u2 & 1) != 0);
                            // A popped address equal to the entry link register (bit 0 cleared)
                            // means a plain return to the caller. Only then does the routine
                            // return straight away, after setting CPSR bit 5, the Thumb state bit,
                            // from bit 0 of the popped return address.
                            if ((u2 & ~1U) == saveThumb)
                            {
                                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((u2 & 1U) << 5), 255);
                                return;
                            }
                            UInt32 aligned = u2 & ~1U;
                            // A popped address that lands on a listed block continues inside this
                            // dispatch loop instead of leaving the method.
                            if (Array.IndexOf(FUN_020C325C_ReturnBlocks, aligned) >= 0)
                            {
                                // Example: a popped address 0x020C3577 aligns to 0x020C3576, which
                                // is listed, so the dispatch loop carries on in that block.
                                block = aligned;
                                break;
                            }
                            // A popped address inside this routine that is not a listed return
                            // block cannot be resumed here, so it throws. The range runs from
                            // 0x020C325E for 858 bytes, up to 0x020C35B7; 0x020C35B8 is where
                            // FUN_020C35B8 starts.
                            if (aligned - 0x020C325E < 858)
                            {
                                throw Recomp.JumpError("FUN_020C325C", 0x020C3584, u2);
                            }
                            // Any other address is outside this routine. It is run through
                            // IndirectJump, and TailJump then continues toward the caller's return
                            // address with the saved entry state.
                            UInt32 saveReturn = ctx.R14;
                            Recomp.IndirectJump(ctx, u2);
                            Recomp.TailJump(ctx, saveReturn, saveThumb);
                            // As on the plain return path, CPSR bit 5 is set from bit 0 of the
                            // popped address before the method returns.
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((u2 & 1U) << 5), 255);
                            return;
                        }
                    }
                }
            }
        }
    }
}
