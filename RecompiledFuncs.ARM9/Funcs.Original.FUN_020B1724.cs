/*
 * Runs the ARM9 routine whose entry address goes to NoteEntry, using the shared register context,
 * as a loop over numbered blocks that a switch dispatches. The entry block saves R2–R6 and R14 in
 * a 24-byte stack frame and keeps the input R0 in R5. On the success path the routine makes four
 * direct calls and two indirect calls through function pointers read from memory reached from the
 * word at [sp]. Each of the four checks that fails calls FUN_020A5B64 with a fixed R1 and then
 * leaves. Every exit goes through Return_020B1724, and a pending resume picks the starting block
 * from ResumePoints_020B1724.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Resume addresses, indexed by the block that continues there.
        private static readonly uint[] ResumePoints_020B1724 =
        {
            34281274u, 34281286u, 34281288u, 34281296u, 34281308u, 34281310u, 34281322u,
            34281334u, 34281336u, 34281344u, 34281358u, 34281370u, 34281372u, 34281380u,
        };

        /// <summary>
        /// Takes its input in R0 and keeps it in R5 for every later call. The success path ends
        /// with R0 set from R6, which the entry block set to 1. Each failure path returns after the
        /// FUN_020A5B64 call without setting R0 again.
        /// </summary>
        public static void FUN_020B1724(RecompContext ctx)
        {
            Recomp.NoteEntry(34281252u);
            // Captured before any call overwrites R14. With bit 0 cleared, it is what
            // Return_020B1724 compares a popped target against to tell a normal exit from a jump
            // elsewhere.
            uint returnAddr = ctx.R14 & ~1u;
            int block = -1;
            // When a resume is pending, the index of the matching entry becomes the starting
            // block, so execution continues at the block that follows that call site or branch
            // target. Index 13 has no case and falls to default. With no match, block stays -1 and
            // the routine starts from the top.
            if (Recomp.HasPendingResume)
            {
                for (int i = 0; i < ResumePoints_020B1724.Length; i++)
                {
                    if (Recomp.TakePendingResume(ResumePoints_020B1724[i]))
                    {
                        block = i;
                        break;
                    }
                }
            }

            // Each case sets block and breaks out of the switch, so the loop dispatches the next
            // block. The loop is left only by a return or by the throw in Return_020B1724.
            while (true)
            {
                switch (block)
                {
                    case -1:
                    {
                        // Fetch cost is charged before the event check, so pending scheduler
                        // events run once the count reaches NextEvent.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34281248u, 11, true);
                        Recomp.NoteBlock(ctx, 34281252u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 34281252u);
                        }

                        uint sp = ctx.R13;
                        // The six words go upward from sp-24: R2, R3, R4, R5, R6, R14. For
                        // example, sp 0x2000 gives a frame at 0x1FE8 with R14 at 0x1FFC.
                        // Return_020B1724 reads the same offsets.
                        uint frame = sp - 24u;
                        NTRModern.ARM9.Memory.Write32(frame, ctx.R2);
                        NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = sp - 24u;
                        // The slot where R2 was saved is zeroed and its address is passed in R2,
                        // so it serves as a local word for the first call. Popping R2 later
                        // reloads whatever is then in that slot, not the saved R2.
                        ctx.R1 = 0u;
                        ctx.R3 = 2u;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                        ctx.R1 = 1u;
                        ctx.R2 = ctx.R13;
                        // 2 << 30 gives 0x80000000, with only bit 31 set.
                        ctx.R3 = ctx.R3 << 30;
                        uint arg = ctx.R0;
                        // Adding zero copies R0 into R5. C and V always come out false because the
                        // sum cannot wrap.
                        uint res_0 = arg + 0u;
                        ctx.C = res_0 < arg;
                        ctx.V = (int)((arg ^ res_0) & (0u ^ res_0)) < 0;
                        ctx.R5 = res_0;
                        // R6 becomes 1 with N and Z cleared; the default block returns this value
                        // in R0.
                        uint one = 1u;
                        ctx.N = (int)one < 0;
                        ctx.Z = one == 0u;
                        ctx.R6 = one;
                        if (!Call_020B1724(ctx, Funcs.FUN_020A52C4, 34230980u, 34281274u)) { return; }
                        block = 0;
                        break;
                    }
                    case 0:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281248u, 2, true);
                        uint value = ctx.R0;
                        uint res_1 = value - 0u;
                        ctx.N = (int)res_1 < 0;
                        ctx.Z = res_1 == 0u;
                        ctx.C = value >= 0u;
                        ctx.V = (int)((value ^ 0u) & (value ^ res_1)) < 0;
                        // This is CMP R0, #0. V is always false here, so N == V holds exactly when
                        // R0 read as signed is zero or positive, and that case skips to block 2.
                        if (ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34281288u, true);
                            block = 2;
                            break;
                        }

                        // Failure path: R1 gets a fixed word and R0 the input kept in R5 before
                        // FUN_020A5B64 is called. Block 1 then leaves the routine.
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281248u, 1, true) + CPUTiming.FetchCycles(34281280u, 3, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34281384u);
                        ctx.R1 = 34647288u;
                        ctx.R0 = AddsZero_020B1724(ctx, ctx.R5);
                        if (!Call_020B1724(ctx, Funcs.FUN_020A5B64, 34233188u, 34281286u)) { return; }
                        block = 1;
                        break;
                    }
                    case 1:
                        NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281280u, 1, true);
                        // Return_020B1724 gives -1 on a normal exit, or a block number when the
                        // popped target is a known block start.
                        block = Return_020B1724(ctx, 34281286u, returnAddr);
                        if (block < 0) { return; }
                        break;
                    case 2:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281280u, 4, true);
                        // [sp] holds the word the first call left there, and R0 stays that word
                        // for the indirect call. The target is read through two loads, for example
                        // [sp]=A and [A]=T give a call target of [T+24].
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R1 = Loads.Word(ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R1 + 24u);
                        uint tmpR1_2 = ctx.R1;
                        ctx.R14 = 34281297u;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmpR1_2, (tmpR1_2 & 1) != 0);
                        ctx.R14 = 34281297u;
                        Recomp.LookupFunc(tmpR1_2).Invoke(ctx);
                        // The target is found at run time. If an unwinding is under way and cannot
                        // resume at this call site, the routine returns at once.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281296u)) { return; }
                        block = 3;
                        break;
                    }
                    case 3:
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281280u, 2, true);
                        // Only Z is updated. A nonzero result continues at block 5; zero takes the
                        // failure path.
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34281310u, true);
                            block = 5;
                            break;
                        }

                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281280u, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34281388u);
                        ctx.R1 = 34647305u;
                        ctx.R0 = AddsZero_020B1724(ctx, ctx.R5);
                        if (!Call_020B1724(ctx, Funcs.FUN_020A5B64, 34233188u, 34281308u)) { return; }
                        block = 4;
                        break;
                    case 4:
                        NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281280u, 1, true);
                        block = Return_020B1724(ctx, 34281308u, returnAddr);
                        if (block < 0) { return; }
                        break;
                    case 5:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281280u, 1, true) + CPUTiming.FetchCycles(34281312u, 5, true);
                        uint value = ctx.R5;
                        uint res_7 = value + 0u;
                        ctx.C = res_7 < value;
                        ctx.V = (int)((value ^ res_7) & (0u ^ res_7)) < 0;
                        ctx.R0 = res_7;
                        ctx.R1 = 2u;
                        // R2 points at the second frame slot, where R3 was saved, so FUN_020B086C
                        // can use it as a second local word. R1 and R4 both get 2.
                        ctx.R2 = ctx.R13 + 4;
                        uint res_8 = 2u;
                        ctx.N = (int)res_8 < 0;
                        ctx.Z = res_8 == 0;
                        ctx.R4 = res_8;
                        if (!Call_020B1724(ctx, Funcs.FUN_020B086C, 34277484u, 34281322u)) { return; }
                        block = 6;
                        break;
                    }
                    case 6:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281312u, 2, true);
                        uint value = ctx.R0;
                        uint res_12 = value - 0u;
                        ctx.N = (int)res_12 < 0;
                        ctx.V = (int)((value ^ 0u) & (value ^ res_12)) < 0;
                        // Only N and V are recomputed. V is always false, so the branch to block 8
                        // is taken when R0 read as signed is non-negative.
                        if (ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34281336u, true);
                            block = 8;
                            break;
                        }

                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281312u, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34281392u);
                        ctx.R1 = 34647372u;
                        ctx.R0 = AddsZero_020B1724(ctx, ctx.R5);
                        if (!Call_020B1724(ctx, Funcs.FUN_020A5B64, 34233188u, 34281334u)) { return; }
                        block = 7;
                        break;
                    }
                    case 7:
                        NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281312u, 1, true);
                        block = Return_020B1724(ctx, 34281334u, returnAddr);
                        if (block < 0) { return; }
                        break;
                    case 8:
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281312u, 4, true);
                        ctx.R0 = ctx.R5;
                        // R0 is the input again and R1 is the 2 held in R4, copied with ADDS
                        // flags.
                        ctx.R1 = AddsZero_020B1724(ctx, ctx.R4);
                        if (!Call_020B1724(ctx, Funcs.FUN_020B0890, 34277520u, 34281344u)) { return; }
                        block = 9;
                        break;
                    case 9:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281344u, 7, true);
                        // R4 keeps FUN_020B0890's result for the comparison in block 10 and for
                        // the FUN_020A4490 call.
                        ctx.R4 = ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R13);
                        ctx.R1 = Loads.Word(ctx.R13 + 4u);
                        ctx.R3 = Loads.Word(ctx.R0);
                        ctx.R2 = AddsZero_020B1724(ctx, ctx.R4);
                        // Second indirect call: R0 is the [sp] word, R1 the word at [sp+4], and R2
                        // the saved result. The target is the word 4 bytes past where the [sp]
                        // word's first word points.
                        ctx.R3 = Loads.Word(ctx.R3 + 4u);
                        uint tmpR3_18 = ctx.R3;
                        ctx.R14 = 34281359u;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmpR3_18, (tmpR3_18 & 1) != 0);
                        ctx.R14 = 34281359u;
                        Recomp.LookupFunc(tmpR3_18).Invoke(ctx);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34281358u)) { return; }
                        block = 10;
                        break;
                    }
                    case 10:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281344u, 2, true);
                        uint res_19 = ctx.R4 - ctx.R0;
                        ctx.Z = res_19 == 0u;
                        // If the saved result equals the indirect call's R0, execution continues
                        // at block 12; any difference takes the failure path.
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34281372u, true);
                            block = 12;
                            break;
                        }

                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281344u, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34281396u);
                        ctx.R1 = 34647348u;
                        ctx.R0 = AddsZero_020B1724(ctx, ctx.R5);
                        if (!Call_020B1724(ctx, Funcs.FUN_020A5B64, 34233188u, 34281370u)) { return; }
                        block = 11;
                        break;
                    }
                    case 11:
                        NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281344u, 1, true);
                        block = Return_020B1724(ctx, 34281370u, returnAddr);
                        if (block < 0) { return; }
                        break;
                    case 12:
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34281344u, 2, true) + CPUTiming.FetchCycles(34281376u, 2, true);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = AddsZero_020B1724(ctx, ctx.R4);
                        // After FUN_020A4490, which receives the input and the saved result, block
                        // 13 is handled by the default case.
                        if (!Call_020B1724(ctx, Funcs.FUN_020A4490, 34227344u, 34281380u)) { return; }
                        block = 13;
                        break;
                    default:
                        NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281376u, 2, true);
                        // R0 gets R6 through ADDS, so N, Z, C and V are set from it.
                        ctx.R0 = AddsZero_020B1724(ctx, ctx.R6);
                        block = Return_020B1724(ctx, 34281382u, returnAddr);
                        if (block < 0) { return; }
                        break;
                }
            }
        }

        // ADDS rd, rn, #0: copies the value and sets N, Z, C and V.
        private static uint AddsZero_020B1724(RecompContext ctx, uint value)
        {
            uint result = value + 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            // Adding zero cannot carry or overflow, so C and V always end false, while N and Z
            // follow the value's sign and whether it is zero.
            ctx.C = result < value;
            ctx.V = (int)((value ^ result) & (0u ^ result)) < 0;
            return result;
        }

        // Direct call; false when the stack is unwinding past this function.
        private static bool Call_020B1724(RecompContext ctx, Action<RecompContext> callee, uint calleeAddr, uint callSite)
        {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(calleeAddr, true);
            // The link value is the call site with bit 0 set.
            ctx.R14 = callSite + 1u;
            // The active-call entry brackets the callee. A true result means the caller goes on to
            // its next block, either because no unwinding is under way or because it stopped at
            // this call site.
            Recomp.PushActiveCall(callSite);
            callee(ctx);
            Recomp.PopActiveCall();
            return !Recomp.IsUnwinding || Recomp.TryResumeAt(callSite);
        }

        // Block that starts at a return target inside the function, or -1.
        private static int ReturnBlock_020B1724(uint target)
        {
            // Lists the block starts reached by a branch or by return from an indirect call. The
            // numbers match the switch cases in FUN_020B1724.
            switch (target)
            {
                case 34281288u:
                    return 2;
                case 34281296u:
                    return 3;
                case 34281310u:
                    return 5;
                case 34281336u:
                    return 8;
                case 34281358u:
                    return 10;
                case 34281372u:
                    return 12;
                default:
                    return -1;
            }
        }

        // Pops r2-r6 and the return address; gives the block to continue at, or -1 when the function is left.
        private static int Return_020B1724(RecompContext ctx, uint callSite, uint returnAddr)
        {
            // Offsets mirror the entry block's stores, and SP moves up 24 after the reads.
            uint sp = ctx.R13;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(sp);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp + 4u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(sp + 8u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 12u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(sp + 16u);
            uint target = NTRModern.ARM9.Memory.Read32(sp + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
            ctx.R13 = sp + 24u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A target equal to the entry R14, with bit 0 ignored, is the normal exit and goes
            // straight to the CPSR write.
            if ((target & ~1u) != returnAddr)
            {
                int block = ReturnBlock_020B1724(target & ~1u);
                if (block >= 0)
                {
                    return block;
                }

                // The unsigned subtraction lets one comparison test the range 34281254 to
                // 34281399. For example, 34281300 gives 46, which is inside, while 34281200 wraps
                // to about 4.29 billion, which is outside. An in-range target that starts no block
                // cannot be continued, so it throws.
                if ((target & ~1u) - 34281254u < 146u)
                {
                    // Points to an instruction within this function
                    throw Recomp.JumpError(nameof(FUN_020B1724), callSite, target);
                }

                // R14 is read before IndirectJump runs and handed to TailJump together with the
                // entry return address. Afterwards the CPSR write still happens and -1 ends the
                // routine.
                uint nextAddr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, nextAddr, returnAddr);
            }

            // This copies bit 0 of the popped target into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((target & 1u) << 5), 0b1111_1111);
            // A result of -1 makes every caller in FUN_020B1724 return.
            return -1;
        }
    }
}
