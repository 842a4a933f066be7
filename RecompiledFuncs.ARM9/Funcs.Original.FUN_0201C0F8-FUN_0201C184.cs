/*
 * Three routines run on the emulated ARM9 register file in RecompContext and on guest memory.
 * Every block adds its fetch, load and store cycles to Scheduler.Cycles and runs pending events
 * once that count reaches Scheduler.NextEvent. FUN_0201C0F8 fills a 26-byte block at its first
 * argument, then scans a table of 8-byte entries for a key matching its second argument and calls
 * that entry's handler through Recomp.LookupFunc. FUN_0201C15C sets bit 9 in one halfword of an
 * array at offset 26 of its first argument when that halfword already has bit 8 set. FUN_0201C184
 * passes its first argument to FUN_01FF97D0 and then stores three loaded words and its second
 * argument into it. Each routine pushes registers on entry and pops them on return; a popped
 * address other than the caller's goes either to one of the routine's own labels or out through
 * Recomp.IndirectJump and Recomp.TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments: R0 points at the block to fill, R1 at a key matched by its byte 0 and its
        /// halfword at offset 2, R2 is passed on to a handler, and R3 is stored at offset 20. When
        /// a handler runs, R0 on return is whatever the handler left.
        /// </summary>
        public static void FUN_0201C0F8(RecompContext ctx)
        {
            Recomp.NoteEntry(33669368u);
            // expected is the caller's return address with the Thumb bit cleared; the epilogues
            // compare the popped return address against it to choose between a plain return and a
            // jump elsewhere.
            uint expected = ctx.R14 & ~1u;
            // A resumed call whose saved position is one of this routine's labels skips the
            // prologue and continues there, relying on the stack frame already built.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33669410u)) goto resume_33669410;
                if (Recomp.TakePendingResume(33669446u)) goto resume_33669446;
                if (Recomp.TakePendingResume(33669448u)) goto resume_33669448;
                if (Recomp.TakePendingResume(33669454u)) goto resume_33669454;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33669344u, 4, true) + CPUTiming.FetchCycles(33669376u, 16, true);
            Recomp.NoteBlock(ctx, 33669368u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33669368u);
            // Pushes R3–R7 and LR as a 24-byte frame, lowest register at the lowest address; both
            // epilogues pop the same six words in the same order.
            uint sp22 = ctx.R13;
            uint addr23 = sp22 - 24u;
            Memory.Write32(addr23, ctx.R3);
            Memory.Write32(addr23 + 4u, ctx.R4);
            Memory.Write32(addr23 + 8u, ctx.R5);
            Memory.Write32(addr23 + 12u, ctx.R6);
            Memory.Write32(addr23 + 16u, ctx.R7);
            Memory.Write32(addr23 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr23, 6, true);
            ctx.R13 = sp22 - 24u;
            // R7 keeps the block pointer for the rest of the routine and is the first argument
            // passed to a handler.
            ctx.R7 = ctx.R0;
            ctx.R0 = 127u;
            Memory.Write8(ctx.R7 + 24u, (byte)ctx.R0);
            ctx.R4 = 0u;
            ctx.R0 = 1u;
            // 1 << 12 gives 4096, stored as the word at offset 4.
            ctx.R0 = ctx.R0 << 12;
            ctx.R6 = ctx.R1;
            Memory.Write32(ctx.R7 + 4u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33669456u);
            // R5 receives the entry count read from this fixed address; it bounds the scan index
            // R4, which starts at 0.
            ctx.R0 = 34580020u;
            Memory.Write32(ctx.R7 + 0u, ctx.R4);
            Memory.Write32(ctx.R7 + 8u, ctx.R6);
            Memory.Write32(ctx.R7 + 16u, ctx.R4);
            Memory.Write32(ctx.R7 + 20u, ctx.R3);
            Memory.Write8(ctx.R7 + 25u, (byte)ctx.R4);
            Memory.Write32(ctx.R7 + 12u, ctx.R4);
            ctx.R5 = Loads.Word(ctx.R0);
            // R12 holds the incoming R2 across the loop, because R2 is reused as the table offset.
            ctx.R12 = ctx.R2;
            uint cmp36 = ctx.R5;
            uint sub37 = cmp36 - 0u;
            ctx.N = (int)sub37 < 0;
            ctx.Z = (sub37 == 0u);
            ctx.C = cmp36 >= 0u;
            ctx.V = (int)((cmp36 ^ 0u) & (cmp36 ^ sub37)) < 0;
            // A compare with 0 always sets C, so this branch is taken exactly when the count is
            // non-zero; a zero count skips the scan and returns.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33669408u, 1, true);
                // Byte 0 of the key is loaded once, before the loop, and stays in R3 until a match
                // replaces R3 with the handler address.
                ctx.R3 = Memory.Read8(ctx.R6);
                goto resume_33669410;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33669454u, true);
            goto resume_33669454;
        resume_33669410:
            Scheduler.Cycles += CPUTiming.FetchCycles(33669408u, 6, true);
            Recomp.NoteBlock(ctx, 33669410u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33669410u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33669460u);
            ctx.R0 = 34580056u;
            // Each table entry is 8 bytes: key byte at offset 0, key halfword at offset 2, handler
            // word at offset 4. For R4 = 3, R2 = 24 and the entry starts at 34580056 + 24.
            ctx.R2 = ctx.R4 << 3;
            ctx.R1 = ctx.R0 + ctx.R2;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            uint sub44 = ctx.R3 - ctx.R0;
            ctx.Z = (sub44 == 0u);
            // The halfword compare runs only when the key bytes match, so Z set after this block
            // means both parts matched.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33669408u, 4, true);
                ctx.R0 = Loads.Halfword(ctx.R6 + 2u);
                ctx.R1 = Loads.Halfword(ctx.R1 + 2u);
                uint orr46 = ctx.R0 - ctx.R1;
                ctx.Z = (orr46 == 0u);
            }
            // Any mismatch goes to the increment-and-test at resume_33669448.
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33669448u, true);
                goto resume_33669448;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33669408u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33669464u);
            ctx.R0 = 34580060u;
            // The handler word is read at 34580060 + R2, which is offset 4 of the matched entry. A
            // zero handler ends the scan with a plain return, without trying later entries.
            ctx.R3 = Loads.Word(ctx.R0 + ctx.R2);
            uint cmp48 = ctx.R3;
            uint sub49 = cmp48 - 0u;
            ctx.N = (int)sub49 < 0;
            ctx.Z = (sub49 == 0u);
            ctx.C = cmp48 >= 0u;
            ctx.V = (int)((cmp48 ^ 0u) & (cmp48 ^ sub49)) < 0;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33669408u, 1, true) + CPUTiming.FetchCycles(33669440u, 3, true);
                // The handler gets R0 = block, R1 = key pointer and R2 = the original R2; the add
                // of 0 sets flags as a Thumb register move does.
                ctx.R0 = ctx.R7;
                uint add52 = ctx.R6;
                uint v53 = 0u;
                uint add52_r53 = add52 + v53;
                ctx.N = (int)add52_r53 < 0;
                ctx.Z = (add52_r53 == 0u);
                ctx.C = add52_r53 < add52;
                ctx.V = (int)((add52 ^ add52_r53) & (v53 ^ add52_r53)) < 0;
                ctx.R1 = add52_r53;
                ctx.R2 = ctx.R12;
                uint call57 = ctx.R3;
                // LR is set to the address after the call with bit 0 set, so the handler returns
                // in Thumb state.
                ctx.R14 = 33669447u;
                Scheduler.Cycles += CPUTiming.JumpCycles(call57, (call57 & 1) != 0);
                ctx.R14 = 33669447u;
                // The handler is found by address at run time. If the call is unwinding and this
                // routine cannot resume at the return label, it returns at once with its frame
                // still on the guest stack.
                Recomp.LookupFunc(call57)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33669446u)) return;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33669454u, true);
                goto resume_33669454;
            }
        resume_33669446:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33669440u, 1, true);
            uint sp61 = ctx.R13;
            uint addr62 = sp61 + 0u;
            ctx.R3 = Memory.Read32(addr62);
            ctx.R4 = Memory.Read32(addr62 + 4u);
            ctx.R5 = Memory.Read32(addr62 + 8u);
            ctx.R6 = Memory.Read32(addr62 + 12u);
            ctx.R7 = Memory.Read32(addr62 + 16u);
            uint ret60 = Memory.Read32(addr62 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr62, 6, false);
            ctx.R13 = sp61 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret60, (ret60 & 1) != 0);
            // A popped address other than the caller's return is first matched against this
            // routine's labels. It is then rejected if it still falls inside the routine's range,
            // and otherwise handed to Recomp.IndirectJump and then Recomp.TailJump with the
            // caller's expected return.
            if ((ret60 & ~1u) != expected)
            {
                switch (ret60 & ~1u)
                {
                    case 33669410: goto resume_33669410;
                    case 33669446: goto resume_33669446;
                    case 33669448: goto resume_33669448;
                    case 33669454: goto resume_33669454;
                }
                if ((ret60 & ~1u) is >= 33669370u and < 33669468u)
                    throw Recomp.JumpError("FUN_0201C0F8", 33669446u, ret60);
                uint resumeLR63 = ctx.R14;
                Recomp.IndirectJump(ctx, ret60);
                Recomp.TailJump(ctx, resumeLR63, expected);
            }
            // CPSR bit 5 (Thumb state) takes bit 0 of the return address, as an interworking return
            // does.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ret60 & 1u) << 5), 255); return;
        resume_33669448:
            Scheduler.Cycles += CPUTiming.FetchCycles(33669440u, 3, true);
            // Advances to the next entry; the unsigned compare keeps scanning while R4 < R5, so
            // with 5 entries the indices 0 through 4 are tried.
            ctx.R4 = ctx.R4 + 1u;
            uint cmp66 = ctx.R4;
            uint cmp67 = ctx.R5;
            uint sub68 = cmp66 - cmp67;
            ctx.N = (int)sub68 < 0;
            ctx.Z = (sub68 == 0u);
            ctx.C = cmp66 >= cmp67;
            ctx.V = (int)((cmp66 ^ cmp67) & (cmp66 ^ sub68)) < 0;
            if (!(ctx.C))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33669410u, true);
                goto resume_33669410;
            }
        // Reached when the count is zero, the matching entry has no handler, or every entry was
        // tried; it pops the same frame without calling anything.
        resume_33669454:
            uint ret67;
            // The do/while(false) lets a return to the caller break out to the CPSR update, while
            // other targets leave through goto or the indirect jump.
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33669440u, 1, true);
                uint sp69 = ctx.R13;
                uint addr70 = sp69 + 0u;
                ctx.R3 = Memory.Read32(addr70);
                ctx.R4 = Memory.Read32(addr70 + 4u);
                ctx.R5 = Memory.Read32(addr70 + 8u);
                ctx.R6 = Memory.Read32(addr70 + 12u);
                ctx.R7 = Memory.Read32(addr70 + 16u);
                ret67 = Memory.Read32(addr70 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr70, 6, false);
                ctx.R13 = sp69 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret67, (ret67 & 1) != 0);
                if ((ret67 & ~1u) == expected) break;
                switch (ret67 & ~1u)
                {
                    case 33669410: goto resume_33669410;
                    case 33669446: goto resume_33669446;
                    case 33669448: goto resume_33669448;
                    case 33669454: goto resume_33669454;
                }
                if ((ret67 & ~1u) is >= 33669370u and < 33669468u)
                    throw Recomp.JumpError("FUN_0201C0F8", 33669454u, ret67);
                uint resumeLR70 = ctx.R14;
                Recomp.IndirectJump(ctx, ret67);
                Recomp.TailJump(ctx, resumeLR70, expected);
            } while (false);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ret67 & 1u) << 5), 255);
        }
        /// <summary>
        /// Arguments: R0 points at a block and R1 is a signed index. Apart from the bit-9 update,
        /// nothing is written to memory.
        /// </summary>
        public static void FUN_0201C15C(RecompContext ctx)
        {
            Recomp.NoteEntry(33669468u);
            uint expected = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33669502u)) goto resume_33669502;
            Scheduler.Cycles += CPUTiming.FetchCycles(33669440u, 2, true) + CPUTiming.FetchCycles(33669472u, 1, true);
            Recomp.NoteBlock(ctx, 33669468u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33669468u);
            // Only R3 and R4 are pushed. Nothing here makes a call, so the return address used at
            // exit is still the incoming LR.
            uint sp1 = ctx.R13;
            uint addr2 = sp1 - 8u;
            Memory.Write32(addr2, ctx.R3);
            Memory.Write32(addr2 + 4u, ctx.R4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, true);
            ctx.R13 = sp1 - 8u;
            uint cmp3 = ctx.R1;
            uint sub4 = cmp3 - 0u;
            ctx.N = (int)sub4 < 0;
            ctx.Z = (sub4 == 0u);
            ctx.C = cmp3 >= 0u;
            ctx.V = (int)((cmp3 ^ 0u) & (cmp3 ^ sub4)) < 0;
            // V is always clear after a compare with 0, so N == V means R1 is non-negative; a
            // negative index returns without touching memory.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33669472u, 3, true);
                // The byte at offset 25 is the element count; FUN_0201C0F8 stores 0 at this same
                // offset of its first argument.
                ctx.R2 = Memory.Read8(ctx.R0 + 25u);
                uint cmp6 = ctx.R1;
                uint cmp7 = ctx.R2;
                uint sub8 = cmp6 - cmp7;
                ctx.N = (int)sub8 < 0;
                ctx.Z = (sub8 == 0u);
                ctx.C = cmp6 >= cmp7;
                ctx.V = (int)((cmp6 ^ cmp7) & (cmp6 ^ sub8)) < 0;
                // Signed compare: only 0 <= index < count reaches the update.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33669472u, 8, true);
                    // Each element is a 2-byte halfword after offset 26; for index 2 the element
                    // is read from R0 + 26 + 4.
                    ctx.R4 = ctx.R1 << 1;
                    ctx.R0 = ctx.R0 + 26u;
                    ctx.R2 = Loads.Halfword(ctx.R0 + ctx.R4);
                    ctx.R1 = 1u;
                    ctx.R1 = ctx.R1 << 8;
                    uint r2 = ctx.R2;
                    uint v10 = 0u;
                    uint r2_t11 = r2 + v10;
                    ctx.C = r2_t11 < r2;
                    ctx.V = (int)((r2 ^ r2_t11) & (v10 ^ r2_t11)) < 0;
                    ctx.R3 = r2_t11;
                    uint and12 = ctx.R3 & ctx.R1;
                    ctx.N = (int)and12 < 0;
                    ctx.Z = (and12 == 0u);
                    // If bit 8 (value 256) is clear, the halfword is left as it is.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33669502u, true);
                        goto resume_33669502;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33669472u, 3, true);
                    // 256 << 1 is 512, so bit 9 is ORed in; an element of 256 is stored back as
                    // 768.
                    uint str12 = ctx.R1 << 1;
                    ctx.C = (ctx.R1 & 0x80000000u) != 0u;
                    ctx.R1 = str12;
                    uint orr13 = ctx.R1 | ctx.R2;
                    ctx.N = (int)orr13 < 0;
                    ctx.Z = (orr13 == 0u);
                    ctx.R1 = orr13;
                    // Only the low 16 bits of R1 are stored, matching the halfword that was read.
                    Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R1);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33669502u, true);
                }
            }
            else
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33669502u, true);
            }
        resume_33669502:
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33669472u, 1, true) + CPUTiming.FetchCycles(33669504u, 1, true);
                uint sp17 = ctx.R13;
                uint addr18 = sp17 + 0u;
                ctx.R3 = Memory.Read32(addr18);
                ctx.R4 = Memory.Read32(addr18 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr18, 2, false);
                ctx.R13 = sp17 + 8u;
                uint ret21 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret21, (ret21 & 1) != 0);
                if ((ret21 & ~1u) != expected)
                {
                    // A link register pointing at this epilogue repeats it, popping another 8
                    // bytes.
                    if ((ret21 & ~1u) == 33669502u) continue;
                    if ((ret21 & ~1u) is >= 33669470u and < 33669506u)
                        throw Recomp.JumpError("FUN_0201C15C", 33669504u, ret21);
                    uint resumeLR21 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret21);
                    Recomp.TailJump(ctx, resumeLR21, expected);
                }
                break;
            }
            // Thumb state follows bit 0 of LR, as with the popped return addresses in the other
            // two routines.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Arguments: R0 points at a block, and R1 is a word stored at the block's offset 4.
        /// Offsets 12, 20 and 28 get words loaded from three fixed addresses after FUN_01FF97D0
        /// returns.
        /// </summary>
        public static void FUN_0201C184(RecompContext ctx)
        {
            Recomp.NoteEntry(33669508u);
            uint expected = ctx.R14 & ~1u;
            // The prologue and call are skipped only when a pending resume targets the return
            // point of the FUN_01FF97D0 call. The code after it then relies on the frame and
            // registers set up before that call.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33669524u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33669504u, 8, true);
                Recomp.NoteBlock(ctx, 33669508u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33669508u);
                uint sp1 = ctx.R13;
                uint addr2 = sp1 - 16u;
                Memory.Write32(addr2, ctx.R3);
                Memory.Write32(addr2 + 4u, ctx.R4);
                Memory.Write32(addr2 + 8u, ctx.R5);
                Memory.Write32(addr2 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 4, true);
                ctx.R13 = sp1 - 16u;
                // R5 and R4 carry the two arguments across the call; they were pushed, so the
                // caller's values come back at exit.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                // Call arguments: R0 = 0, R1 = the block pointer, R2 = 124.
                ctx.R0 = 0u;
                uint add3 = ctx.R5;
                uint v4 = 0u;
                uint add3_r4 = add3 + v4;
                ctx.C = add3_r4 < add3;
                ctx.V = (int)((add3 ^ add3_r4) & (v4 ^ add3_r4)) < 0;
                ctx.R1 = add3_r4;
                uint mov5 = 124u;
                ctx.N = (int)mov5 < 0;
                ctx.Z = (mov5 == 0u);
                ctx.R2 = mov5;
                Scheduler.Cycles += 2L;
                ctx.R14 = 33669525u;
                // The active-call record brackets the direct call. If unwinding cannot resume at
                // the return point, the routine returns with its 16-byte frame still pushed.
                Recomp.PushActiveCall(33669524u);
                Funcs.FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33669524u)) return;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33669504u, 6, true) + CPUTiming.FetchCycles(33669536u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33669548u);
            // The three fixed addresses are read in descending order (34580052, 34580048,
            // 34580044) and stored at increasing offsets 12, 20 and 28.
            ctx.R0 = 34580052u;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R5 + 12u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33669552u);
            ctx.R0 = 34580048u;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R5 + 20u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33669556u);
            ctx.R0 = 34580044u;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            // Offset 4 gets the second argument, held in R4 since entry.
            Memory.Write32(ctx.R5 + 4u, ctx.R4);
            uint sp11 = ctx.R13;
            uint addr12 = sp11 + 0u;
            ctx.R3 = Memory.Read32(addr12);
            ctx.R4 = Memory.Read32(addr12 + 4u);
            ctx.R5 = Memory.Read32(addr12 + 8u);
            uint ret16 = Memory.Read32(addr12 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr12, 4, false);
            ctx.R13 = sp11 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret16, (ret16 & 1) != 0);
            // This routine has no labels to resume at, so any return address inside its range
            // raises JumpError.
            if ((ret16 & ~1u) != expected)
            {
                if ((ret16 & ~1u) is >= 33669510u and < 33669560u)
                    throw Recomp.JumpError("FUN_0201C184", 33669544u, ret16);
                uint resumeLR16 = ctx.R14;
                Recomp.IndirectJump(ctx, ret16);
                Recomp.TailJump(ctx, resumeLR16, expected);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ret16 & 1u) << 5), 255);
        }
    }
}
