using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Writes R0 to protection-region register 6 and returns. Pending events are handled before
        /// the write happens.
        /// </summary>
        public static void FUN_020040C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020040C4);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            // Both instructions lie in the 32-byte line starting at 0x020040C0, so a single fetch
            // of 2 is charged there.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020040C0, 2, false); // fetch at 2=N (end)
            Recomp.NoteBlock(ctx, 0x020040C4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x020040C4);

            // 0x020040C4: MCR p15, #0, r0, c6, c6, #0  ; prot[6] = r0
            NTRModern.ARM9.CP15.Write(0, 6, 6, 0, ctx.R0);


            // 0x020040C8: BX r14                   ; goto r14
            {
                uint _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                // Returning to the R14 captured on entry needs no routing. A different target goes
                // through the checks below.
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    // A target inside this routine after its first halfword cannot be entered and
                    // raises an error. The entry address itself is allowed.
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x020040C6 && (_bx_t1_ & 0xFFFFFFFE) < 0x020040CC)
                        throw Recomp.JumpError("FUN_020040C4", 0x020040C8, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }

        /// <summary>
        /// Writes R0 to protection-region register 7; it has the same shape as the region 6 writer.
        /// </summary>
        public static void FUN_020040CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020040CC);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020040C0, 2, false); // fetch at 2=N (end)
            Recomp.NoteBlock(ctx, 0x020040CC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x020040CC);

            // 0x020040CC: MCR p15, #0, r0, c6, c7, #0  ; prot[7] = r0
            NTRModern.ARM9.CP15.Write(0, 6, 7, 0, ctx.R0);


            // 0x020040D0: BX r14                   ; goto r14
            {
                uint _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x020040CE && (_bx_t1_ & 0xFFFFFFFE) < 0x020040D4)
                        throw Recomp.JumpError("FUN_020040CC", 0x020040D0, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }

        /// <summary>
        /// Reads protection-region register 0 into R0. The readers from here to 0x0200410C differ
        /// only in the register number and the fetch lines charged.
        /// </summary>
        public static void FUN_020040D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020040D4);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020040C0, 2, false); // fetch at 2=N (end)
            Recomp.NoteBlock(ctx, 0x020040D4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x020040D4);

            // 0x020040D4: MRC p15, #0, r0, c6, c0, #0  ; r0 = prot[0]
            ctx.R0 = NTRModern.ARM9.CP15.Read(0, 6, 0, 0);


            // 0x020040D8: BX r14                   ; goto r14
            {
                uint _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x020040D6 && (_bx_t1_ & 0xFFFFFFFE) < 0x020040DC)
                        throw Recomp.JumpError("FUN_020040D4", 0x020040D8, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }

        public static void FUN_020040DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020040DC);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            // This routine straddles two 32-byte lines: 0x020040DC lies in the line at 0x020040C0
            // and 0x020040E0 in the next one, so each line is charged one fetch.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020040C0, 1, false) + CPUTiming.FetchCycles(0x020040E0, 1, false); // fetch at 1 (mid); fetch at 1 (mid)
            Recomp.NoteBlock(ctx, 0x020040DC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x020040DC);

            // 0x020040DC: MRC p15, #0, r0, c6, c1, #0  ; r0 = prot[1]
            ctx.R0 = NTRModern.ARM9.CP15.Read(0, 6, 1, 0);


            // 0x020040E0: BX r14                   ; goto r14
            {
                uint _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x020040DE && (_bx_t1_ & 0xFFFFFFFE) < 0x020040E4)
                        throw Recomp.JumpError("FUN_020040DC", 0x020040E0, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }

        public static void FUN_020040E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020040E4);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020040E0, 2, false); // fetch at 2=N (end)
            Recomp.NoteBlock(ctx, 0x020040E4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x020040E4);

            // 0x020040E4: MRC p15, #0, r0, c6, c2, #0  ; r0 = prot[2]
            ctx.R0 = NTRModern.ARM9.CP15.Read(0, 6, 2, 0);


            // 0x020040E8: BX r14                   ; goto r14
            {
                uint _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x020040E6 && (_bx_t1_ & 0xFFFFFFFE) < 0x020040EC)
                        throw Recomp.JumpError("FUN_020040E4", 0x020040E8, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }

        public static void FUN_020040EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020040EC);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020040E0, 2, false); // fetch at 2=N (end)
            Recomp.NoteBlock(ctx, 0x020040EC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x020040EC);

            // 0x020040EC: MRC p15, #0, r0, c6, c3, #0  ; r0 = prot[3]
            ctx.R0 = NTRModern.ARM9.CP15.Read(0, 6, 3, 0);


            // 0x020040F0: BX r14                   ; goto r14
            {
                uint _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x020040EE && (_bx_t1_ & 0xFFFFFFFE) < 0x020040F4)
                        throw Recomp.JumpError("FUN_020040EC", 0x020040F0, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }

        public static void FUN_020040F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020040F4);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020040E0, 2, false); // fetch at 2=N (end)
            Recomp.NoteBlock(ctx, 0x020040F4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x020040F4);

            // 0x020040F4: MRC p15, #0, r0, c6, c4, #0  ; r0 = prot[4]
            ctx.R0 = NTRModern.ARM9.CP15.Read(0, 6, 4, 0);


            // 0x020040F8: BX r14                   ; goto r14
            {
                uint _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x020040F6 && (_bx_t1_ & 0xFFFFFFFE) < 0x020040FC)
                        throw Recomp.JumpError("FUN_020040F4", 0x020040F8, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }

        public static void FUN_020040FC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020040FC);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            // 0x020040FC lies in the line at 0x020040E0 and 0x02004100 in the line at 0x02004100,
            // so one fetch is charged to each.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020040E0, 1, false) + CPUTiming.FetchCycles(0x02004100, 1, false); // fetch at 1 (mid); fetch at 1 (mid)
            Recomp.NoteBlock(ctx, 0x020040FC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x020040FC);

            // 0x020040FC: MRC p15, #0, r0, c6, c5, #0  ; r0 = prot[5]
            ctx.R0 = NTRModern.ARM9.CP15.Read(0, 6, 5, 0);


            // 0x02004100: BX r14                   ; goto r14
            {
                uint _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x020040FE && (_bx_t1_ & 0xFFFFFFFE) < 0x02004104)
                        throw Recomp.JumpError("FUN_020040FC", 0x02004100, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }

        public static void FUN_02004104(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02004104);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004100, 2, false); // fetch at 2=N (end)
            Recomp.NoteBlock(ctx, 0x02004104);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x02004104);

            // 0x02004104: MRC p15, #0, r0, c6, c6, #0  ; r0 = prot[6]
            ctx.R0 = NTRModern.ARM9.CP15.Read(0, 6, 6, 0);


            // 0x02004108: BX r14                   ; goto r14
            {
                uint _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x02004106 && (_bx_t1_ & 0xFFFFFFFE) < 0x0200410C)
                        throw Recomp.JumpError("FUN_02004104", 0x02004108, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }

        public static void FUN_0200410C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200410C);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004100, 2, false); // fetch at 2=N (end)
            Recomp.NoteBlock(ctx, 0x0200410C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x0200410C);

            // 0x0200410C: MRC p15, #0, r0, c6, c7, #0  ; r0 = prot[7]
            ctx.R0 = NTRModern.ARM9.CP15.Read(0, 6, 7, 0);


            // 0x02004110: BX r14                   ; goto r14
            {
                uint _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x0200410E && (_bx_t1_ & 0xFFFFFFFE) < 0x02004114)
                        throw Recomp.JumpError("FUN_0200410C", 0x02004110, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }

        /// <summary>
        /// Builds a value in R1 from R1 and R2 and passes it to FUN_02004078, with R3 and R14 saved
        /// on the stack around the call. The shift count is (R2 - 22) &gt;&gt; 1: R2 = 42 gives 10.
        /// R2 below 22 wraps to a large count, of which only the low byte is used. Bit 0 of R1 is
        /// always set before the call.
        /// </summary>
        public static void FUN_02004114(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02004114);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            // A pending resume at 0x02004138 means the call already ran, so the push, mask
            // arithmetic and call are skipped and execution starts at the POP. HasPendingResume is
            // tested first, so no resume is taken when none is pending.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02004138))
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004100, 3, false) + CPUTiming.FetchCycles(0x02004120, 6, false); // fetch at 3 (mid); fetch at 6 (mid)
                Recomp.NoteBlock(ctx, 0x02004114);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                    Recomp.HandleEvents(ctx, 0x02004114);

                // 0x02004114: PUSH {r3, r14}            ; [r13-] = [r3, r14]
                {
                    // Full-descending push: R3 goes to R13 - 8 and R14 to R13 - 4. The POP below
                    // reads them back from the same offsets.
                    uint _t0_ = ctx.R13; // STM lowest address
                    uint _t1_ = _t0_ - 8;
                    NTRModern.ARM9.Memory.Write32(_t1_, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(_t1_ + 4, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1_, 2, true);
                    ctx.R13 = _t0_ - 8; // STM writeback (full-descending)
                }


                // 0x02004118: SUB r3, r2, #0x16        ; r3 = r2 - 0x16
                ctx.R3 = ctx.R2 - 22;


                // 0x0200411C: MOV r12, #0x1000         ; r12 = 4096
                ctx.R12 = 4096;


                // 0x02004120: MVN r12, r12             ; r12 = 0xFFFFF000
                ctx.R12 = 0u - ctx.R12;


                // 0x02004124: MOV r3, r3, LSR #0x1     ; r3 = r3 >> 1
                ctx.R3 = ctx.R3 >> 1;


                // 0x02004128: AND r1, r1, r12, LSL r3  ; r1 = r1 & (r12 << r3) (Cycles: 1)
                ctx.R1 = ctx.R1 & Shifter.LSL(ctx.R12, ctx.R3 & 0xff);


                // 0x0200412C: ORR r1, r2, r1           ; r1 = r2 | r1
                ctx.R1 = ctx.R2 | ctx.R1;


                // 0x02004130: ORR r1, r1, #1           ; r1 = r1 | 1
                ctx.R1 = ctx.R1 | 1;


                // 0x02004134: BL #0x2004078            ; call FUN_02004078
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004078, false); // BL pipeline refill
                // R14 must hold the return address before the call, because the routines in this
                // file capture R14 at entry as their expected return.
                ctx.R14 = 0x02004138;
                // The active-call entry records 0x02004138 as the place to resume if the callee
                // unwinds. It is popped before the unwinding check.
                Recomp.PushActiveCall(0x02004138);
                Funcs.FUN_02004078(ctx);
                Recomp.PopActiveCall();
                // While unwinding, return unless the resume point is this return address; in that
                // case execution continues at the POP.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004138)) return; // unwinding
            }


            // 0x02004138: POP {r3, r14}            ; [r3, r13+] = [r13, r13+4]
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004120, 1, false); // LDM pipeline; fetch at 1 (mid)
            uint _bx_t1_;
            {
                uint _t0_ = ctx.R13; // LDM lowest address
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_t0_);
                uint _t1_ = NTRModern.ARM9.Memory.Read32(_t0_ + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0_, 2, false);
                ctx.R13 = _t0_ + 8;
                // The popped word, not R14, is the return target. It is compared with the R14
                // captured on entry.
                _bx_t1_ = _t1_;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                if ((_bx_t1_ & 0xFFFFFFFE) != _bx_target_0_)
                {
                    // This range covers the whole body after the entry, including the POP at
                    // 0x02004138.
                    if ((_bx_t1_ & 0xFFFFFFFE) >= 0x02004116 && (_bx_t1_ & 0xFFFFFFFE) < 0x0200413C)
                        throw Recomp.JumpError("FUN_02004114", 0x02004138, _bx_t1_);
                    uint _bx_addr_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _bx_t1_);
                    Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);
                }
            }
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_bx_t1_ & 1) * 0x20), 0xFF);
        }

        /// <summary>
        /// Loads the word at 0x02FFFD9C, keeps it only inside [0x02600000, 0x02800000) and stores
        /// the result at 0x02113D24. If that result is zero, it writes 0x02004180 to 0x02FFFD9C and
        /// 0x027FFD9C. The word at 0x02113D2C is always cleared.
        /// </summary>
        public static void FUN_0200413C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200413C);
            uint _bx_target_0_ = ctx.R14 & 0xFFFFFFFE;
            uint _bx_t1_;
            uint _bx_dest_;
            // A resume can enter at 0x02004150, 0x02004152 or 0x02004166, the same addresses the
            // return switch below maps to labels. Each label must stay at the step for its
            // address, or resumed state runs the wrong instruction.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02004150)) goto _ent55;
                if (Recomp.TakePendingResume(0x02004152)) goto _ent56;
                if (Recomp.TakePendingResume(0x02004166)) goto _ent114;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004120, 2, true) + CPUTiming.FetchCycles(0x02004140, 4, true); // fetch at 2 (mid); fetch at 4 (mid)
            Recomp.NoteBlock(ctx, 0x0200413C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) // may jump to event handler
                Recomp.HandleEvents(ctx, 0x0200413C);

            // r1 = MEM[0x02FFFD9C]
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004170);
            ctx.R0 = 0x02FFFD9Cu;
            ctx.R1 = Loads.Word(ctx.R0);


            // r0 = 0x02600000
            ctx.R0 = 38u;
            // 38 << 20 = 0x02600000, the inclusive lower bound.
            ctx.R0 = ctx.R0 << 20;


            // flags(r1 - r0)
            {
                uint _a_ = ctx.R1;
                uint _b_ = ctx.R0;
                // Unsigned compare: C is set when R1 >= 0x02600000, so a clear carry takes the
                // branch to the zeroing step.
                ctx.C = _a_ >= _b_;
            }


            if (!ctx.C)
            {
                // The target 0x02004150 is _ent55, which this path reaches by falling through.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004150, true); // branch taken: pipeline refill
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004140, 4, true); // fetch at 4 (mid)


                // r0 = 0x02800000
                ctx.R0 = 10u;
                // 10 << 22 = 0x02800000, the exclusive upper bound.
                ctx.R0 = ctx.R0 << 22;


                // flags(r1 - r0)
                {
                    uint _a_ = ctx.R1;
                    uint _b_ = ctx.R0;
                    ctx.C = _a_ >= _b_;
                }


                if (!ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004152, true); // branch taken: pipeline refill
                    goto _ent56;
                }
            }

        // Reached by falling through when the loaded word is below 0x02600000 or at least
        // 0x02800000. Only values in [0x02600000, 0x02800000) are stored unchanged: 0x02700000 is
        // kept, while 0x02500000 and 0x02900000 are both stored as 0.
        _ent55:
            // r1 = 0
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004140, 1, true); // fetch at 1 (mid)
            ctx.R1 = 0u;

        // Comparing with zero leaves C set and V clear for any R1, so only Z matters. The store
        // happens either way, and the branch then depends on whether the kept value is zero.
        _ent56:
            // MEM[0x02113D24] = r1; flags(r1 - 0)
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004140, 4, true); // fetch at 4 (mid)
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004174);
            ctx.R0 = 0x02113D24u;
            {
                uint _a_ = ctx.R1;
                uint _b_ = 0u;
                uint _r_ = _a_ - _b_;
                ctx.Z = _r_ == 0;
                ctx.C = _a_ >= _b_;
                ctx.V = (int)((_a_ ^ _b_) & (_a_ ^ _r_)) < 0;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);


            // Only a zero value writes 0x02004180 to the two words below. A nonzero value skips
            // straight to the final store.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004166, true); // branch taken: pipeline refill
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004140, 3, true) + CPUTiming.FetchCycles(0x02004160, 3, true); // fetch at 3 (mid); fetch at 3 (mid)


                // r2 = 0x02004180
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004178);
                ctx.R2 = 0x02004180u;


                // r1 = 0x02FFFD9C
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004170);
                ctx.R1 = 0x02FFFD9Cu;


                // r0 = 0xFF7FFFFF
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200417C);
                // Masking 0x02FFFD9C with this clears bit 23, so the second store goes to
                // 0x027FFD9C.
                ctx.R0 = 0xFF7FFFFFu;


                // MEM[r1] = r2
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);


                // r0 = r0 & r1
                ctx.R0 = ctx.R0 & ctx.R1;


                // MEM[r0] = r2
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R2);
            }

        _ent114:
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02004160, 4, true); // fetch at 4 (mid)
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004174);
                // R0 is reloaded because entry by resume or by the loop may bring any value in it.
                // The store below always writes 0 to 0x02113D24 + 8 = 0x02113D2C.
                ctx.R0 = 0x02113D24u;


                // r1 = 0 (flags set)
                {
                    uint _r_ = 0u;
                    ctx.N = (int)_r_ < 0;
                    ctx.Z = _r_ == 0;
                    ctx.R1 = _r_;
                }


                // MEM[r0 + 8] = r1
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 8, ctx.R1);


                // BX r14
                _bx_t1_ = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_bx_t1_, (_bx_t1_ & 1) != 0); // BX pipeline refill
                // Returning to the address R14 held on entry is the normal exit. Any other target
                // is routed below.
                if ((_bx_t1_ & 0xFFFFFFFE) == _bx_target_0_)
                    goto _return;
                _bx_dest_ = _bx_t1_ & 0xFFFFFFFE;
                // Targets that are resume points in this routine re-enter at the matching label.
                // 0x02004166 repeats the loop body, and any other address leaves the loop.
                switch (_bx_dest_)
                {
                    case 0x02004150: goto _ent55;
                    case 0x02004152: goto _ent56;
                }
            } while (_bx_dest_ == 0x02004166);

            // Any other target inside the body, from 0x0200413E to the end, cannot be entered and
            // raises an error. The entry address itself lies outside this range.
            if ((_bx_t1_ & 0xFFFFFFFE) >= 0x0200413E && (_bx_t1_ & 0xFFFFFFFE) < 0x02004180)
                throw Recomp.JumpError("FUN_0200413C", 0x0200416C, _bx_t1_);
            // Sent through the dispatcher, then handled as a tail jump against the return address
            // captured on entry.
            uint _bx_addr_ = ctx.R14;
            Recomp.IndirectJump(ctx, _bx_t1_);
            Recomp.TailJump(ctx, _bx_addr_, _bx_target_0_);

        _return:
            // BX epilogue: restore Thumb bit to caller's
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) * 0x20), 0xFF);
        }
    }
}
