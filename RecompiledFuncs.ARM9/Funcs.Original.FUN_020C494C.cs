/*
 * Walks a run of equally spaced objects that starts at the address passed in R0, calling through
 * each object's first table entry. FUN_02026E04 is called before the loop and FUN_02026CE8 after
 * it. R7 keeps the start address for the whole routine. After FUN_02026E04 returns, the word at
 * its returned R0 gives the stride in R6 and the next word gives the count in R5. R4 then steps
 * from the start by the stride while R5 counts down, and the count is tested before each call, so
 * a count of zero makes no calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///     Function at 0x020c494c
        /// </summary>
        public static void FUN_020C494C(RecompContext ctx)
        {
            NoteEntry(0x020c494c);
            // The caller's return address with bit 0 cleared; the epilogue compares the popped
            // return address with it to tell a normal return from a jump elsewhere.
            uint R14 = ctx.R14 & ~1U;
            _ = R14;
            // When TakePendingResume accepts one of these return points, execution restarts at
            // that label and skips the prologue and every step before it.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020c4954))
                {
                    goto L_020c4954;
                }

                if (TakePendingResume(0x020c495c))
                {
                    goto L_020c495c;
                }

                if (TakePendingResume(0x020c4964))
                {
                    goto L_020c4964;
                }

                if (TakePendingResume(0x020c4968))
                {
                    goto L_020c4968;
                }

                if (TakePendingResume(0x020c4972))
                {
                    goto L_020c4972;
                }
            }

            // 020C494C:       push r3, r4, r5, r6, r7, r14
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4940, 4, true);
            NoteBlock(ctx, 0x020c494c);
            // Due scheduler events run here at block entry, once the cycle count has reached
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020c494c);
            }

            {
                uint p = ctx.R13;
                // The six registers go below the stack pointer in ascending order, lowest register
                // at the lowest address, which is the order the final pop reads them back; R13
                // moves only after all writes.
                uint addr = p - 24;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R6);
                Memory.Write32(addr + 16, ctx.R7);
                Memory.Write32(addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                ctx.R13 = p - 24;
            }

            // 020C494E:       add r7, r0, #0
            {
                uint _lhs = ctx.R0;
                uint _rhs = 0U;
                // Adding zero copies R0 into R7 and sets N and Z from it; C and V always come out
                // false, because the sum can neither wrap nor change sign.
                uint sum = _lhs + _rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0U;
                ctx.C = sum < _lhs;
                ctx.V = (((_lhs ^ sum) & (_rhs ^ sum)) & 0x80000000U) != 0U;
                ctx.R7 = sum;
            }

            // 020C4950:       bl #0x26eb8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            // Bit 0 set in the link value marks a Thumb return address, while PushActiveCall
            // records the same address with that bit clear.
            ctx.R14 = 0x020c4955;
            PushActiveCall(0x020c4954);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            // If the callee is unwinding and TryResumeAt does not claim this point, the method
            // returns at once and leaves its stack frame as it is.
            if (IsUnwinding && !TryResumeAt(0x020c4954))
            {
                return;
            }

        L_020c4954:
            // 020C4954:       mov r4, r7
            // 020C4956:       ldr r6, [r0]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4940, 4, true);
            ctx.R4 = ctx.R7;
            // R0 here is what FUN_02026E04 returned, not the start address.
            ctx.R6 = Loads.Word(ctx.R0);
            // 020C4958:       ldr r5, [r0, #4]
            ctx.R5 = Loads.Word(ctx.R0 + 4);
            // 020C495A:       b #0xc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c4968, true);
            // Jumping to the test first makes the body run exactly count times rather than at
            // least once.
            goto L_020c4968;

        L_020c495c:
            // 020C495C:       add r0, r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4940, 2, true) + CPUTiming.FetchCycles(0x020c4960, 2, true);
            NoteBlock(ctx, 0x020c495c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020c495c);
            }

            {
                uint _lhs = ctx.R4;
                uint _rhs = 0U;
                uint sum = _lhs + _rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0U;
                ctx.C = sum < _lhs;
                ctx.V = (((_lhs ^ sum) & (_rhs ^ sum)) & 0x80000000U) != 0U;
                ctx.R0 = sum;
            }
            // 020C495E:       ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R0);
            // 020C4960:       ldr r1, [r1]
            ctx.R1 = Loads.Word(ctx.R1);
            // 020C4962:       blx r1
            {
                // R1 holds the first entry of the table that the object's first word points to,
                // and that entry is called with R0 set to the object itself.
                uint _b = ctx.R1;
                ctx.R14 = 0x020c4965;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1) != 0);
            }
            ctx.R14 = 0x020c4965;
            // LookupFunc resolves the address loaded from memory into a callable routine.
            LookupFunc(ctx.R1).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x020c4964))
            {
                return;
            }

        L_020c4964:
            // 020C4964:       add r4, r4, r6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4960, 2, true);
            // Example: start 0x02100000, stride 0x10 and count 3 give calls on 0x02100000,
            // 0x02100010 and 0x02100020, and then R5 reaches zero.
            ctx.R4 = ctx.R4 + ctx.R6;
            // 020C4966:       sub r5, r5, #1
            ctx.R5 = ctx.R5 - 1U;
        L_020c4968:
            // 020C4968:       cmp r5, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4960, 2, true);
            // Only Z is set, which is all the following bne reads.
            ctx.Z = ctx.R5 == 0U;
            // 020C496A:       bne #0xffffffea
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c495c, true);
                goto L_020c495c;
            }

            // 020C496C:       add r0, r7, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4960, 3, true);
            {
                // R0 gets back the start address kept in R7, because the loop overwrote R0.
                uint _lhs = ctx.R7;
                uint _rhs = 0U;
                uint sum = _lhs + _rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0U;
                ctx.C = sum < _lhs;
                ctx.V = (((_lhs ^ sum) & (_rhs ^ sum)) & 0x80000000U) != 0U;
                ctx.R0 = sum;
            }

            // 020C496E:       bl #0x26d70
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
            ctx.R14 = 0x020c4973;
            PushActiveCall(0x020c4972);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c4972))
            {
                return;
            }

        L_020c4972:
            // 020C4972:       pop r3, r4, r5, r6, r7, r15
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c4960, 1, true);
            uint recomp_jret;
            {
                uint p = ctx.R13;
                uint addr = p;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                recomp_jret = Memory.Read32(addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = p + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(recomp_jret, (recomp_jret & 1) != 0);
                // A popped address equal to the caller's return address is the normal return; any
                // other value is dispatched below.
                if ((recomp_jret & ~1U) != R14)
                {
                    switch (recomp_jret & ~1U)
                    {
                        case 0x020c495c: goto L_020c495c;
                        case 0x020c4964: goto L_020c4964;
                        case 0x020c4968: goto L_020c4968;
                    }

                    // One unsigned subtraction checks both bounds, since addresses below
                    // 0x020c494e wrap to huge values. Example: 0x020c4970 gives 0x22, under 0x26,
                    // so it throws; 0x020c4974 gives 0x26 and falls through.
                    if ((recomp_jret & ~1U) - 0x020c494e < 0x26)
                    {
                        throw JumpError("FUN_020C494C", 0x020c4972, recomp_jret);
                    }

                    uint new_lr = ctx.R14;
                    // Any other target runs through IndirectJump, and TailJump then gets the link
                    // register as it stood before that jump together with the caller's return
                    // address.
                    IndirectJump(ctx, recomp_jret);
                    TailJump(ctx, new_lr, R14);
                }
            }

            // The T bit (bit 5) follows bit 0 of the return address, so the caller continues in the
            // matching instruction set.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | (((recomp_jret & 1) != 0 ? 1 : 0) << 5)), 0xFF);
        }
    }
}
