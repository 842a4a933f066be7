/*
 * Two routines run against a RecompContext register set, guest Memory and the Scheduler cycle
 * counter, and each can re-enter at its labelled points when Recomp reports a pending resume.
 * FUN_0201A6E8 copies six words from the R1 block and 112 bytes from the R0 block onto a 140-byte
 * stack frame, then loops: it calls FUN_02019F20 with the frame, maps the returned code through a
 * halfword table in guest memory, and either calls FUN_02019F38 and asks again, returns 0, or
 * calls FUN_02019DA0 and fills four words at R0. FUN_0201A7A4 walks a count and a value pointer
 * held in the R1 block, passing each value to FUN_0201AA98, and returns 1 on the first nonzero
 * result or 0 otherwise. Both exit by popping saved registers, then either returning to the
 * caller's LR, jumping to a label the popped address names, or handing off to Recomp.IndirectJump
 * and TailJump.
 */
using LibRecomp.ARM9;
using LibRecomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry R0 points to a block of at least 112 bytes that is copied and later has its first
        /// four words rewritten; R1 points to six words copied into the frame. Returns R0 = 0 from
        /// L2, or the computed entry address from L6.
        /// </summary>
        public static void FUN_0201A6E8(RecompContext ctx)
        {
            // NoteEntry runs before the resume check, so resumed entries are recorded too.
            Recomp.NoteEntry(33662696u);
            // returnAddr keeps the caller's LR without bit 0; both exits compare the popped return
            // address against it to choose between a plain return and a jump.
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            // With a resume pending, the first label whose address TakePendingResume accepts is
            // entered directly and the prologue is skipped, so R13 must already point at this
            // routine's frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33662762u))
                    goto L0;
                if (Recomp.TakePendingResume(33662782u))
                    goto L1;
                if (Recomp.TakePendingResume(33662836u))
                    goto L2;
                if (Recomp.TakePendingResume(33662842u))
                    goto L3;
                if (Recomp.TakePendingResume(33662848u))
                    goto L4;
                if (Recomp.TakePendingResume(33662850u))
                    goto L5;
                if (Recomp.TakePendingResume(33662860u))
                    goto L6;
            }
            // Block cost is charged before the block runs; once Scheduler.Cycles has reached
            // NextEvent, HandleEvents is called with the block address before any register or
            // memory change.
            Scheduler.Cycles += CPUTiming.FetchCycles(33662688u, 12, true) + CPUTiming.FetchCycles(33662720u, 16, true) + CPUTiming.FetchCycles(33662752u, 5, true);
            Recomp.NoteBlock(ctx, 33662696u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33662696u);
            // Pushes R4, R5 and LR as three words below SP (R4 lowest, LR highest), the layout the
            // exits at L2 and L6 pop back.
            uint sp = ctx.R13;
            uint frame = sp - 12;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R5);
            Memory.Write32(frame + 8, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 3, true);
            ctx.R13 = sp - 12;
            // Reserves 140 more bytes: sp+0 is read after FUN_02019DA0, sp+4..sp+24 hold the six
            // R1 words, sp+28..sp+139 hold 112 bytes from R4.
            ctx.R13 = ctx.R13 - 140;
            // R4 keeps the R0 pointer because R0 is reused for loads, call arguments and results.
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R5 = ctx.R4;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 4);
            // R5 = R4 + 28 and R3 = sp + 56 prepare the copy loop at L0 while the first seven
            // words at R4 are copied singly below.
            ctx.R5 = ctx.R5 + 28;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 8);
            ctx.R3 = ctx.R13 + 56;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 12);
            // Ten passes of eight bytes each.
            ctx.R2 = 10;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 16);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 20);
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4);
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 24);
            Memory.Write32(ctx.R13 + 52, ctx.R0);
        // Copies two words per pass from R5 to R3 and advances both by 8; starting from R2 = 10
        // this moves R4+28..R4+107 to sp+56..sp+135, and the decrement sets Z only when R2 reaches
        // 0.
        L0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33662752u, 4, true);
            Recomp.NoteBlock(ctx, 33662762u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33662762u);
            uint src = ctx.R5;
            uint srcAddr = src;
            ctx.R0 = Memory.Read32(srcAddr);
            ctx.R1 = Memory.Read32(srcAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(srcAddr, 2, false);
            ctx.R5 = src + 8;
            uint dst = ctx.R3;
            uint dstAddr = dst;
            Memory.Write32(dstAddr, ctx.R0);
            Memory.Write32(dstAddr + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dstAddr, 2, true);
            ctx.R3 = dst + 8;
            uint count = ctx.R2 - 1;
            ctx.Z = count == 0;
            ctx.R2 = count;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33662762u, true);
                goto L0;
            }

            // After the loop R5 = R4+108 and R3 = sp+136, so one last word completes the 112-byte
            // copy; R5 is then repointed to sp+4 and stays there as the argument for FUN_02019F38
            // at L3.
            Scheduler.Cycles += CPUTiming.FetchCycles(33662752u, 6, true);
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R5 = ctx.R13 + 4;
            Memory.Write32(ctx.R3, ctx.R0);
            uint movSrc = ctx.R5;
            uint movZero = 0u;
            // Moving R5 into R0 is done as an add of zero so N and Z follow the value.
            uint movResult = movSrc + movZero;
            ctx.N = (int)movResult < 0;
            ctx.Z = movResult == 0;
            ctx.C = movResult < movSrc;
            ctx.V = (int)((movSrc ^ movResult) & (movZero ^ movResult)) < 0;
            ctx.R0 = movResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(33660704u, true);
            // LR is the resume address plus 1 (Thumb bit), and that address is pushed as the
            // active call so an unwind can later land at L1 through TakePendingResume or
            // TryResumeAt.
            ctx.R14 = 33662783u;
            Recomp.PushActiveCall(33662782u);
            Funcs.FUN_02019F20(ctx);
            Recomp.PopActiveCall();
            // If the callee left Recomp unwinding and TryResumeAt rejects this call site, the
            // routine returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33662782u))
                return;
        // Loop head: classifies the code returned in R0 by FUN_02019F20 or FUN_02019F38.
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33662752u, 1, true) + CPUTiming.FetchCycles(33662784u, 1, true);
            Recomp.NoteBlock(ctx, 33662782u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33662782u);
            uint index = ctx.R0;
            uint limit = 18u;
            uint diff = index - limit;
            ctx.Z = diff == 0;
            ctx.C = index >= limit;
            ctx.V = (int)((index ^ limit) & (index ^ diff)) < 0;
            uint targetPc;
            // Unsigned higher-than test: any R0 above 18, including negative codes such as
            // 0xFFFFFFFF read as 4294967295, goes to L2 and returns 0.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33662836u, true);
            }
            else
            {
                // Table dispatch for codes 0 to 18: R0*2 + 33662792 + 6 addresses a halfword
                // entry, so code 0 reads 33662798 and code 18 reads 33662834.
                Scheduler.Cycles += CPUTiming.FetchCycles(33662784u, 6, true);
                uint dblA = ctx.R0;
                uint dblB = ctx.R0;
                uint doubled = dblA + dblB;
                ctx.V = (int)((dblA ^ doubled) & (dblB ^ doubled)) < 0;
                ctx.R0 = doubled;
                ctx.R0 = ctx.R0 + 33662792u;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                // Shifting left 16 then arithmetic right 16 sign-extends the halfword, so an entry
                // of 0xFFFE becomes -2.
                ctx.R0 = ctx.R0 << 16;
                uint offset = (uint)((int)ctx.R0 >> 16);
                ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R0 = offset;
                // Offsets are relative to 33662800: an entry of 36 gives 33662836 (L2), 42 gives
                // L3 and 50 gives L5; any other resulting address throws SwitchError.
                uint target = 33662800u + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                targetPc = target & 0xFFFFFFFEu;
                switch (targetPc)
                {
                    case 33662836u:
                        goto L2;
                    case 33662842u:
                        goto L3;
                    case 33662850u:
                        goto L5;
                    default:
                        throw Recomp.SwitchError("FUN_0201A6E8", 33662796u, target);
                }
            }

        // Exit returning 0: releases the 140-byte area, then pops R4, R5 and the return address.
        L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33662816u, 3, true);
            ctx.R13 = ctx.R13 + 140;
            uint result = 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            uint popSp = ctx.R13;
            uint popAddr = popSp;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R5 = Memory.Read32(popAddr + 4);
            uint popRet = Memory.Read32(popAddr + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 3, false);
            ctx.R13 = popSp + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(popRet, (popRet & 1u) != 0u);
            // A popped address other than the entry LR is treated as a jump, and addresses of
            // labels in this routine are reached by goto.
            if ((popRet & 0xFFFFFFFEu) != returnAddr)
            {
                targetPc = popRet & 0xFFFFFFFEu;
                if (targetPc <= 33662782u)
                {
                    switch (targetPc)
                    {
                        case 33662762u:
                            goto L0;
                        case 33662782u:
                            goto L1;
                    }
                }
                else
                {
                    switch (targetPc)
                    {
                        case 33662836u:
                            goto L2;
                        case 33662842u:
                            goto L3;
                        case 33662850u:
                            goto L5;
                    }
                }

                // Unsigned subtraction makes addresses below 33662698 wrap to large values, so
                // only unmatched addresses from 33662698 to 33662883, just before FUN_0201A7A4's
                // entry, throw JumpError; others go through IndirectJump and then TailJump with
                // the LR held before the jump.
                if ((popRet & 0xFFFFFFFEu) - 33662698u < 186u)
                    throw Recomp.JumpError("FUN_0201A6E8", 33662840u, popRet);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, popRet);
                Recomp.TailJump(ctx, savedLr, returnAddr);
            }

            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so Thumb or ARM state
            // follows the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popRet & 1u) << 5, 0xFF);
            return;
        // R0 = R5, still sp+4 from before the first call, is passed to FUN_02019F38.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33662816u, 3, true);
            uint argBase = ctx.R5;
            uint argZero = 0u;
            uint argValue = argBase + argZero;
            ctx.N = (int)argValue < 0;
            ctx.Z = argValue == 0;
            ctx.C = argValue < argBase;
            ctx.V = (int)((argBase ^ argValue) & (argZero ^ argValue)) < 0;
            ctx.R0 = argValue;
            Scheduler.Cycles += CPUTiming.JumpCycles(33660728u, true);
            ctx.R14 = 33662849u;
            Recomp.PushActiveCall(33662848u);
            Funcs.FUN_02019F38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33662848u))
                return;
        // Branches back to L1 so the code from FUN_02019F38 is classified again; the L1, L3, L4
        // loop ends when a code selects L2 or L5, exceeds 18, or the callee unwinds.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33662848u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33662782u, true);
            goto L1;
        // R0 = the word at sp+12 (the third word copied from R1) plus 1; R1 = sp, so FUN_02019DA0
        // receives the address of the sp+0 slot that L6 reads next.
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33662848u, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R13;
            uint countValue = ctx.R0;
            uint one = 1u;
            uint countPlusOne = countValue + one;
            ctx.N = (int)countPlusOne < 0;
            ctx.Z = countPlusOne == 0;
            ctx.C = countPlusOne < countValue;
            ctx.V = (int)((countValue ^ countPlusOne) & (one ^ countPlusOne)) < 0;
            ctx.R0 = countPlusOne;
            Scheduler.Cycles += CPUTiming.JumpCycles(33660320u, true);
            ctx.R14 = 33662861u;
            Recomp.PushActiveCall(33662860u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33662860u))
                return;
        // Adds the word at sp+52 (the copy of R4+24) to the word at sp+0 to form an entry address;
        // for example 4096 and 32 give 4128.
        L6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33662848u, 10, true) + CPUTiming.FetchCycles(33662880u, 2, true);
            ctx.R3 = Loads.Word(ctx.R13 + 52);
            ctx.R2 = Loads.Word(ctx.R13);
            uint tableBase = ctx.R3;
            uint tableOffset = ctx.R2;
            uint entryAddr = tableBase + tableOffset;
            ctx.C = entryAddr < tableBase;
            ctx.V = (int)((tableBase ^ entryAddr) & (tableOffset ^ entryAddr)) < 0;
            ctx.R0 = entryAddr;
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            // Rewrites the R4 block: word 0 = the word at entry+4, word 1 = the word at entry,
            // word 2 = 0, word 3 = the entry address, which also stays in R0 as the return value.
            Memory.Write32(ctx.R4, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R3 + ctx.R2);
            Memory.Write32(ctx.R4 + 4, ctx.R1);
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R1 = zero;
            Memory.Write32(ctx.R4 + 8, ctx.R1);
            Memory.Write32(ctx.R4 + 12, ctx.R0);
            // Same exit as L2, but R0 holds the entry address instead of 0.
            ctx.R13 = ctx.R13 + 140;
            uint exitSp = ctx.R13;
            uint exitAddr = exitSp;
            ctx.R4 = Memory.Read32(exitAddr);
            ctx.R5 = Memory.Read32(exitAddr + 4);
            uint exitRet = Memory.Read32(exitAddr + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(exitAddr, 3, false);
            ctx.R13 = exitSp + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(exitRet, (exitRet & 1u) != 0u);
            if ((exitRet & 0xFFFFFFFEu) != returnAddr)
            {
                targetPc = exitRet & 0xFFFFFFFEu;
                if (targetPc <= 33662782u)
                {
                    switch (targetPc)
                    {
                        case 33662762u:
                            goto L0;
                        case 33662782u:
                            goto L1;
                    }
                }
                else
                {
                    switch (targetPc)
                    {
                        case 33662836u:
                            goto L2;
                        case 33662842u:
                            goto L3;
                        case 33662850u:
                            goto L5;
                    }
                }

                if ((exitRet & 0xFFFFFFFEu) - 33662698u < 186u)
                    throw Recomp.JumpError("FUN_0201A6E8", 33662882u, exitRet);
                uint exitLr = ctx.R14;
                Recomp.IndirectJump(ctx, exitRet);
                Recomp.TailJump(ctx, exitLr, returnAddr);
            }

            // The T bit follows bit 0 of the popped return address, as at L2.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (exitRet & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Entry R1 points to a block whose word 0 is a count and word 3 a pointer to that many
        /// 4-byte values; R0 is passed unchanged to every FUN_0201AA98 call. Returns 1 as soon as a
        /// call returns nonzero, else 0, including when the count is 0.
        /// </summary>
        public static void FUN_0201A7A4(RecompContext ctx)
        {
            Recomp.NoteEntry(33662884u);
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33662902u))
                    goto L0;
                if (Recomp.TakePendingResume(33662932u))
                    goto L1;
                if (Recomp.TakePendingResume(33662942u))
                    goto L2;
                if (Recomp.TakePendingResume(33662952u))
                    goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33662880u, 9, true);
            Recomp.NoteBlock(ctx, 33662884u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33662884u);
            // Pushes R3-R7 and LR as six words, then reserves 8 bytes whose address goes in R2 to
            // each FUN_0201AA98 call.
            uint sp = ctx.R13;
            uint frame = sp - 24;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R4);
            Memory.Write32(frame + 8, ctx.R5);
            Memory.Write32(frame + 12, ctx.R6);
            Memory.Write32(frame + 16, ctx.R7);
            Memory.Write32(frame + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = sp - 24;
            ctx.R13 = ctx.R13 - 8;
            // R6 and R7 hold the R1 and R0 arguments across calls; R5 is the index and R4 walks
            // the value pointer.
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R5 = 0u;
            ctx.R4 = Loads.Word(ctx.R6 + 12);
            // Comparing an unsigned count with 0 always sets C, so the branch to L3 is taken only
            // when the count is 0.
            uint count = ctx.R0;
            uint countZero = 0u;
            uint countDiff = count - countZero;
            ctx.Z = countDiff == 0;
            ctx.C = count >= countZero;
            ctx.V = (int)((count ^ countZero) & (count ^ countDiff)) < 0;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33662952u, true);
                goto L3;
            }

        // Builds a 32-bit value from four single bytes, byte 0 lowest, so the value need not be
        // word-aligned: bytes 0x78, 0x56, 0x34, 0x12 give 0x12345678.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33662880u, 5, true) + CPUTiming.FetchCycles(33662912u, 10, true);
            Recomp.NoteBlock(ctx, 33662902u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33662902u);
            ctx.R0 = Memory.Read8(ctx.R4 + 3);
            ctx.R3 = Memory.Read8(ctx.R4 + 1);
            ctx.R2 = ctx.R0 << 24;
            ctx.R0 = Memory.Read8(ctx.R4 + 2);
            ctx.R3 = ctx.R3 << 8;
            ctx.R1 = ctx.R0 << 16;
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R0;
            // R0 = the R0 argument received on entry, R1 = the assembled value, R2 = the 8-byte
            // stack slot.
            uint ctxArg = ctx.R7;
            uint ctxZero = 0u;
            uint ctxValue = ctxArg + ctxZero;
            ctx.N = (int)ctxValue < 0;
            ctx.Z = ctxValue == 0;
            ctx.C = ctxValue < ctxArg;
            ctx.V = (int)((ctxArg ^ ctxValue) & (ctxZero ^ ctxValue)) < 0;
            ctx.R0 = ctxValue;
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33663640u, true);
            // LR marks L1 with the Thumb bit; the active-call record lets an unwind resume there.
            ctx.R14 = 33662933u;
            Recomp.PushActiveCall(33662932u);
            Funcs.FUN_0201AA98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33662932u))
                return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33662912u, 2, true);
            uint callResult = ctx.R0;
            uint resultZero = 0u;
            uint resultDiff = callResult - resultZero;
            ctx.Z = resultDiff == 0;
            ctx.C = callResult >= resultZero;
            ctx.V = (int)((callResult ^ resultZero) & (callResult ^ resultDiff)) < 0;
            uint targetPc;
            // A zero result continues the scan at L2; any nonzero result returns 1 at once.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33662942u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33662912u, 3, true);
                ctx.R13 = ctx.R13 + 8;
                uint found = 1u;
                ctx.N = (int)found < 0;
                ctx.Z = found == 0;
                ctx.R0 = found;
                uint popSp = ctx.R13;
                uint popAddr = popSp;
                ctx.R3 = Memory.Read32(popAddr);
                ctx.R4 = Memory.Read32(popAddr + 4);
                ctx.R5 = Memory.Read32(popAddr + 8);
                ctx.R6 = Memory.Read32(popAddr + 12);
                ctx.R7 = Memory.Read32(popAddr + 16);
                uint popRet = Memory.Read32(popAddr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
                ctx.R13 = popSp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(popRet, (popRet & 1u) != 0u);
                // Same return handling as the first routine with this routine's labels; the span
                // checked for JumpError is 33662886 to 33662957.
                if ((popRet & 0xFFFFFFFEu) != returnAddr)
                {
                    targetPc = popRet & 0xFFFFFFFEu;
                    switch (targetPc)
                    {
                        case 33662902u:
                            goto L0;
                        case 33662942u:
                            goto L2;
                        case 33662952u:
                            goto L3;
                    }

                    if ((popRet & 0xFFFFFFFEu) - 33662886u < 72u)
                        throw Recomp.JumpError("FUN_0201A7A4", 33662940u, popRet);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, popRet);
                    Recomp.TailJump(ctx, savedLr, returnAddr);
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popRet & 1u) << 5, 0xFF);
                return;
            }

        // The count is reloaded from R6 on every pass, so a change to word 0 of the R1 block by
        // FUN_0201AA98 takes effect. Unsigned R5 < count loops: with count 3, indices 0, 1, 2 run
        // and R5 = 3 falls to L3.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33662912u, 1, true) + CPUTiming.FetchCycles(33662944u, 4, true);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R5 = ctx.R5 + 1u;
            ctx.R4 = ctx.R4 + 4u;
            uint nextIndex = ctx.R5;
            uint total = ctx.R0;
            uint indexDiff = nextIndex - total;
            ctx.C = nextIndex >= total;
            ctx.V = (int)((nextIndex ^ total) & (nextIndex ^ indexDiff)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33662902u, true);
                goto L0;
            }

        // Exit returning 0. A popped address equal to L3 repeats the pop on the next stacked
        // words; L0 and L2 are entered by goto; the caller's LR goes to L4.
        L3:
            uint exitRet;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33662944u, 3, true);
                uint notFound = 0u;
                ctx.N = (int)notFound < 0;
                ctx.Z = notFound == 0;
                ctx.R0 = notFound;
                ctx.R13 = ctx.R13 + 8;
                uint exitSp = ctx.R13;
                uint exitAddr = exitSp;
                ctx.R3 = Memory.Read32(exitAddr);
                ctx.R4 = Memory.Read32(exitAddr + 4);
                ctx.R5 = Memory.Read32(exitAddr + 8);
                ctx.R6 = Memory.Read32(exitAddr + 12);
                ctx.R7 = Memory.Read32(exitAddr + 16);
                exitRet = Memory.Read32(exitAddr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(exitAddr, 6, false);
                ctx.R13 = exitSp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(exitRet, (exitRet & 1u) != 0u);
                if ((exitRet & 0xFFFFFFFEu) == returnAddr)
                    goto L4;
                targetPc = exitRet & 0xFFFFFFFEu;
                switch (targetPc)
                {
                    case 33662902u:
                        goto L0;
                    case 33662942u:
                        goto L2;
                }
            } while (targetPc == 33662952u);

            // Unmatched addresses in this routine's span throw; others go to IndirectJump and
            // TailJump, after which control continues to the CPSR write at L4.
            if ((exitRet & 0xFFFFFFFEu) - 33662886u < 72u)
                throw Recomp.JumpError("FUN_0201A7A4", 33662956u, exitRet);
            uint exitLr = ctx.R14;
            Recomp.IndirectJump(ctx, exitRet);
            Recomp.TailJump(ctx, exitLr, returnAddr);
            L4:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (exitRet & 1u) << 5, 0xFF);
        }
    }
}
