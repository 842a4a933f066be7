/*
 * Two routines run ARM code against an emulated register context. Each charges bus cycles to the
 * shared Cycles counter and services scheduled events when Cycles reaches NextEvent. FUN_02079B9C
 * scans four signed slot bytes at 0x0219F7F4 and looks up each valid slot in a table of 0x70-byte
 * entries at 0x021A0BCC. It returns 0 as soon as a counted entry passes its kind and flag checks;
 * otherwise it makes up to three calls and returns 1. FUN_02079C0C finds the first of six bytes at
 * 0x020EF9D4 that is at least its first argument, then stores two FUN_02073324 results into a
 * structure when a pointer field there is non-zero. Both keep their ARM stack frame in emulated
 * memory, leave through a popped return target, and can re-enter at one of their labels when a
 * resume is pending.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns its result in R0, either 0 or 1, and keeps R3 to R7 as it found them through the
        /// frame it pushes and pops.
        /// </summary>
        public static void FUN_02079B9C(RecompContext ctx)
        {
            NoteEntry(0x02079B9C);
            // The Thumb bit is cleared so the target popped at exit can be compared with it. A
            // match means an ordinary return to the caller.
            uint returnAddress = ctx.R14 & 0xfffffffe;
            // When a resume is pending, TakePendingResume selects the label whose address matches,
            // and control jumps straight there, skipping the prologue. The frame pushed on the
            // first entry is still in emulated memory at that point.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02079BAE)) goto L_02079BAE;
                if (TakePendingResume(0x02079BC0)) goto L_02079BC0;
                if (TakePendingResume(0x02079BDA)) goto L_02079BDA;
                if (TakePendingResume(0x02079BDC)) goto L_02079BDC;
                if (TakePendingResume(0x02079BF2)) goto L_02079BF2;
                if (TakePendingResume(0x02079BFA)) goto L_02079BFA;
                if (TakePendingResume(0x02079C00)) goto L_02079C00;
            }
            Cycles += FetchCycles(0x02079B80, 2, true) + FetchCycles(0x02079BA0, 7, true);
            NoteBlock(ctx, 0x02079B9C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02079B9C);
            uint entrySp = ctx.R13;
            // Six words go below the stack pointer: R3 to R7, then the link register at offset 20.
            // Both exits later pop that link slot as their return target.
            uint pushBase = entrySp - 0x18;
            Write32(pushBase, ctx.R3);
            Write32(pushBase + 4, ctx.R4);
            Write32(pushBase + 8, ctx.R5);
            Write32(pushBase + 12, ctx.R6);
            Write32(pushBase + 16, ctx.R7);
            Write32(pushBase + 20, ctx.R14);
            Cycles -= SequentialSaving(pushBase, 6, true);
            ctx.R13 = entrySp - 0x18;
            ctx.R3 = 0;
            // R3 becomes 0xFFFFFFFF, meaning no slot has been chosen yet. R0 gets the same value
            // so it can be compared with R3, and R1 gets it as the empty-slot marker.
            ctx.R3 = ~ctx.R3;
            // R4 counts the slots that pass the range checks. R5 is the loop index, which starts
            // at 0 and is tested first at L_02079BDC.
            ctx.R4 = 0;
            ctx.R5 = 0;
            Cycles += ReadWordCycles(0x02079C04);
            ctx.R7 = 0x0219F7F4;
            ctx.R0 = ctx.R3;
            ctx.R1 = ctx.R3;
            Cycles += JumpCycles(0x02079BDC, true);
            goto L_02079BDC;
            L_02079BAE:
            Cycles += FetchCycles(0x02079BA0, 3, true);
            NoteBlock(ctx, 0x02079BAE);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02079BAE);
            // The slot byte is sign-extended, so a byte of 0xFF becomes 0xFFFFFFFF. That value
            // equals R1, and the slot is skipped without being counted.
            ctx.R6 = (uint)(sbyte)Read8(ctx.R7 + ctx.R5);
            uint matchDiff = ctx.R6 - ctx.R1;
            ctx.Z = matchDiff == 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x02079BDA, true);
                goto L_02079BDA;
            }
            Cycles += FetchCycles(0x02079BA0, 2, true);
            uint slotLhs = ctx.R6;
            uint slotRhs = 0x20;
            uint slotDiff = slotLhs - slotRhs;
            ctx.N = (int)slotDiff < 0;
            ctx.V = (int)((slotLhs ^ slotRhs) & (slotLhs ^ slotDiff)) < 0;
            // This is a signed comparison with 32. When N equals V the slot is 32 or more and is
            // skipped. For example, 40 is skipped, while 5 goes on to be counted.
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(0x02079BDA, true);
                goto L_02079BDA;
            }
            Cycles += FetchCycles(0x02079BA0, 3, true);
            ctx.R4 = ctx.R4 + 1;
            // R3 still equals R0 only until the first slot is counted, so only that first slot
            // number is kept in R3. Later counted slots leave it unchanged.
            uint firstDiff = ctx.R3 - ctx.R0;
            ctx.Z = firstDiff == 0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x02079BC0, true);
            }
            else
            {
                Cycles += FetchCycles(0x02079BA0, 1, true);
                ctx.R3 = ctx.R6;
            }
            L_02079BC0:
            Cycles += FetchCycles(0x02079BC0, 7, true);
            ctx.R2 = 0x70;
            // The entry address is 0x021A0BCC plus slot times 0x70. For example, slot 5 gives an
            // offset of 0x230 and an entry at 0x021A0DFC.
            uint entryOffset = ctx.R6 * ctx.R2;
            ctx.R2 = entryOffset;
            Cycles += ReadWordCycles(0x02079C08);
            ctx.R6 = 0x021A0BCC;
            ctx.R6 = ctx.R6 + ctx.R2;
            ctx.R2 = Read8(ctx.R6 + 12);
            uint kindLhs = ctx.R2;
            uint kindRhs = 0xf;
            uint kindDiff = kindLhs - kindRhs;
            ctx.Z = kindDiff == 0;
            ctx.C = kindLhs >= kindRhs;
            ctx.V = (int)((kindLhs ^ kindRhs) & (kindLhs ^ kindDiff)) < 0;
            // When the byte at offset 12 of the entry equals 0xF, the slot is skipped.
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x02079BDA, true);
                goto L_02079BDA;
            }
            Cycles += FetchCycles(0x02079BC0, 4, true);
            ctx.R6 = Read8(ctx.R6 + 14);
            ctx.R2 = 3;
            uint flagBits = ctx.R2 & ctx.R6;
            ctx.Z = flagBits == 0;
            // If either of the low two bits of the byte at offset 14 is set, the slot is skipped.
            // With both bits clear, control falls through and returns 0 at once, ending the scan
            // even if slots remain.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x02079BDA, true);
                goto L_02079BDA;
            }
            Cycles += 1 + FetchCycles(0x02079BC0, 2, true);
            uint failResult = 0;
            ctx.N = (int)failResult < 0;
            ctx.Z = failResult == 0;
            // This is the early exit: R0 is 0, R3 to R7 are restored from the frame, and the stack
            // is released.
            ctx.R0 = failResult;
            uint failSp = ctx.R13;
            uint failBase = failSp;
            ctx.R3 = Read32(failBase);
            ctx.R4 = Read32(failBase + 4);
            ctx.R5 = Read32(failBase + 8);
            ctx.R6 = Read32(failBase + 12);
            ctx.R7 = Read32(failBase + 16);
            uint failTarget = Read32(failBase + 20);
            Cycles -= SequentialSaving(failBase, 6, false);
            ctx.R13 = failSp + 24;
            Cycles += JumpCycles(failTarget, (failTarget & 1) != 0);
            // A target equal to the caller's return address only updates the Thumb state bit from
            // bit 0 and then returns. A target that matches a label here jumps to that label. An
            // unmatched address within 0x6E bytes of the function start throws JumpError, and any
            // other address goes to IndirectJump and then TailJump.
            if ((failTarget & ~1u) != returnAddress)
            {
                switch (failTarget & ~1u)
                {
                    case 0x02079BAE: goto L_02079BAE;
                    case 0x02079BC0: goto L_02079BC0;
                    case 0x02079BDA: goto L_02079BDA;
                    case 0x02079BDC: goto L_02079BDC;
                    case 0x02079BFA: goto L_02079BFA;
                }
                if ((failTarget & ~1u) - 0x02079B9E < 0x6e) throw JumpError("FUN_02079B9C", 0x02079BD8, failTarget);
                uint failLink = ctx.R14;
                IndirectJump(ctx, failTarget);
                TailJump(ctx, failLink, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (failTarget & 1U) << 5, 255);
            return;
            L_02079BDA:
            Cycles += FetchCycles(0x02079BC0, 1, true);
            ctx.R5 = ctx.R5 + 1;
            L_02079BDC:
            Cycles += FetchCycles(0x02079BC0, 2, true);
            uint indexLhs = ctx.R5;
            uint indexRhs = 4;
            uint indexDiff = indexLhs - indexRhs;
            ctx.N = (int)indexDiff < 0;
            ctx.V = (int)((indexLhs ^ indexRhs) & (indexLhs ^ indexDiff)) < 0;
            // The loop runs while R5 is below 4 (signed), so slot indices 0 through 3 are read.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02079BAE, true);
                goto L_02079BAE;
            }
            Cycles += FetchCycles(0x02079BE0, 2, true);
            uint countLhs = ctx.R4;
            uint countRhs = 2;
            uint countDiff = countLhs - countRhs;
            ctx.N = (int)countDiff < 0;
            ctx.C = countLhs >= countRhs;
            ctx.V = (int)((countLhs ^ countRhs) & (countLhs ^ countDiff)) < 0;
            // With fewer than two counted slots, control skips the first two calls and goes
            // straight to the FUN_02062CD8 call. For example, slots {5, -1, 40, 7} count 5 and 7,
            // giving R4 = 2, so the calls run with R3 = 5.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02079BFA, true);
                goto L_02079BFA;
            }
            Cycles += FetchCycles(0x02079BE0, 7, true);
            ctx.R1 = 0x70;
            Cycles += ReadWordCycles(0x02079C08);
            ctx.R2 = 0x021A0BCC;
            // The first two arguments for FUN_02025A28 are set here: R1 is the address of the
            // first counted slot's entry, and R0 is 13.
            uint chosenOffset = ctx.R3 * ctx.R1;
            ctx.R1 = chosenOffset;
            ctx.R0 = 13;
            uint entryBase = ctx.R2;
            uint entryStride = ctx.R1;
            uint entryAddress = entryBase + entryStride;
            ctx.N = (int)entryAddress < 0;
            ctx.Z = entryAddress == 0;
            ctx.C = entryAddress < entryBase;
            ctx.V = (int)((entryBase ^ entryAddress) & (entryStride ^ entryAddress)) < 0;
            ctx.R1 = entryAddress;
            Cycles += JumpCycles(0x02025A28, true);
            // R14 gets the resume address with the Thumb bit set. If the callee leaves the
            // scheduler unwinding and TryResumeAt rejects this address, the function returns at
            // once and skips the rest.
            ctx.R14 = 0x02079BF3;
            PushActiveCall(0x02079BF2);
            Funcs.FUN_02025A28(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02079BF2)) return;
            L_02079BF2:
            Cycles += FetchCycles(0x02079BE0, 4, true);
            // The arguments for FUN_0205CEA8 are R0 = 0 and R1 = 0xde.
            ctx.R0 = 0;
            uint messageId = 0xde;
            ctx.N = (int)messageId < 0;
            ctx.Z = messageId == 0;
            ctx.R1 = messageId;
            Cycles += JumpCycles(0x0205CEA8, true);
            ctx.R14 = 0x02079BFB;
            PushActiveCall(0x02079BFA);
            Funcs.FUN_0205CEA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02079BFA)) return;
            L_02079BFA:
            Cycles += FetchCycles(0x02079BE0, 3, true);
            // This call with R0 = 0 is reached on every path that does not return 0, including the
            // path with fewer than two counted slots.
            uint clearValue = 0;
            ctx.N = (int)clearValue < 0;
            ctx.Z = clearValue == 0;
            ctx.R0 = clearValue;
            Cycles += JumpCycles(0x02062CD8, true);
            ctx.R14 = 0x02079C01;
            PushActiveCall(0x02079C00);
            Funcs.FUN_02062CD8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02079C00)) return;
            L_02079C00:
            Cycles += 1 + FetchCycles(0x02079C00, 2, true);
            // R0 is set to 1 as the result, and the frame is unwound the same way as on the early
            // exit.
            uint okResult = 1;
            ctx.N = (int)okResult < 0;
            ctx.Z = okResult == 0;
            ctx.R0 = okResult;
            uint exitSp = ctx.R13;
            uint exitBase = exitSp;
            ctx.R3 = Read32(exitBase);
            ctx.R4 = Read32(exitBase + 4);
            ctx.R5 = Read32(exitBase + 8);
            ctx.R6 = Read32(exitBase + 12);
            ctx.R7 = Read32(exitBase + 16);
            uint exitTarget = Read32(exitBase + 20);
            Cycles -= SequentialSaving(exitBase, 6, false);
            ctx.R13 = exitSp + 24;
            Cycles += JumpCycles(exitTarget, (exitTarget & 1) != 0);
            if ((exitTarget & ~1u) != returnAddress)
            {
                switch (exitTarget & ~1u)
                {
                    case 0x02079BAE: goto L_02079BAE;
                    case 0x02079BC0: goto L_02079BC0;
                    case 0x02079BDA: goto L_02079BDA;
                    case 0x02079BDC: goto L_02079BDC;
                    case 0x02079BFA: goto L_02079BFA;
                }
                if ((exitTarget & ~1u) - 0x02079B9E < 0x6e) throw JumpError("FUN_02079B9C", 0x02079C02, exitTarget);
                uint exitLink = ctx.R14;
                IndirectJump(ctx, exitTarget);
                TailJump(ctx, exitLink, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (exitTarget & 1U) << 5, 255);
        }

        /// <summary>
        /// R0 to R3 are all spilled to the stack on entry. R0 serves as the comparison value, and
        /// the stack copy of R1 is later passed by address.
        /// </summary>
        public static void FUN_02079C0C(RecompContext ctx)
        {
            NoteEntry(0x02079C0C);
            uint returnAddress = ctx.R14 & 0xfffffffe;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02079C18)) goto L_02079C18;
                if (TakePendingResume(0x02079C20)) goto L_02079C20;
                if (TakePendingResume(0x02079C24)) goto L_02079C24;
                if (TakePendingResume(0x02079C38)) goto L_02079C38;
                if (TakePendingResume(0x02079C3A)) goto L_02079C3A;
                if (TakePendingResume(0x02079C4E)) goto L_02079C4E;
                if (TakePendingResume(0x02079C5A)) goto L_02079C5A;
                if (TakePendingResume(0x02079C5C)) goto L_02079C5C;
            }
            Cycles += FetchCycles(0x02079C00, 6, true);
            NoteBlock(ctx, 0x02079C0C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02079C0C);
            uint argsSp = ctx.R13;
            // The four arguments are pushed first (16 bytes), then R4 and the link register below
            // them. Afterwards SP+8 holds the first argument and SP+12 the second, and the exit
            // drops the argument area by adding 16.
            uint argsBase = argsSp - 16;
            Write32(argsBase, ctx.R0);
            Write32(argsBase + 4, ctx.R1);
            Write32(argsBase + 8, ctx.R2);
            Write32(argsBase + 12, ctx.R3);
            Cycles -= SequentialSaving(argsBase, 4, true);
            ctx.R13 = argsSp - 16;
            uint saveSp = ctx.R13;
            uint saveBase = saveSp - 8;
            Write32(saveBase, ctx.R4);
            Write32(saveBase + 4, ctx.R14);
            Cycles -= SequentialSaving(saveBase, 2, true);
            ctx.R13 = saveSp - 8;
            ctx.R2 = 0;
            // R3 takes the first argument, which is compared with each table byte. R2 is the index
            // and starts at 0.
            ctx.R3 = Word(ctx.R13 + 8);
            Cycles += ReadWordCycles(0x02079C64);
            ctx.R1 = 0x020EF9D4;
            Cycles += JumpCycles(0x02079C20, true);
            goto L_02079C20;
            L_02079C18:
            Cycles += FetchCycles(0x02079C00, 3, true);
            NoteBlock(ctx, 0x02079C18);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02079C18);
            ctx.R0 = Read8(ctx.R1 + ctx.R2);
            uint limitValue = ctx.R3;
            uint slotValue = ctx.R0;
            uint slotDiff = limitValue - slotValue;
            ctx.N = (int)slotDiff < 0;
            ctx.Z = slotDiff == 0;
            ctx.V = (int)((limitValue ^ slotValue) & (limitValue ^ slotDiff)) < 0;
            // The loop stops at the first index whose table byte is at least the argument
            // (signed). For example, with bytes 10, 20, 30 and an argument of 25, it stops at R2 =
            // 2. If no byte qualifies, the loop ends with R2 = 6.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02079C24, true);
                goto L_02079C24;
            }
            Cycles += FetchCycles(0x02079C00, 1, true);
            ctx.R2 = ctx.R2 + 1;
            L_02079C20:
            Cycles += FetchCycles(0x02079C20, 2, true);
            uint indexValue = ctx.R2;
            uint indexLimit = 6;
            uint indexDiff = indexValue - indexLimit;
            ctx.N = (int)indexDiff < 0;
            ctx.V = (int)((indexValue ^ indexLimit) & (indexValue ^ indexDiff)) < 0;
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x02079C18, true);
                goto L_02079C18;
            }
            L_02079C24:
            Cycles += FetchCycles(0x02079C20, 8, true);
            Cycles += ReadWordCycles(0x02079C68);
            ctx.R0 = 0x0219E1EC;
            // The index overwrites the stack copy of the first argument. As a result, the SP+8
            // address passed to the first FUN_02073324 call points at the index.
            Write32(ctx.R13 + 8, ctx.R2);
            // R1 is loaded from the pointer stored at 0x0219E1EC. The word at offset 18 shifted
            // left by 4, which is 0x120, is then read from that structure.
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = 18;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = Word(ctx.R1 + ctx.R0);
            uint handlerValue = ctx.R0;
            ctx.Z = handlerValue == 0;
            // A zero word sets R0 to 0 and a non-zero word sets it to 1. The compare at L_02079C3A
            // turns this back into a branch, so both calls run only when the word at offset 0x120
            // is non-zero.
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x02079C38, true);
            }
            else
            {
                Cycles += FetchCycles(0x02079C20, 2, true);
                ctx.R0 = 1;
                Cycles += JumpCycles(0x02079C3A, true);
                goto L_02079C3A;
            }
            L_02079C38:
            Cycles += FetchCycles(0x02079C20, 1, true);
            ctx.R0 = 0;
            L_02079C3A:
            Cycles += FetchCycles(0x02079C20, 2, true);
            uint flagValue = ctx.R0;
            uint flagZero = 0;
            uint flagDiff = flagValue - flagZero;
            ctx.N = (int)flagDiff < 0;
            ctx.Z = flagDiff == 0;
            ctx.C = flagValue >= flagZero;
            ctx.V = (int)((flagValue ^ flagZero) & (flagValue ^ flagDiff)) < 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x02079C5C, true);
                goto L_02079C5C;
            }
            Cycles += FetchCycles(0x02079C20, 1, true) + FetchCycles(0x02079C40, 7, true);
            ctx.R0 = 18;
            ctx.R0 = ctx.R0 << 4;
            uint baseAddress = ctx.R1;
            uint fieldOffset = ctx.R0;
            uint fieldAddress = baseAddress + fieldOffset;
            ctx.N = (int)fieldAddress < 0;
            ctx.Z = fieldAddress == 0;
            ctx.C = fieldAddress < baseAddress;
            ctx.V = (int)((baseAddress ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0;
            // R4 holds R1 plus 0x120 across both calls. The results are therefore stored at
            // offsets 0x140 and 0x144 of the structure.
            ctx.R4 = fieldAddress;
            Cycles += ReadWordCycles(0x02079C6C);
            ctx.R1 = 0x02106064;
            Cycles += ReadWordCycles(0x02079C70);
            ctx.R2 = 0x02106074;
            // For the first call, R0 is the address of the index slot and R1 and R2 are two fixed
            // addresses.
            ctx.R0 = ctx.R13 + 8;
            Cycles += JumpCycles(0x02073324, true);
            ctx.R14 = 0x02079C4F;
            PushActiveCall(0x02079C4E);
            Funcs.FUN_02073324(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02079C4E)) return;
            L_02079C4E:
            Cycles += FetchCycles(0x02079C40, 6, true);
            Write32(ctx.R4 + 32, ctx.R0);
            Cycles += ReadWordCycles(0x02079C74);
            ctx.R1 = 0x02106060;
            Cycles += ReadWordCycles(0x02079C78);
            ctx.R2 = 0x02106078;
            // The second call receives the address of the stack copy of the second argument, along
            // with a different pair of fixed addresses.
            ctx.R0 = ctx.R13 + 12;
            Cycles += JumpCycles(0x02073324, true);
            ctx.R14 = 0x02079C5B;
            PushActiveCall(0x02079C5A);
            Funcs.FUN_02073324(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02079C5A)) return;
            L_02079C5A:
            Cycles += FetchCycles(0x02079C40, 1, true);
            Write32(ctx.R4 + 36, ctx.R0);
            L_02079C5C:
            Cycles += 2 + FetchCycles(0x02079C40, 2, true) + FetchCycles(0x02079C60, 2, true);
            uint popSp = ctx.R13;
            uint popBase = popSp;
            ctx.R4 = Read32(popBase);
            ctx.R13 = popSp + 4;
            uint linkSp = ctx.R13;
            uint linkBase = linkSp;
            ctx.R3 = Read32(linkBase);
            ctx.R13 = linkSp + 4;
            ctx.R13 = ctx.R13 + 16;
            uint exitTarget = ctx.R3;
            Cycles += JumpCycles(exitTarget, (exitTarget & 1) != 0);
            // The popped target is dispatched the same way as in FUN_02079B9C: a normal return, a
            // local label, JumpError, or an indirect tail jump.
            if ((exitTarget & ~1u) == returnAddress) goto L_Exit;
            switch (exitTarget & ~1u)
            {
                case 0x02079C18: goto L_02079C18;
                case 0x02079C20: goto L_02079C20;
                case 0x02079C24: goto L_02079C24;
                case 0x02079C38: goto L_02079C38;
                case 0x02079C3A: goto L_02079C3A;
                case 0x02079C5C: goto L_02079C5C;
            }
            if ((exitTarget & ~1u) - 0x02079C0E < 0x6e) throw JumpError("FUN_02079C0C", 0x02079C62, exitTarget);
            uint exitLink = ctx.R14;
            IndirectJump(ctx, exitTarget);
            TailJump(ctx, exitLink, returnAddress);
            L_Exit:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (exitTarget & 1U) << 5, 255);
        }
    }
}
