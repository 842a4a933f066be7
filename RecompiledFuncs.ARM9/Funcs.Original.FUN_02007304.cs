/*
 * Runs one ARM9 Thumb routine on the context, taking a structure pointer in R0 and a record
 * pointer from that structure's offset 48. It stages the structure words at offsets 8 and 40 in a
 * 12-byte stack frame, then calls FUN_02007254 with R0 pointing at the staged copy at SP+4, plus a
 * destination and a count. The byte the first call leaves at SP is split into a 7-bit count and a
 * flag bit. These choose which further calls run and which record fields are filled; a zero count
 * returns 1 at once. Any nonzero call result leaves through the shared epilogue with that value in
 * R0. Otherwise the staged word at SP+8 is written back to structure+40.
 */
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Function: FUN_02007304
        public static void FUN_02007304(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02007304);
            // Bit 0 only marks Thumb state, so it is cleared here to let both epilogues compare a
            // popped PC with the caller's address.
            uint returnAddress = ((uint)ctx.R14) & ~(uint)1;
            // When an unwound call is being resumed, this jumps straight to the label for the
            // address the pending resume names. Only these nine addresses can be resumed; with no
            // match, execution starts from the top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) { if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02007322)) goto resume_2007322; else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02007340)) goto program_0x02007340; else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02007350)) goto resume_2007350; else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200735E)) goto program_0x0200735E; else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02007364)) goto program_0x02007364; else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200737A)) goto program_0x0200737A; else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02007386)) goto resume_2007386; else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200739E)) goto program_0x0200739E; else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020073A6)) goto program_0x020073A6; }
            // The fetch cost is charged before the event check, so HandleEvents sees this block's
            // cycles.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007300, 0xE, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007320, 0x1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02007304);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02007304);
            // Pushes R4-R7 and LR as five words stored upward from SP-20, so LR lands at SP-4 and
            // the epilogue pops it as the return PC.
            uint prologueAddr = (uint)ctx.R13 - 0x14;
            Memory.Write32(prologueAddr, ctx.R4);
            Memory.Write32(prologueAddr + 4, ctx.R5);
            Memory.Write32(prologueAddr + 8, ctx.R6);
            Memory.Write32(prologueAddr + 12, ctx.R7);
            Memory.Write32(prologueAddr + 16, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(prologueAddr, 5, true);
            ctx.R13 = (uint)(ulong)(ctx.R13 - 0x14);
            // This second decrement opens the 12-byte local frame. SP+0 receives data from the
            // first call, and SP+4 and SP+8 hold copies of structure+8 and structure+40.
            ctx.R13 = (uint)(ulong)(ctx.R13 - 12);
            // R5 keeps the structure pointer and R4 the record pointer for the whole routine.
            // Later blocks rely on both still holding these after each call.
            ctx.R5 = ctx.R0;
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8);
            // R7 keeps SP+4 so the second call can reuse it as its first argument.
            ctx.R7 = ctx.R13 + 4;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40);
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // These flag writes mirror the flag-setting Thumb forms. The arguments end as R0 =
            // SP+4, R1 = SP, R2 = 1, and R6 is set to 1 for later masking and the early return.
            var tmpS1 = (ulong)ctx.R7 + 0;
            ctx.C = (tmpS1 >> 32) != 0;
            ctx.V = (int)(((ctx.R7 ^ (uint)tmpS1) & (0 ^ (uint)tmpS1)) & 0x80000000) != 0;
            ctx.R0 = (uint)tmpS1;
            ctx.R2 = 1;
            var tmpL1 = (long)(1);
            ctx.N = (int)tmpL1 < 0;
            ctx.Z = tmpL1 == 0;
            ctx.R6 = 1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007254, true);
            // The return address has bit 0 set, marking a Thumb return.
            ctx.R14 = 0x02007323;
            // PushActiveCall and PopActiveCall bracket the call. If the callee is unwinding and
            // this frame cannot resume at the label below, the routine returns at once without
            // running its epilogue.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02007322); Funcs.FUN_02007254(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02007322)) return;
            resume_2007322:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007320, 0x2, true);
            // A nonzero result from the first call skips all record updates and is returned
            // through the shared epilogue.
            ulong tmp1 = (ulong)ctx.R0 - (ulong)0x0;
            ulong tmpS2 = (ulong)ctx.R0 - (ulong)0x0;
            ctx.N = (int)tmp1 < 0;
            ctx.Z = (uint)tmp1 == 0;
            ctx.C = (tmpS2 >> 32) == 0;
            ctx.V = (int)(((ctx.R0 ^ (uint)0x0) & (ctx.R0 ^ (uint)tmp1)) & 0x80000000) != 0;
            if ((uint)tmp1 != 0) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020073A6, true);
                goto program_0x020073A6;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007320, 0xA, true);
            ctx.R1 = ctx.R13;
            // Example: a byte of 0x85 gives R2 = 5 (the low seven bits) and R1 = 1 (bit 7, via the
            // arithmetic shift and then the mask with R6). The byte is zero-extended, so the shift
            // never yields more than 1.
            ctx.R1 = Memory.Read8((uint)ctx.R1);
            ctx.R2 = 127;
            ctx.R2 &= ctx.R1;
            ctx.R1 = (uint)((int)ctx.R1 >> 7);
            ctx.R1 &= ctx.R6;
            Memory.Write32(ctx.R4 + 16, ctx.R2);
            Memory.Write32(ctx.R4 + 12, ctx.R1);
            // A zero count returns 1 at once through the early epilogue. The zero count and the
            // flag are still stored in the record.
            uint jumpReg1 = ctx.R2;
            ctx.Z = jumpReg1 == 0;
            if ((uint)jumpReg1 != 0) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007340, true);
                goto program_0x02007340;
            }
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007320, 0x3, true);
            // Frees the local frame and copies R6 (1) into R0 as the return value before R6 is
            // restored.
            ctx.R13 = (uint)(ulong)(ctx.R13 + 12);
            var tmp2 = (ulong)ctx.R6 + 0;
            ctx.N = (int)((uint)tmp2) < 0;
            ctx.Z = (uint)tmp2 == 0;
            ctx.C = (tmp2 >> 32) != 0;
            ctx.V = (int)(((ctx.R6 ^ (uint)tmp2) & (0 ^ (uint)tmp2)) & 0x80000000) != 0;
            ctx.R0 = (uint)tmp2;
            uint addrS1 = (uint)ctx.R13;
            ctx.R4 = Memory.Read32(addrS1);
            ctx.R5 = Memory.Read32(addrS1 + 4);
            ctx.R6 = Memory.Read32(addrS1 + 8);
            ctx.R7 = Memory.Read32(addrS1 + 12);
            uint nextPC = Memory.Read32(addrS1 + 16);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addrS1, 5, false);
            ctx.R13 = (uint)(ulong)(ctx.R13 + 20);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(nextPC, (nextPC & 1) != 0);
            // A popped address other than the caller's means the saved LR was changed. Known
            // labels in this routine continue there, any other address inside the routine's range
            // throws, and outside addresses go through IndirectJump and then TailJump.
            if ((nextPC & ~(uint)1) != returnAddress) {
                switch ((int)((uint)nextPC & ~(uint)1)) {
                    case 0x02007340: goto program_0x02007340;
                    case 0x0200735E: goto program_0x0200735E;
                    case 0x02007364: goto program_0x02007364;
                    case 0x0200737A: goto program_0x0200737A;
                    case 0x0200739E: goto program_0x0200739E;
                    case 0x020073A6: goto program_0x020073A6;
                    default: break;
                }
                if (((nextPC & ~(uint)1) >= 0x02007306) && ((nextPC & ~(uint)1) < 0x020073B0)) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02007304", 0x0200733E, nextPC);
                uint returnAddr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, nextPC);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddr, returnAddress);
            }
            // CPSR bit 5 (Thumb state) is taken from bit 0 of the return address.
            ctx.WriteCPSR(((uint)ctx.CPSR & ~(uint)0x20) | (uint)(((uint)nextPC & 1) << 5), 0xFF);
            return;
            // This is the nonzero-count path. A nonzero word at structure+52 skips the copy call
            // and only adds the count to the staged word at SP+8.
            program_0x02007340:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007340, 0x3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 52);
            jumpReg1 = ctx.R1;
            ctx.Z = jumpReg1 == 0;
            if ((uint)jumpReg1 != 0) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200735E, true);
                goto program_0x0200735E;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007340, 0x5, true);
            // Sets up the second call with R0 = SP+4 and R1 = record+20. R2 still holds the 7-bit
            // count from the byte split.
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R7;
            var tmp3 = (ulong)ctx.R1 + 20;
            ctx.N = (int)((uint)tmp3) < 0;
            ctx.Z = (uint)tmp3 == 0;
            ctx.C = (tmp3 >> 32) != 0;
            ctx.V = (int)(((ctx.R1 ^ (uint)tmp3) & (20 ^ (uint)tmp3)) & 0x80000000) != 0;
            ctx.R1 = (uint)tmp3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007254, true);
            ctx.R14 = 0x02007351;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02007350); Funcs.FUN_02007254(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02007350)) return;
            resume_2007350:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007340, 0x2, true);
            ulong tmp4 = (ulong)ctx.R0 - (ulong)0x0;
            ulong tmpS3 = (ulong)ctx.R0 - (ulong)0x0;
            ctx.N = (int)tmp4 < 0;
            ctx.Z = (uint)tmp4 == 0;
            ctx.C = (tmpS3 >> 32) == 0;
            ctx.V = (int)(((ctx.R0 ^ (uint)0x0) & (ctx.R0 ^ (uint)tmp4)) & 0x80000000) != 0;
            // A nonzero result from the second call is returned without touching the record
            // further.
            if ((uint)tmp4 != 0) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020073A6, true);
                goto program_0x020073A6;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007340, 0x5, true);
            // Writes a zero byte at record + 20 + count. For example, a count of 5 zeroes
            // record+25, just past the five bytes starting at record+20.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
            ctx.R2 = 0;
            ctx.R1 = ctx.R4 + ctx.R1;
            Memory.Write8(ctx.R1 + 20, (byte)ctx.R2);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007364, true);
            goto program_0x02007364;
            // Reached when structure+52 is nonzero. R2 is still the count, so a staged 0x100 with
            // count 5 becomes 0x105. R0 is still the zero result of the first call here.
            program_0x0200735E:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007340, 0x1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007360, 0x2, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R1 + ctx.R2;
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            program_0x02007364:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007360, 0x3, true);
            // The flag bit from the byte at SP picks the path. If clear, the record is filled from
            // the structure's own counter; if set, a third call reads two more bytes.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12);
            jumpReg1 = ctx.R1;
            ctx.Z = jumpReg1 == 0;
            if ((uint)jumpReg1 != 0) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200737A, true);
                goto program_0x0200737A;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007360, 0x8, true);
            // Record+0 gets structure+8, and record+4 gets the halfword at structure+38 widened to
            // a word. That halfword is then incremented and stored back as 16 bits, so 0xFFFF
            // wraps to 0. R0 is still zero on these paths, so the write-back that follows runs.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8);
            Memory.Write32(ctx.R4, ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 38);
            Memory.Write32(ctx.R4 + 4, ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 38);
            ctx.R1 = ctx.R1 + 1;
            Memory.Write16(ctx.R5 + 38, (ushort)ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200739E, true);
            goto program_0x0200739E;
            program_0x0200737A:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007360, 0x3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007380, 0x3, true);
            // Sets up the third call with R0 = SP+4, R1 = SP+2 and R2 = 2.
            ctx.R1 = ctx.R13;
            ctx.R0 = ctx.R13 + 4;
            var tmp6 = (ulong)ctx.R1 + 2;
            ctx.C = (tmp6 >> 32) != 0;
            ctx.V = (int)(((ctx.R1 ^ (uint)tmp6) & (2 ^ (uint)tmp6)) & 0x80000000) != 0;
            ctx.R1 = (uint)tmp6;
            var tmpL2 = (long)(2);
            ctx.N = (int)tmpL2 < 0;
            ctx.Z = tmpL2 == 0;
            ctx.R2 = 2;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02007254, true);
            ctx.R14 = 0x02007387;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02007386); Funcs.FUN_02007254(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02007386)) return;
            resume_2007386:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007380, 0x2, true);
            jumpReg1 = ctx.R0;
            ctx.Z = jumpReg1 == 0;
            // A nonzero result goes through the compare at 0x0200739E, which sends it to the
            // epilogue without the write-back.
            if ((uint)jumpReg1 != 0) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200739E, true);
                goto program_0x0200739E;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007380, 0xA, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8);
            Memory.Write32(ctx.R4, ctx.R1);
            ctx.R1 = ctx.R13;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 2);
            // Charges the word read that supplies the 0xFFF mask.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020073AC);
            // Only the low 12 bits of the halfword at SP+2 are kept; for example, 0xA123 becomes
            // 0x123. This goes to record+4 as a halfword, and record+6 and record+8 are zeroed.
            ctx.R1 = 0xFFF;
            ctx.R1 &= ctx.R2;
            Memory.Write16(ctx.R4 + 4, (ushort)ctx.R1);
            ctx.R1 = 0;
            Memory.Write16(ctx.R4 + 6, (ushort)ctx.R1);
            Memory.Write32(ctx.R4 + 8, ctx.R1);
            program_0x0200739E:;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02007380, 0x1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020073A0, 0x1, true);
            // Only a zero R0 writes the staged word at SP+8 back to structure+40. A nonzero R0 is
            // returned unchanged.
            ulong tmp7 = (ulong)ctx.R0 - (ulong)0x0;
            ulong tmpS4 = (ulong)ctx.R0 - (ulong)0x0;
            ctx.N = (int)tmp7 < 0;
            ctx.Z = (uint)tmp7 == 0;
            ctx.C = (tmpS4 >> 32) == 0;
            ctx.V = (int)(((ctx.R0 ^ (uint)0x0) & (ctx.R0 ^ (uint)tmp7)) & 0x80000000) != 0;
            if ((uint)tmp7 != 0) {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020073A6, true);
                goto program_0x020073A6;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020073A0, 0x2, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R5 + 40, ctx.R1);
            program_0x020073A6:;
            // Shared epilogue: frees the 12-byte frame and pops R4-R7 and the return PC, with R0
            // carrying the result.
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020073A0, 0x2, true);
            ctx.R13 = (uint)(ulong)(ctx.R13 + 12);
            uint epilogueAddr = ctx.R13;
            uint addrS2 = epilogueAddr;
            ctx.R4 = Memory.Read32(addrS2);
            ctx.R5 = Memory.Read32(addrS2 + 4);
            ctx.R6 = Memory.Read32(addrS2 + 8);
            ctx.R7 = Memory.Read32(addrS2 + 12);
            uint epilogueNextPC = Memory.Read32(addrS2 + 16);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addrS2, 5, false);
            ctx.R13 = (uint)(ulong)(epilogueAddr + 20);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(epilogueNextPC, (epilogueNextPC & 1) != 0);
            // Performs the same return-address check as the early exit, reporting its own site if
            // the check fails.
            if ((epilogueNextPC & ~(uint)1) != returnAddress) {
                switch ((int)((uint)epilogueNextPC & ~(uint)1)) {
                    case 0x02007340: goto program_0x02007340;
                    case 0x0200735E: goto program_0x0200735E;
                    case 0x02007364: goto program_0x02007364;
                    case 0x0200737A: goto program_0x0200737A;
                    case 0x0200739E: goto program_0x0200739E;
                    case 0x020073A6: goto program_0x020073A6;
                    default: break;
                }
                if (((epilogueNextPC & ~(uint)1) >= 0x02007306) && ((epilogueNextPC & ~(uint)1) < 0x020073B0)) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02007304", 0x020073A8, epilogueNextPC);
                uint epilogueReturnAddr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, epilogueNextPC);
                LibRecomp.ARM9.Recomp.TailJump(ctx, epilogueReturnAddr, returnAddress);
            }
            // The CPSR Thumb bit follows bit 0 of the popped address, as in the early exit.
            ctx.WriteCPSR(((uint)ctx.CPSR & ~(uint)0x20) | (uint)(((uint)epilogueNextPC & 1) << 5), 0xFF);
            return;
        }
    }
}
