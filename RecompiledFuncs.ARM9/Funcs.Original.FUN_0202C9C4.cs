/*
 * Emulates one ARM9 Thumb routine that takes an object pointer in R0 and two values in R1 and R2,
 * returns a result in R0, and charges CPU cycles to the ARM9 scheduler. It returns 0xFF when bit 2
 * of the word at offset 0x64 is clear, and 0 when the word at offset 0x44 is zero. Otherwise it
 * calls FUN_02022E48 and keeps that call's R0 as the result. It then passes one of two field
 * pairs, chosen by bits 7-8 of the 0x64 word, to FUN_02029BE4. When bit 3 is set it also runs
 * FUN_02022F58 (unless bit 4 is set) and FUN_02029B08, then clears bit 3. R3-R6 and LR are saved
 * on the emulated stack, and at exit the popped address decides between a plain return, an
 * internal label or an outside jump.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202C9C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202C9C4);
            // Bit 0 of an ARM branch target selects Thumb state, so it is masked off before return
            // addresses are compared as code addresses.
            const uint addressMask = 0xFFFFFFFEu;
            // Captured before any call overwrites R14; the exit path compares the popped return
            // address with it to decide whether this is a plain return.
            uint returnAddress = ctx.R14 & addressMask;
            // A pending resume skips the prologue and enters at the label whose address matches,
            // tried in address order; if none matches, execution falls through to the normal entry
            // below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202c9da)) goto L0;
                if (Recomp.TakePendingResume(0x0202c9f8)) goto L1;
                if (Recomp.TakePendingResume(0x0202ca14)) goto L2;
                if (Recomp.TakePendingResume(0x0202ca18)) goto L3;
                if (Recomp.TakePendingResume(0x0202ca24)) goto L4;
                if (Recomp.TakePendingResume(0x0202ca3a)) goto L5;
                if (Recomp.TakePendingResume(0x0202ca48)) goto L6;
                if (Recomp.TakePendingResume(0x0202ca50)) goto L7;
                if (Recomp.TakePendingResume(0x0202ca54)) goto L8;
                if (Recomp.TakePendingResume(0x0202ca56)) goto L9;
            }
            // Fetch cost for the entry block is added before the event check, so the comparison
            // with NextEvent includes it.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C9C0, 9, true);
            Recomp.NoteBlock(ctx, 0x0202c9c4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202c9c4);
            // Emulates push {r3-r6, lr}: five words go to SP-0x14 through SP-0x04 in ascending
            // register order, the same base and order the pop at L9 reads back.
            uint stackTop = ctx.R13;
            uint saveBase = stackTop - 0x14u;
            NTRModern.ARM9.Memory.Write32(saveBase, ctx.R3);
            NTRModern.ARM9.Memory.Write32(saveBase + 0x4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(saveBase + 0x8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(saveBase + 0xcu, ctx.R6);
            NTRModern.ARM9.Memory.Write32(saveBase + 0x10u, ctx.R14);
            // SequentialSaving is subtracted, lowering the charge for the five consecutive stores.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 5, true);
            // SP drops by 0x14 for the push and by 0xc more for the three outgoing argument words
            // later written at SP, SP+4 and SP+8.
            ctx.R13 = stackTop - 0x14u;
            ctx.R13 -= 0xcu;
            // R5 keeps the object pointer for the whole function; every field access below is an
            // offset from it.
            ctx.R5 = ctx.R0;
            // ldr r0, [r5, #0x64]
            ctx.R0 = Loads.Word(ctx.R5 + 0x64u);
            ctx.R6 = ctx.R1;
            // lsls r0, r0, #0x1d
            ctx.R0 <<= 29;
            // adds r4, r2, #0
            uint srcR2 = ctx.R2;
            // Adding zero acts as a register move; only V is updated, and it is always false
            // because the sum equals the source.
            uint immR2 = 0u;
            uint sumR2 = srcR2 + immR2;
            ctx.V = (int)((srcR2 ^ sumR2) & (immR2 ^ sumR2)) < 0;
            ctx.R4 = sumR2;
            // lsrs r0, r0, #0x1f
            uint flagBit = ctx.R0 >> 31;
            // Shifting left 29 then right 31 isolates bit 2 of the 0x64 word: 0x00000004 gives 1
            // and 0x00000003 gives 0. C takes bit 30 of the shifted value, the last bit shifted
            // out.
            ctx.Z = flagBit == 0;
            ctx.C = (ctx.R0 & 1073741824u) != 0u;
            ctx.R0 = flagBit;
            // bne
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c9da, true);
                goto L0;
            }
            // Bit 2 is clear, so the function returns 0xFF without reading or writing any other
            // field.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C9C0, 2, true);
            // movs r0, #0xff
            uint failValue = 255u;
            ctx.N = (int)failValue < 0;
            ctx.Z = failValue == 0;
            ctx.R0 = failValue;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ca56, true);
            goto L9;
            // Reached with bit 2 set; a zero word at 0x44 sends the function to L8, which returns
            // 0.
            L0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C9C0, 3, true);
            // ldr r0, [r5, #0x44]
            ctx.R0 = Loads.Word(ctx.R5 + 0x44u);
            // cmp r0, #0
            uint cmpValue = ctx.R0;
            uint cmpImm = 0u;
            uint cmpDiff = cmpValue - cmpImm;
            ctx.Z = cmpDiff == 0;
            ctx.C = cmpValue >= cmpImm;
            ctx.V = (int)((cmpValue ^ cmpImm) & (cmpValue ^ cmpDiff)) < 0;
            // beq
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ca54, true);
                goto L8;
            }
            // Sets up the FUN_02022E48 call. R0 keeps the 0x44 word, R1 gets the 0x58 word, and R2
            // and R3 get the caller's R1 and R2. The stack slots hold R5+0x80, R5+0x82 and the
            // caller's R3.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C9E0, 12, true);
            ctx.R1 = ctx.R5;
            // adds r1, #0x80
            ctx.R1 += 0x80u;
            // Under the ARM calling convention, these three stack words are the fifth to seventh
            // call arguments.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = ctx.R5;
            // adds r1, #0x82
            ctx.R1 += 0x82u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R3);
            // ldr r1, [r5, #0x58]
            ctx.R1 = Loads.Word(ctx.R5 + 0x58u);
            ctx.R2 = ctx.R6;
            uint srcR4 = ctx.R4;
            uint immR4 = 0u;
            uint sumR4 = srcR4 + immR4;
            ctx.N = (int)sumR4 < 0;
            ctx.Z = sumR4 == 0;
            // Adding zero leaves C and V clear, while N and Z reflect the copied value.
            ctx.C = sumR4 < srcR4;
            ctx.V = (int)((srcR4 ^ sumR4) & (immR4 ^ sumR4)) < 0;
            ctx.R3 = sumR4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02022e48, true);
            // The return address is the instruction after the call, with bit 0 set for Thumb. If
            // an unwind is in progress after the callee, the function returns unless TryResumeAt
            // accepts this call site.
            ctx.R14 = 0x0202c9f9;
            Recomp.PushActiveCall(0x0202c9f8);
            RecompiledFuncs.ARM9.Funcs.FUN_02022E48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c9f8)) return;
            L1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202C9E0, 4, true) + CPUTiming.FetchCycles(0x0202ca00, 1, true);
            // ldr r2, [r5, #0x64]
            ctx.R2 = Loads.Word(ctx.R5 + 0x64u);
            // R6 takes FUN_02022E48's R0 result and holds it until L7 returns it.
            uint srcR0 = ctx.R0;
            uint immR0 = 0u;
            uint sumR0 = srcR0 + immR0;
            ctx.V = (int)((srcR0 ^ sumR0) & (immR0 ^ sumR0)) < 0;
            ctx.R6 = sumR0;
            // lsls r0, r2, #0x17
            ctx.R0 = ctx.R2 << 23;
            // lsrs r0, r0, #0x1e
            uint modeBits = ctx.R0 >> 30;
            // Shifting left 23 puts bit 8 at bit 31, and shifting right 30 keeps bits 8:7 of the
            // 0x64 word as a value from 0 to 3.
            ctx.Z = modeBits == 0;
            ctx.R0 = modeBits;
            // beq
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ca14, true);
                goto L2;
            }
            // Non-zero case: the 0x4c and 0x54 fields are used, and the 0x64 word is rewritten
            // with bits 8:7 forced to binary 10. For example, 0x00000180 and 0x00000080 both
            // become 0x00000100. The literal read at 0x0202ca5c is charged separately.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ca00, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202ca5c);
            // ldr r1, =0xfffffe7f
            ctx.R1 = 4294966911u;
            // ldr r0, [r5, #0x4c]
            ctx.R0 = Loads.Word(ctx.R5 + 0x4cu);
            // ands r2, r1
            ctx.R2 &= ctx.R1;
            // movs r1, #1
            ctx.R1 = 1u;
            // lsls r1, r1, #8
            ctx.R1 <<= 8;
            // orrs r1, r2
            ctx.R1 |= ctx.R2;
            // ldr r4, [r5, #0x54]
            ctx.R4 = Loads.Word(ctx.R5 + 0x54u);
            // str r1, [r5, #0x64]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x64, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ca18, true);
            goto L3;
            // Both bits are clear, so the 0x48 and 0x50 fields are used and the 0x64 word is left
            // unchanged.
            L2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ca00, 2, true);
            // ldr r0, [r5, #0x48]
            ctx.R0 = Loads.Word(ctx.R5 + 0x48u);
            // ldr r4, [r5, #0x50]
            ctx.R4 = Loads.Word(ctx.R5 + 0x50u);
            // R0 now holds the 0x48 or 0x4c field and R4 holds the 0x50 or 0x54 field, depending
            // on the branch above.
            L3:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ca00, 4, true) + CPUTiming.FetchCycles(0x0202ca20, 2, true);
            // movs r3, #2
            ctx.R3 = 2u;
            // ldr r1, [r5, #0x58]
            ctx.R1 = Loads.Word(ctx.R5 + 0x58u);
            // movs r2, #0
            ctx.R2 = 0u;
            // Emulates lsls r3, r3, #30 on the constant 2, giving 0x80000000 with N set, Z clear,
            // and C taken from bit 2, which is clear.
            uint shiftedR3 = ctx.R3 << 30;
            ctx.N = (int)shiftedR3 < 0;
            ctx.Z = shiftedR3 == 0;
            ctx.C = (ctx.R3 & 4u) != 0u;
            ctx.R3 = shiftedR3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02029be4, true);
            ctx.R14 = 0x0202ca25;
            Recomp.PushActiveCall(0x0202ca24);
            RecompiledFuncs.ARM9.Funcs.FUN_02029BE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ca24)) return;
            // Reads the 0x64 word again after the call. If bit 3 is clear, both remaining calls
            // and the bit clear are skipped and execution goes straight to L7.
            L4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ca20, 4, true);
            // ldr r0, [r5, #0x64]
            ctx.R0 = Loads.Word(ctx.R5 + 0x64u);
            // lsls r1, r0, #0x1c
            ctx.R1 = ctx.R0 << 28;
            // lsrs r1, r1, #0x1f
            uint pendingBit = ctx.R1 >> 31;
            ctx.Z = pendingBit == 0;
            ctx.R1 = pendingBit;
            // beq
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ca50, true);
                goto L7;
            }
            // Bit 4 of the same word decides whether FUN_02022F58 runs. When set, execution skips
            // to L5; when clear, the call receives the 0x44 and 0x5c fields in R0 and R1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ca20, 3, true);
            // lsls r0, r0, #0x1b
            ctx.R0 <<= 27;
            // lsrs r0, r0, #0x1f
            uint doneBit = ctx.R0 >> 31;
            ctx.N = (int)doneBit < 0;
            ctx.Z = doneBit == 0;
            ctx.C = (ctx.R0 & 1073741824u) != 0u;
            ctx.R0 = doneBit;
            // bne
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ca3a, true);
                goto L5;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ca20, 4, true);
            // ldr r0, [r5, #0x44]
            ctx.R0 = Loads.Word(ctx.R5 + 0x44u);
            // ldr r1, [r5, #0x5c]
            ctx.R1 = Loads.Word(ctx.R5 + 0x5cu);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02022f58, true);
            ctx.R14 = 0x0202ca3b;
            Recomp.PushActiveCall(0x0202ca3a);
            RecompiledFuncs.ARM9.Funcs.FUN_02022F58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ca3a)) return;
            // Calls FUN_02029B08 with the R4 field, the 0x5c word, 0 and 0x80000000. This matches
            // the register layout of the FUN_02029BE4 call, with the 0x5c word in place of the
            // 0x58 word.
            L5:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ca20, 3, true) + CPUTiming.FetchCycles(0x0202ca40, 4, true);
            // movs r3, #2
            ctx.R3 = 2u;
            // ldr r1, [r5, #0x5c]
            ctx.R1 = Loads.Word(ctx.R5 + 0x5cu);
            // adds r0, r4, #0
            uint argSrc = ctx.R4;
            uint argImm = 0u;
            uint argSum = argSrc + argImm;
            ctx.V = (int)((argSrc ^ argSum) & (argImm ^ argSum)) < 0;
            ctx.R0 = argSum;
            // movs r2, #0
            ctx.R2 = 0u;
            uint shiftedArg = ctx.R3 << 30;
            ctx.N = (int)shiftedArg < 0;
            ctx.Z = shiftedArg == 0;
            ctx.C = (ctx.R3 & 4u) != 0u;
            ctx.R3 = shiftedArg;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02029b08, true);
            ctx.R14 = 0x0202ca49;
            Recomp.PushActiveCall(0x0202ca48);
            RecompiledFuncs.ARM9.Funcs.FUN_02029B08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ca48)) return;
            // Clears only bit 3 of the 0x64 word after FUN_02029B08 returns; all other bits are
            // written back as read.
            L6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ca40, 4, true);
            // ldr r1, [r5, #0x64]
            ctx.R1 = Loads.Word(ctx.R5 + 0x64u);
            // movs r0, #8
            ctx.R0 = 0x8u;
            // bics r1, r0
            ctx.R1 &= ~ctx.R0;
            // str r1, [r5, #0x64]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x64, ctx.R1);
            // Returns FUN_02022E48's result saved in R6, with N, Z, C and V set from it as by adds
            // #0.
            L7:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ca40, 2, true);
            // adds r0, r6, #0
            uint resultSrc = ctx.R6;
            uint resultImm = 0u;
            uint resultSum = resultSrc + resultImm;
            ctx.N = (int)resultSum < 0;
            ctx.Z = resultSum == 0;
            ctx.C = resultSum < resultSrc;
            ctx.V = (int)((resultSrc ^ resultSum) & (resultImm ^ resultSum)) < 0;
            ctx.R0 = resultSum;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202ca56, true);
            goto L9;
            // Reached when the 0x44 word is zero; returns 0.
            L8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202ca40, 1, true);
            // movs r0, #0
            uint zeroResult = 0u;
            ctx.N = (int)zeroResult < 0;
            ctx.Z = zeroResult == 0;
            ctx.R0 = zeroResult;
            // Shared exit: it releases the three argument words, pops R3-R6 and the return address
            // from the five saved slots, and dispatches on that address.
            L9:
            uint popTop, popBase, popReturn, savedLr, popTarget;
            do
            {
                // Pop cost is charged on every pass, including repeats when the popped target is
                // L9 itself.
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202ca40, 2, true);
                // add sp, #12
                ctx.R13 += 0xcu;
                popTop = ctx.R13;
                popBase = popTop;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 0x4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 0x8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 0xcu);
                popReturn = NTRModern.ARM9.Memory.Read32(popBase + 0x10u);
                // As with the push, SequentialSaving lowers the charge for the five consecutive
                // loads.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
                ctx.R13 = popTop + 0x14u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(popReturn, (popReturn & 1) != 0);
                // A popped address equal to the entry LR, ignoring bit 0, is a normal return and
                // finishes at L10.
                if ((popReturn & addressMask) == returnAddress)
                    goto L10;
                // Otherwise the target is matched against internal labels. L0, L2, L3, L5, L7 and
                // L8 are entered directly, L9 repeats the pop, and any other value leaves the
                // loop.
                popTarget = popReturn & addressMask;
                if (popTarget <= 0x0202ca18u)
                {
                    switch (popTarget)
                    {
                    case 0x0202c9dau:
                        goto L0;
                    case 0x0202ca14u:
                        goto L2;
                    case 0x0202ca18u:
                        goto L3;
                    }
                    break;
                }
                if (popTarget <= 0x0202ca50u)
                {
                    switch (popTarget)
                    {
                    case 0x0202ca3au:
                        goto L5;
                    case 0x0202ca50u:
                        goto L7;
                    }
                    break;
                }
                if (popTarget == 0x0202ca54u)
                    goto L8;
            } while (popTarget == 0x0202ca56u);
            // A target from 0x0202c9c6 to 0x0202ca5f that matched no label throws. The unsigned
            // subtraction turns addresses below the start into large values, so those skip the
            // throw.
            if ((popReturn & addressMask) - 0x0202c9c6u < 0x9au)
                throw Recomp.JumpError(nameof(FUN_0202C9C4), 0x0202ca58, popReturn);
            // Any address outside the function goes to IndirectJump, and TailJump then receives
            // the current R14 and the entry return address.
            savedLr = ctx.R14;
            Recomp.IndirectJump(ctx, popReturn);
            Recomp.TailJump(ctx, savedLr, returnAddress);
            L10:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popReturn & 1u) << 5), 0xff);
        }
    }
}
