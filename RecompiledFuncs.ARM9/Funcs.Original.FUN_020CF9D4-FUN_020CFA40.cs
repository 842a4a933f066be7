/*
 * Two routines that run on an emulated ARM register context, each storing a new value into a word
 * field of the object in R0 when it differs from the current value and, for some values, first
 * calling a helper routine with argument registers chosen by that value. FUN_020CF9D4 works on the
 * field at offset 144 and picks its case through a byte table read from memory; FUN_020CFA40 works
 * on offset 148 and picks through three equality tests. Both use the same frame: R3, R4, R5 and LR
 * are saved in 16 bytes below SP, R5 holds the object and R4 the new value across helper calls,
 * and the epilogue restores them and routes the saved return address. Blocks charge cycles to
 * Scheduler.Cycles and service events once Scheduler.NextEvent is reached, and pending-resume
 * checks at entry let an unwound call re-enter at a labelled point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets the word at R0+144 to R1. If the word already holds that value, it only restores
        /// the frame and returns. R1 values 0 to 4 (unsigned) are sent through the byte table to
        /// one of five entries, which load R0 = 4, a constant in R1 and sometimes R2/R3, then call
        /// FUN_0205A24C or FUN_0205A270 before the store. Larger values are stored without a call.
        /// </summary>
        public static void FUN_020CF9D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020cf9d4u);
            // Caller's return address with the low state bit cleared, so the epilogue can
            // recognise a plain return whether the caller ran in ARM or Thumb state.
            uint entryLR = ctx.R14 & 0xffffFFFEu;
            // When a resume is pending, control jumps straight to the matching labelled point and
            // skips the prologue; the epilogue then pops whatever frame R13 points at.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020cf9f8u))
                {
                    goto L_20cf9f8;
                }
                if (Recomp.TakePendingResume(0x020cf9fcu))
                {
                    goto L_20cf9fc;
                }
                if (Recomp.TakePendingResume(0x020cfa00u))
                {
                    goto L_20cfa00;
                }
                if (Recomp.TakePendingResume(0x020cfa02u))
                {
                    goto L_20cfa02;
                }
                if (Recomp.TakePendingResume(0x020cfa0cu))
                {
                    goto L_20cfa0c;
                }
                if (Recomp.TakePendingResume(0x020cfa12u))
                {
                    goto L_20cfa12;
                }
                if (Recomp.TakePendingResume(0x020cfa18u))
                {
                    goto L_20cfa18;
                }
                if (Recomp.TakePendingResume(0x020cfa1cu))
                {
                    goto L_20cfa1c;
                }
                if (Recomp.TakePendingResume(0x020cfa20u))
                {
                    goto L_20cfa20;
                }
                if (Recomp.TakePendingResume(0x020cfa24u))
                {
                    goto L_20cfa24;
                }
                if (Recomp.TakePendingResume(0x020cfa28u))
                {
                    goto L_20cfa28;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf9c0u, 6, true)
                                        + CPUTiming.FetchCycles(0x020cf9e0u, 1, true);
            Recomp.NoteBlock(ctx, 0x020cf9d4u);
            // Events that are due are serviced before this block changes any register or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020cf9d4u);
            // R3, R4, R5 and LR are pushed in ascending order below SP; the epilogue reads them
            // back at the same offsets, so the two orders must match.
            uint sp = ctx.R13;
            uint frame = sp - 16u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 4u + 4u, ctx.R5);
            Memory.Write32(frame + 4u + 4u + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16u;
            // R5 keeps the object pointer and R4 the requested value, because R0 and R1 are
            // reloaded as helper arguments before the store.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 144u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R4 = ctx.R1;
            {
                // Compares the current field with the requested value. Only Z is used: on equality
                // the code goes straight to the epilogue, so no helper runs and nothing is
                // written.
                uint lhs = ctx.R0;
                uint rhs = ctx.R4;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa28u, true);
                goto L_20cfa28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf9e0u, 2, true);
            {
                // Unsigned range check: C set with Z clear means R4 > 4. For example, R4 = 5 gives
                // 1 with no borrow and jumps to the store without a helper call, while R4 = 4
                // gives zero and continues to the table.
                uint lhs = ctx.R4;
                uint rhs = 4u;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa24u, true);
                goto L_20cfa24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf9e0u, 6, true);
            {
                // R0 = R4 + 0 copies the index; of the flags, only V is updated.
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint result = lhs + rhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            // R0 = 0x020CF9EC + R4, so the byte read at +6 comes from 0x020CF9F2 + R4, inside this
            // function's own address range.
            ctx.R0 = ctx.R0 + 34404844u;
            ctx.R0 = Memory.Read8(ctx.R0 + 6u);
            // Shifting left 16 and then arithmetic right 16 sign-extends bit 15. A byte under 256
            // comes back unchanged, and C receives bit 15, which is then zero.
            ctx.R0 = ctx.R0 << 16;
            {
                uint shifted = (uint)((int)ctx.R0 >> 16);
                ctx.C = (ctx.R0 & 0x00008000u) != 0u;
                ctx.R0 = shifted;
            }
            // The target is 0x020CF9F4 plus the table byte. Only five targets are accepted; any
            // other throws SwitchError naming the dispatch site.
            uint jumpTarget = 34404852u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, true);
            switch (jumpTarget & 0xffffFFFEu)
            {
                case 0x020cf9f8u: goto L_20cf9f8;
                case 0x020cfa02u: goto L_20cfa02;
                case 0x020cfa0cu: goto L_20cfa0c;
                case 0x020cfa12u: goto L_20cfa12;
                case 0x020cfa18u: goto L_20cfa18;
                default: throw Recomp.SwitchError("FUN_020CF9D4", 0x020cf9f0u, jumpTarget);
            }

L_20cf9f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf9e0u, 2, true)
                                        + CPUTiming.ReadWordCycles(0x020cfa2cu);
            // This entry loads R1 and then R0 = 4 and falls into the FUN_0205A24C call. N and Z
            // follow the moved value, as a flag-setting move does.
            ctx.R1 = 34678898u;
            {
                uint value = 4u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
L_20cf9fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cf9e0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020cf9fcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020cf9fcu);
            Scheduler.Cycles += CPUTiming.JumpCycles(33923660u, true);
            // R14 is set to 0x020CFA01, the return point after the call with the low bit set for
            // Thumb state. The active-call push and pop bracket the callee with the address
            // execution continues at.
            ctx.R14 = 34404865u;
            Recomp.PushActiveCall(0x020cfa00u);
            Funcs.FUN_0205A24C(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind and this function is not where it resumes, the
            // function returns at once, skipping both the store and the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cfa00u))
            {
                return;
            }
L_20cfa00:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa24u, true);
            goto L_20cfa24;
L_20cfa02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa00u, 5, true);
            ctx.R0 = 4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cfa30u);
            ctx.R1 = 34678939u;
            ctx.R2 = 0u;
            {
                uint value = 3u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R3 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa20u, true);
            goto L_20cfa20;
L_20cfa0c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa00u, 3, true);
            {
                uint value = 4u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cfa34u);
            ctx.R1 = 34678956u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf9fcu, true);
            goto L_20cf9fc;
L_20cfa12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa00u, 3, true);
            ctx.R0 = 4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cfa38u);
            ctx.R1 = 34678976u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa1cu, true);
            goto L_20cfa1c;
L_20cfa18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa00u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cfa3cu);
            ctx.R1 = 34678994u;
            ctx.R0 = 4u;
L_20cfa1c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa00u, 2, true);
            ctx.R2 = 0u;
            {
                uint value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R3 = value;
            }
L_20cfa20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa20u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33923696u, true);
            // R14 = 0x020CFA25 marks the return to L_20cfa24 in Thumb state.
            ctx.R14 = 34404901u;
            Recomp.PushActiveCall(0x020cfa24u);
            Funcs.FUN_0205A270(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cfa24u))
            {
                return;
            }
L_20cfa24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa20u, 2, true);
            {
                // R5 becomes the field address, entry R0 + 144, and the requested value is written
                // there; no other line writes the field.
                uint lhs = ctx.R5;
                uint rhs = 144u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R5 = result;
            }
            Memory.Write32(ctx.R5, ctx.R4);
L_20cfa28:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cfa20u, 1, true);
            uint returnAddr;
            {
                uint stackTop = ctx.R13;
                uint popAddr = stackTop;
                ctx.R3 = Memory.Read32(popAddr);
                ctx.R4 = Memory.Read32(popAddr + 4u);
                ctx.R5 = Memory.Read32(popAddr + 4u + 4u);
                returnAddr = Memory.Read32(popAddr + 4u + 4u + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
                ctx.R13 = stackTop + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0u);
                // A return to the caller's own address ends the function normally.
                if ((returnAddr & 0xffffFFFEu) == entryLR)
                    goto L_return_done;
                // A saved address that points back at one of this function's labels resumes there.
                switch (returnAddr & 0xffffFFFEu)
                {
                    case 0x020cf9f8u: goto L_20cf9f8;
                    case 0x020cf9fcu: goto L_20cf9fc;
                    case 0x020cfa02u: goto L_20cfa02;
                    case 0x020cfa0cu: goto L_20cfa0c;
                    case 0x020cfa12u: goto L_20cfa12;
                    case 0x020cfa18u: goto L_20cfa18;
                    case 0x020cfa1cu: goto L_20cfa1c;
                    case 0x020cfa20u: goto L_20cfa20;
                    case 0x020cfa24u: goto L_20cfa24;
                    case 0x020cfa28u: goto L_20cfa28;
                }

                // Addresses 0x020CF9D6 through 0x020CFA3F lie inside this function but are not
                // labels, so they throw JumpError. Any other address is treated as a jump to other
                // code.
                if ((returnAddr & 0xffffFFFEu) - 0x020cf9d6u < 106u)
                    throw Recomp.JumpError("FUN_020CF9D4", 0x020cfa28u, returnAddr);
                {
                // Such a jump runs through IndirectJump and then TailJump, which receives the R14
                // value from before the jump and the entry return address.
                uint lrTmp = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddr);
                Recomp.TailJump(ctx, lrTmp, entryLR);
                }
                goto L_return_done;
            }

            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address: an odd
            // address resumes in Thumb state and an even one in ARM state.
            L_return_done:
            ctx.WriteCPSR(ctx.CPSR & 0xffffFFDFu | (returnAddr & 1u) << 5, 255);
        }
        
        /// <summary>
        /// Sets the word at R0+148 to R1. If the values are equal, it returns at once. Values 0, 1
        /// and 2 each load R0 = 6 and their own R1 constant and call FUN_0205A24C before the store;
        /// any other value is stored without a call.
        /// </summary>
        public static void FUN_020CFA40(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020cfa40u);
            uint entryLR = ctx.R14 & 0xffffFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020cfa5cu))
                {
                    goto L_20cfa5c;
                }
                if (Recomp.TakePendingResume(0x020cfa62u))
                {
                    goto L_20cfa62;
                }
                if (Recomp.TakePendingResume(0x020cfa68u))
                {
                    goto L_20cfa68;
                }
                if (Recomp.TakePendingResume(0x020cfa6cu))
                {
                    goto L_20cfa6c;
                }
                if (Recomp.TakePendingResume(0x020cfa70u))
                {
                    goto L_20cfa70;
                }
                if (Recomp.TakePendingResume(0x020cfa74u))
                {
                    goto L_20cfa74;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa40u, 7, true);
            Recomp.NoteBlock(ctx, 0x020cfa40u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020cfa40u);
            uint sp = ctx.R13;
            uint frame = sp - 16u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 4u + 4u, ctx.R5);
            Memory.Write32(frame + 4u + 4u + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16u;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R4 = ctx.R1;
            {
                // Compares the current word at offset 148 with the requested value; equality skips
                // both the call and the store.
                uint lhs = ctx.R0;
                uint rhs = ctx.R4;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa74u, true);
                goto L_20cfa74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa40u, 2, true);
            {
                // Tests against 0, 1 and 2 run in sequence, each jumping when Z is set. For
                // example, R4 = 3 fails all three and branches to L_20cfa70, storing without a
                // call.
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa5cu, true);
                goto L_20cfa5c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa40u, 2, true);
            {
                uint lhs = ctx.R4;
                uint rhs = 1u;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa62u, true);
                goto L_20cfa62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa40u, 2, true);
            {
                uint lhs = ctx.R4;
                uint rhs = 2u;
                uint result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa68u, true);
                goto L_20cfa68;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa70u, true);
            goto L_20cfa70;
L_20cfa5c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa40u, 2, true)
                                        + CPUTiming.FetchCycles(0x020cfa60u, 1, true);
            {
                // Value 0 loads R0 = 6 and its R1 constant, then jumps to the shared call at
                // L_20cfa6c.
                uint value = 6u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cfa78u);
            ctx.R1 = 34679010u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa6cu, true);
            goto L_20cfa6c;
L_20cfa62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa60u, 3, true);
            {
                uint value = 6u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cfa7cu);
            ctx.R1 = 34679025u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfa6cu, true);
            goto L_20cfa6c;
L_20cfa68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa60u, 2, true);
            // Value 2 sets its R1 and R0 and falls straight into the call instead of jumping.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020cfa80u);
            ctx.R1 = 34679045u;
            {
                uint value = 6u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
L_20cfa6c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa60u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33923660u, true);
            // R14 = 0x020CFA71, the Thumb return point at L_20cfa70.
            ctx.R14 = 34404977u;
            Recomp.PushActiveCall(0x020cfa70u);
            Funcs.FUN_0205A24C(ctx);
            Recomp.PopActiveCall();
            // As in FUN_020CF9D4, an unwind that does not resume here returns without storing.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020cfa70u))
            {
                return;
            }
L_20cfa70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020cfa60u, 2, true);
            {
                // R5 moves to the field at offset 148, and the requested value is written there.
                uint lhs = ctx.R5;
                uint rhs = 148u;
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R5 = result;
            }
            Memory.Write32(ctx.R5, ctx.R4);
L_20cfa74:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020cfa60u, 1, true);
            uint returnAddr;
            {
                uint stackTop = ctx.R13;
                uint popAddr = stackTop;
                ctx.R3 = Memory.Read32(popAddr);
                ctx.R4 = Memory.Read32(popAddr + 4u);
                ctx.R5 = Memory.Read32(popAddr + 4u + 4u);
                returnAddr = Memory.Read32(popAddr + 4u + 4u + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
                ctx.R13 = stackTop + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0u);
                if ((returnAddr & 0xffffFFFEu) == entryLR)
                    goto L_return_done;
                switch (returnAddr & 0xffffFFFEu)
                {
                    case 0x020cfa5cu: goto L_20cfa5c;
                    case 0x020cfa62u: goto L_20cfa62;
                    case 0x020cfa68u: goto L_20cfa68;
                    case 0x020cfa6cu: goto L_20cfa6c;
                    case 0x020cfa70u: goto L_20cfa70;
                    case 0x020cfa74u: goto L_20cfa74;
                }

                // Addresses 0x020CFA42 through 0x020CFA83 count as inside this function;
                // unlabelled ones among them throw JumpError.
                if ((returnAddr & 0xffffFFFEu) - 0x020cfa42u < 66u)
                    throw Recomp.JumpError("FUN_020CFA40", 0x020cfa74u, returnAddr);
                {
                uint lrTmp = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddr);
                Recomp.TailJump(ctx, lrTmp, entryLR);
                }
                goto L_return_done;
            }

            L_return_done:
            ctx.WriteCPSR(ctx.CPSR & 0xffffFFDFu | (returnAddr & 1u) << 5, 255);
        }
    }
}
