/*
 * Runs one ARM9 guest routine as a loop over numbered blocks. Each case updates the shared
 * register context ctx, emulated memory and the scheduler's cycle count, then names the next
 * block. The routine saves R3–R7 and the link register, then counts how many of up to 15 bytes at
 * a fixed address come before a byte equal to 0xFD, and stores that count, capped at 6, at another
 * fixed address. A count of zero writes 101 and 0 into words near a fixed base and returns. Any
 * other count fills further words there through four helper calls and ends by writing 222 and 0.
 * PopAndReturn restores the frame and decides whether the saved link continues in this method,
 * jumps elsewhere or returns.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207A59C(LibRecomp.RecompContext ctx)
        {
            // Reports entry at this routine's own address, which is also the id of the first block
            // in the switch.
            LibRecomp.ARM9.Recomp.NoteEntry(34055580u);
            // Bit 0 is cleared so the saved link can be compared with popped return addresses,
            // which PopAndReturn also masks before comparing.
            uint returnAddress = ctx.R14 & ~1u;
            uint block = 34055580u;
            // When the runtime has a pending resume, dispatch starts at the first listed block
            // that TakePendingResume claims instead of at the entry block. If none is claimed,
            // block keeps the entry id.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // These are every block a resume may land on: loop and branch targets plus each
                // block that follows a helper call.
                ReadOnlySpan<uint> resumePoints =
                [
                    34055594u, 34055604u, 34055608u, 34055624u, 34055638u, 34055652u,
                    34055696u, 34055698u, 34055712u, 34055730u, 34055734u, 34055768u,
                ];
                foreach (uint resumePoint in resumePoints)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(resumePoint))
                    {
                        block = resumePoint;
                        break;
                    }
                }
            }

            // Each case either sets block and continues, or returns. The loop ends only through
            // PopAndReturn returning false, an unwinding check failing, or a thrown jump error.
            while (true)
            {
                switch (block)
                {
                    case 34055580u:
                    {
                        // Pending events are serviced only here and in the scan-loop body, so
                        // events are checked on entry and on each scanned byte.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055552u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34055584u, 5, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34055580u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34055580u);
                        // Pushes R3–R7 and the link register as six words below SP, lowest
                        // register at the lowest address. PopAndReturn reads them back in the same
                        // order, so the layouts must match.
                        uint addr = ctx.R13;
                        uint addr1 = addr - 24u;
                        NTRModern.ARM9.Memory.Write32(addr1, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(addr1 + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(addr1 + 8u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(addr1 + 12u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(addr1 + 16u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(addr1 + 20u, ctx.R14);
                        // The timing helper's value for a six-word sequential store is taken off
                        // the cycle count.
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr1, 6, true);
                        ctx.R13 = addr - 24u;
                        // R0 counts scanned bytes, R4 is the scan index and R6 keeps the incoming
                        // R1 for the table lookup after the FUN_020185E8 call.
                        ctx.R0 = 0u;
                        ctx.R6 = ctx.R1;
                        ctx.R4 = 0u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055780u);
                        ctx.R3 = 35276916u;
                        // With R0 just set to 0 this yields 0xFFFFFFFD, the value a sign-extended
                        // 0xFD byte produces, so R1 is the stop value for the scan.
                        ctx.R1 = ctx.R0 - 3u;
                        // The scan begins at the loop test, so an index of 0 is checked before any
                        // byte is read.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055604u, true);
                        block = 34055604u;
                        continue;
                    }
                    case 34055594u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055584u, 3, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34055594u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34055594u);
                        // The byte is sign-extended, so 0xFD becomes 0xFFFFFFFD and matches R1.
                        // Any other byte value, sign-extended, differs from R1.
                        ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R3 + ctx.R4);
                        // Only Z is modelled here, because the next branch uses only Z.
                        ctx.Z = ctx.R2 - ctx.R1 == 0u;
                        if (ctx.Z) // BEQ 34055608
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055608u, true);
                            block = 34055608u;
                            continue;
                        }
                        // No JumpCycles is charged here because control falls through into the
                        // loop test.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055584u, 2, true);
                        // R0 and R4 always advance together, so R0 equals the number of bytes read
                        // before the stop byte. Example: bytes 5, 7, 0xFD give R0 = 2.
                        ctx.R0 = ctx.R0 + 1u;
                        ctx.R4 = ctx.R4 + 1u;
                        block = 34055604u;
                        continue;
                    }
                    case 34055604u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055584u, 2, true);
                        uint _tmp0 = ctx.R4;
                        uint _tmp1 = 15u;
                        uint _tmp2 = _tmp0 - _tmp1;
                        // N != V is the signed less-than test. Computing V from the operands keeps
                        // it correct even if R4 has its top bit set.
                        ctx.N = (int)_tmp2 < 0;
                        ctx.V = (int)((_tmp0 ^ _tmp1) & (_tmp0 ^ _tmp2)) < 0;
                        // With R4 < 15 another byte is read. At 15 the scan stops with R0 = 15 and
                        // no stop byte found.
                        if (ctx.N != ctx.V) // BLT 34055594
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055594u, true);
                            block = 34055594u;
                            continue;
                        }
                        block = 34055608u;
                        continue;
                    }
                    case 34055608u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055584u, 2, true);
                        // Z follows R0 as the later flag logic expects. C is forced to true and V
                        // to false.
                        ctx.Z = ctx.R0 == 0u;
                        ctx.C = true;
                        ctx.V = false;
                        if (!ctx.Z) // BNE 34055624
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055624u, true);
                            block = 34055624u;
                            continue;
                        }
                        // Zero-count path: the fixed base gets 101 at offset 80 and 0 at offset
                        // 60, then the frame is popped.
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34055584u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34055616u, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055784u);
                        ctx.R0 = 35276784u;
                        ctx.R1 = 101u;
                        NTRModern.ARM9.Memory.Write32(ctx.R0 + 80u, ctx.R1);
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R1 = 0u;
                        NTRModern.ARM9.Memory.Write32(ctx.R0 + 60u, ctx.R1);
                        // A popped link that points back into this routine continues the loop.
                        // Otherwise the method returns.
                        if (PopAndReturn(34055622u, out block)) continue;
                        return;
                    }
                    case 34055624u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055616u, 5, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055788u);
                        ctx.R1 = 35276912u;
                        // R5 keeps the count so the cap below can overwrite it without touching
                        // R0.
                        ctx.R5 = ctx.R0;
                        NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
                        uint _tmp0 = ctx.R0;
                        uint _tmp1 = 7u;
                        uint _tmp2 = _tmp0 - _tmp1;
                        ctx.N = (int)_tmp2 < 0;
                        ctx.V = (int)((_tmp0 ^ _tmp1) & (_tmp0 ^ _tmp2)) < 0;
                        // Counts below 7 are stored unchanged. Example: count 9 takes the else
                        // branch and both R5 and the stored word become 6, while count 4 stays 4.
                        if (ctx.N != ctx.V) // BLT 34055638
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055638u, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055616u, 2, true);
                            ctx.R5 = 6u;
                            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R5);
                        }
                        block = 34055638u;
                        continue;
                    }
                    case 34055638u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055616u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34055648u, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055784u);
                        ctx.R4 = 35276784u;
                        ctx.R7 = 0u;
                        // R0 becomes count − 1 with carry and overflow set as for a subtraction.
                        // It uses the uncapped count, so a count of 15 passes 14 to FUN_020185E8,
                        // with R1 = 6.
                        uint _after0 = ctx.R0;
                        uint _after1 = 1u;
                        uint _after2 = _after0 - _after1;
                        ctx.C = _after0 >= _after1;
                        ctx.V = (int)((_after0 ^ _after1) & (_after0 ^ _after2)) < 0;
                        ctx.R0 = _after2;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 6u;
                        // Offset 40 is cleared before the call, and later blocks read it back from
                        // this base.
                        NTRModern.ARM9.Memory.Write32(ctx.R4 + 40u, ctx.R7);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
                        // The return address has bit 0 set, which under the CPSR rule in
                        // PopAndReturn selects Thumb state.
                        ctx.R14 = 34055653u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34055652u);
                        Funcs.FUN_020185E8(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // If the runtime is unwinding after the call and TryResumeAt declines this
                        // block, the method exits at once without popping its frame. Otherwise
                        // execution continues at the block after the call.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34055652u)) return;
                        block = 34055652u;
                        continue;
                    }
                    case 34055652u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055648u, 14, true);
                        // FUN_020185E8's result is kept at offset 112 so block 34055712 can read
                        // it after later calls replace R0.
                        NTRModern.ARM9.Memory.Write32(ctx.R4 + 112u, ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055792u);
                        ctx.R1 = 34535940u;
                        // R6 holds the caller's original R1, used as a word index. Example: R6 = 3
                        // reads the table word 12 bytes past its start.
                        ctx.R2 = ctx.R6 << 2;
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R2);
                        NTRModern.ARM9.Memory.Write32(ctx.R4 + 48u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(ctx.R4 + 72u, ctx.R1);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055796u);
                        ctx.R1 = 34536584u;
                        // The capped count indexes a second table, and R2 keeps count × 4 for the
                        // lookup in the zero-result path.
                        ctx.R2 = ctx.R5 << 2;
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R2);
                        NTRModern.ARM9.Memory.Write32(ctx.R4 + 120u, ctx.R1);
                        ctx.R1 = 3u;
                        NTRModern.ARM9.Memory.Write32(ctx.R4 + 108u, ctx.R1);
                        // A nonzero FUN_020185E8 result takes the path that passes R2 = 67. A zero
                        // result passes a word from a third table indexed by the capped count.
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z) // BNE 34055698
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055698u, true);
                            block = 34055698u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055680u, 8, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055800u);
                        ctx.R0 = 35250688u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055804u);
                        ctx.R3 = 34536556u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        // R2 still holds count × 4 from the previous lookup, so this reads the
                        // capped-count entry of the table at 34536556.
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R2);
                        uint _after0 = ctx.R0;
                        uint _after1 = 144u;
                        // FUN_0206BF14 gets the word loaded from 35250688 plus 144 in R0 and 1 in
                        // R1.
                        uint _after2 = _after0 + _after1;
                        ctx.C = _after2 < _after0;
                        ctx.V = (int)((_after0 ^ _after2) & (_after1 ^ _after2)) < 0;
                        ctx.R0 = _after2;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 1u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33996564u, true);
                        ctx.R14 = 34055697u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34055696u);
                        Funcs.FUN_0206BF14(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34055696u)) return;
                        block = 34055696u;
                        continue;
                    }
                    // Both FUN_0206BF14 paths join at block 34055730. Only the nonzero-result path
                    // runs block 34055712 first.
                    case 34055696u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055680u, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055730u, true);
                        block = 34055730u;
                        continue;
                    }
                    case 34055698u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055680u, 7, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055800u);
                        ctx.R0 = 35250688u;
                        ctx.R1 = 1u;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        // This path passes the fixed value 67 in R2 instead of a table entry.
                        ctx.R2 = 67u;
                        uint _after0 = ctx.R0;
                        uint _after1 = 144u;
                        uint _after2 = _after0 + _after1;
                        ctx.N = (int)_after2 < 0;
                        ctx.Z = _after2 == 0u;
                        ctx.C = _after2 < _after0;
                        ctx.V = (int)((_after0 ^ _after2) & (_after1 ^ _after2)) < 0;
                        ctx.R0 = _after2;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33996564u, true);
                        ctx.R14 = 34055713u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34055712u);
                        Funcs.FUN_0206BF14(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34055712u)) return;
                        block = 34055712u;
                        continue;
                    }
                    case 34055712u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055712u, 9, true);
                        // R0 here is FUN_0206BF14's return value, used as the base address for the
                        // two stores below.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40u);
                        ctx.R2 = ctx.R1 + 1u;
                        ctx.R1 = 82u;
                        // 82 shifted left by 2 is 328. The first store goes to R0 + 328 and the
                        // second, after adding 4, to R0 + 332.
                        ctx.R1 = ctx.R1 << 2;
                        NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
                        // Example: if FUN_020185E8 returned 4, offset 112 holds 4 and the word
                        // written at R0 + 332 is 5.
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 112u);
                        ctx.R1 = ctx.R1 + 4u;
                        uint _after0 = ctx.R2;
                        uint _after1 = 1u;
                        uint _after2 = _after0 + _after1;
                        ctx.N = (int)_after2 < 0;
                        ctx.Z = _after2 == 0u;
                        ctx.C = _after2 < _after0;
                        ctx.V = (int)((_after0 ^ _after2) & (_after1 ^ _after2)) < 0;
                        ctx.R2 = _after2;
                        NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
                        block = 34055730u;
                        continue;
                    }
                    case 34055730u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055712u, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055396u, true);
                        // FUN_0207A4E4 is called with whatever R0–R3 remain from the preceding
                        // path, since this block sets no arguments.
                        ctx.R14 = 34055735u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34055734u);
                        Funcs.FUN_0207A4E4(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34055734u)) return;
                        block = 34055734u;
                        continue;
                    }
                    case 34055734u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34055712u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34055744u, 12, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055784u);
                        ctx.R4 = 35276784u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34055800u);
                        ctx.R2 = 35250688u;
                        // Offset 108 was written as 3 earlier, but it is read back here after
                        // FUN_0207A4E4 has run.
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
                        ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                        ctx.R1 = 48u;
                        ctx.R5 = ctx.R3;
                        // Example: an index of 3 gives 3 × 48 = 144, so 5 is written 20 bytes past
                        // byte 144 of the block that the pointer at 35250688 addresses.
                        ctx.R5 = ctx.R1 * ctx.R5;
                        ctx.R0 = 5u;
                        ctx.R3 = ctx.R6 + ctx.R5;
                        NTRModern.ARM9.Memory.Write32(ctx.R3 + 20u, ctx.R0);
                        // Offset 108 and the pointer are loaded again after that store to build
                        // FUN_0206A638's R0 as pointer + index × 48, with R1 = 1.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 108u);
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                        ctx.R1 = ctx.R0 * ctx.R1;
                        uint _after0 = ctx.R2;
                        uint _after1 = ctx.R1;
                        uint _after2 = _after0 + _after1;
                        ctx.C = _after2 < _after0;
                        ctx.V = (int)((_after0 ^ _after2) & (_after1 ^ _after2)) < 0;
                        ctx.R0 = _after2;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 1u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33990200u, true);
                        ctx.R14 = 34055769u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34055768u);
                        Funcs.FUN_0206A638(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34055768u)) return;
                        block = 34055768u;
                        continue;
                    }
                    case 34055768u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34055744u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34055776u, 1, true);
                        ctx.R0 = 222u;
                        // Success path: the fixed base gets 222 at offset 80 and 0 at offset 60,
                        // the same offsets the zero-count path writes.
                        NTRModern.ARM9.Memory.Write32(ctx.R4 + 80u, ctx.R0);
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R0 = 0u;
                        NTRModern.ARM9.Memory.Write32(ctx.R4 + 60u, ctx.R0);
                        if (PopAndReturn(34055776u, out block)) continue;
                        return;
                    }
                }
            }

            // Restores the saved registers and returns; true when the return lands on a block of this function.
            bool PopAndReturn(uint faultAddress, out uint target)
            {
                // Reads the six words pushed by the entry block in the same order: R3–R7 and then
                // the saved link.
                uint addr = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addr + 16u);
                uint link = NTRModern.ARM9.Memory.Read32(addr + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
                // SP returns to its value on entry, undoing the 24-byte push.
                ctx.R13 = addr + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(link, (link & 1u) != 0u);
                // Bit 0 only chooses the instruction set, so it is masked off before the address
                // is compared with block ids.
                target = link & ~1u;
                // A link equal to this method's own return address skips the checks and goes
                // straight to the CPSR update.
                if (target != returnAddress)
                {
                    // These are the only in-routine addresses allowed as return targets. Returning
                    // true resumes the switch there without touching CPSR.
                    switch (target)
                    {
                        case 34055594u:
                        case 34055604u:
                        case 34055608u:
                        case 34055624u:
                        case 34055638u:
                        case 34055698u:
                        case 34055730u:
                            return true;
                    }
                    // Unsigned subtraction turns this into a single range test over 34055582 up to
                    // 34055807. Addresses below 34055582 wrap to large values and fail the test.
                    // Example: 34055700 gives 118, which is below 226, so it throws.
                    if (target - 34055582u < 226u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207A59C", faultAddress, link);
                    // R14 is captured before IndirectJump runs code that can change it, and is
                    // handed to TailJump together with this method's return address.
                    uint _jmp0 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, link);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _jmp0, returnAddress);
                }
                // CPSR bit 5 is the Thumb state bit. It is taken from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (link & 1u) << 5, 255);
                // False tells the caller to return from the method instead of continuing the
                // switch.
                return false;
            }
        }
    }
}
