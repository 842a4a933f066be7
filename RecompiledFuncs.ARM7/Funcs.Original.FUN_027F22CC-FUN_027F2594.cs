/*
 * Executes a routine of emulated ARM7 code against the register context, memory and cycle
 * scheduler. FUN_027F22CC saves R3–R9 and R14 on the emulated stack, calls FUN_037F87C8, and uses
 * a nonzero result in R4 as a base for halfword fields. It then writes a run of values through
 * FUN_027EB898 and FUN_027EB86C and returns R4+16 in R0. Its loop is FUN_027F240C and
 * static_2_027F23F0 calling each other once per element, and the epilogues FUN_027F2430 and
 * static_2_027F2434 pop the eight-word frame. static_2_027F2554, FUN_027F2570 and FUN_027F2594
 * form a second loop and epilogue with the same frame layout but other registers.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;


namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes three arguments in R0, R1 and R2, kept in R8, R7 and R6. R9 starts at 0 and later
        /// holds the element count. If FUN_037F87C8 returns 0, it calls FUN_027EBBB8 with 2 and
        /// returns 0; otherwise it fills the record, writes the values and returns R4+16. Each
        /// ctx.R14 value set before a call is also the key that the pending-resume chain below
        /// jumps back to.
        /// </summary>
        public static void FUN_027F22CC(RecompContext ctx)
        {
            Recomp.NoteEntry(41886412u);
            // Entry link with bit 0 cleared. Every TailJump below receives it, together with the
            // link value captured just before that tail call.
            uint r14 = ctx.R14 & 4294967294u;
            // Only when a resume is pending, the first matching key picks the label to continue
            // at. That jump skips the prologue push, the entry cycle charge and the event check.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41886452u))
                    goto call0027F22F4;
                if (Recomp.TakePendingResume(41886468u))
                    goto call0027F2304;
                if (Recomp.TakePendingResume(41886476u))
                    goto block0027F230C;
                if (Recomp.TakePendingResume(41886500u))
                    goto call0027F2324;
                if (Recomp.TakePendingResume(41886512u))
                    goto block0027F2330;
                if (Recomp.TakePendingResume(41886516u))
                    goto block0027F2334;
                if (Recomp.TakePendingResume(41886524u))
                    goto call0027F233C;
                if (Recomp.TakePendingResume(41886536u))
                    goto call0027F2348;
                if (Recomp.TakePendingResume(41886588u))
                    goto call0027F237C;
                if (Recomp.TakePendingResume(41886644u))
                    goto call0027F23B4;
                if (Recomp.TakePendingResume(41886656u))
                    goto call0027F23C0;
                if (Recomp.TakePendingResume(41886668u))
                    goto call0027F23CC;
                if (Recomp.TakePendingResume(41886684u))
                    goto call0027F23DC;
            }
            // Charges the entry block, records it, and lets the scheduler run any event now due
            // before registers or memory change.
            Scheduler.Cycles += 58L;
            Recomp.NoteBlock(ctx, 41886412u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41886412u);
            {
                // Stores eight words at R13-32 upward in the order R3, R4, R5, R6, R7, R8, R9,
                // R14. Every epilogue in this file reads them back in that order from R13 and adds
                // 32.
                uint addr = ctx.R13;
                uint sp = addr - 32u;
                Memory.Write32(sp, ctx.R3);
                Memory.Write32(sp + 4u, ctx.R4);
                Memory.Write32(sp + 8u, ctx.R5);
                Memory.Write32(sp + 12u, ctx.R6);
                Memory.Write32(sp + 16u, ctx.R7);
                Memory.Write32(sp + 20u, ctx.R8);
                Memory.Write32(sp + 24u, ctx.R9);
                Memory.Write32(sp + 28u, ctx.R14);
                // Takes back part of the charge for eight sequential accesses, as computed by
                // SequentialSaving for this start address.
                Scheduler.Cycles -= SequentialSaving(sp, 8);
                ctx.R13 = addr - 32u;
            }
            // The literal word is a pointer that is dereferenced once. That pointer plus 0x188 is
            // the first argument to FUN_037F87C8, and 0x60 is the second.
            ctx.R3 = Word(41886780u);
            // The arguments are moved out of R0–R2 before R0 and R1 are reused for the call.
            ctx.R7 = ctx.R1;
            ctx.R1 = Word(ctx.R3);
            ctx.R8 = ctx.R0;
            ctx.R0 = ctx.R1 + 0x188U;
            ctx.R1 = 0x60U;
            ctx.R6 = ctx.R2;
            ctx.R9 = 0x0U;
            Scheduler.Cycles += 4L;
            // The return marker is pushed around the call. If the callee left the run unwinding
            // and TryResumeAt declines this marker, the method returns at once with the state as
            // it stands.
            ctx.R14 = 41886452u;
            Recomp.PushActiveCall(41886452u);
            Funcs.FUN_037F87C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886452u))
                return;
        call0027F22F4:
            Scheduler.Cycles += 8L;
            // Flags follow the moved value as a flag-setting move would. A nonzero R4 goes on to
            // the record setup.
            uint r0 = ctx.R0;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0u;
            ctx.R4 = r0;
            if(!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto block0027F230C;
            }
            // R4 is 0 here. After FUN_027EBBB8 runs with R0 = 2, R0 is set back to R4, and
            // static_2_027F2434 pops the frame without touching R0, so the caller receives 0.
            Scheduler.Cycles += 8L;
            ctx.R0 = 0x2U;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886468u;
            Recomp.PushActiveCall(41886468u);
            Funcs.FUN_027EBBB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886468u))
                return;
        call0027F2304:
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22L;
            uint r14_0 = ctx.R14;
            Funcs.static_2_027F2434(ctx);
            Recomp.TailJump(ctx, r14_0, r14);
            return;
        block0027F230C:
            Scheduler.Cycles += 32L;
            // The low 16 bits of a second literal word go to R4+12. The flags come from R7
            // compared with 0; a compare against 0 always sets C and clears V. A nonzero R7 skips
            // FUN_027EC9D4 and takes R5 = R9, which is 0 at this point.
            ctx.R0 = Word(41886784u);
            uint cmpL = ctx.R7;
            uint cmpR = 0u;
            uint cmpResult = cmpL - cmpR;
            ctx.N = (int)cmpResult < 0;
            ctx.Z = cmpResult == 0u;
            ctx.C = cmpL >= cmpR;
            ctx.V = (int)((cmpL ^ cmpR) & (cmpL ^ cmpResult)) < 0;
            Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R0);
            if(!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto block0027F2330;
            }
            // Only when R7 is 0: FUN_027EC9D4 gets the first argument and its result becomes R5.
            // If that result is also 0, R7 becomes 0x13, so R4+62 later holds 0x13 instead of 0.
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886500u;
            Recomp.PushActiveCall(41886500u);
            Funcs.FUN_027EC9D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886500u))
                return;
        call0027F2324:
            Scheduler.Cycles += 12L;
            uint r0_0 = ctx.R0;
            ctx.N = (int)r0_0 < 0;
            ctx.Z = r0_0 == 0u;
            ctx.R5 = r0_0;
            if(ctx.Z)
            {
                ctx.R7 = 0x13U;
            }
            Scheduler.Cycles += 22L;
            goto block0027F2334;
        block0027F2330:
            Scheduler.Cycles += 4L;
            ctx.R5 = ctx.R9;
        block0027F2334:
            Scheduler.Cycles += 8L;
            // Both paths meet with R5 and R7 decided. FUN_027ECB64 gets the first argument, and
            // its result goes as R1 to FUN_027F29E8 with R0 = R4+16, the same address returned at
            // the end.
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886524u;
            Recomp.PushActiveCall(41886524u);
            Funcs.FUN_027ECB64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886524u))
                return;
        call0027F233C:
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R4 + 16u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886536u;
            Recomp.PushActiveCall(41886536u);
            Funcs.FUN_027F29E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886536u))
                return;
        call0027F2348:
            Scheduler.Cycles += 100L;
            // Follows the literal pointer again, to a halfword at that base + 768 + 0xC0 (base +
            // 0x3C0). That halfword is stored at R4+60, R7 at R4+62 and R5 at R4+64. The flags set
            // here from R5 are left alone by the loads and stores, so all three conditional steps
            // below see the same Z.
            ctx.R0 = Word(41886780u);
            uint cmpL_0 = ctx.R5;
            uint cmpR_0 = 0u;
            uint cmpResult_0 = cmpL_0 - cmpR_0;
            ctx.N = (int)cmpResult_0 < 0;
            ctx.Z = cmpResult_0 == 0u;
            ctx.C = cmpL_0 >= cmpR_0;
            ctx.V = (int)((cmpL_0 ^ cmpR_0) & (cmpL_0 ^ cmpResult_0)) < 0;
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = ctx.R0 + 768u;
            ctx.R0 = Halfword(ctx.R0 + 0xc0U);
            Memory.Write16(ctx.R4 + 60u, (ushort)ctx.R0);
            Memory.Write16(ctx.R4 + 62u, (ushort)ctx.R7);
            Memory.Write16(ctx.R4 + 64u, (ushort)ctx.R5);
            // When R5 is nonzero, the halfword at R4+64 is read back and bits 14 and 15 (49152)
            // are set. For example, R5 = 0x0005 becomes 0xC005, while R5 = 0 leaves the field at
            // 0.
            if(!ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R0 = Halfword(ctx.R4 + 64u);
            }
            if(!ctx.Z)
            {
                ctx.R0 = ctx.R0 | 49152u;
            }
            if(!ctx.Z)
            {
                Scheduler.Cycles += 14L;
                Memory.Write16(ctx.R4 + 64u, (ushort)ctx.R0);
            }
            // FUN_027F2B0C gets R4+66, and its result plus 6 becomes the halfword at R4+22.
            ctx.R0 = ctx.R4 + 66u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886588u;
            Recomp.PushActiveCall(41886588u);
            Funcs.FUN_027F2B0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886588u))
                return;
        call0027F237C:
            Scheduler.Cycles += 94L;
            // Each length is read back after its 16-bit store, so the upper bits are dropped
            // before the next step. If FUN_027F2B0C returns 10, then R4+22 = 16, R4+34 = 44, R4+36
            // = 16, and R8 = R4+36+44 = R4+80, where the writes below start.
            ctx.R0 = ctx.R0 + 6u;
            Memory.Write16(ctx.R4 + 22u, (ushort)ctx.R0);
            ctx.R1 = Halfword(ctx.R4 + 22u);
            ctx.R0 = 16u;
            ctx.R1 = ctx.R1 + 28u;
            Memory.Write16(ctx.R4 + 34u, (ushort)ctx.R1);
            Memory.Write16(ctx.R4 + 36u, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R4 + 34u);
            ctx.R1 = ctx.R4 + 36u;
            // R6, the third argument, decides the tail. If R6 is 0, static_2_027F2418 passes R9 to
            // FUN_027EB86C for R8 and then R8+1. R9 is still 0 from the prologue on that path.
            uint cmpL_1 = ctx.R6;
            uint cmpR_1 = 0u;
            uint cmpResult_1 = cmpL_1 - cmpR_1;
            ctx.N = (int)cmpResult_1 < 0;
            ctx.Z = cmpResult_1 == 0u;
            ctx.C = cmpL_1 >= cmpR_1;
            ctx.V = (int)((cmpL_1 ^ cmpR_1) & (cmpL_1 ^ cmpResult_1)) < 0;
            ctx.R8 = ctx.R1 + ctx.R0;
            if(ctx.Z)
            {
                Scheduler.Cycles += 22L;
                uint r14_1 = ctx.R14;
                Funcs.static_2_027F2418(ctx);
                Recomp.TailJump(ctx, r14_1, r14);
                return;
            }
            // With R6 nonzero, FUN_027EB898 is called first on R6+1 and then on R6. The first
            // result stays in R9 as the count, and the second is passed with R8 to FUN_027EB86C.
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R6 + 1u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886644u;
            Recomp.PushActiveCall(41886644u);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886644u))
                return;
        call0027F23B4:
            Scheduler.Cycles += 12L;
            ctx.R9 = ctx.R0;
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886656u;
            Recomp.PushActiveCall(41886656u);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886656u))
                return;
        call0027F23C0:
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886668u;
            Recomp.PushActiveCall(41886668u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886668u))
                return;
        call0027F23CC:
            Scheduler.Cycles += 16L;
            // The low 8 bits of R9 go with R8+1. R8 then moves 2 past these two positions, so the
            // loop writes right after them.
            ctx.R0 = ctx.R8 + 1u;
            ctx.R1 = ctx.R9 & 255u;
            ctx.R8 = ctx.R8 + 2u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886684u;
            Recomp.PushActiveCall(41886684u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886684u))
                return;
        call0027F23DC:
            Scheduler.Cycles += 12L;
            // A compare against 0 always sets C, so only Z decides the branch. R9 = 0 returns at
            // once through FUN_027F2430. Any other count enters the loop with index R7 = 0 and
            // source base R5 = R6+2.
            uint cmpL_2 = ctx.R9;
            uint cmpR_2 = 0u;
            uint cmpResult_2 = cmpL_2 - cmpR_2;
            ctx.N = (int)cmpResult_2 < 0;
            ctx.Z = cmpResult_2 == 0u;
            ctx.C = cmpL_2 >= cmpR_2;
            ctx.V = (int)((cmpL_2 ^ cmpR_2) & (cmpL_2 ^ cmpResult_2)) < 0;
            ctx.R7 = 0U;
            uint r14_2;
            if(!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 22L;
                r14_2 = ctx.R14;
                Funcs.FUN_027F2430(ctx);
                Recomp.TailJump(ctx, r14_2, r14);
                return;
            }
            Scheduler.Cycles += 8L;
            ctx.R5 = ctx.R6 + 2u;
            Scheduler.Cycles += 22L;
            uint r14_3 = ctx.R14;
            Funcs.FUN_027F240C(ctx);
            Recomp.TailJump(ctx, r14_3, r14);
            return;
        }

        /// <summary>
        /// One step of the loop. It reads through FUN_027EB898 at R5+R7, passes that value with R8
        /// to FUN_027EB86C, then increments R7 and R8. For R9 = 3, the steps read R5, R5+1 and R5+2
        /// and write to R8, R8+1 and R8+2.
        /// </summary>
        public static void static_2_027F23F0(RecompContext ctx)
        {
            Recomp.NoteEntry(41886704u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41886712u))
                    goto call0027F23F8;
                if (Recomp.TakePendingResume(41886724u))
                    goto call0027F2404;
            }
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 41886704u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41886704u);
            ctx.R0 = ctx.R5 + ctx.R7;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886712u;
            Recomp.PushActiveCall(41886712u);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886712u))
                return;
        call0027F23F8:
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41886724u;
            Recomp.PushActiveCall(41886724u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886724u))
                return;
        call0027F2404:
            Scheduler.Cycles += 8L;
            ctx.R7 = ctx.R7 + 1u;
            ctx.R8 = ctx.R8 + 1u;
            // Goes straight back to the bound check. The loop ends through the exits of
            // FUN_027F240C, not here.
            Funcs.FUN_027F240C(ctx);
            return;
        }

        /// <summary>
        /// Loop bound check: an unsigned compare of index R7 with count R9. While R7 &lt; R9 the
        /// carry is clear and another step runs; otherwise FUN_027F2430 pops the frame and returns
        /// R4+16. With R9 = 0 no step would run.
        /// </summary>
        public static void FUN_027F240C(RecompContext ctx)
        {
            Recomp.NoteEntry(41886732u);
            uint r14 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 41886732u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41886732u);
            uint cmpL = ctx.R7;
            uint cmpR = ctx.R9;
            uint cmpResult = cmpL - cmpR;
            ctx.N = (int)cmpResult < 0;
            ctx.Z = cmpResult == 0u;
            ctx.C = cmpL >= cmpR;
            ctx.V = (int)((cmpL ^ cmpR) & (cmpL ^ cmpResult)) < 0;
            uint r14_0x27F240C_1;
            if(!ctx.C)
            {
                Scheduler.Cycles += 22L;
                r14_0x27F240C_1 = ctx.R14;
                Funcs.static_2_027F23F0(ctx);
                Recomp.TailJump(ctx, r14_0x27F240C_1, r14);
                return;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            uint r14_0x27F240C_2 = ctx.R14;
            Funcs.FUN_027F2430(ctx);
            Recomp.TailJump(ctx, r14_0x27F240C_2, r14);
            return;
        }

        /// <summary>
        /// Reached when R6 is 0. It passes R9 to FUN_027EB86C, first with R8 and then with R8+1,
        /// and leaves through FUN_027F2430.
        /// </summary>
        public static void static_2_027F2418(RecompContext ctx)
        {
            Recomp.NoteEntry(41886744u);
            // The first call runs unless a resume for its return marker is pending and is taken
            // here, in which case execution starts at the second call.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41886756u))
            {
                Scheduler.Cycles += 12L;
                Recomp.NoteBlock(ctx, 41886744u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 41886744u);
                ctx.R0 = ctx.R8;
                ctx.R1 = ctx.R9;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41886756u;
                Recomp.PushActiveCall(41886756u);
                Funcs.FUN_027EB86C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886756u))
                    return;
            }
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R9;
            ctx.R0 = ctx.R8 + 1u;
            Scheduler.Cycles += 22L;
            // This marker is the same key that FUN_027F2430 notes on entry, and FUN_027F2430 is
            // where control goes next.
            ctx.R14 = 41886768u;
            Recomp.PushActiveCall(41886768u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41886768u))
                return;
            Funcs.FUN_027F2430(ctx);
            return;
        }

        /// <summary>
        /// Success epilogue. R0 is set to R4+16 before the pop restores R4, so the value returned
        /// is based on the record, not on the caller's R4. It expects R13 to point at the eight
        /// words the prologue stored.
        /// </summary>
        public static void FUN_027F2430(RecompContext ctx)
        {
            Recomp.NoteEntry(41886768u);
            uint r14 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 14L;
            Recomp.NoteBlock(ctx, 41886768u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41886768u);
            ctx.R0 = ctx.R4 + 16u;
            {
                uint addr = ctx.R13;
                uint sp = addr;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4u);
                ctx.R5 = Memory.Read32(sp + 8u);
                ctx.R6 = Memory.Read32(sp + 12u);
                ctx.R7 = Memory.Read32(sp + 16u);
                ctx.R8 = Memory.Read32(sp + 20u);
                ctx.R9 = Memory.Read32(sp + 24u);
                ctx.R14 = Memory.Read32(sp + 28u);
                Scheduler.Cycles -= SequentialSaving(sp, 8);
                ctx.R13 = addr + 32u;
            }
            // The popped R14 is the return target. If it differs from the entry link (bit 0
            // ignored), a target inside the tested range throws JumpError; the unsigned
            // subtraction wraps lower addresses to large values, so one compare checks both
            // bounds. Any other mismatched target goes through IndirectJump.
            uint r15 = ctx.R14;
            Scheduler.Cycles += JumpCycles(r15, (r15 & 1u) != 0);
            if ((r15 & ~1u) != r14)
            {
                if ((r15 & ~1u) - 41886770u < 10u)
                    throw Recomp.JumpError("FUN_027F2430", 41886776u, r15);
                uint r14_0x27F2430 = ctx.R14;
                Recomp.IndirectJump(ctx, r15);
                Recomp.TailJump(ctx, r14_0x27F2430, r14);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, and keeps
            // every other CPSR bit. This lets the caller resume in the instruction set the address
            // selects.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xff);
            return;
        }

        /// <summary>
        /// Epilogue for the zero-result path. It pops and returns like FUN_027F2430 but leaves R0
        /// as the caller set it, and its range check spans six bytes instead of ten.
        /// </summary>
        public static void static_2_027F2434(RecompContext ctx)
        {
            Recomp.NoteEntry(41886772u);
            uint r14 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 41886772u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41886772u);
            {
                uint addr = ctx.R13;
                uint sp = addr;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4u);
                ctx.R5 = Memory.Read32(sp + 8u);
                ctx.R6 = Memory.Read32(sp + 12u);
                ctx.R7 = Memory.Read32(sp + 16u);
                ctx.R8 = Memory.Read32(sp + 20u);
                ctx.R9 = Memory.Read32(sp + 24u);
                ctx.R14 = Memory.Read32(sp + 28u);
                Scheduler.Cycles -= SequentialSaving(sp, 8);
                ctx.R13 = addr + 32u;
            }
            uint r15 = ctx.R14;
            Scheduler.Cycles += JumpCycles(r15, (r15 & 1u) != 0);
            if ((r15 & ~1u) != r14)
            {
                if ((r15 & ~1u) - 41886774u < 6u)
                    throw Recomp.JumpError("static_2_027F2434", 41886776u, r15);
                uint r14_0x27F2434 = ctx.R14;
                Recomp.IndirectJump(ctx, r15);
                Recomp.TailJump(ctx, r14_0x27F2434, r14);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xff);
            return;
        }


        /// <summary>
        /// One step of a second loop. It reads through FUN_027EB898 at R5+R6, passes the value with
        /// destination R7 to FUN_027EB86C, increments R7 and the index R6, and returns to the check
        /// in FUN_027F2570.
        /// </summary>
        public static void static_2_027F2554(RecompContext ctx)
        {
            Recomp.NoteEntry(41887060u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41887068u))
                    goto call0027F255C;
                if (Recomp.TakePendingResume(41887080u))
                    goto call0027F2568;
            }
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 41887060u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41887060u);
            ctx.R0 = ctx.R5 + ctx.R6;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41887068u;
            Recomp.PushActiveCall(41887068u);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41887068u))
                return;
        call0027F255C:
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41887080u;
            Recomp.PushActiveCall(41887080u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41887080u))
                return;
        call0027F2568:
            Scheduler.Cycles += 8L;
            ctx.R7 = ctx.R7 + 1u;
            ctx.R6 = ctx.R6 + 1u;
            Funcs.FUN_027F2570(ctx);
            return;
        }

        /// <summary>
        /// Bound check for that loop: it continues while R6 &lt; R8 unsigned. When R6 reaches R8,
        /// it leaves through FUN_027F2594, and entering with R6 &gt;= R8 runs no step at all.
        /// </summary>
        public static void FUN_027F2570(RecompContext ctx)
        {
            Recomp.NoteEntry(41887088u);
            uint r14 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 41887088u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41887088u);
            uint cmpL = ctx.R6;
            uint cmpR = ctx.R8;
            uint cmpResult = cmpL - cmpR;
            ctx.N = (int)cmpResult < 0;
            ctx.Z = cmpResult == 0u;
            ctx.C = cmpL >= cmpR;
            ctx.V = (int)((cmpL ^ cmpR) & (cmpL ^ cmpResult)) < 0;
            uint r14_0x27F2570_1;
            if(!ctx.C)
            {
                Scheduler.Cycles += 22L;
                r14_0x27F2570_1 = ctx.R14;
                Funcs.static_2_027F2554(ctx);
                Recomp.TailJump(ctx, r14_0x27F2570_1, r14);
                return;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            uint r14_0x27F2570_2 = ctx.R14;
            Funcs.FUN_027F2594(ctx);
            Recomp.TailJump(ctx, r14_0x27F2570_2, r14);
            return;
        }

        /// <summary>
        /// Epilogue for the second loop. It returns R4+16 in R0, pops R3–R9 and R14 from eight
        /// words at R13, throws JumpError for a mismatched target inside its ten-byte range, and
        /// sets the Thumb bit from the return address.
        /// </summary>
        public static void FUN_027F2594(RecompContext ctx)
        {
            Recomp.NoteEntry(41887124u);
            uint r14 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += 14L;
            Recomp.NoteBlock(ctx, 41887124u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41887124u);
            ctx.R0 = ctx.R4 + 16u;
            {
                uint addr = ctx.R13;
                uint sp = addr;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4u);
                ctx.R5 = Memory.Read32(sp + 8u);
                ctx.R6 = Memory.Read32(sp + 12u);
                ctx.R7 = Memory.Read32(sp + 16u);
                ctx.R8 = Memory.Read32(sp + 20u);
                ctx.R9 = Memory.Read32(sp + 24u);
                ctx.R14 = Memory.Read32(sp + 28u);
                Scheduler.Cycles -= SequentialSaving(sp, 8);
                ctx.R13 = addr + 32u;
            }
            uint r15 = ctx.R14;
            Scheduler.Cycles += JumpCycles(r15, (r15 & 1u) != 0);
            if ((r15 & ~1u) != r14)
            {
                if ((r15 & ~1u) - 41887126u < 10u)
                    throw Recomp.JumpError("FUN_027F2594", 41887132u, r15);
                uint r14_0x27F2594 = ctx.R14;
                Recomp.IndirectJump(ctx, r15);
                Recomp.TailJump(ctx, r14_0x27F2594, r14);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xff);
            return;
        }
    }
}
