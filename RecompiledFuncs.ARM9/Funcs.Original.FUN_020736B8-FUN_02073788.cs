/*
 * Five routines that work on an emulated CPU context: they read and write its registers and flags,
 * access guest memory through Memory and Loads, add instruction costs to Scheduler.Cycles, and
 * return to the address held in the link register. Each one records its entry and can jump
 * straight to an internal label when a pending resume names that label. Each also runs scheduler
 * events once the cycle count reaches Scheduler.NextEvent. Calls to other routines set R14 to an
 * odd return address and are bracketed by PushActiveCall/PopActiveCall. While unwinding, a routine
 * stops after a call unless resumption at that call's return point succeeds. The leaf routines
 * compute small values from fixed halfword locations and word tables, while FUN_020736E4 and
 * FUN_02073744 chain several callees over a stack buffer or a record chosen in 160-byte steps.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Writes two status words into the block addressed by R2. Offset 12 gets 1 if the halfword
        /// at 35256584 is nonzero, else 0. Offset 60 gets 2 if the halfword at 35256576 is zero,
        /// else 3. R2 is never changed here, so both stores land in the same caller-supplied block,
        /// and R0 ends holding the second value. Example: halfwords 7 and 0 give [R2+12]=1 and
        /// [R2+60]=2.
        /// </summary>
        public static void FUN_020736B8(RecompContext ctx) {
            Recomp.NoteEntry(34027192u);
            // Bit 0 of R14 marks the caller's instruction set, so it is cleared to get the address
            // compared against on exit.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending for one of this routine's internal addresses, execution
            // skips to that label; if none of the listed addresses is pending, execution starts
            // from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34027204u))
                {
                    goto l_LAB_020736cc;
                }

                if (Recomp.TakePendingResume(34027206u))
                {
                    goto l_LAB_020736ce;
                }

                if (Recomp.TakePendingResume(34027220u))
                {
                    goto l_LAB_020736dc;
                }

                if (Recomp.TakePendingResume(34027222u))
                {
                    goto l_LAB_020736de;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34027168u, 4, true);
            Recomp.NoteBlock(ctx, 34027192u);
            // Queued scheduler events run once Cycles reaches NextEvent, before any guest memory
            // is read.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34027192u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027228u);
            ctx.R0 = 35256584u;
            // Zero-extended 16-bit load; the test below updates only the Z flag.
            ctx.R0 = (uint)LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0u;
            }

            // A zero halfword reaches the shared label and sets R0 to 0. A nonzero one sets R0 to
            // 1 and jumps past that instruction, so both paths join at the store to R2+12.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34027204u, true);
                goto l_LAB_020736cc;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027200u, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34027206u, true);
                goto l_LAB_020736ce;
            }

            l_LAB_020736cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027200u, 1, true);
            ctx.R0 = 0u;

            l_LAB_020736ce:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027200u, 5, true);
            Memory.Write32(ctx.R2 + 12u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027232u);
            ctx.R0 = 35256576u;
            ctx.R0 = (uint)LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            {
                uint value = ctx.R0;
                uint operand = 0;
                uint result = value - operand;
                ctx.Z = result == 0u;
                ctx.C = value >= operand;
                // Comparing with zero always leaves C set and V clear, so only Z decides the
                // branch below.
                ctx.V = ((int)(value ^ operand) & (int)(value ^ result)) < 0;
            }

            // A zero halfword selects 2 and a nonzero one selects 3; each MOV also updates N and
            // Z.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34027220u, true);
                goto l_LAB_020736dc;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027200u, 2, true);
                {
                    /* MOV r0, #3 */
                    uint value = 3u;
                    ctx.N = (int)(value) < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }

                Scheduler.Cycles += CPUTiming.JumpCycles(34027222u, true);
                goto l_LAB_020736de;
            }

            l_LAB_020736dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027200u, 1, true);
            {
                /* MOV r0, #2 */
                uint value = 2u;
                ctx.N = (int)(value) < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }

            // Return dispatch. If the link register equals the entry's return address, the routine
            // ends. A link naming 34027204, 34027206 or 34027220 re-enters at that label, and
            // 34027222 repeats this loop body, which stores R0 at R2+60 again.
            l_LAB_020736de:
            uint linkTarget;
            uint jumpTarget;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027200u, 2, true);
                Memory.Write32(ctx.R2 + 60u, ctx.R0);
                linkTarget = ctx.R14;
                // The return jump is charged with a flag telling whether bit 0 of the link is set.
                Scheduler.Cycles += CPUTiming.JumpCycles(linkTarget, (linkTarget & 1) != 0);
                if ((linkTarget & ~1u) == returnAddress) goto l_LAB_020736e2;
                jumpTarget = linkTarget & ~1u;
                if (jumpTarget <= 34027206)
                {
                    switch (jumpTarget)
                    {
                        case 34027204:
                            goto l_LAB_020736cc;
                        case 34027206:
                            goto l_LAB_020736ce;
                    }
                }
                else
                {
                    if (jumpTarget == 34027220)
                    {
                        goto l_LAB_020736dc;
                    }
                }

            } while (jumpTarget == 34027222);
            // Any other target in 34027194..34027235 is not a label here and raises a jump error;
            // targets outside that range go through IndirectJump and then TailJump.
            if ((linkTarget & ~1u) - 34027194u < 42u)
            {
                throw Recomp.JumpError("FUN_020736B8", 0x20736D8u, linkTarget);
            }

            {
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, linkTarget);
                Recomp.TailJump(ctx, link, returnAddress);
            }

            // Bit 5 of CPSR is the Thumb state bit, and it is copied from bit 0 of the link value;
            // for example, an odd R14 leaves Thumb set.
            l_LAB_020736e2:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Saves R4 and the link register, reserves a 160-byte stack buffer and makes four calls:
        /// FUN_0202E01C(buffer, 34612068, 0), FUN_0202DD10(buffer, 1), FUN_0202E040(buffer) and
        /// FUN_0202D894(35251064, 34612082, 0). The R0 returned by FUN_0202DD10 is stored at
        /// 35250824+16. R4 holds the buffer pointer, so the later calls rely on callees leaving R4
        /// unchanged. The buffer is released and R4 restored before returning to the saved link
        /// value.
        /// </summary>
        public static void FUN_020736E4(RecompContext ctx) {
            Recomp.NoteEntry(34027236u);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34027252u))
                {
                    goto l_LAB_0207370c;
                }

                if (Recomp.TakePendingResume(34027260u))
                {
                    goto l_LAB_02073714;
                }

                if (Recomp.TakePendingResume(34027270u))
                {
                    goto l_LAB_02073726;
                }

                if (Recomp.TakePendingResume(34027280u))
                {
                    goto l_LAB_02073736;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34027232u, 8, true);
            Recomp.NoteBlock(ctx, 34027236u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34027236u);
            {
                // Pushes R4 and then the return address as a two-word frame below SP; the epilogue
                // reads them back from the same offsets, so the 160-byte reservation must be
                // undone first.
                uint sp = ctx.R13;
                uint frame = sp - 8;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R14);
                // The multi-word store reduces Scheduler.Cycles by SequentialSaving, and the pop
                // in the epilogue does the same with false.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = sp - 8;
            }

            ctx.R13 = ctx.R13 - 160u;
            // R4 keeps the buffer base so that it can be reloaded into R0 after each call.
            ctx.R4 = ctx.R13;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027284u);
            ctx.R1 = 34612068u;
            {
                // Adding zero copies R4 into R0 with C and V forced clear; N and Z are untouched.
                uint value = ctx.R4;
                uint operand = 0;
                uint result = value + operand;
                ctx.C = result < value;
                ctx.V = ((int)(value ^ result) & (int)(operand ^ result)) < 0;
                ctx.R0 = result;
            }

            {
                /* MOV r2, #0 */
                uint value = 0u;
                ctx.N = (int)(value) < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            // The odd value 34027253 marks a Thumb return to 34027252, the same address
            // PushActiveCall records and the label below resumes at.
            ctx.R14 = 34027253u;
            Recomp.PushActiveCall(34027252u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the routine returns here unless resumption is accepted at this
            // call's return point, in which case it carries on at the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34027252)) return;
            l_LAB_0207370c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027232u, 4, true);
            {
                uint value = ctx.R4;
                uint operand = 0u;
                uint result = value + operand;
                ctx.C = result < value;
                ctx.V = ((int)(value ^ result) & (int)(operand ^ result)) < 0;
                ctx.R0 = result;
            }

            {
                /* MOV r1, #1 */
                uint value = 1u;
                ctx.N = (int)(value) < 0;
                ctx.Z = value == 0;
                ctx.R1 = value;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
            ctx.R14 = 34027261u;
            Recomp.PushActiveCall(34027260u);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34027260)) return;
            l_LAB_02073714:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027232u, 2, true) +
                CPUTiming.FetchCycles(34027264u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027288u);
            ctx.R1 = 35250824u;
            // Stores the value FUN_0202DD10 left in R0 at word offset 16 of the fixed block at
            // 35250824.
            Memory.Write32(ctx.R1 + 16, ctx.R0);
            {
                uint value = ctx.R4;
                uint operand = 0u;
                uint result = value + operand;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < value;
                ctx.V = ((int)(value ^ result) & (int)(operand ^ result)) < 0;
                ctx.R0 = result;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 34027271u;
            Recomp.PushActiveCall(34027270u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34027270)) return;
            l_LAB_02073726:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027264u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027292u);
            ctx.R0 = 35251064u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027296u);
            ctx.R1 = 34612082u;
            {
                /* MOV r2, #0 */
                uint value = 0u;
                ctx.N = (int)(value) < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33740948u, true);
            ctx.R14 = 34027281u;
            Recomp.PushActiveCall(34027280u);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34027280)) return;
            l_LAB_02073736:
            Scheduler.Cycles += (1 +
                 CPUTiming.FetchCycles(34027264u, 2, true));
            // Releases the 160-byte buffer so SP again points at the saved R4 and return address.
            ctx.R13 = ctx.R13 + 160u;
            uint stackTop = ctx.R13;
            uint savedFrame = stackTop;
            ctx.R4 = Memory.Read32(savedFrame);
            uint returnTarget = Memory.Read32(savedFrame + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 2, false);
            ctx.R13 = stackTop + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // A popped target other than the entry's return address raises a jump error inside
            // 34027238..34027299; elsewhere it becomes an indirect tail jump.
            if ((returnTarget & ~1u) != returnAddress)
            {
                if ((returnTarget & ~1u) - 34027238u < 62u)
                {
                    throw Recomp.JumpError("FUN_020736E4", 0x2073712u, returnTarget);
                }

                {
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1) << 5), 255);
        }

        /// <summary>
        /// Looks up a halfword in a two-level table and returns it minus one. R0 is reduced to 0 or
        /// 1 to pick a word pointer from the table at 35250836. R1 then indexes 4-byte entries in
        /// the array that pointer addresses, and the halfword at offset 2 of that entry is loaded.
        /// Example: R0=9 and R1=3 read the pointer at 35250840 and then the halfword at pointer+14.
        /// A stored 5 returns 4, and a stored 0 returns 0xFFFFFFFF with N set and C clear.
        /// </summary>
        public static void FUN_02073724(RecompContext ctx) {
            Recomp.NoteEntry(34027300u);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34027308u))
                {
                    goto l_LAB_02073740;
                }

                if (Recomp.TakePendingResume(34027310u))
                {
                    goto l_LAB_02073742;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34027296u, 2, true);
            Recomp.NoteBlock(ctx, 34027300u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34027300u);
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }

            // A nonzero R0 becomes 1 and a zero R0 stays 0, so only table entries 0 and 1 are
            // read.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34027308u, true);
                goto l_LAB_02073740;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027296u, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34027310u, true);
                goto l_LAB_02073742;
            }

            l_LAB_02073740:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027296u, 1, true);
            ctx.R0 = 0u;

            l_LAB_02073742:
            uint linkTarget;
            uint jumpTarget;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027296u, 8, true);
                ctx.R2 = ctx.R0 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34027328u);
                ctx.R0 = 35250836u;
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R2);
                ctx.R0 = ctx.R1 << 2;
                ctx.R0 = ctx.R2 + ctx.R0;
                ctx.R0 = (uint)LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 2u);
                {
                    // All four flags are set from the subtraction, unlike the earlier zero test,
                    // which updates only Z.
                    uint value = ctx.R0;
                    uint operand = 1u;
                    uint result = value - operand;
                    ctx.N = (int)(result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = value >= operand;
                    ctx.V = ((int)(value ^ operand) & (int)(value ^ result)) < 0;
                    ctx.R0 = result;
                }

                linkTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(linkTarget, (linkTarget & 1) != 0);
                // Return dispatch as in FUN_020736B8: 34027308 re-enters at the zeroing label and
                // 34027310 repeats the lookup, and other targets in 34027302..34027331 raise a
                // jump error.
                if ((linkTarget & ~1u) == returnAddress) goto l_LAB_0207375e;
                jumpTarget = linkTarget & ~1u;
                if (jumpTarget == 34027308u)
                {
                    goto l_LAB_02073740;
                }

            } while (jumpTarget == 34027310u);
            if ((linkTarget & ~1u) - 34027302u < 30u)
            {
                throw Recomp.JumpError("FUN_02073724", 0x207373Cu, linkTarget);
            }

            {
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, linkTarget);
                Recomp.TailJump(ctx, link, returnAddress);
            }

            l_LAB_0207375e:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Picks slot 1 if R0 is nonzero, else slot 0, and makes two calls on the record at
        /// 35250904 + 160*slot. The first, FUN_0202E128, gets that record in R0 and, in R1, 48
        /// times a halfword from the two-level table at 35250836 indexed by slot and R1. The
        /// second, FUN_0202E19C, gets the same record, the incoming R2 in R1 and 48 times the
        /// incoming R3 in R2. The incoming R2 is also returned in R0. R3-R7 and the link register
        /// are saved in a 24-byte frame and restored before returning.
        /// </summary>
        public static void FUN_02073744(RecompContext ctx) {
            Recomp.NoteEntry(34027332u);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34027346u))
                {
                    goto l_LAB_02073762;
                }

                if (Recomp.TakePendingResume(34027374u))
                {
                    goto l_LAB_02073776;
                }

                if (Recomp.TakePendingResume(34027386u))
                {
                    goto l_LAB_0207377e;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34027328u, 6, true);
            Recomp.NoteBlock(ctx, 34027332u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34027332u);
            {
                uint sp = ctx.R13;
                uint frame = sp - 24;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R4);
                Memory.Write32(frame + 8, ctx.R5);
                Memory.Write32(frame + 12, ctx.R6);
                Memory.Write32(frame + 16, ctx.R7);
                Memory.Write32(frame + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = sp - 24;
            }

            // R5 and R6 keep the incoming R2 and R3 across the first call, because R2 is reused as
            // the slot flag and R3 as its table offset.
            ctx.R5 = ctx.R2;
            ctx.R6 = ctx.R3;
            ctx.R2 = 1u;
            {
                uint value = ctx.R0;
                ctx.Z = value == 0;
            }

            // R2 is preset to 1 and cleared only when R0 is zero; for example, R0=4 leaves slot 1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34027346u, true);
                goto l_LAB_02073762;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34027328u, 1, true);
                ctx.R2 = 0u;
            }

            l_LAB_02073762:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027328u, 7, true) + CPUTiming.FetchCycles(34027360u, 7, true);
            ctx.R4 = ctx.R2;
            ctx.R3 = ctx.R2 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027392u);
            ctx.R2 = 35250836u;
            ctx.R1 = ctx.R1 << 2;
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
            ctx.R0 = 160u;
            // With slot 1 and R1=2 this reads the word at 35250840 and then the halfword at that
            // pointer plus 8; unlike FUN_02073724, it reads offset 0 of the entry.
            ctx.R2 = (uint)LibRecomp.ARM9.Loads.Halfword(ctx.R2 + ctx.R1);
            ctx.R1 = 48u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34027396u);
            ctx.R7 = 35250904u;
            {
                // R4 becomes the byte offset 160*slot (0 or 160) and R0 the record address; R7
                // keeps the base so the second call can rebuild the same address.
                uint product = ctx.R0 * ctx.R4;
                ctx.R4 = product;
                uint value = product;
                uint operand = ctx.R7;
                uint result = value + operand;
                ctx.C = result < value;
                ctx.V = ((int)(value ^ result) & (int)(operand ^ result)) < 0;
                ctx.R0 = result;
            }

            {
                // The halfword is scaled by 48 with 32-bit wraparound, and this multiply updates
                // only N and Z.
                uint product = ctx.R2 * ctx.R1;
                ctx.R1 = product;
                ctx.N = (int)(product) < 0;
                ctx.Z = product == 0;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33743144u, true);
            ctx.R14 = 34027375u;
            Recomp.PushActiveCall(34027374u);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34027374)) return;
            l_LAB_02073776:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027360u, 6, true);
            ctx.R2 = 48u;
            ctx.R0 = ctx.R7 + ctx.R4;
            {
                uint value = ctx.R5;
                uint operand = 0;
                uint result = value + operand;
                ctx.C = result < value;
                ctx.V = ((int)(value ^ result) & (int)(operand ^ result)) < 0;
                ctx.R1 = result;
            }

            {
                uint product = ctx.R6 * ctx.R2;
                ctx.R2 = product;
                ctx.N = (int)(product) < 0;
                ctx.Z = product == 0;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
            ctx.R14 = 34027387u;
            Recomp.PushActiveCall(34027386u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34027386)) return;
            l_LAB_0207377e:
            Scheduler.Cycles += (1 +
                 CPUTiming.FetchCycles(34027360u, 2, true));
            {
                // The incoming R2, kept in R5, becomes the return value, and N and Z are set from
                // it.
                uint value = ctx.R5;
                uint operand = 0u;
                uint result = value + operand;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < value;
                ctx.V = ((int)(value ^ result) & (int)(operand ^ result)) < 0;
                ctx.R0 = result;
            }

            uint stackTop = ctx.R13;
            uint savedFrame = stackTop;
            ctx.R3 = Memory.Read32(savedFrame);
            ctx.R4 = Memory.Read32(savedFrame + 4);
            ctx.R5 = Memory.Read32(savedFrame + 8);
            ctx.R6 = Memory.Read32(savedFrame + 12);
            ctx.R7 = Memory.Read32(savedFrame + 16);
            uint returnTarget = Memory.Read32(savedFrame + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 6, false);
            ctx.R13 = stackTop + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // A popped target of 34027346 re-enters at the table lookup; other targets in
            // 34027334..34027399 raise jump errors.
            if ((returnTarget & ~1u) != returnAddress)
            {
                if ((returnTarget & ~1u) == 34027346)
                {
                    goto l_LAB_02073762;
                }

                if ((returnTarget & ~1u) - 34027334u < 66u)
                {
                    throw Recomp.JumpError("FUN_02073744", 0x207377Cu, returnTarget);
                }

                {
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1) << 5), 255);
        }

        /// <summary>
        /// Returns 8 without making any call when R0 equals 27 (0x1B); any other R0 is passed
        /// unchanged to FUN_02076124, and whatever that leaves in R0 is returned. R3 and the link
        /// register are saved on entry and popped on both exits.
        /// </summary>
        public static void FUN_02073788(RecompContext ctx) {
            Recomp.NoteEntry(34027400u);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34027410u))
                {
                    goto l_LAB_020737a0;
                }

                if (Recomp.TakePendingResume(34027414u))
                {
                    goto l_LAB_020737a6;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34027392u, 3, true);
            Recomp.NoteBlock(ctx, 34027400u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34027400u);
            {
                uint sp = ctx.R13;
                uint frame = sp - 8;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = sp - 8;
            }

            {
                // Compares R0 with 0x1B, and only Z is used below; for example, R0=27 takes the
                // early return and R0=26 makes the call.
                uint value = ctx.R0;
                uint operand = 0x1bu;
                uint result = value - operand;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = value >= operand;
                ctx.V = ((int)(value ^ operand) & (int)(value ^ result)) < 0;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34027410u, true);
                goto l_LAB_020737a0;
            }
            else
            {
                Scheduler.Cycles += (1 +
                    CPUTiming.FetchCycles(34027392u, 2, true));
                {
                    uint value = 8u;
                    ctx.N = (int)(value) < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }

                // The early exit pops the frame itself and returns, so the code after the call
                // does not run on this path.
                uint sp = ctx.R13;
                uint frame = sp;
                ctx.R3 = Memory.Read32(frame);
                uint target = Memory.Read32(frame + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != returnAddress)
                {
                    if ((target & ~1u) == 34027410)
                    {
                        goto l_LAB_020737a0;
                    }

                    // The range 34027402..34027415 covers this routine's body; a target there
                    // other than the call label raises a jump error.
                    if ((target & ~1u) - 34027402u < 14u)
                    {
                        throw Recomp.JumpError("FUN_02073788", 0x2073790u, target);
                    }

                    {
                        uint link = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, returnAddress);
                    }
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 255);
                return;
            }

            l_LAB_020737a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34027392u, 2, true);
            // R1-R3 pass through untouched, and R14 is set to the odd address 34027415 so the
            // callee returns to the pop sequence below.
            Scheduler.Cycles += CPUTiming.JumpCycles(34038052u, true);
            ctx.R14 = 34027415u;
            Recomp.PushActiveCall(34027414u);
            Funcs.FUN_02076124(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34027414)) return;
            l_LAB_020737a6:
            Scheduler.Cycles += (1 +
                 CPUTiming.FetchCycles(34027392u, 1, true));
            // Restores the R3 and return target saved on entry, while R0 still holds what
            // FUN_02076124 left there.
            uint stackTop = ctx.R13;
            uint savedFrame = stackTop;
            ctx.R3 = Memory.Read32(savedFrame);
            uint returnTarget = Memory.Read32(savedFrame + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 2, false);
            ctx.R13 = stackTop + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            if ((returnTarget & ~1u) != returnAddress)
            {
                if ((returnTarget & ~1u) == 34027410)
                {
                    goto l_LAB_020737a0;
                }

                if ((returnTarget & ~1u) - 34027402u < 14u)
                {
                    throw Recomp.JumpError("FUN_02073788", 0x2073796u, returnTarget);
                }

                {
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnTarget & 1) << 5), 255);
        }
    }
}
