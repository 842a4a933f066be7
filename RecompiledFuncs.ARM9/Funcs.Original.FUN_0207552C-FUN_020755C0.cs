/*
 * Six recompiled ARM9 Thumb routines that each take an object address in R0, run a callee on that
 * address plus 4, and hand the same address back in R0. FUN_0207552C and FUN_0207556C also write
 * constants into the object's first word around a call to FUN_0202DFB8, and they fill offsets 0xA4
 * and 0xA8. The other four call FUN_0202E040, and the last two follow it with FUN_0205799C on the
 * object itself. Each keeps its saved registers in a stack frame in emulated memory and charges
 * cycles to Scheduler.Cycles. Each brackets every call with PushActiveCall and PopActiveCall, so
 * Recomp can unwind and later resume just after that call.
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
        /// Takes an object address in R0 and a value in R1, and returns with R0 holding that
        /// address. The first word is written before and after FUN_0202DFB8 runs on address+4, so
        /// 0x02104780 is what remains there. Offset +0xA4 ends as 0xFFFFFFFF and +0xA8 as the
        /// incoming R1.
        /// </summary>
        public static void FUN_0207552C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207552Cu);
            // Bit 0 is cleared so the popped return address can be compared with it whatever its
            // Thumb bit.
            uint savedReturn = ctx.R14 & ~1u;
            // A pending resume naming 0x207553C, the point just after the call, skips the prologue
            // and the call and continues below with registers as ctx holds them. Any other pending
            // resume, or none, runs the function from its start.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x207553Cu)))
            {
                // The fetch cost of the entry block is added before the event check, so an event
                // that becomes due within this block is handled first.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2075520u, 8, thumb: true);
                Recomp.NoteBlock(ctx, 0x207552Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207552Cu); }
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__ - 16u;
                // R3, R4, R5 and LR are stored upward from SP-16, so once SP drops by 16 the saved
                // LR sits at SP+12, where the epilogue reads it back as the return target.
                Memory.Write32(spAddr__, ctx.R3);
                Memory.Write32(spAddr__ + 4, ctx.R4);
                Memory.Write32(spAddr__ + 8, ctx.R5);
                Memory.Write32(spAddr__ + 12, ctx.R14);
                // Four consecutive stores are charged less than four separate ones, so the amount
                // SequentialSaving returns for four words is taken off.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 4, true);
                ctx.R13 = spBase__ - 16u;
                // R5 keeps the object address and R4 the incoming R1 across the call. Both
                // registers were pushed above and are restored on exit.
                ctx.R5 = ctx.R0;
                // Only the cost of the literal-pool word read at 0x2075554 is charged here; the
                // word's value is written inline on the next line.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2075554u);
                ctx.R0 = 0x021047B0u;
                ctx.R4 = ctx.R1;
                // The object's first word holds this constant while FUN_0202DFB8 runs, and it is
                // replaced after the call.
                Memory.Write32(ctx.R5, ctx.R0);
                {
                    // Flag-setting add: C is the unsigned carry, set when the sum wraps below Rn.
                    // V is set when Rn and imm share a sign that the result lacks. For R5 =
                    // 0xFFFFFFFE the result is 2 with C set; for R5 = 0x7FFFFFFE it is 0x80000002
                    // with N and V set.
                    uint Rn = ctx.R5, imm = 4u;
                    uint result = Rn + imm;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < Rn;
                    ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DFB8u, thumb: true);
                // Bit 0 set marks a Thumb return to 0x207553C, the same address used as the resume
                // point.
                ctx.R14 = 0x207553Du;
                // The active-call entry is pushed just before the call and popped right after it,
                // so the chain stays balanced even when the callee starts an unwind.
                Recomp.PushActiveCall(0x207553Cu);
                Funcs.FUN_0202DFB8(ctx);
                Recomp.PopActiveCall();
                // During an unwind the function returns at once unless the unwind stops at this
                // return point. SP is not restored in that case, and the pushed frame stays in
                // emulated memory.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207553Cu))
                {
                    return;
                }
            }
            // The cost of all remaining instructions is added in one sum, plus 1, before any of
            // them runs.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2075520u, 2, thumb: true) + CPUTiming.FetchCycles(0x2075540u, 10, thumb: true);
            // Clearing R1 and then inverting it gives 0xFFFFFFFF, which is stored at object+0xA4.
            ctx.R1 = 0u;
            ctx.R0 = ctx.R5;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R0 + 0xa4u;
            Memory.Write32(ctx.R0, ctx.R1);
            // Another literal-pool read: this constant overwrites the one stored in the first word
            // before the call.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2075558u);
            ctx.R0 = 0x02104780u;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xa8u;
            // R4 was set from the caller's R1 before the call and is now stored at object+0xA8.
            Memory.Write32(ctx.R0, ctx.R4);
            {
                // Adding 0 copies the object address into R0 as the return value. N comes from bit
                // 31 and Z is set only for address 0. C and V always end clear.
                uint Rn = ctx.R5, imm = 0u;
                uint result = Rn + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < Rn;
                ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            uint target__;
            {
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__;
                // Pops in the same order as the push. R3 to R5 are restored, and the saved LR
                // becomes the jump target instead of going to a register.
                ctx.R3 = Memory.Read32(spAddr__);
                ctx.R4 = Memory.Read32(spAddr__ + 4);
                ctx.R5 = Memory.Read32(spAddr__ + 8);
                target__ = Memory.Read32(spAddr__ + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 4, false);
                // SP returns to its value at entry, so the frame is released before any jump
                // below.
                ctx.R13 = spBase__ + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(target__, (target__ & 1u) != 0u);
                // The usual case is a target equal to the saved return, which falls straight
                // through to the CPSR update. Any other target is handled as an indirect jump.
                if ((target__ & ~1u) != savedReturn)
                {
                    // Unsigned wrap-around turns this into one range test. Targets 0x207552E
                    // through 0x207555B, inside this routine, throw a JumpError naming the pop
                    // site 0x2075552. For example, 0x2075540 gives 0x12, under 46. A target below
                    // 0x207552E wraps to a large value and passes.
                    if ((target__ & ~1u) - 0x207552Eu < 46u) { throw Recomp.JumpError("FUN_0207552C", 0x2075552u, target__); }
                    // R14 is captured before IndirectJump runs, and TailJump receives it together
                    // with the saved return.
                    uint nextReturn__ = ctx.R14;
                    Recomp.IndirectJump(ctx, target__);
                    Recomp.TailJump(ctx, nextReturn__, savedReturn);
                }
            }
            // Bit 0 of the return address decides the T bit (0x20) of CPSR. Bit 0 set leaves the
            // core in Thumb state, and all other CPSR bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target__ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R4 and LR, calls FUN_0202E040 with R0 set to the object address plus 4, and
        /// returns the original address in R0. Nothing in the object is written directly here.
        /// </summary>
        public static void FUN_0207555C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207555Cu);
            uint savedReturn = ctx.R14 & ~1u;
            // The only resume point is 0x2075566, just after the single call; taking it skips the
            // push and the call.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x2075566u)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2075540u, 2, thumb: true) + CPUTiming.FetchCycles(0x2075560u, 3, thumb: true);
                Recomp.NoteBlock(ctx, 0x207555Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207555Cu); }
                // Two-word frame: R4 at SP and LR at SP+4, matching the pop in the epilogue.
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__ - 8u;
                Memory.Write32(spAddr__, ctx.R4);
                Memory.Write32(spAddr__ + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 2, true);
                ctx.R13 = spBase__ - 8u;
                // R4 keeps the object address across the call so it can be returned afterwards.
                ctx.R4 = ctx.R0;
                {
                    uint Rn = ctx.R4, imm = 4u;
                    uint result = Rn + imm;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < Rn;
                    ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, thumb: true);
                // The return address 0x2075567 is 0x2075566 with the Thumb bit set, matching the
                // resume point.
                ctx.R14 = 0x2075567u;
                Recomp.PushActiveCall(0x2075566u);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2075566u))
                {
                    return;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2075560u, 2, thumb: true);
            {
                // R0 is set from R4 again, so the caller gets the object address and not the value
                // R0 held after FUN_0202E040.
                uint Rn = ctx.R4, imm = 0u;
                uint result = Rn + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < Rn;
                ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            uint target__;
            {
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__;
                ctx.R4 = Memory.Read32(spAddr__);
                target__ = Memory.Read32(spAddr__ + 4);
                // Two sequential loads earn the saving for two words, matching the two-word push.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 2, false);
                ctx.R13 = spBase__ + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target__, (target__ & 1u) != 0u);
                if ((target__ & ~1u) != savedReturn)
                {
                    // Same wrap-around range test: targets 0x207555E through 0x2075569 throw. For
                    // example, 0x2075560 gives 2, under 12.
                    if ((target__ & ~1u) - 0x207555Eu < 12u) { throw Recomp.JumpError("FUN_0207555C", 0x2075568u, target__); }
                    uint nextReturn__ = ctx.R14;
                    Recomp.IndirectJump(ctx, target__);
                    Recomp.TailJump(ctx, nextReturn__, savedReturn);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target__ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Same steps as FUN_0207552C with other constants. The first word gets 0x02104760 before
        /// FUN_0202DFB8 and 0x02104770 after it. Offset +0xA4 ends as 0xFFFFFFFF, +0xA8 as the
        /// incoming R1, and R0 returns the object address.
        /// </summary>
        public static void FUN_0207556C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207556Cu);
            uint savedReturn = ctx.R14 & ~1u;
            // A resume at 0x207557C, just after the call, skips the push, the first constant store
            // and the call.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x207557Cu)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2075560u, 8, thumb: true);
                Recomp.NoteBlock(ctx, 0x207556Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207556Cu); }
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__ - 16u;
                Memory.Write32(spAddr__, ctx.R3);
                Memory.Write32(spAddr__ + 4, ctx.R4);
                Memory.Write32(spAddr__ + 8, ctx.R5);
                Memory.Write32(spAddr__ + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 4, true);
                ctx.R13 = spBase__ - 16u;
                ctx.R5 = ctx.R0;
                // Only the cost of the literal word at 0x2075594 is charged; its value appears
                // inline below.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2075594u);
                ctx.R0 = 0x02104760u;
                ctx.R4 = ctx.R1;
                Memory.Write32(ctx.R5, ctx.R0);
                {
                    uint Rn = ctx.R5, imm = 4u;
                    uint result = Rn + imm;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < Rn;
                    ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DFB8u, thumb: true);
                ctx.R14 = 0x207557Du;
                Recomp.PushActiveCall(0x207557Cu);
                Funcs.FUN_0202DFB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207557Cu))
                {
                    return;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2075560u, 2, thumb: true) + CPUTiming.FetchCycles(0x2075580u, 10, thumb: true);
            ctx.R1 = 0u;
            ctx.R0 = ctx.R5;
            // Inverting the cleared R1 gives 0xFFFFFFFF for object+0xA4.
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R0 + 0xa4u;
            Memory.Write32(ctx.R0, ctx.R1);
            // The literal read at 0x2075598 supplies the constant that replaces the first word.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2075598u);
            ctx.R0 = 0x02104770u;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xa8u;
            Memory.Write32(ctx.R0, ctx.R4);
            {
                uint Rn = ctx.R5, imm = 0u;
                uint result = Rn + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < Rn;
                ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            uint target__;
            {
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__;
                ctx.R3 = Memory.Read32(spAddr__);
                ctx.R4 = Memory.Read32(spAddr__ + 4);
                ctx.R5 = Memory.Read32(spAddr__ + 8);
                target__ = Memory.Read32(spAddr__ + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 4, false);
                ctx.R13 = spBase__ + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(target__, (target__ & 1u) != 0u);
                if ((target__ & ~1u) != savedReturn)
                {
                    // Targets 0x207556E through 0x207559B throw a JumpError naming 0x2075592.
                    // Lower targets wrap to large values and pass.
                    if ((target__ & ~1u) - 0x207556Eu < 46u) { throw Recomp.JumpError("FUN_0207556C", 0x2075592u, target__); }
                    uint nextReturn__ = ctx.R14;
                    Recomp.IndirectJump(ctx, target__);
                    Recomp.TailJump(ctx, nextReturn__, savedReturn);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target__ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Same shape as FUN_0207555C: FUN_0202E040 runs on object+4, and R0 is reset to the object
        /// address before return.
        /// </summary>
        public static void FUN_0207559C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207559Cu);
            uint savedReturn = ctx.R14 & ~1u;
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x20755A6u)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2075580u, 2, thumb: true) + CPUTiming.FetchCycles(0x20755A0u, 3, thumb: true);
                Recomp.NoteBlock(ctx, 0x207559Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x207559Cu); }
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__ - 8u;
                Memory.Write32(spAddr__, ctx.R4);
                Memory.Write32(spAddr__ + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 2, true);
                ctx.R13 = spBase__ - 8u;
                ctx.R4 = ctx.R0;
                {
                    uint Rn = ctx.R4, imm = 4u;
                    uint result = Rn + imm;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < Rn;
                    ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, thumb: true);
                // The Thumb return address 0x20755A7 pairs with the resume point 0x20755A6 checked
                // above.
                ctx.R14 = 0x20755A7u;
                Recomp.PushActiveCall(0x20755A6u);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20755A6u))
                {
                    return;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20755A0u, 2, thumb: true);
            {
                uint Rn = ctx.R4, imm = 0u;
                uint result = Rn + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < Rn;
                ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            uint target__;
            {
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__;
                ctx.R4 = Memory.Read32(spAddr__);
                target__ = Memory.Read32(spAddr__ + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 2, false);
                ctx.R13 = spBase__ + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target__, (target__ & 1u) != 0u);
                if ((target__ & ~1u) != savedReturn)
                {
                    // Targets 0x207559E through 0x20755A9 throw a JumpError naming 0x20755A8.
                    if ((target__ & ~1u) - 0x207559Eu < 12u) { throw Recomp.JumpError("FUN_0207559C", 0x20755A8u, target__); }
                    uint nextReturn__ = ctx.R14;
                    Recomp.IndirectJump(ctx, target__);
                    Recomp.TailJump(ctx, nextReturn__, savedReturn);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target__ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_0202E040 on object+4 and then FUN_0205799C on the object itself, returning the
        /// object address in R0. R4 carries that address across both calls.
        /// </summary>
        public static void FUN_020755AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20755ACu);
            uint savedReturn = ctx.R14 & ~1u;
            // resumePoint records how much to skip. 0 runs everything, 1 resumes after the first
            // call at 0x20755B6, and 2 resumes after the second at 0x20755BC. A pending resume
            // matching neither address leaves 0.
            int resumePoint = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20755B6u))
                {
                    resumePoint = 1;
                }
                else if (Recomp.TakePendingResume(0x20755BCu))
                {
                    resumePoint = 2;
                }
            }
            // Each block is guarded by resumePoint < n. A resume after the first call skips only
            // this block, and one after the second skips both.
            if (resumePoint < 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20755A0u, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x20755ACu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20755ACu); }
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__ - 8u;
                Memory.Write32(spAddr__, ctx.R4);
                Memory.Write32(spAddr__ + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 2, true);
                ctx.R13 = spBase__ - 8u;
                ctx.R4 = ctx.R0;
                {
                    uint Rn = ctx.R4, imm = 4u;
                    uint result = Rn + imm;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < Rn;
                    ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, thumb: true);
                ctx.R14 = 0x20755B7u;
                Recomp.PushActiveCall(0x20755B6u);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                // An unwind stopping elsewhere returns here, so FUN_0205799C is not reached.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20755B6u))
                {
                    return;
                }
            }
            if (resumePoint < 2)
            {
                // The second block adds its fetch cost but has no NoteBlock or event check; those
                // run only in the entry block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20755A0u, 3, thumb: true);
                {
                    // R0 is set from R4, so FUN_0205799C receives the object address rather than
                    // whatever R0 held after the first call.
                    uint Rn = ctx.R4, imm = 0u;
                    uint result = Rn + imm;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < Rn;
                    ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, thumb: true);
                ctx.R14 = 0x20755BDu;
                Recomp.PushActiveCall(0x20755BCu);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                // The same unwind test applies, with 0x20755BC as this call's resume point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20755BCu))
                {
                    return;
                }
            }
            // Code after the second call runs in every path, including both resume cases.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20755A0u, 2, thumb: true);
            {
                uint Rn = ctx.R4, imm = 0u;
                uint result = Rn + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < Rn;
                ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            uint target__;
            {
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__;
                ctx.R4 = Memory.Read32(spAddr__);
                target__ = Memory.Read32(spAddr__ + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 2, false);
                ctx.R13 = spBase__ + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target__, (target__ & 1u) != 0u);
                if ((target__ & ~1u) != savedReturn)
                {
                    // Targets 0x20755AE through 0x20755BF throw; for example, 0x20755B6 gives 8,
                    // under 18.
                    if ((target__ & ~1u) - 0x20755AEu < 18u) { throw Recomp.JumpError("FUN_020755AC", 0x20755BEu, target__); }
                    uint nextReturn__ = ctx.R14;
                    Recomp.IndirectJump(ctx, target__);
                    Recomp.TailJump(ctx, nextReturn__, savedReturn);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target__ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Same sequence as FUN_020755AC at other addresses: FUN_0202E040 on object+4, then
        /// FUN_0205799C on the object, with R0 returned as the object address.
        /// </summary>
        public static void FUN_020755C0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20755C0u);
            uint savedReturn = ctx.R14 & ~1u;
            // Resume points are 0x20755CA after the first call (1) and 0x20755D0 after the second
            // (2). Any other pending resume leaves 0 and runs from the start.
            int resumePoint = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20755CAu))
                {
                    resumePoint = 1;
                }
                else if (Recomp.TakePendingResume(0x20755D0u))
                {
                    resumePoint = 2;
                }
            }
            if (resumePoint < 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20755C0u, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x20755C0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20755C0u); }
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__ - 8u;
                Memory.Write32(spAddr__, ctx.R4);
                Memory.Write32(spAddr__ + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 2, true);
                ctx.R13 = spBase__ - 8u;
                ctx.R4 = ctx.R0;
                {
                    uint Rn = ctx.R4, imm = 4u;
                    uint result = Rn + imm;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < Rn;
                    ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, thumb: true);
                ctx.R14 = 0x20755CBu;
                Recomp.PushActiveCall(0x20755CAu);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20755CAu))
                {
                    return;
                }
            }
            // Entered both on a fresh run and on a resume after the first call. In the second case
            // R4 must already hold the object address in ctx.
            if (resumePoint < 2)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20755C0u, 3, thumb: true);
                {
                    uint Rn = ctx.R4, imm = 0u;
                    uint result = Rn + imm;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < Rn;
                    ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                    ctx.R0 = result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, thumb: true);
                ctx.R14 = 0x20755D1u;
                Recomp.PushActiveCall(0x20755D0u);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20755D0u))
                {
                    return;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20755C0u, 2, thumb: true);
            {
                uint Rn = ctx.R4, imm = 0u;
                uint result = Rn + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < Rn;
                ctx.V = (int)((Rn ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            uint target__;
            {
                uint spBase__ = ctx.R13;
                uint spAddr__ = spBase__;
                ctx.R4 = Memory.Read32(spAddr__);
                target__ = Memory.Read32(spAddr__ + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr__, 2, false);
                ctx.R13 = spBase__ + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(target__, (target__ & 1u) != 0u);
                if ((target__ & ~1u) != savedReturn)
                {
                    // Targets 0x20755C2 through 0x20755D3 throw a JumpError naming 0x20755D2.
                    // Lower targets wrap and pass.
                    if ((target__ & ~1u) - 0x20755C2u < 18u) { throw Recomp.JumpError("FUN_020755C0", 0x20755D2u, target__); }
                    uint nextReturn__ = ctx.R14;
                    Recomp.IndirectJump(ctx, target__);
                    Recomp.TailJump(ctx, nextReturn__, savedReturn);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((target__ & 1u) << 5), 0xFF);
        }
    }
}
