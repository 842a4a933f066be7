/*
 * Five routines that model guest ARM9 Thumb code on a shared register context. Each one charges
 * instruction cycles to the scheduler, pushes registers to emulated stack memory, sets up
 * arguments and calls other routines, then pops its saved registers and returns through the popped
 * address. The first passes on its first argument plus 48, the constant 512, its second argument
 * and a pointer to its later stacked arguments, then calls one more routine on the first argument.
 * The middle three index a 20-byte record table with their first argument, add their second
 * argument to a halfword from that record, and read a halfword from a 10-byte record table before
 * calling a shared helper. The last chains four calls, feeding each callee's R0 and R1 results to
 * the next.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 to R3 and makes two calls. Its result is whatever FUN_0203C1B8 leaves in R0,
        /// since nothing after that call writes R0.
        /// </summary>
        public static void FUN_0203CFA8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33804200u);
            // This is the caller's return address with the Thumb low bit cleared. It is captured
            // before the calls below overwrite R14, and the epilogue compares the popped return
            // target against it.
            uint num = ctx.R14 & 4294967294u;
            // A value of 0 runs everything. A value of 1 skips the prologue and the first call and
            // continues after FUN_02012270. A value of 2 also skips FUN_0203C1B8 and goes straight
            // to the epilogue. Sites are tried in address order and only the first match is taken.
            int resumePoint = 0;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33804226u))
                {
                    resumePoint = 1;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33804232u))
                {
                    resumePoint = 2;
                }
            }
            // A resumed frame skips the pushes but still runs the pops below, so it relies on the
            // emulated stack and registers already holding what the skipped prologue stored.
            if (resumePoint < 1)
            {
                // Fetch cycles for the block are charged before the event check, so HandleEvents
                // sees this block's cost.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33804192u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33804224u, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33804200u);
                // Pending scheduler events are serviced only here at block entry, not between the
                // emulated instructions that follow.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33804200u);
                }
                // The first push stores R0 to R3 upward from SP-16 and lowers SP by 16.
                // SequentialSaving then subtracts cycles for the run of sequential stores.
                uint num2 = ctx.R13;
                uint num3 = num2 - 16;
                NTRModern.ARM9.Memory.Write32(num3, ctx.R0);
                NTRModern.ARM9.Memory.Write32(num3 + 4, ctx.R1);
                NTRModern.ARM9.Memory.Write32(num3 + 8, ctx.R2);
                NTRModern.ARM9.Memory.Write32(num3 + 12, ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num3, 4, true);
                ctx.R13 = num2 - 16;
                uint num4 = ctx.R13;
                // The second push stores R3, R4, R5 and the return address below the first. After
                // it, the stacked R0 sits at SP+16, R1 at SP+20, R2 at SP+24 and R3 at SP+28.
                uint num5 = num4 - 16;
                NTRModern.ARM9.Memory.Write32(num5, ctx.R3);
                NTRModern.ARM9.Memory.Write32(num5 + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(num5 + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(num5 + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num5, 4, true);
                ctx.R13 = num4 - 16;
                // R5 = (SP+20) & ~3 rounds the address of the stacked R1 down to a word boundary.
                // For example, SP = 0x100 gives 0x114, which the mask leaves unchanged.
                ctx.R5 = ctx.R13 + 20;
                ctx.R3 = 3u;
                ctx.R1 = 2u;
                ctx.R5 = ctx.R5 & ~ctx.R3;
                ctx.R4 = ctx.R0;
                // R2 gets the caller's second argument back from its stacked slot at SP+20.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20);
                ctx.R0 = ctx.R0 + 48;
                // R1 becomes 2 << 8 = 512.
                ctx.R1 = ctx.R1 << 8;
                // R3 = R5 + 4 points at the stacked R2 slot, so the callee gets a pointer to the
                // arguments that follow the one passed in R2. The flag updates model an add that
                // sets condition codes.
                uint num6 = ctx.R5 + 4;
                ctx.N = (num6 & 0x80000000u) != 0;
                ctx.Z = num6 == 0;
                ctx.C = num6 < ctx.R5;
                // V is set when both operands share a sign that the result lacks. For example,
                // 0x7FFFFFFC + 4 gives 0x80000000 and sets V.
                ctx.V = (int)((ctx.R5 ^ num6) & (4u ^ num6)) < 0;
                ctx.R3 = num6;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33628784u, true);
                // R14 is the call site plus 1, with the low bit marking a Thumb return. The same
                // site is pushed as the active call so an unwind can tell where this frame stands.
                ctx.R14 = 33804227u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33804226u);
                FUN_02012270(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left an unwind in progress, this frame returns at once, unless
                // TryResumeAt accepts this call site; in that case the next block runs.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33804226u))
                {
                    return;
                }
            }
            if (resumePoint < 2)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33804224u, 3, true);
                uint num7 = ctx.R4;
                // Adding 0 only copies R4 (the original R0) into R0 and sets flags. C and V always
                // come out false, and Z is set when R4 is 0.
                uint num8 = num7 + 0;
                ctx.N = (num8 & 0x80000000u) != 0;
                ctx.Z = num8 == 0;
                ctx.C = num8 < num7;
                ctx.V = (int)((num7 ^ num8) & (0u ^ num8)) < 0;
                ctx.R0 = num8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800632u, true);
                ctx.R14 = 33804233u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33804232u);
                FUN_0203C1B8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33804232u))
                {
                    return;
                }
            }
            // The epilogue's first pop reloads R3, R4 and R5 from SP, SP+4 and SP+8 and raises SP
            // by 12.
            NTRModern.ARM9.Scheduler.Cycles += 2 + LibRecomp.ARM9.CPUTiming.FetchCycles(33804224u, 4, true);
            uint num9 = ctx.R13;
            uint num10 = num9;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(num10);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(num10 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(num10 + 8);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num10, 3, false);
            ctx.R13 = num9 + 12;
            uint num11 = ctx.R13;
            uint num12 = num11;
            // A second single pop reads the word saved from R14 into R3, replacing the R3 just
            // restored.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(num12);
            ctx.R13 = num11 + 4;
            // Dropping 16 more bytes discards the four argument words from the first push. SP ends
            // 32 above its post-push value, which is its value on entry.
            ctx.R13 = ctx.R13 + 16;
            uint num13 = ctx.R3;
            // The target's low bit tells JumpCycles whether the return lands in Thumb code.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(num13, (num13 & 1u) != 0);
            // A return to exactly the captured caller address just resets the state bit. Any other
            // address is a changed return target.
            if ((num13 & 0xFFFFFFFEu) != num)
            {
                // Because the subtraction is unsigned, this test is true only for targets 33804202
                // through 33804239, inside this routine's own body, and those throw. Lower targets
                // wrap to huge values and fail the test.
                if ((num13 & 0xFFFFFFFEu) - 33804202 < 38)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203CFA8", 33804238u, num13);
                }
                // Any other target is dispatched through IndirectJump. TailJump then receives the
                // R14 from before that dispatch and the entry return address.
                uint r = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, num13);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r, num);
            }
            // Only bit 5, the Thumb state, changes: 0xFFFFFFDF clears it and the return address's
            // low bit refills it, so the return address = 33804233 sets it.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((num13 & 1) << 5), 255);
        }

        /// <summary>
        /// Reads a halfword from the 20-byte record chosen by R0 and adds R1 to it. That sum picks
        /// a 10-byte record, whose halfword at offset 2 goes to FUN_020C9EE4 along with R0 = 33.
        /// The callee's R0 is returned unchanged.
        /// </summary>
        public static void FUN_0203CFD0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33804240u);
            uint num = ctx.R14 & 4294967294u;
            // There is one resume point. A pending resume at the call site skips the prologue and
            // call and runs only the epilogue.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33804276u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33804224u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33804256u, 10, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33804240u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33804240u);
                }
                // Pushes R4 and the return address. R4 then holds the first argument across the
                // call.
                uint num2 = ctx.R13;
                uint num3 = num2 - 8;
                NTRModern.ARM9.Memory.Write32(num3, ctx.R4);
                NTRModern.ARM9.Memory.Write32(num3 + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num3, 2, true);
                ctx.R13 = num2 - 8;
                ctx.R4 = ctx.R0;
                ctx.R2 = 20u;
                ctx.R3 = ctx.R4;
                // R3 = R0 * 20 is the byte offset of record R0 in the first table; for example, R0
                // = 2 gives 40.
                ctx.R3 = ctx.R2 * ctx.R3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33804280u);
                ctx.R2 = 34500992u;
                ctx.R0 = 33u;
                ctx.R2 = ctx.R2 + ctx.R3;
                // Loads the halfword at offset 16 of that record. Continuing the example, it is
                // read from base + 40 + 16.
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 16);
                // Adds the second argument and then scales by 10. A halfword of 5 with R1 = 3
                // gives R2 = 8 and R3 = 80, and R2 keeps 8 into the call.
                ctx.R2 = ctx.R2 + ctx.R1;
                ctx.R1 = 10u;
                ctx.R3 = ctx.R2;
                ctx.R3 = ctx.R1 * ctx.R3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33804284u);
                ctx.R1 = 34502412u;
                uint num4 = ctx.R1;
                uint num5 = ctx.R3;
                // Adds the second table base to R3. With R3 = 80, the halfword at base + 82 is
                // loaded into R1.
                uint num6 = num4 + num5;
                ctx.N = (num6 & 0x80000000u) != 0;
                ctx.Z = num6 == 0;
                ctx.C = num6 < num4;
                ctx.V = (int)((num4 ^ num6) & (num5 ^ num6)) < 0;
                ctx.R1 = num6;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 2);
                // At the call, R0 = 33, R1 = the loaded halfword, R2 = the index sum and R3 = ten
                // times that sum.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381540u, true);
                ctx.R14 = 33804277u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33804276u);
                FUN_020C9EE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33804276u))
                {
                    return;
                }
            }
            // The epilogue pops R4 and the return address. The callee's R0 is left as this
            // routine's result.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33804256u, 1, true);
            uint num7 = ctx.R13;
            uint num8 = num7;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(num8);
            uint num9 = NTRModern.ARM9.Memory.Read32(num8 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num8, 2, false);
            ctx.R13 = num7 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(num9, (num9 & 1u) != 0);
            if ((num9 & 0xFFFFFFFEu) != num)
            {
                // Targets 33804242 through 33804287 lie inside this routine and throw. Other
                // targets go through IndirectJump and TailJump.
                if ((num9 & 0xFFFFFFFEu) - 33804242 < 46)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203CFD0", 33804276u, num9);
                }
                uint r = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, num9);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r, num);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((num9 & 1) << 5), 255);
        }

        /// <summary>
        /// Performs the same lookup as FUN_0203CFD0, except that the halfword passed in R1 comes
        /// from offset 4 of the 10-byte record, not offset 2.
        /// </summary>
        public static void FUN_0203D000(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33804288u);
            uint num = ctx.R14 & 4294967294u;
            // A pending resume at the single call site skips straight to the epilogue, leaving the
            // stacked R4 and return address to the earlier run.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33804324u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33804288u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33804320u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33804288u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33804288u);
                }
                uint num2 = ctx.R13;
                uint num3 = num2 - 8;
                NTRModern.ARM9.Memory.Write32(num3, ctx.R4);
                NTRModern.ARM9.Memory.Write32(num3 + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num3, 2, true);
                ctx.R13 = num2 - 8;
                ctx.R4 = ctx.R0;
                ctx.R2 = 20u;
                ctx.R3 = ctx.R4;
                ctx.R3 = ctx.R2 * ctx.R3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33804328u);
                ctx.R2 = 34500992u;
                ctx.R0 = 33u;
                ctx.R2 = ctx.R2 + ctx.R3;
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 16);
                ctx.R2 = ctx.R2 + ctx.R1;
                ctx.R1 = 10u;
                ctx.R3 = ctx.R2;
                ctx.R3 = ctx.R1 * ctx.R3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33804332u);
                ctx.R1 = 34502412u;
                uint num4 = ctx.R1;
                uint num5 = ctx.R3;
                uint num6 = num4 + num5;
                ctx.N = (num6 & 0x80000000u) != 0;
                ctx.Z = num6 == 0;
                ctx.C = num6 < num4;
                ctx.V = (int)((num4 ^ num6) & (num5 ^ num6)) < 0;
                ctx.R1 = num6;
                // Offset 4 here, against offset 2 in FUN_0203CFD0, picks the other halfword of the
                // same computed 10-byte record.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381540u, true);
                ctx.R14 = 33804325u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33804324u);
                FUN_020C9EE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33804324u))
                {
                    return;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33804320u, 1, true);
            uint num7 = ctx.R13;
            uint num8 = num7;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(num8);
            uint num9 = NTRModern.ARM9.Memory.Read32(num8 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num8, 2, false);
            ctx.R13 = num7 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(num9, (num9 & 1u) != 0);
            if ((num9 & 0xFFFFFFFEu) != num)
            {
                // Targets 33804290 through 33804335 fall inside this routine's body and throw.
                if ((num9 & 0xFFFFFFFEu) - 33804290 < 46)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203D000", 33804324u, num9);
                }
                uint r = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, num9);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r, num);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((num9 & 1) << 5), 255);
        }

        /// <summary>
        /// Performs the same two-table lookup, then calls FUN_020C9F60 with R0 = 1, R1 = 33, the
        /// offset-4 halfword in R2 and the index sum in R3.
        /// </summary>
        public static void FUN_0203D030(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33804336u);
            uint num = ctx.R14 & 4294967294u;
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33804376u))
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33804320u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33804352u, 12, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33804336u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33804336u);
                }
                // Pushes R3, R4, R5 and the return address, 16 bytes in all.
                uint num2 = ctx.R13;
                uint num3 = num2 - 16;
                NTRModern.ARM9.Memory.Write32(num3, ctx.R3);
                NTRModern.ARM9.Memory.Write32(num3 + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(num3 + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(num3 + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num3, 4, true);
                ctx.R13 = num2 - 16;
                ctx.R5 = ctx.R0;
                ctx.R3 = 20u;
                ctx.R4 = ctx.R5;
                ctx.R4 = ctx.R3 * ctx.R4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33804380u);
                ctx.R3 = 34500992u;
                // The second argument is moved to R2 because R1 is set to 33 before that argument
                // is added.
                ctx.R2 = ctx.R1;
                ctx.R3 = ctx.R3 + ctx.R4;
                ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R3 + 16);
                ctx.R0 = 1u;
                ctx.R1 = 33u;
                // The index sum in R3 stays there for the call. R4 = sum * 10 is the byte offset
                // into the second table; for example, a sum of 8 gives 80.
                ctx.R3 = ctx.R3 + ctx.R2;
                ctx.R2 = 10u;
                ctx.R4 = ctx.R3;
                ctx.R4 = ctx.R2 * ctx.R4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33804384u);
                ctx.R2 = 34502412u;
                uint num4 = ctx.R2;
                uint num5 = ctx.R4;
                uint num6 = num4 + num5;
                ctx.N = (num6 & 0x80000000u) != 0;
                ctx.Z = num6 == 0;
                ctx.C = num6 < num4;
                ctx.V = (int)((num4 ^ num6) & (num5 ^ num6)) < 0;
                ctx.R2 = num6;
                // Loads R2 with the halfword at offset 4 of the selected 10-byte record.
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381664u, true);
                ctx.R14 = 33804377u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33804376u);
                FUN_020C9F60(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33804376u))
                {
                    return;
                }
            }
            // The epilogue pops R3, R4, R5 and the return address, giving SP back its 16 bytes. R0
            // from FUN_020C9F60 is returned untouched.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33804352u, 1, true);
            uint num7 = ctx.R13;
            uint num8 = num7;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(num8);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(num8 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(num8 + 8);
            uint num9 = NTRModern.ARM9.Memory.Read32(num8 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num8, 4, false);
            ctx.R13 = num7 + 16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(num9, (num9 & 1u) != 0);
            if ((num9 & 0xFFFFFFFEu) != num)
            {
                // Targets 33804338 through 33804387 fall inside this routine's body and throw.
                if ((num9 & 0xFFFFFFFEu) - 33804338 < 50)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203D030", 33804376u, num9);
                }
                uint r = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, num9);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r, num);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((num9 & 1) << 5), 255);
        }

        /// <summary>
        /// Chains four calls: FUN_020182C8 on the second argument, FUN_020193F8 with a fixed R1,
        /// FUN_02018244 on what that left, and finally FUN_02025A78 with the first argument, a
        /// constant and the earlier results.
        /// </summary>
        public static void FUN_0203D064(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33804388u);
            uint num = ctx.R14 & 4294967294u;
            // There are four resume sites, one per call. A resumePoint of n skips the first n
            // calls together with the blocks that lead to them.
            int resumePoint = 0;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33804398u))
                {
                    resumePoint = 1;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33804404u))
                {
                    resumePoint = 2;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33804408u))
                {
                    resumePoint = 3;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33804420u))
                {
                    resumePoint = 4;
                }
            }
            if (resumePoint < 1)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33804384u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33804388u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33804388u);
                }
                uint num2 = ctx.R13;
                uint num3 = num2 - 8;
                NTRModern.ARM9.Memory.Write32(num3, ctx.R4);
                NTRModern.ARM9.Memory.Write32(num3 + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num3, 2, true);
                ctx.R13 = num2 - 8;
                // R4 keeps the first argument for the last call. R0 gets the second argument
                // through an add of 0 that also sets flags.
                ctx.R4 = ctx.R0;
                uint num4 = ctx.R1;
                uint num5 = 0u;
                uint num6 = num4 + num5;
                ctx.N = (num6 & 0x80000000u) != 0;
                ctx.Z = num6 == 0;
                ctx.C = num6 < num4;
                ctx.V = (int)((num4 ^ num6) & (num5 ^ num6)) < 0;
                ctx.R0 = num6;
                // At the returns, this flag is the target's low bit, so false charges the jump as
                // one into ARM code. The return address in R14 still has its low bit set.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653448u, false);
                ctx.R14 = 33804399u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33804398u);
                FUN_020182C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33804398u))
                {
                    return;
                }
            }
            if (resumePoint < 2)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33804384u, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33804424u);
                // Only R1 changes before this call, so FUN_020193F8 sees whatever FUN_020182C8
                // left in R0.
                ctx.R1 = 1120403456u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657848u, false);
                ctx.R14 = 33804405u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33804404u);
                FUN_020193F8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33804404u))
                {
                    return;
                }
            }
            if (resumePoint < 3)
            {
                // No arguments are set here. FUN_02018244 takes R0 and R1 exactly as FUN_020193F8
                // left them.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33804384u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653316u, false);
                ctx.R14 = 33804409u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33804408u);
                FUN_02018244(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33804408u))
                {
                    return;
                }
            }
            if (resumePoint < 4)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33804384u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33804416u, 2, true);
                // The pair left in R0 and R1 moves to R2 and R3, which frees R0 and R1 for the
                // first argument and a constant.
                ctx.R3 = ctx.R1;
                ctx.R2 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33804428u);
                ctx.R1 = 34598106u;
                uint num7 = ctx.R4;
                uint num8 = 0u;
                uint num9 = num7 + num8;
                ctx.N = (num9 & 0x80000000u) != 0;
                ctx.Z = num9 == 0;
                ctx.C = num9 < num7;
                ctx.V = (int)((num7 ^ num9) & (num8 ^ num9)) < 0;
                ctx.R0 = num9;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708664u, true);
                ctx.R14 = 33804421u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33804420u);
                FUN_02025A78(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33804420u))
                {
                    return;
                }
            }
            // The epilogue pops R4 and the return address. R0 from FUN_02025A78 is what this
            // routine returns.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33804416u, 1, true);
            uint num10 = ctx.R13;
            uint num11 = num10;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(num11);
            uint num12 = NTRModern.ARM9.Memory.Read32(num11 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(num11, 2, false);
            ctx.R13 = num10 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(num12, (num12 & 1u) != 0);
            if ((num12 & 0xFFFFFFFEu) != num)
            {
                // Targets 33804390 through 33804431 fall inside this routine's body and throw.
                if ((num12 & 0xFFFFFFFEu) - 33804390 < 42)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203D064", 33804420u, num12);
                }
                uint r = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, num12);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r, num);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((num12 & 1) << 5), 255);
        }
    }
}
