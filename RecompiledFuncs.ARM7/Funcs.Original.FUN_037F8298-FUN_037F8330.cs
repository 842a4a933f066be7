/*
 * Each method runs a short ARM7 stub at the address in its name. It charges cycles to the shared
 * NTRModern.ARM7.Scheduler.Cycles counter, works out a jump target, and hands control there.
 * Eleven of the stubs read the target from the word at entry+8, and two place a constant in R12.
 * The target is then compared with the caller's return address: a match ends the method as a
 * return, entry+4 runs the jump step again, any other address inside the stub throws
 * Recomp.JumpError, and anything else goes through Recomp.IndirectJump and then Recomp.TailJump.
 * On exit, every method copies bit 0 of R14 into CPSR bit 5.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 37f8298 (size 0xc)
            public static void FUN_037F8298(RecompContext ctx)
            {
                // Entry is recorded first, so it is noted even when a pending resume skips the
                // prologue block below.
                Recomp.NoteEntry(0x37f8298);
                // Bit 0 is cleared so the later comparison ignores the ARM/Thumb state bit. A
                // caller R14 of 0x02001235 and a target of 0x02001234 then count as the same
                // return address.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // TakePendingResume is only called when HasPendingResume is true. If it accepts
                // 0x37f829c, the resume point at entry+4, the prologue is skipped and its 6 cycles
                // are not charged.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f829c)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    // The event check comes after the 2-cycle charge, so an event falling due
                    // within this first block runs before the jump.
                    Recomp.NoteBlock(ctx, 0x37f8298); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f8298);
                    // These 4 cycles are added after the event check, so they count toward the
                    // next check rather than this one.
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                // The loop repeats only when the target is entry+4. Every other path reaches the
                // break, including after an outside jump returns.
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target is the last word of the 0xc-byte range starting at 0x37f8298. It
                    // is read again on every pass, so a changed value is seen on a rerun.
                    uint __t0 = Loads.Word(0x037f82a0u);
                    // The jump cost depends on the loaded value. False is passed as the state
                    // flag, unlike the R12 stubs, which pass the target's bit 0.
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    // A target equal to the cleared return address is treated as a plain return:
                    // the loop breaks without any IndirectJump.
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        // A target of 0x037f829c lands on this stub's own jump step, so the loop
                        // runs another pass and charges its cycles again.
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f829cu) continue;
                        // The unsigned subtraction makes this a range test covering masked targets
                        // 0x037f829a to 0x037f829f. Anything below 0x037f829a wraps to a huge
                        // value and passes through. Since masked targets are even and 0x037f829c
                        // was already taken above, only 0x037f829a and 0x037f829e throw here.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f829au < 6u) throw Recomp.JumpError("FUN_037F8298", 0x037f829cu, __t0);
                        // R14 is captured before the jump so that TailJump receives the value it
                        // held before IndirectJump ran, along with the cleared return address.
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        // After TailJump, control reaches the break, so an outside jump never
                        // causes a second pass.
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                // CPSR bit 5, the ARM Thumb state flag, is cleared by the mask and then set from
                // bit 0 of R14 as it stands now. If a jump changed R14, this can differ from the
                // caller's original value.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f82a4 (size 0xc)
            public static void FUN_037F82A4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f82a4);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This stub resumes at 0x37f82a8, four bytes past its entry.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f82a8)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f82a4); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f82a4);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target comes from 0x037f82ac, entry+8, inside this stub's 12 bytes.
                    uint __t0 = Loads.Word(0x037f82acu);
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    // The comparison uses the masked target, so a Thumb-tagged word equal to the
                    // return address plus one still counts as a return.
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f82a8u) continue;
                        // For example, a masked target of 0x037f82aa gives 0x037f82aa - 0x037f82a6
                        // = 4, which is under 6, so it throws. A target of 0x037f82ac gives 6 and
                        // goes to IndirectJump.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f82a6u < 6u) throw Recomp.JumpError("FUN_037F82A4", 0x037f82a8u, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f82b0 (size 0xc)
            public static void FUN_037F82B0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f82b0);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // On a taken resume at 0x37f82b4, the event check at 0x37f82b0 is also skipped;
                // events are then next checked only by whatever runs after the jump.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f82b4)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f82b0); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f82b0);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target is read from 0x037f82b8.
                    uint __t0 = Loads.Word(0x037f82b8u);
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f82b4u) continue;
                        // The window is 0x037f82b2 to 0x037f82b7. The error reports 0x037f82b4 as
                        // the jump site together with the loaded value.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f82b2u < 6u) throw Recomp.JumpError("FUN_037F82B0", 0x037f82b4u, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f82bc (size 0xc)
            public static void FUN_037F82BC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f82bc);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This stub resumes at 0x37f82c0.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f82c0)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f82bc); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f82bc);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target is read from 0x037f82c4 on each pass.
                    uint __t0 = Loads.Word(0x037f82c4u);
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f82c0u) continue;
                        // For example, a masked target of 0x037f82be gives 0, so it throws, while
                        // 0x037f82bc wraps to 0xFFFFFFFE and goes to IndirectJump.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f82beu < 6u) throw Recomp.JumpError("FUN_037F82BC", 0x037f82c0u, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f82c8 (size 0xc)
            public static void FUN_037F82C8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f82c8);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This stub resumes at 0x37f82cc.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f82cc)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f82c8); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f82c8);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target is read from 0x037f82d0.
                    uint __t0 = Loads.Word(0x037f82d0u);
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f82ccu) continue;
                        // The window is 0x037f82ca to 0x037f82cf, with 0x037f82cc already handled
                        // by the continue above.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f82cau < 6u) throw Recomp.JumpError("FUN_037F82C8", 0x037f82ccu, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f82d4 (size 0xc)
            public static void FUN_037F82D4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f82d4);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This stub resumes at 0x37f82d8.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f82d8)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f82d4); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f82d4);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target is read from 0x037f82dc.
                    uint __t0 = Loads.Word(0x037f82dcu);
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f82d8u) continue;
                        // The window is 0x037f82d6 to 0x037f82db.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f82d6u < 6u) throw Recomp.JumpError("FUN_037F82D4", 0x037f82d8u, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f82e0 (size 0xc)
            public static void FUN_037F82E0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f82e0);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This stub resumes at 0x37f82e4.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f82e4)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f82e0); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f82e0);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target is read from 0x037f82e8.
                    uint __t0 = Loads.Word(0x037f82e8u);
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f82e4u) continue;
                        // The window is 0x037f82e2 to 0x037f82e7. Entry itself, 0x037f82e0, wraps
                        // to a large value and is sent to IndirectJump rather than thrown.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f82e2u < 6u) throw Recomp.JumpError("FUN_037F82E0", 0x037f82e4u, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f82ec (size 0xc)
            public static void FUN_037F82EC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f82ec);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This stub resumes at 0x37f82f0.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f82f0)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f82ec); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f82ec);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target is read from 0x037f82f4.
                    uint __t0 = Loads.Word(0x037f82f4u);
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f82f0u) continue;
                        // The window is 0x037f82ee to 0x037f82f3.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f82eeu < 6u) throw Recomp.JumpError("FUN_037F82EC", 0x037f82f0u, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f82f8 (size 0xc)
            public static void FUN_037F82F8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f82f8);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This stub resumes at 0x37f82fc.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f82fc)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f82f8); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f82f8);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target is read from 0x037f8300.
                    uint __t0 = Loads.Word(0x037f8300u);
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f82fcu) continue;
                        // The window is 0x037f82fa to 0x037f82ff.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f82fau < 6u) throw Recomp.JumpError("FUN_037F82F8", 0x037f82fcu, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f8304 (size 0x10)
            public static void FUN_037F8304(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f8304);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This 0x10-byte stub still resumes at entry+4, 0x37f8308.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f8308)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f8304); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f8304);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    // Each pass charges 8 cycles here, against 4 in the stubs that load their
                    // target.
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    // The target is a constant written to R12, so R12 keeps holding it after the
                    // method returns or jumps.
                    ctx.R12 = 0x027E0001u;
                    uint __t0 = ctx.R12;
                    // Here the state flag for JumpCycles is the target's bit 0, which is set in
                    // 0x027E0001.
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, (__t0 & 1u) != 0u);
                    // The masked target 0x027E0000 is compared with the caller's cleared R14, so a
                    // caller returning there ends the method without a jump.
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f8308u) continue;
                        // The window grows to 14 bytes, 0x037f8306 to 0x037f8313, to cover the
                        // 0x10-byte stub. Subtracting 0x037f8306 from 0x027E0000 wraps, so this
                        // constant never throws. The reported site is 0x037f830c, not the resume
                        // point.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f8306u < 14u) throw Recomp.JumpError("FUN_037F8304", 0x037f830cu, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f8314 (size 0x10)
            public static void FUN_037F8314(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f8314);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This stub resumes at 0x37f8318.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f8318)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f8314); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f8314);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    // Bit 0 of this constant is set, so the masked target becomes 0x027E0ED4.
                    ctx.R12 = 0x027E0ED5u;
                    uint __t0 = ctx.R12;
                    // JumpCycles receives true here, because 0x027E0ED5 & 1 is 1.
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, (__t0 & 1u) != 0u);
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f8318u) continue;
                        // The window is 0x037f8316 to 0x037f8323. The target 0x027E0ED4 wraps
                        // below it and goes to IndirectJump unless it equals the return address.
                        // The reported site is 0x037f831c.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f8316u < 14u) throw Recomp.JumpError("FUN_037F8314", 0x037f831cu, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f8324 (size 0xc)
            public static void FUN_037F8324(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f8324);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This stub resumes at 0x37f8328.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f8328)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f8324); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f8324);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target is read from 0x037f832c.
                    uint __t0 = Loads.Word(0x037f832cu);
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f8328u) continue;
                        // The window is 0x037f8326 to 0x037f832b.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f8326u < 6u) throw Recomp.JumpError("FUN_037F8324", 0x037f8328u, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            // 37f8330 (size 0xc)
            public static void FUN_037F8330(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37f8330);
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                // This stub resumes at 0x37f8334.
                if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x37f8334)))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x37f8330); if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37f8330);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
                while (true)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    // The target is read from 0x037f8338, the last word of this stub.
                    uint __t0 = Loads.Word(0x037f8338u);
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(__t0, false);
                    if ((__t0 & 0xFFFFFFFEu) != returnAddress)
                    {
                        if ((__t0 & 0xFFFFFFFEu) == 0x037f8334u) continue;
                        // The window is 0x037f8332 to 0x037f8337; for example, 0x037f8336 gives 4
                        // and throws.
                        if ((__t0 & 0xFFFFFFFEu) - 0x037f8332u < 6u) throw Recomp.JumpError("FUN_037F8330", 0x037f8334u, __t0);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, __t0);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                    }
                    break;
                }
                // As in every stub here, CPSR bit 5 is updated last, after any jump and TailJump
                // have finished.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
        }
    }
}
