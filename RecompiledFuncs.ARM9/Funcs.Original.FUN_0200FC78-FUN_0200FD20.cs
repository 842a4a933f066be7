/*
 * Runs two ARM9 Thumb routines against a shared RecompContext, the emulated memory and the
 * scheduler's cycle counter. FUN_0200FC78 takes a value in R0 and returns -1 unless it lies in 1
 * to 7. Otherwise it updates counters at fixed addresses, reads and may clear an entry of a word
 * table indexed by that value, may call through that entry, and returns 0. FUN_0200FD20 returns in
 * R0 the number of bytes before the first zero byte at R0. Both methods charge fetch, load and
 * jump cycles as they run, can start part-way through when the runtime holds a pending resume at
 * one of their addresses, and return through the saved link value, or jump indirectly when it is
 * not the caller's address.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs as a loop over a local pc: each switch case is one block of guest instructions, and
        /// a block sets pc and breaks to pick the next one. R3 to R7 and R14 are saved on the
        /// emulated stack at entry and restored by PopAndReturn, so callers see those registers
        /// unchanged. R5 holds the argument across all calls.
        /// </summary>
        public static void FUN_0200FC78(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200FC78u);
            // Caller's return address with the Thumb bit cleared; PopAndReturn treats a popped
            // address equal to this as a normal return.
            uint __returnTarget = (ctx.R14 & ~(1u)) >>> 0;
            uint pc = 0x0200FC78u;
            // When a resume is pending, the first listed address that TakePendingResume accepts
            // becomes the start block. If none is accepted, pc stays at the entry block.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FC84u))
                {
                    pc = 0x0200FC84u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FC8Au))
                {
                    pc = 0x0200FC8Au;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FC92u))
                {
                    pc = 0x0200FC92u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FCA2u))
                {
                    pc = 0x0200FCA2u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FCB8u))
                {
                    pc = 0x0200FCB8u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FCBEu))
                {
                    pc = 0x0200FCBEu;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FCC4u))
                {
                    pc = 0x0200FCC4u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FCC8u))
                {
                    pc = 0x0200FCC8u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FCDAu))
                {
                    pc = 0x0200FCDAu;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FCEAu))
                {
                    pc = 0x0200FCEAu;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FCF6u))
                {
                    pc = 0x0200FCF6u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FCFAu))
                {
                    pc = 0x0200FCFAu;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FD04u))
                {
                    pc = 0x0200FD04u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FD08u))
                {
                    pc = 0x0200FD08u;
                }
            }

            // Block starts that a popped return word may lead to inside this method. The
            // call-return points 0x0200FC92 and 0x0200FCBE are not listed, so PopAndReturn rejects
            // a popped value equal to them.
            static bool IsBranchTarget(uint target) =>
                target is 0x0200FC84u or 0x0200FC8Au or 0x0200FCA2u or 0x0200FCB8u
                    or 0x0200FCC4u or 0x0200FCC8u or 0x0200FCDAu or 0x0200FCEAu
                    or 0x0200FCF6u or 0x0200FCFAu or 0x0200FD04u or 0x0200FD08u;

            // Pops the six words pushed by the entry block and returns true when execution should
            // leave the method. It returns false when the popped address is a block start here,
            // after setting pc to that block. jumpSite is only passed on to JumpError.
            bool PopAndReturn(uint jumpSite)
            {
                // Restores R3 to R7 from the same offsets the entry block wrote them to. The sixth
                // word, at offset 20, holds the saved R14 and becomes the branch target t.
                uint __sp = ctx.R13;
                uint __spBase = __sp;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(__spBase);
                ctx.R4 = NTRModern.ARM9.Memory.Read32((__spBase) + (4u));
                ctx.R5 = NTRModern.ARM9.Memory.Read32((__spBase) + (8u));
                ctx.R6 = NTRModern.ARM9.Memory.Read32((__spBase) + (12u));
                ctx.R7 = NTRModern.ARM9.Memory.Read32((__spBase) + (16u));
                uint t = NTRModern.ARM9.Memory.Read32((__spBase) + (20u));
                // The multi-word transfer credits cycles back through SequentialSaving, as the
                // push does.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__spBase, 6, false);
                ctx.R13 = (__sp) + (24u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t, (t & 1u) != 0);
                uint target = t & ~(1u);
                // Bit 0 of t selects Thumb state. It is cleared before comparing, because
                // __returnTarget was cleared the same way.
                if (target != __returnTarget)
                {
                    if (IsBranchTarget(target))
                    {
                        pc = target;
                        return false;
                    }

                    // The unsigned subtraction checks whether target is in 0x0200FC7A up to but
                    // not including 0x0200FD20 (0x0200FC7A + 0xA6). Addresses below the start wrap
                    // to large values and fail the test. An address in that range that is not a
                    // block start cannot be continued and raises JumpError.
                    if (target - 0x0200FC7Au < 0xA6u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200FC78", jumpSite, t);
                    }

                    // Targets outside this method run through IndirectJump. TailJump then gets the
                    // R14 value read before that jump, together with this method's own return
                    // target.
                    uint __returnTarget2 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, t);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget2, __returnTarget);
                }

                // Sets the CPSR T bit (bit 5) from bit 0 of the popped return address.
                // All other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~(0x00000020u)) | ((t & 0x00000001u) << 5), 0xFF);
                return true;
            }

            // Loops until a block returns, either through PopAndReturn or when an unwinding call
            // is not resumed here.
            while (true)
            {
                switch (pc)
                {
                    // Entry block. Only this block checks for due scheduler events before running.
                    case 0x0200FC78u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FC60u, 0x4, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200FC78u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200FC78u);
                        }
                        uint sp = ctx.R13;
                        // Pushes R3 to R7 and R14 at 24 bytes below SP, lowest register at the
                        // lowest address, and then lowers SP by 24.
                        uint addr = (sp) - (24u);
                        NTRModern.ARM9.Memory.Write32(addr, ctx.R3);
                        NTRModern.ARM9.Memory.Write32((addr) + (4u), ctx.R4);
                        NTRModern.ARM9.Memory.Write32((addr) + (8u), ctx.R5);
                        NTRModern.ARM9.Memory.Write32((addr) + (12u), ctx.R6);
                        NTRModern.ARM9.Memory.Write32((addr) + (16u), ctx.R7);
                        NTRModern.ARM9.Memory.Write32((addr) + (20u), ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, true);
                        ctx.R13 = (sp) - (24u);
                        // Keeps the argument in R5, which later blocks read and which is restored
                        // on return.
                        ctx.R5 = ctx.R0;
                        uint tmp1 = ctx.R5;
                        uint tmp2 = (1u);
                        uint tmp0 = (tmp1) - (tmp2);
                        ctx.N = ((int)(tmp0)) < 0;
                        ctx.C = tmp1 >= tmp2;
                        ctx.V = ((int)(((tmp1 ^ tmp2) & (tmp1 ^ tmp0)))) < 0;
                        // N != V after subtracting 1 means the argument is signed-less than 1. For
                        // example, 0 or 0xFFFFFFFF go straight to the -1 return.
                        if (ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FC84u, true);
                            pc = 0x0200FC84u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FC80u, 0x2, true);
                        uint l_1 = ctx.R5;
                        uint r_1 = (7u);
                        uint res_1 = (l_1) - (r_1);
                        ctx.N = ((int)(res_1)) < 0;
                        ctx.Z = res_1 == 0;
                        ctx.C = l_1 >= r_1;
                        ctx.V = ((int)(((l_1 ^ r_1) & (l_1 ^ res_1)))) < 0;
                        // Z or N != V means the argument is signed-less-or-equal to 7, so 1 to 7
                        // continue at 0x0200FC8A. A value such as 8 falls through to the -1
                        // return.
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FC8Au, true);
                            pc = 0x0200FC8Au;
                            break;
                        }
                        pc = 0x0200FC84u;
                        break;
                    }

                    case 0x0200FC84u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FC80u, 0x3, true);
                        ctx.R0 = 0u;
                        // The complement of 0 gives 0xFFFFFFFF, which is -1 as a signed result.
                        uint tmp0 = ~ctx.R0;
                        ctx.N = ((int)(tmp0)) < 0;
                        ctx.Z = tmp0 == 0;
                        ctx.R0 = tmp0;
                        // A false result means the popped address was a block start here, and pc
                        // already points to it.
                        if (PopAndReturn(0x0200FC88u))
                        {
                            return;
                        }
                        break;
                    }

                    case 0x0200FC8Au:
                    {
                        // Charges for the literal-pool read at 0x0200FD0C that supplies R7. R7
                        // keeps that constant for the later call at 0x0200FCB8.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FC80u, 0x4, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200FD0Cu);
                        ctx.R7 = 0x021173ECu;
                        uint l_0 = ctx.R7;
                        uint r_0 = (0u);
                        uint res_0 = (l_0) + (r_0);
                        ctx.N = ((int)(res_0)) < 0;
                        ctx.Z = res_0 == 0;
                        ctx.C = res_0 < l_0;
                        ctx.V = ((int)(((l_0 ^ res_0) & (r_0 ^ res_0)))) < 0;
                        ctx.R0 = res_0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020039CCu, true);
                        // The link value is the resume address with bit 0 set, so the callee
                        // returns in Thumb state.
                        ctx.R14 = 0x0200FC93u;
                        // The active-call entry is pushed before the call and popped after it,
                        // with the resume address as its key.
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x0200FC92u);
                        Funcs.FUN_020039CC(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // While an unwind is in progress, this frame continues only if TryResumeAt
                        // accepts the address after the call. Otherwise it returns at once without
                        // running later blocks.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200FC92u))
                        {
                            return;
                        }
                        pc = 0x0200FC92u;
                        break;
                    }

                    case 0x0200FC92u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FC80u, 0x2, true);
                        // Tests the R0 result of FUN_020039CC. A nonzero result goes to the
                        // compare block, and zero takes the direct copy below.
                        uint l_2 = ctx.R0;
                        uint r_2 = (0u);
                        ctx.Z = l_2 == r_2;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FCA2u, true);
                            pc = 0x0200FCA2u;
                            break;
                        }
                        // Zero result: loads the pointer at 0x02113AA0 + 4, reads the word at
                        // offset 108 from it, and stores that word at 0x021172FC + 28. It then
                        // sets the counter to 1 at 0x0200FCC4.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FC80u, 0x5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCA0u, 0x1, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200FD10u);
                        ctx.R0 = 0x02113AA0u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0) + (4u));
                        ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R0) + (108u));
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200FD14u);
                        ctx.R0 = 0x021172FCu;
                        NTRModern.ARM9.Memory.Write32((ctx.R0) + (28u), ctx.R1);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FCC4u, true);
                        pc = 0x0200FCC4u;
                        break;
                    }

                    case 0x0200FCA2u:
                    {
                        // R6 and R4 keep the two base addresses, because 0x0200FCBE reuses them
                        // after the call to FUN_02003948.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCA0u, 0x7, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200FD10u);
                        ctx.R6 = 0x02113AA0u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200FD14u);
                        ctx.R4 = 0x021172FCu;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R6) + (4u));
                        ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R4) + (28u));
                        ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0) + (108u));
                        uint l_3 = ctx.R1;
                        uint r_3 = ctx.R0;
                        uint res_3 = (l_3) - (r_3);
                        ctx.Z = res_3 == 0;
                        // When the word at 0x021172FC + 28 differs from the word at offset 108 of
                        // the pointer, the code calls FUN_02003948 and copies the value over. When
                        // they match, it increments the counter instead.
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FCB8u, true);
                            pc = 0x0200FCB8u;
                            break;
                        }
                        // Matching values: R1 becomes the counter at 0x02117320 + 28 plus one, and
                        // the store happens at 0x0200FCC8.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCA0u, 0x4, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200FD18u);
                        ctx.R0 = 0x02117320u;
                        ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R0) + (28u));
                        ctx.R1 = (ctx.R1) + (1u);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FCC8u, true);
                        pc = 0x0200FCC8u;
                        break;
                    }

                    case 0x0200FCB8u:
                    {
                        // Passes the constant kept in R7 to FUN_02003948. A MOVS-style add of zero
                        // sets N and Z from it and clears C and V.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCA0u, 0x3, true);
                        uint l_4 = ctx.R7;
                        uint r_4 = (0u);
                        uint res_4 = (l_4) + (r_4);
                        ctx.N = ((int)(res_4)) < 0;
                        ctx.Z = res_4 == 0;
                        ctx.C = res_4 < l_4;
                        ctx.V = ((int)(((l_4 ^ res_4) & (r_4 ^ res_4)))) < 0;
                        ctx.R0 = res_4;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003948u, true);
                        ctx.R14 = 0x0200FCBFu;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x0200FCBEu);
                        Funcs.FUN_02003948(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200FCBEu))
                        {
                            return;
                        }
                        pc = 0x0200FCBEu;
                        break;
                    }

                    case 0x0200FCBEu:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCA0u, 0x1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCC0u, 0x2, true);
                        // Reads the word at offset 108 again after the call and stores it at
                        // 0x021172FC + 28, so both words match afterwards.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R6) + (4u));
                        ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0) + (108u));
                        NTRModern.ARM9.Memory.Write32((ctx.R4) + (28u), ctx.R0);
                        pc = 0x0200FCC4u;
                        break;
                    }

                    case 0x0200FCC4u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCC0u, 0x2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200FD18u);
                        // The copy paths set the counter to 1 rather than incrementing it.
                        ctx.R0 = 0x02117320u;
                        ctx.R1 = (1u);
                        pc = 0x0200FCC8u;
                        break;
                    }

                    case 0x0200FCC8u:
                    {
                        // Stores the counter value prepared by the earlier block, then indexes a
                        // table of 4-byte entries at 0x02117724 by the argument minus one. For
                        // example, argument 3 gives index 2, offset 8, and entry address
                        // 0x0211772C.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCC0u, 0x7, true);
                        NTRModern.ARM9.Memory.Write32((ctx.R0) + (28u), ctx.R1);
                        ctx.R0 = (ctx.R5) - (1u);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200FD1Cu);
                        ctx.R2 = 0x02117724u;
                        ctx.R1 = (ctx.R0) << (2);
                        ctx.R4 = LibRecomp.ARM9.Loads.Word((ctx.R2) + (ctx.R1));
                        uint l_5 = ctx.R4;
                        uint r_5 = (1u);
                        uint res_5 = (l_5) - (r_5);
                        ctx.Z = res_5 == 0;
                        // R4 keeps the entry's old value for the later tests. The entry is cleared
                        // to zero unless it held 1.
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FCDAu, true);
                            pc = 0x0200FCDAu;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCC0u, 0x2, true);
                        ctx.R0 = 0x0u;
                        NTRModern.ARM9.Memory.Write32((ctx.R2) + (ctx.R1), ctx.R0);
                        pc = 0x0200FCDAu;
                        break;
                    }

                    case 0x0200FCDAu:
                    {
                        // Decrements the counter at 0x02117320 + 28 and writes it back.
                        // FUN_02003984 runs with the same constant that went to FUN_020039CC only
                        // when the result is zero. After the 'set to 1' paths this is always true.
                        // After the increment path it is true only if the counter was 0 before.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCC0u, 0x3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCE0u, 0x2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200FD18u);
                        ctx.R0 = 0x02117320u;
                        ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R0) + (28u));
                        uint l_6 = ctx.R1;
                        uint r_6 = (1u);
                        uint res_6 = (l_6) - (r_6);
                        ctx.N = ((int)(res_6)) < 0;
                        ctx.Z = res_6 == 0;
                        ctx.C = l_6 >= r_6;
                        ctx.V = ((int)(((l_6 ^ r_6) & (l_6 ^ res_6)))) < 0;
                        ctx.R1 = res_6;
                        NTRModern.ARM9.Memory.Write32((ctx.R0) + (28u), ctx.R1);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FCEAu, true);
                            pc = 0x0200FCEAu;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCE0u, 0x3, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200FD0Cu);
                        ctx.R0 = 0x021173ECu;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003984u, true);
                        ctx.R14 = 0x0200FCEBu;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x0200FCEAu);
                        Funcs.FUN_02003984(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200FCEAu))
                        {
                            return;
                        }
                        pc = 0x0200FCEAu;
                        break;
                    }

                    case 0x0200FCEAu:
                    {
                        // Decides on R4, the old table entry: 1 returns 0. Any other nonzero value
                        // goes to 0x0200FCFA. Zero returns 0 when the argument is 1, and otherwise
                        // goes to 0x0200FCFA.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCE0u, 0x2, true);
                        uint l_7 = ctx.R4;
                        uint r_7 = (1u);
                        uint res_7 = (l_7) - (r_7);
                        ctx.Z = res_7 == 0;
                        ctx.C = l_7 >= r_7;
                        ctx.V = ((int)(((l_7 ^ r_7) & (l_7 ^ res_7)))) < 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FCF6u, true);
                            pc = 0x0200FCF6u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCE0u, 0x2, true);
                        uint l_8 = ctx.R4;
                        uint r_9 = (0u);
                        ctx.Z = l_8 == r_9;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FCFAu, true);
                            pc = 0x0200FCFAu;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCE0u, 0x2, true);
                        uint l_9 = ctx.R5;
                        uint r_10 = (1u);
                        uint res_9 = (l_9) - (r_10);
                        ctx.Z = res_9 == 0;
                        ctx.C = l_9 >= r_10;
                        ctx.V = ((int)(((l_9 ^ r_10) & (l_9 ^ res_9)))) < 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FCFAu, true);
                            pc = 0x0200FCFAu;
                            break;
                        }
                        // Argument equals 1 with a zero entry: return 0.
                        pc = 0x0200FCF6u;
                        break;
                    }

                    case 0x0200FCF6u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCE0u, 0x2, true);
                        uint tBase = 0u;
                        ctx.N = ((int)(tBase)) < 0;
                        ctx.Z = tBase == 0;
                        ctx.R0 = tBase;
                        if (PopAndReturn(0x0200FCF8u))
                        {
                            return;
                        }
                        break;
                    }

                    case 0x0200FCFAu:
                    {
                        // A nonzero entry goes straight to the call through it. A zero entry first
                        // calls FUN_0200DE14 with R0 = 0.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCE0u, 0x2, true);
                        uint l_10 = ctx.R4;
                        uint r_11 = (0u);
                        uint res_10 = (l_10) - (r_11);
                        ctx.Z = res_10 == 0;
                        ctx.C = l_10 >= r_11;
                        ctx.V = ((int)(((l_10 ^ r_11) & (l_10 ^ res_10)))) < 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FD04u, true);
                            pc = 0x0200FD04u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FCE0u, 0x1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FD00u, 0x2, true);
                        uint zero = 0u;
                        ctx.N = ((int)(zero)) < 0;
                        ctx.Z = zero == 0;
                        ctx.R0 = zero;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200DE14u, true);
                        ctx.R14 = 0x0200FD05u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x0200FD04u);
                        Funcs.FUN_0200DE14(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200FD04u))
                        {
                            return;
                        }
                        pc = 0x0200FD04u;
                        break;
                    }

                    case 0x0200FD04u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FD00u, 0x2, true);
                        uint l_11 = ctx.R5;
                        uint r_12 = (0u);
                        uint res_11 = (l_11) + (r_12);
                        ctx.N = ((int)(res_11)) < 0;
                        ctx.Z = res_11 == 0;
                        ctx.C = res_11 < l_11;
                        ctx.V = ((int)(((l_11 ^ res_11) & (r_12 ^ res_11)))) < 0;
                        ctx.R0 = res_11;
                        // Calls the function whose address is the old table entry in R4, with the
                        // argument in R0. LookupFunc resolves that address.
                        uint handler = ctx.R4;
                        ctx.R14 = 0x0200FD09u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(handler, (handler & 1u) != 0);
                        ctx.R14 = 0x0200FD09u;
                        LibRecomp.ARM9.Recomp.LookupFunc(handler)(ctx);
                        // No active-call entry is pushed for this call. Only the unwind check uses
                        // the return address 0x0200FD08.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0200FD08u))
                        {
                            return;
                        }
                        pc = 0x0200FD08u;
                        break;
                    }

                    case 0x0200FD08u:
                    {
                        // Common exit after the call through the table entry: returns 0 in R0.
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FD00u, 0x2, true);
                        uint tBase = 0u;
                        ctx.N = ((int)(tBase)) < 0;
                        ctx.Z = tBase == 0;
                        ctx.R0 = tBase;
                        if (PopAndReturn(0x0200FD0Au))
                        {
                            return;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Counts bytes from the address in R0 up to the first zero byte and returns the count in
        /// R0. R1 ends as zero, and R0 never advances past the byte after the terminator. There is
        /// no length limit: the loop ends only when a zero byte is read.
        /// </summary>
        public static void FUN_0200FD20(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200FD20u);
            uint __returnTarget = (ctx.R14 & ~(1u)) >>> 0;
            // A pending resume at 0x0200FD24 skips setup and keeps the R2 count already in the
            // context, so counting continues where it stopped.
            if (!(LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x0200FD24u)))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FD20u, 0x2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200FD20u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200FD20u);
                }
                ctx.R2 = 0x0u;
                // R2 starts at 0xFFFFFFFF, so the increment that comes with the first byte makes
                // it 0. The terminator's own increment is what brings the count up to the string
                // length.
                ctx.R2 = ~ctx.R2;
            }
            while (true)
            {
                // Each pass through the loop is charged as a block at 0x0200FD24 and may run due
                // events.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FD20u, 0x5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200FD24u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200FD24u);
                }
                // Loads one byte and advances both R0 and R2 before testing the byte. A nonzero
                // byte loops again.
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                ctx.R2 = (ctx.R2) + (1u);
                ctx.R0 = (ctx.R0) + (1u);
                uint tmp0 = ctx.R1;
                ctx.Z = tmp0 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200FD24u, true);
                    continue;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200FD20u, 0x2, true);
                uint l_0 = ctx.R2;
                uint r_0 = (0u);
                uint res_0 = (l_0) + (r_0);
                ctx.N = ((int)(res_0)) < 0;
                ctx.Z = res_0 == 0;
                ctx.C = res_0 < l_0;
                ctx.V = ((int)(((l_0 ^ res_0) & (r_0 ^ res_0)))) < 0;
                // R0 receives the count. For example, bytes 'a', 'b', 0 raise R2 from 0xFFFFFFFF
                // to 0, 1 and 2, so R0 = 2. A string that starts with zero gives 0.
                ctx.R0 = res_0;
                uint tmp1 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp1, (tmp1 & 1u) != 0);
                // The return goes through R14 as it stands now. Only an address equal to the
                // entry's return target counts as a normal return.
                if ((tmp1 & ~(1u)) != __returnTarget)
                {
                    // A link value of 0x0200FD24 restarts the counting loop with the current R0
                    // and R2.
                    if ((tmp1 & ~(1u)) == 0x0200FD24u)
                    {
                        continue;
                    }

                    // Other addresses from 0x0200FD22 through 0x0200FD31 fall inside this method
                    // without a block start, and raise JumpError for the return at 0x0200FD30.
                    if ((tmp1 & ~(1u)) - 0x0200FD22u <= 0xFu)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200FD20", 0x0200FD30u, tmp1);
                    }

                    // Foreign targets run through IndirectJump, followed by TailJump with the
                    // saved R14 and this method's return target.
                    uint __returnTarget1 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget1, __returnTarget);
                }
                break;
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of R14 and keeps every other bit, matching
            // the state the return switches to.
            ctx.WriteCPSR((ctx.CPSR & ~(0x00000020u)) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
        }
    }
}
