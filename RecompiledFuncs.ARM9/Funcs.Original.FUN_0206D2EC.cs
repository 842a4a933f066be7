/*
 * Decides what to do with the structure whose address arrives in R0, based on the word at +0x40
 * and on R1. It keeps that address in R5 and saves the caller's R1 to R5 and return address in a
 * 0x18-byte stack frame. If +0x40 is nonzero and R1 is zero, it calls slot 0x18 of that object's
 * table and sets the halfword at +0x24 to 0xFFFF. If R1 is nonzero, it clears +0x24 and sets the
 * word at +0x30 to 1 only when the word at +0xC of the object at +0x8 is zero. If +0x40 and R1 are
 * both zero, a nonzero halfword at +0x26 leads to FUN_0205221C; otherwise it makes a table call on
 * an object reached from 0x2121CF4, and both routes end with +0x24 set to 0xFFFF. Each of the four
 * epilogues pops the frame, then returns, re-enters a label or jumps onward depending on the
 * popped address.
 */
#pragma warning disable CS0164 // Label unused (used for backwards branches)
#pragma warning disable CS9104 // Nested type shadows an enclosing parameter in primary constructor

using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Works on the shared register context: R0 and R1 are the inputs, and R1 to R5 and R13 are
        /// left as popped from the frame on a normal return.
        /// </summary>
        public static void FUN_0206D2EC(RecompContext ctx) {
            Recomp.NoteEntry(0x206D2ECU);
            // The caller's return address without its Thumb bit; a popped address equal to it
            // means a plain return, and any other value is dispatched as a jump. Example: R14 =
            // 0x02001235 gives 0x02001234.
            uint initialLR = ctx.R14 & ~1U;
            // With a resume pending, execution continues at the matching block instead of the
            // entry; each listed address has its own label below.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x206D300U))
                    goto FUN_0206D2EC_0206D300;
                if (Recomp.TakePendingResume(0x206D308U))
                    goto FUN_0206D2EC_0206D308;
                if (Recomp.TakePendingResume(0x206D316U))
                    goto FUN_0206D2EC_0206D316;
                if (Recomp.TakePendingResume(0x206D31AU))
                    goto FUN_0206D2EC_0206D31A;
                if (Recomp.TakePendingResume(0x206D334U))
                    goto FUN_0206D2EC_0206D334;
                if (Recomp.TakePendingResume(0x206D336U))
                    goto FUN_0206D2EC_0206D336;
                if (Recomp.TakePendingResume(0x206D344U))
                    goto FUN_0206D2EC_0206D344;
                if (Recomp.TakePendingResume(0x206D346U))
                    goto FUN_0206D2EC_0206D346;
                if (Recomp.TakePendingResume(0x206D358U))
                    goto FUN_0206D2EC_0206D358;
                if (Recomp.TakePendingResume(0x206D35CU))
                    goto FUN_0206D2EC_0206D35C;
                if (Recomp.TakePendingResume(0x206D36AU))
                    goto FUN_0206D2EC_0206D36A;
                if (Recomp.TakePendingResume(0x206D372U))
                    goto FUN_0206D2EC_0206D372;
                if (Recomp.TakePendingResume(0x206D380U))
                    goto FUN_0206D2EC_0206D380;
            }
            // Charges the entry block's cost before the event check, so events that are already
            // due run before the frame is built.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D2E0U, 5, true);
            Recomp.NoteBlock(ctx, 0x206D2ECU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x206D2ECU);
            uint sp = ctx.R13;
            // Six words are saved: R1 to R5 at +0x0 to +0x10 and the return address at +0x14; the
            // epilogues read them back in the same order.
            uint frame = sp - 0x18U;
            Memory.Write32(frame, ctx.R1);
            Memory.Write32(frame + 0x4U, ctx.R2);
            Memory.Write32(frame + 0x8U, ctx.R3);
            Memory.Write32(frame + 0xCU, ctx.R4);
            Memory.Write32(frame + 0x10U, ctx.R5);
            Memory.Write32(frame + 0x14U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = sp - 0x18U;
            // R5 holds the structure address for the rest of the function, because R0 is
            // overwritten by loads and calls.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 0x40U);
            uint objPtr = ctx.R0;
            // A zero word at +0x40 skips the table call and goes to the block at 0x206D31A, which
            // tests R1 and then the halfword at +0x26.
            ctx.Z = objPtr == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206D31AU, true);
                goto FUN_0206D2EC_0206D31A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D2E0U, 2, true);
            // Comparing R1 with zero always leaves C set and V clear. Any unsigned value is at
            // least 0, and the overflow term (R1 ^ 0) & (R1 ^ R1) is 0, so only Z decides the
            // branch.
            uint argLhs = ctx.R1;
            uint argRhs = 0;
            uint argDiff = argLhs - argRhs;
            ctx.N = (int)argDiff < 0;
            ctx.Z = argDiff == 0;
            ctx.C = argLhs >= argRhs;
            ctx.V = (int)((argLhs ^ argRhs) & (argLhs ^ argDiff)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206D308U, true);
                goto FUN_0206D2EC_0206D308;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D2E0U, 3, true);
            // Takes the first word of the object at +0x40 as a table pointer and the entry at
            // +0x18 as the call target; R0 still holds the object, so it is the first argument.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x18U);
            uint virtualTarget = ctx.R1;
            // 0x206D301 is the address after the call with bit 0 set, so the callee comes back to
            // 0x206D300 in Thumb state.
            ctx.R14 = 0x206D301U;
            Scheduler.Cycles += CPUTiming.JumpCycles(virtualTarget, (virtualTarget & 1U) != 0);
            ctx.R14 = 0x206D301U;
            Recomp.LookupFunc(virtualTarget)(ctx);
            // If the recompiler is unwinding after the call, execution continues here only when
            // 0x206D300 is the resume point; otherwise the function returns at once with its frame
            // still on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206D300U))
                return;
            FUN_0206D2EC_0206D300:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206D300U, 4, true);
            // MVN of 0 gives 0xFFFFFFFF, whose low half 0xFFFF is stored at +0x24; N is set and Z
            // cleared along the way.
            ctx.R0 = 0x0U;
            uint allOnesA = ~ctx.R0;
            ctx.N = (int)allOnesA < 0;
            ctx.Z = allOnesA == 0;
            ctx.R0 = allOnesA;
            Memory.Write16(ctx.R5 + 0x24U, (ushort)ctx.R0);
            uint popSpA = ctx.R13;
            uint popBaseA = popSpA;
            // Restores R1 to R5 in push order and reads the saved return address; R13 moves up by
            // 0x18 only after all six reads.
            ctx.R1 = Memory.Read32(popBaseA);
            ctx.R2 = Memory.Read32(popBaseA + 0x4U);
            ctx.R3 = Memory.Read32(popBaseA + 0x8U);
            ctx.R4 = Memory.Read32(popBaseA + 0xCU);
            ctx.R5 = Memory.Read32(popBaseA + 0x10U);
            uint returnA = Memory.Read32(popBaseA + 0x14U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseA, 6, false);
            ctx.R13 = popSpA + 0x18U;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnA, (returnA & 1U) != 0);
            // A return address other than the caller's is handled as a jump, and the addresses of
            // the listed labels continue inside this function.
            if ((returnA & ~1U) != initialLR) {
                switch (returnA & ~1U) {
                    case 0x206D300U:
                        goto FUN_0206D2EC_0206D300;
                    case 0x206D308U:
                        goto FUN_0206D2EC_0206D308;
                    case 0x206D316U:
                        goto FUN_0206D2EC_0206D316;
                    case 0x206D31AU:
                        goto FUN_0206D2EC_0206D31A;
                    case 0x206D334U:
                        goto FUN_0206D2EC_0206D334;
                    case 0x206D336U:
                        goto FUN_0206D2EC_0206D336;
                    case 0x206D344U:
                        goto FUN_0206D2EC_0206D344;
                    case 0x206D346U:
                        goto FUN_0206D2EC_0206D346;
                    case 0x206D35CU:
                        goto FUN_0206D2EC_0206D35C;
                    case 0x206D36AU:
                        goto FUN_0206D2EC_0206D36A;
                    case 0x206D372U:
                        goto FUN_0206D2EC_0206D372;
                    case 0x206D380U:
                        goto FUN_0206D2EC_0206D380;
                }
                // Subtracting the start address and comparing unsigned covers 0x206D2EE to
                // 0x206D387 in one test, since lower addresses wrap to large values. Example:
                // 0x206D2F0 gives 2, which is under 0x9A, so it throws because no label matched.
                if ((returnA & ~1U) - 0x206D2EEU < 0x9AU)
                    throw Recomp.JumpError("FUN_0206D2EC", 0x206D306U, returnA);
                // Any other address goes to the general jump routine, and TailJump then gets the
                // LR at this point along with the entry LR.
                uint savedLRA = ctx.R14;
                Recomp.IndirectJump(ctx, returnA);
                Recomp.TailJump(ctx, savedLRA, initialLR);
            }
            // Bit 5 of CPSR is the Thumb bit and follows bit 0 of the return address. For example,
            // the return address = 0x206D301 sets it.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((returnA & 1U) << 5), 0xFF);
            return;
            FUN_0206D2EC_0206D308:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D300U, 6, true);
            ctx.R1 = 0x0U;
            // The zero store to +0x24 sits between two loads: R0 becomes the word at +0x8, then
            // the word at +0xC of what that points to.
            ctx.R0 = Loads.Word(ctx.R5 + 0x8U);
            Memory.Write16(ctx.R5 + 0x24U, (ushort)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 0xCU);
            uint fieldA = ctx.R0;
            uint zeroA = 0U;
            uint diffA = fieldA - zeroA;
            ctx.N = (int)diffA < 0;
            ctx.Z = diffA == 0;
            ctx.C = fieldA >= zeroA;
            ctx.V = (int)((fieldA ^ zeroA) & (fieldA ^ diffA)) < 0;
            // R1 stays 0 when that word is nonzero and becomes 1 when it is zero, so +0x30 holds 1
            // exactly for a zero word.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206D316U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206D300U, 1, true);
                uint oneA = 0x1U;
                ctx.N = (int)oneA < 0;
                ctx.Z = oneA == 0;
                ctx.R1 = oneA;
            }
            FUN_0206D2EC_0206D316:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206D300U, 2, true);
            // The flag chosen above is written to +0x30, and the pop below ends this path the same
            // way as the first epilogue.
            Memory.Write32(ctx.R5 + 0x30U, ctx.R1);
            uint popSpB = ctx.R13;
            uint popBaseB = popSpB;
            ctx.R1 = Memory.Read32(popBaseB);
            ctx.R2 = Memory.Read32(popBaseB + 0x4U);
            ctx.R3 = Memory.Read32(popBaseB + 0x8U);
            ctx.R4 = Memory.Read32(popBaseB + 0xCU);
            ctx.R5 = Memory.Read32(popBaseB + 0x10U);
            uint returnB = Memory.Read32(popBaseB + 0x14U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseB, 6, false);
            ctx.R13 = popSpB + 0x18U;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnB, (returnB & 1U) != 0);
            if ((returnB & ~1U) != initialLR) {
                switch (returnB & ~1U) {
                    case 0x206D300U:
                        goto FUN_0206D2EC_0206D300;
                    case 0x206D308U:
                        goto FUN_0206D2EC_0206D308;
                    case 0x206D316U:
                        goto FUN_0206D2EC_0206D316;
                    case 0x206D31AU:
                        goto FUN_0206D2EC_0206D31A;
                    case 0x206D334U:
                        goto FUN_0206D2EC_0206D334;
                    case 0x206D336U:
                        goto FUN_0206D2EC_0206D336;
                    case 0x206D344U:
                        goto FUN_0206D2EC_0206D344;
                    case 0x206D346U:
                        goto FUN_0206D2EC_0206D346;
                    case 0x206D35CU:
                        goto FUN_0206D2EC_0206D35C;
                    case 0x206D36AU:
                        goto FUN_0206D2EC_0206D36A;
                    case 0x206D372U:
                        goto FUN_0206D2EC_0206D372;
                    case 0x206D380U:
                        goto FUN_0206D2EC_0206D380;
                }
                if ((returnB & ~1U) - 0x206D2EEU < 0x9AU)
                    throw Recomp.JumpError("FUN_0206D2EC", 0x206D318U, returnB);
                uint savedLRB = ctx.R14;
                Recomp.IndirectJump(ctx, returnB);
                Recomp.TailJump(ctx, savedLRB, initialLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((returnB & 1U) << 5), 0xFF);
            return;
            FUN_0206D2EC_0206D31A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D300U, 2, true);
            // Here the word at +0x40 was zero. A nonzero R1 gives the same +0x24 and +0x30 update
            // as the 0x206D308 block, through its own copy at 0x206D372.
            uint argFlag = ctx.R1;
            ctx.Z = argFlag == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206D372U, true);
                goto FUN_0206D2EC_0206D372;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D300U, 1, true) + CPUTiming.FetchCycles(0x206D320U, 3, true);
            // The offset 0x26 goes through R0 so the load can use register-offset addressing; the
            // halfword is sign-extended before the zero test.
            ctx.R0 = 0x26U;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            uint halfValue = ctx.R0;
            uint zeroB = 0U;
            uint diffB = halfValue - zeroB;
            ctx.Z = diffB == 0;
            ctx.C = halfValue >= zeroB;
            ctx.V = (int)((halfValue ^ zeroB) & (halfValue ^ diffB)) < 0;
            // A zero halfword at +0x26 skips the conversion and the FUN_0205221C call, and uses
            // the table call at 0x206D35C instead.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206D35CU, true);
                goto FUN_0206D2EC_0206D35C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D320U, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 0x10U);
            uint posY = ctx.R0;
            uint zeroC = 0U;
            uint diffC = posY - zeroC;
            ctx.N = (int)diffC < 0;
            ctx.V = (int)((posY ^ zeroC) & (posY ^ diffC)) < 0;
            // N equal to V means the word at +0x10 is zero or positive as a signed value, so a
            // plain arithmetic shift by 12 is enough.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206D334U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206D320U, 4, true);
                // A negative value is negated, shifted and negated back so that dividing by 4096
                // truncates toward zero. Example: 0xFFFFD800 (-0x2800) becomes 0x2800, then 2,
                // then R2 = 0xFFFFFFFE (-2), where a direct shift would give -3.
                ctx.R0 = 0U - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R2 = 0U - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206D336U, true);
                goto FUN_0206D2EC_0206D336;
            }
            FUN_0206D2EC_0206D334:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D320U, 1, true);
            // Example: 0x2800 gives R2 = 2, because the low 12 bits are dropped.
            ctx.R2 = (uint)((int)ctx.R0 >> 12);
            FUN_0206D2EC_0206D336:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D320U, 3, true);
            // The word at +0xC goes through the same truncating division by 4096 as +0x10, with
            // the result going to R1 instead of R2.
            ctx.R0 = Loads.Word(ctx.R5 + 0xCU);
            uint posX = ctx.R0;
            uint zeroD = 0U;
            uint diffD = posX - zeroD;
            ctx.N = (int)diffD < 0;
            ctx.V = (int)((posX ^ zeroD) & (posX ^ diffD)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206D344U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206D320U, 2, true) + CPUTiming.FetchCycles(0x206D340U, 2, true);
                ctx.R0 = 0U - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                uint negSource = ctx.R0;
                uint negZero = 0U;
                uint negResult = negZero - negSource;
                // This negation sets C only when R0 is 0 and V only when R0 is 0x80000000; N and Z
                // keep the values from the earlier test.
                ctx.C = negZero >= negSource;
                ctx.V = (int)((negZero ^ negSource) & (negZero ^ negResult)) < 0;
                ctx.R1 = negResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206D346U, true);
                goto FUN_0206D2EC_0206D346;
            }
            FUN_0206D2EC_0206D344:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D340U, 1, true);
            uint shiftedX = (uint)((int)ctx.R0 >> 12);
            // An arithmetic shift by 12 sets C from bit 11, the last bit shifted out. For example,
            // 0x1800 sets C and gives 1.
            ctx.C = (ctx.R0 & 0x800U) != 0;
            ctx.R1 = shiftedX;
            FUN_0206D2EC_0206D346:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D340U, 9, true);
            // Arguments for FUN_0205221C: R1 and R2 are the converted +0xC and +0x10 values, R3 is
            // the word at +0x38, and the two stack words are the word at +0x3C and 0.
            ctx.R0 = Loads.Word(ctx.R5 + 0x3CU);
            uint zeroE = 0x0U;
            ctx.N = (int)zeroE < 0;
            ctx.Z = zeroE == 0;
            ctx.R4 = zeroE;
            // These stores overwrite the frame slots holding the saved R1 and R2, so the final pop
            // restores these argument values into R1 and R2.
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 0x4U, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206D384U);
            // 0x2121CF4 is read from the literal word at 0x206D384, which is why a word-read cost
            // is charged; R0 then becomes the word at offset 0x2C from it.
            ctx.R0 = 0x2121CF4U;
            ctx.R3 = Loads.Word(ctx.R5 + 0x38U);
            ctx.R0 = Loads.Word(ctx.R0 + 0x2CU);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205221CU, true);
            ctx.R14 = 0x206D359U;
            // The call is recorded with its return point 0x206D358 while it runs, and its resume
            // check after the call follows the same rule as after the first call.
            Recomp.PushActiveCall(0x206D358U);
            Funcs.FUN_0205221C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206D358U))
                return;
            FUN_0206D2EC_0206D358:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D340U, 2, true);
            // Stores the low half of R4, which was set to 0 before the call, into +0x26.
            Memory.Write16(ctx.R5 + 0x26U, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206D36AU, true);
            goto FUN_0206D2EC_0206D36A;
            FUN_0206D2EC_0206D35C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D340U, 2, true) + CPUTiming.FetchCycles(0x206D360U, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206D384U);
            ctx.R0 = 0x2121CF4U;
            uint zeroF = 0x0U;
            ctx.N = (int)zeroF < 0;
            ctx.Z = zeroF == 0;
            ctx.R1 = zeroF;
            // Follows two pointers from 0x2121CF4 (+0x1C, then +0x14) to an object, then takes the
            // entry at +0x8 of its first word as the target, with that object in R0.
            ctx.R0 = Loads.Word(ctx.R0 + 0x1CU);
            ctx.R0 = Loads.Word(ctx.R0 + 0x14U);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 0x8U);
            uint handlerTarget = ctx.R2;
            ctx.R14 = 0x206D36BU;
            Scheduler.Cycles += CPUTiming.JumpCycles(handlerTarget, (handlerTarget & 1U) != 0);
            ctx.R14 = 0x206D36BU;
            // The target function is looked up by address at run time; if unwinding is set on
            // return, execution continues at 0x206D36A only when that is the resume point.
            Recomp.LookupFunc(handlerTarget)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206D36AU))
                return;
            FUN_0206D2EC_0206D36A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206D360U, 4, true);
            ctx.R0 = 0x0U;
            uint allOnesB = ~ctx.R0;
            ctx.N = (int)allOnesB < 0;
            ctx.Z = allOnesB == 0;
            ctx.R0 = allOnesB;
            // Both call paths end by storing 0xFFFF at +0x24, the same value as after the first
            // table call.
            Memory.Write16(ctx.R5 + 0x24U, (ushort)ctx.R0);
            uint popSpC = ctx.R13;
            uint popBaseC = popSpC;
            ctx.R1 = Memory.Read32(popBaseC);
            ctx.R2 = Memory.Read32(popBaseC + 0x4U);
            ctx.R3 = Memory.Read32(popBaseC + 0x8U);
            ctx.R4 = Memory.Read32(popBaseC + 0xCU);
            ctx.R5 = Memory.Read32(popBaseC + 0x10U);
            uint returnC = Memory.Read32(popBaseC + 0x14U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseC, 6, false);
            ctx.R13 = popSpC + 0x18U;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnC, (returnC & 1U) != 0);
            if ((returnC & ~1U) != initialLR) {
                switch (returnC & ~1U) {
                    case 0x206D300U:
                        goto FUN_0206D2EC_0206D300;
                    case 0x206D308U:
                        goto FUN_0206D2EC_0206D308;
                    case 0x206D316U:
                        goto FUN_0206D2EC_0206D316;
                    case 0x206D31AU:
                        goto FUN_0206D2EC_0206D31A;
                    case 0x206D334U:
                        goto FUN_0206D2EC_0206D334;
                    case 0x206D336U:
                        goto FUN_0206D2EC_0206D336;
                    case 0x206D344U:
                        goto FUN_0206D2EC_0206D344;
                    case 0x206D346U:
                        goto FUN_0206D2EC_0206D346;
                    case 0x206D35CU:
                        goto FUN_0206D2EC_0206D35C;
                    case 0x206D36AU:
                        goto FUN_0206D2EC_0206D36A;
                    case 0x206D372U:
                        goto FUN_0206D2EC_0206D372;
                    case 0x206D380U:
                        goto FUN_0206D2EC_0206D380;
                }
                if ((returnC & ~1U) - 0x206D2EEU < 0x9AU)
                    throw Recomp.JumpError("FUN_0206D2EC", 0x206D370U, returnC);
                uint savedLRC = ctx.R14;
                Recomp.IndirectJump(ctx, returnC);
                Recomp.TailJump(ctx, savedLRC, initialLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((returnC & 1U) << 5), 0xFF);
            return;
            FUN_0206D2EC_0206D372:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206D360U, 6, true);
            ctx.R1 = 0x0U;
            // Same update as the 0x206D308 block: +0x24 is cleared, and R1 is chosen from the word
            // at +0xC of the object at +0x8.
            ctx.R0 = Loads.Word(ctx.R5 + 0x8U);
            Memory.Write16(ctx.R5 + 0x24U, (ushort)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 0xCU);
            uint fieldB = ctx.R0;
            uint zeroG = 0U;
            uint diffG = fieldB - zeroG;
            ctx.N = (int)diffG < 0;
            ctx.Z = diffG == 0;
            ctx.C = fieldB >= zeroG;
            ctx.V = (int)((fieldB ^ zeroG) & (fieldB ^ diffG)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206D380U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206D360U, 1, true);
                uint oneB = 0x1U;
                ctx.N = (int)oneB < 0;
                ctx.Z = oneB == 0;
                ctx.R1 = oneB;
            }
            FUN_0206D2EC_0206D380:
            uint returnD;
            // The do/while(false) lets break skip to the final CPSR write when the popped address
            // matches the caller's LR. The label sits outside the loop, so jumps to 0x206D380
            // re-enter from the top.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206D380U, 2, true);
                Memory.Write32(ctx.R5 + 0x30U, ctx.R1);
                uint popSpD = ctx.R13;
                uint popBaseD = popSpD;
                ctx.R1 = Memory.Read32(popBaseD);
                ctx.R2 = Memory.Read32(popBaseD + 0x4U);
                ctx.R3 = Memory.Read32(popBaseD + 0x8U);
                ctx.R4 = Memory.Read32(popBaseD + 0xCU);
                ctx.R5 = Memory.Read32(popBaseD + 0x10U);
                returnD = Memory.Read32(popBaseD + 0x14U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseD, 6, false);
                ctx.R13 = popSpD + 0x18U;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnD, (returnD & 1U) != 0);
                if ((returnD & ~1U) == initialLR)
                    break;
                switch (returnD & ~1U) {
                    case 0x206D300U:
                        goto FUN_0206D2EC_0206D300;
                    case 0x206D308U:
                        goto FUN_0206D2EC_0206D308;
                    case 0x206D316U:
                        goto FUN_0206D2EC_0206D316;
                    case 0x206D31AU:
                        goto FUN_0206D2EC_0206D31A;
                    case 0x206D334U:
                        goto FUN_0206D2EC_0206D334;
                    case 0x206D336U:
                        goto FUN_0206D2EC_0206D336;
                    case 0x206D344U:
                        goto FUN_0206D2EC_0206D344;
                    case 0x206D346U:
                        goto FUN_0206D2EC_0206D346;
                    case 0x206D35CU:
                        goto FUN_0206D2EC_0206D35C;
                    case 0x206D36AU:
                        goto FUN_0206D2EC_0206D36A;
                    case 0x206D372U:
                        goto FUN_0206D2EC_0206D372;
                    case 0x206D380U:
                        goto FUN_0206D2EC_0206D380;
                }
                // Unmatched addresses from 0x206D2EE to 0x206D387 raise a jump error that names
                // 0x206D382 as the source; other addresses go to IndirectJump and TailJump.
                if ((returnD & ~1U) - 0x206D2EEU < 0x9AU)
                    throw Recomp.JumpError("FUN_0206D2EC", 0x206D382U, returnD);
                uint savedLRD = ctx.R14;
                Recomp.IndirectJump(ctx, returnD);
                Recomp.TailJump(ctx, savedLRD, initialLR);
            } while (false);
            // This line is reached only through break, so returnD is the caller's return address,
            // and its bit 0 selects Thumb or ARM state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((returnD & 1U) << 5), 0xFF);
        }
    }
}
