/*
 * Three ARM7 routines run against a RecompContext register file, emulated memory and a scheduler
 * cycle count. The first checks a record and, between calls to FUN_037FBE0C and FUN_037FBDD4,
 * tries FUN_037F870C and falls back to FUN_037F894C. The second, inside the same pair of calls,
 * appends a record to a counted linked list, and the third reads a record's word at offset 4.
 * Arguments and results travel in R0-R2 and R0, saved registers sit on the emulated stack at R13,
 * and each call site has a label that a pending resume can jump to.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037F88E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F88E0U);
            // Bit 0 of R14 is cleared to get the expected return address, which the epilogue
            // compares against the popped R14 to tell a plain return from a redirected one.
            uint savedReturn = ctx.R14 & ~1U;
            // On a pending resume, control jumps straight to the label just after the call whose
            // return address matches, skipping the prologue and all earlier steps.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037F890CU)) goto L0;
                if (Recomp.TakePendingResume(0x037F891CU)) goto L1;
                if (Recomp.TakePendingResume(0x037F8930U)) goto L2;
                if (Recomp.TakePendingResume(0x037F8934U)) goto L3;
                if (Recomp.TakePendingResume(0x037F893CU)) goto L4;
                if (Recomp.TakePendingResume(0x037F8940U)) goto L5;
            }
            Scheduler.Cycles += 22L;
            Recomp.NoteBlock(ctx, 0x037F88E0U);
            // Pending scheduler events are serviced once the running cycle count reaches
            // NextEvent, before any guest work in this block.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037F88E0U);
            uint sp = ctx.R13;
            uint newSp = sp - 24;
            // Six words go below R13 in ascending order, R3-R7 then R14 at newSp+20; the epilogue
            // reads them back from the same offsets, so both layouts must stay in step.
            Memory.Write32(newSp + 0, ctx.R3);
            Memory.Write32(newSp + 4, ctx.R4);
            Memory.Write32(newSp + 8, ctx.R5);
            Memory.Write32(newSp + 12, ctx.R6);
            Memory.Write32(newSp + 16, ctx.R7);
            Memory.Write32(newSp + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 6);
            ctx.R13 = sp - 24;
            ctx.R6 = ctx.R2;
            // The record passed in R2 is accepted only when its halfword at +10 equals the word
            // stored at 0x037F8948; on a mismatch R0 becomes 1 and the routine returns without any
            // call.
            ctx.R3 = Loads.Halfword(ctx.R6 + 10);
            ctx.R2 = Loads.Word(0x037F8948U);
            ctx.R4 = ctx.R0;
            uint lhs = ctx.R3;
            uint rhs = ctx.R2;
            uint diff = lhs - rhs;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0U;
            ctx.C = (uint)lhs >= (uint)rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            ctx.R7 = ctx.R1;
            if (!ctx.Z) ctx.R0 = 0x00000001U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L5;
            }
            Scheduler.Cycles += 4L;
            // The result of FUN_037FBE0C, kept in R5, is handed to FUN_037FBDD4 at L3, so every
            // path past the check calls both, in that order.
            ctx.R0 = 0x01000000U;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F890CU;
            Recomp.PushActiveCall(0x037F890CU);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            // If the callee left unwinding active and this return address is not the resume
            // target, the method returns at once so unwinding continues outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F890CU)) return;
            L0:
            Scheduler.Cycles += 8L;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F891CU;
            Recomp.PushActiveCall(0x037F891CU);
            Funcs.FUN_037F870C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F891CU)) return;
            L1:
            Scheduler.Cycles += 4L;
            uint result = ctx.R0;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.R4 = result;
            // A nonzero result from FUN_037F870C becomes this routine's result, and the
            // FUN_037F894C fallback is skipped.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L3;
            }
            Scheduler.Cycles += 6L;
            // When FUN_037F870C returns 0, the incoming R1 and R2 become the list and record
            // arguments of FUN_037F894C, and its status becomes the result.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F8930U;
            Recomp.PushActiveCall(0x037F8930U);
            Funcs.FUN_037F894C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8930U)) return;
            L2:
            Scheduler.Cycles += 2L;
            ctx.R4 = ctx.R0;
            L3:
            Scheduler.Cycles += 4L;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F893CU;
            Recomp.PushActiveCall(0x037F893CU);
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F893CU)) return;
            L4:
            Scheduler.Cycles += 2L;
            // R4 holds the result chosen on whichever path ran, and it is moved to R0 after the
            // closing call.
            ctx.R0 = ctx.R4;
            L5:
            while (true)
            {
                // The frame is popped, and the popped R14 decides whether this is an ordinary
                // return or a redirect.
                Scheduler.Cycles += 6L;
                uint sp1 = ctx.R13;
                uint frame = sp1;
                ctx.R3 = Memory.Read32(frame);
                ctx.R4 = Memory.Read32(frame + 4);
                ctx.R5 = Memory.Read32(frame + 8);
                ctx.R6 = Memory.Read32(frame + 12);
                ctx.R7 = Memory.Read32(frame + 16);
                ctx.R14 = Memory.Read32(frame + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6);
                ctx.R13 = sp1 + 24;
                uint branch = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(branch, (branch & 1) != 0);
                // A popped R14 of 0x037F8940 pops another frame, and 0x037F8934 re-enters at L3;
                // any other address that differs from the entry R14 goes through IndirectJump and
                // TailJump.
                if (((branch & ~1U)) != savedReturn) // restore-return
                {
                    if (((branch & ~1U)) == 0x037F8940U)
                        continue;
                    if ((branch & ~1U) == 0x037F8934U) goto L3;
                    // Unsigned subtraction folds both bounds into one test: 0x037F8900 -
                    // 0x037F88E2 = 0x1E < 0x66 throws, while an address below 0x037F88E2 wraps to
                    // a huge value and passes.
                    if (((branch & ~1U) - 0x037F88E2U < 0x00000066U))
                        throw Recomp.JumpError("FUN_037F88E0", 0x037F8944U, branch);
                    uint returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, branch);
                    Recomp.TailJump(ctx, returnAddr, savedReturn);
                }
                break;
            }
            // The mask 0xFFFFFFDF clears only CPSR bit 5, which is then set from bit 0 of the
            // return address; for example, R14 = 0x02001235 sets it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0x000000FF); // restore-return epilogue
        }

        /// <summary>
        /// Appends record R1 to the list header R0 and returns 0. It returns 1 when the record's
        /// +10 halfword differs from the word at 0x037F89D4, and 2 when the record's +8 halfword is
        /// nonzero, both before the list is touched.
        /// </summary>
        public static void FUN_037F894C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F894CU);
            uint savedReturn = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037F8984U)) goto L0;
                if (Recomp.TakePendingResume(0x037F89C8U)) goto L1;
                if (Recomp.TakePendingResume(0x037F89CCU)) goto L2;
            }
            Scheduler.Cycles += 20L;
            Recomp.NoteBlock(ctx, 0x037F894CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037F894CU);
            uint sp = ctx.R13;
            uint newSp = sp - 16;
            // The four-word frame holds R3, R4, R5 and R14 at +0 to +12, matching the reads in the
            // epilogue.
            Memory.Write32(newSp + 0, ctx.R3);
            Memory.Write32(newSp + 4, ctx.R4);
            Memory.Write32(newSp + 8, ctx.R5);
            Memory.Write32(newSp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 4);
            ctx.R13 = sp - 16;
            ctx.R4 = ctx.R1;
            ctx.R2 = Loads.Halfword(ctx.R4 + 10);
            ctx.R1 = Loads.Word(0x037F89D4U);
            ctx.R5 = ctx.R0;
            uint lhs = ctx.R2;
            uint rhs = ctx.R1;
            uint diff = lhs - rhs;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0U;
            ctx.C = (uint)lhs >= (uint)rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
            if (!ctx.Z) ctx.R0 = 0x00000001U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L2;
            }
            Scheduler.Cycles += 10L;
            ctx.R0 = Loads.Halfword(ctx.R4 + 8);
            // Comparing with zero sets Z only for a zero halfword, so any nonzero value at +8
            // returns 2.
            uint entryCount = ctx.R0;
            uint entryZero = (uint)0x00000000;
            uint entryDiff = entryCount - entryZero;
            ctx.N = (int)entryDiff < 0;
            ctx.Z = entryDiff == 0U;
            ctx.C = (uint)entryCount >= (uint)entryZero;
            ctx.V = (int)((entryCount ^ entryZero) & (entryCount ^ entryDiff)) < 0;
            if (!ctx.Z) ctx.R0 = 0x00000002U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L2;
            }
            Scheduler.Cycles += 4L;
            ctx.R0 = 0x01000000U;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F8984U;
            Recomp.PushActiveCall(0x037F8984U);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F8984U)) return;
            L0:
            Scheduler.Cycles += 40L;
            // The header keeps a 16-bit count at +8 and the last record at +4, and its +0 is
            // written only when the list was empty.
            ctx.R1 = Loads.Halfword(ctx.R5 + 8);
            uint listCount = ctx.R1;
            uint listZero = (uint)0x00000000;
            uint listDiff = listCount - listZero;
            ctx.N = (int)listDiff < 0;
            ctx.Z = listDiff == 0U;
            ctx.C = (uint)listCount >= (uint)listZero;
            ctx.V = (int)((listCount ^ listZero) & (listCount ^ listDiff)) < 0;
            // With an empty list, the record's +0 link becomes 0xFFFFFFFF and the header's +0
            // points at the record; otherwise the record's +0 gets the old last record and that
            // record's +4 gets the new one.
            if (ctx.Z) ctx.R1 = 0xFFFFFFFFU;
            if (ctx.Z) Memory.Write32(ctx.R4 + 0, ctx.R1);
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R1 = Loads.Word(ctx.R5 + 4);
            }
            if (ctx.Z) Memory.Write32(ctx.R5 + 0, ctx.R4);
            if (!ctx.Z) Memory.Write32(ctx.R4 + 0, ctx.R1);
            if (!ctx.Z) Memory.Write32(ctx.R1 + 4, ctx.R4);
            ctx.R1 = 0xFFFFFFFFU;
            // The new record's +4 is set to 0xFFFFFFFF because it is now last.
            Memory.Write32(ctx.R4 + 4, ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R5 + 10);
            // The header's +10 halfword is copied into the record's +8, so if that value is
            // nonzero, appending the same record again returns 2.
            Memory.Write16(ctx.R4 + 8, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R5 + 8);
            Memory.Write32(ctx.R5 + 4, ctx.R4);
            ctx.R1 = ctx.R1 + 1;
            // The count is stored as 16 bits, so 0xFFFF plus 1 is written back as 0.
            Memory.Write16(ctx.R5 + 8, (ushort)ctx.R1);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037F89C8U;
            Recomp.PushActiveCall(0x037F89C8U);
            // R0 still holds the result of FUN_037FBE0C, since nothing since L0 has changed it.
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037F89C8U)) return;
            L1:
            Scheduler.Cycles += 2L;
            ctx.R0 = 0x00000000U;
            L2:
            while (true)
            {
                Scheduler.Cycles += 6L;
                uint sp1 = ctx.R13;
                uint frame = sp1;
                ctx.R3 = Memory.Read32(frame);
                ctx.R4 = Memory.Read32(frame + 4);
                ctx.R5 = Memory.Read32(frame + 8);
                ctx.R14 = Memory.Read32(frame + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
                ctx.R13 = sp1 + 16;
                uint branch = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(branch, (branch & 1) != 0);
                if (((branch & ~1U)) != savedReturn) // restore-return
                {
                    // A popped return address of 0x037F89CC pops another frame.
                    if (((branch & ~1U)) == 0x037F89CCU)
                        continue;
                    // Addresses from 0x037F894E up to but not including 0x037F89D4 throw; for
                    // example, 0x037F8960 - 0x037F894E = 0x12 < 0x86.
                    if (((branch & ~1U) - 0x037F894EU < 0x00000086U))
                        throw Recomp.JumpError("FUN_037F894C", 0x037F89D0U, branch);
                    uint returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, branch);
                    Recomp.TailJump(ctx, returnAddr, savedReturn);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0x000000FF); // restore-return epilogue
        }

        /// <summary>
        /// Returns the word at +4 of the record in R0, which the append sets to the following
        /// record, or to 0xFFFFFFFF when the record is last.
        /// </summary>
        public static void FUN_037F89D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037F89D8U);
            uint savedReturn = ctx.R14 & ~1U;
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 0x037F89D8U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037F89D8U);
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            uint branch = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(branch, (branch & 1) != 0);
            if (((branch & ~1U)) != savedReturn) // restore-return
            {
                // Only 0x037F89DA to 0x037F89DF throw here, because this routine spans just a few
                // bytes.
                if ((branch & ~1U) - 0x037F89DAU < 0x00000006U)
                    throw Recomp.JumpError("FUN_037F89D8", 0x037F89DCU, branch);
                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, branch);
                Recomp.TailJump(ctx, returnAddr, savedReturn);
            }
            // Bit 5 is set from R14 bit 0, as in the other two epilogues.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0x000000FF); // restore-return epilogue
        }
    }
}
