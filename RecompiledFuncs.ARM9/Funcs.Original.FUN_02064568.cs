/*
 * Runs one recompiled ARM9 routine on the emulated registers in ctx and the memory behind
 * NTRModern.ARM9.Memory. It adds each block's cycle cost to NTRModern.ARM9.Scheduler.Cycles and
 * services events whenever that counter reaches NextEvent. The routine makes four passes over a
 * zero-terminated halfword list, each time walking records for one whose halfword matches. It then
 * checks the found record, fetches an object through a table call, runs a helper over a run of
 * 320-byte records, and returns 0, 1 or 2 in R0. Each resume_<address> label is a re-entry point:
 * a pending checkpoint jumps straight to one at entry, and every call site returns early during an
 * unwind unless TryResumeAt accepts that label.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Function at 0x02064568.
        /// </summary>
        public static void FUN_02064568(RecompContext ctx)
        {
            // 33965416 is the function address 0x02064568 written in decimal; every label and
            // call-site number below uses the same decimal address scheme.
            LibRecomp.ARM9.Recomp.NoteEntry(33965416u);
            // Bit 0 is cleared so that the caller's return address can be compared at the end with
            // the popped return address, which is masked the same way, whatever its Thumb bit.
            var _entryLR = ctx.R14 & ~1u;

            // Resume dispatch: jump directly to saved PC if resuming from checkpoint.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Only taken when a checkpoint is pending. Each check asks whether the saved
                // address is this label's, and the first match jumps into the body, so on that
                // path no registers are pushed and no frame is reserved.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965434u)) goto resume_33965434;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965454u)) goto resume_33965454;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965468u)) goto resume_33965468;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965472u)) goto resume_33965472;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965482u)) goto resume_33965482;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965500u)) goto resume_33965500;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965508u)) goto resume_33965508;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965514u)) goto resume_33965514;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965516u)) goto resume_33965516;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965530u)) goto resume_33965530;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965532u)) goto resume_33965532;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965536u)) goto resume_33965536;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965538u)) goto resume_33965538;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965550u)) goto resume_33965550;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965558u)) goto resume_33965558;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965588u)) goto resume_33965588;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965600u)) goto resume_33965600;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965606u)) goto resume_33965606;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965624u)) goto resume_33965624;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965626u)) goto resume_33965626;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965654u)) goto resume_33965654;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965666u)) goto resume_33965666;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965670u)) goto resume_33965670;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965674u)) goto resume_33965674;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33965676u)) goto resume_33965676;
            }

            // The first block's fetch cost is charged before it runs. NoteBlock then records the
            // block, and HandleEvents runs only once Cycles has reached NextEvent; each loop head
            // below uses the same pattern.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965408u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33965416u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33965416u);
            var _v0 = ctx.R13;  // r13
            var _v1 = _v0 - 20u;  // r13
            // Pushes R4–R7 and the return address as five words from SP-20 upward.
            // SequentialSaving then refunds part of the cost because the five writes form one
            // sequential burst.
            NTRModern.ARM9.Memory.Write32(_v1, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_v1 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_v1 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_v1 + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(_v1 + 16u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_v1, 5, true);
            ctx.R13 = _v0 - 20u;  // r13
            // Reserves a 52-byte frame. SP+0 is an outgoing stack argument, SP+4 the entry R0,
            // SP+8 the current list halfword and SP+12 a pointer to SP+28. SP+16..27 is a buffer
            // filled by FUN_020C31B0, SP+28..39 its copy, and SP+40..51 a second buffer.
            ctx.R13 = ctx.R13 - 52u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33965680u);
            ctx.R6 = 35244460u;
            // Entry R0 is kept for the end, where it is reloaded and passed on the stack to
            // FUN_0206447C.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            var _v2 = ctx.R6;  // r6
            var _h0 = 0u;
            var _v3 = _v2 + _h0;
            // Adding zero copies R6 while setting flags. For R6 = 35244460, 35244460+0 is not
            // below 35244460, so C comes out false, and V is false as well.
            ctx.C = _v3 < _v2;
            ctx.V = (int)((_v2 ^ _v3) & (_h0 ^ _v3)) < 0;
            ctx.R0 = _v3;
            // R0 stays 35244460 while R1 reads its first word. The word at offset 28 of what that
            // points to is the call target, so the called function receives 35244460 in R0.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // R4 starts at zero and means no matching record yet; only the search below makes it
            // nonzero.
            var _v4 = 0u;
            ctx.N = (int)_v4 < 0;
            ctx.Z = _v4 == 0;
            ctx.R4 = _v4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 28u);
            var _callTarget0 = ctx.R1;
            ctx.R14 = 33965435u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_callTarget0, (_callTarget0 & 1u) != 0);
            ctx.R14 = 33965435u;
            // LookupFunc resolves a target address read from memory at run time, unlike the direct
            // calls below, which name their function.
            LibRecomp.ARM9.Recomp.LookupFunc(_callTarget0)(ctx);
            // While an unwind is in progress, the function returns at once unless TryResumeAt
            // accepts this call's address, in which case execution continues at the label below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33965434u)) { return; }
            resume_33965434:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965408u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33965440u, 7, true);
            // The indirect call's result becomes R3 for FUN_020C31B0. Its other arguments are R0 =
            // SP+16, R1 = 35244460, R2 = the word at 35242104+100, and the stack word at SP+0,
            // which is set to SP+40.
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R13 + 40u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33965684u);
            ctx.R2 = 35242104u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R5 = ctx.R13 + 16u;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 100u);
            ctx.R0 = ctx.R5;  // r5
            var _v5 = ctx.R6;  // r6
            var _h1 = 0u;
            var _v6 = _v5 + _h1;
            ctx.N = (int)_v6 < 0;
            ctx.Z = _v6 == 0;
            ctx.C = _v6 < _v5;
            ctx.V = (int)((_v5 ^ _v6) & (_h1 ^ _v6)) < 0;
            ctx.R1 = _v6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34353584u, true);
            ctx.R14 = 33965455u;
            // PushActiveCall and PopActiveCall bracket each direct call with the address of its
            // call site, the same address later offered to TryResumeAt.
            LibRecomp.ARM9.Recomp.PushActiveCall(33965454u);
            Funcs.FUN_020C31B0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33965454u)) { return; }
            resume_33965454:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33965440u, 7, true);
            ctx.R2 = ctx.R13 + 28u;
            var _h2 = ctx.R5;
            var _v7 = _h2;
            // Copies the 12 bytes FUN_020C31B0 left at SP+16 to SP+28, as two words and then one.
            // SP+28 is stored at SP+12, so later code reaches the copy through that slot.
            ctx.R0 = NTRModern.ARM9.Memory.Read32(_v7);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(_v7 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_v7, 2, false);
            ctx.R5 = _h2 + 8u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R2);
            var _v8 = ctx.R2;
            var _v9 = _v8;
            NTRModern.ARM9.Memory.Write32(_v9, ctx.R0);
            NTRModern.ARM9.Memory.Write32(_v9 + 4u, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_v9, 2, true);
            ctx.R2 = _v8 + 8u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // R7 counts the outer passes from 0.
            ctx.R7 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
        // Outer loop head. Each pass restarts R6 at the list start 34489632 and enters the read
        // step at 33965538 without first adding 2.
        resume_33965468:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965440u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33965468u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33965468u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33965688u);
            ctx.R6 = 34489632u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965538u, true);
            goto resume_33965538;
            // Search start. R5 becomes the word at offset 12 of the object whose address is stored
            // at 35242104+88, plus 164, and the walk enters at the field check.
            resume_33965472:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965472u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33965472u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33965472u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33965684u);
            ctx.R0 = 35242104u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 88u);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
            ctx.R5 = ctx.R5 + 164u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965516u, true);
            goto resume_33965516;
            // Candidate test: the halfword at R5+2 is compared with the current list halfword
            // saved at SP+8, and a mismatch moves on to the next record.
            resume_33965482:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965472u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33965482u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33965482u);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 2u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            var _v10 = ctx.R1 - ctx.R0;
            ctx.Z = _v10 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965508u, true);
                goto resume_33965508;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965472u, 5, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33965692u);
            // On a halfword match, FUN_02030D38 gets R0 = R5, R1 = the SP+28 pointer read from
            // SP+12, and R2 = 34601336.
            ctx.R2 = 34601336u;
            var _v11 = ctx.R5;  // r5
            var _h3 = 0u;
            var _v12 = _v11 + _h3;
            ctx.N = (int)_v12 < 0;
            ctx.Z = _v12 == 0;
            ctx.C = _v12 < _v11;
            ctx.V = (int)((_v11 ^ _v12) & (_h3 ^ _v12)) < 0;
            ctx.R0 = _v12;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33754424u, false);
            ctx.R14 = 33965501u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33965500u);
            Funcs.FUN_02030D38(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33965500u)) { return; }
            resume_33965500:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965472u, 2, true);
            var _v13 = ctx.R0;
            ctx.Z = _v13 == 0;
            // A zero result rejects the record and continues the walk. A nonzero result stores the
            // record in R4 and leaves the walk.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965508u, true);
                goto resume_33965508;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965504u, 2, true);
            ctx.R4 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965536u, true);
            goto resume_33965536;
            resume_33965508:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965504u, 3, true);
            var _v14 = ctx.R5;  // r5
            var _h4 = 0u;
            var _v15 = _v14 + _h4;
            ctx.N = (int)_v15 < 0;
            ctx.Z = _v15 == 0;
            ctx.C = _v15 < _v14;
            ctx.V = (int)((_v14 ^ _v15) & (_h4 ^ _v15)) < 0;
            ctx.R0 = _v15;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33960432u, true);
            ctx.R14 = 33965515u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33965514u);
            // The next record is whatever FUN_020631F0 returns for R5. That value replaces R5 and
            // is checked again at 33965516.
            Funcs.FUN_020631F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33965514u)) { return; }
            resume_33965514:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965504u, 1, true);
            ctx.R5 = ctx.R0;
            resume_33965516:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965504u, 5, true);
            // Takes bits 28..30 of the word at R5+16. Shifting left by 1 drops bit 31 and shifting
            // right by 29 keeps the next three bits, so 0x70000000 gives 7 and 0x40000000 gives 4.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 16u);
            ctx.R0 = ctx.R0 << 1;
            ctx.R0 = ctx.R0 >> 29;
            // A field of 7 ends the walk for this list entry with R0 = 0. Any other value sets R0
            // = 1 and goes on to the candidate test.
            var _v16 = ctx.R0 - 7u;
            ctx.Z = _v16 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965530u, true);
                goto resume_33965530;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965504u, 2, true);
            ctx.R0 = 1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965532u, true);
            goto resume_33965532;
            resume_33965530:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965504u, 1, true);
            ctx.R0 = 0u;
            resume_33965532:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965504u, 2, true);
            var _v17 = ctx.R0;
            ctx.Z = _v17 == 0;
            // R0 carries the field result: nonzero loops back to the candidate test at 33965482,
            // and zero falls through to the next list entry.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965482u, true);
                goto resume_33965482;
            }
        resume_33965536:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965536u, 1, true);
            // Moves to the next list entry; each entry is a halfword, so the pointer advances by
            // 2.
            ctx.R6 = ctx.R6 + 2u;
        resume_33965538:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965536u, 4, true);
            // The zero-extended halfword is saved at SP+8 for the candidate test. A zero halfword
            // ends the list, and a nonzero one is searched only while R4 is still zero, so once a
            // record is found the later passes skip the search.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            var _v18 = ctx.R0;
            var _v19 = 0u;
            var _v20 = _v18 - _v19;
            ctx.N = (int)_v20 < 0;
            ctx.Z = _v20 == 0;
            ctx.C = _v18 >= _v19;
            ctx.V = (int)((_v18 ^ _v19) & (_v18 ^ _v20)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965550u, true);
                goto resume_33965550;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965536u, 2, true);
            var _v21 = ctx.R4;
            var _v22 = 0u;
            var _v23 = _v21 - _v22;
            ctx.N = (int)_v23 < 0;
            ctx.Z = _v23 == 0;
            ctx.C = _v21 >= _v22;
            ctx.V = (int)((_v21 ^ _v22) & (_v21 ^ _v23)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965472u, true);
                goto resume_33965472;
            }
        resume_33965550:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965536u, 4, true);
            // Runs once per pass, whether or not a record was found: FUN_0203BFD8 gets R0 = SP+28
            // (read through SP+12) and R1 = SP+40.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            ctx.R1 = ctx.R13 + 40u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800152u, true);
            ctx.R14 = 33965559u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33965558u);
            Funcs.FUN_0203BFD8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33965558u)) { return; }
            resume_33965558:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965536u, 3, true);
            // R7 is incremented and compared with 4 as a signed value; N != V means less than.
            // Passes run for R7 = 0, 1, 2 and 3, and R7 = 4 gives 4-4 = 0 with N and V both clear,
            // so the loop ends.
            ctx.R7 = ctx.R7 + 1u;  // r7
            var _v24 = ctx.R7;
            var _v25 = 4u;
            var _v26 = _v24 - _v25;
            ctx.N = (int)_v26 < 0;
            ctx.V = (int)((_v24 ^ _v25) & (_v24 ^ _v26)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965468u, true);
                goto resume_33965468;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965536u, 2, true);
            var _v27 = ctx.R4;
            var _v28 = 0u;
            var _v29 = _v27 - _v28;
            ctx.Z = _v29 == 0;
            ctx.C = _v27 >= _v28;
            ctx.V = (int)((_v27 ^ _v28) & (_v27 ^ _v29)) < 0;
            // If no record was found after all four passes, the result is 2.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965674u, true);
                goto resume_33965674;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965568u, 4, true);
            // Isolates bit 20 of the word at R4+16. Shifting left by 11 moves that bit to bit 31
            // and shifting right by 31 leaves only it, so 0x00100000 gives 1; a set bit also gives
            // result 2.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16u);
            ctx.R0 = ctx.R0 << 11;
            var _v30 = ctx.R0 >> 31;
            ctx.Z = _v30 == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = _v30;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965674u, true);
                goto resume_33965674;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965568u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33965684u);
            ctx.R0 = 35242104u;
            var _v31 = ctx.R4;  // r4
            var _h5 = 0u;
            var _v32 = _v31 + _h5;
            ctx.N = (int)_v32 < 0;
            ctx.Z = _v32 == 0;
            ctx.C = _v32 < _v31;
            ctx.V = (int)((_v31 ^ _v32) & (_h5 ^ _v32)) < 0;
            ctx.R1 = _v32;
            // Calls the function at offset 36 of the table whose address is the first word of the
            // object stored at 35242104+88. R0 is that object and R1 is the found record.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 88u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 36u);
            var _callTarget1 = ctx.R2;
            ctx.R14 = 33965589u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_callTarget1, (_callTarget1 & 1u) != 0);
            ctx.R14 = 33965589u;
            LibRecomp.ARM9.Recomp.LookupFunc(_callTarget1)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33965588u)) { return; }
            resume_33965588:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965568u, 4, true);
            // The result is kept in R6, and its halfword at offset 4 must be 68 or 85 to go on.
            // For 85 the first compare gives 17 and the second gives 0, so control reaches
            // 33965600; any other value returns 2.
            ctx.R6 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 4u);
            var _v33 = ctx.R0 - 68u;
            ctx.Z = _v33 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965600u, true);
                goto resume_33965600;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965568u, 2, true);
            var _v34 = ctx.R0;
            var _v35 = 85u;
            var _v36 = _v34 - _v35;
            ctx.Z = _v36 == 0;
            ctx.C = _v34 >= _v35;
            ctx.V = (int)((_v34 ^ _v35) & (_v34 ^ _v36)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965674u, true);
                goto resume_33965674;
            }
        resume_33965600:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965600u, 3, true);
            // R5 counts records from 0, and R7 holds the base 35244460 for the loop over records.
            ctx.R5 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33965680u);
            ctx.R7 = 35244460u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965626u, true);
            goto resume_33965626;
            resume_33965606:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965600u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33965606u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33965606u);
            // Builds R7 + R5*320 + 68. R5<<2 plus R5 is 5*R5, and shifting left by 6 multiplies by
            // 64, so for R5 = 2 the offset is 10*64 = 640 and R0 = R7+708.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            ctx.R0 = ctx.R7 + ctx.R0;
            var _v37 = ctx.R0;
            var _v38 = 68u;
            var _v39 = _v37 + _v38;
            ctx.C = _v39 < _v37;
            ctx.V = (int)((_v37 ^ _v39) & (_v38 ^ _v39)) < 0;
            ctx.R0 = _v39;
            // FUN_02032B14 gets the record address in R0, with R1 and R2 both 0.
            ctx.R1 = 0u;
            var _v40 = 0u;
            ctx.N = (int)_v40 < 0;
            ctx.Z = _v40 == 0;
            ctx.R2 = _v40;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762068u, true);
            ctx.R14 = 33965625u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33965624u);
            Funcs.FUN_02032B14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33965624u)) { return; }
            resume_33965624:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965600u, 1, true);
            ctx.R5 = ctx.R5 + 1u;  // r5
            resume_33965626:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965600u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33965632u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33965684u);
            ctx.R0 = 35242104u;
            // The limit is the halfword at 35242104+26, reread on every test. The signed compare
            // loops while R5 is below it, so a limit of 0 runs no iterations.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 26u);
            var _v41 = ctx.R5;
            var _v42 = ctx.R0;
            var _v43 = _v41 - _v42;
            ctx.N = (int)_v43 < 0;
            ctx.V = (int)((_v41 ^ _v42) & (_v41 ^ _v43)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965606u, true);
                goto resume_33965606;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965632u, 10, true);
            // Sets up the arguments for FUN_0206447C. The entry R0 from SP+4 goes to the stack
            // slot at SP+0, R3 = 3, R0 = the halfword at R6+4, R1 = the byte at R6+1, and R2 = the
            // low byte of the halfword at R6+6.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            ctx.R3 = 3u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 6u);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 4u);
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 1u);
            // Shifting left and then right by 24 keeps only the low 8 bits, so 0x1234 becomes
            // 0x34.
            ctx.R2 = ctx.R2 << 24;
            var _v44 = ctx.R2 >> 24;
            ctx.N = (int)_v44 < 0;
            ctx.Z = _v44 == 0;
            ctx.C = (ctx.R2 & 0x800000u) != 0;
            ctx.R2 = _v44;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965180u, true);
            ctx.R14 = 33965655u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33965654u);
            Funcs.FUN_0206447C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33965654u)) { return; }
            resume_33965654:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965632u, 2, true);
            var _v45 = ctx.R0;
            var _v46 = 0u;
            var _v47 = _v45 - _v46;
            ctx.Z = _v47 == 0;
            ctx.C = _v45 >= _v46;
            ctx.V = (int)((_v45 ^ _v46) & (_v45 ^ _v47)) < 0;
            // A nonzero result from FUN_0206447C returns 0 without calling FUN_02064420.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965670u, true);
                goto resume_33965670;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965632u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33965664u, 1, true);
            // Otherwise FUN_02064420 gets R0 = the found record and R1 = the object in R6, and the
            // function returns 1.
            ctx.R0 = ctx.R4;
            var _v48 = ctx.R6;  // r6
            var _h6 = 0u;
            var _v49 = _v48 + _h6;
            ctx.N = (int)_v49 < 0;
            ctx.Z = _v49 == 0;
            ctx.C = _v49 < _v48;
            ctx.V = (int)((_v48 ^ _v49) & (_h6 ^ _v49)) < 0;
            ctx.R1 = _v49;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965088u, true);
            ctx.R14 = 33965667u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33965666u);
            Funcs.FUN_02064420(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33965666u)) { return; }
            resume_33965666:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965664u, 2, true);
            var _v50 = 1u;
            ctx.N = (int)_v50 < 0;
            ctx.Z = _v50 == 0;
            ctx.R0 = _v50;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965676u, true);
            goto resume_33965676;
            resume_33965670:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965664u, 2, true);
            var _v51 = 0u;
            ctx.N = (int)_v51 < 0;
            ctx.Z = _v51 == 0;
            ctx.R0 = _v51;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965676u, true);
            goto resume_33965676;
            resume_33965674:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33965664u, 1, true);
            // Result 2 covers every failed check: no record found, bit 20 set, or a halfword other
            // than 68 or 85.
            var _v52 = 2u;
            ctx.N = (int)_v52 < 0;
            ctx.Z = _v52 == 0;
            ctx.R0 = _v52;
            resume_33965676:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33965664u, 2, true);
            // Frees the 52-byte frame and pops R4–R7 and the saved return address, refunding the
            // sequential-burst cost as at entry.
            ctx.R13 = ctx.R13 + 52u;
            var _v53 = ctx.R13;
            var _v54 = _v53;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_v54);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_v54 + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_v54 + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_v54 + 12u);
            var _v55 = NTRModern.ARM9.Memory.Read32(_v54 + 16u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_v54, 5, false);
            ctx.R13 = _v53 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_v55, (_v55 & 1u) != 0);
            // The usual case is a return to the address the caller passed in R14, which leaves
            // through exit_mid_loop.
            if ((_v55 & ~1u) == _entryLR)
                goto exit_mid_loop;
            // A popped address that matches one of this function's labels re-enters the body at
            // that label.
            switch (_v55 & ~1u)
            {
                case 33965434u:
                    goto resume_33965434;
                case 33965468u:
                    goto resume_33965468;
                case 33965472u:
                    goto resume_33965472;
                case 33965482u:
                    goto resume_33965482;
                case 33965508u:
                    goto resume_33965508;
                case 33965516u:
                    goto resume_33965516;
                case 33965530u:
                    goto resume_33965530;
                case 33965532u:
                    goto resume_33965532;
                case 33965536u:
                    goto resume_33965536;
                case 33965538u:
                    goto resume_33965538;
                case 33965550u:
                    goto resume_33965550;
                case 33965588u:
                    goto resume_33965588;
                case 33965600u:
                    goto resume_33965600;
                case 33965606u:
                    goto resume_33965606;
                case 33965626u:
                    goto resume_33965626;
                case 33965670u:
                    goto resume_33965670;
                case 33965674u:
                    goto resume_33965674;
                case 33965676u:
                    goto resume_33965676;
                default:
                    // Unsigned subtraction makes this a range check. Addresses from 33965418
                    // through 33965695 lie inside this function but have no label here, so they
                    // raise JumpError. Lower addresses wrap to large values and fall through; for
                    // example, 33965400 gives 4294967278.
                    if ((_v55 & ~1u) - 33965418u < 278u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02064568", 33965678u, _v55);
                    var _returnLR = ctx.R14;
                    // Any other address is handled as an indirect jump. TailJump then receives the
                    // R14 value from before that jump together with the entry return address.
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _v55);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _returnLR, _entryLR);
                    break;
            }
        // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address so the
        // state matches the return address.
        exit_mid_loop:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_v55 & 1u) << 5), 255);
        }
    }
}
