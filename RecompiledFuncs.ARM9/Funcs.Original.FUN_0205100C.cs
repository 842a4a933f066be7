/*
 * Runs the Thumb routine at 0x0205100C on the emulated ARM9 state in ctx, one instruction at a
 * time, and charges Scheduler.Cycles block by block. It saves r3-r5 and lr, reserves a 16-byte
 * local block and calls FUN_020A532C with the incoming r0. It then passes FUN_02032D04 a pointer
 * to that block, which is filled with that call's result and the incoming argument. The r0 that
 * comes back indexes a signed byte at 0x0219F7F4: a value of -1 goes straight to the exit with r0
 * = 0. Any other value runs FUN_0203D7F4 and FUN_0203D8C0 and returns r4, set to 1 before the last
 * call. Labels after each call let a pending resume re-enter mid-body.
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
            /// Ghidra symbol: FUN_0205100c
            /// Entry: 0x0205100c; Thumb body: 0x0205100c-0x02051050.
            /// </summary>
            public static void FUN_0205100C(RecompContext ctx)
            {
                const uint EntryPc = 0x0205100Cu;
                // Captured before any bl overwrites R14, with the Thumb bit cleared; the final pop
                // compares its target against it to tell a normal return from any other jump.
                uint EntryReturnLr = ctx.R14 & ~1u;
                Recomp.NoteEntry(EntryPc);
                // A pending resume jumps straight to one of the three call return points or the
                // exit block and skips the prologue, so the saved registers and local block must
                // already be on the stack.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x02051016u)) goto BB_02051016; if (Recomp.TakePendingResume(0x0205102Au)) goto BB_0205102A; if (Recomp.TakePendingResume(0x0205103Au)) goto BB_0205103A; if (Recomp.TakePendingResume(0x02051044u)) goto BB_02051044; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051000u, 5, true);
                Recomp.NoteBlock(ctx, 0x0205100Cu);
                // Events are serviced only once the running count reaches Scheduler.NextEvent,
                // before the body's first instruction.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205100Cu);
                /* 0x0205100c: push {r3,r4,r5,lr} */
                {
                    uint @a = (uint)ctx.R13;
                    // Full-descending push: the words land at sp-16 .. sp-4 in register order, so
                    // the saved lr is highest, at sp-4.
                    uint @start = (uint)(@a - 0x10u);
                    Memory.Write32((uint)(@start + 0u), (uint)ctx.R3);
                    Memory.Write32((uint)(@start + 4u), (uint)ctx.R4);
                    Memory.Write32((uint)(@start + 8u), (uint)ctx.R5);
                    Memory.Write32((uint)(@start + 12u), (uint)ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(@start, 4, true);
                    // sp drops only after all four writes, which are addressed from the old sp in
                    // @a; the sub that follows reserves 16 more bytes, so the frame totals 32.
                    ctx.R13 -= 0x10u;
                }

                /* 0x0205100e: sub sp, #0x10 */
                ctx.R13 -= 0x10u;

                /* 0x02051010: add r4, r0, #0 */
                {
                    uint @lhs = (uint)(ctx.R0);
                    uint @rhs = (uint)(0x0u);
                    // Keeps the incoming r0 in r4 across the first call; adding zero never wraps,
                    // so C and V always come out false.
                    ctx.R4 = (uint)(@lhs + @rhs);
                    ctx.N = unchecked((int)(ctx.R4)) < 0;
                    ctx.Z = ctx.R4 == 0;
                    ctx.C = ctx.R4 < @lhs;
                    ctx.V = unchecked(((int)(@lhs ^ ctx.R4) & (int)(@rhs ^ ctx.R4)) < 0);
                }

                /* 0x02051012: bl FUN_020a532c */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
                // Return address 0x02051016 with bit 0 set to mark Thumb state.
                ctx.R14 = 0x02051017u;
                Recomp.PushActiveCall(0x02051016u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress that doesn't resume here, the method
                // returns at once with its frame still on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02051016u)) return;
                // The stores below build the local block as [sp] = result, [sp+4] = argument,
                // [sp+8] = result, [sp+0xC] = argument, where result is FUN_020A532C's r0 and
                // argument is the value kept in r4.
                BB_02051016:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051000u, 5, true)
                    + CPUTiming.FetchCycles(0x02051020u, 5, true);

                /* 0x02051016: mov r1, sp */
                ctx.R1 = (uint)ctx.R13;

                /* 0x02051018: str r0, [sp, #8] */
                Memory.Write32((uint)((uint)(ctx.R13) + 0x8), (uint)ctx.R0);

                /* 0x0205101a: str r0, [sp] */
                Memory.Write32(ctx.R13, (uint)ctx.R0);

                /* 0x0205101c: add r0, r1, #0 */
                {
                    uint @lhs = (uint)(ctx.R1);
                    uint @rhs = (uint)(0x0u);
                    // r0 becomes the address of the local block and is passed to FUN_02032D04 with
                    // r1 = 0.
                    uint @sum = (uint)(@lhs + @rhs);
                    ctx.C = @sum < @lhs;
                    ctx.V = unchecked(((int)(@lhs ^ @sum) & (int)(@rhs ^ @sum)) < 0);
                    ctx.R0 = @sum;
                }

                /* 0x0205101e: mov r1, #0 */
                ctx.R1 = (uint)(0x0u);

                /* 0x02051020: str r4, [sp, #0xc] */
                Memory.Write32((uint)((uint)(ctx.R13) + 0xC), (uint)ctx.R4);

                /* 0x02051022: str r4, [sp, #4] */
                Memory.Write32((uint)((uint)(ctx.R13) + 0x4), (uint)ctx.R4);

                /* 0x02051024: mov r4, #0 */
                {
                    uint @value = (uint)(0x0u);
                    ctx.N = unchecked((int)(@value)) < 0;
                    ctx.Z = @value == 0;
                    // r4 = 0 feeds the -1 compare below and is also the value returned when that
                    // branch is taken.
                    ctx.R4 = @value;
                }

                /* 0x02051026: bl FUN_02032d04 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x0205102Bu;
                Recomp.PushActiveCall(0x0205102Au);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205102Au)) return;
                // ReadWordCycles charges the word read of the ldr literal that follows.
                BB_0205102A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051020u, 6, true)
                    + CPUTiming.ReadWordCycles(0x0205104Cu);

                /* 0x0205102a: ldr r1, =0x0219f7f4 */
                ctx.R1 = (uint)(0x219f7f4u);

                /* 0x0205102c: ldrsb r2, [r1, r0] */
                ctx.R2 = (uint)(sbyte)Memory.Read8((uint)((uint)(ctx.R1) + (uint)ctx.R0));

                /* 0x0205102e: add r5, r1, r0 */
                {
                    uint @lhs = (uint)(ctx.R1);
                    uint @rhs = (uint)(ctx.R0);
                    // r5 = 0x0219F7F4 + r0, the address the ldrsb just read; ldrsb sign-extends,
                    // so a stored 0xFF gives r2 = 0xFFFFFFFF.
                    ctx.R5 = (uint)(@lhs + @rhs);
                }

                /* 0x02051030: sub r1, r4, #1 */
                {
                    uint @lhs = (uint)(ctx.R4);
                    uint @rhs = (uint)(0x1u);
                    // With r4 = 0 this gives r1 = 0xFFFFFFFF, that is -1.
                    ctx.R1 = (uint)(@lhs - @rhs);
                }
                /* 0x02051032: cmp r2, r1 */
                {
                    uint @lhs = (uint)(ctx.R2);
                    uint @rhs = (uint)(ctx.R1);
                    uint @difference = (uint)(@lhs - @rhs);
                    ctx.N = unchecked((int)(@difference)) < 0;
                    ctx.Z = @difference == 0;
                    // With rhs = 0xFFFFFFFF, C is true only when r2 is also 0xFFFFFFFF, the same
                    // case that sets Z.
                    ctx.C = @lhs >= @rhs;
                    ctx.V = unchecked(((int)(@lhs ^ @rhs) & (int)(@lhs ^ @difference)) < 0);
                }
                /* 0x02051034: beq 0x02051044 */
                if (ctx.Z) {
                    // Example: a byte of 0xFF gives r2 = r1 = 0xFFFFFFFF, so both calls are
                    // skipped and r4 = 0 is returned.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02051044u, true);
                    goto BB_02051044;
                }

                /* 0x02051036: bl FUN_0203d7f4 */
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051020u, 2, true)
                    + CPUTiming.JumpCycles(0x0203D7F4u, true);
                ctx.R14 = 0x0205103Bu;
                Recomp.PushActiveCall(0x0205103Au);
                // Called with r0 still the byte offset, r1 = -1 and r2 the signed byte.
                Funcs.FUN_0203D7F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205103Au)) return;
                // The ldrsb below reads [r5 + r4]; r4 was 0 before the call, so with it unchanged
                // this reads the same byte again after FUN_0203D7F4.
                BB_0205103A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02051020u, 3, true)
                    + CPUTiming.FetchCycles(0x02051040u, 2, true);

                /* 0x0205103a: ldrsb r0, [r5, r4] */
                ctx.R0 = (uint)(sbyte)Memory.Read8((uint)((uint)(ctx.R5) + (uint)ctx.R4));

                /* 0x0205103c: mov r1, #1 */
                ctx.R1 = (uint)(0x1u);

                /* 0x0205103e: mov r4, #1 */
                {
                    uint @value = (uint)(0x1u);
                    ctx.N = unchecked((int)(@value)) < 0;
                    ctx.Z = @value == 0;
                    ctx.R4 = @value;
                }

                /* 0x02051040: bl FUN_0203d8c0 */
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D8C0u, true);
                ctx.R14 = 0x02051045u;
                Recomp.PushActiveCall(0x02051044u);
                // FUN_0203D8C0 receives that re-read signed byte in r0 and r1 = 1.
                Funcs.FUN_0203D8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02051044u)) return;
                // Reached by the taken branch (r4 = 0), by return from FUN_0203D8C0 (r4 set to 1
                // before it), by a resume, or by a pop whose target is this address.
                BB_02051044:
                Scheduler.Cycles += 1L
                    + CPUTiming.FetchCycles(0x02051040u, 3, true);

                /* 0x02051044: add r0, r4, #0 */
                {
                    uint @lhs = (uint)(ctx.R4);
                    uint @rhs = (uint)(0x0u);
                    uint @sum = (uint)(@lhs + @rhs);
                    ctx.N = unchecked((int)(@sum)) < 0;
                    ctx.Z = @sum == 0;
                    ctx.C = @sum < @lhs;
                    ctx.V = unchecked(((int)(@lhs ^ @sum) & (int)(@rhs ^ @sum)) < 0);
                    // r0 = r4 is the return value; the add sp that follows frees the local block
                    // so the pop finds the saved words at sp.
                    ctx.R0 = @sum;
                }

                /* 0x02051046: add sp, #0x10 */
                ctx.R13 += 0x10u;

                /* 0x02051048: pop {r3,r4,r5,pc} */
                {
                    uint @a = (uint)(ctx.R13);
                    uint @start = (uint)(@a + 0u);
                    ctx.R3 = Memory.Read32((uint)(@start + 0u));
                    ctx.R4 = Memory.Read32((uint)(@start + 4u));
                    ctx.R5 = Memory.Read32((uint)(@start + 8u));
                    // The fourth word is the lr saved by the push and becomes the new pc.
                    uint @target = Memory.Read32((uint)(@start + 12u));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(@start, 4, false);
                    ctx.R13 = @a + 0x10u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(@target, (@target & 1u) != 0u);
                    if ((@target & ~1u) != EntryReturnLr)
                    {
                        if ((@target & ~1u) == 0x02051044u)
                        {
                            // Example: a popped 0x02051045 masks to 0x02051044 and re-enters the
                            // exit block.
                            goto BB_02051044;
                        }
                        // Targets inside the body after the entry instruction throw a JumpError
                        // naming this pop; targets outside it go to IndirectJump.
                        if ((@target & ~1u) >= 0x0205100Eu && (@target & ~1u) <= 0x0205104Fu) throw Recomp.JumpError("FUN_0205100C", 0x02051048u, @target);
                        uint @origLr = (uint)ctx.R14;
                        Recomp.IndirectJump(ctx, @target);
                        // R14 is read before IndirectJump runs code at the target, and TailJump is
                        // given that value with the caller's return address; control then falls
                        // through to the CPSR write.
                        Recomp.TailJump(ctx, @origLr, EntryReturnLr);
                    }
                    // Only CPSR bit 5 is replaced, taking bit 0 of the popped return address. All
                    // other bits are kept.
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((@target & 1u) << 5), 0xFF);
                    return;
                }
            }

        }
    }
}
