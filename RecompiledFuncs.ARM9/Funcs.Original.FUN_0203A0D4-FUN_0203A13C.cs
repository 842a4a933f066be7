/*
 * Two methods work on a shared RecompContext whose registers they pass in ctx.R0–R2, with locals
 * and saved registers kept on an emulated stack in Memory. Each saves registers, reserves a local
 * frame, and makes a fixed chain of calls. First comes FUN_020A532C. Next, FUN_02032D04 is called
 * twice on one stack slot, with R1 = 0 and then R1 = 1. If the first of those results equals
 * 0xFFFFFFFF, it is replaced by FUN_020620FC's result, and the chosen value goes to FUN_0207654C.
 * Then FUN_020C9E64 gets R0 = 23 and R1 = that result's low halfword plus the second result minus
 * one, and the chain ends with FUN_020A4490 on the saved argument. Every call is wrapped in
 * PushActiveCall/PopActiveCall and followed by an unwinding check, and the pending-resume switch
 * at entry lets the runtime re-enter at the labels it names.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Source: FUN_0203A0D4
        public static void FUN_0203A0D4(RecompContext ctx)
        {
            // Takes one argument in R0 and returns 1 in R0. R4–R6 and the caller's R14 are saved
            // and restored around a 24-byte local frame. In that frame, SP+0..SP+7 hold two copies
            // of a result's halfwords and SP+8 is the slot whose address both FUN_02032D04 calls
            // receive. SP+12 and SP+20 hold the argument, and SP+16 holds FUN_020A532C's result.
            Recomp.NoteEntry(0x0203A0D4U);
            // Bit 0 of R14 marks a Thumb return and is masked off so the epilogue can compare
            // plain addresses; for example an R14 of 0x02001235 gives 0x02001234.
            uint returnTarget = ctx.R14 & ~1U;
            // When a resume is pending, the guards run top to bottom and the first
            // TakePendingResume that returns true picks the label; guards after it are not
            // evaluated. If none returns true, execution falls through to the normal entry path.
            if (Recomp.HasPendingResume)
            {
                switch (true)
                {
                    case true when Recomp.TakePendingResume(0x0203A0DEU):
                        goto L_0203a0de;
                    case true when Recomp.TakePendingResume(0x0203A0F0U):
                        goto L_0203a0f0;
                    case true when Recomp.TakePendingResume(0x0203A0FCU):
                        goto L_0203a0fc;
                    case true when Recomp.TakePendingResume(0x0203A108U):
                        goto L_0203a108;
                    case true when Recomp.TakePendingResume(0x0203A10AU):
                        goto L_0203a10a;
                    case true when Recomp.TakePendingResume(0x0203A110U):
                        goto L_0203a110;
                    case true when Recomp.TakePendingResume(0x0203A12CU):
                        goto L_0203a12c;
                    case true when Recomp.TakePendingResume(0x0203A134U):
                        goto L_0203a134;
                }
            }

            // Entry cycles are charged before NoteBlock so the event check just below already
            // counts them; in this method HandleEvents is reached only here, not between later
            // blocks.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792192U, 5, true);
            Recomp.NoteBlock(ctx, 0x0203A0D4U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203A0D4U);

            // Models push {r4-r6, lr}: the four registers go to SP-16..SP-4 in ascending order,
            // the same layout the epilogue reads back, and SP is lowered only after the stores.
            // The cycle saving for four sequential stores is then taken off the count.
            uint prologueBase_0203a0d4 = ctx.R13;
            uint spill_0203a0d8 = prologueBase_0203a0d4 - 16U;
            Memory.Write32(spill_0203a0d8 + 0U, ctx.R4);
            Memory.Write32(spill_0203a0d8 + 4U, ctx.R5);
            Memory.Write32(spill_0203a0d8 + 8U, ctx.R6);
            Memory.Write32(spill_0203a0d8 + 12U, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill_0203a0d8, 4, true);
            ctx.R13 = prologueBase_0203a0d4 - 16U;

            // Reserves 24 bytes of locals, making a 40-byte frame with the save area; the epilogue
            // undoes both steps in reverse order.
            ctx.R13 = ctx.R13 - 24U; // sub sp, #0x18

            // The argument is copied to R5 because the call below overwrites R0. Adding zero sets
            // N and Z from the value and always clears C and V, since the result equals the left
            // operand.
            uint valueL_0203a0dc = ctx.R0;
            uint valueR_0203a0dc = 0U;
            uint result_0203a0dc = valueL_0203a0dc + valueR_0203a0dc;
            ctx.N = (int)result_0203a0dc < 0;
            ctx.Z = result_0203a0dc == 0U;
            ctx.C = result_0203a0dc < valueL_0203a0dc;
            ctx.V = (int)(((valueL_0203a0dc ^ result_0203a0dc) & (valueR_0203a0dc ^ result_0203a0dc)) & 0x80000000U) != 0;
            ctx.R5 = result_0203a0dc;

            // Call pattern used throughout: R14 gets the return address with bit 0 set for Thumb,
            // the call site is pushed on the active-call list around the callee, and if the
            // runtime is unwinding afterwards the method returns unless TryResumeAt accepts this
            // call site, in which case it continues at the label below.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231084U, true);
            ctx.R14 = 0x0203A0DFU;
            Recomp.PushActiveCall(0x0203A0DEU);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A0DEU))
                return;
        L_0203a0de:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792192U, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33792224U, 8, true);
            // R4 keeps SP+8, the address passed in R0 to both FUN_02032D04 calls; FUN_020A532C's
            // result is stored in that slot and also at SP+16 before the first of them.
            ctx.R4 = ctx.R13 + 8U;

            Memory.Write32(ctx.R13 + 16U, ctx.R0);

            Memory.Write32(ctx.R13 + 8U, ctx.R0); // str r0, [sp, #8]
            // This add of zero updates only C and V (both cleared); N and Z for this point come
            // from the move of 0 into R1 that follows.
            uint valueL_0203a0ea = ctx.R4;
            uint valueR_0203a0ea = 0U;
            uint result_0203a0ea = valueL_0203a0ea + valueR_0203a0ea;
            ctx.C = result_0203a0ea < valueL_0203a0ea;
            ctx.V = (int)(((valueL_0203a0ea ^ result_0203a0ea) & (valueR_0203a0ea ^ result_0203a0ea)) & 0x80000000U) != 0;
            ctx.R0 = result_0203a0ea;

            uint imm_0203a0ee = 0U;
            uint shifter_0203a0ee = imm_0203a0ee;
            ctx.N = (int)shifter_0203a0ee < 0;
            ctx.Z = shifter_0203a0ee == 0U;
            ctx.R1 = shifter_0203a0ee;
            // The argument is saved to SP+20 and SP+12 because R5 is about to hold the first
            // FUN_02032D04 result; SP+12 is read back as R0 for FUN_020A4490 at the end.
            Memory.Write32(ctx.R13 + 20U, ctx.R5); // str r5, [sp, #0x14]

            Memory.Write32(ctx.R13 + 12U, ctx.R5); // str r5, [sp, #0xc]
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 0x0203A0F1U;
            Recomp.PushActiveCall(0x0203A0F0U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A0F0U))
                return;
        L_0203a0f0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792224U, 6, true);
            // The result of the R1 = 0 call is kept in R5. The second call gets the same slot
            // address with R1 = 1, and R6 is set to 1 so the compare constant can be built from
            // it.
            ctx.R5 = ctx.R0;

            uint valueL_0203a0f6 = ctx.R4;
            uint valueR_0203a0f6 = 0U;
            uint result_0203a0f6 = valueL_0203a0f6 + valueR_0203a0f6;
            ctx.C = result_0203a0f6 < valueL_0203a0f6;
            ctx.V = (int)(((valueL_0203a0f6 ^ result_0203a0f6) & (valueR_0203a0f6 ^ result_0203a0f6)) & 0x80000000U) != 0;
            ctx.R0 = result_0203a0f6;
            ctx.R6 = 1U;

            uint imm_0203a0fa = 1U;
            uint shifter_0203a0fa = imm_0203a0fa;
            ctx.N = (int)shifter_0203a0fa < 0;
            ctx.Z = shifter_0203a0fa == 0U;
            ctx.R1 = shifter_0203a0fa;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 0x0203A0FDU;
            Recomp.PushActiveCall(0x0203A0FCU);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A0FCU))
                return;
        L_0203a0fc:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792224U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33792256U, 2, true);
            // The second FUN_02032D04 result is kept in R4 and later added into the R1 argument of
            // FUN_020C9E64.
            ctx.R4 = ctx.R0;

            // R6 is 1, so R0 becomes 1 - 2, which wraps to 0xFFFFFFFF; the compare tests whether
            // the first result in R5 equals that value.
            ctx.R0 = ctx.R6 - 2U; // sub r0, r6, #2

            uint minuend_0203a104 = ctx.R5;
            uint subtrahend_0203a104 = ctx.R0;
            uint difference_0203a104 = minuend_0203a104 - subtrahend_0203a104;
            ctx.N = (int)difference_0203a104 < 0;
            ctx.Z = difference_0203a104 == 0U;
            ctx.C = minuend_0203a104 >= subtrahend_0203a104;
            ctx.V = (int)(((minuend_0203a104 ^ subtrahend_0203a104) & (minuend_0203a104 ^ difference_0203a104)) & 0x80000000U) != 0;
            // Any other value keeps R5 and skips to the join point. When R5 was 0xFFFFFFFF,
            // FUN_020620FC is called with R0 still 0xFFFFFFFF and its result replaces R5.
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33792266U, true);
                goto L_0203a10a;
            }

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792256U, 2, true);
            // Only this path charges the next two fetches and the call's jump cost; the not-equal
            // path charges the branch instead.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33956092U, true);
            ctx.R14 = 0x0203A109U;
            Recomp.PushActiveCall(0x0203A108U);
            Funcs.FUN_020620FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A108U))
                return;
        L_0203a108:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792256U, 1, true);
            ctx.R5 = ctx.R0;
        // Both paths meet here with the chosen value in R5, which becomes FUN_0207654C's argument.
        // This label is also a resume point and an epilogue dispatch target, so it must keep its
        // position.
        L_0203a10a:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792256U, 3, true);

            uint valueL_0203a10c = ctx.R5;
            uint valueR_0203a10c = 0U;
            uint result_0203a10c = valueL_0203a10c + valueR_0203a10c;
            ctx.N = (int)result_0203a10c < 0;
            ctx.Z = result_0203a10c == 0U;
            ctx.C = result_0203a10c < valueL_0203a10c;
            ctx.V = (int)(((valueL_0203a10c ^ result_0203a10c) & (valueR_0203a10c ^ result_0203a10c)) & 0x80000000U) != 0;
            ctx.R0 = result_0203a10c;

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34039116U, true);
            ctx.R14 = 0x0203A111U;
            Recomp.PushActiveCall(0x0203A110U);
            Funcs.FUN_0207654C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A110U))
                return;
        L_0203a110:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792256U, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33792288U, 6, true);
            // R1 points at SP. FUN_0207654C's 32-bit result is split into its low halfword at SP+0
            // and high halfword at SP+2. Each half is then copied to SP+4 and SP+6 through a
            // zero-extending halfword load.
            ctx.R1 = ctx.R13;

            Memory.Write16(ctx.R1, (ushort)ctx.R0);

            ctx.R0 = ctx.R0 >> 16; // lsr r0, r0, #0x10
            Memory.Write16(ctx.R1 + 2U, (ushort)ctx.R0);

            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0U);
            Memory.Write16(ctx.R1 + 4U, (ushort)ctx.R0);

            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 2U);
            Memory.Write16(ctx.R1 + 6U, (ushort)ctx.R0);

            // R1 becomes the low 16 bits of that result, zero-extended; a result of 0x00030010
            // gives R1 = 0x10.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 4U);

            // FUN_020C9E64 gets R0 = 23 and R1 = low half + R4 - 1, with flags set as for a
            // subtract of 1. For example, low half 0x10 with R4 = 5 gives R1 = 20. The sum wraps
            // modulo 2^32, so low half 0 with R4 = 0 gives 0xFFFFFFFF.
            ctx.R0 = 23U; // mov r0, #0x17
            uint valueL_0203a128 = ctx.R1 + ctx.R4;
            uint valueR_0203a128 = 1U;
            uint result_0203a128 = valueL_0203a128 - valueR_0203a128;
            ctx.N = (int)result_0203a128 < 0;
            ctx.Z = result_0203a128 == 0U;
            ctx.C = valueL_0203a128 >= valueR_0203a128;
            ctx.V = (int)(((valueL_0203a128 ^ valueR_0203a128) & (valueL_0203a128 ^ result_0203a128)) & 0x80000000U) != 0;
            ctx.R1 = result_0203a128;

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381412U, true);
            ctx.R14 = 0x0203A12DU;
            Recomp.PushActiveCall(0x0203A12CU);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A12CU))
                return;
        L_0203a12c:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792288U, 4, true);

            // FUN_020C9E64's result moves to R1 and the argument saved at SP+12 is reloaded into
            // R0, so FUN_020A4490 receives the original argument and that result.
            uint valueL_0203a12e = ctx.R0;
            uint valueR_0203a12e = 0U;
            uint result_0203a12e = valueL_0203a12e + valueR_0203a12e;
            ctx.N = (int)result_0203a12e < 0;
            ctx.Z = result_0203a12e == 0U;
            ctx.C = result_0203a12e < valueL_0203a12e;
            ctx.V = (int)(((valueL_0203a12e ^ result_0203a12e) & (valueR_0203a12e ^ result_0203a12e)) & 0x80000000U) != 0;
            ctx.R1 = result_0203a12e;

            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12U); // ldr r0, [sp, #0xc]

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227344U, true);
            ctx.R14 = 0x0203A135U;
            Recomp.PushActiveCall(0x0203A134U);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A134U))
                return;
        L_0203a134:

            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33792288U, 3, true);

            // The method returns 1 in R0 whatever the callees returned; this move leaves N and Z
            // both clear.
            uint imm_0203a13c = 1U;
            uint shifter_0203a13c = imm_0203a13c;
            ctx.N = (int)shifter_0203a13c < 0;
            ctx.Z = shifter_0203a13c == 0U;
            ctx.R0 = shifter_0203a13c;

            // Frees the 24-byte locals, then pops R4–R6 and the return address in the order the
            // prologue wrote them, leaving SP at its entry value.
            ctx.R13 = ctx.R13 + 24U; // add sp, #0x18

            uint epilogueBase_0203a13e = ctx.R13;
            uint reload_0203a13e = epilogueBase_0203a13e + 0U;
            ctx.R4 = Memory.Read32(reload_0203a13e + 0U);
            ctx.R5 = Memory.Read32(reload_0203a13e + 4U);
            ctx.R6 = Memory.Read32(reload_0203a13e + 8U);
            uint returnAddress_0203a13e = Memory.Read32(reload_0203a13e + 12U);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(reload_0203a13e, 4, false);
            ctx.R13 = epilogueBase_0203a13e + 16U; // add sp, sp, #0x10

            // A popped address equal to the entry R14 skips the block and returns normally. On a
            // mismatch, 0x0203A10A jumps back to this method's join point. Any other address from
            // 0x0203A0D6 up to but not including 0x0203A13A raises JumpError, and anything else
            // goes to IndirectJump and then TailJump.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress_0203a13e, (returnAddress_0203a13e & 1U) != 0);
            if ((returnAddress_0203a13e & ~1U) != returnTarget)
            {
                switch (returnAddress_0203a13e & ~1U)
                {
                    case 0x0203a10a:
                        {
                            goto L_0203a10a;
                        }
                }
                // The unsigned subtraction covers the range in one compare: 0x0203A0D6 + 100 =
                // 0x0203A13A, and an address below the start wraps, e.g. 0x0203A0D0 - 0x0203A0D6 =
                // 0xFFFFFFFA, which fails the test.
                if ((uint)(returnAddress_0203a13e & ~1U) - 0x0203A0D6U < 100U)
                    throw Recomp.JumpError("FUN_0203A0D4", 0x0203A138, returnAddress_0203a13e);
                // R14 is read before IndirectJump runs so TailJump receives the value it held at
                // this point, together with the entry returnTarget.
                uint tailContinuation = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress_0203a13e);
                Recomp.TailJump(ctx, tailContinuation, returnTarget);
            }

            // The T bit (CPSR bit 5) is rebuilt from bit 0 of the return address. The other bits
            // selected by the 0xFF mask are written back unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((returnAddress_0203a13e & 1U) << 5), 0xFF);
        }

        // Source: FUN_0203A13C
        public static void FUN_0203A13C(RecompContext ctx)
        {
            // Takes one argument in R0 and returns 1 in R0. R3–R6 and R14 occupy 20 bytes, below
            // which 28 bytes of locals are reserved. SP+0..SP+7 hold halfword copies and SP+8 is
            // the area passed to FUN_02076588. SP+12 is the slot passed to both FUN_02032D04
            // calls, SP+16 and SP+24 hold the argument, and SP+20 holds FUN_020A532C's result.
            Recomp.NoteEntry(0x0203A13CU);
            uint returnTarget = ctx.R14 & ~1U;
            // Same resume dispatch as FUN_0203A0D4, with eleven labels including the branch
            // targets L_0203a172, L_0203a1a0 and L_0203a1b6.
            if (Recomp.HasPendingResume)
            {
                switch (true)
                {
                    case true when Recomp.TakePendingResume(0x0203A146U):
                        goto L_0203a146;
                    case true when Recomp.TakePendingResume(0x0203A158U):
                        goto L_0203a158;
                    case true when Recomp.TakePendingResume(0x0203A164U):
                        goto L_0203a164;
                    case true when Recomp.TakePendingResume(0x0203A170U):
                        goto L_0203a170;
                    case true when Recomp.TakePendingResume(0x0203A172U):
                        goto L_0203a172;
                    case true when Recomp.TakePendingResume(0x0203A178U):
                        goto L_0203a178;
                    case true when Recomp.TakePendingResume(0x0203A198U):
                        goto L_0203a198;
                    case true when Recomp.TakePendingResume(0x0203A1A0U):
                        goto L_0203a1a0;
                    case true when Recomp.TakePendingResume(0x0203A1ACU):
                        goto L_0203a1ac;
                    case true when Recomp.TakePendingResume(0x0203A1B6U):
                        goto L_0203a1b6;
                    case true when Recomp.TakePendingResume(0x0203A1BEU):
                        goto L_0203a1be;
                }
            }

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792288U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33792320U, 3, true);
            Recomp.NoteBlock(ctx, 0x0203A13CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203A13CU);

            // Models push {r3-r6, lr}: R3 is saved with R4–R6 and reloaded by the epilogue, so the
            // caller sees its own R3 at return.
            uint prologueBase_0203a13c = ctx.R13;
            uint spill_0203a140 = prologueBase_0203a13c - 20U;
            Memory.Write32(spill_0203a140 + 0U, ctx.R3);
            Memory.Write32(spill_0203a140 + 4U, ctx.R4);
            Memory.Write32(spill_0203a140 + 8U, ctx.R5);
            Memory.Write32(spill_0203a140 + 12U, ctx.R6);
            Memory.Write32(spill_0203a140 + 16U, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill_0203a140, 5, true);
            ctx.R13 = prologueBase_0203a13c - 20U;

            ctx.R13 = ctx.R13 - 28U; // sub sp, #0x1c

            // The argument goes to R4 so it survives FUN_020A532C; the add of zero clears C and V.
            uint valueL_0203a144 = ctx.R0;
            uint valueR_0203a144 = 0U;
            uint result_0203a144 = valueL_0203a144 + valueR_0203a144;
            ctx.N = (int)result_0203a144 < 0;
            ctx.Z = result_0203a144 == 0U;
            ctx.C = result_0203a144 < valueL_0203a144;
            ctx.V = (int)(((valueL_0203a144 ^ result_0203a144) & (valueR_0203a144 ^ result_0203a144)) & 0x80000000U) != 0;
            ctx.R4 = result_0203a144;

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231084U, true);
            ctx.R14 = 0x0203A147U;
            Recomp.PushActiveCall(0x0203A146U);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A146U))
                return;
        L_0203a146:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792320U, 9, true);
            // R5 holds SP+12 for both FUN_02032D04 calls; FUN_020A532C's result is written there
            // and at SP+20, and the argument is saved at SP+24 and SP+16 before R4 is reused.
            ctx.R5 = ctx.R13 + 12U;

            Memory.Write32(ctx.R13 + 20U, ctx.R0);

            Memory.Write32(ctx.R13 + 12U, ctx.R0); // str r0, [sp, #0xc]
            uint valueL_0203a152 = ctx.R5;
            uint valueR_0203a152 = 0U;
            uint result_0203a152 = valueL_0203a152 + valueR_0203a152;
            ctx.C = result_0203a152 < valueL_0203a152;
            ctx.V = (int)(((valueL_0203a152 ^ result_0203a152) & (valueR_0203a152 ^ result_0203a152)) & 0x80000000U) != 0;
            ctx.R0 = result_0203a152;

            uint imm_0203a156 = 0U;
            uint shifter_0203a156 = imm_0203a156;
            ctx.N = (int)shifter_0203a156 < 0;
            ctx.Z = shifter_0203a156 == 0U;
            ctx.R1 = shifter_0203a156;

            Memory.Write32(ctx.R13 + 24U, ctx.R4); // str r4, [sp, #0x18]

            Memory.Write32(ctx.R13 + 16U, ctx.R4); // str r4, [sp, #0x10]
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 0x0203A159U;
            Recomp.PushActiveCall(0x0203A158U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A158U))
                return;
        L_0203a158:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792320U, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33792352U, 2, true);
            // The first FUN_02032D04 result (R1 = 0) goes to R4; the second call uses R1 = 1, and
            // R6 = 1 supplies the compare constant.
            ctx.R4 = ctx.R0;

            uint valueL_0203a15e = ctx.R5;
            uint valueR_0203a15e = 0U;
            uint result_0203a15e = valueL_0203a15e + valueR_0203a15e;
            ctx.C = result_0203a15e < valueL_0203a15e;
            ctx.V = (int)(((valueL_0203a15e ^ result_0203a15e) & (valueR_0203a15e ^ result_0203a15e)) & 0x80000000U) != 0;
            ctx.R0 = result_0203a15e;
            ctx.R6 = 1U;

            uint imm_0203a162 = 1U;
            uint shifter_0203a162 = imm_0203a162;
            ctx.N = (int)shifter_0203a162 < 0;
            ctx.Z = shifter_0203a162 == 0U;
            ctx.R1 = shifter_0203a162;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 0x0203A165U;
            Recomp.PushActiveCall(0x0203A164U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A164U))
                return;
        L_0203a164:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792352U, 4, true);
            // The second result goes to R5, the value later added into the FUN_020C9E64 argument.
            ctx.R5 = ctx.R0;

            // 1 - 2 wraps to 0xFFFFFFFF; only a first result equal to it calls FUN_020620FC, whose
            // result replaces R4 before the join at L_0203a172.
            ctx.R0 = ctx.R6 - 2U; // sub r0, r6, #2

            uint minuend_0203a16c = ctx.R4;
            uint subtrahend_0203a16c = ctx.R0;
            uint difference_0203a16c = minuend_0203a16c - subtrahend_0203a16c;
            ctx.N = (int)difference_0203a16c < 0;
            ctx.Z = difference_0203a16c == 0U;
            ctx.C = minuend_0203a16c >= subtrahend_0203a16c;
            ctx.V = (int)(((minuend_0203a16c ^ subtrahend_0203a16c) & (minuend_0203a16c ^ difference_0203a16c)) & 0x80000000U) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33792370U, true);
                goto L_0203a172;
            }

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792352U, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33956092U, true);
            ctx.R14 = 0x0203A171U;
            Recomp.PushActiveCall(0x0203A170U);
            Funcs.FUN_020620FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A170U))
                return;
        L_0203a170:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792352U, 1, true);
            ctx.R4 = ctx.R0;
        L_0203a172:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792352U, 3, true);

            uint valueL_0203a174 = ctx.R4;
            uint valueR_0203a174 = 0U;
            uint result_0203a174 = valueL_0203a174 + valueR_0203a174;
            ctx.N = (int)result_0203a174 < 0;
            ctx.Z = result_0203a174 == 0U;
            ctx.C = result_0203a174 < valueL_0203a174;
            ctx.V = (int)(((valueL_0203a174 ^ result_0203a174) & (valueR_0203a174 ^ result_0203a174)) & 0x80000000U) != 0;
            ctx.R0 = result_0203a174;

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34039116U, true);
            ctx.R14 = 0x0203A179U;
            Recomp.PushActiveCall(0x0203A178U);
            Funcs.FUN_0207654C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A178U))
                return;
        L_0203a178:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792352U, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33792384U, 12, true);
            // Splits FUN_0207654C's result into halfwords at SP+0/SP+2 and copies them to
            // SP+4/SP+6, as the first method does; R4 now equals SP and is used later to reach
            // SP+10.
            ctx.R4 = ctx.R13;

            Memory.Write16(ctx.R4, (ushort)ctx.R0);

            ctx.R0 = ctx.R0 >> 16; // lsr r0, r0, #0x10
            Memory.Write16(ctx.R4 + 2U, (ushort)ctx.R0);

            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 0U);
            Memory.Write16(ctx.R4 + 4U, (ushort)ctx.R0);

            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 2U);
            Memory.Write16(ctx.R4 + 6U, (ushort)ctx.R0);

            // R6 = low 16 bits of the result + second FUN_02032D04 result - 1, with no flags set;
            // e.g. 0x0020 and 3 give 0x22. R6 is passed to FUN_020C9E64 and again to FUN_02076588.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 4U);
            ctx.R0 = ctx.R0 + ctx.R5; // add r0, r0, r5
            ctx.R6 = ctx.R0 - 1U; // sub r6, r0, #1

            ctx.R0 = 23U; // mov r0, #0x17
            uint valueL_0203a1a2 = ctx.R6;
            uint valueR_0203a1a2 = 0U;
            uint result_0203a1a2 = valueL_0203a1a2 + valueR_0203a1a2;
            ctx.C = result_0203a1a2 < valueL_0203a1a2;
            ctx.V = (int)(((valueL_0203a1a2 ^ result_0203a1a2) & (valueR_0203a1a2 ^ result_0203a1a2)) & 0x80000000U) != 0;
            ctx.R1 = result_0203a1a2;

            // R5 starts at 0 and ends as the 0-or-1 value handed to FUN_020A4490 in R1.
            uint imm_0203a1a6 = 0U;
            uint shifter_0203a1a6 = imm_0203a1a6;
            ctx.N = (int)shifter_0203a1a6 < 0;
            ctx.Z = shifter_0203a1a6 == 0U;
            ctx.R5 = shifter_0203a1a6;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381412U, true);
            ctx.R14 = 0x0203A199U;
            Recomp.PushActiveCall(0x0203A198U);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A198U))
                return;
        L_0203a198:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792384U, 2, true);
            // Only Z is tested. A nonzero FUN_020C9E64 result sets R5 = 1 and skips both
            // FUN_02076588 and the SP+10 check, while zero falls through to L_0203a1a0.
            uint valueL_0203a19a = ctx.R0;
            ctx.Z = valueL_0203a19a == 0U;
            if (ctx.Z)
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33792416U, true);
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792384U, 2, true);
                ctx.R5 = 1U;

                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33792438U, true);
                goto L_0203a1b6;
            }
        L_0203a1a0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792416U, 6, true);

            // FUN_02076588 receives the R6 value in R0, SP+8 in R1 and 1 in R2; R6 is then set to
            // 1 so it can be copied into R5 below.
            uint valueL_0203a1ae = ctx.R6;
            uint valueR_0203a1ae = 0U;
            uint result_0203a1ae = valueL_0203a1ae + valueR_0203a1ae;
            ctx.C = result_0203a1ae < valueL_0203a1ae;
            ctx.V = (int)(((valueL_0203a1ae ^ result_0203a1ae) & (valueR_0203a1ae ^ result_0203a1ae)) & 0x80000000U) != 0;
            ctx.R0 = result_0203a1ae;
            ctx.R1 = ctx.R13 + 8U; // add r1, sp, #8
            ctx.R2 = 1U; // mov r2, #1

            uint imm_0203a1b4 = 1U;
            uint shifter_0203a1b4 = imm_0203a1b4;
            ctx.N = (int)shifter_0203a1b4 < 0;
            ctx.Z = shifter_0203a1b4 == 0U;
            ctx.R6 = shifter_0203a1b4;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34039176U, true);
            ctx.R14 = 0x0203A1ADU;
            Recomp.PushActiveCall(0x0203A1ACU);
            Funcs.FUN_02076588(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A1ACU))
                return;
        L_0203a1ac:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792416U, 4, true);
            // Reads the signed halfword at R4 + 10, i.e. SP+10, inside the area whose address SP+8
            // went in R1; sign extension does not affect the zero test. A nonzero value leaves R5
            // = 0 and zero sets R5 = R6 = 1. R5 therefore ends as 1 if FUN_020C9E64 returned
            // nonzero or this halfword is zero, otherwise 0.
            ctx.R0 = 10U; // mov r0, #0xa
            ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R4 + ctx.R0);
            uint valueL_0203a1ba = ctx.R0;
            ctx.Z = valueL_0203a1ba == 0U;
            if (!ctx.Z)
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33792438U, true);
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792416U, 1, true);
                ctx.R5 = ctx.R6;
            }
        L_0203a1b6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33792416U, 4, true);
            // Reloads the argument from SP+16 into R0 and passes R5 in R1 to FUN_020A4490; the add
            // of zero sets N and Z from R5 and clears C and V.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16U); // ldr r0, [sp, #0x10]
            uint valueL_0203a1c2 = ctx.R5;
            uint valueR_0203a1c2 = 0U;
            uint result_0203a1c2 = valueL_0203a1c2 + valueR_0203a1c2;
            ctx.N = (int)result_0203a1c2 < 0;
            ctx.Z = result_0203a1c2 == 0U;
            ctx.C = result_0203a1c2 < valueL_0203a1c2;
            ctx.V = (int)(((valueL_0203a1c2 ^ result_0203a1c2) & (valueR_0203a1c2 ^ result_0203a1c2)) & 0x80000000U) != 0;
            ctx.R1 = result_0203a1c2;

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227344U, true);
            ctx.R14 = 0x0203A1BFU;
            Recomp.PushActiveCall(0x0203A1BEU);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A1BEU))
                return;
        L_0203a1be:

            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33792416U, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33792448U, 2, true);

            // The return value is 1 on every path through the method.
            uint imm_0203a1c8 = 1U;
            uint shifter_0203a1c8 = imm_0203a1c8;
            ctx.N = (int)shifter_0203a1c8 < 0;
            ctx.Z = shifter_0203a1c8 == 0U;
            ctx.R0 = shifter_0203a1c8;

            // Undoes the frame in reverse: 28 bytes of locals, then R3–R6 and the return address
            // from the 20-byte save area.
            ctx.R13 = ctx.R13 + 28U; // add sp, #0x1c

            uint epilogueBase_0203a1ca = ctx.R13;
            uint reload_0203a1ca = epilogueBase_0203a1ca + 0U;
            ctx.R3 = Memory.Read32(reload_0203a1ca + 0U);
            ctx.R4 = Memory.Read32(reload_0203a1ca + 4U);
            ctx.R5 = Memory.Read32(reload_0203a1ca + 8U);
            ctx.R6 = Memory.Read32(reload_0203a1ca + 12U);
            uint returnAddress_0203a1ca = Memory.Read32(reload_0203a1ca + 16U);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(reload_0203a1ca, 5, false);
            ctx.R13 = epilogueBase_0203a1ca + 20U; // add sp, sp, #0x14

            // Mismatched return addresses are handled as in FUN_0203A0D4, but with three in-method
            // targets: L_0203a172, L_0203a1a0 and L_0203a1b6.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress_0203a1ca, (returnAddress_0203a1ca & 1U) != 0);
            if ((returnAddress_0203a1ca & ~1U) != returnTarget)
            {
                switch (returnAddress_0203a1ca & ~1U)
                {
                    case 0x0203a172:
                        {
                            goto L_0203a172;
                        }
                    case 0x0203a1a0:
                        {
                            goto L_0203a1a0;
                        }
                    case 0x0203a1b6:
                        {
                            goto L_0203a1b6;
                        }
                }
                // 0x0203A13E + 134 = 0x0203A1C4 (exclusive); addresses below 0x0203A13E wrap to
                // large values and fail the test, so only in-range addresses raise JumpError.
                if ((uint)(returnAddress_0203a1ca & ~1U) - 0x0203A13EU < 134U)
                    throw Recomp.JumpError("FUN_0203A13C", 0x0203A1C2, returnAddress_0203a1ca);
                uint tailContinuation = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress_0203a1ca);
                Recomp.TailJump(ctx, tailContinuation, returnTarget);
            }

            // The T bit (CPSR bit 5) is rebuilt from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((returnAddress_0203a1ca & 1U) << 5), 0xFF);
        }
    }
}
