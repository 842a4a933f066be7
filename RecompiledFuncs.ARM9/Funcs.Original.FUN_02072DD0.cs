/*
 * Walks up to nine four-byte entries from R0, stopping early at an entry whose whole word is zero.
 * For each entry it reads two words from the table at R1. The first, indexed by entry[0] and
 * shifted by the signed entry[3], picks one 0x30-byte record from the array at R2, but only when
 * the result is below the limit in R3. The second, indexed by entry[2], is written into that
 * record's word at entry[1]. When that write changes one of the first three words and the record's
 * first word is nonzero, FUN_0206A638 runs twice on the record, with R1 = 0 and then 1. The cycle
 * accounting and the resume handling follow the same pattern as the method's other blocks.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02072DD0(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02072DD0);
            // The caller's return address without its Thumb bit; it is checked against the popped
            // address on exit.
            uint v___savedMode = ctx.R14 & 0xFFFFFFFE;
            // Resume labels all follow the prologue, so a resumed run reuses the frame already on
            // the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02072DDE)) goto L_02072DDE;
                if (Recomp.TakePendingResume(0x02072E10)) goto L_02072E10;
                if (Recomp.TakePendingResume(0x02072E22)) goto L_02072E22;
                if (Recomp.TakePendingResume(0x02072E24)) goto L_02072E24;
                if (Recomp.TakePendingResume(0x02072E30)) goto L_02072E30;
                if (Recomp.TakePendingResume(0x02072E38)) goto L_02072E38;
                if (Recomp.TakePendingResume(0x02072E3C)) goto L_02072E3C;
                if (Recomp.TakePendingResume(0x02072E46)) goto L_02072E46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DC0, 7, true);
            Recomp.NoteBlock(ctx, 0x02072DD0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072DD0);
            // Saves R1–R7 and the return address in a 32-byte frame, lowest register at the lowest
            // address.
            var r13_orig = ctx.R13;
            var r13_t = r13_orig - 32;
            Memory.Write32(r13_t + 0, ctx.R1);
            Memory.Write32(r13_t + 4, ctx.R2);
            Memory.Write32(r13_t + 8, ctx.R3);
            Memory.Write32(r13_t + 12, ctx.R4);
            Memory.Write32(r13_t + 16, ctx.R5);
            Memory.Write32(r13_t + 20, ctx.R6);
            Memory.Write32(r13_t + 24, ctx.R7);
            Memory.Write32(r13_t + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_t, 8, true);
            ctx.R13 = r13_orig - 32;
            // R5 steps through entries, R7 keeps the table base and R6 is the entry counter;
            // [sp+0] receives the record array base (R2) and [sp+4] the limit (R3). The epilogue
            // later pops these slots back into R1 and R2.
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R1;
            Memory.Write32(ctx.R13 + 0, ctx.R2);
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            ctx.R6 = 0x0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02072E3C, true);
            // The loop test runs before the first entry, so an initial zero entry means no work.
            goto L_02072E3C;
            L_02072DDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DC0, 1, true) + CPUTiming.FetchCycles(0x02072DE0, 8, true);
            Recomp.NoteBlock(ctx, 0x02072DDE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072DDE);
            // Record index = table[entry[0]] + sbyte(entry[3]); e.g. table[entry[0]] = 5 and
            // entry[3] = 0xFF give index 4.
            ctx.R0 = 0x3;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R5);
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            var v___checkA = ctx.R1;
            var v___checkB = ctx.R0;
            // Unsigned compare against the limit: a negative sum wraps to a large value, so e.g. 1
            // + (−3) = 0xFFFFFFFE is skipped along with every index at or above the limit.
            ctx.C = v___checkA >= v___checkB;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072E38, true);
                goto L_02072E38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DE0, 8, true) + CPUTiming.FetchCycles(0x02072E00, 3, true);
            ctx.R2 = 0x30;
            // The record lies at base + index × 0x30; index 4 gives offset 192. The value to store
            // is table[entry[2]].
            var v___multTemp = ctx.R1 * ctx.R2;
            ctx.R2 = v___multTemp;
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = Memory.Read8(ctx.R5 + 2);
            ctx.R4 = ctx.R1 + ctx.R2;
            ctx.R2 = Memory.Read8(ctx.R5 + 1);
            ctx.R0 = ctx.R0 << 2;
            // R1 is cleared to act as the changed flag for this entry.
            ctx.R1 = 0x0;
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
            var v__checkByte = ctx.R2;
            var v__lit = 0x2;
            var v__sum = v__checkByte - v__lit;
            ctx.Z = v__sum == 0x0;
            ctx.C = v__checkByte >= v__lit;
            uint v__tmp;
            // The branch is taken for entry[1] above 2: those slots are stored unconditionally and
            // can never set the flag.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072E10, true);
                goto L_02072E10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E00, 4, true);
            ctx.R3 = ctx.R2 << 2;
            ctx.R3 = Loads.Word(ctx.R4 + ctx.R3);
            // A differing old value in the target slot sets the flag to 1.
            v__tmp = ctx.R0 - ctx.R3;
            ctx.Z = v__tmp == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072E10, true);
                goto L_02072E10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E00, 1, true);
            ctx.R1 = 0x1;
            L_02072E10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E00, 4, true);
            ctx.R2 = ctx.R2 << 2;
            // The new value is written on every path through here, changed or not.
            Memory.Write32(ctx.R4 + ctx.R2, ctx.R0);
            var v___checkCond = ctx.R1;
            ctx.Z = v___checkCond == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072E38, true);
                goto L_02072E38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E00, 3, true);
            // Reads the record's first word; the nonzero test is turned into 0 or 1 in R0 and
            // tested once more, so a zero first word skips the calls.
            ctx.R0 = Loads.Word(ctx.R4);
            var v___checkVal = ctx.R0;
            ctx.Z = v___checkVal == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072E22, true);
                goto L_02072E22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E00, 1, true) + CPUTiming.FetchCycles(0x02072E20, 1, true);
            ctx.R0 = 0x1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02072E24, true);
            goto L_02072E24;
            L_02072E22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E20, 1, true);
            ctx.R0 = 0x0;
            L_02072E24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E20, 2, true);
            var v___resCond = ctx.R0;
            ctx.Z = v___resCond == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072E38, true);
                goto L_02072E38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E20, 4, true);
            // Passes the record address in R0 and 0 in R1; adding zero only copies R4, and the
            // move that follows overwrites its flags.
            var v___res1 = ctx.R4;
            var v___res2 = 0x0u;
            var v___resSum = v___res1 + v___res2;
            ctx.C = v___resSum < v___res1;
            ctx.V = (int)((v___res1 ^ v___resSum) & (v___res2 ^ v___resSum)) < 0;
            ctx.R0 = v___resSum;
            var v___fn_res = 0x0u;
            ctx.N = (int)v___fn_res < 0;
            ctx.Z = v___fn_res == 0;
            ctx.R1 = v___fn_res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            // The return address has the low bit set so the callee returns in Thumb state.
            ctx.R14 = 0x02072E31;
            Recomp.PushActiveCall(0x02072E30);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            // An unwinding callee makes this method return at once unless this call site is the
            // resume point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072E30)) return;
            L_02072E30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E20, 4, true);
            // R4 still holds the record address, so only R0 and R1 need reloading; this call
            // passes 1.
            var v___gAcc = ctx.R4;
            var v___gMem = 0x0u;
            var v___sum = v___gAcc + v___gMem;
            ctx.C = v___sum < v___gAcc;
            ctx.V = (int)((v___gAcc ^ v___sum) & (v___gMem ^ v___sum)) < 0;
            ctx.R0 = v___sum;
            var v___fnV = 0x1u;
            ctx.N = (int)v___fnV < 0;
            ctx.Z = v___fnV == 0;
            ctx.R1 = v___fnV;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x02072E39;
            Recomp.PushActiveCall(0x02072E38);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072E38)) return;
            L_02072E38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E20, 2, true);
            // Advances to the next entry and bumps the counter that caps the walk.
            ctx.R5 = ctx.R5 + 4;
            ctx.R6 = ctx.R6 + 1;
            L_02072E3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E20, 2, true);
            var v___a = ctx.R6;
            var v___lit = 0x9;
            var v___tmp = v___a - v___lit;
            ctx.N = (int)v___tmp < 0;
            ctx.Z = v___tmp == 0;
            ctx.C = v___a >= v___lit;
            ctx.V = (int)((v___a ^ v___lit) & (v___a ^ v___tmp)) < 0;
            // N equal to V after subtracting 9 means the counter has reached nine, ending the
            // loop.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072E46, true);
                goto L_02072E46;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E40, 3, true);
            ctx.R0 = Loads.Word(ctx.R5);
            var v___word = ctx.R0;
            var v___zero = 0x0u;
            var v___diff = v___word - v___zero;
            ctx.N = (int)v___diff < 0;
            ctx.Z = v___diff == 0x0;
            ctx.C = v___word >= v___zero;
            ctx.V = (int)((v___word ^ v___zero) & (v___word ^ v___diff)) < 0;
            // A zero entry word ends the walk; any other value loops back to the body.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072DDE, true);
                goto L_02072DDE;
            }
            L_02072E46:
            uint v___val;
            // The do/while(false) wrapper gives the switch targets a way out through goto.
            do
            {
                Scheduler.Cycles += 0x1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072E40, 1, true);
                var v___weRd_addr = ctx.R13;
                var v___ldmAddr = v___weRd_addr;
                // Restores the eight saved words; the popped R1 and R2 are the table and record
                // bases kept in the frame, and the last word is the jump target.
                ctx.R1 = Memory.Read32(v___ldmAddr);
                ctx.R2 = Memory.Read32(v___ldmAddr + 4);
                ctx.R3 = Memory.Read32(v___ldmAddr + 8);
                ctx.R4 = Memory.Read32(v___ldmAddr + 12);
                ctx.R5 = Memory.Read32(v___ldmAddr + 16);
                ctx.R6 = Memory.Read32(v___ldmAddr + 20);
                ctx.R7 = Memory.Read32(v___ldmAddr + 24);
                v___val = Memory.Read32(v___ldmAddr + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v___ldmAddr, 8, false);
                ctx.R13 = v___weRd_addr + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(v___val, (v___val & 0x1) != 0);
                // The normal exit path: a match with the saved return address means a plain
                // return.
                if ((v___val & ~0x1u) == v___savedMode) goto L_AfterCall;
                // Targets inside the method are mapped back to their labels.
                switch (v___val & ~0x1u)
                {
                    case 0x02072DDE: goto L_02072DDE;
                    case 0x02072E10: goto L_02072E10;
                    case 0x02072E22: goto L_02072E22;
                    case 0x02072E24: goto L_02072E24;
                    case 0x02072E38: goto L_02072E38;
                    case 0x02072E3C: goto L_02072E3C;
                    case 0x02072E46: goto L_02072E46;
                }
                // Falling inside the method's range without hitting a label raises a jump error.
                if ((v___val & ~0x1u) >= 0x02072DD2 && (v___val & ~0x1u) < 0x02072E48)
                    throw Recomp.JumpError("FUN_02072DD0", 0x02072E46, v___val);
                var v___indRet = ctx.R14;
                // Outside targets go through IndirectJump and then TailJump with the caller's
                // saved address.
                Recomp.IndirectJump(ctx, v___val);
                Recomp.TailJump(ctx, v___indRet, v___savedMode);
            } while (false);
            L_AfterCall:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((v___val & 0x1) << 5), 0xFF);
        }
    }
}
