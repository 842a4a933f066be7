/*
 * Two ARM9 Thumb routines run here against a shared register-and-flag context. Each one adds its
 * fetch, load and jump costs to the scheduler's cycle counter and checks pending events once on
 * entry. Each ends by comparing its branch target with the return address it captured on entry.
 * FUN_020A5CF0 saves R4 and LR, then takes the difference of the words at R0+36 and R0+40. If that
 * difference is at least 1, it calls FUN_020B0034 or FUN_020B0028 depending on the sign of R1. It
 * then matches the word at R0 against three constants and stores the value passed in R2 at offset
 * 32, 36 or 80 of the pointer at R0+4. FUN_020A5D44 is a leaf that does a single store and returns
 * through R14.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020A5CF0:
        public static void FUN_020A5CF0(RecompContext ctx)
        {
            // The entry and resume keys are the routine's own addresses written in decimal:
            // 34233584 is 0x020A5CF0, and 34233610 is the label L_020A5D0A.
            Recomp.NoteEntry(34233584u);
            // Bit 0 of R14 only selects Thumb state, so it is cleared here. Every exit path
            // compares its popped target against this aligned value to decide between a plain
            // return and an indirect jump.
            uint returnAddress = ctx.R14 & ~1u;
            // Each key is the decimal address of a label. A true result jumps straight to that
            // label and skips the prologue and the push. If no key matches, execution falls
            // through to the normal entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34233610u)) {
                    goto L_020A5D0A;
                }
                if (Recomp.TakePendingResume(34233612u)) {
                    goto L_020A5D0C;
                }
                if (Recomp.TakePendingResume(34233616u)) {
                    goto L_020A5D10;
                }
                if (Recomp.TakePendingResume(34233638u)) {
                    goto L_020A5D26;
                }
                if (Recomp.TakePendingResume(34233644u)) {
                    goto L_020A5D2C;
                }
                if (Recomp.TakePendingResume(34233650u)) {
                    goto L_020A5D32;
                }
                if (Recomp.TakePendingResume(34233654u)) {
                    goto L_020A5D36;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20A5CE0u, 7, true);
            Recomp.NoteBlock(ctx, 0x20A5CF0u);
            // Pending events are handled only here, before any register or memory changes. The
            // body never checks the counter again, even across the two calls.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20A5CF0u);
            }
            // Pushes R4 and R14 below SP, with R4 at the lower address, to match the layout that
            // every exit pop reads back. The cycle charge is then reduced for the two sequential
            // stores.
            uint sp = ctx.R13;
            uint pushBase = sp - 8u;
            NTRModern.ARM9.Memory.Write32(pushBase, ctx.R4);
            NTRModern.ARM9.Memory.Write32(pushBase + 4u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
            ctx.R13 = sp - 8u;
            // The R2 argument is kept in R4 because R2 is reused next for the span and later for
            // the type word. R4 is the value stored on all three matching paths.
            ctx.R4 = ctx.R2;
            ctx.R3 = Loads.Word(ctx.R0 + 40u);
            ctx.R2 = Loads.Word(ctx.R0 + 36u);
            // R2 becomes the word at R0+36 minus the word at R0+40. R3 keeps the word at R0+40 so
            // it can be added to R1 below.
            ctx.R2 = ctx.R2 - ctx.R3;
            uint spanLhs = ctx.R2;
            uint spanRhs = 1u;
            uint spanDiff = spanLhs - spanRhs;
            ctx.N = (int)spanDiff < 0;
            ctx.Z = spanDiff == 0u;
            ctx.C = spanLhs >= spanRhs;
            ctx.V = (int)((spanLhs ^ spanRhs) & (spanLhs ^ spanDiff)) < 0;
            // N != V is a signed "less than 1" test. For example, 10 and 10 give R2 = 0, and 0 − 1
            // yields N=1, V=0, so the routine skips straight to the pop. With 0x80000000, the
            // subtraction gives 0x7FFFFFFF with N=0 and V=1, which still counts as less.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5D36u, true);
                goto L_020A5D36;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20A5CE0u, 1, true) + CPUTiming.FetchCycles(0x20A5D00u, 1, true);
            uint indexLhs = ctx.R1;
            uint indexRhs = 0u;
            uint indexDiff = indexLhs - indexRhs;
            ctx.N = (int)indexDiff < 0;
            ctx.Z = indexDiff == 0u;
            ctx.C = indexLhs >= indexRhs;
            ctx.V = (int)((indexLhs ^ indexRhs) & (indexLhs ^ indexDiff)) < 0;
            // Compared against 0, V is always false, so this branches exactly when R1 is negative
            // as a signed value. In that case R1 is left unchanged and FUN_020B0028 is called
            // instead.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5D0Cu, true);
                goto L_020A5D0C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20A5D00u, 4, true);
            ctx.R1 = ctx.R1 + ctx.R3;
            uint sumLhs = ctx.R1;
            uint sumRhs = 1u;
            uint sumDiff = sumLhs - sumRhs;
            ctx.N = (int)sumDiff < 0;
            ctx.Z = sumDiff == 0u;
            ctx.C = sumLhs >= sumRhs;
            ctx.V = (int)((sumLhs ^ sumRhs) & (sumLhs ^ sumDiff)) < 0;
            // R1 becomes R1 + R3 − 1, and the flags are set as for a subtract of 1. For example,
            // R1 = 5 and an R3 of 10 give 14 as the argument to FUN_020B0034.
            ctx.R1 = sumDiff;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20B0034u, true);
            // The link value is the address after the call (34233610 is 0x020A5D0A) with bit 0
            // set, so the callee returns in Thumb state.
            ctx.R14 = 34233611u;
            Recomp.PushActiveCall(34233610u);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                // While unwinding, the routine continues only if TryResumeAt accepts this call
                // site. Otherwise it returns at once, leaving the pushed words on the emulated
                // stack and SP lowered.
                if (!Recomp.TryResumeAt(34233610u)) {
                    return;
                }
            }

            L_020A5D0A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20A5D00u, 1, true);
            // This jump over the FUN_020B0028 call means the positive-R1 path calls only
            // FUN_020B0034. Resuming at 0x020A5D0A lands here too.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5D10u, true);
            goto L_020A5D10;
            L_020A5D0C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20A5D00u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20B0028u, true);
            ctx.R14 = 34233617u;
            Recomp.PushActiveCall(34233616u);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34233616u)) {
                    return;
                }
            }

            L_020A5D10:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20A5D00u, 4, true);
            // The word at R0 is compared against three constants in turn. The first equal one
            // selects which offset of the pointer at R0+4 receives R4. The constants go through
            // R1, so the value of R1 from before the calls is lost.
            ctx.R2 = Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A5D38u);
            ctx.R1 = 134234112u;
            uint typeLhs1 = ctx.R2;
            uint typeRhs1 = ctx.R1;
            uint typeDiff1 = typeLhs1 - typeRhs1;
            ctx.N = (int)typeDiff1 < 0;
            ctx.Z = typeDiff1 == 0u;
            ctx.C = typeLhs1 >= typeRhs1;
            ctx.V = (int)((typeLhs1 ^ typeRhs1) & (typeLhs1 ^ typeDiff1)) < 0;
            // An equal first constant leads to the store at offset 80. That path falls through
            // into the shared pop at L_020A5D36.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5D32u, true);
                goto L_020A5D32;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20A5D00u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A5D3Cu);
            ctx.R1 = 167772288u;
            uint typeLhs2 = ctx.R2;
            uint typeRhs2 = ctx.R1;
            uint typeDiff2 = typeLhs2 - typeRhs2;
            ctx.N = (int)typeDiff2 < 0;
            ctx.Z = typeDiff2 == 0u;
            ctx.C = typeLhs2 >= typeRhs2;
            ctx.V = (int)((typeLhs2 ^ typeRhs2) & (typeLhs2 ^ typeDiff2)) < 0;
            // An equal second constant leads to the store at offset 32 of the pointer at R0+4.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5D26u, true);
                goto L_020A5D26;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20A5D00u, 1, true) + CPUTiming.FetchCycles(0x20A5D20u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A5D40u);
            ctx.R1 = 167804928u;
            uint typeLhs3 = ctx.R2;
            uint typeRhs3 = ctx.R1;
            uint typeDiff3 = typeLhs3 - typeRhs3;
            ctx.N = (int)typeDiff3 < 0;
            ctx.Z = typeDiff3 == 0u;
            ctx.C = typeLhs3 >= typeRhs3;
            ctx.V = (int)((typeLhs3 ^ typeRhs3) & (typeLhs3 ^ typeDiff3)) < 0;
            // An equal third constant leads to the store at offset 36. If no constant matches, the
            // routine falls through to a pop that stores nothing.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5D2Cu, true);
                goto L_020A5D2C;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A5D20u, 1, true);
            uint popSp1 = ctx.R13;
            uint popBase1 = popSp1;
            // R4 is restored to the caller's value. The target is the R14 that was pushed on
            // entry, and SP returns to its value at entry.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase1);
            uint target1 = NTRModern.ARM9.Memory.Read32(popBase1 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase1, 2, false);
            ctx.R13 = popSp1 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target1, (target1 & 1u) != 0u);
            // A target that matches the entry return address is a normal return. Any other target
            // is first checked against this routine's labels so the jump can stay local.
            if ((target1 & ~1u) != returnAddress) {
                uint targetAligned1 = target1 & ~1u;
                if (targetAligned1 <= 0x20A5D26u) {
                    switch (targetAligned1)
                    {
                        case 0x20A5D0Cu:
                            goto L_020A5D0C;
                        case 0x20A5D10u:
                            goto L_020A5D10;
                        case 0x20A5D26u:
                            goto L_020A5D26;
                    }
                } else {
                    switch (targetAligned1)
                    {
                        case 0x20A5D2Cu:
                            goto L_020A5D2C;
                        case 0x20A5D32u:
                            goto L_020A5D32;
                        case 0x20A5D36u:
                            goto L_020A5D36;
                    }
                }
                // The unsigned subtraction accepts 0x020A5CF2 through 0x020A5D43. For example,
                // 0x020A5D40 gives 0x4E < 0x52 and throws, because it lies inside the routine but
                // is no label. 0x020A5CF0 wraps to 0xFFFFFFFE and goes to IndirectJump instead.
                if (((target1 & ~1u) - 0x020A5CF2u) < 0x52u) {
                    throw Recomp.JumpError("FUN_020A5CF0", 0x20A5D24u, target1);
                }
                uint savedLr1 = ctx.R14;
                // The R14 from before the jump is handed to TailJump together with the entry
                // return address. Control then reaches the CPSR write and the return.
                Recomp.IndirectJump(ctx, target1);
                Recomp.TailJump(ctx, savedLr1, returnAddress);
            }
            // This sets the Thumb state bit (0x20) from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target1 & 1u) << 5, 255);
            return;
            L_020A5D26:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A5D20u, 3, true);
            // R0 is replaced with the pointer at R0+4. R4, which holds the original R2, is written
            // at offset 32 of that pointer before the pop restores R4.
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R4);
            uint popSp2 = ctx.R13;
            uint popBase2 = popSp2;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase2);
            uint target2 = NTRModern.ARM9.Memory.Read32(popBase2 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase2, 2, false);
            ctx.R13 = popSp2 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1u) != 0u);
            if ((target2 & ~1u) != returnAddress) {
                uint targetAligned2 = target2 & ~1u;
                if (targetAligned2 <= 0x20A5D26u) {
                    switch (targetAligned2)
                    {
                        case 0x20A5D0Cu:
                            goto L_020A5D0C;
                        case 0x20A5D10u:
                            goto L_020A5D10;
                        case 0x20A5D26u:
                            goto L_020A5D26;
                    }
                } else {
                    switch (targetAligned2)
                    {
                        case 0x20A5D2Cu:
                            goto L_020A5D2C;
                        case 0x20A5D32u:
                            goto L_020A5D32;
                        case 0x20A5D36u:
                            goto L_020A5D36;
                    }
                }
                if (((target2 & ~1u) - 0x020A5CF2u) < 0x52u) {
                    throw Recomp.JumpError("FUN_020A5CF0", 0x20A5D2Au, target2);
                }
                uint savedLr2 = ctx.R14;
                Recomp.IndirectJump(ctx, target2);
                Recomp.TailJump(ctx, savedLr2, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target2 & 1u) << 5, 255);
            return;
            L_020A5D2C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A5D20u, 3, true);
            // Same as the offset-32 path, except the store goes to offset 36 of the pointer at
            // R0+4.
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 36u, ctx.R4);
            uint popSp3 = ctx.R13;
            uint popBase3 = popSp3;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase3);
            uint target3 = NTRModern.ARM9.Memory.Read32(popBase3 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase3, 2, false);
            ctx.R13 = popSp3 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target3, (target3 & 1u) != 0u);
            if ((target3 & ~1u) != returnAddress) {
                uint targetAligned3 = target3 & ~1u;
                if (targetAligned3 <= 0x20A5D26u) {
                    switch (targetAligned3)
                    {
                        case 0x20A5D0Cu:
                            goto L_020A5D0C;
                        case 0x20A5D10u:
                            goto L_020A5D10;
                        case 0x20A5D26u:
                            goto L_020A5D26;
                    }
                } else {
                    switch (targetAligned3)
                    {
                        case 0x20A5D2Cu:
                            goto L_020A5D2C;
                        case 0x20A5D32u:
                            goto L_020A5D32;
                        case 0x20A5D36u:
                            goto L_020A5D36;
                    }
                }
                if (((target3 & ~1u) - 0x020A5CF2u) < 0x52u) {
                    throw Recomp.JumpError("FUN_020A5CF0", 0x20A5D30u, target3);
                }
                uint savedLr3 = ctx.R14;
                Recomp.IndirectJump(ctx, target3);
                Recomp.TailJump(ctx, savedLr3, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target3 & 1u) << 5, 255);
            return;
            L_020A5D32:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20A5D20u, 2, true);
            // After this store at offset 80, there is no jump, so execution runs into the shared
            // pop below. The early span test also lands there, skipping every store.
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 80u, ctx.R4);
            // This pop serves both the offset-80 store and the early exit taken when the span is
            // below 1.
            L_020A5D36:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A5D20u, 1, true);
            uint popSp4 = ctx.R13;
            uint popBase4 = popSp4;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase4);
            uint target4 = NTRModern.ARM9.Memory.Read32(popBase4 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase4, 2, false);
            ctx.R13 = popSp4 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target4, (target4 & 1u) != 0u);
            if ((target4 & ~1u) != returnAddress) {
                uint targetAligned4 = target4 & ~1u;
                if (targetAligned4 <= 0x20A5D26u) {
                    switch (targetAligned4)
                    {
                        case 0x20A5D0Cu:
                            goto L_020A5D0C;
                        case 0x20A5D10u:
                            goto L_020A5D10;
                        case 0x20A5D26u:
                            goto L_020A5D26;
                    }
                } else {
                    switch (targetAligned4)
                    {
                        case 0x20A5D2Cu:
                            goto L_020A5D2C;
                        case 0x20A5D32u:
                            goto L_020A5D32;
                        case 0x20A5D36u:
                            goto L_020A5D36;
                    }
                }
                if (((target4 & ~1u) - 0x020A5CF2u) < 0x52u) {
                    throw Recomp.JumpError("FUN_020A5CF0", 0x20A5D36u, target4);
                }
                uint savedLr4 = ctx.R14;
                Recomp.IndirectJump(ctx, target4);
                Recomp.TailJump(ctx, savedLr4, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target4 & 1u) << 5, 255);
        }

        // 0x020A5D44:
        // Stores R1 at offset 160 of the pointer held at R0+140.
        public static void FUN_020A5D44(RecompContext ctx)
        {
            // 34233668 is 0x020A5D44, the routine's own address. This routine has no resume
            // checks, no stack use and no calls.
            Recomp.NoteEntry(34233668u);
            uint returnAddress = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x20A5D40u, 5, true);
            Recomp.NoteBlock(ctx, 0x20A5D44u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20A5D44u);
            }
            ctx.R0 = ctx.R0 + 140u;
            // R0 is replaced by the word at R0+140. That word is then treated as a base address.
            ctx.R0 = Loads.Word(ctx.R0);
            uint baseAddr = ctx.R0;
            uint offset = 160u;
            uint sum = baseAddr + offset;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            // The addition sets the flags. Carry is set when the unsigned sum wraps, for example
            // base 0xFFFFFFA0 + 160 = 0 gives C=1 and Z=1. V is set only when both inputs share a
            // sign that the sum lacks.
            ctx.C = sum < baseAddr;
            ctx.V = (int)((baseAddr ^ sum) & (offset ^ sum)) < 0;
            // R0 keeps the written address on return, so the caller receives [R0+140]+160 in R0.
            ctx.R0 = sum;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // The return target is R14 itself, because nothing was pushed. Its aligned value
            // equals returnAddress unless R14 lost bits other than bit 0.
            uint target = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddress) {
                // Only 0x020A5D46 through 0x020A5D4D, inside this routine, are rejected with an
                // error. Any other target goes through IndirectJump.
                if (((target & ~1u) - 0x020A5D46u) < 0x08u) {
                    throw Recomp.JumpError("FUN_020A5D44", 0x020A5D4C, target);
                }
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 255);
        }
    }

}
