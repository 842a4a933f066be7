/*
 * Runs four translated ARM9 Thumb routines against one shared RecompContext holding registers and
 * flags. They also share the global scheduler cycle counter and emulated memory. Each routine
 * first charges fetch cycles and runs pending events once Cycles reaches NextEvent. Three of them
 * push r4 and lr, copy r0 into r4, call one or two other translated routines, then pop r4 and the
 * return address and hand r4 back in r0. A pending resume lets an unwinding run re-enter a routine
 * just after a matching call site. On return, the popped or held address is checked against the
 * entry lr before the Thumb bit is written back.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Calls FUN_020C4EC0 with the incoming r0, then stores two literal-pool constants into
            /// memory at r4 and r4+0x18 and returns r4 in r0.
            /// </summary>
            public static void FUN_020C74C0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020C74C0u);
                // retaddr = r14 with thumb bit cleared
                uint retaddr_020C74C0 = ctx.R14 & ~1u;
                uint tmp, tmp2, tmp3, tmp4, tmp5;
                // When a resume at 0x020C74C8 is taken, the prologue and the call are skipped and
                // execution continues at the cycle charge below. That address is the call's return
                // point. TakePendingResume is only consulted when HasPendingResume is set.
                if (!(LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x020C74C8u)))
                {
                    // Cycle counting and event handling
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C74C0u, 4, true);
                    // Branching when an event or too many cycles have passed.
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C74C0u);
                    // Events are handled before any stack writes, so they see the registers as
                    // they were on entry.
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C74C0u);
                    }
                    // Push of r4 and lr: R4 goes to sp-8 and R14 to sp-4. Only afterwards is R13
                    // lowered by 8. The cycle count is reduced by what SequentialSaving returns
                    // for this two-word store.
                    tmp = ctx.R13 - 0x8u;
                    NTRModern.ARM9.Memory.Write32(tmp, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(tmp + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp, 2, true);
                    ctx.R13 = ctx.R13 - 0x8u;
                    // A flag-setting move done as r0 + 0. Adding zero cannot wrap, so C and V
                    // always come out false and only N and Z depend on the value. For example, r0
                    // = 0x80000000 gives N=1, Z=0, C=0, V=0.
                    tmp2 = ctx.R0;
                    tmp3 = 0u;
                    tmp4 = tmp2 + tmp3;
                    ctx.N = (int)tmp4 < 0;
                    ctx.Z = tmp4 == 0u;
                    ctx.C = tmp4 < tmp2;
                    ctx.V = (int)((tmp2 ^ tmp4) & (tmp3 ^ tmp4)) < 0;
                    ctx.R4 = tmp4;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4EC0u, true);
                    // The return address just past the call, with bit 0 set to mark Thumb state
                    // for the callee's return check.
                    ctx.R14 = 0x020C74C9u;
                    // Records the call site, which is the same address tested for resume above, so
                    // an unwind can target this frame.
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020C74C8u);
                    Funcs.FUN_020C4EC0(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If the callee is unwinding and this frame is not the resume target, the
                    // routine returns at once without running its epilogue. If TryResumeAt
                    // succeeds, execution falls through to the code after the call.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C74C8u))
                    {
                        return;
                    }
                }
                // Charges the fetch cycles for the rest of the routine plus one extra cycle.
                NTRModern.ARM9.Scheduler.Cycles += 0x1u + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C74C0u, 6, true);
                // Charges a word read from the literal pool at 0x020C74D4, whose constant is then
                // stored at the address held in r4.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C74D4u);
                ctx.R0 = 0x0210D428u;
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                // Same pattern for the second literal at 0x020C74D8, stored 0x18 bytes past r4.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C74D8u);
                ctx.R0 = 0x0210D458u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x18u, ctx.R0);
                // Returns the r4 value, which is the incoming r0, in R0 with flags set as by the
                // earlier zero-add: C and V are false.
                tmp5 = ctx.R4;
                uint tmp6 = 0u;
                uint tmp7 = tmp5 + tmp6;
                ctx.N = (int)tmp7 < 0;
                ctx.Z = tmp7 == 0u;
                ctx.C = tmp7 < tmp5;
                ctx.V = (int)((tmp5 ^ tmp7) & (tmp6 ^ tmp7)) < 0;
                ctx.R0 = tmp7;
                // Pop of r4 and pc: R4 is restored from sp, and the return address comes from
                // sp+4, which is the lr saved at entry unless memory changed. Then sp rises by 8.
                uint addr5 = ctx.R13;
                uint addr6 = addr5;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr6);
                uint val3 = NTRModern.ARM9.Memory.Read32(addr6 + 0x4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr6, 2, false);
                ctx.R13 = addr5 + 0x8u;
                // Bit 0 of the popped value tells JumpCycles whether the target is Thumb code.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(val3, (val3 & 1u) != 0);
                // The usual case, where the popped address matches the entry lr with bit 0
                // cleared, skips this block and just returns to the C# caller.
                if ((val3 & ~1u) != retaddr_020C74C0)
                {
                    // A target inside this routine's own body, 0x020C74C2 to 0x020C74DA, is
                    // reported through JumpError with the pop instruction's address 0x020C74D2.
                    if ((val3 & ~1u) >= (0x020C74C2) && (val3 & ~1u) <= (0x020C74DA))
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C74C0", 0x020C74D2u, val3);
                    }
                    // For any other target, R14 is captured before IndirectJump runs the code at
                    // val3. TailJump then gets that value and the entry return address.
                    uint val5 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, val3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, val5, retaddr_020C74C0);
                }
                // Copies bit 0 of the return address into CPSR bit 5 (T, 0x20). For example, the
                // return address = 0x020C74C9 sets T and the return address = 0x020C74C8 clears it.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((val3 & 1u) << 5) & 0x00000020u), 0xFF);
            }

            /// <summary>
            /// Calls FUN_020C4FE8 with the incoming r0, then returns that same value, kept in r4,
            /// in r0.
            /// </summary>
            public static void FUN_020C74DC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020C74DCu);
                // retaddr = r14 with thumb bit cleared
                uint retaddr_020C74DC = ctx.R14 & ~1u;
                uint tmp, tmp2, tmp3, tmp4, tmp5;
                // A taken resume at 0x020C74E4, the call's return point, skips straight to the
                // epilogue.
                if (!(LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x020C74E4u)))
                {
                    // Cycle counting and event handling
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C74C0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C74E0u, 2, true);
                    // Branching when an event or too many cycles have passed.
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C74DCu);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C74DCu);
                    }
                    tmp = ctx.R13 - 0x8u;
                    NTRModern.ARM9.Memory.Write32(tmp, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(tmp + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp, 2, true);
                    ctx.R13 = ctx.R13 - 0x8u;
                    tmp2 = ctx.R0;
                    tmp3 = 0u;
                    tmp4 = tmp2 + tmp3;
                    ctx.N = (int)tmp4 < 0;
                    ctx.Z = tmp4 == 0u;
                    ctx.C = tmp4 < tmp2;
                    ctx.V = (int)((tmp2 ^ tmp4) & (tmp3 ^ tmp4)) < 0;
                    ctx.R4 = tmp4;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4FE8u, true);
                    ctx.R14 = 0x020C74E5u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020C74E4u);
                    Funcs.FUN_020C4FE8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C74E4u))
                    {
                        return;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += 0x1u + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C74E0u, 2, true);
                // Same zero-add move: R0 receives the saved r4, with C and V false.
                tmp5 = ctx.R4;
                uint tmp6 = 0u;
                uint tmp7 = tmp5 + tmp6;
                ctx.N = (int)tmp7 < 0;
                ctx.Z = tmp7 == 0u;
                ctx.C = tmp7 < tmp5;
                ctx.V = (int)((tmp5 ^ tmp7) & (tmp6 ^ tmp7)) < 0;
                ctx.R0 = tmp7;
                uint addr5 = ctx.R13;
                uint addr6 = addr5;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr6);
                uint val3 = NTRModern.ARM9.Memory.Read32(addr6 + 0x4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr6, 2, false);
                ctx.R13 = addr5 + 0x8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(val3, (val3 & 1u) != 0);
                if ((val3 & ~1u) != retaddr_020C74DC)
                {
                    // The range checked here is this routine's body, 0x020C74DE to 0x020C74E6. The
                    // error reports the pop at 0x020C74E6.
                    if ((val3 & ~1u) >= (0x020C74DE) && (val3 & ~1u) <= (0x020C74E6))
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C74DC", 0x020C74E6u, val3);
                    }
                    uint val5 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, val3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, val5, retaddr_020C74DC);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((val3 & 1u) << 5) & 0x00000020u), 0xFF);
            }

            /// <summary>
            /// Calls FUN_020C4FE8 with the incoming r0, then FUN_0205799C with r0 = r4, and returns
            /// r4 in r0.
            /// </summary>
            public static void FUN_020C74E8(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020C74E8u);
                // retaddr = r14 with thumb bit cleared
                uint retaddr_020C74E8 = ctx.R14 & ~1u;
                // Selects where to start: 0 runs from the top, 1 resumes after the first call
                // (0x020C74F0), and 2 resumes after the second (0x020C74F6). The first site is
                // checked before the second.
                int resumePoint = 0;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C74F0u))
                    {
                        resumePoint = 1;
                    }
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C74F6u))
                    {
                        resumePoint = 2;
                    }
                }
                // Only a fresh entry runs the prologue, the register save and the first call.
                if (resumePoint == 0)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C74E0u, 4, true);
                    // Branching when an event or too many cycles have passed.
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C74E8u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C74E8u);
                    }
                    uint tmp = ctx.R13 - 0x8u;
                    NTRModern.ARM9.Memory.Write32(tmp, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(tmp + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp, 2, true);
                    ctx.R13 = ctx.R13 - 0x8u;
                    uint tmp2 = ctx.R0;
                    uint tmp3 = 0u;
                    uint tmp4 = tmp2 + tmp3;
                    ctx.N = (int)tmp4 < 0;
                    ctx.Z = tmp4 == 0u;
                    ctx.C = tmp4 < tmp2;
                    ctx.V = (int)((tmp2 ^ tmp4) & (tmp3 ^ tmp4)) < 0;
                    ctx.R4 = tmp4;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4FE8u, true);
                    ctx.R14 = 0x020C74F1u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020C74F0u);
                    Funcs.FUN_020C4FE8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // Unwinding past this frame returns here, so the second call never runs.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C74F0u))
                    {
                        return;
                    }
                }
                // Both a fresh entry and resume point 1 run the second call. Resume point 2 goes
                // straight to the epilogue.
                if (resumePoint <= 1)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C74E0u, 3, true);
                    // R0 for the second call is rebuilt from R4, since R0 after the first call
                    // holds whatever that callee left there.
                    uint tmp5 = ctx.R4;
                    uint tmp6 = 0u;
                    uint tmp7 = tmp5 + tmp6;
                    ctx.N = (int)tmp7 < 0;
                    ctx.Z = tmp7 == 0u;
                    ctx.C = tmp7 < tmp5;
                    ctx.V = (int)((tmp5 ^ tmp7) & (tmp6 ^ tmp7)) < 0;
                    ctx.R0 = tmp7;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799Cu, true);
                    // Return address past the second call, with bit 0 marking Thumb. It matches
                    // the call site recorded next.
                    ctx.R14 = 0x020C74F7u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020C74F6u);
                    Funcs.FUN_0205799C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C74F6u))
                    {
                        return;
                    }
                }
                // The epilogue moves r4 into R0 a third time, so the result is the incoming r0
                // whichever resume point was used.
                NTRModern.ARM9.Scheduler.Cycles += 0x1u + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C74E0u, 2, true);
                uint tmp8 = ctx.R4;
                uint tmp9 = 0u;
                uint tmp10 = tmp8 + tmp9;
                ctx.N = (int)tmp10 < 0;
                ctx.Z = tmp10 == 0u;
                ctx.C = tmp10 < tmp8;
                ctx.V = (int)((tmp8 ^ tmp10) & (tmp9 ^ tmp10)) < 0;
                ctx.R0 = tmp10;
                uint addr5 = ctx.R13;
                uint addr6 = addr5;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr6);
                uint val3 = NTRModern.ARM9.Memory.Read32(addr6 + 0x4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr6, 2, false);
                ctx.R13 = addr5 + 0x8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(val3, (val3 & 1u) != 0);
                if ((val3 & ~1u) != retaddr_020C74E8)
                {
                    // The checked range spans this routine's body, 0x020C74EA to 0x020C74F8, and
                    // the pop at 0x020C74F8 is reported.
                    if ((val3 & ~1u) >= (0x020C74EA) && (val3 & ~1u) <= (0x020C74F8))
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C74E8", 0x020C74F8u, val3);
                    }
                    uint val5 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, val3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, val5, retaddr_020C74E8);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((val3 & 1u) << 5) & 0x00000020u), 0xFF);
            }

            /// <summary>
            /// A leaf routine that puts 1 in r0 and returns through lr, with no stack use and no
            /// calls.
            /// </summary>
            public static void FUN_020C74FC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020C74FCu);
                // retaddr = r14 with thumb bit cleared
                uint retaddr_020C74FC = ctx.R14 & ~1u;
                // mov r0, #0x1
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C74E0u, 2, true);
                // Branching when an event or too many cycles have passed.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C74FCu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C74FCu);
                }
                // A move of a constant updates only N and Z, leaving C and V as they were. With 1,
                // both N and Z are false.
                uint val3 = 0x1u;
                ctx.N = (int)val3 < 0;
                ctx.Z = val3 == 0u;
                ctx.R0 = val3;
                // The return target is lr itself rather than a popped value, so the check below
                // normally matches.
                uint val5 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(val5, (val5 & 1u) != 0);
                if ((val5 & ~1u) != retaddr_020C74FC)
                {
                    // The range is the single halfword 0x020C74FE, the address of the return
                    // instruction.
                    if ((val5 & ~1u) >= (0x020C74FE) && (val5 & ~1u) <= (0x020C74FE))
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C74FC", 0x020C74FEu, val5);
                    }
                    uint val6 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, val5);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, val6, retaddr_020C74FC);
                }
                // On the normal path R14 still equals val5, so bit 0 of the caller's lr decides
                // the Thumb bit.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u) << 5) & 0x00000020u), 0xFF);
            }
        }
    }
}
