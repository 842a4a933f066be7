/*
 * Three ARM9 Thumb routines translated to C#, all working on the shared RecompContext registers,
 * emulated memory and the scheduler's cycle counter. FUN_020DB2D8 is the caller: it returns at
 * once when the word at R0+0x50EC is nonzero; otherwise it fills an 8-byte record on its stack,
 * may pass that record to a function pointer read from R0+0x50F8, calls FUN_0200BA68 and then
 * FUN_020DB294, and stores the result back at R0+0x50EC. FUN_020DB294 and FUN_020DB2B8 share one
 * shape: they call a lookup routine, call FUN_020DB1F4 only when it returns zero, and return the
 * first result. Each function can be re-entered at a return point through its pending-resume
 * labels, or left early while unwinding. Each epilogue pops the saved LR and then returns,
 * re-enters a label in the same function, or hands control to IndirectJump and TailJump.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0, R1 and R2. Calls FUN_020DAF70 with (R1, R2); if that returns zero, calls
        /// FUN_020DB1F4 with (R0, R1, R2). On return, R0 holds the first call's result as kept in
        /// R6.
        /// </summary>
        public static void FUN_020DB294(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB294u);
            // Return address with the Thumb bit cleared. The epilogue compares the popped LR
            // against it to tell a plain return from any other jump.
            var savedLR = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending for one of the two return points, control goes straight to
            // the label after that call and skips the prologue. The frame the later code reads is
            // already in emulated memory at R13.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB2A4u)) goto statement_entry_020DB2a4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB2B2u)) goto statement_entry_020DB2b2;
            }
            // The entry block's fetch cost is split at the 32-byte boundary 0x020DB2A0: six
            // halfwords before it and two after.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB280u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2A0u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB294u);
            // Runs any due scheduler events before the body once the cycle count reaches
            // NextEvent.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB294u);
            var cp = ctx.R13;
            // Pushes R3–R7 and LR as six words stored upward from SP-24, so LR lands at SP-4. The
            // epilogue later reads that slot as target.
            var ptr = cp - 0x18u;
            NTRModern.ARM9.Memory.Write32(ptr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ptr + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ptr + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ptr + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ptr + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ptr + 20, ctx.R14);
            // Takes back the saving the timing model grants for six consecutive word stores.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ptr, 6, true);
            ctx.R13 = (uint)((int)cp - 24);
            // Parks the first argument in R5, the second in R4 and the third in R7, where the code
            // reads them back after the first call.
            ctx.R4 = ctx.R1;
            ctx.R7 = ctx.R2;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R4;
            {
                // Flag-setting copy of R7 into R1 (add of zero). The result equals R7, so C and V
                // always come out false, and N and Z follow the value.
                var lhs = ctx.R7;
                var rhs = 0u;
                var result = unchecked(lhs + rhs);
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            // Charges the branch cost and sets R14 to the return point 0x020DB2A4 with bit 0 set
            // for Thumb. The call is bracketed by PushActiveCall and PopActiveCall.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DAF70u, true);
            ctx.R14 = 0x020DB2A5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020DB2A4u);
            Funcs.FUN_020DAF70(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and does not stop at this return point, the method
            // leaves at once without running the epilogue.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB2A4u)) return;
            statement_entry_020DB2a4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2A0u, 2, true);
            {
                // Copies the lookup result into R6 and sets Z from it; Z picks the branch below.
                var value = (uint)ctx.R0;
                ctx.Z = value == 0;
                ctx.R6 = value;
            }
            // A nonzero result skips the second call and goes to the epilogue.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB2B2u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2A0u, 5, true);
                // On a zero result, FUN_020DB1F4 gets the original R0, R1 and R2 back in their
                // argument registers.
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                {
                    var lhs = ctx.R7;
                    var rhs = 0u;
                    var result = unchecked(lhs + rhs);
                    ctx.N = unchecked((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R2 = result;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB1F4u, true);
                ctx.R14 = 0x020DB2B3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DB2B2u);
                Funcs.FUN_020DB1F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB2B2u)) return;
            }
            statement_entry_020DB2b2:
            uint target;
            while (true)
            {
                // Epilogue loop. Each pass moves R6 into R0 as the return value, so whatever
                // FUN_020DB1F4 left in R0 is not returned. It then pops R3–R7 and the saved LR
                // into target.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2A0u, 2, true);
                {
                    var lhs = ctx.R6;
                    var rhs = 0u;
                    var result = unchecked(lhs + rhs);
                    ctx.N = unchecked((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                var savedSP = ctx.R13;
                var popPtr = savedSP;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(popPtr);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popPtr + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popPtr + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popPtr + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popPtr + 16);
                target = NTRModern.ARM9.Memory.Read32(popPtr + 20);
                // Subtracts the sequential-access saving for the six-word load.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popPtr, 6, false);
                ctx.R13 = savedSP + 24;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A popped LR equal to the entry return address is a plain return.
                if ((target & ~1u) == savedLR) break;
                // A target at this function's own epilogue address runs the pop again.
                if ((target & ~1u) == 0x020DB2B2u) continue;
                // Unsigned range test. Addresses 0x020DB296 to 0x020DB2B5 lie inside this function
                // but are not a known entry, so they raise JumpError. A lower address wraps to a
                // large value and fails the test: 0x020DB290 - 0x020DB296 = 0xFFFFFFFA.
                if ((target & ~1u) - 0x020DB296u < 32)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DB294", 0x020DB2B4u, target);
                // Any other target leaves the function. IndirectJump runs the code there, then
                // TailJump is given the current R14 and the entry return address.
                var tailSavedLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tailSavedLR, savedLR);
                break;
            };
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Takes R0 and R1. Calls FUN_020DAF80 with R1. If that returns zero, it reads the
        /// halfwords at R1+0 and R1+2 and calls FUN_020DB1F4 with (R0, first halfword, second
        /// halfword). On return, R0 holds the first call's result as kept in R6.
        /// </summary>
        public static void FUN_020DB2B8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB2B8u);
            var savedLR = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // A pending resume enters directly after the matching call and skips the prologue.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB2C4u)) goto statement_entry_020DB2c4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB2D2u)) goto statement_entry_020DB2d2;
            }
            // The fetch cost is split at 0x020DB2C0: four halfwords before it and two after.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2A0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2C0u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB2B8u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB2B8u);
            var cp = ctx.R13;
            // Pushes R4, R5, R6 and LR as four words from SP-16, with LR at SP-4.
            var ptr = cp - 0x10u;
            NTRModern.ARM9.Memory.Write32(ptr, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ptr + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ptr + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ptr + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ptr, 4, true);
            ctx.R13 = (uint)((int)cp - 16);
            // R5 keeps the first argument and R4 the second; both are read again on the zero path
            // below.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            {
                // Flag-setting copy of R4 into R0. Adding zero leaves C and V false.
                var lhs = ctx.R4;
                var rhs = 0u;
                var result = unchecked(lhs + rhs);
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DAF80u, true);
            ctx.R14 = 0x020DB2C5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020DB2C4u);
            Funcs.FUN_020DAF80(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB2C4u)) return;
            statement_entry_020DB2c4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2C0u, 2, true);
            {
                // R6 and Z take the lookup result.
                var value = (uint)ctx.R0;
                ctx.Z = value == 0;
                ctx.R6 = value;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB2D2u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2C0u, 5, true);
                // On a zero result, R4 (the second argument) is used as an address. Its halfwords
                // at +0 and +2 become R1 and R2; halfwords 0x0010 and 0x0020 give R1 = 0x10 and R2
                // = 0x20.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4);
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 2);
                {
                    var lhs = ctx.R5;
                    var rhs = 0u;
                    var result = unchecked(lhs + rhs);
                    ctx.N = unchecked((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB1F4u, true);
                ctx.R14 = 0x020DB2D3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DB2D2u);
                Funcs.FUN_020DB1F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB2D2u)) return;
            }
            statement_entry_020DB2d2:
            uint target;
            while (true)
            {
                // Epilogue loop: R0 is set from R6, the first call's result, then R4–R6 and the
                // saved LR are popped.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2C0u, 2, true);
                {
                    var lhs = ctx.R6;
                    var rhs = 0u;
                    var result = unchecked(lhs + rhs);
                    ctx.N = unchecked((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                var savedSP = ctx.R13;
                var popPtr = savedSP;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popPtr);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popPtr + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popPtr + 8);
                target = NTRModern.ARM9.Memory.Read32(popPtr + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popPtr, 4, false);
                ctx.R13 = savedSP + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) == savedLR) break;
                // Re-entering at this function's epilogue address repeats the pop.
                if ((target & ~1u) == 0x020DB2D2u) continue;
                // Addresses 0x020DB2BA up to 0x020DB2D5 lie inside this function without a
                // matching label, so they raise JumpError.
                if ((target & ~1u) - 0x020DB2BAu < 28)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DB2B8", 0x020DB2D4u, target);
                // Any other target goes out through IndirectJump and TailJump.
                var tailSavedLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tailSavedLR, savedLR);
                break;
            };
            // Sets the Thumb bit in CPSR from bit 0 of target, as in FUN_020DB294.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1) << 5), 0xFF);
        }

        /// <summary>
        /// The 32-byte frame holds R4, R5 and LR at the top and a 20-byte local area below. The
        /// local area holds three outgoing stack words at SP+0..+8 and an 8-byte record at SP+12: a
        /// word at +0 and halfwords at +4 and +6.
        /// </summary>
        public static void FUN_020DB2D8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DB2D8u);
            var savedLR = ctx.R14 & 0xFFFFFFFEu;
            // There are six resume points: the three return points after calls, plus the branch
            // targets 0x020DB2F8 and 0x020DB2FC and the epilogue.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB2F8u)) goto statement_entry_020DB2f8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB2FCu)) goto statement_entry_020DB2fc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB31Eu)) goto statement_entry_020DB31e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB33Cu)) goto statement_entry_020DB33c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB346u)) goto statement_entry_020DB346;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DB34Au)) goto statement_entry_020DB34a;
            }
            // The fetch cost is split at 0x020DB2E0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2C0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2E0u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DB2D8u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DB2D8u);
            var cp = ctx.R13;
            // Pushes R4, R5 and LR as three words from SP-12, then lowers SP another 20 bytes for
            // locals. SP ends 32 bytes below its entry value.
            var ptr = cp - 12;
            NTRModern.ARM9.Memory.Write32(ptr, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ptr + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ptr + 8, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ptr, 3, true);
            ctx.R13 = (uint)((int)cp - 12);
            ctx.R13 = (uint)((int)ctx.R13 - 20);
            // Charges the literal-pool read at 0x020DB350 that supplies the offset 0x50EC.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB350u);
            ctx.R1 = 0x000050EC;
            // R5 keeps the base address for every later field access.
            ctx.R5 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R1);
            {
                // Compares with zero. A nonzero word at base+0x50EC goes straight to the epilogue,
                // which returns that word unchanged in R0.
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = unchecked(lhs - rhs);
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB34Au, true);
                goto statement_entry_020DB34a;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2E0u, 5, true);
            // R1 still holds 0x50EC, so the halfword is read from base+0x50E4.
            ctx.R0 = ctx.R1;
            ctx.R0 = unchecked(ctx.R0 - 0x00000008);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + ctx.R0);
            {
                var value = (uint)ctx.R0;
                ctx.Z = value == 0;
            }
            // A nonzero halfword takes its value from base+0x516E at the next label. A zero
            // halfword follows the pointer at base+0x50FC and reads the halfword at +0x34 from it.
            // Either way, R0 reaches 0x020DB2FC holding a halfword.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB2F8u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2E0u, 4, true);
                ctx.R1 = unchecked(ctx.R1 + 0x00000010);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R1);
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x34);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB2FCu, true);
                goto statement_entry_020DB2fc;
            }
            statement_entry_020DB2f8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2E0u, 2, true);
            // 0x50EC + 0x82 = 0x516E.
            ctx.R1 = unchecked(ctx.R1 + 0x00000082);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + ctx.R1);
            statement_entry_020DB2fc:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB2E0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB300u, 12, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB354u);
            // Fills the record at SP+12: the halfword at base+0x50E6 goes to +6 and the chosen
            // halfword (R4) goes to +4.
            ctx.R1 = 0x000050E6;
            // Shifting left and then right by 16 keeps the low 16 bits, so 0x00012345 becomes
            // 0x2345. R4 keeps this value for the comparison at 0x020DB31E.
            ctx.R0 = ctx.R0 << 0x10;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + ctx.R1);
            ctx.R4 = ctx.R0 >> 0x10;
            ctx.R0 = ctx.R13 + 0x0000000C;
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 6, (ushort)ctx.R2);
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 4, (ushort)ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB358u);
            // The record's word at +0 becomes base+0x4EE0. R1 = 0x50E6 + 0x12 = 0x50F8, the slot
            // read next as a function pointer.
            ctx.R0 = 0x00004EE0;
            ctx.R1 = unchecked(ctx.R1 + 0x00000012);
            ctx.R0 = ctx.R5 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x0000000C, ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R1);
            {
                var lhs = ctx.R2;
                var rhs = 0u;
                var result = unchecked(lhs - rhs);
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // When the pointer is nonzero, it is called through LookupFunc with R0 = 7 and R1 =
            // the record's address. No PushActiveCall surrounds this call, but 0x020DB31E still
            // serves as its return point for unwinding.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB300u, 3, true);
                {
                    var value = (uint)0x00000007;
                    ctx.N = unchecked((int)value) < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }
                ctx.R1 = ctx.R13 + 0x0000000C;
                {
                    var value = (uint)ctx.R2;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, (value & 1) != 0);
                    ctx.R14 = 0x020DB31Fu;
                    LibRecomp.ARM9.Recomp.LookupFunc(value)(ctx);
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB31Eu)) return;
                }
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB31Eu, true);
            }
            statement_entry_020DB31e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB300u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB320u, 3, true);
            // Reloads the record's halfword at +4, which the callback may have changed, and
            // compares it with R4.
            ctx.R0 = ctx.R13 + 0x0000000C;
            ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 4);
            {
                var lhs = ctx.R3;
                var rhs = ctx.R4;
                var result = unchecked(lhs - rhs);
                ctx.N = unchecked((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // Unsigned higher (C set and Z clear) skips the rest, with R0 still holding the
            // record's address. For example, R3 = 5 and R4 = 3 give C true and Z false and go to
            // the epilogue; an equal or lower R3 continues.
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB34Au, true);
                goto statement_entry_020DB34a;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB320u, 11, true);
            // Sets up FUN_0200BA68. The record's +6 halfword goes to the first stack word, and the
            // constants 4 and 2 go to the next two. R1 = 0, R2 = the record's +0 word, and R3
            // still holds the +4 halfword.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x0000000C);
            ctx.R1 = 0x00000000;
            {
                var savedSP = ctx.R13;
                NTRModern.ARM9.Memory.Write32(savedSP, ctx.R0);
            }
            ctx.R0 = 0x00000004;
            {
                var savedSP = ctx.R13;
                NTRModern.ARM9.Memory.Write32(savedSP + 4, ctx.R0);
            }
            {
                var value = (uint)0x00000002;
                ctx.N = unchecked((int)value) < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }
            {
                var savedSP = ctx.R13;
                NTRModern.ARM9.Memory.Write32(savedSP + 8, ctx.R0);
            }
            // R0 becomes the literal from the pool word at 0x020DB35C.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB35Cu);
            ctx.R0 = 0x020DB4A5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200BA68u, true);
            ctx.R14 = 0x020DB33Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020DB33Cu);
            Funcs.FUN_0200BA68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB33Cu)) return;
            statement_entry_020DB33c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB320u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB340u, 3, true);
            // FUN_020DB294 gets R0 = base, R1 = 15 and R2 = FUN_0200BA68's result.
            ctx.R2 = ctx.R0;
            {
                // Copy of R5 into R0 that updates only C and V here; both are false because zero
                // is added.
                var lhs = ctx.R5;
                var rhs = 0u;
                var result = unchecked(lhs + rhs);
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            {
                var value = (uint)0x0000000F;
                ctx.N = unchecked((int)value) < 0;
                ctx.Z = value == 0;
                ctx.R1 = value;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB294u, true);
            ctx.R14 = 0x020DB347u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020DB346u);
            Funcs.FUN_020DB294(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DB346u)) return;
            statement_entry_020DB346:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB340u, 2, true);
            // Stores FUN_020DB294's result at base+0x50EC. If that value is nonzero, a later call
            // with the same base returns it at the first test.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DB350u);
            ctx.R1 = 0x000050EC;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
            statement_entry_020DB34a:
            uint target;
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DB340u, 2, true);
                // First releases the 20-byte local area, then pops R4, R5 and the saved LR.
                ctx.R13 = unchecked(ctx.R13 + 20);
                var savedSP = ctx.R13;
                var popPtr = savedSP;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popPtr);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popPtr + 4);
                target = NTRModern.ARM9.Memory.Read32(popPtr + 8);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popPtr, 3, false);
                ctx.R13 = savedSP + 12;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) == savedLR) break;
                // Targets at this function's labels re-enter there; 0x020DB34A re-runs the
                // epilogue.
                switch (target & ~1u)
                {
                    case 0x020DB2F8u: goto statement_entry_020DB2f8;
                    case 0x020DB2FCu: goto statement_entry_020DB2fc;
                    case 0x020DB31Eu: goto statement_entry_020DB31e;
                    case 0x020DB34Au: continue;
                    default: break;
                };
                // Addresses 0x020DB2DA up to 0x020DB35F lie inside the function with no label, so
                // they raise JumpError.
                if ((target & ~1u) - 0x020DB2DAu < 134)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DB2D8", 0x020DB34Cu, target);
                // Any other target goes out through IndirectJump and TailJump.
                var tailSavedLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tailSavedLR, savedLR);
                break;
            };
            // Sets the Thumb bit in CPSR from bit 0 of the popped target.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((target & 1) << 5), 0xFF);
        }
    }
}
