/*
 * Runs a guest ARM7 routine over the register context ctx. Starting from the caller's R8, it walks
 * indices while R8 is below 16. For each index whose bit (R5 shifted left by R8) is set in the
 * halfword at R10+386, it calls a helper with a 6-byte-stride entry address and the stack pointer.
 * It then repeats another call up to twice while that call's status halfword is 7 or 12, clears
 * the index bit in two halfword masks and stores R6 into a per-index pair of words. After the loop
 * it takes one of two follow-up paths chosen by status halfwords, then pops the saved frame and
 * returns or jumps on the popped link register. Every guest call is wrapped so an unwinding callee
 * either resumes at its return label or ends this method, and HasPendingResume lets a later entry
 * jump straight to a registered label.
 */
namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads R5, R6, R7, R8, R10 and R13 as the caller left them. R8 is not set here, so the
        /// index loop starts from its incoming value. The epilogue pops 520 bytes plus ten saved
        /// words, so that frame must already be on the stack at entry.
        /// </summary>
        public static void static_2_027E40C4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(41828548U);
            // Bit 0 of the link register only selects Thumb state, so it is masked off. The
            // epilogue compares popped return addresses against this value to decide whether to
            // finish with a plain return to the caller.
            uint tailReturnPC = ctx.R14 & 4294967294U;
            // When a previous run unwound mid-call, this chain jumps to the label whose address
            // was registered. Each address passed to TakePendingResume is the one in the name of
            // the label it jumps to. If none match, execution falls through to the normal start.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828592U))
                {
                    goto _LOC_L1_2_027E40F0;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828604U))
                {
                    goto _LOC_L2_2_027E40FC;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828620U))
                {
                    goto _LOC_L3_2_027E410C;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828648U))
                {
                    goto _LOC_L4_2_027E4128;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828652U))
                {
                    goto _LOC_L5_2_027E412C;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828660U))
                {
                    goto _LOC_L6_2_027E4134;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828664U))
                {
                    goto _LOC_L7_2_027E4138;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828724U))
                {
                    goto _LOC_L8_2_027E417C;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828744U))
                {
                    goto _LOC_L9_2_027E4188;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828748U))
                {
                    goto _LOC_L10_2_027E418C;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828752U))
                {
                    goto _LOC_L11_2_027E4190;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828780U))
                {
                    goto _LOC_L12_2_027E41AC;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828796U))
                {
                    goto _LOC_L13_2_027E41BC;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828800U))
                {
                    goto _LOC_L14_2_027E41C0;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828804U))
                {
                    goto _LOC_L15_2_027E41C4;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828820U))
                {
                    goto _LOC_L16_2_027E41D4;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828840U))
                {
                    goto _LOC_L17_2_027E41E8;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828876U))
                {
                    goto _LOC_L18_2_027E420C;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828880U))
                {
                    goto _LOC_L19_2_027E4210;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828884U))
                {
                    goto _LOC_L20_2_027E4214;
                }

                if (LibRecomp.ARM7.Recomp.TakePendingResume(41828900U))
                {
                    goto _LOC_L21_2_027E4224;
                }
            }

        // Head of the per-index loop. Cycle charging and the event check run on every pass, not
        // only on first entry.
        _LOC_L0_2_027E40C8:
            NTRModern.ARM7.Scheduler.Cycles += 20;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41828548U);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41828548U);
            }

            // 256 + 130 addresses the halfword mask at R10+386, which is tested against R5 << (R8
            // & 255). Only the low byte of R8 counts as the shift amount, as with an ARM
            // register-specified shift.
            ctx.R0 = ctx.R10 + 256;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 130);
            uint alu0 = ctx.R0 & LibRecomp.Shifter.LSL(ctx.R5, ctx.R8 & 255);
            ctx.N = (int)alu0 < 0;
            ctx.Z = alu0 == 0;
            ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R5, ctx.R8 & 255, ctx.C);
            // A clear bit skips the whole body for this index and goes straight to the increment
            // at L11.
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto _LOC_L11_2_027E4190;
            }

            NTRModern.ARM7.Scheduler.Cycles += 28;
            // Entry address = R10 + 296 + (R8 - 1) * 6. For example, R8 = 3 gives R10 + 308. The
            // arithmetic is 32-bit unsigned, so R8 = 0 wraps to R10 + 290.
            ctx.R0 = ctx.R10 + 296;
            ctx.R1 = ctx.R8 - 1;
            ctx.R2 = 6;
            // The multiply's extra cycles depend on the multiplier value in R2 and are charged
            // before the product is formed.
            NTRModern.ARM7.Scheduler.Cycles += 2 + LibRecomp.ARM7.CPUTiming.Multiply(ctx.R2);
            uint mla0 = ctx.R1 * ctx.R2 + ctx.R0;
            ctx.R0 = mla0;
            // R4 keeps the stack pointer so the repeated calls below can pass it again as R1 after
            // the callees have changed R0 and R1.
            ctx.R4 = ctx.R13;
            ctx.R1 = ctx.R4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // R14 and PushActiveCall record the return address. If the callee unwinds, TryResumeAt
            // decides between continuing at the next label and returning from this method at once.
            // Every call below uses the same pattern.
            ctx.R14 = 41828592U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828592U);
            FUN_037FE90C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828592U))
                {
                    return;
                }
            }

        _LOC_L1_2_027E40F0:
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // R9 counts attempts and R11 points 8 bytes into the stack frame. Jumping into the
            // test at L5 means the first call runs with R9 = 0.
            ctx.R9 = 0;
            ctx.R11 = ctx.R13 + 8;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            goto _LOC_L5_2_027E412C;
        _LOC_L2_2_027E40FC:
            NTRModern.ARM7.Scheduler.Cycles += 16;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41828604U);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41828604U);
            }

            // Arguments are R0 = SP+8, R1 = the saved stack pointer and R2 = the caller's R7.
            ctx.R0 = ctx.R11;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R7;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 41828620U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828620U);
            FUN_027E2F00(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828620U))
                {
                    return;
                }
            }

        _LOC_L3_2_027E410C:
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // The returned R0 is used as a pointer, and its halfword at +4 is a status. Zero goes
            // to L6. A status of 7, or 12 on the else branch, falls through to L4 to count another
            // attempt. Any other value also goes to L6.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4);
            uint sub0 = ctx.R0;
            uint sbc0 = 0;
            uint sub1 = sub0 - sbc0;
            ctx.N = (int)sub1 < 0;
            ctx.Z = sub1 == 0;
            ctx.C = sub0 >= sbc0;
            ctx.V = (int)((sub0 ^ sbc0) & (sub0 ^ sub1)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto _LOC_L6_2_027E4134;
            }

            NTRModern.ARM7.Scheduler.Cycles += 8;
            uint sub2 = ctx.R0 - 7;
            ctx.Z = sub2 == 0;
            uint sub3;
            uint sbc1;
            uint sub4;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
            }
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                sub3 = ctx.R0;
                sbc1 = 12;
                sub4 = sub3 - sbc1;
                ctx.N = (int)sub4 < 0;
                ctx.Z = sub4 == 0;
                ctx.C = sub3 >= sbc1;
                ctx.V = (int)((sub3 ^ sbc1) & (sub3 ^ sub4)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto _LOC_L6_2_027E4134;
                }
            }

        _LOC_L4_2_027E4128:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Counts one attempt and falls into the loop test.
            ctx.R9 = ctx.R9 + 1;
        _LOC_L5_2_027E412C:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            uint sub5 = ctx.R9;
            uint sbc2 = 2;
            // N != V is a signed R9 < 2. R9 = 1 gives 1 - 2 = -1 with N set and V clear, so the
            // call repeats. R9 = 2 gives 0 with N equal to V, so the loop exits. This allows at
            // most two calls per index.
            uint sub6 = sub5 - sbc2;
            ctx.N = (int)sub6 < 0;
            ctx.Z = sub6 == 0;
            ctx.C = sub5 >= sbc2;
            ctx.V = (int)((sub5 ^ sbc2) & (sub5 ^ sub6)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto _LOC_L2_2_027E40FC;
            }

        _LOC_L6_2_027E4134:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // FUN_037FE584 and FUN_037FE598 bracket the mask update. R0 is not written between
            // them, so the value returned by the first call is passed to the second on both the L7
            // and L10 paths.
            ctx.R14 = 41828664U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828664U);
            FUN_037FE584(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828664U))
                {
                    return;
                }
            }

        _LOC_L7_2_027E4138:
            NTRModern.ARM7.Scheduler.Cycles += 20;
            // Re-reads the mask after the call rather than reusing the earlier value, so a bit
            // found clear now sends this index to L10 instead.
            ctx.R2 = ctx.R10 + 256;
            ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 130);
            uint alu1 = ctx.R3 & LibRecomp.Shifter.LSL(ctx.R5, ctx.R8 & 255);
            ctx.N = (int)alu1 < 0;
            ctx.Z = alu1 == 0;
            ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R5, ctx.R8 & 255, ctx.C);
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto _LOC_L10_2_027E418C;
            }

            NTRModern.ARM7.Scheduler.Cycles += 104;
            // Builds the clear mask ~(R5 << R8), keeping only 16 bits through the shift pair. For
            // a mask of 0x0008, the left shift gives 0xFFF70000 and >> 16 gives 0xFFF7, so only
            // bit 3 is cleared. R1 keeps the shifted form so the same mask is reused at R10+134.
            ctx.R1 = ~LibRecomp.Shifter.LSL(ctx.R5, ctx.R8 & 255);
            ctx.R1 = (uint)((int)(ctx.R1 << 16));
            ctx.R3 = ctx.R3 & ctx.R1 >> 16;
            NTRModern.ARM7.Memory.Write16(ctx.R2 + 130, (ushort)ctx.R3);
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R10 + 134);
            ctx.R1 = ctx.R2 & ctx.R1 >> 16;
            NTRModern.ARM7.Memory.Write16(ctx.R10 + 134, (ushort)ctx.R1);
            // Each index owns 8 bytes at R10 + 1848 + R8 * 8, and both words receive R6. For
            // example, R8 = 2 writes R10+1864 and R10+1868.
            ctx.R1 = ctx.R10 + (ctx.R8 << 3);
            NTRModern.ARM7.Memory.Write32(ctx.R1 + 1848, ctx.R6);
            NTRModern.ARM7.Memory.Write32(ctx.R1 + 1852, ctx.R6);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 41828724U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828724U);
            FUN_037FE598(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828724U))
                {
                    return;
                }
            }

        _LOC_L8_2_027E417C:
            NTRModern.ARM7.Scheduler.Cycles += 20;
            // The shift pair passes the low 16 bits of R8 in R1. R0 = 1 and R2 = the stack pointer
            // are the other arguments.
            ctx.R0 = ctx.R8 << 16;
            ctx.R1 = ctx.R0 >> 16;
            ctx.R2 = ctx.R13;
            ctx.R0 = 1;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 41828744U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828744U);
            FUN_027E56E4(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828744U))
                {
                    return;
                }
            }

        // Joins the index increment and skips L10, because FUN_037FE598 was already called on this
        // path.
        _LOC_L9_2_027E4188:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            goto _LOC_L11_2_027E4190;
        // Reached when the bit was clear on re-read. It still calls FUN_037FE598 with R0 from
        // FUN_037FE584, so every call to the first is matched by one to the second.
        _LOC_L10_2_027E418C:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 41828752U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828752U);
            FUN_037FE598(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828752U))
                {
                    return;
                }
            }

        _LOC_L11_2_027E4190:
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Signed R8 < 16 repeats the body. Starting below 16, R8 = 15 is the last index
            // processed, since it becomes 16 and exits.
            ctx.R8 = ctx.R8 + 1;
            uint sub7 = ctx.R8;
            uint sbc3 = 16;
            uint sub8 = sub7 - sbc3;
            ctx.N = (int)sub8 < 0;
            ctx.Z = sub8 == 0;
            ctx.C = sub7 >= sbc3;
            ctx.V = (int)((sub7 ^ sbc3) & (sub7 ^ sub8)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto _LOC_L0_2_027E40C8;
            }

            NTRModern.ARM7.Scheduler.Cycles += 16;
            // After the loop, FUN_027E2CB0 gets R0 = R4 = SP+8 and R1 = 1. R4 keeps the pointer
            // for the L15 path.
            ctx.R4 = ctx.R13 + 8;
            ctx.R1 = 1;
            ctx.R0 = ctx.R4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 41828780U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828780U);
            FUN_027E2CB0(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828780U))
                {
                    return;
                }
            }

        _LOC_L12_2_027E41AC:
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // A zero status at R0+4 selects L15. A nonzero status sets R0 = 0 and goes through the
            // shared exit call.
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4);
            uint sub9 = ctx.R1;
            uint sbc4 = 0;
            uint sub10 = sub9 - sbc4;
            ctx.N = (int)sub10 < 0;
            ctx.Z = sub10 == 0;
            ctx.C = sub9 >= sbc4;
            ctx.V = (int)((sub9 ^ sbc4) & (sub9 ^ sub10)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto _LOC_L15_2_027E41C4;
            }

            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R0 = 0;
        // Shared exit: reached with R0 = 0 from L12, or with the word loaded from 41828916 from
        // L16. It calls FUN_027E4238, then jumps to the epilogue.
        _LOC_L13_2_027E41BC:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41828796U);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41828796U);
            }

            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 41828800U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828800U);
            FUN_027E4238(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828800U))
                {
                    return;
                }
            }

        _LOC_L14_2_027E41C0:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            goto _LOC_L21_2_027E4224;
        _LOC_L15_2_027E41C4:
            NTRModern.ARM7.Scheduler.Cycles += 44;
            // Stores the low halves of R6 at R10+194 and of R7 at R10's first halfword, then calls
            // FUN_027E379C with the SP+8 buffer.
            NTRModern.ARM7.Memory.Write16(ctx.R10 + 194, (ushort)ctx.R6);
            NTRModern.ARM7.Memory.Write16(ctx.R10, (ushort)ctx.R7);
            ctx.R0 = ctx.R4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 41828820U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828820U);
            FUN_027E379C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828820U))
                {
                    return;
                }
            }

        _LOC_L16_2_027E41D4:
            NTRModern.ARM7.Scheduler.Cycles += 14;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4);
            uint sub11 = ctx.R1;
            uint sbc5 = 0;
            uint sub12 = sub11 - sbc5;
            ctx.N = (int)sub12 < 0;
            ctx.Z = sub12 == 0;
            ctx.C = sub11 >= sbc5;
            ctx.V = (int)((sub11 ^ sbc5) & (sub11 ^ sub12)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
            }
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 10;
                // A nonzero status loads a word from a fixed address into R0 as the argument for
                // the shared exit call.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41828916U);
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto _LOC_L13_2_027E41BC;
            }

        _LOC_L17_2_027E41E8:
            NTRModern.ARM7.Scheduler.Cycles += 78;
            ctx.R0 = 2;
            NTRModern.ARM7.Memory.Write16(ctx.R10, (ushort)ctx.R0);
            NTRModern.ARM7.Memory.Write32(ctx.R10 + 408, ctx.R6);
            ctx.R0 = ctx.R10 + 256;
            ctx.R1 = ctx.R6;
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 150, (ushort)ctx.R6);
            ctx.R0 = ctx.R10 + 412;
            ctx.R2 = 80;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 41828876U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828876U);
            FUN_037FE878(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828876U))
                {
                    return;
                }
            }

        _LOC_L18_2_027E420C:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // FUN_027E1730 receives whatever R0 to R3 FUN_037FE878 left; nothing is set up here.
            ctx.R14 = 41828880U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828880U);
            FUN_027E1730(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828880U))
                {
                    return;
                }
            }

        _LOC_L19_2_027E4210:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 41828884U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828884U);
            FUN_038050B8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828884U))
                {
                    return;
                }
            }

        _LOC_L20_2_027E4214:
            NTRModern.ARM7.Scheduler.Cycles += 44;
            ctx.R1 = 9;
            // The R0 returned by FUN_038050B8 is used as a pointer: halfword 9 goes at +0 and the
            // low half of R6 at +2, before FUN_0380506C is called.
            NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R6);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 41828900U;
            LibRecomp.ARM7.Recomp.PushActiveCall(41828900U);
            FUN_0380506C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding)
            {
                if (!LibRecomp.ARM7.Recomp.TryResumeAt(41828900U))
                {
                    return;
                }
            }

        // Epilogue: drops 520 bytes of locals, pops R3 to R11 and R14 (ten words, 40 bytes) and
        // then dispatches on the popped R14.
        _LOC_L21_2_027E4224:
            uint tmp1;
            uint tmp2;
            uint return_pc0;
            uint return_pc1;
            uint target0;
            do
            {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                ctx.R13 = ctx.R13 + 520;
                tmp1 = ctx.R13;
                tmp2 = tmp1;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(tmp2);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp2 + 4);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(tmp2 + 8);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(tmp2 + 12);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(tmp2 + 16);
                ctx.R8 = NTRModern.ARM7.Memory.Read32(tmp2 + 20);
                ctx.R9 = NTRModern.ARM7.Memory.Read32(tmp2 + 24);
                ctx.R10 = NTRModern.ARM7.Memory.Read32(tmp2 + 28);
                ctx.R11 = NTRModern.ARM7.Memory.Read32(tmp2 + 32);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(tmp2 + 36);
                // The cycle figure that SequentialSaving returns for the ten-word load at tmp2 is
                // subtracted from the running count.
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp2, 10);
                ctx.R13 = tmp1 + 40;
                return_pc0 = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(return_pc0, (return_pc0 & 1U) != 0);
                // A popped address equal to the caller's return ends the method through
                // _LOC_TailReturn, without an indirect jump.
                if ((return_pc0 & 4294967294U) == tailReturnPC)
                {
                    goto _LOC_TailReturn;
                }

                target0 = return_pc0 & 4294967294U;
                // Popped addresses that name a label in this body continue there, as a branch back
                // into the routine would.
                switch (target0)
                {
                    case 41828604U:
                        goto _LOC_L2_2_027E40FC;
                    case 41828648U:
                        goto _LOC_L4_2_027E4128;
                    case 41828652U:
                        goto _LOC_L5_2_027E412C;
                    case 41828660U:
                        goto _LOC_L6_2_027E4134;
                    case 41828748U:
                        goto _LOC_L10_2_027E418C;
                    case 41828752U:
                        goto _LOC_L11_2_027E4190;
                    case 41828796U:
                        goto _LOC_L13_2_027E41BC;
                    case 41828804U:
                        goto _LOC_L15_2_027E41C4;
                    case 41828840U:
                        goto _LOC_L17_2_027E41E8;
                }
            }
            while (target0 == 41828900U);

            // Unsigned wrap makes this a single range check. Addresses from 41828550 to 41828911
            // (41828550 + 362 - 1) lie inside this body but matched no label, so they raise
            // JumpError. Lower addresses wrap to large values and pass.
            if ((return_pc0 & 4294967294U) - 41828550U < 362)
            {
                throw LibRecomp.ARM7.Recomp.JumpError("static_2_027E40C4", 41828908U, return_pc0);
            }

            // Any other address leaves the routine. IndirectJump runs the popped target, then
            // TailJump gets the same popped R14 along with tailReturnPC.
            return_pc1 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, return_pc0);
            LibRecomp.ARM7.Recomp.TailJump(ctx, return_pc1, tailReturnPC);
        // Copies bit 0 of R14 into CPSR bit 5, the Thumb bit, so the caller resumes in the
        // instruction set its return address selects. 4294967263 keeps every CPSR bit except bit
        // 5.
        _LOC_TailReturn:
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | (ctx.R14 & 1U) << 5, 255);
        }
    }
}
