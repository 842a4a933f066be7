/*
 * Two routines run as loops over numbered blocks: `block` holds the next label, a switch runs that
 * block, and 0 ends the loop. Each routine records its entry, may start at a later label when a
 * pending resume matches one, and adds or removes scheduler cycles while moving ctx registers and
 * stack words through Memory. FUN_0206EA14 takes an object pointer in R0, calls through a
 * pointer-held table entry when the word at object+0xa8 is nonzero, then sets bit 0x8 of the
 * halfword at object+3740. FUN_0206EA38 stores R1 as a byte at object+3726 and branches on R1 < 4:
 * the low path fills a 24-byte stack frame through a chain of calls, sets that same bit and makes
 * a similar indirect call, while the high path tests a bit in a byte field and writes several
 * halfword fields. Both end by popping the saved return word and then either leaving the loop,
 * re-entering one of their own blocks, throwing JumpError, or handing off to IndirectJump and
 * TailJump, after which the Thumb bit is set from the popped word.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Results are left only in ctx registers, flags and Memory. The object pointer arrives in
        /// R0 and is kept in R4 for the rest of the body. R4 and the link are saved on the stack
        /// for the duration.
        /// </summary>
        public static void FUN_0206EA14(LibRecomp.RecompContext ctx)
        {
            // NoteEntry runs before the resume check, so both fresh and resumed entries are
            // recorded.
            LibRecomp.ARM9.Recomp.NoteEntry(34007572u);
            // The caller's link with bit 0 cleared. The epilogue compares the popped return word
            // against it to tell an ordinary return from any other jump.
            uint lr = ctx.R14 & ~1u;
            uint block = 34007572u;
            // Only labels 34007590 and 34007600 can be resumed here, tried in that order with the
            // first match winning. A resumed entry skips the prologue push, so the saved words
            // must already be on the stack. If neither label matches, execution starts at the
            // prologue.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34007590u))
                    block = 34007590u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007600u))
                    block = 34007600u;
            }

            // The zero only satisfies definite assignment: the loop leaves normally only through
            // block = 0 in the epilogue, and that block sets popped first.
            uint popped = 0;
            // The loop also exits through the early returns after a call, and those returns skip
            // the CPSR write at the end.
            while (block != 0u)
            {
                switch (block)
                {
                    case 34007572u:
                    {
                        // HandleEvents runs only once Cycles has reached NextEvent, so pending
                        // scheduled events are serviced at the start of this block before any
                        // register is touched.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007552u, 6, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34007572u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34007572u);
                        uint sp = ctx.R13;
                        // Pushes two words: R4 at sp-8 and the link at sp-4. The cost
                        // SequentialSaving reports for the two sequential stores is subtracted,
                        // and R13 is lowered by 8 only after both writes.
                        uint pushBase = sp - 0x8;
                        NTRModern.ARM9.Memory.Write32(pushBase, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(pushBase + 0x4, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 2, true);
                        ctx.R13 = sp - 0x8;
                        // R4 keeps the object pointer because R0 is overwritten next by the loaded
                        // word and may be changed by the call.
                        ctx.R4 = ctx.R0;
                        ctx.R0 = ctx.R0 + 0xa8;
                        // Loads the word at object+0xa8 (168) and compares it with 0. All four
                        // flags are set, but only Z is tested: a zero word skips both the call and
                        // the bit update and goes straight to the epilogue.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        uint cmpA = ctx.R0;
                        uint cmpB = 0;
                        uint cmpRes = cmpA - cmpB;
                        ctx.N = (int)cmpRes < 0;
                        ctx.Z = cmpRes == 0;
                        ctx.C = cmpA >= cmpB;
                        ctx.V = (int)((cmpA ^ cmpB) & (cmpA ^ cmpRes)) < 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34007600u, true);
                            block = 34007600u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007584u, 3, true);
                        // Two loads find the call target: the first word stored at the pointer,
                        // then the word 0x48 bytes past that. R0 still holds the pointer itself as
                        // the callee's first argument.
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 0x48);
                        uint targetPC = ctx.R2;
                        // A link of 34007591 is label 34007590 with bit 0 set, so the callee
                        // returns into the next block in Thumb state.
                        ctx.R14 = 34007591 | 1u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(targetPC, (targetPC & 1u) != 0u);
                        ctx.R14 = 34007591 | 1u;
                        LibRecomp.ARM9.Recomp.LookupFunc(targetPC)(ctx);
                        // If an unwind is in progress, TryResumeAt decides whether execution
                        // continues at 34007590. When it returns false, the routine returns at
                        // once with its stack frame still pushed and skips the CPSR write.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34007590u))
                            return;
                        block = 34007590u;
                        break;
                    }
                    case 34007590u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007584u, 5, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007604u);
                        // Sets bit 0x8 of the halfword at object+3740 with a read-OR-write. N and
                        // Z come from the OR result. Example: 0x0011 becomes 0x0019, and 0x0008 is
                        // rewritten unchanged.
                        ctx.R1 = 3740;
                        ctx.R0 = 8;
                        ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R1);
                        uint tmp = ctx.R0 | ctx.R2;
                        ctx.N = (int)tmp < 0;
                        ctx.Z = tmp == 0;
                        ctx.R0 = tmp;
                        NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R0);
                        block = 34007600u;
                        break;
                    }
                    case 34007600u:
                    {
                        // The epilogue pops R4 and the return word from the current R13, subtracts
                        // the sequential-load saving, and releases the 8 bytes.
                        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34007584u, 1, true);
                        uint sp = ctx.R13;
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(sp);
                        popped = NTRModern.ARM9.Memory.Read32(sp + 0x4);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 2, false);
                        ctx.R13 = sp + 0x8;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);
                        uint target = popped & ~1u;
                        // A return word equal to the caller's link is an ordinary return, so the
                        // loop ends.
                        if (target == lr)
                        {
                            block = 0u;
                            break;
                        }
                        // A return word naming one of this routine's own labels re-enters that
                        // block inside the loop instead of leaving it.
                        if (target == 34007590u || target == 34007600u)
                        {
                            block = target;
                            break;
                        }
                        // The unsigned subtraction checks the whole range 34007574..34007607 in
                        // one compare; targets below 34007574 wrap to large values and fail it.
                        // Example: 34007580 gives 6, which is below 34, so JumpError is thrown,
                        // while 34007500 wraps and passes on to the indirect jump.
                        if (target - 34007574u < 34u)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206EA14", 34007600u, popped);
                        // Any target outside the routine goes to IndirectJump. The link as it
                        // stands after the pop, together with the caller's link, is then passed to
                        // TailJump, and the loop ends as though the routine had returned.
                        uint savedLR = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, lr);
                        block = 0u;
                        break;
                    }
                }
            }

            // Sets the CPSR T bit (0x20) from bit 0 of the popped return address, so Thumb state is
            // set when that bit is 1 and cleared when it is 0.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes an object pointer in R0, kept in R5, and a value in R1. Saves R3–R7 and the link,
        /// then reserves 24 more bytes of stack as a local buffer that the called routines fill and
        /// later blocks read.
        /// </summary>
        public static void FUN_0206EA38(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34007608u);
            uint lr = ctx.R14 & ~1u;
            uint block = 34007608u;
            // Twelve labels can be resumed, and they are checked in order. The prologue label
            // 34007608 is not among them, so a resume never repeats the push.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34007650u))
                    block = 34007650u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007674u))
                    block = 34007674u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007680u))
                    block = 34007680u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007690u))
                    block = 34007690u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007708u))
                    block = 34007708u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007718u))
                    block = 34007718u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007746u))
                    block = 34007746u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007748u))
                    block = 34007748u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007774u))
                    block = 34007774u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007794u))
                    block = 34007794u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007820u))
                    block = 34007820u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34007860u))
                    block = 34007860u;
            }

            // As in FUN_0206EA14, this is set by the epilogue before any normal loop exit.
            uint popped = 0;
            while (block != 0u)
            {
                switch (block)
                {
                    case 34007608u:
                    {
                        // Charges the fetch cost across two spans, then services due events just
                        // as the first routine does before changing any state.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007584u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34007616u, 3, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34007608u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34007608u);
                        uint sp = ctx.R13;
                        // Pushes R3, R4, R5, R6, R7 and the link at sp-24 in ascending order. R13
                        // then drops a further 24 bytes, giving a 48-byte frame whose lower 24
                        // bytes are the local buffer.
                        uint pushBase = sp - 0x18;
                        NTRModern.ARM9.Memory.Write32(pushBase + 0x0, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(pushBase + 0x4, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(pushBase + 0x8, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(pushBase + 0xC, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(pushBase + 0x10, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(pushBase + 0x14, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushBase, 6, true);
                        ctx.R13 = sp - 0x18;
                        ctx.R13 = ctx.R13 - 0x18;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007864u);
                        ctx.R2 = 3726;
                        // The value in R1 is stored as a byte at object+3726 before the range
                        // test, so the byte is written whatever the value is.
                        ctx.R5 = ctx.R0;
                        NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R2, (byte)ctx.R1);
                        // Only the carry of the unsigned compare is used. R1 of 4 or more (for
                        // example 5) goes to 34007748; values 0..3 continue here.
                        uint cmpA = ctx.R1;
                        uint cmpB = 4;
                        ctx.C = cmpA >= cmpB;
                        if (ctx.C)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34007748u, true);
                            block = 34007748u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007616u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34007648u, 1, true);
                        // Reads the signed byte at object+3727 (3726+1) and uses it as a signed
                        // index into the byte table at 35256308. The fetched entry is
                        // sign-extended too, so a negative index reads below the table base.
                        ctx.R2 = ctx.R2 + 1;
                        ctx.R3 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R2);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007868u);
                        ctx.R2 = 35256308;
                        // R0 points 8 bytes into the 24-byte local buffer, because R13 was already
                        // lowered for the frame. This is the destination handed to FUN_02035AE4.
                        ctx.R0 = ctx.R13 + 0x8;
                        ctx.R3 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R3);
                        // R4 becomes 112 times the table entry, and R1 is then the halfword at
                        // 35261430 + R4 + 2*R1. Example: entry 2 and R1 = 3 read the halfword at
                        // 35261430 + 224 + 6 = 35261660.
                        ctx.R2 = 112;
                        ctx.R4 = ctx.R3;
                        uint mulTmp = ctx.R2 * ctx.R4;
                        ctx.R4 = mulTmp;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007872u);
                        ctx.R3 = 35261430;
                        ctx.R2 = ctx.R1 << 1;
                        uint addA = ctx.R3;
                        uint addB = ctx.R4;
                        uint sum = addA + addB;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < addA;
                        ctx.V = (int)((addA ^ sum) & (addB ^ sum)) < 0;
                        ctx.R1 = sum;
                        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + ctx.R1);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33774308u, true);
                        ctx.R14 = 34007651 | 1u;
                        // PushActiveCall and PopActiveCall bracket the call with its resume label
                        // 34007650, which matches the link 34007651 set just before.
                        LibRecomp.ARM9.Recomp.PushActiveCall(34007650u);
                        Funcs.FUN_02035AE4(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34007650u))
                            return;
                        block = 34007650u;
                        break;
                    }
                    case 34007650u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007648u, 6, true);
                        // Reads the halfword at frame offset 0x12, inside the region that starts
                        // at frame+8 and was passed to the previous call, into R4. It also loads
                        // the word at 35251748+0x24 and keeps the base in R6.
                        ctx.R0 = ctx.R13;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007876u);
                        ctx.R6 = 35251748;
                        ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x12);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 0x24);
                        uint cmpA = ctx.R0;
                        uint cmpB = 0;
                        uint cmpRes = cmpA - cmpB;
                        ctx.N = (int)cmpRes < 0;
                        ctx.V = (int)((cmpA ^ cmpB) & (cmpA ^ cmpRes)) < 0;
                        // The compare is against 0, so V is always false and N == V means the word
                        // is non-negative as a signed value. Such a word skips the refresh calls
                        // and goes to 34007690.
                        if (ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34007690u, true);
                            block = 34007690u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007648u, 6, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007880u);
                        // Refresh path: R7 = 35251624 is copied to R0 by an ADD of 0 that also
                        // sets flags. R1 is the word at base+0x28 and R2 is 0 for FUN_0202D894.
                        ctx.R7 = 35251624;
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 0x28);
                        uint addA = ctx.R7;
                        uint addB = 0;
                        uint sum = addA + addB;
                        ctx.C = sum < addA;
                        ctx.V = (int)((addA ^ sum) & (addB ^ sum)) < 0;
                        ctx.R0 = sum;
                        uint zero = 0;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0;
                        ctx.R2 = zero;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33740948u, true);
                        ctx.R14 = 34007675 | 1u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34007674u);
                        Funcs.FUN_0202D894(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34007674u))
                            return;
                        block = 34007674u;
                        break;
                    }
                    case 34007674u:
                    {
                        // Calls FUN_0202E0AC with the same 35251624 in R0, copied from R7 again
                        // because the previous call may change R0.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007648u, 3, true);
                        uint addA = ctx.R7;
                        uint addB = 0;
                        uint sum = addA + addB;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < addA;
                        ctx.V = (int)((addA ^ sum) & (addB ^ sum)) < 0;
                        ctx.R0 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743020u, true);
                        ctx.R14 = 34007681 | 1u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34007680u);
                        Funcs.FUN_0202E0AC(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34007680u))
                            return;
                        block = 34007680u;
                        break;
                    }
                    case 34007680u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007680u, 5, true);
                        // Divides the result of FUN_0202E0AC by 8 with an unsigned shift (100
                        // becomes 12) and stores it at R6+0x24. That stored word is what block
                        // 34007690 reloads and compares.
                        ctx.R0 = ctx.R0 >> 3;
                        NTRModern.ARM9.Memory.Write32(ctx.R6 + 0x24, ctx.R0);
                        uint addA = ctx.R7;
                        uint addB = 0;
                        uint sum = addA + addB;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < addA;
                        ctx.V = (int)((addA ^ sum) & (addB ^ sum)) < 0;
                        ctx.R0 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743020u, true);
                        ctx.R14 = 34007691 | 1u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34007690u);
                        Funcs.FUN_0202E0AC(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34007690u))
                            return;
                        block = 34007690u;
                        break;
                    }
                    case 34007690u:
                    {
                        // Reloads the word at 35251748+0x24 and compares R4, the halfword read
                        // from the buffer, against it as signed values. If R4 is at least that
                        // word, the call pair is skipped and execution goes to 34007718.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007680u, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007876u);
                        ctx.R0 = 35251748;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x24);
                        uint cmpA = ctx.R4;
                        uint cmpB = ctx.R0;
                        uint cmpRes = cmpA - cmpB;
                        ctx.N = (int)cmpRes < 0;
                        ctx.V = (int)((cmpA ^ cmpB) & (cmpA ^ cmpRes)) < 0;
                        if (ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34007718u, true);
                            block = 34007718u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007680u, 5, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007880u);
                        ctx.R6 = 35251624;
                        // Otherwise FUN_0202E128 gets R0 = 35251624 and R1 = R4*8. Example: R4 = 5
                        // gives R1 = 40.
                        ctx.R1 = ctx.R4 << 3;
                        uint addA = ctx.R6;
                        uint addB = 0;
                        uint sum = addA + addB;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < addA;
                        ctx.V = (int)((addA ^ sum) & (addB ^ sum)) < 0;
                        ctx.R0 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743144u, true);
                        ctx.R14 = 34007709 | 1u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34007708u);
                        Funcs.FUN_0202E128(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34007708u))
                            return;
                        block = 34007708u;
                        break;
                    }
                    case 34007708u:
                    {
                        // R0 is R6, set to 35251624 in the previous block. R1 is the local buffer
                        // base at R13 and R2 is 8, so FUN_0202E19C receives the first 8 bytes of
                        // the frame as its buffer.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007680u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34007712u, 3, true);
                        uint addA = ctx.R6;
                        uint addB = 0;
                        uint sum = addA + addB;
                        ctx.C = sum < addA;
                        ctx.V = (int)((addA ^ sum) & (addB ^ sum)) < 0;
                        ctx.R0 = sum;
                        ctx.R1 = ctx.R13;
                        uint size = 8;
                        ctx.N = (int)size < 0;
                        ctx.Z = size == 0;
                        ctx.R2 = size;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743260u, true);
                        ctx.R14 = 34007719 | 1u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(34007718u);
                        Funcs.FUN_0202E19C(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34007718u))
                            return;
                        block = 34007718u;
                        break;
                    }
                    case 34007718u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007712u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34007744u, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007884u);
                        ctx.R1 = 3740;
                        ctx.R0 = 8;
                        // Sets bit 0x8 of the halfword at object+3740, the same read-OR-write as
                        // in FUN_0206EA14 but without updating flags.
                        ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + ctx.R1);
                        ctx.R0 = ctx.R0 | ctx.R2;
                        NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
                        ctx.R1 = ctx.R13;
                        // From here R5 holds object+168 rather than the object base. That makes R5
                        // the same 0xa8 slot that FUN_0206EA14 reads its pointer from.
                        uint addA = ctx.R5;
                        uint addB = 168;
                        uint sum = addA + addB;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < addA;
                        ctx.V = (int)((addA ^ sum) & (addB ^ sum)) < 0;
                        ctx.R5 = sum;
                        // The byte at frame offset 7, filled by the calls above, indexes the byte
                        // table at 34495440. The fetched byte becomes the second argument in R1.
                        ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 0x7);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007888u);
                        ctx.R1 = 34495440;
                        // Same two-step target lookup as FUN_0206EA14: the pointer from
                        // object+0xa8 stays in R0, and the callee is the word 0x48 past the
                        // pointer's first word. Here the pointer is not tested for zero first.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                        ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R2);
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 0x48);
                        uint targetPC = ctx.R2;
                        ctx.R14 = 34007747 | 1u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(targetPC, (targetPC & 1u) != 0u);
                        ctx.R14 = 34007747 | 1u;
                        LibRecomp.ARM9.Recomp.LookupFunc(targetPC)(ctx);
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34007746u))
                            return;
                        block = 34007746u;
                        break;
                    }
                    case 34007746u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007744u, 1, true);
                        // After the indirect call, the low path has nothing left but the epilogue.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34007860u, true);
                        block = 34007860u;
                        break;
                    }
                    case 34007748u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34007744u, 12, true);
                        // High path, where R1 is at least 4: shifting left then right by 24 keeps
                        // (R1-4) & 0xff in R1. R2 still holds 3726 from the prologue, so R0
                        // becomes 3724 and the byte at object+3724 is read.
                        ctx.R0 = ctx.R1 - 4;
                        ctx.R0 = ctx.R0 << 24;
                        ctx.R1 = ctx.R0 >> 24;
                        uint subA = ctx.R2;
                        uint subB = 2;
                        uint diff = subA - subB;
                        ctx.C = subA >= subB;
                        ctx.R0 = diff;
                        ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
                        ctx.R0 = 1;
                        // The mask is 1 shifted by R1 and cut to 8 bits. Example: R1 = 6 gives a
                        // shift of 2 and mask 4. For R1 from 12 to 35 the bit lands above bit 7
                        // and is cut off, so the mask is 0 and R3 ends 0.
                        ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, ctx.R1 & 0xff);
                        ctx.R0 = ctx.R0 << 24;
                        ctx.R0 = ctx.R0 >> 24;
                        ctx.R3 = 1;
                        uint masked = ctx.R0 & ctx.R2;
                        ctx.Z = masked == 0;
                        // R3 starts at 1 and stays 1 when the tested bit is set. Otherwise it is
                        // cleared, and both cases continue at 34007774.
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34007774u, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007744u, 1, true);
                            ctx.R3 = 0;
                        }
                        block = 34007774u;
                        break;
                    }
                    case 34007774u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007744u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34007776u, 1, true);
                        uint flagValue = ctx.R3;
                        ctx.Z = flagValue == 0;
                        // A clear bit (R3 = 0) goes to 34007794. A set bit writes 55 to the
                        // halfword at object+3728 (233<<4) and 50 to object+3734 (3728+6).
                        if (ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34007794u, true);
                            block = 34007794u;
                            break;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007776u, 8, true);
                        ctx.R0 = 233;
                        ctx.R1 = 55;
                        ctx.R0 = ctx.R0 << 4;
                        NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                        ctx.R1 = 50;
                        ctx.R0 = ctx.R0 + 0x6;
                        NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34007820u, true);
                        block = 34007820u;
                        break;
                    }
                    case 34007794u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007776u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34007808u, 6, true);
                        ctx.R0 = 28;
                        // R1 still holds the shift amount from 34007748 and serves as a 28-byte
                        // record index. Example: R1 = 2 reads the word at object + 56 + 3572 =
                        // object+3628.
                        uint mulTmp = ctx.R1 * ctx.R0;
                        ctx.R0 = mulTmp;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007892u);
                        ctx.R1 = 3572;
                        ctx.R0 = ctx.R5 + ctx.R0;
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
                        // Shifting left 16 then right 24 keeps bits 8..15 of that word. They go to
                        // object+3728 (3572+156), and 1 goes to object+3734 (3572+162), the same
                        // two fields the other branch writes.
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R2 = ctx.R0 >> 24;
                        ctx.R0 = ctx.R1;
                        ctx.R0 = ctx.R0 + 156;
                        NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R2);
                        ctx.R0 = 1;
                        ctx.R1 = ctx.R1 + 162;
                        NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
                        block = 34007820u;
                        break;
                    }
                    case 34007820u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34007808u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34007840u, 10, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34007896u);
                        // R5 is still the object base on this path. This block clears the byte at
                        // object+3725 and the halfword at object+3730 (3725+5).
                        ctx.R1 = 3725;
                        ctx.R2 = 0;
                        NTRModern.ARM9.Memory.Write8(ctx.R5 + ctx.R1, (byte)ctx.R2);
                        ctx.R0 = ctx.R1 + 5;
                        NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R2);
                        ctx.R0 = ctx.R1;
                        ctx.R0 = ctx.R0 + 15;
                        // Clears bit 0x8 and then bit 0x10 of the halfword at object+3740
                        // (3725+15) in two separate read-modify-write steps. The low path sets bit
                        // 0x8 of this same halfword.
                        ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + ctx.R0);
                        ctx.R0 = 8;
                        ctx.R2 = ctx.R2 & ~ctx.R0;
                        ctx.R0 = ctx.R1;
                        ctx.R0 = ctx.R0 + 15;
                        NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R2);
                        ctx.R0 = ctx.R1;
                        ctx.R0 = ctx.R0 + 15;
                        ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + ctx.R0);
                        ctx.R0 = 16;
                        uint addA = ctx.R1;
                        uint addB = 15;
                        uint sum = addA + addB;
                        ctx.C = sum < addA;
                        ctx.V = (int)((addA ^ sum) & (addB ^ sum)) < 0;
                        ctx.R1 = sum;
                        uint cleared = ctx.R2 & ~ctx.R0;
                        ctx.N = (int)cleared < 0;
                        ctx.Z = cleared == 0;
                        ctx.R2 = cleared;
                        NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R2);
                        block = 34007860u;
                        break;
                    }
                    case 34007860u:
                    {
                        NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34007840u, 2, true);
                        // Releases the 24-byte local buffer first, so R13 points at the saved R3.
                        // It then pops R3–R7 and the return word and releases their 24 bytes.
                        ctx.R13 = ctx.R13 + 0x18;
                        uint sp = ctx.R13;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(sp + 0x4);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 0x8);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(sp + 0xC);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(sp + 0x10);
                        popped = NTRModern.ARM9.Memory.Read32(sp + 0x14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 6, false);
                        ctx.R13 = sp + 0x18;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);
                        uint target = popped & ~1u;
                        if (target == lr)
                        {
                            block = 0u;
                            break;
                        }
                        // These eight labels can be re-entered directly from a popped return word.
                        // The other block labels are not listed, so they fall through to the range
                        // check.
                        if (target is 34007690u or 34007718u or 34007746u or 34007748u
                            or 34007774u or 34007794u or 34007820u or 34007860u)
                        {
                            block = target;
                            break;
                        }
                        // One unsigned compare covers the whole range 34007610..34007899, and
                        // targets below it wrap and fail the test. Example: a return word of
                        // 34007700 gives 90, which is below 290, so JumpError is thrown.
                        if (target - 34007610u < 290u)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206EA38", 34007862u, popped);
                        // Targets outside the range are handed to IndirectJump and then TailJump
                        // with the link and the caller's link, and the loop ends.
                        uint savedLR = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, savedLR, lr);
                        block = 0u;
                        break;
                    }
                }
            }

            // Reached only after the epilogue has set popped. Early returns taken while unwinding
            // never get here, so the Thumb bit is left as it was on those paths.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popped & 1u) << 5), 0xFF);
        }
    }
}
