/*
 * Three guest routines for the ARM7 side run here on a shared RecompContext. Registers, flags and
 * the stack live in ctx and Memory, and timing is charged to Scheduler.Cycles. Each routine saves
 * registers on the guest stack, keeps its argument R0 in R5, calls FUN_027E0228 with R0 = 2 << 14,
 * and then calls FUN_027E0C60 with R2 pointing at the stack top. It then tests the low four bits
 * of the halfword at that address: a match runs further calls and returns R4 or R6, and a miss
 * returns 0. After every call the Recomp unwinding state decides whether to go on or return at
 * once, and a pending resume on entry jumps straight to the label after a call.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Goes on only when the nibble read back, masked with 11, equals 1. It then calls
            /// FUN_027E065C, FUN_027E0668 (R0 = 6, R1 = 16), FUN_027E0674 (R0 = saved argument, R1
            /// = R4) and FUN_027E0680, and returns R4, which held 1 before those calls.
            /// </summary>
            public static void FUN_027E0868(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E0868U);
                // The entry link with bit 0 cleared. The return dispatch at the end compares the
                // popped address with it to tell a plain return from any other jump.
                uint caller_saved_return = ctx.R14 & ~1u;
                // Each TakePendingResume check names a label that follows a call or a return
                // target. A hit jumps there and skips the entry cycle charge and the prologue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E0874U))
                        goto L_0x027E0874;
                    if (Recomp.TakePendingResume(0x027E0882U))
                        goto L_0x027E0882;
                    if (Recomp.TakePendingResume(0x027E0896U))
                        goto L_0x027E0896;
                    if (Recomp.TakePendingResume(0x027E089EU))
                        goto L_0x027E089E;
                    if (Recomp.TakePendingResume(0x027E08A6U))
                        goto L_0x027E08A6;
                    if (Recomp.TakePendingResume(0x027E08AAU))
                        goto L_0x027E08AA;
                    if (Recomp.TakePendingResume(0x027E08AEU))
                        goto L_0x027E08AE;
                    if (Recomp.TakePendingResume(0x027E08B0U))
                        goto L_0x027E08B0;
                }
                // The entry cost is charged first. If it reaches the next scheduled event,
                // HandleEvents runs before any guest register or memory is changed.
                Scheduler.Cycles += 26;
                Recomp.NoteBlock(ctx, 0x027E0868U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027E0868U);
                // Pushes R3, R4, R5 and LR as a 16-byte frame at rising addresses below SP; with
                // SP = 0x1000, R3 lands at 0x0FF0 and LR at 0x0FFC. SP is lowered only after the
                // writes.
                uint sp = (uint)(ctx.R13);
                uint addr = (uint)(sp - 16u);
                Memory.Write32(addr, (uint)(ctx.R3)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R4)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R5)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R14));
                // SequentialSaving is subtracted for the four consecutive accesses starting at the
                // new stack top.
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(sp - 16u), 4);
                ctx.R13 = (uint)(sp - 16u);
                // Copies the argument into R5 with an add of zero, which always leaves V clear. N,
                // Z and C keep their earlier values.
                uint a = (uint)(ctx.R0);
                uint b = (uint)(0u);
                uint res = a + b;
                ctx.V = ((int)((a ^ res) & (b ^ res))) < 0;
                ctx.R5 = (uint)res;
                // R0 = 2 << 14 = 32768. C takes bit 18 of the unshifted value, the last bit
                // shifted out, which is 0 for 2.
                ctx.R0 = (uint)(2u);
                uint val = (uint)(ctx.R0) << (int)(14);
                ctx.N = ((int)(val)) < 0;
                ctx.Z = (val) == 0;
                ctx.C = ((uint)(ctx.R0) & (1u << (32 - 14))) != 0;
                ctx.R0 = (uint)(val);
                Scheduler.Cycles += 18;
                // LR gets the address after the call with bit 0 set. PushActiveCall and
                // PopActiveCall bracket the call with that call-site address.
                ctx.R14 = 0x027E0875U;
                Recomp.PushActiveCall(0x027E0874U);
                Funcs.FUN_027E0228(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress, execution continues here only when
                // TryResumeAt accepts this site. Otherwise the method returns at once without
                // running its epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0874U))
                    return;
                L_0x027E0874:;
                Scheduler.Cycles += 14;
                // Arguments for FUN_027E0C60 are R0 = 134, R1 = 64, R2 = current SP (the saved R3
                // slot) and R3 = 1. R4 = 1 is also what the success path later returns.
                ctx.R0 = (uint)(134u);
                ctx.R1 = (uint)(64u);
                ctx.R2 = ctx.R13;
                ctx.R3 = (uint)(1);
                uint imm_val = (uint)(1u);
                ctx.N = ((int)(imm_val)) < 0;
                ctx.Z = (imm_val) == 0;
                ctx.R4 = (uint)(imm_val);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0883U;
                Recomp.PushActiveCall(0x027E0882U);
                Funcs.FUN_027E0C60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0882U))
                    return;
                L_0x027E0882:;
                Scheduler.Cycles += 18;
                // Reads the halfword at SP, the same address passed in R2, and keeps its low four
                // bits with a shift left by 28 and right by 28; 0x1235 becomes 5.
                ctx.R0 = ctx.R13;
                ctx.R0 = Loads.Halfword((uint)(ctx.R0));
                ctx.R0 = (uint)(((uint)(ctx.R0)) << (int)(28));
                ctx.R1 = (uint)(((uint)(ctx.R0)) >> (int)(28));
                // Masks the nibble with 11 (binary 1011) and compares it with 1, so bit 2 does not
                // matter. A nibble of 5 gives 1 and continues; a nibble of 3 gives 3 and takes the
                // zero-result path.
                ctx.R0 = (uint)(11u);
                ctx.R0 = ctx.R0 & (ctx.R1);
                uint dp_val = (uint)(ctx.R0) - (uint)(1u);
                ctx.N = ((int)(dp_val)) < 0;
                ctx.Z = (dp_val) == 0;
                ctx.C = ((uint)(ctx.R0)) >= ((uint)(1u));
                ctx.V = ((int)(((uint)(ctx.R0) ^ 1u) & ((uint)(ctx.R0) ^ dp_val))) < 0;
                // Any nonzero difference branches to the path that returns 0.
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += 18;
                    goto L_0x027E08AE;
                }
                // The matching case falls through and begins the chain of four calls.
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0897U;
                Recomp.PushActiveCall(0x027E0896U);
                Funcs.FUN_027E065C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0896U))
                    return;
                L_0x027E0896:;
                Scheduler.Cycles += 8;
                ctx.R0 = (uint)(6u);
                uint imm_val2 = (uint)(16u);
                ctx.N = ((int)(imm_val2)) < 0;
                ctx.Z = (imm_val2) == 0;
                ctx.R1 = (uint)(imm_val2);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E089FU;
                Recomp.PushActiveCall(0x027E089EU);
                Funcs.FUN_027E0668(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E089EU))
                    return;
                L_0x027E089E:;
                Scheduler.Cycles += 8;
                // R0 = the argument kept in R5 and R1 = R4 for FUN_027E0674. The add of zero sets
                // N and Z from R4 and always clears C and V.
                ctx.R0 = (uint)(ctx.R5);
                uint a2 = (uint)(ctx.R4);
                uint b2 = (uint)(0u);
                uint res2 = a2 + b2;
                ctx.N = ((int)(res2)) < 0;
                ctx.Z = (res2) == 0;
                ctx.C = ((uint)(res2)) < ((uint)(a2));
                ctx.V = ((int)((a2 ^ res2) & (b2 ^ res2))) < 0;
                ctx.R1 = (uint)res2;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E08A7U;
                Recomp.PushActiveCall(0x027E08A6U);
                Funcs.FUN_027E0674(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E08A6U))
                    return;
                L_0x027E08A6:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E08ABU;
                Recomp.PushActiveCall(0x027E08AAU);
                Funcs.FUN_027E0680(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E08AAU))
                    return;
                L_0x027E08AA:;
                Scheduler.Cycles += 4;
                // The result is R0 = R4, with flags from its value. Control then jumps over the
                // failure path to the shared epilogue.
                uint a3 = (uint)(ctx.R4);
                uint b3 = (uint)(0u);
                uint res3 = a3 + b3;
                ctx.N = ((int)(res3)) < 0;
                ctx.Z = (res3) == 0;
                ctx.C = ((uint)(res3)) < ((uint)(a3));
                ctx.V = ((int)((a3 ^ res3) & (b3 ^ res3))) < 0;
                ctx.R0 = (uint)res3;
                Scheduler.Cycles += 18;
                goto L_0x027E08B0;
                L_0x027E08AE:
                Scheduler.Cycles += 2;
                ctx.R0 = (uint)(0u);
                ctx.N = (((int)(ctx.R0))) < 0;
                ctx.Z = ((ctx.R0)) == 0;
                // The epilogue pops R3, R4 and R5 from the frame, then pops the saved LR into R3
                // as the jump target. SP ends 12 + 4 = 16 bytes higher, back at its entry value.
                L_0x027E08B0:
                do
                {
                    Scheduler.Cycles += 10;
                    uint sp2 = (uint)(ctx.R13);
                    uint addr2 = sp2;
                    ctx.R3 = Memory.Read32(addr2); addr2 += 4u;
                    ctx.R4 = Memory.Read32(addr2); addr2 += 4u;
                    ctx.R5 = Memory.Read32(addr2);
                    // The three sequential reads are discounted the same way as the pushes.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(sp2), 3);
                    ctx.R13 = (uint)(sp2 + 12u);
                    uint sp3 = (uint)(ctx.R13);
                    uint addr3 = sp3;
                    ctx.R3 = Memory.Read32(addr3);
                    ctx.R13 = (uint)(sp3 + 4u);
                    uint target = (uint)(ctx.R3);
                    // Bit 0 of the target decides the instruction-set state; it is passed to
                    // JumpCycles and later written into CPSR bit 5.
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // The common case: the popped address equals the entry link. The method then
                    // sets the T bit from bit 0 and returns to its C# caller.
                    if ((target & ~(ulong)1) == caller_saved_return) goto L_0x027E08B8;
                    // A target that is one of this method's own labels re-enters the method there.
                    switch (target & ~(ulong)1)
                    {
                        case 0x027E08AE: goto L_0x027E08AE;
                        case 0x027E08B0: goto L_0x027E08B0;
                    }
                    // Any other address inside 0x027E086A up to 0x027E08B5 raises JumpError. The
                    // subtraction is done in ulong, so a target below the start wraps to a huge
                    // value and fails the test.
                    if ((target & ~(ulong)1) - 0x027E086AUL < 0x4c) { throw Recomp.JumpError("FUN_027E0868", 0x027E08B4U, target); }
                    // A target outside the routine goes through IndirectJump. TailJump then gets
                    // the link register as it was before that jump, together with the entry link.
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, caller_saved_return);
                    L_0x027E08B8:;
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((uint)(target & 1) << 5), 0xFF);
                }
                while (false);
            }

            /// <summary>
            /// Uses the same first two calls as FUN_027E0868, but with a 24-byte frame that saves
            /// R2 to R6. It accepts only a nibble equal to 4, then makes a second FUN_027E0C60 call
            /// and returns R6.
            /// </summary>
            public static void FUN_027E08B8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E08B8U);
                uint caller_saved_return = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E08C4U))
                        goto L_0x027E08C4;
                    if (Recomp.TakePendingResume(0x027E08D4U))
                        goto L_0x027E08D4;
                    if (Recomp.TakePendingResume(0x027E08ECU))
                        goto L_0x027E08EC;
                    if (Recomp.TakePendingResume(0x027E08F0U))
                        goto L_0x027E08F0;
                    if (Recomp.TakePendingResume(0x027E08F2U))
                        goto L_0x027E08F2;
                }
                Scheduler.Cycles += 26;
                Recomp.NoteBlock(ctx, 0x027E08B8U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027E08B8U);
                // Pushes R2 to R6 and LR, so SP ends 24 bytes lower and [SP] holds the saved R2.
                uint sp = (uint)(ctx.R13);
                uint addr = (uint)(sp - 24u);
                Memory.Write32(addr, (uint)(ctx.R2)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R3)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R4)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R5)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R6)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(sp - 24u), 6);
                ctx.R13 = (uint)(sp - 24u);
                uint a = (uint)(ctx.R0);
                uint b = (uint)(0u);
                uint res = a + b;
                ctx.V = ((int)((a ^ res) & (b ^ res))) < 0;
                ctx.R5 = (uint)res;
                ctx.R0 = (uint)(2u);
                uint val = (uint)(ctx.R0) << (int)(14);
                ctx.N = ((int)(val)) < 0;
                ctx.Z = (val) == 0;
                ctx.C = ((uint)(ctx.R0) & (1u << (32 - 14))) != 0;
                ctx.R0 = (uint)(val);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E08C5U;
                Recomp.PushActiveCall(0x027E08C4U);
                Funcs.FUN_027E0228(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E08C4U))
                    return;
                L_0x027E08C4:;
                Scheduler.Cycles += 16;
                ctx.R0 = (uint)(134u);
                ctx.R1 = (uint)(64u);
                ctx.R2 = ctx.R13;
                ctx.R3 = (uint)(1);
                // Unlike the other two routines, R4 holds 134 for reuse in the second call, and R6
                // = 1 becomes the success result.
                ctx.R4 = (uint)(134u);
                uint imm_val = (uint)(1u);
                ctx.N = ((int)(imm_val)) < 0;
                ctx.Z = (imm_val) == 0;
                ctx.R6 = (uint)(imm_val);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E08D5U;
                Recomp.PushActiveCall(0x027E08D4U);
                Funcs.FUN_027E0C60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E08D4U))
                    return;
                L_0x027E08D4:;
                Scheduler.Cycles += 14;
                // The low nibble of the halfword at SP is compared with 4 directly, with no mask.
                // Both 0x0004 and 0xFFF4 match, and 0x0005 does not.
                ctx.R0 = ctx.R13;
                ctx.R0 = Loads.Halfword((uint)(ctx.R0));
                ctx.R0 = (uint)(((uint)(ctx.R0)) << (int)(28));
                ctx.R0 = (uint)(((uint)(ctx.R0)) >> (int)(28));
                uint dp_val = (uint)(ctx.R0) - (uint)(4u);
                ctx.Z = (dp_val) == 0;
                ctx.C = ((uint)(ctx.R0)) >= ((uint)(4u));
                ctx.V = ((int)(((uint)(ctx.R0) ^ 4u) & ((uint)(ctx.R0) ^ dp_val))) < 0;
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += 18;
                    goto L_0x027E08F0;
                }
                Scheduler.Cycles += 12;
                // Arguments for the second FUN_027E0C60 call are R0 = R4, R1 = 16, R2 = the
                // argument kept in R5 and R3 = 3.
                ctx.R0 = (uint)(ctx.R4);
                ctx.R1 = (uint)(16u);
                uint a2 = (uint)(ctx.R5);
                uint b2 = (uint)(0u);
                uint res2 = a2 + b2;
                ctx.C = ((uint)(res2)) < ((uint)(a2));
                ctx.V = ((int)((a2 ^ res2) & (b2 ^ res2))) < 0;
                ctx.R2 = (uint)res2;
                uint imm_val2 = (uint)(3u);
                ctx.N = ((int)(imm_val2)) < 0;
                ctx.Z = (imm_val2) == 0;
                ctx.R3 = (uint)(imm_val2);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E08EDU;
                Recomp.PushActiveCall(0x027E08ECU);
                Funcs.FUN_027E0C60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E08ECU))
                    return;
                L_0x027E08EC:;
                Scheduler.Cycles += 4;
                // The success result is R0 = R6, set to 1 before the first FUN_027E0C60 call.
                uint a3 = (uint)(ctx.R6);
                uint b3 = (uint)(0u);
                uint res3 = a3 + b3;
                ctx.N = ((int)(res3)) < 0;
                ctx.Z = (res3) == 0;
                ctx.C = ((uint)(res3)) < ((uint)(a3));
                ctx.V = ((int)((a3 ^ res3) & (b3 ^ res3))) < 0;
                ctx.R0 = (uint)res3;
                Scheduler.Cycles += 18;
                goto L_0x027E08F2;
                L_0x027E08F0:
                Scheduler.Cycles += 2;
                ctx.R0 = (uint)(0u);
                ctx.N = (((int)(ctx.R0))) < 0;
                ctx.Z = ((ctx.R0)) == 0;
                L_0x027E08F2:
                do
                {
                    // Pops R2 to R6 (20 bytes), then the saved LR into R3 as the target. SP rises
                    // by 24 bytes in total.
                    Scheduler.Cycles += 10;
                    uint sp2 = (uint)(ctx.R13);
                    uint addr2 = sp2;
                    ctx.R2 = Memory.Read32(addr2); addr2 += 4u;
                    ctx.R3 = Memory.Read32(addr2); addr2 += 4u;
                    ctx.R4 = Memory.Read32(addr2); addr2 += 4u;
                    ctx.R5 = Memory.Read32(addr2); addr2 += 4u;
                    ctx.R6 = Memory.Read32(addr2);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(sp2), 5);
                    ctx.R13 = (uint)(sp2 + 20u);
                    uint sp3 = (uint)(ctx.R13);
                    uint addr3 = sp3;
                    ctx.R3 = Memory.Read32(addr3);
                    ctx.R13 = (uint)(sp3 + 4u);
                    uint target = (uint)(ctx.R3);
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // A return to the entry link goes straight to the T-bit update and leaves the
                    // method.
                    if ((target & ~(ulong)1) == caller_saved_return) goto L_0x027E08FE;
                    switch (target & ~(ulong)1)
                    {
                        case 0x027E08F0: goto L_0x027E08F0;
                        case 0x027E08F2: goto L_0x027E08F2;
                    }
                    // The in-routine range checked here is 0x027E08BA up to 0x027E08F7. The two
                    // labels in the switch are the only addresses in it that are accepted.
                    if ((target & ~(ulong)1) - 0x027E08BAUL < 0x3e) { throw Recomp.JumpError("FUN_027E08B8", 0x027E08F6U, target); }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, caller_saved_return);
                    L_0x027E08FE:;
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((uint)(target & 1) << 5), 0xFF);
                }
                while (false);
            }

            /// <summary>
            /// Follows FUN_027E0868 step for step except in two places. The nibble must equal 4
            /// exactly, and FUN_027E0674 gets R1 = 3 instead of R4.
            /// </summary>
            public static void FUN_027E08F8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E08F8U);
                uint caller_saved_return = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E0904U))
                        goto L_0x027E0904;
                    if (Recomp.TakePendingResume(0x027E0912U))
                        goto L_0x027E0912;
                    if (Recomp.TakePendingResume(0x027E0922U))
                        goto L_0x027E0922;
                    if (Recomp.TakePendingResume(0x027E092AU))
                        goto L_0x027E092A;
                    if (Recomp.TakePendingResume(0x027E0932U))
                        goto L_0x027E0932;
                    if (Recomp.TakePendingResume(0x027E0936U))
                        goto L_0x027E0936;
                    if (Recomp.TakePendingResume(0x027E093AU))
                        goto L_0x027E093A;
                    if (Recomp.TakePendingResume(0x027E093CU))
                        goto L_0x027E093C;
                }
                Scheduler.Cycles += 26;
                Recomp.NoteBlock(ctx, 0x027E08F8U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x027E08F8U);
                // Same 16-byte frame of R3, R4, R5 and LR as in FUN_027E0868.
                uint sp = (uint)(ctx.R13);
                uint addr = (uint)(sp - 16u);
                Memory.Write32(addr, (uint)(ctx.R3)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R4)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R5)); addr += 4u;
                Memory.Write32(addr, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(sp - 16u), 4);
                ctx.R13 = (uint)(sp - 16u);
                uint a = (uint)(ctx.R0);
                uint b = (uint)(0u);
                uint res = a + b;
                ctx.V = ((int)((a ^ res) & (b ^ res))) < 0;
                ctx.R5 = (uint)res;
                ctx.R0 = (uint)(2u);
                uint val = (uint)(ctx.R0) << (int)(14);
                ctx.N = ((int)(val)) < 0;
                ctx.Z = (val) == 0;
                ctx.C = ((uint)(ctx.R0) & (1u << (32 - 14))) != 0;
                ctx.R0 = (uint)(val);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0905U;
                Recomp.PushActiveCall(0x027E0904U);
                Funcs.FUN_027E0228(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0904U))
                    return;
                L_0x027E0904:;
                Scheduler.Cycles += 14;
                ctx.R0 = (uint)(134u);
                ctx.R1 = (uint)(64u);
                ctx.R2 = ctx.R13;
                ctx.R3 = (uint)(1);
                uint imm_val = (uint)(1u);
                ctx.N = ((int)(imm_val)) < 0;
                ctx.Z = (imm_val) == 0;
                ctx.R4 = (uint)(imm_val);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0913U;
                Recomp.PushActiveCall(0x027E0912U);
                Funcs.FUN_027E0C60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0912U))
                    return;
                L_0x027E0912:;
                Scheduler.Cycles += 14;
                ctx.R0 = ctx.R13;
                ctx.R0 = Loads.Halfword((uint)(ctx.R0));
                ctx.R0 = (uint)(((uint)(ctx.R0)) << (int)(28));
                ctx.R0 = (uint)(((uint)(ctx.R0)) >> (int)(28));
                // Compares with 4 and no mask, so 4 continues. A nibble of 12 (binary 1100) fails,
                // although the 11 mask in FUN_027E0868 would have reduced it to 8.
                uint dp_val = (uint)(ctx.R0) - (uint)(4u);
                ctx.N = ((int)(dp_val)) < 0;
                ctx.Z = (dp_val) == 0;
                ctx.C = ((uint)(ctx.R0)) >= ((uint)(4u));
                ctx.V = ((int)(((uint)(ctx.R0) ^ 4u) & ((uint)(ctx.R0) ^ dp_val))) < 0;
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += 18;
                    goto L_0x027E093A;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0923U;
                Recomp.PushActiveCall(0x027E0922U);
                Funcs.FUN_027E065C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0922U))
                    return;
                L_0x027E0922:;
                Scheduler.Cycles += 8;
                ctx.R0 = (uint)(6u);
                uint imm_val2 = (uint)(16u);
                ctx.N = ((int)(imm_val2)) < 0;
                ctx.Z = (imm_val2) == 0;
                ctx.R1 = (uint)(imm_val2);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E092BU;
                Recomp.PushActiveCall(0x027E092AU);
                Funcs.FUN_027E0668(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E092AU))
                    return;
                L_0x027E092A:;
                Scheduler.Cycles += 8;
                // R0 = the argument kept in R5 and R1 = 3 for FUN_027E0674. The move of 3 sets N
                // clear and Z clear.
                uint a2 = (uint)(ctx.R5);
                uint b2 = (uint)(0u);
                uint res2 = a2 + b2;
                ctx.C = ((uint)(res2)) < ((uint)(a2));
                ctx.V = ((int)((a2 ^ res2) & (b2 ^ res2))) < 0;
                ctx.R0 = (uint)res2;
                uint imm_val3 = (uint)(3u);
                ctx.N = ((int)(imm_val3)) < 0;
                ctx.Z = (imm_val3) == 0;
                ctx.R1 = (uint)(imm_val3);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0933U;
                Recomp.PushActiveCall(0x027E0932U);
                Funcs.FUN_027E0674(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0932U))
                    return;
                L_0x027E0932:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0937U;
                Recomp.PushActiveCall(0x027E0936U);
                Funcs.FUN_027E0680(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0936U))
                    return;
                L_0x027E0936:;
                Scheduler.Cycles += 4;
                // The success result is R0 = R4, which was set to 1 before the first FUN_027E0C60
                // call.
                uint a3 = (uint)(ctx.R4);
                uint b3 = (uint)(0u);
                uint res3 = a3 + b3;
                ctx.N = ((int)(res3)) < 0;
                ctx.Z = (res3) == 0;
                ctx.C = ((uint)(res3)) < ((uint)(a3));
                ctx.V = ((int)((a3 ^ res3) & (b3 ^ res3))) < 0;
                ctx.R0 = (uint)res3;
                Scheduler.Cycles += 18;
                goto L_0x027E093C;
                L_0x027E093A:
                Scheduler.Cycles += 2;
                ctx.R0 = (uint)(0u);
                ctx.N = (((int)(ctx.R0))) < 0;
                ctx.Z = ((ctx.R0)) == 0;
                L_0x027E093C:
                do
                {
                    // Pops R3, R4 and R5, then the saved LR into R3, restoring SP to its entry
                    // value.
                    Scheduler.Cycles += 10;
                    uint sp2 = (uint)(ctx.R13);
                    uint addr2 = sp2;
                    ctx.R3 = Memory.Read32(addr2); addr2 += 4u;
                    ctx.R4 = Memory.Read32(addr2); addr2 += 4u;
                    ctx.R5 = Memory.Read32(addr2);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(sp2), 3);
                    ctx.R13 = (uint)(sp2 + 12u);
                    uint sp3 = (uint)(ctx.R13);
                    uint addr3 = sp3;
                    ctx.R3 = Memory.Read32(addr3);
                    ctx.R13 = (uint)(sp3 + 4u);
                    uint target = (uint)(ctx.R3);
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // A matching return skips to the CPSR update at L_0x0942.
                    if ((target & ~(ulong)1) == caller_saved_return) goto L_0x0942;
                    switch (target & ~(ulong)1)
                    {
                        case 0x027E093A: goto L_0x027E093A;
                        case 0x027E093C: goto L_0x027E093C;
                    }
                    // Addresses from 0x027E08FA up to 0x027E0941 that are not one of the two
                    // labels raise JumpError. Anything else is handed to IndirectJump and
                    // TailJump.
                    if ((target & ~(ulong)1) - 0x027E08FAUL < 0x48) { throw Recomp.JumpError("FUN_027E08F8", 0x027E0940U, target); }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, caller_saved_return);
                    L_0x0942:;
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((uint)(target & 1) << 5), 0xFF);
                }
                while (false);
            }

        }
    }
}
