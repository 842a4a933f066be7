/*
 * Adds the value passed in R0 to a shared halfword table at 0x21a48e8, whose signed entry count is
 * the word at 0x21a4870, unless a matching entry is found first; on append it stores the low 16
 * bits and raises the count. With R1 nonzero a match is plain equality. With R1 zero, the new
 * value and each table entry are expanded by FUN_0206B9A8 into two stack regions, each is passed
 * through FUN_0204A298, and FUN_020122D8 compares the results, where a zero result counts as a
 * match. The method runs as a loop over block addresses, charges scheduler cycles per block, can
 * enter mid-function on a pending resume, and returns through the popped link value.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // .text:0207FC28
        public static void FUN_0207FC28(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x207fc28);
            // Bit 0 of the link register only marks Thumb state, so it is cleared here and the
            // popped target is compared against this address with its own bit 0 masked off.
            uint returnAddress = ctx.R14 & ~1u;
            // Execution normally starts at the entry block. A pending resume that names one of the
            // listed addresses, including the points right after each call, replaces it so an
            // interrupted run continues where it stopped.
            uint block = 0x207fc28;
            if ( LibRecomp.ARM9.Recomp.HasPendingResume ) {
              if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc36) )
                block = 0x207fc36;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc3e) )
                block = 0x207fc3e;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc4c) )
                block = 0x207fc4c;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc58) )
                block = 0x207fc58;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc66) )
                block = 0x207fc66;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc68) )
                block = 0x207fc68;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc6c) )
                block = 0x207fc6c;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc74) )
                block = 0x207fc74;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc7c) )
                block = 0x207fc7c;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc82) )
                block = 0x207fc82;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fc96) )
                block = 0x207fc96;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fca0) )
                block = 0x207fca0;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fcaa) )
                block = 0x207fcaa;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fcba) )
                block = 0x207fcba;
              else if ( LibRecomp.ARM9.Recomp.TakePendingResume(0x207fcbc) )
                block = 0x207fcbc;
            }

            // Declared outside the loop because the CPSR write after the loop reads it. Both ways
            // out of the loop by break set it first in the exit block, and the unwinding paths
            // return before that write.
            uint target;
            while ( true )
            {
              if ( block == 0x207fc28 )
              {
                // Each block charges instruction fetch cycles, then checks whether the scheduler's
                // next event is due and handles it before the block's own work.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc20, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x207fc28);
                if ( NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent )
                  LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x207fc28);
                // Pushes R3 to R7 and the link register as six words below the current stack
                // pointer, lowest register at the lowest address, matching the pop order in the
                // exit block.
                uint stackPointer = ctx.R13;
                uint frame = stackPointer - 24;
                NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                NTRModern.ARM9.Memory.Write32(frame + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(frame + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(frame + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(frame + 16, ctx.R7);
                NTRModern.ARM9.Memory.Write32(frame + 20, ctx.R14);
                // The six stores are consecutive words, so the cycle total is lowered by the
                // sequential-access saving for them.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = stackPointer - 24;
                // Reserves 224 more bytes. Mode zero uses two regions in them, starting at SP and
                // at SP+112, and reads the word 108 bytes into each.
                ctx.R13 = ctx.R13 - 224;
                // R5 keeps the value being added for the whole function. It is compared and, on
                // append, written as a halfword.
                ctx.R5 = ctx.R0;
                uint mode = ctx.R1;
                // A zero R1 selects the comparison through the helper calls. Any other value
                // selects the plain equality scan at 0x207fc96.
                ctx.Z = mode == 0;
                if ( !ctx.Z )
                {
                  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fc96, true);
                  block = 0x207fc96;
                  continue;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc20, 2, true);
                // R4 is the table index for the mode-zero loop, starting at entry 0.
                ctx.R4 = 0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fc82, true);
                block = 0x207fc82;
                continue;
              }

              if ( block == 0x207fc36 )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc20, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x207fc36);
                if ( NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent )
                  LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x207fc36);
                // The first argument is the upper stack region and the second is the new value.
                // The flag-setting add of zero only copies R5 and sets the flags from it.
                ctx.R0 = ctx.R13 + 112;
                uint source = ctx.R5;
                uint addend = 0;
                uint sum = source + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                ctx.R1 = sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206b9a8, true);
                // The return address has bit 0 set for Thumb. PushActiveCall records the resume
                // point, and after the call an unwind that cannot resume at that point leaves this
                // method at once.
                ctx.R14 = 0x207fc3f;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x207fc3e);
                FUN_0206B9A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if ( LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x207fc3e) )
                  return;
                block = 0x207fc3e;
              }

              if ( block == 0x207fc3e )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc20, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc40, 5, true);
                ctx.R0 = 1;
                // SP+220 is offset 108 inside the region at SP+112 that the previous call filled.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 220);
                // ~1 is 0xFFFFFFFE. When the word at offset 108 equals it, R6 stays 0, so the
                // later call gets zero instead of the region's address.
                ctx.R0 = ~ctx.R0;
                ctx.R6 = 0;
                uint left = ctx.R1;
                uint right = ctx.R0;
                uint difference = left - right;
                ctx.Z = difference == 0;
                ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                if ( ctx.Z )
                {
                  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fc4c, true);
                }
                else
                {
                  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc40, 1, true);
                  ctx.R6 = ctx.R13 + 112;
                }
                block = 0x207fc4c;
              }

              if ( block == 0x207fc4c )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc40, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x207fcc0);
                ctx.R1 = 0x21a48e8;
                // Entries are halfwords, so the index is doubled. For example, R4 = 3 reads the
                // halfword at 0x21a48ee. Carry takes bit 31 of R4, the bit shifted out.
                uint offset = ctx.R4 << 1;
                ctx.N = (int)offset < 0;
                ctx.Z = offset == 0;
                ctx.C = (ctx.R4 & 0x80000000) != 0;
                ctx.R2 = offset;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
                // The second call fills the lower region at SP from table entry R4. The new value
                // went into the upper region.
                ctx.R0 = ctx.R13;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x206b9a8, true);
                ctx.R14 = 0x207fc59;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x207fc58);
                FUN_0206B9A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if ( LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x207fc58) )
                  return;
                block = 0x207fc58;
              }

              if ( block == 0x207fc58 )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc40, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc60, 1, true);
                ctx.R0 = 1;
                // Same test as for the upper region: offset 108 of the lower region is compared
                // against 0xFFFFFFFE, and a match passes zero instead of SP to the next call.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 108);
                ctx.R0 = ~ctx.R0;
                uint left = ctx.R1;
                uint right = ctx.R0;
                uint difference = left - right;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                if ( !ctx.Z )
                {
                  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fc66, true);
                  block = 0x207fc66;
                }
                else
                {
                  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc60, 2, true);
                  // Sets R0 to zero with flags, the argument used when the word equals 0xFFFFFFFE.
                  uint cleared = 0;
                  ctx.N = (int)cleared < 0;
                  ctx.Z = cleared == 0;
                  ctx.R0 = cleared;
                  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fc68, true);
                  block = 0x207fc68;
                }
              }

              if ( block == 0x207fc66 )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc60, 1, true);
                ctx.R0 = ctx.R13;
                block = 0x207fc68;
              }

              if ( block == 0x207fc68 )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc60, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204a298, true);
                ctx.R14 = 0x207fc6d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x207fc6c);
                FUN_0204A298(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if ( LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x207fc6c) )
                  return;
                block = 0x207fc6c;
              }

              if ( block == 0x207fc6c )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc60, 4, true);
                // R7 keeps the result for the lower region, because the next call takes R6, the
                // upper region's address or zero, in R0 and returns its own result there.
                ctx.R7 = ctx.R0;
                uint source = ctx.R6;
                uint addend = 0;
                uint sum = source + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                ctx.R0 = sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204a298, true);
                ctx.R14 = 0x207fc75;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x207fc74);
                FUN_0204A298(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if ( LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x207fc74) )
                  return;
                block = 0x207fc74;
              }

              if ( block == 0x207fc74 )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc60, 4, true);
                // FUN_020122D8 receives the lower-region result in R0 and the upper-region result
                // in R1.
                ctx.R1 = ctx.R0;
                uint source = ctx.R7;
                uint addend = 0;
                uint sum = source + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                ctx.R0 = sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20122d8, true);
                ctx.R14 = 0x207fc7d;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x207fc7c);
                FUN_020122D8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if ( LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x207fc7c) )
                  return;
                block = 0x207fc7c;
              }

              if ( block == 0x207fc7c )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc60, 2, true);
                uint left = ctx.R0;
                uint right = 0;
                uint difference = left - right;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                // A zero result ends the search without touching the table, since the value counts
                // as already present.
                if ( ctx.Z )
                {
                  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fcbc, true);
                  block = 0x207fcbc;
                  continue;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc80, 1, true);
                // No match at this entry, so the index moves to the next one and the count is read
                // again.
                ctx.R4 = ctx.R4 + 1;
                block = 0x207fc82;
              }

              if ( block == 0x207fc82 )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc80, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x207fcc4);
                ctx.R0 = 0x21a4870;
                // The count is reloaded from memory on every pass rather than kept in a register.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                uint index = ctx.R4;
                uint count = ctx.R2;
                uint difference = index - count;
                ctx.N = (int)difference < 0;
                ctx.V = (int)((index ^ count) & (index ^ difference)) < 0;
                // N differing from V is a signed less-than. With R4 = 2 and count 3 the difference
                // is 0xFFFFFFFF, so N = 1 and V = 0 and the loop continues. With R4 = 3 the
                // difference is 0, so N = V and the append path runs.
                if ( ctx.N != ctx.V )
                {
                  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fc36, true);
                  block = 0x207fc36;
                  continue;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc80, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x207fcc0);
                ctx.R0 = 0x21a48e8;
                ctx.R1 = ctx.R2 << 1;
                // Appends at index count. With count 3 the low 16 bits of R5 go to 0x21a48ee.
                NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R5);
                uint source = ctx.R2;
                uint addend = 1;
                uint sum = source + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                ctx.R1 = sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x207fcc4);
                // R0 is set back to the count's address so the shared block 0x207fcba can store
                // the incremented count held in R1.
                ctx.R0 = 0x21a4870;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fcba, true);
                block = 0x207fcba;
                continue;
              }

              if ( block == 0x207fc96 )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fc80, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x207fcc4);
                ctx.R0 = 0x21a4870;
                // Mode nonzero scans from index 0. R3 holds the count loaded once, and R1 holds
                // the table base for the loop.
                ctx.R2 = 0;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x207fcc0);
                ctx.R1 = 0x21a48e8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fcaa, true);
                block = 0x207fcaa;
                continue;
              }

              if ( block == 0x207fca0 )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fca0, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x207fca0);
                if ( NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent )
                  LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x207fca0);
                ctx.R0 = ctx.R2 << 1;
                // The entry is zero-extended from a halfword, but R5 is compared in full. A value
                // with any of bits 16 to 31 set therefore never matches and is always appended.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R0);
                uint left = ctx.R5;
                uint right = ctx.R0;
                uint difference = left - right;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                // An equal entry means the value is already present, so the function returns
                // without writing.
                if ( ctx.Z )
                {
                  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fcbc, true);
                  block = 0x207fcbc;
                  continue;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fca0, 1, true);
                ctx.R2 = ctx.R2 + 1;
                block = 0x207fcaa;
              }

              if ( block == 0x207fcaa )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fca0, 2, true);
                uint index = ctx.R2;
                uint count = ctx.R3;
                uint difference = index - count;
                ctx.N = (int)difference < 0;
                ctx.V = (int)((index ^ count) & (index ^ difference)) < 0;
                // Same signed less-than test as the mode-zero loop. With a count of zero or below,
                // the scan runs no iterations and the value is appended at once.
                if ( ctx.N != ctx.V )
                {
                  NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x207fca0, true);
                  block = 0x207fca0;
                  continue;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fca0, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x207fcc0);
                ctx.R0 = 0x21a48e8;
                // Appends at the index equal to the count loaded before the scan. Then the count
                // is read from memory again and incremented.
                ctx.R1 = ctx.R3 << 1;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x207fcc4);
                ctx.R0 = 0x21a4870;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                uint source = ctx.R1;
                uint addend = 1;
                uint sum = source + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                ctx.R1 = sum;
                block = 0x207fcba;
              }

              if ( block == 0x207fcba )
              {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fca0, 1, true);
                // Both append paths arrive with R0 at 0x21a4870 and R1 at count + 1, so this
                // single store commits the new entry count.
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                block = 0x207fcbc;
              }

              if ( block == 0x207fcbc )
              {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x207fca0, 2, true);
                // Releases the 224-byte area. The six saved words are then read back in push
                // order, and the saved link value becomes the jump target.
                ctx.R13 = ctx.R13 + 224;
                uint frame = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(frame);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(frame + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(frame + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(frame + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(frame + 16);
                target = NTRModern.ARM9.Memory.Read32(frame + 20);
                // The six loads are consecutive words, so the sequential-access saving is taken
                // off again.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, false);
                ctx.R13 = frame + 24;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
                // The usual exit: the popped address, with its Thumb bit cleared, is the caller's
                // return address.
                if ( (target & ~1u) == returnAddress )
                  break;
                uint resumeBlock = target & ~1u;
                // A popped target that is a block start inside this function continues the loop
                // there instead of leaving.
                if ( resumeBlock is 0x207fc36 or 0x207fc4c or 0x207fc66 or 0x207fc68 or 0x207fc82
                  or 0x207fc96 or 0x207fca0 or 0x207fcaa or 0x207fcba or 0x207fcbc )
                {
                  block = resumeBlock;
                  continue;
                }
                // The subtraction wraps addresses below 0x207fc2a to large values, so this only
                // holds for 0x207fc2a up to 0x207fcc7. Such a target lies inside the function but
                // is not a known block, and it raises a jump error.
                if ( (target & ~1u) - 0x207fc2au < 158u )
                  throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_0207FC28), 0x207fcbe, target);
                // Any other target runs as an indirect jump. TailJump then gets the link register
                // as read before that jump, along with the expected return address.
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
                break;
              }
            }

            // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address, so
            // the state matches the address being returned to.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
        }
    }
}
