/*
 * Runs a chain of calls on the object passed in R0, executing a Thumb routine block by block with
 * its registers held in ctx. A while/switch dispatcher runs one case per block address, and _block
 * names the next case. When the runtime holds a pending resume, entry can go straight to a later
 * block. The object's fields pick one of three paths: the word at +304 equal to 3, or else the
 * halfword at +138 being nonzero or zero. Each path looks up an 8-byte entry of signed halfwords
 * in a table, writes two fixed words to 0x40004A4 around its calls, and ends with a call through
 * the object at R4+148. A 40-byte stack frame holds the saved registers and four local words
 * shared by the blocks, and the normal exit is the last block, which pops the frame and resolves
 * the return address.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs come through ctx: R0 is the object whose fields steer the work, and R1 is a
        /// signed value kept at [sp+4] and also scaled into [sp+12]. R3 to R7 and R14 are pushed on
        /// entry, and R3 to R7 are restored from that frame on the normal exit.
        /// </summary>
        public static void FUN_02068D18(LibRecomp.RecompContext ctx)
        {
            // Records entry at this address with the runtime before any register or memory is
            // touched.
            LibRecomp.ARM9.Recomp.NoteEntry(0x2068D18);
            // Holds the caller's return address with bit 0 cleared. The last block compares the
            // popped return address against it to tell an ordinary return from a jump elsewhere;
            // for example, an R14 of 0x2000001 gives 0x2000000.
            uint _thumb_retaddr = ctx.R14 & ~1u;
            // Address of the block to run next. It starts at the entry block and is the key of the
            // switch below.
            uint _block = 0x2068D18;
            // With a pending resume, execution starts at the block after the matching call instead
            // of at the entry block. The push in the entry block is then not repeated, so the
            // frame already on the stack is used as it stands.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Addresses are tried in ascending order, and TakePendingResume is asked once for
                // each until one matches. If none matches, _block stays at the entry block.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068D76)) _block = 0x2068D76;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068D90)) _block = 0x2068D90;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068DA8)) _block = 0x2068DA8;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068DB2)) _block = 0x2068DB2;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068E08)) _block = 0x2068E08;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068E22)) _block = 0x2068E22;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068E3C)) _block = 0x2068E3C;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068E48)) _block = 0x2068E48;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068E52)) _block = 0x2068E52;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068E9A)) _block = 0x2068E9A;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068EB4)) _block = 0x2068EB4;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068ECE)) _block = 0x2068ECE;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068EE2)) _block = 0x2068EE2;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2068EE8)) _block = 0x2068EE8;
            }
            // Each pass runs one block, which sets _block and uses continue to pass control. The
            // method leaves only by return from the last block, by return during an unwind, or by
            // the jump error.
            while (true)
            {
                switch (_block)
                {
                    // Entry block: charges cycles, lets the scheduler run due events, builds the
                    // frame, computes the scaled value and tests the word at +304 to choose a
                    // path.
                    case 0x2068D18:
                    {
                        // Fetch cost is charged per 32-byte-aligned region, with a count of 2-byte
                        // instruction slots. This block starts at 0x2068D18, leaving 8 bytes, or 4
                        // slots, before 0x2068D20.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068D00, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068D20, 12, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2068D18);
                        // Pending scheduler events are handled only here, once per entry, when the
                        // accumulated cycle count has reached NextEvent. The later blocks only add
                        // cycles.
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2068D18);
                        var sp_save = ctx.R13;
                        // Six words go below the current stack pointer in ascending register
                        // order, with R3 lowest and R14 at sp-4. The pop in the last block reads
                        // them back in the same order.
                        uint _pushBase = sp_save - 24u;
                        // PUSH
                        NTRModern.ARM9.Memory.Write32(_pushBase, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(_pushBase + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(_pushBase + 8u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(_pushBase + 12u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(_pushBase + 16u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(_pushBase + 20u, ctx.R14);
                        // The push is charged as one sequential burst, so the saving reported for
                        // six sequential stores is subtracted from the cycle count.
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_pushBase, 6, true);
                        // The frame is 24 bytes of saved registers plus 16 bytes of locals. [sp]
                        // is the stack argument slot filled before each call, [sp+4] the incoming
                        // R1, [sp+8] a scratch word and [sp+12] the scaled value. The last block
                        // removes the 16 bytes before popping.
                        ctx.R13 = sp_save - 24u;
                        ctx.R13 = ctx.R13 - 16u;
                        // The incoming R1 is kept at [sp+4] because R1 is reused for call
                        // arguments; blocks 0x2068E22, 0x2068E3C, 0x2068EB4 and 0x2068ECE reload
                        // it from here.
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
                        // R4 keeps the object pointer from R0 until the tail blocks add 148 to it
                        // for the final call.
                        ctx.R4 = ctx.R0;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                        // Computes (R1 >> 2) + (R1 >> 3) with arithmetic shifts, then sign-extends
                        // the low 16 bits with the shift pair. For R1 = 100 this gives 25 + 12 =
                        // 37. For R1 = 0x40000 it gives 0x10000 + 0x8000 = 0x18000, whose low half
                        // 0x8000 becomes -32768. For R1 = -8 it gives -2 + -1 = -3.
                        ctx.R1 = (uint)((int)ctx.R1 >> 2);
                        ctx.R0 = (uint)((int)ctx.R0 >> 3);
                        ctx.R0 = ctx.R1 + ctx.R0;
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = (uint)((int)ctx.R0 >> 16);
                        // The 16-bit result is stored at [sp+12] and passed as R1 to the calls on
                        // both paths where the word at +304 is not 3.
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
                        // 19 << 4 forms the offset 304. The word there selects the path, and any
                        // value other than 3 goes to block 0x2068DB2.
                        ctx.R0 = 19;
                        ctx.R0 = ctx.R0 << 4;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R0);
                        {uint _cmp = ctx.R0 - 3u; ctx.Z = _cmp == 0;}
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2068DB2, true);
                            _block = 0x2068DB2;
                            continue;
                        }
                        // Path for a word of 3 at +304. This charges fetch cycles for the rest of
                        // the block, which crosses three 32-byte regions.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068D20, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068D40, 16, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068D60, 11, true);
                        // The halfword at +140 times 8 picks an 8-byte entry in the table at
                        // 0x20E47B4. R5 keeps that entry pointer, and the blocks on this path read
                        // signed halfwords from it at offsets 0, 2, 4 and 6. For an index of 3 the
                        // entry is at 0x20E47B4 + 24 = 0x20E47CC.
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 140;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                        // Each constant taken from the literal words after the routine is charged
                        // separately through ReadWordCycles, using that word's address.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EEC);
                        ctx.R1 = 0x20E47B4;
                        // R6 holds the record stride 132. Block 0x2068D90 reuses it as 132 + 164 =
                        // 296 for a field offset.
                        ctx.R6 = 132;
                        ctx.R0 = ctx.R0 << 3;
                        ctx.R5 = ctx.R1 + ctx.R0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF0);
                        ctx.R1 = 0x3B1F08C0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF4);
                        ctx.R0 = 0x40004A4;
                        ctx.R3 = 6;
                        // Stores a fixed word to address 0x40004A4 before the first call. The next
                        // block stores a different fixed word to the same address before calling
                        // FUN_0202C6C4.
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = 0;
                        ctx.R1 = ctx.R4;
                        // [sp] = 0 fills the stack argument slot; every call in this routine sets
                        // this slot just before it.
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R1 = ctx.R1 + 142;
                        // Bit 0 of the halfword at +142 picks one of two records 132 bytes apart,
                        // starting at the pointer stored at +144: R0 = word(+144) + 132 * bit.
                        // With bit 1 and a stored pointer of 0x2100000, the record is at
                        // 0x2100084.
                        ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                        ctx.R0 = ctx.R4;
                        ctx.R1 = 1;
                        ctx.R0 = ctx.R0 + 144;
                        ctx.R1 = ctx.R1 & ctx.R2;
                        ctx.R2 = ctx.R1;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R2 = ctx.R6 * ctx.R2;
                        {uint _rn=ctx.R0; uint _rm=ctx.R2; uint _res=_rn+_rm; ctx.C = _res < _rn; ctx.V = (int)((_rn ^ _res) & (_rm ^ _res)) < 0; ctx.R0 = _res;}
                        ctx.R2 = 2;
                        ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R2);
                        ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3);
                        // The record's first word points to a table of code addresses, and the
                        // word at offset 40 of that table is the call target. The call gets R0 =
                        // record, R1 = 0, R2 and R3 = the entry halfwords at offsets 2 and 6, and
                        // 0 on the stack.
                        ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 40);
                        {uint _lsto=0; ctx.N = (int)_lsto < 0; ctx.Z = _lsto == 0; ctx.R1 = _lsto;}
                        // Indirect call: LookupFunc maps the loaded address to a method, and bit 0
                        // of that address tells JumpCycles whether the target is Thumb.
                        uint _bt = ctx.R7;
                        // The return address has bit 0 set, marking a Thumb return into block
                        // 0x2068D76.
                        ctx.R14 = 0x2068D77;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_bt, (_bt & 1) != 0);
                        ctx.R14 = 0x2068D77;
                        LibRecomp.ARM9.Recomp.LookupFunc(_bt).Invoke(ctx);
                        // If the callee left an unwind in progress, execution continues at the
                        // next block only when TryResumeAt accepts that address. Otherwise the
                        // method returns at once, without popping its frame.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2068D76)) return;
                        _block = 0x2068D76;
                        continue;
                    }
                    // Writes the second fixed word to 0x40004A4, then calls FUN_0202C6C4 with R0 =
                    // object, R1 = 0, R2 and R3 = entry halfwords at offsets 2 and 4, and 0 on the
                    // stack. This relies on R5 still pointing at the entry chosen in the entry
                    // block.
                    case 0x2068D76:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068D60, 5, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068D80, 8, true);
                        ctx.R2 = 2;
                        ctx.R3 = 4;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF8);
                        ctx.R1 = 0x3C1F00C0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF4);
                        ctx.R0 = 0x40004A4;
                        ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R2);
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = 0;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3);
                        {uint _rn=ctx.R4; uint _rm=0; uint _res=_rn+_rm; ctx.C = _res < _rn; ctx.V = (int)((_rn ^ _res) & (_rm ^ _res)) < 0; ctx.R0 = _res;}
                        {uint _lsto=0; ctx.N = (int)_lsto < 0; ctx.Z = _lsto == 0; ctx.R1 = _lsto;}
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202C6C4, true);
                        // PushActiveCall and PopActiveCall bracket the direct call with the next
                        // block's address, which is also the address TryResumeAt is asked to
                        // resume at.
                        ctx.R14 = 0x2068D91;LibRecomp.ARM9.Recomp.PushActiveCall(0x2068D90);Funcs.FUN_0202C6C4(ctx);LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2068D90)) return;
                        _block = 0x2068D90;
                        continue;
                    }
                    // Optional call: when the word at R4+296 is zero, only the branch cycles are
                    // charged and control goes straight to 0x2068DA8.
                    case 0x2068D90:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068D80, 4, true);
                        ctx.R6 = ctx.R6 + 164;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R6);
                        {uint _rn=ctx.R0; uint _rm=0; uint _res=_rn-_rm; ctx.Z = _res == 0; ctx.C = _rn >= _rm; ctx.V = (int)((_rn ^ _rm) & (_rn ^ _res)) < 0;}
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2068DA8, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068D80, 4, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068DA0, 4, true);
                            ctx.R1 = 0;
                            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                            ctx.R3 = 0;
                            // Nonzero case: calls slot 40 of the pointed-to object's table with R0
                            // = that object, R2 = 0, R3 = the entry halfword at offset 0, and 0 on
                            // the stack. R1 is not loaded in this block.
                            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3);
                            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 40);
                            {uint _lsto=0; ctx.N = (int)_lsto < 0; ctx.Z = _lsto == 0; ctx.R2 = _lsto;}
                            uint _bt = ctx.R6;
                            ctx.R14 = 0x2068DA9;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_bt, (_bt & 1) != 0);
                            ctx.R14 = 0x2068DA9;
                            LibRecomp.ARM9.Recomp.LookupFunc(_bt).Invoke(ctx);
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2068DA8)) return;
                        }
                        _block = 0x2068DA8;
                        continue;
                    }
                    // Tail of the field-3 path: it sets R1 and the stack argument to 0, points R4
                    // and R0 at the object at +148, and joins 0x2068E48 for the final call.
                    case 0x2068DA8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068DA0, 5, true);
                        ctx.R1 = 0;
                        ctx.R4 = ctx.R4 + 148;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                        {uint _rn=ctx.R4; uint _rm=0; uint _res=_rn+_rm; ctx.C = _res < _rn; ctx.V = (int)((_rn ^ _res) & (_rm ^ _res)) < 0; ctx.R0 = _res;}
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2068E48, true);
                        _block = 0x2068E48;
                        continue;
                    }
                    // Path for any value other than 3 at +304. The halfword at +138 picks between
                    // two tables with the same layout: nonzero uses 0x20E4960 here, while zero
                    // goes to 0x2068E52, which uses 0x20E49C0.
                    case 0x2068DB2:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068DA0, 5, true);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 138;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2068E52, true);
                            _block = 0x2068E52;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068DA0, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068DC0, 16, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068DE0, 16, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E00, 4, true);
                        // Entry pointer = table + (halfword at +140) * 32 + (halfword at +142) *
                        // 8, so the table has 32-byte rows of 8-byte entries. For +140 = 2 and
                        // +142 = 1 this gives 0x20E4960 + 64 + 8 = 0x20E49A8. Bit 0 of the same
                        // halfword at +142 also picks the 132-byte record below.
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 140;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EFC);
                        ctx.R1 = 0x20E4960;
                        ctx.R7 = 132;
                        ctx.R0 = ctx.R0 << 5;
                        ctx.R1 = ctx.R1 + ctx.R0;
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 142;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                        ctx.R3 = 6;
                        ctx.R0 = ctx.R0 << 3;
                        ctx.R5 = ctx.R1 + ctx.R0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF0);
                        ctx.R1 = 0x3B1F08C0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF4);
                        ctx.R0 = 0x40004A4;
                        ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3);
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = 0;
                        ctx.R1 = ctx.R4;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R1 = ctx.R1 + 142;
                        ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                        ctx.R0 = ctx.R4;
                        ctx.R1 = 1;
                        ctx.R0 = ctx.R0 + 144;
                        ctx.R1 = ctx.R1 & ctx.R2;
                        ctx.R2 = ctx.R1;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R2 = ctx.R7 * ctx.R2;
                        {uint _rn=ctx.R0; uint _rm=ctx.R2; uint _res=_rn+_rm; ctx.C = _res < _rn; ctx.V = (int)((_rn ^ _res) & (_rm ^ _res)) < 0; ctx.R0 = _res;}
                        {uint _lsto=2; ctx.N = (int)_lsto < 0; ctx.Z = _lsto == 0; ctx.R2 = _lsto;}
                        ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R2);
                        // The record's table pointer is stored at [sp+8] and then replaced by the
                        // slot-40 target, so only the target is left there.
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R6);
                        ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 40);
                        // Unlike the field-3 path, R1 for this call is the scaled value from
                        // [sp+12], not 0.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R6);
                        uint _bt = ctx.R6;
                        ctx.R14 = 0x2068E09;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_bt, (_bt & 1) != 0);
                        ctx.R14 = 0x2068E09;
                        LibRecomp.ARM9.Recomp.LookupFunc(_bt).Invoke(ctx);
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2068E08)) return;
                        _block = 0x2068E08;
                        continue;
                    }
                    // Second fixed word, then FUN_0202C6C4 with R0 = object, R1 = scaled value, R2
                    // and R3 from entry offsets 2 and 4, and 0 on the stack.
                    case 0x2068E08:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E00, 12, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E20, 1, true);
                        ctx.R2 = 2;
                        ctx.R3 = 4;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF8);
                        ctx.R1 = 0x3C1F00C0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF4);
                        ctx.R0 = 0x40004A4;
                        ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R2);
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = 0;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                        {uint _rn=ctx.R4; uint _rm=0; uint _res=_rn+_rm; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _rn; ctx.V = (int)((_rn ^ _res) & (_rm ^ _res)) < 0; ctx.R0 = _res;}
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202C6C4, true);
                        ctx.R14 = 0x2068E23;LibRecomp.ARM9.Recomp.PushActiveCall(0x2068E22);Funcs.FUN_0202C6C4(ctx);LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2068E22)) return;
                        _block = 0x2068E22;
                        continue;
                    }
                    // Same optional call as block 0x2068D90, with R7 turned from 132 into offset
                    // 296, but R1 is the incoming R1 from [sp+4].
                    case 0x2068E22:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E20, 4, true);
                        ctx.R7 = ctx.R7 + 164;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R7);
                        {uint _rn=ctx.R0; uint _rm=0; uint _res=_rn-_rm; ctx.Z = _res == 0; ctx.C = _rn >= _rm; ctx.V = (int)((_rn ^ _rm) & (_rn ^ _res)) < 0;}
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2068E3C, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E20, 9, true);
                            ctx.R1 = 0;
                            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                            ctx.R3 = 0;
                            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3);
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 40);
                            {uint _lsto=0; ctx.N = (int)_lsto < 0; ctx.Z = _lsto == 0; ctx.R2 = _lsto;}
                            uint _bt = ctx.R6;
                            ctx.R14 = 0x2068E3D;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_bt, (_bt & 1) != 0);
                            ctx.R14 = 0x2068E3D;
                            LibRecomp.ARM9.Recomp.LookupFunc(_bt).Invoke(ctx);
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2068E3C)) return;
                        }
                        _block = 0x2068E3C;
                        continue;
                    }
                    // The stack argument becomes ~255 = 0xFFFFFF00 instead of 0. R1 is the
                    // incoming value from [sp+4], and R0 points at the object at +148 before
                    // joining 0x2068E48.
                    case 0x2068E3C:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E20, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E40, 4, true);
                        ctx.R0 = 255;
                        ctx.R0 = ~ctx.R0;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R4 = ctx.R4 + 148;
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                        {uint _rn=ctx.R4; uint _rm=0; uint _res=_rn+_rm; ctx.C = _res < _rn; ctx.V = (int)((_rn ^ _res) & (_rm ^ _res)) < 0; ctx.R0 = _res;}
                        _block = 0x2068E48;
                        continue;
                    }
                    // Shared by the field-3 path and the 0x20E4960 path: loads R2 and R3 from
                    // entry offsets 2 and 4 through R5. The 0x20E49C0 path skips this block
                    // because there R5 holds a call target and the entry pointer is in R6.
                    case 0x2068E48:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E40, 5, true);
                        ctx.R2 = 2;
                        {uint _lsto=4; ctx.N = (int)_lsto < 0; ctx.Z = _lsto == 0; ctx.R3 = _lsto;}
                        ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R2);
                        ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R3);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2068EE2, true);
                        _block = 0x2068EE2;
                        continue;
                    }
                    // Path for the 0x20E49C0 table: the indexing is the same as in block
                    // 0x2068DB2, but the entry pointer is kept in R6 and R5 carries the call
                    // target. Every later block on this path therefore reads the entry through R6.
                    case 0x2068E52:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E40, 7, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E60, 16, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E80, 13, true);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 140;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068F00);
                        ctx.R1 = 0x20E49C0;
                        ctx.R7 = 132;
                        ctx.R0 = ctx.R0 << 5;
                        ctx.R1 = ctx.R1 + ctx.R0;
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 142;
                        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                        ctx.R3 = 6;
                        ctx.R0 = ctx.R0 << 3;
                        ctx.R6 = ctx.R1 + ctx.R0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF0);
                        ctx.R1 = 0x3B1F08C0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF4);
                        ctx.R0 = 0x40004A4;
                        ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R3);
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = 0;
                        ctx.R1 = ctx.R4;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R1 = ctx.R1 + 142;
                        ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
                        ctx.R0 = ctx.R4;
                        ctx.R1 = 1;
                        ctx.R0 = ctx.R0 + 144;
                        ctx.R1 = ctx.R1 & ctx.R2;
                        ctx.R2 = ctx.R1;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R2 = ctx.R7 * ctx.R2;
                        {uint _rn=ctx.R0; uint _rm=ctx.R2; uint _res=_rn+_rm; ctx.C = _res < _rn; ctx.V = (int)((_rn ^ _res) & (_rm ^ _res)) < 0; ctx.R0 = _res;}
                        {uint _lsto=2; ctx.N = (int)_lsto < 0; ctx.Z = _lsto == 0; ctx.R2 = _lsto;}
                        ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R2);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                        ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40);
                        uint _bt = ctx.R5;
                        ctx.R14 = 0x2068E9B;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_bt, (_bt & 1) != 0);
                        ctx.R14 = 0x2068E9B;
                        LibRecomp.ARM9.Recomp.LookupFunc(_bt).Invoke(ctx);
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2068E9A)) return;
                        _block = 0x2068E9A;
                        continue;
                    }
                    // Same as block 0x2068E08, reading the entry through R6: second fixed word,
                    // then FUN_0202C6C4 with the scaled value in R1.
                    case 0x2068E9A:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068E80, 3, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068EA0, 10, true);
                        ctx.R2 = 2;
                        ctx.R3 = 4;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF8);
                        ctx.R1 = 0x3C1F00C0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2068EF4);
                        ctx.R0 = 0x40004A4;
                        ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R2);
                        NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = 0;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R3);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                        {uint _rn=ctx.R4; uint _rm=0; uint _res=_rn+_rm; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _rn; ctx.V = (int)((_rn ^ _res) & (_rm ^ _res)) < 0; ctx.R0 = _res;}
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x202C6C4, true);
                        ctx.R14 = 0x2068EB5;LibRecomp.ARM9.Recomp.PushActiveCall(0x2068EB4);Funcs.FUN_0202C6C4(ctx);LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2068EB4)) return;
                        _block = 0x2068EB4;
                        continue;
                    }
                    // Same optional call as block 0x2068E22, with offset 296 built from R7 and the
                    // entry's offset-0 halfword read through R6.
                    case 0x2068EB4:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068EA0, 4, true);
                        ctx.R7 = ctx.R7 + 164;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R7);
                        {uint _rn=ctx.R0; uint _rm=0; uint _res=_rn-_rm; ctx.Z = _res == 0; ctx.C = _rn >= _rm; ctx.V = (int)((_rn ^ _rm) & (_rn ^ _res)) < 0;}
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2068ECE, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068EA0, 2, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068EC0, 7, true);
                            ctx.R1 = 0;
                            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                            ctx.R3 = 0;
                            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R3);
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40);
                            {uint _lsto=0; ctx.N = (int)_lsto < 0; ctx.Z = _lsto == 0; ctx.R2 = _lsto;}
                            uint _bt = ctx.R5;
                            ctx.R14 = 0x2068ECF;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_bt, (_bt & 1) != 0);
                            ctx.R14 = 0x2068ECF;
                            LibRecomp.ARM9.Recomp.LookupFunc(_bt).Invoke(ctx);
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2068ECE)) return;
                        }
                        _block = 0x2068ECE;
                        continue;
                    }
                    // Does the work of blocks 0x2068E3C and 0x2068E48 in one step, with the
                    // 0xFFFFFF00 stack argument, the incoming R1, and entry offsets 2 and 4 read
                    // through R6, then goes to the final call.
                    case 0x2068ECE:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068EC0, 9, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068EE0, 1, true);
                        ctx.R0 = 255;
                        ctx.R0 = ~ctx.R0;
                        ctx.R2 = 2;
                        ctx.R3 = 4;
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R4 = ctx.R4 + 148;
                        ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R2);
                        ctx.R3 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R6 + ctx.R3);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                        {uint _rn=ctx.R4; uint _rm=0; uint _res=_rn+_rm; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _rn; ctx.V = (int)((_rn ^ _res) & (_rm ^ _res)) < 0; ctx.R0 = _res;}
                        _block = 0x2068EE2;
                        continue;
                    }
                    // Final call on each of the three paths: R0 is the object at R4 + 148, and
                    // slot 40 of the table its first word points to is called. R4 can be
                    // overwritten here because the object pointer is no longer needed.
                    case 0x2068EE2:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068EE0, 3, true);
                        ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40);
                        uint _bt = ctx.R4;
                        ctx.R14 = 0x2068EE9;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_bt, (_bt & 1) != 0);
                        ctx.R14 = 0x2068EE9;
                        LibRecomp.ARM9.Recomp.LookupFunc(_bt).Invoke(ctx);
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2068EE8)) return;
                        _block = 0x2068EE8;
                        continue;
                    }
                    // Epilogue: drops the 16 bytes of locals and pops R3 to R7 and the return
                    // address from the six words pushed on entry.
                    case 0x2068EE8:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2068EE0, 2, true);
                        ctx.R13 = ctx.R13 + 16;
                        // POP
                        uint _popBase = ctx.R13;
                        // Reads the six words in push order; the last one is the return address,
                        // held in _poppedPC rather than a register.
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(_popBase); ctx.R4 = NTRModern.ARM9.Memory.Read32(_popBase+4u); ctx.R5 = NTRModern.ARM9.Memory.Read32(_popBase+8u); ctx.R6 = NTRModern.ARM9.Memory.Read32(_popBase+12u); ctx.R7 = NTRModern.ARM9.Memory.Read32(_popBase+16u); uint _poppedPC = NTRModern.ARM9.Memory.Read32(_popBase+20u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_popBase, 6, false);
                        // 16 + 24 = 40 bytes above the frame's bottom, which puts the stack
                        // pointer back at its value on entry.
                        ctx.R13 = _popBase + 24u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_poppedPC, (_poppedPC & 1) != 0);
                        uint _pc = _poppedPC & ~1u;
                        // A popped address other than the caller's return address is treated as a
                        // jump. A known block address of this routine continues the dispatcher,
                        // any other address from 0x2068D1A up to 0x2068F04 raises JumpError, and
                        // an address outside that range goes to IndirectJump and then TailJump
                        // with the saved R14 and the caller's address.
                        if (_pc != _thumb_retaddr)
                        {
                            if (_pc is 0x2068D76 or 0x2068DA8 or 0x2068DB2 or 0x2068E08 or 0x2068E3C or 0x2068E48 or 0x2068E52 or 0x2068E9A or 0x2068ECE or 0x2068EE2 or 0x2068EE8)
                            {
                                _block = _pc;
                                continue;
                            }
                            if (_pc >= 0x2068D1A && _pc < 0x2068F04) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02068D18", 0x2068EEA, _poppedPC);
                            uint _lr = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, _poppedPC);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, _lr, _thumb_retaddr);
                        }
                        // CPSR bit 5 is the Thumb state bit. It is taken from bit 0 of the return
                        // address, so an odd return address resumes in Thumb state and an even one
                        // in ARM state.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_poppedPC & 1u) << 5), 0xFF);
                        return;
                    }
                }
            }
        }
    }
}
