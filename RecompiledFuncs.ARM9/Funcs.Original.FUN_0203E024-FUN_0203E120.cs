/*
 * Emulates a group of guest routines that manage a table of 64-byte records starting at guest
 * address 0x0219FA18, plus a value check against the range 230 to 235. In this table, a nonzero
 * word at offset 32 marks a record as occupied. FUN_0203E024 copies 64 bytes of argument data into
 * the first unoccupied record. FUN_0203E0E8 passes a record's address and size to FUN_0200E480 and
 * then zeroes the record's occupancy word, and FUN_0203E108 reports whether record 0 is occupied.
 * FUN_0203E11C zeroes R2 and enters static_0_0203E12E, which together with FUN_0203E120 forms a
 * counted loop that returns 1 on a match and 0 otherwise. Every routine works on the shared
 * RecompContext registers and flags, charges cycles to Scheduler.Cycles, services events once that
 * total reaches Scheduler.NextEvent, and on exit compares the return address with the link value
 * captured at entry before returning or dispatching elsewhere.
 */
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Scans the record table while R0 is below 1, so only record 0 is examined. If that
        /// record's word at offset 32 is zero, the routine fills it with 64 bytes. The source is
        /// the four register words R0–R3, spilled to the stack, followed by 48 bytes of the
        /// caller's stack arguments, copied in order so record offset i receives stack byte SP+8+i.
        /// R0 returns the index used (0), or the limit 1 when record 0 is occupied. R4 and R5 are
        /// restored and R1–R3 are clobbered.
        /// </summary>
        public static void FUN_0203E024(LibRecomp.RecompContext ctx)
        {
            // bailout is the caller's return address with bit 0 cleared. The exit step compares
            // against it to tell a plain return from a redirected one.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0203E024u);
            var bailout = ctx.R14 & ~1u;
            var block = 0x0203E024u;
            // When a resume is pending, the tests run in order and stop at the first
            // TakePendingResume that returns true, which selects the block to restart in. If none
            // matches, execution starts at the entry block.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203E02Eu))
                    block = 0x0203E02Eu;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203E03Cu))
                    block = 0x0203E03Cu;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203E050u))
                    block = 0x0203E050u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203E096u))
                    block = 0x0203E096u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203E0ACu))
                    block = 0x0203E0ACu;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203E0AEu))
                    block = 0x0203E0AEu;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203E0B2u))
                    block = 0x0203E0B2u;
            }
            // Each case is one guest basic block. A block sets block to its successor and
            // continues, so moving between blocks never nests C# calls.
            while (true)
            {
                switch (block)
                {
                    case 0x0203E024u:
                    {
                        // Each block charges fetch cycles and notes itself before checking the
                        // accumulated cycles against the next event, so events are serviced only
                        // at block boundaries.
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E020u, 5, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203E024u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203E024u);
                        // Pushes R0–R3 below the stack pointer and then R4–R5 below those. This
                        // gives the layout SP+0 R4, SP+4 R5, SP+8..SP+23 R0–R3, with the caller's
                        // stack arguments from SP+24 on. Every source offset used later depends on
                        // this order.
                        var sp0 = ctx.R13;
                        var _t0 = sp0 - 16u;
                        Memory.Write32(_t0, ctx.R0);
                        Memory.Write32(_t0 + 4, ctx.R1);
                        Memory.Write32(_t0 + 8, ctx.R2);
                        Memory.Write32(_t0 + 12, ctx.R3);
                        // The four sequential word stores are charged together, so the saving
                        // SequentialSaving reports for them is taken off the total.
                        Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_t0, 4, true);
                        ctx.R13 = sp0 - 16u;
                        var sp1 = ctx.R13;
                        var _t1 = sp1 - 8u;
                        Memory.Write32(_t1, ctx.R4);
                        Memory.Write32(_t1 + 4, ctx.R5);
                        Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_t1, 2, true);
                        ctx.R13 = sp1 - 8u;
                        // R0 is the record index and R4 the table base. Jumping straight to the
                        // bound check tests index 0 before any record is read.
                        ctx.R0 = 0u;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0B8u);
                        ctx.R4 = 0x0219FA18u;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E0AEu, true);
                        block = 0x0203E0AEu;
                        continue;
                    }
                    case 0x0203E02Eu:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E020u, 5, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203E02Eu);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203E02Eu);
                        // Records are 64 bytes, so the shift turns the index into a byte offset;
                        // index 1 would give 64. R2 keeps this offset for every later store into
                        // the record.
                        ctx.R2 = ctx.R0 << 6;
                        ctx.R1 = ctx.R4 + ctx.R2;
                        // A nonzero word at offset 32 marks the record occupied, and such a record
                        // is skipped by advancing the index.
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 32u);
                        var v0 = ctx.R3;
                        ctx.Z = v0 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E0ACu, true);
                            block = 0x0203E0ACu;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E020u, 2, true);
                        // Free record found. This sets up the first copy: 6 halfwords (12 bytes)
                        // from SP+8, the spilled R0–R2, to the record start held in R1.
                        ctx.R5 = ctx.R13 + 8u;
                        ctx.R4 = 6u;
                        block = 0x0203E03Cu;
                        continue;
                    }
                    case 0x0203E03Cu:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E020u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E040u, 4, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203E03Cu);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203E03Cu);
                        // Copies one halfword and decrements the count, repeating while the count
                        // is nonzero. With a count of 6 this writes record offsets 0..11.
                        ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R5);
                        ctx.R5 = ctx.R5 + 2;
                        Memory.Write16(ctx.R1, (ushort)ctx.R3);
                        ctx.R1 = ctx.R1 + 2;
                        var v1 = ctx.R4 - 1u;
                        ctx.Z = v1 == 0;
                        ctx.R4 = v1;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E03Cu, true);
                            continue;
                        }
                        // Sets up the second copy: 10 halfwords from SP+20 (the spilled R3, then
                        // the first 16 caller stack bytes) to record offsets 12..31. 0x0219FA24 is
                        // the base plus 12, and adding R2 selects the record.
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E040u, 4, true);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0BCu);
                        ctx.R1 = 0x0219FA24u;
                        ctx.R5 = ctx.R13 + 20u;
                        ctx.R4 = ctx.R1 + ctx.R2;
                        ctx.R3 = 10u;
                        block = 0x0203E050u;
                        continue;
                    }
                    case 0x0203E050u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E040u, 6, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203E050u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203E050u);
                        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5);
                        ctx.R5 = ctx.R5 + 2;
                        Memory.Write16(ctx.R4, (ushort)ctx.R1);
                        ctx.R4 = ctx.R4 + 2;
                        var v2 = ctx.R3 - 1u;
                        ctx.Z = v2 == 0;
                        ctx.R3 = v2;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E050u, true);
                            continue;
                        }
                        // The remaining fields are copied one at a time, each read from SP+8 plus
                        // the same offset it is written to. The word at SP+40 lands at offset 32
                        // (0x0219FA38 is base plus 32), so a nonzero value there marks the record
                        // occupied for later scans.
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E040u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E060u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E080u, 11, true);
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40u);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0C0u);
                        ctx.R1 = 0x0219FA38u;
                        ctx.R5 = ctx.R13 + 52u;
                        Memory.Write32(ctx.R1 + ctx.R2, ctx.R3);
                        ctx.R1 = ctx.R13 + 24u;
                        // R1 now points at SP+24, the caller's arguments. Reads at +20..+27
                        // (SP+44..SP+51) go to record offsets 36..43 as one halfword and six
                        // single bytes. For example, 0x0219FA3C is base plus 36.
                        ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 20u);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0C4u);
                        ctx.R3 = 0x0219FA3Cu;
                        Memory.Write16(ctx.R3 + ctx.R2, (ushort)ctx.R4);
                        ctx.R4 = Memory.Read8(ctx.R1 + 22u);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0C8u);
                        ctx.R3 = 0x0219FA3Eu;
                        Memory.Write8(ctx.R3 + ctx.R2, (byte)ctx.R4);
                        ctx.R4 = Memory.Read8(ctx.R1 + 23u);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0CCu);
                        ctx.R3 = 0x0219FA3Fu;
                        Memory.Write8(ctx.R3 + ctx.R2, (byte)ctx.R4);
                        ctx.R3 = Memory.Read8(ctx.R1 + 24u);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0D0u);
                        ctx.R4 = 0x0219FA40u;
                        Memory.Write8(ctx.R4 + ctx.R2, (byte)ctx.R3);
                        ctx.R4 = Memory.Read8(ctx.R1 + 25u);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0D4u);
                        ctx.R3 = 0x0219FA41u;
                        Memory.Write8(ctx.R3 + ctx.R2, (byte)ctx.R4);
                        ctx.R4 = Memory.Read8(ctx.R1 + 26u);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0D8u);
                        ctx.R3 = 0x0219FA42u;
                        Memory.Write8(ctx.R3 + ctx.R2, (byte)ctx.R4);
                        ctx.R3 = Memory.Read8(ctx.R1 + 27u);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0DCu);
                        ctx.R1 = 0x0219FA43u;
                        Memory.Write8(ctx.R1 + ctx.R2, (byte)ctx.R3);
                        // Sets up the last bulk copy: 19 bytes from SP+52 to record offsets
                        // 44..62, starting at base plus 0x2C.
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0E0u);
                        ctx.R1 = 0x0219FA44u;
                        ctx.R3 = 19u;
                        ctx.R4 = ctx.R1 + ctx.R2;
                        block = 0x0203E096u;
                        continue;
                    }
                    case 0x0203E096u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E080u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E0A0u, 1, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203E096u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203E096u);
                        // Copies one byte per pass. The subtraction sets all four flags, but only
                        // Z decides whether to repeat; a count of 19 ends after offset 62 is
                        // written.
                        ctx.R1 = Memory.Read8(ctx.R5);
                        ctx.R5 = ctx.R5 + 1;
                        Memory.Write8(ctx.R4, (byte)ctx.R1);
                        ctx.R4 = ctx.R4 + 1;
                        uint remaining;
                        { var _a = ctx.R3; var _b = 1u; remaining = _a - _b; ctx.N = (int)remaining < 0; ctx.Z = remaining == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ remaining)) < 0; }
                        ctx.R3 = remaining;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E096u, true);
                            continue;
                        }
                        // Copies the last byte, SP+71 (SP+40 plus 31), to record offset 63,
                        // completing all 64 bytes. It then leaves with R0 still holding the record
                        // index.
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E0A0u, 5, true);
                        ctx.R1 = ctx.R13 + 40u;
                        ctx.R3 = Memory.Read8(ctx.R1 + 31u);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E0E4u);
                        ctx.R1 = 0x0219FA57u;
                        Memory.Write8(ctx.R1 + ctx.R2, (byte)ctx.R3);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E0B2u, true);
                        block = 0x0203E0B2u;
                        continue;
                    }
                    case 0x0203E0ACu:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E0A0u, 1, true);
                        // An occupied record is skipped by advancing the index, then the bound is
                        // checked again.
                        ctx.R0 = ctx.R0 + 1;
                        block = 0x0203E0AEu;
                        continue;
                    }
                    case 0x0203E0AEu:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E0A0u, 2, true);
                        uint index = ctx.R0;
                        uint limit = 1u;
                        // Signed compare of the index with the limit 1, where N != V means index <
                        // 1. Index 0 enters the scan; index 1 exits with R0 = 1 as the
                        // no-free-record result.
                        uint diff = index - limit; ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = index >= limit; ctx.V = (int)((index ^ limit) & (index ^ diff)) < 0;
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E02Eu, true);
                            block = 0x0203E02Eu;
                            continue;
                        }
                        block = 0x0203E0B2u;
                        continue;
                    }
                    // Exit: restores R4 and R5, then drops both the 8-byte and 16-byte pushes so
                    // SP is back to its value at entry.
                    case 0x0203E0B2u:
                    {
                        Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E0A0u, 3, true);
                        uint sp2 = ctx.R13;
                        uint _t2 = sp2;
                        ctx.R4 = Memory.Read32(_t2);
                        ctx.R5 = Memory.Read32(_t2 + 4);
                        Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_t2, 2, false);
                        ctx.R13 = sp2 + 8u;
                        ctx.R13 = ctx.R13 + 16;
                        // Returns through R14. If R14 no longer matches the value captured at
                        // entry, the address is treated as a jump instead of a plain return.
                        uint ret = ctx.R14;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                        if ((ret & ~1u) != bailout)
                        {
                            uint target = ret & ~1u;
                            // A return address equal to one of this routine's block starts
                            // continues in that block.
                            switch (target)
                            {
                                case 0x0203E02Eu:
                                case 0x0203E03Cu:
                                case 0x0203E050u:
                                case 0x0203E096u:
                                case 0x0203E0ACu:
                                case 0x0203E0AEu:
                                case 0x0203E0B2u:
                                    block = target;
                                    continue;
                            }
                            // Unsigned range test covering 0x0203E026 up to 0x0203E0E7. An address
                            // inside this routine that is not a block start raises JumpError,
                            // while lower addresses wrap to large values and fail the test.
                            if ((uint)((ret & ~1u) - 0x0203E026u) < 194u)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203E024", 0x0203E0B6u, ret);
                            // Any other target goes to IndirectJump, and TailJump then receives
                            // the saved link and the entry bailout.
                            uint link = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, link, bailout);
                        }
                        // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14. The mask
                        // 0xFFFFFFDF clears only that bit, so all others are kept.
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Treats R0 as a record index and passes that record's address, 0 and 0x40 (the record
        /// size) to FUN_0200E480 in R0–R2. It then writes 0 to the record's word at offset 32, so
        /// FUN_0203E024 sees the record as free. R3, R4, R5 and R14 are pushed before the call and
        /// popped at the end. Example: R0 = 1 gives offset 64, record address 0x0219FA58, and the
        /// zero is stored at 0x0219FA78.
        /// </summary>
        public static void FUN_0203E0E8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0203E0E8u);
            var bailout = ctx.R14 & ~1u;
            // A pending resume at 0x0203E0FA, the point just after the call, skips setup and the
            // call and goes straight to the store. That store uses R4, R5 and the pushed words as
            // they stand.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0203E0FAu))
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E0E0u, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203E0E8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203E0E8u);
                var sp0 = ctx.R13;
                var _t0 = sp0 - 16u;
                Memory.Write32(_t0, ctx.R3);
                Memory.Write32(_t0 + 4, ctx.R4);
                Memory.Write32(_t0 + 8, ctx.R5);
                Memory.Write32(_t0 + 12, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_t0, 4, true);
                ctx.R13 = sp0 - 16u;
                // R5 holds the byte offset through the call for the final store, and R4 holds the
                // 0 to be stored.
                ctx.R5 = ctx.R0 << 6;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E100u);
                ctx.R0 = 0x0219FA18u;
                ctx.R1 = 0u;
                uint sum;
                { var _a = ctx.R0; var _b = ctx.R5; sum = _a + _b; ctx.C = sum < _a; ctx.V = (int)((_a ^ sum) & (_b ^ sum)) < 0; }
                ctx.R0 = sum;
                ctx.R2 = 0x40u;
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0;
                ctx.R4 = zero;
                // R14 is set to the address after the call with bit 0 set. PushActiveCall and
                // PopActiveCall bracket the call with that same resume point.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200E480u, true);
                ctx.R14 = 0x0203E0FBu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0203E0FAu);
                Funcs.FUN_0200E480(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If unwinding is in progress and cannot resume here, the routine returns without
                // the store or the stack restore.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203E0FAu)) return;
            }
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E0E0u, 3, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E104u);
            ctx.R0 = 0x0219FA38u;
            // Clears the occupancy word; 0x0219FA38 is the table base plus 32.
            Memory.Write32(ctx.R0 + ctx.R5, ctx.R4);
            uint sp1 = ctx.R13;
            uint _t1 = sp1;
            ctx.R3 = Memory.Read32(_t1);
            ctx.R4 = Memory.Read32(_t1 + 4);
            ctx.R5 = Memory.Read32(_t1 + 8);
            // The return address is taken from the pushed R14, because the call overwrote the live
            // register.
            uint ret = Memory.Read32(_t1 + 12);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_t1, 4, false);
            ctx.R13 = sp1 + 16u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != bailout)
            {
                // Addresses from 0x0203E0EA to 0x0203E107 fall inside this routine and raise
                // JumpError.
                if ((uint)((ret & ~1u) - 0x0203E0EAu) < 30u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203E0E8", 0x0203E0FEu, ret);
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, bailout);
            }
            // Unlike the other routines here, this one takes the Thumb bit from the popped return
            // address rather than from R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ret & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Returns 1 in R0 if record 0's word at offset 32 is nonzero, and 0 if it is zero. R1 is
        /// left holding that word, and no other record is checked.
        /// </summary>
        public static void FUN_0203E108(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0203E108u);
            var bailout = ctx.R14 & ~1u;
            // A resume at 0x0203E114 skips the test and returns R0 as it stands.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0203E114u))
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E100u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203E108u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203E108u);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0203E118u);
                ctx.R1 = 0x0219FA18u;
                ctx.R0 = 0u;
                // Loads record 0's occupancy word and compares it with 0. Z set leaves R0 at 0;
                // otherwise a flag-setting add makes R0 equal 1.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 32u);
                uint v2 = ctx.R1;
                uint v3 = 0u;
                uint diff; { var _a = v2; var _b = v3; diff = _a - _b; ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ diff)) < 0; }
                if (ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E114u, true);
                }
                else
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E100u, 1, true);
                    uint v4 = ctx.R0;
                    uint v5 = 1u;
                    uint sum = v4 + v5; ctx.N = (int)sum < 0; ctx.Z = sum == 0; ctx.C = sum < v4; ctx.V = (int)((v4 ^ sum) & (v5 ^ sum)) < 0;
                    ctx.R0 = sum;
                }
            }
            while (true)
            {
                // Return step. A return address equal to 0x0203E114 goes back to the start of this
                // step instead of being dispatched.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E100u, 1, true);
                uint ret = ctx.R14;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                if ((ret & ~1u) != bailout)
                {
                    if ((ret & ~1u) == 0x0203E114u)
                        continue;
                    // Addresses from 0x0203E10A to 0x0203E11B fall inside this routine and raise
                    // JumpError.
                    if ((uint)((ret & ~1u) - 0x0203E10Au) < 18u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203E108", 0x0203E114u, ret);
                    uint link = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, link, bailout);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Sets R2 to 0 and runs static_0_0203E12E, which compares R0 against 230 through 235 in
        /// turn. R0 comes back 1 on a match and 0 otherwise. Example: R0 = 233 matches when R2
        /// reaches 3 and returns 1, while R0 = 236 runs R2 up to 6 and returns 0.
        /// </summary>
        public static void FUN_0203E11C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0203E11Cu);
            var bailout = ctx.R14 & ~1u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E100u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203E11Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203E11Cu);
            // R2 is the counter shared with static_0_0203E12E and FUN_0203E120, and starting it at
            // 0 makes the first candidate 230.
            uint v0 = 0u;
            ctx.N = (int)v0 < 0;
            ctx.Z = v0 == 0;
            ctx.R2 = v0;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E12Eu, true);
            uint link = ctx.R14;
            Funcs.static_0_0203E12E(ctx);
            LibRecomp.ARM9.Recomp.TailJump(ctx, link, bailout);
        }

        /// <summary>
        /// Each pass compares R0 with R2 + 230 and returns R0 = 1 when they are equal. Otherwise R2
        /// is incremented, and while it stays below 6 (signed) the comparison repeats; R0 = 0 is
        /// returned once R2 reaches 6. Example: with R0 = 231 and R2 = 0, 230 fails, R2 becomes 1,
        /// 231 matches, and R0 = 1. A starting R2 of 6 or more still makes one comparison before
        /// the bound is checked.
        /// </summary>
        public static void FUN_0203E120(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0203E120u);
            var bailout = ctx.R14 & ~1u;
            // A pending resume at 0x0203E12C skips the first comparison and starts at the
            // increment. resumed is cleared after that pass, so later restarts compare normally.
            var resumed = LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x0203E12Cu);
            while (true)
            {
                if (!resumed)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E120u, 4, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203E120u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203E120u);
                    // The candidate is R2 + 230. Only the Z result decides this branch, so the
                    // signed and unsigned readings of the values agree.
                    ctx.R1 = ctx.R2;
                    ctx.R1 = ctx.R1 + 230u;
                    uint v2 = ctx.R0;
                    uint v3 = ctx.R1;
                    { var _a = v2; var _b = v3; var _r = _a - _b; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E12Cu, true);
                    }
                    else
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E120u, 2, true);
                        uint v4 = 1u;
                        ctx.N = (int)v4 < 0;
                        ctx.Z = v4 == 0;
                        ctx.R0 = v4;
                        uint ret = ctx.R14;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                        // A return address of 0x0203E12C that differs from the entry value
                        // continues at the increment step instead of returning; every other case
                        // leaves the routine here.
                        if ((ret & ~1u) == bailout || (ret & ~1u) != 0x0203E12Cu)
                        {
                            if ((ret & ~1u) != bailout)
                            {
                                // Addresses from 0x0203E122 to 0x0203E135 fall inside this routine
                                // and raise JumpError.
                                if ((uint)((ret & ~1u) - 0x0203E122u) < 20u)
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203E120", 0x0203E12Au, ret);
                                uint link = ctx.R14;
                                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret);
                                LibRecomp.ARM9.Recomp.TailJump(ctx, link, bailout);
                            }
                            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                            return;
                        }
                    }
                }
                resumed = false;
                var restart = false;
                while (true)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E120u, 3, true);
                    // Advances the counter. The signed less-than test (N != V) against 6 restarts
                    // the outer loop at the comparison, so counters 0..5 are compared and the scan
                    // stops at 6.
                    ctx.R2 = ctx.R2 + 1;
                    uint v8 = ctx.R2;
                    uint v9 = 6u;
                    uint diff; { var _a = v8; var _b = v9; diff = _a - _b; ctx.N = (int)diff < 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ diff)) < 0; }
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E120u, true);
                        restart = true;
                        break;
                    }
                    // No value matched: R0 = 0, with N and Z set from that 0, before the return
                    // step.
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E120u, 2, true);
                    uint zero = 0u;
                    ctx.N = (int)zero < 0;
                    ctx.Z = zero == 0;
                    ctx.R0 = zero;
                    uint ret = ctx.R14;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                    if ((ret & ~1u) != bailout)
                    {
                        // As on the match path, a return address of 0x0203E12C re-enters the
                        // increment step.
                        if ((ret & ~1u) == 0x0203E12Cu)
                            continue;
                        if ((uint)((ret & ~1u) - 0x0203E122u) < 20u)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203E120", 0x0203E134u, ret);
                        uint link = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, link, bailout);
                    }
                    break;
                }
                // The outer loop runs again only when the counter test asked for another
                // comparison.
                if (!restart)
                    break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Checks R2 &lt; 6 (signed) before any comparison. If so, FUN_0203E120 scans from the
        /// current R2; otherwise R0 = 0 is returned. With R2 = 0 from FUN_0203E11C, the scan starts
        /// at 230.
        /// </summary>
        public static void static_0_0203E12E(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0203E12Eu);
            var bailout = ctx.R14 & ~1u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E120u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203E12Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203E12Eu);
            uint v0 = ctx.R2;
            uint v1 = 6u;
            uint diff; { var _a = v0; var _b = v1; diff = _a - _b; ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ diff)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203E120u, true);
                // The link captured before FUN_0203E120 runs is handed to TailJump afterward, and
                // the routine returns without its own exit step.
                uint callLink = ctx.R14;
                Funcs.FUN_0203E120(ctx);
                LibRecomp.ARM9.Recomp.TailJump(ctx, callLink, bailout);
                return;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0203E120u, 2, true);
            // R2 is already 6 or above, so no value is compared and R0 = 0 is returned.
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R0 = zero;
            uint ret = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != bailout)
            {
                // Addresses from 0x0203E130 to 0x0203E135 raise JumpError.
                if ((uint)((ret & ~1u) - 0x0203E130u) < 6u)
                    throw LibRecomp.ARM9.Recomp.JumpError("static_0_0203E12E", 0x0203E134u, ret);
                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ret);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, bailout);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
