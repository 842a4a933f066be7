/*
 * Runs one ARM Thumb routine as a state machine: each switch case is a block keyed by a number,
 * updates the register and flag fields of ctx, charges fetch, load and jump cycles to
 * Scheduler.Cycles, and picks the next block by setting block. The R1 value on entry chooses one
 * of three paths. With 1, the code fills fields of a 112-byte record chosen by R0 and of
 * structures reached through the word at 35250688. With 2, it picks a 598-byte-strided record,
 * keeps or replaces the object stored at 35276784+116, runs a five-pass loop and fills more
 * fields; any other value goes straight to the exit. Every call is wrapped by
 * PushActiveCall/PopActiveCall and an unwinding check, so the TakePendingResume chain can re-enter
 * at the label after any call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry: 0207afd8
        public static void FUN_0207AFD8(RecompContext ctx)
        {
            // Return address captured at entry with bit 0 cleared; the exit block compares the
            // popped return address with it to tell a normal return from a changed one. For
            // example, an R14 of 101 is kept as 100.
            uint saved_return = ctx.R14 & ~1u;
            // Reports entry under this method's first block label, which is also the case label
            // where the ordinary path starts.
            Recomp.NoteEntry(34058200);
            uint block = 34058200;
            // The resume chain runs only when a resume is pending; otherwise execution starts at
            // the entry block with the prologue.
            if (Recomp.HasPendingResume)
            {
                // Labels are tried in ascending order, and the first TakePendingResume that
                // returns true picks the starting block, so at most one label is taken per entry.
                // Most labels are the points right after a call; some, such as 34058230, 34058302
                // and 34058542, are branch targets. If none matches, block stays at the entry
                // label and the prologue runs as usual.
                if (Recomp.TakePendingResume(34058214))
                    block = 34058214;
                else if (Recomp.TakePendingResume(34058218))
                    block = 34058218;
                else if (Recomp.TakePendingResume(34058228))
                    block = 34058228;
                else if (Recomp.TakePendingResume(34058230))
                    block = 34058230;
                else if (Recomp.TakePendingResume(34058252))
                    block = 34058252;
                else if (Recomp.TakePendingResume(34058266))
                    block = 34058266;
                else if (Recomp.TakePendingResume(34058294))
                    block = 34058294;
                else if (Recomp.TakePendingResume(34058302))
                    block = 34058302;
                else if (Recomp.TakePendingResume(34058310))
                    block = 34058310;
                else if (Recomp.TakePendingResume(34058326))
                    block = 34058326;
                else if (Recomp.TakePendingResume(34058328))
                    block = 34058328;
                else if (Recomp.TakePendingResume(34058358))
                    block = 34058358;
                else if (Recomp.TakePendingResume(34058370))
                    block = 34058370;
                else if (Recomp.TakePendingResume(34058378))
                    block = 34058378;
                else if (Recomp.TakePendingResume(34058400))
                    block = 34058400;
                else if (Recomp.TakePendingResume(34058408))
                    block = 34058408;
                else if (Recomp.TakePendingResume(34058520))
                    block = 34058520;
                else if (Recomp.TakePendingResume(34058524))
                    block = 34058524;
                else if (Recomp.TakePendingResume(34058532))
                    block = 34058532;
                else if (Recomp.TakePendingResume(34058540))
                    block = 34058540;
                else if (Recomp.TakePendingResume(34058542))
                    block = 34058542;
                else if (Recomp.TakePendingResume(34058570))
                    block = 34058570;
                else if (Recomp.TakePendingResume(34058616))
                    block = 34058616;
                else if (Recomp.TakePendingResume(34058618))
                    block = 34058618;
                else if (Recomp.TakePendingResume(34058628))
                    block = 34058628;
                else if (Recomp.TakePendingResume(34058638))
                    block = 34058638;
                else if (Recomp.TakePendingResume(34058640))
                    block = 34058640;
                else if (Recomp.TakePendingResume(34058656))
                    block = 34058656;
                else if (Recomp.TakePendingResume(34058670))
                    block = 34058670;
                else if (Recomp.TakePendingResume(34058682))
                    block = 34058682;
                else if (Recomp.TakePendingResume(34058684))
                    block = 34058684;
                else if (Recomp.TakePendingResume(34058712))
                    block = 34058712;
                else if (Recomp.TakePendingResume(34058728))
                    block = 34058728;
                else if (Recomp.TakePendingResume(34058738))
                    block = 34058738;
                else if (Recomp.TakePendingResume(34058748))
                    block = 34058748;
                else if (Recomp.TakePendingResume(34058760))
                    block = 34058760;
                else if (Recomp.TakePendingResume(34058766))
                    block = 34058766;
                else if (Recomp.TakePendingResume(34058790))
                    block = 34058790;
                else if (Recomp.TakePendingResume(34058812))
                    block = 34058812;
                else if (Recomp.TakePendingResume(34058840))
                    block = 34058840;
                else if (Recomp.TakePendingResume(34058852))
                    block = 34058852;
                else if (Recomp.TakePendingResume(34058862))
                    block = 34058862;
                else if (Recomp.TakePendingResume(34058902))
                    block = 34058902;
                else if (Recomp.TakePendingResume(34058906))
                    block = 34058906;
                else if (Recomp.TakePendingResume(34058910))
                    block = 34058910;
                else if (Recomp.TakePendingResume(34058918))
                    block = 34058918;
                else if (Recomp.TakePendingResume(34058924))
                    block = 34058924;
            }
            // Each pass runs one block. A block ends by assigning block and using continue, or
            // leaves through return or the JumpError throw in the exit block.
            while (true)
            {
                // block holds the label of the next block to run; a label that no case matches
                // would spin the loop without work, so every assignment uses one of the case
                // labels.
                switch (block)
                {
                    case 34058200:
                    {
                        // Fetch cycles are charged per 32-byte span: 34058176 and 34058208 are 32
                        // apart, and this block, which starts 24 bytes into the first span,
                        // charges 4 units there and 3 in the next. Later blocks follow the same
                        // pattern with the span that holds their label.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058176, 4, true) + CPUTiming.FetchCycles(34058208, 3, true);
                        Recomp.NoteBlock(ctx, 34058200);
                        // Pending scheduler events are serviced only here and at the loop head in
                        // block 34058684; no other block compares Cycles with NextEvent.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 34058200);
                        // Pushes R4, R5, R6, R7 and R14 as five words from R13-20 upward, with R4
                        // lowest and R14 at frame+16. Block 34058924 reads them back from the same
                        // offsets, so the two orders must match.
                        uint stackTop = ctx.R13;
                        uint frame = stackTop - 20;
                        Memory.Write32(frame, ctx.R4);
                        Memory.Write32(frame + 4, ctx.R5);
                        Memory.Write32(frame + 8, ctx.R6);
                        Memory.Write32(frame + 12, ctx.R7);
                        Memory.Write32(frame + 16, ctx.R14);
                        // The SequentialSaving amount for the five-word run is taken off the cycle
                        // count here, and again with false when the frame is popped.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
                        // R13 drops by 20 for the saved registers and then by 60 for locals, 80
                        // bytes in all; the exit block adds back 60 and then 20. The locals used
                        // are the word at R13, the word at R13+4, and the area from R13+8 whose
                        // address is passed to FUN_0205B030.
                        ctx.R13 = stackTop - 20;
                        ctx.R13 = ctx.R13 - 60;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058928);
                        // R6 holds this fixed address through the R1 == 1 path. The word stored
                        // there is loaded again before each use, as the base for offsets 144 to
                        // 188.
                        ctx.R6 = 35250688;
                        // R4 keeps the first argument, which block 34058230 uses as the record
                        // index.
                        ctx.R4 = ctx.R0;
                        // Adding zero copies R1 into R5 and sets N and Z from it; C and V always
                        // come out false, because nothing is added. Block 34058218 then tests R5
                        // against 1 and 2.
                        uint value = ctx.R1;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R5 = sum;
                        // JumpCycles charges the branch into the called routine; every call site
                        // below pairs it with the call that follows.
                        Scheduler.Cycles += CPUTiming.JumpCycles(34048440, true);
                        // R14 gets the label of the block after the call plus 1, so bit 0 is set;
                        // each call site below does the same with its own label.
                        ctx.R14 = 34058215;
                        // The active-call entry names the resume label. After the call, if
                        // unwinding is in progress and TryResumeAt does not accept that label, the
                        // method returns at once without running the exit block, so the frame
                        // pushed above and R4 to R7 are left as they are.
                        Recomp.PushActiveCall(34058214);
                        Funcs.FUN_020789B8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058214))
                            return;
                        block = 34058214;
                        continue;
                    }
                    case 34058214:
                    {
                        // No argument registers are set here, so FUN_020249A8 sees R0 as
                        // FUN_020789B8 left it.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058208, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                        ctx.R14 = 34058219;
                        Recomp.PushActiveCall(34058218);
                        Funcs.FUN_020249A8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058218))
                            return;
                        block = 34058218;
                        continue;
                    }
                    case 34058218:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058208, 2, true);
                        // Only Z is updated. R5 equal to 1 branches to block 34058230; any other
                        // value goes on to the comparison with 2.
                        uint decremented = ctx.R5 - 1;
                        ctx.Z = decremented == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058230, true);
                            block = 34058230;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058208, 2, true);
                        uint value = ctx.R5;
                        uint subtrahend = 2;
                        uint difference = value - subtrahend;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.C = value >= subtrahend;
                        ctx.V = (int)((value ^ subtrahend) & (value ^ difference)) < 0;
                        // The R1 value saved in R5 gives three outcomes: 1 goes to block 34058230,
                        // 2 falls through to 34058542, and any other value, such as 0 or 3, goes
                        // through 34058228 to the exit with no further work.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058228, true);
                            block = 34058228;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34058208, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058542, true);
                            block = 34058542;
                        }
                        continue;
                    }
                    case 34058228:
                    {
                        // Direct jump to the exit block, used for R5 values other than 1 and 2.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058208, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34058924, true);
                        block = 34058924;
                        continue;
                    }
                    case 34058230:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058208, 5, true) + CPUTiming.FetchCycles(34058240, 6, true);
                        // R5 becomes the address of entry R4 in a table of 112-byte records
                        // starting at 35261388. For R4 = 3 the product is 336, giving R5 =
                        // 35261724.
                        ctx.R0 = 112;
                        // ReadWordCycles charges the load of the constant that is then assigned to
                        // R1 directly.
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058932);
                        ctx.R1 = 35261388;
                        uint product = ctx.R4 * ctx.R0;
                        ctx.R0 = product;
                        ctx.R5 = ctx.R1 + ctx.R0;
                        // FUN_0206A5FC gets R0 = the word stored at the address in R6, plus 144,
                        // along with R1 = 1 and R2 = 239. The add sets only C and V; N and Z then
                        // come from the move of 1 into R7.
                        ctx.R0 = Loads.Word(ctx.R6);
                        ctx.R1 = 1;
                        uint baseAddress = ctx.R0;
                        uint offset = 144;
                        uint sum = baseAddress + offset;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        ctx.R2 = 239;
                        uint one = 1;
                        ctx.N = (int)one < 0;
                        ctx.Z = one == 0;
                        // R7 = 1 is the value that block 34058310 stores at offset 184, unless the
                        // zero-word path in block 34058266 clears R7 first.
                        ctx.R7 = one;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33990140, true);
                        ctx.R14 = 34058253;
                        Recomp.PushActiveCall(34058252);
                        Funcs.FUN_0206A5FC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058252))
                            return;
                        block = 34058252;
                        continue;
                    }
                    case 34058252:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058240, 7, true);
                        // The result of FUN_0206A5FC is kept in the local at R13+4. Block 34058524
                        // tests it after the record setup finishes, and a zero result skips the
                        // FUN_02024758 call.
                        Memory.Write32(ctx.R13 + 4, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R6);
                        ctx.R1 = 1;
                        uint baseAddress = ctx.R0;
                        uint offset = 144;
                        uint sum = baseAddress + offset;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        // Same base + 144, R1 = 1 and R2 = 239 as in the previous block, this time
                        // for FUN_0206BF14, whose result becomes R4 in the next block.
                        uint mode = 239;
                        ctx.N = (int)mode < 0;
                        ctx.Z = mode == 0;
                        ctx.R2 = mode;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
                        ctx.R14 = 34058267;
                        Recomp.PushActiveCall(34058266);
                        Funcs.FUN_0206BF14(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058266))
                            return;
                        block = 34058266;
                        continue;
                    }
                    case 34058266:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058240, 3, true) + CPUTiming.FetchCycles(34058272, 6, true);
                        // R4 now holds the object returned by FUN_0206BF14. The index it held is
                        // no longer needed, because R5 already has the record address.
                        ctx.R4 = ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R6);
                        // Byte 13 of the 112-byte record is zero-extended and stored as a word at
                        // offset 176 of the structure reached through R6.
                        ctx.R1 = Memory.Read8(ctx.R5 + 13);
                        ctx.R0 = ctx.R0 + 176;
                        Memory.Write32(ctx.R0, ctx.R1);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058936);
                        // The word at 35276784+32 picks the branch. If it is nonzero, block
                        // 34058302 stores 0 at offset 180. If it is zero, FUN_020C9EE4 is called
                        // and block 34058294 stores its result there.
                        ctx.R0 = 35276784;
                        ctx.R0 = Loads.Word(ctx.R0 + 32);
                        uint flag = ctx.R0;
                        ctx.Z = flag == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058302, true);
                            block = 34058302;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058272, 5, true);
                        // R0 = R7, which is 1 from block 34058230, and R1 = 0 are passed to
                        // FUN_020C9EE4. R7 is then cleared, so offset 184 receives the cleared R7
                        // on this path rather than the 1 it holds on the other path.
                        uint value = ctx.R7;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        ctx.R1 = 0;
                        uint zero = 0;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0;
                        ctx.R7 = zero;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34381540, true);
                        ctx.R14 = 34058295;
                        Recomp.PushActiveCall(34058294);
                        Funcs.FUN_020C9EE4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058294))
                            return;
                        block = 34058294;
                        continue;
                    }
                    case 34058294:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058272, 4, true);
                        // The base word is read again from R6 after the call, not reused from
                        // before it.
                        ctx.R1 = Loads.Word(ctx.R6);
                        ctx.R1 = ctx.R1 + 180;
                        Memory.Write32(ctx.R1, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34058310, true);
                        block = 34058310;
                        continue;
                    }
                    case 34058302:
                    {
                        // Reached only when the word at 35276784+32 is nonzero. R7 still holds 1
                        // here, so offset 184 gets 1 on this path.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058272, 1, true) + CPUTiming.FetchCycles(34058304, 3, true);
                        ctx.R0 = Loads.Word(ctx.R6);
                        ctx.R1 = 0;
                        ctx.R0 = ctx.R0 + 180;
                        Memory.Write32(ctx.R0, ctx.R1);
                        block = 34058310;
                        continue;
                    }
                    case 34058310:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058304, 6, true);
                        ctx.R0 = Loads.Word(ctx.R6);
                        ctx.R0 = ctx.R0 + 184;
                        Memory.Write32(ctx.R0, ctx.R7);
                        // Byte 12 of the record is compared with 15. R1 becomes 1 when they are
                        // equal (through block 34058326) and 0 otherwise, and block 34058328
                        // stores R1 as a word at offset 188.
                        ctx.R0 = Memory.Read8(ctx.R5 + 12);
                        uint kind = ctx.R0 - 15;
                        ctx.Z = kind == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058326, true);
                            block = 34058326;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34058304, 2, true);
                            ctx.R1 = 0;
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058328, true);
                            block = 34058328;
                        }
                        continue;
                    }
                    case 34058326:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058304, 1, true);
                        // Equal case of the byte-12 test; the unequal case sets R1 = 0 inside
                        // block 34058310.
                        ctx.R1 = 1;
                        block = 34058328;
                        continue;
                    }
                    case 34058328:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058304, 4, true) + CPUTiming.FetchCycles(34058336, 11, true);
                        // Stores the 0 or 1 chosen from byte 12 at offset 188 of the base
                        // structure. The flags set by this add are overwritten before any later
                        // test reads them.
                        ctx.R0 = Loads.Word(ctx.R6);
                        uint baseAddress = ctx.R0;
                        uint offset = 188;
                        uint sum = baseAddress + offset;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        Memory.Write32(ctx.R0, ctx.R1);
                        // Copies record fields into the object in R4: the halfwords at record
                        // offsets 16, 24 and 26 become words at 32, 36 and 40, and the word at
                        // record offset 20 goes to offset 80.
                        ctx.R0 = Loads.Halfword(ctx.R5 + 16);
                        Memory.Write32(ctx.R4 + 32, ctx.R0);
                        ctx.R0 = Loads.Halfword(ctx.R5 + 24);
                        Memory.Write32(ctx.R4 + 36, ctx.R0);
                        ctx.R0 = Loads.Halfword(ctx.R5 + 26);
                        Memory.Write32(ctx.R4 + 40, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R5 + 20);
                        Memory.Write32(ctx.R4 + 80, ctx.R0);
                        // The first FUN_02079760 call gets R0 = halfword 16 and R1 = halfword 18.
                        // The second call, in the next block, passes halfword 16 plus 1 with the
                        // same R1.
                        ctx.R0 = Loads.Halfword(ctx.R5 + 16);
                        ctx.R1 = Loads.Halfword(ctx.R5 + 18);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34051936, true);
                        ctx.R14 = 34058359;
                        Recomp.PushActiveCall(34058358);
                        Funcs.FUN_02079760(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058358))
                            return;
                        block = 34058358;
                        continue;
                    }
                    case 34058358:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058336, 5, true) + CPUTiming.FetchCycles(34058368, 1, true);
                        // R7 keeps the first result. The two halfwords are read from the record
                        // again rather than held in registers across the call.
                        ctx.R7 = ctx.R0;
                        ctx.R0 = Loads.Halfword(ctx.R5 + 16);
                        ctx.R1 = Loads.Halfword(ctx.R5 + 18);
                        uint value = ctx.R0;
                        uint addend = 1;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34051936, true);
                        ctx.R14 = 34058371;
                        Recomp.PushActiveCall(34058370);
                        Funcs.FUN_02079760(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058370))
                            return;
                        block = 34058370;
                        continue;
                    }
                    case 34058370:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058368, 2, true);
                        uint upper = ctx.R0;
                        uint lower = ctx.R7;
                        uint difference = upper - lower;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((upper ^ lower) & (upper ^ difference)) < 0;
                        // N == V means the second result is signed-greater than or equal to the
                        // first, and R0 is kept. Otherwise R0 and R7 are both replaced by the
                        // record's word at offset 20. Example: a first result of 10 and a second
                        // of 25 keep R0 = 25; a first of 25 and a second of 10 set both R0 and R7
                        // to the word.
                        if (ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058378, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34058368, 2, true);
                            ctx.R7 = Loads.Word(ctx.R5 + 20);
                            ctx.R0 = ctx.R7;
                        }
                        block = 34058378;
                        continue;
                    }
                    case 34058378:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058368, 11, true);
                        // Offset 84 gets R0 minus the record's word at offset 20, and offset 88
                        // gets R0 minus R7. Example: word 5, first result 10, second 25 give 20
                        // and 15. When the fallback in block 34058370 was taken, R0 and R7 both
                        // equal the word, so both stores are 0.
                        ctx.R1 = Loads.Word(ctx.R5 + 20);
                        ctx.R1 = ctx.R0 - ctx.R1;
                        Memory.Write32(ctx.R4 + 84, ctx.R1);
                        ctx.R0 = ctx.R0 - ctx.R7;
                        Memory.Write32(ctx.R4 + 88, ctx.R0);
                        ctx.R0 = ctx.R4;
                        // FUN_0206A638 gets R0 = R4 + 96 and R1 = 1. R7 is reset to 1 here for the
                        // later FUN_02024758 call in block 34058532.
                        uint baseAddress = ctx.R0;
                        uint offset = 96;
                        uint sum = baseAddress + offset;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        ctx.R1 = 1;
                        uint one = 1;
                        ctx.N = (int)one < 0;
                        ctx.Z = one == 0;
                        ctx.R7 = one;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
                        ctx.R14 = 34058401;
                        Recomp.PushActiveCall(34058400);
                        Funcs.FUN_0206A638(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058400))
                            return;
                        block = 34058400;
                        continue;
                    }
                    case 34058400:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058400, 4, true);
                        // R4 is advanced by 96 to the same address passed in the previous block,
                        // and that address also goes to FUN_0206BF90; the flags come from adding
                        // zero to it.
                        ctx.R4 = ctx.R4 + 96;
                        uint value = ctx.R4;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33996688, true);
                        ctx.R14 = 34058409;
                        Recomp.PushActiveCall(34058408);
                        Funcs.FUN_0206BF90(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058408))
                            return;
                        block = 34058408;
                        continue;
                    }
                    case 34058408:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058400, 12, true) + CPUTiming.FetchCycles(34058432, 16, true) + CPUTiming.FetchCycles(34058464, 16, true) + CPUTiming.FetchCycles(34058496, 12, true);
                        // R4 becomes the object returned by FUN_0206BF90, and R3 = 0 is the value
                        // stored in every second slot below. The stores follow a 48-byte stride:
                        // values at 32, 80, 128, 176, 224, 272 and 320, and 0 at 40, 88, 136, 184,
                        // 232, 280 and 328, each zero 8 bytes after its value.
                        ctx.R4 = ctx.R0;
                        // Record halfwords 34 and 36 go to offsets 32 and 80.
                        ctx.R0 = Loads.Halfword(ctx.R5 + 34);
                        ctx.R3 = 0;
                        Memory.Write32(ctx.R4 + 32, ctx.R0);
                        Memory.Write32(ctx.R4 + 40, ctx.R3);
                        ctx.R0 = Loads.Halfword(ctx.R5 + 36);
                        Memory.Write32(ctx.R4 + 80, ctx.R0);
                        ctx.R0 = ctx.R5;
                        Memory.Write32(ctx.R4 + 88, ctx.R3);
                        // Record halfwords 90, 30 and 94 go to offsets 128, 176 and 224, each
                        // followed 8 bytes later by a zero.
                        ctx.R0 = ctx.R0 + 90;
                        ctx.R1 = Loads.Halfword(ctx.R0);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 128;
                        Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 136;
                        Memory.Write32(ctx.R0, ctx.R3);
                        ctx.R0 = ctx.R4;
                        ctx.R1 = Loads.Halfword(ctx.R5 + 30);
                        ctx.R0 = ctx.R0 + 176;
                        Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 184;
                        Memory.Write32(ctx.R0, ctx.R3);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 94;
                        ctx.R1 = Loads.Halfword(ctx.R0);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 224;
                        Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 232;
                        Memory.Write32(ctx.R0, ctx.R3);
                        // The value 96 is used twice: as the record offset for a signed halfword
                        // load, and as a base for the object offsets 96 + 176 = 272 and 96 + 184 =
                        // 280. This halfword is sign-extended before the store; the other
                        // halfwords are not.
                        ctx.R1 = 96;
                        ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                        ctx.R0 = 96;
                        ctx.R0 = ctx.R0 + 176;
                        Memory.Write32(ctx.R4 + ctx.R0, ctx.R2);
                        ctx.R0 = 96;
                        ctx.R0 = ctx.R0 + 184;
                        Memory.Write32(ctx.R4 + ctx.R0, ctx.R3);
                        ctx.R0 = 96;
                        // Halfword 38 goes to 96 + 224 = 320, and R1, still 96, becomes 96 + 232 =
                        // 328 for the last zero.
                        ctx.R2 = Loads.Halfword(ctx.R5 + 38);
                        ctx.R0 = ctx.R0 + 224;
                        ctx.R1 = ctx.R1 + 232;
                        Memory.Write32(ctx.R4 + ctx.R0, ctx.R2);
                        Memory.Write32(ctx.R4 + ctx.R1, ctx.R3);
                        // Offset 164 of the base structure is set to 5; then FUN_0206A638 runs on
                        // base + 144 with R1 = 1.
                        ctx.R0 = Loads.Word(ctx.R6);
                        ctx.R1 = 5;
                        ctx.R0 = ctx.R0 + 164;
                        Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R6);
                        ctx.R1 = 1;
                        uint baseAddress = ctx.R0;
                        uint offset = 144;
                        uint sum = baseAddress + offset;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
                        ctx.R14 = 34058521;
                        Recomp.PushActiveCall(34058520);
                        Funcs.FUN_0206A638(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058520))
                            return;
                        block = 34058520;
                        continue;
                    }
                    case 34058520:
                    {
                        // FUN_020249A8 gets no new arguments, so R0 is whatever FUN_0206A638 left.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058496, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                        ctx.R14 = 34058525;
                        Recomp.PushActiveCall(34058524);
                        Funcs.FUN_020249A8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058524))
                            return;
                        block = 34058524;
                        continue;
                    }
                    case 34058524:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058496, 2, true) + CPUTiming.FetchCycles(34058528, 1, true);
                        // Reloads the FUN_0206A5FC result that block 34058252 saved at R13+4.
                        ctx.R0 = Loads.Word(ctx.R13 + 4);
                        uint value = ctx.R0;
                        uint zero = 0;
                        uint difference = value - zero;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.C = value >= zero;
                        ctx.V = (int)((value ^ zero) & (value ^ difference)) < 0;
                        // A nonzero saved result leads to the FUN_02024758 call; a zero result
                        // goes directly to the exit.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058532, true);
                            block = 34058532;
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34058528, 1, true);
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058924, true);
                            block = 34058924;
                        }
                        continue;
                    }
                    case 34058532:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058528, 4, true);
                        // FUN_02024758 gets R0 = 8 and R1 = the 1 that block 34058378 put in R7.
                        ctx.R0 = 8;
                        uint value = ctx.R7;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R1 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
                        ctx.R14 = 34058541;
                        Recomp.PushActiveCall(34058540);
                        Funcs.FUN_02024758(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058540))
                            return;
                        block = 34058540;
                        continue;
                    }
                    case 34058540:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058528, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34058924, true);
                        block = 34058924;
                        continue;
                    }
                    case 34058542:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058528, 9, true) + CPUTiming.FetchCycles(34058560, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058936);
                        // Start of the R1 == 2 path. The word at 35276784+32 is scaled by 4 to
                        // index a word table at 35276936, and the loaded word is stored in the
                        // local at R13 for FUN_0205B030's neighbour call in block 34058760.
                        // Example: a word of 3 reads the table entry at 35276948.
                        ctx.R0 = 35276784;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058940);
                        ctx.R2 = 35265420;
                        ctx.R0 = Loads.Word(ctx.R0 + 32);
                        ctx.R1 = ctx.R0 << 2;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058944);
                        ctx.R0 = 35276936;
                        ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058948);
                        ctx.R1 = 598;
                        Memory.Write32(ctx.R13, ctx.R0);
                        // R5 = 35265420 + loaded word * 598, a record in a table with a 598-byte
                        // stride. For a loaded word of 2, R5 = 35266616.
                        uint product = ctx.R0 * ctx.R1;
                        ctx.R1 = product;
                        uint baseAddress = ctx.R2;
                        uint offset = ctx.R1;
                        uint sum = baseAddress + offset;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R5 = sum;
                        // FUN_0205B030 gets R1 = record halfword 20 and R0 = R13+8. The bytes read
                        // later at R13+54 and R13+58 lie inside the 52-byte area that starts
                        // there.
                        ctx.R1 = Loads.Halfword(ctx.R5 + 20);
                        ctx.R0 = ctx.R13 + 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33927216, true);
                        ctx.R14 = 34058571;
                        Recomp.PushActiveCall(34058570);
                        Funcs.FUN_0205B030(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058570))
                            return;
                        block = 34058570;
                        continue;
                    }
                    case 34058570:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058560, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058936);
                        ctx.R0 = 35276784;
                        ctx.R3 = 0;
                        // R4 = the word at 35276784+116. R3 = 0 and R7 = 0 are defaults: R3 stays
                        // 0 only when that word is nonzero and matches this record, and R7 stays 0
                        // unless block 34058628 takes the stored word.
                        ctx.R4 = Loads.Word(ctx.R0 + 116);
                        ctx.R7 = 0;
                        uint entry = ctx.R4;
                        ctx.Z = entry == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058638, true);
                            block = 34058638;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058560, 5, true) + CPUTiming.FetchCycles(34058592, 2, true);
                        // R6 is reused here: it takes the byte at R13+58 and no longer holds
                        // 35250688. Block 34058684 loads that address into R4 instead.
                        ctx.R6 = ctx.R13 + 40;
                        ctx.R0 = Memory.Read8(ctx.R4 + 28);
                        ctx.R6 = Memory.Read8(ctx.R6 + 18);
                        ctx.R2 = Loads.Halfword(ctx.R5 + 20);
                        ctx.R1 = Memory.Read8(ctx.R5 + 27);
                        // A match needs all three comparisons to hold: byte 28 of the stored
                        // object against the byte at R13+58, byte 29 against record byte 27, and
                        // halfword 26 against record halfword 20. The first difference goes to
                        // block 34058616 with R0 = 0.
                        uint firstDifference = ctx.R0 - ctx.R6;
                        ctx.Z = firstDifference == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058616, true);
                            block = 34058616;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058592, 5, true);
                        ctx.R0 = Memory.Read8(ctx.R4 + 29);
                        // Shifting left and then right by 24 keeps the low 8 bits of R1, which
                        // already came from a byte load.
                        ctx.R1 = ctx.R1 << 24;
                        ctx.R1 = ctx.R1 >> 24;
                        uint secondDifference = ctx.R0 - ctx.R1;
                        ctx.Z = secondDifference == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058616, true);
                            block = 34058616;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058592, 3, true);
                        ctx.R0 = Loads.Halfword(ctx.R4 + 26);
                        uint thirdDifference = ctx.R2 - ctx.R0;
                        ctx.Z = thirdDifference == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058616, true);
                            block = 34058616;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058592, 2, true);
                        // All three fields matched: R0 = 1, and R3 stays 0.
                        ctx.R0 = 1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34058618, true);
                        block = 34058618;
                        continue;
                    }
                    case 34058616:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058592, 1, true);
                        ctx.R0 = 0;
                        block = 34058618;
                        continue;
                    }
                    case 34058618:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058592, 2, true);
                        uint matched = ctx.R0;
                        // A match skips to block 34058640 with R3 = 0 and keeps the stored object.
                        // A mismatch passes the object to FUN_0205B2FC and then detaches it.
                        ctx.Z = matched == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058640, true);
                            block = 34058640;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058592, 1, true) + CPUTiming.FetchCycles(34058624, 2, true);
                        uint value = ctx.R4;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33927932, true);
                        ctx.R14 = 34058629;
                        Recomp.PushActiveCall(34058628);
                        Funcs.FUN_0205B2FC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058628))
                            return;
                        block = 34058628;
                        continue;
                    }
                    case 34058628:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058624, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058936);
                        ctx.R0 = 35276784;
                        ctx.R1 = 0;
                        // The stored word moves into R7 and offset 116 is cleared; block 34058638
                        // then sets R3 = 1. Block 34058918 later passes the moved word to
                        // FUN_0207B324.
                        ctx.R7 = Loads.Word(ctx.R0 + 116);
                        Memory.Write32(ctx.R0 + 116, ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34058638, true);
                        block = 34058638;
                        continue;
                    }
                    case 34058638:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058624, 1, true);
                        // R3 = 1 marks that a new object is set up. This block is reached when
                        // offset 116 was empty or after the old object was detached.
                        ctx.R3 = 1;
                        block = 34058640;
                        continue;
                    }
                    case 34058640:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058624, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058936);
                        // R4 = 35276784 for the store at offset 116 in block 34058670. R3 = 0
                        // skips creation and goes to block 34058682; otherwise FUN_0207B34C is
                        // called with R0 = R1 = 0 and R6 = 0.
                        ctx.R4 = 35276784;
                        uint value = ctx.R3;
                        uint zero = 0;
                        uint difference = value - zero;
                        ctx.Z = difference == 0;
                        ctx.C = value >= zero;
                        ctx.V = (int)((value ^ zero) & (value ^ difference)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058682, true);
                            block = 34058682;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058624, 5, true);
                        ctx.R0 = 0;
                        ctx.R1 = 0;
                        uint cleared = 0;
                        ctx.N = (int)cleared < 0;
                        ctx.Z = cleared == 0;
                        ctx.R6 = cleared;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34059084, true);
                        ctx.R14 = 34058657;
                        Recomp.PushActiveCall(34058656);
                        Funcs.FUN_0207B34C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058656))
                            return;
                        block = 34058656;
                        continue;
                    }
                    case 34058656:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058656, 2, true);
                        // A zero result from FUN_0207B34C skips FUN_0205AA14 and goes to block
                        // 34058670 with R0 still 0. A nonzero result is passed on with R1 = record
                        // halfword 20, R2 = record byte 27 and R3 = R6, which is 0.
                        uint created = ctx.R0;
                        ctx.Z = created == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058670, true);
                            block = 34058670;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058656, 5, true);
                        ctx.R1 = Loads.Halfword(ctx.R5 + 20);
                        ctx.R2 = Memory.Read8(ctx.R5 + 27);
                        uint value = ctx.R6;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R3 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33925652, true);
                        ctx.R14 = 34058671;
                        Recomp.PushActiveCall(34058670);
                        Funcs.FUN_0205AA14(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058670))
                            return;
                        block = 34058670;
                        continue;
                    }
                    case 34058670:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058656, 6, true);
                        // R1 = 37 << 4 = 592, so FUN_0205A93C gets R0 and R5 + 592. R0 is first
                        // written to 35276784+116; on the zero path that store leaves offset 116
                        // at 0.
                        ctx.R1 = 37;
                        ctx.R1 = ctx.R1 << 4;
                        uint baseAddress = ctx.R5;
                        uint offset = ctx.R1;
                        uint sum = baseAddress + offset;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R1 = sum;
                        Memory.Write32(ctx.R4 + 116, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33925436, true);
                        ctx.R14 = 34058683;
                        Recomp.PushActiveCall(34058682);
                        Funcs.FUN_0205A93C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058682))
                            return;
                        block = 34058682;
                        continue;
                    }
                    case 34058682:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058656, 1, true);
                        // R6 is the loop index, starting from 0.
                        ctx.R6 = 0;
                        block = 34058684;
                        continue;
                    }
                    case 34058684:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058656, 2, true) + CPUTiming.FetchCycles(34058688, 12, true);
                        // At the loop head, NoteBlock and the event check run on every pass, so
                        // scheduler events are serviced during the loop.
                        Recomp.NoteBlock(ctx, 34058684);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 34058684);
                        // Each pass reads a 20-byte entry at R5 + 100 + 20 * R6, putting its
                        // halfword at 0 into R2 and its byte at 7 into R3; for R6 = 2 these are at
                        // R5+140 and R5+147. R0 = R5 and R1 = R6 go to FUN_0207AEB4.
                        ctx.R0 = 20;
                        ctx.R3 = ctx.R6;
                        uint product = ctx.R0 * ctx.R3;
                        ctx.R3 = product;
                        ctx.R2 = ctx.R5 + ctx.R3;
                        ctx.R3 = ctx.R5 + ctx.R3;
                        ctx.R2 = ctx.R2 + 100;
                        ctx.R3 = ctx.R3 + 107;
                        ctx.R2 = Loads.Halfword(ctx.R2);
                        ctx.R3 = Memory.Read8(ctx.R3);
                        ctx.R0 = ctx.R5;
                        uint value = ctx.R6;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R1 = sum;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058928);
                        // R4 gets the fixed address on each pass; the blocks after the loop read
                        // the base pointer through it.
                        ctx.R4 = 35250688;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34057908, true);
                        ctx.R14 = 34058713;
                        Recomp.PushActiveCall(34058712);
                        Funcs.FUN_0207AEB4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058712))
                            return;
                        block = 34058712;
                        continue;
                    }
                    case 34058712:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058688, 3, true);
                        // R6 is incremented and compared with 5 as signed. N != V means R6 < 5,
                        // and the loop repeats, so the body runs for R6 = 0 through 4.
                        ctx.R6 = ctx.R6 + 1;
                        uint index = ctx.R6;
                        uint limit = 5;
                        uint difference = index - limit;
                        ctx.N = (int)difference < 0;
                        ctx.C = index >= limit;
                        ctx.V = (int)((index ^ limit) & (index ^ difference)) < 0;
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058684, true);
                            block = 34058684;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058688, 1, true) + CPUTiming.FetchCycles(34058720, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058936);
                        // After the loop, R6 = 35276784. The word at offset 116 goes to
                        // FUN_0207B2D0 with R1 = 0.
                        ctx.R6 = 35276784;
                        uint zero = 0;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0;
                        ctx.R1 = zero;
                        ctx.R0 = Loads.Word(ctx.R6 + 116);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34058960, true);
                        ctx.R14 = 34058729;
                        Recomp.PushActiveCall(34058728);
                        Funcs.FUN_0207B2D0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058728))
                            return;
                        block = 34058728;
                        continue;
                    }
                    case 34058728:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058720, 5, true);
                        // Offset 116 is read again after FUN_0207B2D0 and passed to FUN_0205B278
                        // with R1 = 1.
                        ctx.R0 = Loads.Word(ctx.R6 + 116);
                        ctx.R1 = 1;
                        uint one = 1;
                        ctx.N = (int)one < 0;
                        ctx.Z = one == 0;
                        // R6 = 1 is kept for block 34058790, where it becomes R1 for FUN_0206BF14
                        // on the byte-equals-3 path.
                        ctx.R6 = one;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33927800, true);
                        ctx.R14 = 34058739;
                        Recomp.PushActiveCall(34058738);
                        Funcs.FUN_0205B278(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058738))
                            return;
                        block = 34058738;
                        continue;
                    }
                    case 34058738:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058720, 5, true);
                        // FUN_0207AF2C gets R0 = the 598-byte record and R1 = R2 = 0.
                        uint value = ctx.R5;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        ctx.R1 = 0;
                        uint zero = 0;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0;
                        ctx.R2 = zero;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34058028, true);
                        ctx.R14 = 34058749;
                        Recomp.PushActiveCall(34058748);
                        Funcs.FUN_0207AF2C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058748))
                            return;
                        block = 34058748;
                        continue;
                    }
                    case 34058748:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058720, 2, true) + CPUTiming.FetchCycles(34058752, 4, true);
                        // The base structure is now reached through R4. FUN_0206BF14 gets base +
                        // 192, R1 = 1 and R2 = 231.
                        ctx.R0 = Loads.Word(ctx.R4);
                        ctx.R1 = 1;
                        uint baseAddress = ctx.R0;
                        uint offset = 192;
                        uint sum = baseAddress + offset;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        uint mode = 231;
                        ctx.N = (int)mode < 0;
                        ctx.Z = mode == 0;
                        ctx.R2 = mode;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
                        ctx.R14 = 34058761;
                        Recomp.PushActiveCall(34058760);
                        Funcs.FUN_0206BF14(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058760))
                            return;
                        block = 34058760;
                        continue;
                    }
                    case 34058760:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058752, 3, true);
                        // Passes the table word that block 34058542 saved at R13 to FUN_02076908;
                        // block 34058766 stores its result at offset 224 of the base structure.
                        ctx.R0 = Loads.Word(ctx.R13);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34040072, true);
                        ctx.R14 = 34058767;
                        Recomp.PushActiveCall(34058766);
                        Funcs.FUN_02076908(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058766))
                            return;
                        block = 34058766;
                        continue;
                    }
                    case 34058766:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058752, 9, true) + CPUTiming.FetchCycles(34058784, 3, true);
                        ctx.R1 = Loads.Word(ctx.R4);
                        ctx.R1 = ctx.R1 + 224;
                        Memory.Write32(ctx.R1, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R4);
                        // Offset 212 is set to 5, then FUN_0206A638 runs on base + 192 with R1 =
                        // 1. This matches offset 164 and base + 144 on the R1 == 1 path.
                        ctx.R1 = 5;
                        ctx.R0 = ctx.R0 + 212;
                        Memory.Write32(ctx.R0, ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R4);
                        ctx.R1 = 1;
                        uint baseAddress = ctx.R0;
                        uint offset = 192;
                        uint sum = baseAddress + offset;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
                        ctx.R14 = 34058791;
                        Recomp.PushActiveCall(34058790);
                        Funcs.FUN_0206A638(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058790))
                            return;
                        block = 34058790;
                        continue;
                    }
                    case 34058790:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058784, 5, true);
                        // The byte at R13+54 chooses the last step, and R0 is loaded with the base
                        // before the branch so both paths have it. A byte other than 3 goes to
                        // block 34058902, which only sets up FUN_0206A638 on base + 240 with R1 =
                        // 0.
                        ctx.R0 = ctx.R13 + 40;
                        ctx.R0 = Memory.Read8(ctx.R0 + 14);
                        uint kind = ctx.R0 - 3;
                        ctx.Z = kind == 0;
                        ctx.R0 = Loads.Word(ctx.R4);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058902, true);
                            block = 34058902;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058784, 6, true);
                        // Byte equal to 3: FUN_0206BF14 runs on base + 240 with R1 = R6 (1) and R2
                        // = 232. R5 keeps 232 for the offsets computed in the next block.
                        ctx.R0 = ctx.R0 + 240;
                        uint value = ctx.R6;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R1 = sum;
                        ctx.R2 = 232;
                        uint mode = 232;
                        ctx.N = (int)mode < 0;
                        ctx.Z = mode == 0;
                        ctx.R5 = mode;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
                        ctx.R14 = 34058813;
                        Recomp.PushActiveCall(34058812);
                        Funcs.FUN_0206BF14(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058812))
                            return;
                        block = 34058812;
                        continue;
                    }
                    case 34058812:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058784, 2, true) + CPUTiming.FetchCycles(34058816, 12, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058952);
                        // The byte at 35256246 is stored as a word at offset 232 + 40 = 272. R5
                        // becomes 232 + 44 = 276 for the word copied from 35256288.
                        ctx.R6 = 35256246;
                        ctx.R1 = 232;
                        ctx.R0 = Memory.Read8(ctx.R6);
                        ctx.R2 = Loads.Word(ctx.R4);
                        ctx.R1 = ctx.R1 + 40;
                        Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058956);
                        ctx.R1 = 35256288;
                        uint value = ctx.R5;
                        uint offset = 44;
                        uint sum = value + offset;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (offset ^ sum)) < 0;
                        ctx.R5 = sum;
                        ctx.R2 = Loads.Word(ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R4);
                        Memory.Write32(ctx.R1 + ctx.R5, ctx.R2);
                        // FUN_02079760 gets the byte as R0 and 99 as R1, and the next block keeps
                        // the result in R5, replacing 276.
                        uint limit = 99;
                        ctx.N = (int)limit < 0;
                        ctx.Z = limit == 0;
                        ctx.R1 = limit;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34051936, true);
                        ctx.R14 = 34058841;
                        Recomp.PushActiveCall(34058840);
                        Funcs.FUN_02079760(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058840))
                            return;
                        block = 34058840;
                        continue;
                    }
                    case 34058840:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058816, 4, true) + CPUTiming.FetchCycles(34058848, 2, true);
                        // Second call with the byte plus 1 and R1 = 99, the same pairing as blocks
                        // 34058358 and 34058370 on the other path.
                        ctx.R5 = ctx.R0;
                        ctx.R0 = Memory.Read8(ctx.R6);
                        ctx.R1 = 99;
                        uint value = ctx.R0;
                        uint addend = 1;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34051936, true);
                        ctx.R14 = 34058853;
                        Recomp.PushActiveCall(34058852);
                        Funcs.FUN_02079760(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058852))
                            return;
                        block = 34058852;
                        continue;
                    }
                    case 34058852:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058848, 2, true);
                        uint upper = ctx.R0;
                        uint lower = ctx.R5;
                        uint difference = upper - lower;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((upper ^ lower) & (upper ^ difference)) < 0;
                        // Same rule as block 34058370: if the second result is signed-less than
                        // the first, it is replaced, along with R5, by the word at 35256288.
                        if (ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058862, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34058848, 3, true);
                            Scheduler.Cycles += CPUTiming.ReadWordCycles(34058956);
                            ctx.R0 = 35256288;
                            ctx.R5 = Loads.Word(ctx.R0);
                            ctx.R0 = ctx.R5;
                        }
                        block = 34058862;
                        continue;
                    }
                    case 34058862:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058848, 9, true) + CPUTiming.FetchCycles(34058880, 11, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34058956);
                        ctx.R1 = 35256288;
                        ctx.R2 = Loads.Word(ctx.R4);
                        ctx.R1 = Loads.Word(ctx.R1);
                        // Offset 70 << 2 = 280 gets R0 minus the word at 35256288, and offset 284
                        // gets R0 minus R5; when the fallback was taken, both are 0. Example: word
                        // 4, first result 10, second 30 give 26 and 20.
                        ctx.R3 = ctx.R0 - ctx.R1;
                        ctx.R1 = 70;
                        ctx.R1 = ctx.R1 << 2;
                        Memory.Write32(ctx.R2 + ctx.R1, ctx.R3);
                        ctx.R3 = ctx.R0 - ctx.R5;
                        ctx.R2 = Loads.Word(ctx.R4);
                        ctx.R0 = ctx.R1 + 4;
                        Memory.Write32(ctx.R2 + ctx.R0, ctx.R3);
                        ctx.R0 = 5;
                        ctx.R1 = Loads.Word(ctx.R4);
                        ctx.R2 = 5;
                        // 5 + 255 = 260, so offset 260 is set to 5.
                        ctx.R0 = ctx.R0 + 255;
                        Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
                        ctx.R0 = Loads.Word(ctx.R4);
                        ctx.R1 = 1;
                        uint baseAddress = ctx.R0;
                        uint offset = 240;
                        uint sum = baseAddress + offset;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34058906, true);
                        block = 34058906;
                        continue;
                    }
                    case 34058902:
                    {
                        // Reached from block 34058790 with R0 already loaded from R4; only R0 and
                        // R1 are set before the shared FUN_0206A638 call.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058880, 2, true);
                        uint baseAddress = ctx.R0;
                        uint offset = 240;
                        uint sum = baseAddress + offset;
                        ctx.C = sum < baseAddress;
                        ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
                        ctx.R0 = sum;
                        uint zero = 0;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0;
                        ctx.R1 = zero;
                        block = 34058906;
                        continue;
                    }
                    case 34058906:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058880, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
                        ctx.R14 = 34058911;
                        Recomp.PushActiveCall(34058910);
                        Funcs.FUN_0206A638(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058910))
                            return;
                        block = 34058910;
                        continue;
                    }
                    case 34058910:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058880, 1, true) + CPUTiming.FetchCycles(34058912, 1, true);
                        // R7 is 0 unless block 34058628 moved an old object out of offset 116;
                        // this method writes R7 nowhere else on the R1 == 2 path. When R7 holds an
                        // object, FUN_020249A8 runs and FUN_0207B324 gets the object in R0;
                        // otherwise the exit follows directly.
                        uint value = ctx.R7;
                        uint zero = 0;
                        uint difference = value - zero;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.C = value >= zero;
                        ctx.V = (int)((value ^ zero) & (value ^ difference)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34058924, true);
                            block = 34058924;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058912, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                        ctx.R14 = 34058919;
                        Recomp.PushActiveCall(34058918);
                        Funcs.FUN_020249A8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058918))
                            return;
                        block = 34058918;
                        continue;
                    }
                    case 34058918:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34058912, 3, true);
                        uint value = ctx.R7;
                        uint addend = 0;
                        uint sum = value + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (int)((value ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34059044, true);
                        ctx.R14 = 34058925;
                        Recomp.PushActiveCall(34058924);
                        Funcs.FUN_0207B324(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34058924))
                            return;
                        block = 34058924;
                        continue;
                    }
                    case 34058924:
                    {
                        // One extra cycle is charged on top of the fetch cost.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34058912, 2, true);
                        // The 60-byte local area is released first, so R13 points at the saved R4;
                        // the five words are then read in push order and 20 is added.
                        ctx.R13 = ctx.R13 + 60;
                        uint stackTop = ctx.R13;
                        uint frame = stackTop;
                        ctx.R4 = Memory.Read32(frame);
                        ctx.R5 = Memory.Read32(frame + 4);
                        ctx.R6 = Memory.Read32(frame + 8);
                        ctx.R7 = Memory.Read32(frame + 12);
                        uint returnAddress = Memory.Read32(frame + 16);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
                        ctx.R13 = stackTop + 20;
                        // The jump cost uses bit 0 of the popped return address as its second
                        // argument; target drops that bit for the comparisons below.
                        Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                        uint target = returnAddress & ~1u;
                        // A popped return address equal to the entry R14 with bit 0 cleared goes
                        // straight to the CPSR update and return. A different one means the saved
                        // slot on the stack changed while this method ran.
                        if (target != saved_return)
                        {
                            // Targets that are block labels in this method continue the loop at
                            // that block, with the registers just restored.
                            switch (target)
                            {
                                case 34058228:
                                case 34058230:
                                case 34058302:
                                case 34058310:
                                case 34058326:
                                case 34058328:
                                case 34058378:
                                case 34058532:
                                case 34058542:
                                case 34058616:
                                case 34058618:
                                case 34058638:
                                case 34058640:
                                case 34058670:
                                case 34058682:
                                case 34058684:
                                case 34058862:
                                case 34058902:
                                case 34058906:
                                case 34058924:
                                    block = target;
                                    continue;
                            }
                            // Unsigned subtraction makes this a range test: a target from 34058202
                            // to 34058959 that is not one of the labels above raises JumpError. A
                            // target below 34058202 wraps to a large value and is not caught here;
                            // for example, 34058200 gives 4294967294.
                            if (target - 34058202 < 758)
                                throw Recomp.JumpError(nameof(FUN_0207AFD8), 34058926, returnAddress);
                            // Any other target leaves this method: IndirectJump runs the popped
                            // address, then TailJump gets the current R14 and the entry return
                            // address. The CPSR line below still runs afterwards.
                            uint linkRegister = ctx.R14;
                            Recomp.IndirectJump(ctx, returnAddress);
                            Recomp.TailJump(ctx, linkRegister, saved_return);
                        }
                        // Only bit 5 (0x20), the ARM Thumb state bit, is rebuilt here, from bit 0
                        // of the return address. All other CPSR bits in the value passed are kept.
                        // Both the normal return and the tail-jump path run this line.
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1) << 5, 0xFF);
                        return;
                    }
                }
            }
        }
    }
}
