/*
 * These routines act on an ARM-style register context. Each method adds fetch, load and branch
 * cycles to Scheduler.Cycles, runs pending scheduler events once that count reaches
 * Scheduler.NextEvent, does its register and memory work, and then returns. It returns directly
 * when the target matches the caller's return PC, or otherwise passes the target to
 * Recomp.IndirectJump and Recomp.TailJump. Two small methods load fixed values into R0, two fill
 * fields of a structure addressed by R0, and two branch on to fixed targets. FUN_020DC8B0 keeps
 * the structure base in R4 and calls FUN_020DC894 twice and FUN_020DC884 once before filling more
 * fields. Methods that make calls carry resume labels, so a pending resume recorded through Recomp
 * can re-enter them just after a call.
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
        /// Loads a fixed constant into R0 and returns to the caller; it writes no memory.
        /// </summary>
        public static void FUN_020DC864(RecompContext ctx)
        {
            Recomp.NoteEntry(34457700u);
            // The caller's return address with the low bit cleared; a later jump target equal to
            // it counts as an ordinary return and needs no indirect jump.
            uint thumbReturnPcT = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34457696u, 2, true);
            Recomp.NoteBlock(ctx, 34457700u);
            // Events run before the block's work, so they see the registers as they were on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34457700u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34457704u);
            ctx.R0 = 34683064u;
            // Unless HandleEvents changed R14, this target equals thumbReturnPcT, so the branch
            // below is skipped and the method returns directly.
            uint resumeTargetT = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(resumeTargetT, (resumeTargetT & 1u) != 0);
            if ((resumeTargetT & ~1u) != thumbReturnPcT)
            {
                // This is an unsigned subtraction, so a target below 34457702 wraps to a huge
                // value and fails the test. Only targets 34457702 to 34457707 throw; for example,
                // 34457704 gives 2.
                if ((resumeTargetT & ~1u) - 34457702u <= 5u)
                {
                    throw Recomp.JumpError("FUN_020DC864", 34457702u, resumeTargetT);
                }
                uint resumeTarget = ctx.R14;
                Recomp.IndirectJump(ctx, resumeTargetT);
                Recomp.TailJump(ctx, resumeTarget, thumbReturnPcT);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14: an odd return address sets
            // it and an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Same shape as FUN_020DC864, but it leaves a value 48 larger in R0.
        /// </summary>
        public static void FUN_020DC86C(RecompContext ctx)
        {
            Recomp.NoteEntry(34457708u);
            uint thumbReturnPcT = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34457696u, 2, true);
            Recomp.NoteBlock(ctx, 34457708u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34457708u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34457712u);
            ctx.R0 = 34683112u;
            uint resumeTargetT = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(resumeTargetT, (resumeTargetT & 1u) != 0);
            if ((resumeTargetT & ~1u) != thumbReturnPcT)
            {
                if ((resumeTargetT & ~1u) - 34457710u <= 5u)
                {
                    throw Recomp.JumpError("FUN_020DC86C", 34457710u, resumeTargetT);
                }
                uint resumeTarget = ctx.R14;
                Recomp.IndirectJump(ctx, resumeTargetT);
                Recomp.TailJump(ctx, resumeTarget, thumbReturnPcT);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Puts one constant in R1 and branches to the odd address in R3, so JumpCycles is charged
        /// for a Thumb target. Unless that address equals the caller's return PC, control passes
        /// through IndirectJump rather than a plain return.
        /// </summary>
        public static void FUN_020DC874(RecompContext ctx)
        {
            Recomp.NoteEntry(34457716u);
            uint thumbReturnPcT = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34457696u, 3, true);
            Recomp.NoteBlock(ctx, 34457716u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34457716u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34457724u);
            ctx.R1 = 36174276u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34457728u);
            ctx.R3 = 34458497u;
            uint resumeTargetT = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(resumeTargetT, (resumeTargetT & 1u) != 0);
            if ((resumeTargetT & ~1u) != thumbReturnPcT)
            {
                // Targets from 34457718 to 34457731 throw; any other target is passed on.
                if ((resumeTargetT & ~1u) - 34457718u <= 13u)
                {
                    throw Recomp.JumpError("FUN_020DC874", 34457720u, resumeTargetT);
                }
                uint resumeTarget = ctx.R14;
                Recomp.IndirectJump(ctx, resumeTargetT);
                Recomp.TailJump(ctx, resumeTarget, thumbReturnPcT);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Expects R0 to address a structure and zeroes the words at byte offsets 1048 and 1052,
        /// leaving R1 as 1052 and R2 as 0.
        /// </summary>
        public static void FUN_020DC884(RecompContext ctx)
        {
            Recomp.NoteEntry(34457732u);
            uint thumbReturnPcT = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34457728u, 6, true);
            Recomp.NoteBlock(ctx, 34457732u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34457732u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34457744u);
            ctx.R1 = 1048u;
            ctx.R2 = 0u;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            uint v = ctx.R1;
            uint v2 = 4u;
            uint resumeTarget = v + v2;
            // Flags follow ARM add rules: 1048 + 4 = 1052 clears N, Z, C and V. C would be set
            // only on an unsigned wrap past 2^32, and V only when both operands share a sign that
            // the result lacks.
            ctx.N = (int)resumeTarget < 0;
            ctx.Z = resumeTarget == 0;
            ctx.C = resumeTarget < v;
            ctx.V = (int)((v ^ resumeTarget) & (v2 ^ resumeTarget)) < 0;
            ctx.R1 = resumeTarget;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            uint resumeTargetT = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(resumeTargetT, (resumeTargetT & 1u) != 0);
            if ((resumeTargetT & ~1u) != thumbReturnPcT)
            {
                if ((resumeTargetT & ~1u) - 34457734u <= 13u)
                {
                    throw Recomp.JumpError("FUN_020DC884", 34457742u, resumeTargetT);
                }
                uint resumeTarget2 = ctx.R14;
                Recomp.IndirectJump(ctx, resumeTargetT);
                Recomp.TailJump(ctx, resumeTarget2, thumbReturnPcT);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Writes halfword 65534 at R0+2 and 0 at R0, advances R0 by 4, sets R2 to 508, and
        /// branches to the fixed even address in R3 with those arguments.
        /// </summary>
        public static void FUN_020DC894(RecompContext ctx)
        {
            Recomp.NoteEntry(34457748u);
            uint thumbReturnPcT = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34457728u, 6, true) + CPUTiming.FetchCycles(34457760u, 3, true);
            Recomp.NoteBlock(ctx, 34457748u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34457748u);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34457768u);
            ctx.R1 = 65534u;
            ctx.R2 = 127u;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            ctx.R1 = 0u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34457772u);
            ctx.R3 = 33528040u;
            uint v = ctx.R0;
            uint v2 = 4u;
            uint resumeTarget = v + v2;
            // This add updates only V; the shift below sets N, Z and C.
            ctx.V = (int)((v ^ resumeTarget) & (v2 ^ resumeTarget)) < 0;
            ctx.R0 = resumeTarget;
            // 127 shifted left by 2 gives 508.
            uint resumeTarget2 = ctx.R2 << 2;
            ctx.N = (int)resumeTarget2 < 0;
            ctx.Z = resumeTarget2 == 0;
            // For a left shift by 2, the carry is the last bit shifted out, which is bit 30 of the
            // old value; 127 has that bit clear, so C ends as 0.
            ctx.C = (ctx.R2 & 0x40000000u) != 0;
            ctx.R2 = resumeTarget2;
            uint resumeTargetT = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(resumeTargetT, (resumeTargetT & 1u) != 0);
            if ((resumeTargetT & ~1u) != thumbReturnPcT)
            {
                if ((resumeTargetT & ~1u) - 34457750u <= 25u)
                {
                    throw Recomp.JumpError("FUN_020DC894", 34457764u, resumeTargetT);
                }
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, resumeTargetT);
                Recomp.TailJump(ctx, returnAddress, thumbReturnPcT);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Fills a structure addressed by R0 and keeps its base in R4. It sets up sub-records at
        /// offsets 20 and 532 through FUN_020DC894 and clears offsets 1048 and 1052 through
        /// FUN_020DC884. It then stores 65534 at offset 1044, 1 at offset 4, and 0 at offsets 8, 12
        /// and 16.
        /// </summary>
        public static void FUN_020DC8B0(RecompContext ctx)
        {
            Recomp.NoteEntry(34457776u);
            uint thumbReturnPcT = ctx.R14 & ~1u;
            // A pending resume for one of this method's call sites jumps straight past that call.
            // The prologue is skipped, so R4 and the pushed frame must already hold what the
            // interrupted run set up.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34457786u))
                {
                    goto resume_34457786;
                }
                if (Recomp.TakePendingResume(34457796u))
                {
                    goto resume_34457796;
                }
                if (Recomp.TakePendingResume(34457802u))
                {
                    goto resume_34457802;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34457760u, 5, true);
            Recomp.NoteBlock(ctx, 34457776u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34457776u);
            }
            // Pushes R4 and the link register, lowest address first, into an 8-byte frame that the
            // epilogue pops in the same order.
            uint stackPointer = ctx.R13;
            uint frameBase = stackPointer - 8;
            Memory.Write32(frameBase, ctx.R4);
            Memory.Write32(frameBase + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 2, true);
            ctx.R13 = stackPointer - 8;
            // R4 holds the structure base across all three calls; the callees shown write only R0
            // to R3.
            ctx.R4 = ctx.R0;
            uint v = ctx.R0;
            uint v2 = 20u;
            uint resumeTarget = v + v2;
            ctx.N = (int)resumeTarget < 0;
            ctx.Z = resumeTarget == 0;
            ctx.C = resumeTarget < v;
            ctx.V = (int)((v ^ resumeTarget) & (v2 ^ resumeTarget)) < 0;
            ctx.R0 = resumeTarget;
            Scheduler.Cycles += CPUTiming.JumpCycles(34457748u, true);
            // The return address is the resume point plus 1. The low bit marks a Thumb return, and
            // the matching label below is where a resume continues.
            ctx.R14 = 34457787u;
            Recomp.PushActiveCall(34457786u);
            Funcs.FUN_020DC894(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this call site is not where it resumes, the
            // method returns at once and skips the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34457786u))
            {
                return;
            }
        resume_34457786:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34457760u, 3, true) + CPUTiming.FetchCycles(34457792u, 2, true);
            ctx.R0 = 133u;
            // 133 shifted left by 2 gives 532, the offset of the second sub-record.
            ctx.R0 = ctx.R0 << 2;
            uint structBase = ctx.R4;
            uint offset = ctx.R0;
            uint resumeTarget3 = structBase + offset;
            ctx.N = (int)resumeTarget3 < 0;
            ctx.Z = resumeTarget3 == 0;
            ctx.C = resumeTarget3 < structBase;
            ctx.V = (int)((structBase ^ resumeTarget3) & (offset ^ resumeTarget3)) < 0;
            ctx.R0 = resumeTarget3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34457748u, true);
            ctx.R14 = 34457797u;
            Recomp.PushActiveCall(34457796u);
            Funcs.FUN_020DC894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34457796u))
            {
                return;
            }
        resume_34457796:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34457792u, 3, true);
            uint structBase2 = ctx.R4;
            uint zeroOffset = 0u;
            uint resumeTarget5 = structBase2 + zeroOffset;
            ctx.N = (int)resumeTarget5 < 0;
            ctx.Z = resumeTarget5 == 0;
            ctx.C = resumeTarget5 < structBase2;
            ctx.V = (int)((structBase2 ^ resumeTarget5) & (zeroOffset ^ resumeTarget5)) < 0;
            ctx.R0 = resumeTarget5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34457732u, true);
            ctx.R14 = 34457803u;
            Recomp.PushActiveCall(34457802u);
            Funcs.FUN_020DC884(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34457802u))
            {
                return;
            }
        resume_34457802:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34457792u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34457824u);
            ctx.R1 = 65534u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34457828u);
            ctx.R0 = 1044u;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            ctx.R0 = 1u;
            // The word at offset 4 gets 1 and the next three words get 0; the zero move also sets
            // Z and clears N.
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            uint resumeTarget7 = 0u;
            ctx.N = (int)resumeTarget7 < 0;
            ctx.Z = resumeTarget7 == 0;
            ctx.R0 = resumeTarget7;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            Memory.Write32(ctx.R4 + 12, ctx.R0);
            Memory.Write32(ctx.R4 + 16, ctx.R0);
            // Pops R4 and the saved return address from the frame pushed on entry, then releases
            // the 8 bytes.
            uint r42 = ctx.R13;
            uint r43 = r42;
            ctx.R4 = Memory.Read32(r43);
            uint r44 = Memory.Read32(r43 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r43, 2, false);
            ctx.R13 = r42 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r44, (r44 & 1u) != 0);
            if ((r44 & ~1u) != thumbReturnPcT)
            {
                // Popped addresses from 34457778 to 34457831 throw instead of being jumped to.
                if ((r44 & ~1u) - 34457778u <= 53u)
                {
                    throw Recomp.JumpError("FUN_020DC8B0", 34457820u, r44);
                }
                uint r45 = ctx.R14;
                Recomp.IndirectJump(ctx, r44);
                Recomp.TailJump(ctx, r45, thumbReturnPcT);
            }
            // Sets the Thumb bit from the low bit of the popped address, not from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(r44 & 1u) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_01FF979C with R0 = 0, R1 = the fixed address in R6 and R2 = 4. If R4 is then
        /// nonzero, it stores that address through the pointer passed in R1. In every case it
        /// writes R4's low halfword at that pointer plus 4.
        /// </summary>
        public static void FUN_020DC8E8(RecompContext ctx)
        {
            Recomp.NoteEntry(34457832u);
            uint thumbReturnPcT = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34457850u))
                {
                    goto resume_34457850;
                }
                if (Recomp.TakePendingResume(34457856u))
                {
                    goto resume_34457856;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34457824u, 9, true);
            Recomp.NoteBlock(ctx, 34457832u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34457832u);
            }
            uint r = ctx.R13;
            uint r2 = r - 16;
            Memory.Write32(r2, ctx.R4);
            Memory.Write32(r2 + 4, ctx.R5);
            Memory.Write32(r2 + 8, ctx.R6);
            Memory.Write32(r2 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, true);
            ctx.R13 = r - 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34457860u);
            ctx.R6 = 36174272u;
            // The caller's R1 is kept in R5 because R1 is overwritten as a call argument.
            ctx.R5 = ctx.R1;
            ctx.R0 = 0u;
            uint tableAddress = ctx.R6;
            uint tableOffset = 0u;
            uint resumeTarget = tableAddress + tableOffset;
            ctx.C = resumeTarget < tableAddress;
            ctx.V = (int)((tableAddress ^ resumeTarget) & (tableOffset ^ resumeTarget)) < 0;
            ctx.R1 = resumeTarget;
            ctx.R2 = 4u;
            uint r3 = 4u;
            ctx.N = (int)r3 < 0;
            ctx.Z = r3 == 0;
            // R4 is set to 4 before the call and tested after it. If it still holds 4, Z is clear,
            // so the address is stored and 4 is written as the halfword.
            ctx.R4 = r3;
            Scheduler.Cycles += 2;
            ctx.R14 = 34457851u;
            Recomp.PushActiveCall(34457850u);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34457850u))
            {
                return;
            }
        resume_34457850:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34457824u, 2, true);
            uint count = ctx.R4;
            uint zero = 0u;
            uint difference = count - zero;
            ctx.N = (int)difference < 0;
            ctx.Z = difference == 0;
            ctx.C = count >= zero;
            ctx.V = (int)((count ^ zero) & (count ^ difference)) < 0;
            // Z set means R4 is 0: the store of R6 is skipped and the halfword written below is 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34457856u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34457824u, 1, true);
                Memory.Write32(ctx.R5, ctx.R6);
            }
        // A resume at this call site lands here, skipping the zero test.
        resume_34457856:;
            uint r6;
            // The loop repeats the store and pop only when the popped return address, low bit
            // cleared, equals this label's resume point. A match with the caller's return PC exits
            // to the CPSR update, and any other target goes through IndirectJump and TailJump.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34457856u, 2, true);
                // Only the low 16 bits of R4 are stored.
                Memory.Write16(ctx.R5 + 4, (ushort)ctx.R4);
                uint r4 = ctx.R13;
                uint r5 = r4;
                ctx.R4 = Memory.Read32(r5);
                ctx.R5 = Memory.Read32(r5 + 4);
                ctx.R6 = Memory.Read32(r5 + 8);
                r6 = Memory.Read32(r5 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r5, 4, false);
                ctx.R13 = r4 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(r6, (r6 & 1u) != 0);
                if ((r6 & ~1u) != thumbReturnPcT)
                {
                    if ((r6 & ~1u) != 34457856u)
                    {
                        // Popped addresses from 34457834 to 34457863, other than the resume point,
                        // throw.
                        if ((r6 & ~1u) - 34457834u <= 29u)
                        {
                            throw Recomp.JumpError("FUN_020DC8E8", 34457858u, r6);
                        }
                        uint r7 = ctx.R14;
                        Recomp.IndirectJump(ctx, r6);
                        Recomp.TailJump(ctx, r7, thumbReturnPcT);
                        break;
                    }
                    continue;
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(r6 & 1u) << 5), 255);
        }

        /// <summary>
        /// Returns 1 or 0 in R0 from three tests on the record addressed by R1. The halfword at
        /// offset 60 must be at least 8, the byte at offset 74 at least 4, and bit 31 of the word
        /// at offset 80 must be clear. Any failed test leaves R0 at 0.
        /// </summary>
        public static void FUN_020DC908(RecompContext ctx)
        {
            Recomp.NoteEntry(34457864u);
            uint thumbReturnPcT = ctx.R14 & ~1u;
            // A pending resume at 34457908 skips every test and goes straight to the epilogue,
            // leaving R0 unchanged.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34457908u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34457856u, 11, true);
                Recomp.NoteBlock(ctx, 34457864u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34457864u);
                }
                // Saves R3 and R4 in an 8-byte frame. The link register is not pushed, so the
                // return below uses R14 directly.
                uint r = ctx.R13;
                uint r2 = r - 8;
                Memory.Write32(r2, ctx.R3);
                Memory.Write32(r2 + 4, ctx.R4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 2, true);
                ctx.R13 = r - 8;
                ctx.R3 = ctx.R1;
                ctx.R2 = ctx.R1;
                ctx.R4 = Loads.Halfword(ctx.R1 + 60);
                ctx.R3 += 68;
                ctx.R2 += 64;
                // (R1+68) - (R1+64) + 4 gives 8 for any R1, so the first test compares the
                // halfword with 8; for example, 10 passes and 7 fails.
                ctx.R2 = ctx.R3 - ctx.R2;
                ctx.R2 += 4;
                ctx.R0 = 0u;
                uint length = ctx.R4;
                uint minimum = ctx.R2;
                uint resumeTarget = length - minimum;
                ctx.N = (int)resumeTarget < 0;
                ctx.Z = resumeTarget == 0;
                // Unsigned comparison: C is set when the halfword is at least the minimum, and
                // that choice decides the path.
                ctx.C = length >= minimum;
                ctx.V = (int)((length ^ minimum) & (length ^ resumeTarget)) < 0;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34457856u, 1, true) + CPUTiming.FetchCycles(34457888u, 4, true);
                    ctx.R2 = ctx.R1;
                    ctx.R2 += 74;
                    ctx.R2 = Memory.Read8(ctx.R2);
                    uint kind = ctx.R2;
                    uint limit = 4u;
                    uint kindDifference = kind - limit;
                    ctx.N = (int)kindDifference < 0;
                    ctx.Z = kindDifference == 0;
                    // The byte passes when it is 4 or more; for example, 5 passes and 3 fails.
                    ctx.C = kind >= limit;
                    ctx.V = (int)((kind ^ limit) & (kind ^ kindDifference)) < 0;
                    if (ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34457888u, 5, true);
                        ctx.R2 = Loads.Word(ctx.R1 + 80);
                        ctx.R1 = 2u;
                        // 2 shifted left by 30 gives 0x80000000, so the AND below keeps only bit
                        // 31 of the word read from offset 80.
                        uint mask = ctx.R1 << 30;
                        // The carry from a left shift by 30 is bit 2 of the source; 2 has that bit
                        // clear, so C ends as 0.
                        ctx.C = (ctx.R1 & 4u) != 0;
                        ctx.R1 = mask;
                        uint flags = ctx.R1 & ctx.R2;
                        ctx.N = (int)flags < 0;
                        ctx.Z = flags == 0;
                        // Worked case: a halfword of 10, a byte of 5 and a word of 0x00000001 pass
                        // every test and return 1, while a word of 0x80000000 leaves 0. On this
                        // path R1 is left holding 0x80000000.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34457888u, 1, true);
                            uint resumeTarget6 = 1u;
                            ctx.N = (int)resumeTarget6 < 0;
                            ctx.Z = resumeTarget6 == 0;
                            ctx.R0 = resumeTarget6;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34457908u, true);
                        }
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34457908u, true);
                    }
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34457908u, true);
                }
            }
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34457888u, 2, true);
                uint r4 = ctx.R13;
                uint r5 = r4;
                ctx.R3 = Memory.Read32(r5);
                ctx.R4 = Memory.Read32(r5 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r5, 2, false);
                ctx.R13 = r4 + 8;
                // The return target here is R14 itself, not a value popped from the stack.
                uint r6 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r6, (r6 & 1u) != 0);
                if ((r6 & ~1u) != thumbReturnPcT)
                {
                    if ((r6 & ~1u) != 34457908u)
                    {
                        // Return addresses from 34457866 to 34457911, other than the resume point,
                        // throw.
                        if ((r6 & ~1u) - 34457866u <= 45u)
                        {
                            throw Recomp.JumpError("FUN_020DC908", 34457910u, r6);
                        }
                        uint r7 = ctx.R14;
                        Recomp.IndirectJump(ctx, r6);
                        Recomp.TailJump(ctx, r7, thumbReturnPcT);
                        break;
                    }
                    continue;
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1u) << 5), 255);
        }
    }
}
