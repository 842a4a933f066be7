/*
 * Emulates two ARM9 Thumb routines on a shared register context, charging their cycle cost to the
 * scheduler as they run. FUN_020AD5B4 calls FUN_020AC654. Only when R0 comes back nonzero does it
 * pass the incoming R3 and R2 to FUN_020A4174 and return 1; otherwise it returns 0. FUN_020AD5D8
 * builds a two-word block on its stack and passes a pointer to it to FUN_020AC654. It then either
 * hands the pointer to FUN_020A414C and returns R6, or makes two FUN_020A4174 calls and one
 * FUN_020A414C call and returns 1. Each call site has a resume label, and both routines end by
 * popping a return address from memory and routing it through the same exit checks.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// 0x020AD5B4
        /// </summary>
        public static void FUN_020AD5B4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020AD5B4u);
            // Bit 0 of a return address carries the Thumb flag, so it is cleared here; each exit
            // compares its popped address against this masked value to tell a plain return from a
            // redirected one.
            uint entryLrBeginBits0 = (ctx.R14) & (0xFFFFFFFEu);
            // Only taken when the runtime has a resume queued. Each test names a call-site address
            // (the even form of the R14 value set before that call), and a match jumps to the
            // label right after that call. This skips the prologue, so the code after the label
            // uses R13 and the stack frame as they stand.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AD5C2u))
                {
                    goto __helper_resume_1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AD5CAu))
                {
                    goto __helper_resume_2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AD5D2u))
                {
                    goto __helper_resume_3;
                }
            }
            // The whole first block is charged up front, and the event check runs only here at
            // entry, not after the calls.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5A0u), 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5C0u), 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020AD5B4u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020AD5B4u);
            }
            // Six words descend from R13-0x18, so LR lands in the highest slot and R13 is lowered
            // only after all stores, matching a Thumb PUSH of R2-R6 and LR.
            uint __old_r13_1 = ctx.R13;
            uint __addr_1 = __old_r13_1 - 0x18u;
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1), ctx.R2);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 4), ctx.R3);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 8), ctx.R4);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 12), ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 16), ctx.R6);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 20), ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(__addr_1), 6, true);
            ctx.R13 = __old_r13_1 - 0x18u;
            // 0x18 above the lowered R13 is the word at the caller's R13. It goes into R6 and then
            // over the saved-R2 slot at the new stack top, so FUN_020AC654 sees it at its R13, and
            // the exit pop hands it back as R2.
            ctx.R6 = LibRecomp.ARM9.Loads.Word((ctx.R13) + 0x18u);
            // R5 and R4 keep the incoming R2 and R3 across FUN_020AC654, because the later
            // FUN_020A4174 call needs them swapped into R1 and R0.
            ctx.R5 = ctx.R2;
            uint __src_1 = (uint)(ctx.R3);
            uint __op1_1 = __src_1;
            uint __op2_1 = (uint)(0x0);
            uint __result_1 = (uint)(__op1_1 + __op2_1);
            // Adding zero makes N and Z follow the value while C and V always come out false; for
            // example, R3 = 0x80000000 gives N true and Z false.
            ctx.N = (int)(__result_1) < 0;
            ctx.Z = __result_1 == 0u;
            ctx.C = __result_1 < __op1_1;
            ctx.V = ((int)((__op1_1 ^ __result_1) & (__op2_1 ^ __result_1))) < 0;
            ctx.R4 = __result_1;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13), ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(0x020AC654), true);
            // The return address has bit 0 set to mark Thumb, while PushActiveCall records the
            // even site address, the same value the resume tests and TryResumeAt use.
            ctx.R14 = (uint)0x020AD5C3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020AD5C2u);
            Funcs.FUN_020AC654(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // When the runtime is unwinding and this site is not the resume target, the method
            // returns at once, leaving the frame and registers as they are.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020AD5C2u))
            {
                return;
            }
            __helper_resume_1:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5C0u), 2, true);
            uint __src_2 = ctx.R0;
            uint __op1_2 = __src_2;
            uint __op2_2 = (uint)(0x0);
            // Comparing with zero always gives C true and V false, so only Z decides the branch.
            uint __result_2 = (uint)(__op1_2 - __op2_2);
            ctx.Z = __result_2 == 0u;
            ctx.C = __op1_2 >= __op2_2;
            ctx.V = ((int)((__op1_2 ^ __op2_2) & (__op1_2 ^ __result_2))) < 0;
            // For a nonzero result, only the branch cost is charged, and control falls through to
            // the FUN_020A4174 block.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020AD5CAu, true);
            }
            else
            {
                // For a zero result, R0 stays 0 and the frame is popped, so R2 comes back as the
                // stack argument stored over its slot rather than its entry value.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5C0u), 2, true);
                ctx.R0 = 0x0;
                ctx.N = (int)(0u) < 0;
                ctx.Z = 0u == 0u;
                uint __old_r13_2 = (uint)(ctx.R13);
                uint __addr_2 = (uint)(__old_r13_2);
                ctx.R2 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2)));
                ctx.R3 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 4)));
                ctx.R4 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 8)));
                ctx.R5 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 12)));
                ctx.R6 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 16)));
                uint __dest_1 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 20)));
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(__addr_2), 6, false);
                ctx.R13 = (uint)(__old_r13_2 + 0x18u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(__dest_1), (__dest_1 & 1) != 0);
                // A popped address that, ignoring bit 0, matches the entry R14 is an ordinary
                // return; anything else is routed below.
                if (((__dest_1) & 0xFFFFFFFEu) != entryLrBeginBits0) {
                    // 0x020AD5CA is the address of the block at __helper_resume_2, so a return
                    // there continues inside this method.
                    if (((__dest_1) & 0xFFFFFFFEu) == 0x020AD5CAu)
                    {
                        goto __helper_resume_2;
                    }
                    // This is an unsigned range test for addresses inside this routine, from
                    // 0x020AD5B6 up to but not including 0x020AD5D6. For example, 0x020AD5C3 masks
                    // to 0x020AD5C2; subtracting 0x020AD5B6 gives 0xC < 0x20, so JumpError is
                    // thrown. An address below 0x020AD5B6 wraps to a huge value and passes.
                    if ((uint)(((uint)(__dest_1) & 0xFFFFFFFEu) - 0x020AD5B6u) < 0x00000020u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020AD5B4", 0x020AD5C8u, __dest_1);
                    }
                    // Any other target lies outside this routine. The current R14 is captured
                    // before IndirectJump runs the target, and TailJump then receives it together
                    // with the masked entry R14.
                    uint ctx_R14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)(__dest_1));
                    LibRecomp.ARM9.Recomp.TailJump(ctx, ctx_R14, entryLrBeginBits0);
                }
                // This sets the Thumb state bit (CPSR bit 5, mask 0x20) from bit 0 of the return
                // address.
                ctx.WriteCPSR(((ctx.CPSR) & ~0x20u) | ((((uint)(__dest_1)) & 1) << 5), 0xFF);
                return;
            }
            // Reached by falling through on a nonzero FUN_020AC654 result, by a pending resume, or
            // by an exit pop that lands at 0x020AD5CA.
            __helper_resume_2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5C0u), 4, true);
            // R0 gets the incoming R3, held in R4, and R1 gets the incoming R2, held in R5.
            ctx.R0 = ctx.R4;
            uint __src_3 = (uint)(ctx.R5);
            uint __op1_3 = __src_3;
            uint __op2_3 = (uint)(0x0);
            uint __result_3 = (uint)(__op1_3 + __op2_3);
            ctx.N = (int)(__result_3) < 0;
            ctx.Z = __result_3 == 0u;
            ctx.C = __result_3 < __op1_3;
            ctx.V = ((int)((__op1_3 ^ __result_3) & (__op2_3 ^ __result_3))) < 0;
            ctx.R1 = __result_3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(0x020A4174), true);
            ctx.R14 = (uint)0x020AD5D3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020AD5D2u);
            Funcs.FUN_020A4174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020AD5D2u))
            {
                return;
            }
            __helper_resume_3:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5C0u), 2, true);
            // The success path returns 1 with N and Z updated, then uses the same six-word pop and
            // exit routing as the zero path, with JumpError naming site 0x020AD5D4.
            uint __result_4 = 0x1u;
            ctx.N = (int)(__result_4) < 0;
            ctx.Z = __result_4 == 0u;
            ctx.R0 = __result_4;
            uint __old_r13_3 = (uint)(ctx.R13);
            uint __addr_3 = (uint)(__old_r13_3);
            ctx.R2 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3)));
            ctx.R3 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 4)));
            ctx.R4 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 8)));
            ctx.R5 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 12)));
            ctx.R6 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 16)));
            uint __dest_2 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 20)));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(__addr_3), 6, false);
            ctx.R13 = (uint)(__old_r13_3 + 0x18u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(__dest_2), (__dest_2 & 1) != 0);
            if (((__dest_2) & 0xFFFFFFFEu) != entryLrBeginBits0) {
                // A pop to 0x020AD5CA re-runs the FUN_020A4174 block, using the R4 and R5 values
                // just restored from the frame.
                if (((__dest_2) & 0xFFFFFFFEu) == 0x020AD5CAu)
                {
                    goto __helper_resume_2;
                }
                if ((uint)(((uint)(__dest_2) & 0xFFFFFFFEu) - 0x020AD5B6u) < 0x00000020u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020AD5B4", 0x020AD5D4u, __dest_2);
                }
                uint ctx_R14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)(__dest_2));
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctx_R14, entryLrBeginBits0);
            }
            ctx.WriteCPSR(((ctx.CPSR) & ~0x20u) | ((((uint)(__dest_2)) & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// 0x020AD5D8
        /// </summary>
        public static void FUN_020AD5D8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020AD5D8u);
            uint entryLrBeginBits0 = (ctx.R14) & (0xFFFFFFFEu);
            // Six call sites map to six resume labels; the tests run in address order and the
            // first match wins.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AD5F2u))
                {
                    goto __helper_resume_1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AD5FCu))
                {
                    goto __helper_resume_2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AD600u))
                {
                    goto __helper_resume_3;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AD608u))
                {
                    goto __helper_resume_4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AD610u))
                {
                    goto __helper_resume_5;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020AD616u))
                {
                    goto __helper_resume_6;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5C0u), 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5E0u), 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020AD5D8u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020AD5D8u);
            }
            // R1-R7 and LR are pushed into a 32-byte frame. The three lowest slots, holding saved
            // R1, R2 and R3, are overwritten below and serve as scratch.
            uint __old_r13_1 = ctx.R13;
            uint __addr_1 = __old_r13_1 - 0x20u;
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1), ctx.R1);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 4), ctx.R2);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 8), ctx.R3);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 12), ctx.R4);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 16), ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 20), ctx.R6);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 24), ctx.R7);
            NTRModern.ARM9.Memory.Write32((uint)(__addr_1 + 28), ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(__addr_1), 8, true);
            ctx.R13 = __old_r13_1 - 0x20u;
            ctx.R5 = ctx.R2;
            // Timing for a word read at 0x020AD61C is charged, while the value itself is supplied
            // as the constant on the next line.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)(0x020AD61Cu));
            ctx.R2 = (uint)(0x01000001);
            // R6 is zeroed and stored after the constant, so R13+4 holds 0x01000001 and R13+8
            // holds 0, a two-word block whose address is kept in R7.
            ctx.R6 = 0x0;
            uint __dest_1 = (uint)(ctx.R13 + 0x4u);
            NTRModern.ARM9.Memory.Write32((uint)(__dest_1), ctx.R2);
            // The word at the caller's R13, 0x20 above the lowered R13, is copied to the new stack
            // top over the saved-R1 slot.
            ctx.R2 = LibRecomp.ARM9.Loads.Word((ctx.R13) + 0x20u);
            uint __dest_2 = (uint)(ctx.R13 + 0x8u);
            NTRModern.ARM9.Memory.Write32((uint)(__dest_2), ctx.R6);
            ctx.R7 = ctx.R13 + 0x4u;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R13), ctx.R2);
            // FUN_020AC654 gets R0 and R1 as received, R2 pointing at the block, R3 as received,
            // and the copied word at its R13; R5 and R4 keep the incoming R2 and R3.
            ctx.R2 = (uint)(ctx.R7);
            uint __src_1 = (uint)(ctx.R3);
            uint __op1_1 = __src_1;
            uint __op2_1 = (uint)(0x0);
            uint __result_1 = (uint)(__op1_1 + __op2_1);
            ctx.N = (int)(__result_1) < 0;
            ctx.Z = __result_1 == 0u;
            ctx.C = __result_1 < __op1_1;
            ctx.V = ((int)((__op1_1 ^ __result_1) & (__op2_1 ^ __result_1))) < 0;
            ctx.R4 = __result_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(0x020AC654), true);
            ctx.R14 = (uint)0x020AD5F3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020AD5F2u);
            Funcs.FUN_020AC654(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020AD5F2u))
            {
                return;
            }
            __helper_resume_1:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5E0u), 2, true);
            uint __src_2 = (uint)(ctx.R0);
            // Only Z is updated here; a nonzero R0 skips straight to the FUN_020A4174 sequence at
            // __helper_resume_3.
            ctx.Z = __src_2 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(0x020AD600u), true);
                goto __helper_resume_3;
            }
            else
            {
                // For a zero result, FUN_020A414C receives the block pointer from R7 in R0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5E0u), 3, true);
                uint __src_3 = (uint)(ctx.R7);
                uint __op1_2 = __src_3;
                uint __op2_2 = (uint)(0x0);
                uint __result_2 = (uint)(__op1_2 + __op2_2);
                ctx.N = (int)(__result_2) < 0;
                ctx.Z = __result_2 == 0u;
                ctx.C = __result_2 < __op1_2;
                ctx.V = ((int)((__op1_2 ^ __result_2) & (__op2_2 ^ __result_2))) < 0;
                ctx.R0 = __result_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(0x020A414C), true);
                ctx.R14 = (uint)0x020AD5FD;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020AD5FCu);
                Funcs.FUN_020A414C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020AD5FCu))
                {
                    return;
                }
            }
            __helper_resume_2:;
            // The zero path ends by returning R6, which was zeroed before the first call. The pop
            // restores R1-R3 from the scratch slots, not from their entry values.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD5E0u), 2, true);
            uint __src_4 = (uint)(ctx.R6);
            uint __op1_3 = __src_4;
            uint __op2_3 = (uint)(0x0);
            uint __result_3 = (uint)(__op1_3 + __op2_3);
            ctx.N = (int)(__result_3) < 0;
            ctx.Z = __result_3 == 0u;
            ctx.C = __result_3 < __op1_3;
            ctx.V = ((int)((__op1_3 ^ __result_3) & (__op2_3 ^ __result_3))) < 0;
            ctx.R0 = __result_3;
            uint __old_r13_2 = (uint)(ctx.R13);
            uint __addr_2 = (uint)(__old_r13_2);
            ctx.R1 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2)));
            ctx.R2 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 4)));
            ctx.R3 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 8)));
            ctx.R4 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 12)));
            ctx.R5 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 16)));
            ctx.R6 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 20)));
            ctx.R7 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 24)));
            uint __dest_3 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_2 + 28)));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(__addr_2), 8, false);
            ctx.R13 = (uint)(__old_r13_2 + 0x20u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(__dest_3), (__dest_3 & 1) != 0);
            if (((__dest_3) & 0xFFFFFFFEu) != entryLrBeginBits0) {
                // 0x020AD600 is the start of the success block at __helper_resume_3.
                if (((__dest_3) & 0xFFFFFFFEu) == 0x020AD600u)
                {
                    goto __helper_resume_3;
                }
                // The range runs from 0x020AD5DA up to but not including 0x020AD620. For example,
                // masked 0x020AD61C gives 0x42 < 0x46 and throws, while 0x020AD620 gives 0x46 and
                // goes on to IndirectJump.
                if ((uint)(((uint)(__dest_3) & 0xFFFFFFFEu) - 0x020AD5DAu) < 0x00000046u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020AD5D8", 0x020AD5FEu, __dest_3);
                }
                uint ctx_R14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)(__dest_3));
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctx_R14, entryLrBeginBits0);
            }
            ctx.WriteCPSR(((ctx.CPSR) & ~0x20u) | ((((uint)(__dest_3)) & 1) << 5), 0xFF);
            // This return keeps the zero path from falling into the success block below.
            return;
            __helper_resume_3:;
            // The success path is reached on a nonzero FUN_020AC654 result, by a pending resume,
            // or by an exit pop to 0x020AD600. The first FUN_020A4174 call gets the incoming R2 in
            // R0 and the incoming R3 in R1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD600u), 4, true);
            ctx.R0 = ctx.R5;
            uint __src_5 = (uint)(ctx.R4);
            uint __op1_4 = __src_5;
            uint __op2_4 = (uint)(0x0);
            uint __result_4 = (uint)(__op1_4 + __op2_4);
            ctx.N = (int)(__result_4) < 0;
            ctx.Z = __result_4 == 0u;
            ctx.C = __result_4 < __op1_4;
            ctx.V = ((int)((__op1_4 ^ __result_4) & (__op2_4 ^ __result_4))) < 0;
            ctx.R1 = __result_4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(0x020A4174), true);
            ctx.R14 = (uint)0x020AD609;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020AD608u);
            Funcs.FUN_020A4174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020AD608u))
            {
                return;
            }
            __helper_resume_4:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD600u), 4, true);
            // The second FUN_020A4174 call gets the incoming R3 in R0 and the block pointer in R1.
            ctx.R0 = ctx.R4;
            uint __src_6 = (uint)(ctx.R7);
            uint __op1_5 = __src_6;
            uint __op2_5 = (uint)(0x0);
            uint __result_5 = (uint)(__op1_5 + __op2_5);
            ctx.N = (int)(__result_5) < 0;
            ctx.Z = __result_5 == 0u;
            ctx.C = __result_5 < __op1_5;
            ctx.V = ((int)((__op1_5 ^ __result_5) & (__op2_5 ^ __result_5))) < 0;
            ctx.R1 = __result_5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(0x020A4174), true);
            ctx.R14 = (uint)0x020AD611;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020AD610u);
            Funcs.FUN_020A4174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020AD610u))
            {
                return;
            }
            __helper_resume_5:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD600u), 3, true);
            // FUN_020A414C then gets the block pointer, as on the zero path, before the frame is
            // popped.
            uint __src_7 = (uint)(ctx.R7);
            uint __op1_6 = __src_7;
            uint __op2_6 = (uint)(0x0);
            uint __result_6 = (uint)(__op1_6 + __op2_6);
            ctx.N = (int)(__result_6) < 0;
            ctx.Z = __result_6 == 0u;
            ctx.C = __result_6 < __op1_6;
            ctx.V = ((int)((__op1_6 ^ __result_6) & (__op2_6 ^ __result_6))) < 0;
            ctx.R0 = __result_6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(0x020A414C), true);
            ctx.R14 = (uint)0x020AD617;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020AD616u);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020AD616u))
            {
                return;
            }
            __helper_resume_6:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)(0x020AD600u), 2, true);
            // The success path returns 1; the pop of R1-R7 and the exit routing match the zero
            // path, with JumpError naming site 0x020AD618.
            uint __result_7 = 0x1u;
            ctx.N = (int)(__result_7) < 0;
            ctx.Z = __result_7 == 0u;
            ctx.R0 = __result_7;
            uint __old_r13_3 = (uint)(ctx.R13);
            uint __addr_3 = (uint)(__old_r13_3);
            ctx.R1 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3)));
            ctx.R2 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 4)));
            ctx.R3 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 8)));
            ctx.R4 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 12)));
            ctx.R5 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 16)));
            ctx.R6 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 20)));
            ctx.R7 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 24)));
            uint __dest_4 = (uint)(NTRModern.ARM9.Memory.Read32((uint)(__addr_3 + 28)));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(__addr_3), 8, false);
            ctx.R13 = (uint)(__old_r13_3 + 0x20u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(__dest_4), (__dest_4 & 1) != 0);
            if (((__dest_4) & 0xFFFFFFFEu) != entryLrBeginBits0) {
                // A pop to 0x020AD600 re-enters the success block, running both FUN_020A4174 calls
                // again with the R4, R5 and R7 values the pop restored.
                if (((__dest_4) & 0xFFFFFFFEu) == 0x020AD600u)
                {
                    goto __helper_resume_3;
                }
                if ((uint)(((uint)(__dest_4) & 0xFFFFFFFEu) - 0x020AD5DAu) < 0x00000046u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020AD5D8", 0x020AD618u, __dest_4);
                }
                uint ctx_R14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, (uint)(__dest_4));
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctx_R14, entryLrBeginBits0);
            }
            ctx.WriteCPSR(((ctx.CPSR) & ~0x20u) | ((((uint)(__dest_4)) & 1) << 5), 0xFF);
            return;
        }
    }
}
