/*
 * Two Thumb routines run as C# against a shared RecompContext. Each saves r4 and lr on the
 * emulated stack, keeps its r0 argument in r4, calls FUN_020C4FE8 with it, and returns the kept
 * value in r0. FUN_020C84D0 also passes the kept value to FUN_0205799C before it returns. Cycle
 * counts build up in NTRModern.ARM9.Scheduler, and HandleEvents runs at entry once the count
 * reaches NextEvent. A pending resume taken at a call's return address skips the code before that
 * call, so a restarted routine carries on just after it.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns its r0 argument in r0 after calling FUN_020C4FE8 with it, and keeps the
            /// caller's r4 through a stack slot.
            /// </summary>
            public static void FUN_020C84C4(RecompContext ctx)
            {
                NoteEntry(34374852u);
                // Bit 0 is masked off so this can be compared with the popped target, which is
                // masked the same way.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume at 0x020C84CC (34374860), the address after the call, skips the
                // prologue and the call. TakePendingResume is tried only when HasPendingResume is
                // set.
                if (!HasPendingResume || !TakePendingResume(34374860u))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34374848u, 4, true);
                    NoteBlock(ctx, 34374852u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        HandleEvents(ctx, 34374852u);
                    }
                    // Full-descending push: r4 goes to sp-8 and lr to sp-4, then sp drops by 8.
                    // The epilogue reads the two words back in the same order.
                    uint pushStackPointer = ctx.R13;
                    uint pushAddress = pushStackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R4); // STMDB[up-to-down] single long 32-bits STM 0x0 -2 r4
                    NTRModern.ARM9.Memory.Write32(pushAddress + 4u, ctx.R14); // STMDB[up-to-down] single long 32-bits STM 0x1 -1 lr
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress, 2, true);
                    ctx.R13 = pushStackPointer - 8u;
                    uint argument = ctx.R0;
                    uint argumentAddend = 0u;
                    uint argumentCopy = argument + argumentAddend;
                    // With an addend of zero, C and V always come out false, and N and Z follow
                    // the value. For r0 = 0x80000000, N is set and Z is clear.
                    ctx.N = unchecked((int)argumentCopy) < 0;
                    ctx.Z = argumentCopy == 0u;
                    ctx.C = argumentCopy < argument;
                    ctx.V = unchecked((int)((argument ^ argumentCopy) & (argumentAddend ^ argumentCopy))) < 0;
                    // The argument is kept in r4, which was pushed, so it can be returned after
                    // the call whatever r0 holds then.
                    ctx.R4 = argumentCopy;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361320u, true);
                    // 34374861 is 0x020C84CD: the return address 0x020C84CC with bit 0 set for
                    // Thumb.
                    ctx.R14 = 34374861u;
                    PushActiveCall(34374860u);
                    Funcs.FUN_020C4FE8(ctx); // A9 BL Call 0x020c4fe8
                    PopActiveCall();
                    // If an unwind is under way and this frame is not its resume point, the method
                    // returns at once and skips the epilogue.
                    if (IsUnwinding && !TryResumeAt(34374860u))
                    {
                        return;
                    }
                }
                // The normal path and the resume path join here.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34374848u, 2, true);
                uint saved = ctx.R4;
                uint savedAddend = 0u;
                uint savedCopy = saved + savedAddend;
                ctx.N = unchecked((int)savedCopy) < 0;
                ctx.Z = savedCopy == 0u;
                ctx.C = savedCopy < saved;
                ctx.V = unchecked((int)((saved ^ savedCopy) & (savedAddend ^ savedCopy))) < 0;
                ctx.R0 = savedCopy;
                uint popStackPointer = ctx.R13;
                uint popAddress = popStackPointer;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress); // LDMIA[up-to-down] single long 32-bits LDM 0x0 -2 r4
                uint popTarget = NTRModern.ARM9.Memory.Read32(popAddress + 4u); // LDMIA[up-to-down] single long 32-bits LDM 0x1 -1 pc
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = popStackPointer + 8u;
                // Bit 0 of the popped word picks Thumb or ARM timing for the jump.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popTarget, (popTarget & 1u) != 0);
                // A popped target that differs from the caller's address is not returned to
                // directly. It goes through IndirectJump, then TailJump with the lr value from
                // before the jump.
                if ((popTarget & 0xFFFFFFFEu) != returnAddress)
                {
                    // Unsigned subtraction wraps targets below 0x020C84C6 to large values, so one
                    // compare covers 0x020C84C6 to 0x020C84CF. For example, 0x020C84CE gives 8 and
                    // throws.
                    if ((popTarget & 0xFFFFFFFEu) - 34374854u < 10u)
                    {
                        throw JumpError("FUN_020C84C4", 34374862u, popTarget);
                    }
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, popTarget);
                    TailJump(ctx, linkRegister, returnAddress);
                }
                // 0xFFFFFFDF clears CPSR bit 5 before bit 0 of the return address is placed there.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popTarget & 1u) << 5), 0xFF); // LDMIA BX Call 0x58=>-0x1
                return;
            }
            /// <summary>
            /// Same prologue and first call, then the kept argument is also passed to FUN_0205799C.
            /// r0 returns the argument.
            /// </summary>
            public static void FUN_020C84D0(RecompContext ctx)
            {
                NoteEntry(34374864u);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                bool resumeAtFirstReturn = false;
                bool resumeAtSecondReturn = false;
                // Resume points are 0x020C84D8 after the first call and 0x020C84DE after the
                // second. The second is tried only if the first is not taken.
                if (HasPendingResume)
                {
                    resumeAtFirstReturn = TakePendingResume(34374872u);
                    if (!resumeAtFirstReturn)
                    {
                        resumeAtSecondReturn = TakePendingResume(34374878u);
                    }
                }
                // The prologue and first call run only when neither resume point was taken.
                if (!resumeAtFirstReturn && !resumeAtSecondReturn)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34374848u, 4, true);
                    NoteBlock(ctx, 34374864u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        HandleEvents(ctx, 34374864u);
                    }
                    uint pushStackPointer = ctx.R13;
                    uint pushAddress = pushStackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R4); // STMDB[up-to-down] single long 32-bits STM 0x0 -2 r4
                    NTRModern.ARM9.Memory.Write32(pushAddress + 4u, ctx.R14); // STMDB[up-to-down] single long 32-bits STM 0x1 -1 lr
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress, 2, true);
                    ctx.R13 = pushStackPointer - 8u;
                    uint argument = ctx.R0;
                    uint argumentAddend = 0u;
                    uint argumentCopy = argument + argumentAddend;
                    ctx.N = unchecked((int)argumentCopy) < 0;
                    ctx.Z = argumentCopy == 0u;
                    ctx.C = argumentCopy < argument;
                    ctx.V = unchecked((int)((argument ^ argumentCopy) & (argumentAddend ^ argumentCopy))) < 0;
                    ctx.R4 = argumentCopy;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361320u, true);
                    ctx.R14 = 34374873u;
                    PushActiveCall(34374872u);
                    Funcs.FUN_020C4FE8(ctx); // A9 BL Call 0x020c4fe8
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34374872u))
                    {
                        return;
                    }
                }
                // Resuming at the first return runs this second call. Resuming at the second
                // return skips it as well.
                if (!resumeAtSecondReturn)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34374848u, 3, true);
                    uint saved = ctx.R4;
                    uint savedAddend = 0u;
                    uint savedCopy = saved + savedAddend;
                    ctx.N = unchecked((int)savedCopy) < 0;
                    ctx.Z = savedCopy == 0u;
                    ctx.C = savedCopy < saved;
                    ctx.V = unchecked((int)((saved ^ savedCopy) & (savedAddend ^ savedCopy))) < 0;
                    // FUN_0205799C receives the original argument from r4, not whatever r0 holds
                    // after the first call.
                    ctx.R0 = savedCopy;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
                    ctx.R14 = 34374879u;
                    PushActiveCall(34374878u);
                    Funcs.FUN_0205799C(ctx); // A9 BL Call 0x0205799c
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34374878u))
                    {
                        return;
                    }
                }
                // The fetch cost is split over two bases, 0x020C84C0 and 0x020C84E0, one
                // instruction each.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34374848u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34374880u, 1, true);
                uint resultValue = ctx.R4;
                uint resultAddend = 0u;
                uint resultCopy = resultValue + resultAddend;
                ctx.N = unchecked((int)resultCopy) < 0;
                ctx.Z = resultCopy == 0u;
                ctx.C = resultCopy < resultValue;
                ctx.V = unchecked((int)((resultValue ^ resultCopy) & (resultAddend ^ resultCopy))) < 0;
                ctx.R0 = resultCopy;
                uint popStackPointer = ctx.R13;
                uint popAddress = popStackPointer;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress); // LDMIA[up-to-down] single long 32-bits LDM 0x0 -2 r4
                uint popTarget = NTRModern.ARM9.Memory.Read32(popAddress + 4u); // LDMIA[up-to-down] single long 32-bits LDM 0x1 -1 pc
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = popStackPointer + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popTarget, (popTarget & 1u) != 0);
                if ((popTarget & 0xFFFFFFFEu) != returnAddress)
                {
                    // Targets from 0x020C84D2 up to 0x020C84E1 lie inside this routine and throw.
                    // For example, 0x020C84DE gives 12.
                    if ((popTarget & 0xFFFFFFFEu) - 34374866u < 16u)
                    {
                        throw JumpError("FUN_020C84D0", 34374880u, popTarget);
                    }
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, popTarget);
                    TailJump(ctx, linkRegister, returnAddress);
                }
                // Sets the CPSR Thumb bit from bit 0 of the popped target, the same way
                // FUN_020C84C4 does.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popTarget & 1u) << 5), 0xFF); // LDMIA BX Call 0x74=>-0x1
                return;
            }
        }
    }
}
