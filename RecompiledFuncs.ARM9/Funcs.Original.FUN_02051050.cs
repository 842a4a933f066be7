/*
 * Runs the Thumb routine at 0x02051050 on the emulated ARM9 state in ctx and charges
 * Scheduler.Cycles per block. It keeps r0 in r5 and branches on r1. When r1 is zero, it writes 1
 * to the halfword at 0x020FCDEE and calls FUN_0205D530 with r0 = 0. Otherwise it calls
 * FUN_02074408 with r0 = r1 = 0 and writes r4 (0 before that call) to the same halfword. It then
 * calls FUN_02025A28 with r0 = 0xD and r1 = 0x021A0BCC + r5 * 0x70. Each path ends in its own pop,
 * so r0 comes back as the last call left it, and labels let a pending resume re-enter mid-body.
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
            /// Ghidra symbol: FUN_02051050
            /// Entry: 0x02051050; Thumb body: 0x02051050-0x0205108c.
            /// </summary>
            public static void FUN_02051050(RecompContext ctx)
            {
                const uint EntryPc = 0x02051050u;
                // Read before any bl replaces R14, with bit 0 cleared; both pops test their target
                // against it.
                uint EntryReturnLr = ctx.R14 & ~1u;
                Recomp.NoteEntry(EntryPc);
                // Resuming skips the push, so the four saved words must already be at sp; besides
                // the three call return points, the r1 == 0 block at 0x02051076 can also be
                // resumed.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x02051062u)) goto BB_02051062; if (Recomp.TakePendingResume(0x02051074u)) goto BB_02051074; if (Recomp.TakePendingResume(0x02051076u)) goto BB_02051076; if (Recomp.TakePendingResume(0x02051082u)) goto BB_02051082; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051040u, 4, true);
                Recomp.NoteBlock(ctx, 0x02051050u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02051050u);
                /* 0x02051050: push {r3,r4,r5,lr} */
                {
                    uint @a = (uint)ctx.R13;
                    uint @start = (uint)(@a - 0x10u);
                    Memory.Write32((uint)(@start + 0u), (uint)ctx.R3);
                    Memory.Write32((uint)(@start + 4u), (uint)ctx.R4);
                    Memory.Write32((uint)(@start + 8u), (uint)ctx.R5);
                    Memory.Write32((uint)(@start + 12u), (uint)ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(@start, 4, true);
                    // No local block follows this push, so sp stays 16 below its entry value for
                    // the whole body.
                    ctx.R13 -= 0x10u;
                }

                /* 0x02051052: add r5, r0, #0 */
                {
                    uint @lhs = (uint)(ctx.R0);
                    uint @rhs = (uint)(0x0u);
                    // r5 keeps the incoming r0 across FUN_02074408 and is the multiplier at
                    // 0x0205106A.
                    ctx.R5 = (uint)(@lhs + @rhs);
                }

                /* 0x02051054: cmp r1, #0 */
                {
                    uint @lhs = (uint)(ctx.R1);
                    uint @rhs = (uint)(0x0u);
                    uint @difference = (uint)(@lhs - @rhs);
                    ctx.Z = @difference == 0;
                    ctx.C = @lhs >= @rhs;
                    ctx.V = unchecked(((int)(@lhs ^ @rhs) & (int)(@lhs ^ @difference)) < 0);
                }
                /* 0x02051056: beq 0x02051076 */
                if (ctx.Z) {
                    // Taken only when r1 == 0; any nonzero r1, negative values included, falls
                    // through to the longer path.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051076u, true);
                    goto BB_02051076;
                }

                // Charged only on the fall-through path.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051040u, 4, true)
                    + CPUTiming.FetchCycles(0x02051060u, 1, true);

                /* 0x02051058: mov r0, #0 */
                ctx.R0 = (uint)(0x0u);

                /* 0x0205105a: mov r1, #0 */
                ctx.R1 = (uint)(0x0u);

                /* 0x0205105c: mov r4, #0 */
                {
                    uint @value = (uint)(0x0u);
                    ctx.N = unchecked((int)(@value)) < 0;
                    ctx.Z = @value == 0;
                    // r4 = 0 is the value the strh after the call stores.
                    ctx.R4 = @value;
                }

                /* 0x0205105e: bl FUN_02074408 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02074408u, true);
                // 0x02051062 with bit 0 set for Thumb.
                ctx.R14 = 0x02051063u;
                Recomp.PushActiveCall(0x02051062u);
                Funcs.FUN_02074408(ctx);
                Recomp.PopActiveCall();
                // An unwind that doesn't resume here ends the method with the saved words still on
                // the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02051062u)) return;
                BB_02051062:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051060u, 9, true)
                    + CPUTiming.ReadWordCycles(0x02051084u);

                /* 0x02051062: ldr r0, =0x020fcdec */
                ctx.R0 = (uint)(0x20fcdecu);

                /* 0x02051064: mov r1, #0x70 */
                ctx.R1 = (uint)(0x70u);

                /* 0x02051066: strh r4, [r0, #2] */
                Memory.Write16((uint)((uint)(ctx.R0) + 0x2), (ushort)ctx.R4);

                /* 0x02051068: ldr r2, =0x021a0bcc */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051088u);
                // The strh just before wrote the low 16 bits of r4 to 0x020FCDEE, the halfword the
                // r1 == 0 path sets to 1.
                ctx.R2 = (uint)(0x21a0bccu);

                /* 0x0205106a: mul r1, r5 */
                {
                    uint @r0 = (uint)ctx.R5;
                    uint @r1 = (uint)ctx.R1;
                    // Keeps the low 32 bits of r5 * 0x70; the int cast leaves the stored bits
                    // unchanged.
                    ctx.R1 = (uint)unchecked((int)(@r0 * @r1));
                }

                /* 0x0205106c: mov r0, #0xd */
                ctx.R0 = (uint)(0xDu);

                /* 0x0205106e: add r1, r2, r1 */
                {
                    uint @lhs = (uint)(ctx.R2);
                    uint @rhs = (uint)(ctx.R1);
                    uint @sum = (uint)(@lhs + @rhs);
                    ctx.N = unchecked((int)(@sum)) < 0;
                    ctx.Z = @sum == 0;
                    ctx.C = @sum < @lhs;
                    ctx.V = unchecked(((int)(@lhs ^ @sum) & (int)(@rhs ^ @sum)) < 0);
                    // Example: r5 = 3 gives 3 * 0x70 = 0x150, so r1 = 0x021A0BCC + 0x150 =
                    // 0x021A0D1C.
                    ctx.R1 = @sum;
                }

                /* 0x02051070: bl FUN_02025a28 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
                ctx.R14 = 0x02051075u;
                Recomp.PushActiveCall(0x02051074u);
                // FUN_02025A28 gets r0 = 0xD and that address in r1; nothing sets r0 afterwards,
                // so its r0 is returned.
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02051074u)) return;
                BB_02051074:
                Scheduler.Cycles += 1L
                    + CPUTiming.FetchCycles(0x02051060u, 1, true);

                /* 0x02051074: pop {r3,r4,r5,pc} */
                {
                    uint @a = (uint)(ctx.R13);
                    uint @start = (uint)(@a + 0u);
                    ctx.R3 = Memory.Read32((uint)(@start + 0u));
                    ctx.R4 = Memory.Read32((uint)(@start + 4u));
                    ctx.R5 = Memory.Read32((uint)(@start + 8u));
                    // The lr saved by the push, now the return target.
                    uint @target = Memory.Read32((uint)(@start + 12u));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(@start, 4, false);
                    ctx.R13 = @a + 0x10u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(@target, (@target & 1u) != 0u);
                    if ((@target & ~1u) != EntryReturnLr)
                    {
                        if ((@target & ~1u) == 0x02051076u)
                        {
                            // A popped 0x02051076 or 0x02051077 re-enters the r1 == 0 block.
                            goto BB_02051076;
                        }
                        // Targets inside the body throw a JumpError naming this pop; targets
                        // outside it go through IndirectJump and then TailJump.
                        if ((@target & ~1u) >= 0x02051052u && (@target & ~1u) <= 0x0205108Bu) throw Recomp.JumpError("FUN_02051050", 0x02051074u, @target);
                        uint @origLr = (uint)ctx.R14;
                        Recomp.IndirectJump(ctx, @target);
                        Recomp.TailJump(ctx, @origLr, EntryReturnLr);
                    }
                    // Only CPSR bit 5 is replaced, taking bit 0 of the current the return address.
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((@target & 1u) << 5), 0xFF);
                    return;
                }
                // Reached only by the beq, a pop redirect or a resume; the pop above always
                // returns, jumps or throws, so control never falls into it.
                BB_02051076:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051060u, 5, true)
                    + CPUTiming.FetchCycles(0x02051080u, 1, true);

                /* 0x02051076: ldr r0, =0x020fcdec */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02051084u);
                // With the strh below, this writes 1 to the halfword at 0x020FCDEE.
                ctx.R0 = (uint)(0x20fcdecu);

                /* 0x02051078: mov r1, #1 */
                ctx.R1 = (uint)(0x1u);

                /* 0x0205107a: strh r1, [r0, #2] */
                Memory.Write16((uint)((uint)(ctx.R0) + 0x2), (ushort)ctx.R1);

                /* 0x0205107c: mov r0, #0 */
                {
                    uint @value = (uint)(0x0u);
                    ctx.N = unchecked((int)(@value)) < 0;
                    ctx.Z = @value == 0;
                    ctx.R0 = @value;
                }

                /* 0x0205107e: bl FUN_0205d530 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D530u, true);
                ctx.R14 = 0x02051083u;
                Recomp.PushActiveCall(0x02051082u);
                // Called with r0 = 0; r1 still holds 1.
                Funcs.FUN_0205D530(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02051082u)) return;
                BB_02051082:
                Scheduler.Cycles += 1L
                    + CPUTiming.FetchCycles(0x02051080u, 1, true);

                /* 0x02051082: pop {r3,r4,r5,pc} */
                {
                    uint @a = (uint)(ctx.R13);
                    uint @start = (uint)(@a + 0u);
                    ctx.R3 = Memory.Read32((uint)(@start + 0u));
                    ctx.R4 = Memory.Read32((uint)(@start + 4u));
                    ctx.R5 = Memory.Read32((uint)(@start + 8u));
                    uint @target = Memory.Read32((uint)(@start + 12u));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(@start, 4, false);
                    ctx.R13 = @a + 0x10u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(@target, (@target & 1u) != 0u);
                    if ((@target & ~1u) != EntryReturnLr)
                    {
                        if ((@target & ~1u) == 0x02051076u)
                        {
                            // Same re-entry rule as the first exit: a target of 0x02051076 loops
                            // back into this block.
                            goto BB_02051076;
                        }
                        if ((@target & ~1u) >= 0x02051052u && (@target & ~1u) <= 0x0205108Bu) throw Recomp.JumpError("FUN_02051050", 0x02051082u, @target);
                        uint @origLr = (uint)ctx.R14;
                        Recomp.IndirectJump(ctx, @target);
                        Recomp.TailJump(ctx, @origLr, EntryReturnLr);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((@target & 1u) << 5), 0xFF);
                    // r0 isn't set after FUN_0205D530, so the caller gets whatever that call left
                    // in r0.
                    return;
                }
            }

        }
    }
}
