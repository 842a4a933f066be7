/*
 * Walks a list of four-byte entries starting at R0, stopping after nine entries or at the first
 * entry whose whole word is zero. For each entry whose first byte is below the limit passed in R3,
 * it writes a value into one word of a 0x30-byte record chosen by that byte from the array at R2.
 * The value is the entry's signed fourth byte added to a word looked up by its third byte in the
 * table at R1. When the write changes one of a record's first three words and the record's first
 * word is nonzero, FUN_0206A638 is called on the record twice, with R1 = 0 and then 1. Registers
 * and flags live in the shared ctx, and every block charges its cycle cost to Scheduler.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02072D4C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02072D4C);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to tell a plain return from any other jump.
            uint v___savedMode = ctx.R14 & 0xFFFFFFFE;
            // Every resume target lies past the prologue, so a resumed run jumps straight to its
            // label without pushing a second frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02072D5A)) goto L_02072D5A;
                if (Recomp.TakePendingResume(0x02072D88)) goto L_02072D88;
                if (Recomp.TakePendingResume(0x02072DA2)) goto L_02072DA2;
                if (Recomp.TakePendingResume(0x02072DA4)) goto L_02072DA4;
                if (Recomp.TakePendingResume(0x02072DB0)) goto L_02072DB0;
                if (Recomp.TakePendingResume(0x02072DBE)) goto L_02072DBE;
                if (Recomp.TakePendingResume(0x02072DC2)) goto L_02072DC2;
                if (Recomp.TakePendingResume(0x02072DCC)) goto L_02072DCC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072D40, 7, true);
            Recomp.NoteBlock(ctx, 0x02072D4C);
            // Pending scheduler events run as soon as the accumulated cycles reach the next event
            // time; the loop head repeats this check on every entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072D4C);
            var r13_orig = ctx.R13;
            // Pushes R1–R7 and R14 as one block: eight words written upward from R13−32, so R1
            // lands lowest and the return address highest, with the sequential-transfer discount
            // subtracted afterwards.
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
            // R5 walks the entry list, R4 keeps the record array base and R7 counts entries; the
            // table base goes to [sp+0] and the limit to [sp+4]. R1 is written back into the slot
            // that already holds it, so the epilogue still restores R1 unchanged.
            ctx.R5 = ctx.R0;
            Memory.Write32(ctx.R13 + 0, ctx.R1);
            ctx.R4 = ctx.R2;
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            ctx.R7 = 0x0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02072DC2, true);
            // Entering through the loop test means a list whose first word is zero does no work.
            goto L_02072DC2;
            L_02072D5A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072D40, 3, true) + CPUTiming.FetchCycles(0x02072D60, 1, true);
            Recomp.NoteBlock(ctx, 0x02072D5A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072D5A);
            ctx.R1 = Memory.Read8(ctx.R5);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // Unsigned compare: an entry whose first byte is at or above the limit is skipped
            // entirely, with no write and no call.
            ctx.C = ctx.R1 >= ctx.R0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072DBE, true);
                goto L_02072DBE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072D60, 14, true);
            // Value = sbyte(entry[3]) + table[entry[2]]; e.g. entry[2] = 1 and entry[3] = 0xFE
            // read table[1]; if that holds 10, the value is 10 + (−2) = 8.
            ctx.R2 = Memory.Read8(ctx.R5 + 2);
            ctx.R0 = 0x3;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.R3 = ctx.R2 << 2;
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
            ctx.R3 = Memory.Read8(ctx.R5 + 1);
            ctx.R0 = ctx.R0 + ctx.R2;
            // Record address = R4 + entry[0] × 0x30; with entry[0] = 2 the record starts 96 bytes
            // into the array.
            ctx.R2 = 0x30;
            var v___tempResult = ctx.R1 * ctx.R2;
            ctx.R2 = v___tempResult;
            ctx.R1 = ctx.R4 + ctx.R2;
            // R2 serves as a changed flag: it stays 0 unless the compare below finds a different
            // old value.
            ctx.R2 = 0x0;
            var v__checkByte = ctx.R3;
            var v__lit = 0x2;
            var v__sum = v__checkByte - v__lit;
            ctx.Z = v__sum == 0x0;
            ctx.C = v__checkByte >= v__lit;
            uint v__tmp;
            // The compare with 2 followed by this test branches when entry[1] > 2, so words past
            // index 2 are written without any compare and never lead to the calls.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072D88, true);
                goto L_02072D88;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072D60, 1, true) + CPUTiming.FetchCycles(0x02072D80, 3, true);
            ctx.R6 = ctx.R3 << 2;
            ctx.R6 = Loads.Word(ctx.R1 + ctx.R6);
            // Compares the new value with the record word at entry[1] × 4; equal leaves the flag
            // at 0.
            v__tmp = ctx.R0 - ctx.R6;
            ctx.Z = v__tmp == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072D88, true);
                goto L_02072D88;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072D80, 1, true);
            ctx.R2 = 0x1;
            L_02072D88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072D80, 4, true);
            ctx.R3 = ctx.R3 << 2;
            // The store is reached on every path, whether or not the value differs.
            Memory.Write32(ctx.R1 + ctx.R3, ctx.R0);
            var v___tempFun = ctx.R2;
            ctx.Z = v___tempFun == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072DBE, true);
                goto L_02072DBE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072D80, 7, true);
            // entry[0] is reloaded and the record offset recomputed because R1 and R2 were
            // overwritten above; the record's first word is then read.
            ctx.R1 = Memory.Read8(ctx.R5);
            ctx.R0 = 0x30;
            ctx.R2 = ctx.R1;
            var v___multTemp = ctx.R0 * ctx.R2;
            ctx.R2 = v___multTemp;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R2);
            var v___cmpVal = ctx.R0;
            ctx.Z = v___cmpVal == 0x0;
            // A zero first word yields 0 and a nonzero one yields 1, and that 0 or 1 is tested
            // again; only a nonzero first word goes on to the calls.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072DA2, true);
                goto L_02072DA2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072D80, 1, true) + CPUTiming.FetchCycles(0x02072DA0, 1, true);
            ctx.R0 = 0x1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02072DA4, true);
            goto L_02072DA4;
            L_02072DA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DA0, 1, true);
            ctx.R0 = 0x0;
            L_02072DA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DA0, 2, true);
            var v___fnArg = ctx.R0;
            ctx.Z = v___fnArg == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072DBE, true);
                goto L_02072DBE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DA0, 4, true);
            // R0 = record address, R1 = 0; the flags from the add are overwritten at once by the
            // move into R1.
            var v___fnAcc = ctx.R4;
            var v___fnMemVal = ctx.R2;
            var v___fnSum = v___fnAcc + v___fnMemVal;
            ctx.C = v___fnSum < v___fnAcc;
            ctx.V = (int)((v___fnAcc ^ v___fnSum) & (v___fnMemVal ^ v___fnSum)) < 0;
            ctx.R0 = v___fnSum;
            var v___fnVal = 0x0u;
            ctx.N = (int)v___fnVal < 0;
            ctx.Z = v___fnVal == 0;
            ctx.R1 = v___fnVal;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            // The return address carries the low bit set to mark Thumb state for the callee.
            ctx.R14 = 0x02072DB1;
            Recomp.PushActiveCall(0x02072DB0);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not where execution resumes, the method
            // returns at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072DB0)) return;
            L_02072DB0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DA0, 7, true);
            // The record address is recomputed because the callee may change R0–R3 under the ARM
            // call standard; the second call passes R1 = 1.
            ctx.R1 = Memory.Read8(ctx.R5);
            ctx.R0 = 0x30;
            var v_hkOpR9e = ctx.R1 * ctx.R0;
            ctx.R0 = v_hkOpR9e;
            var v_hkGAccO91 = ctx.R4;
            var v_hkMemVDO7b = ctx.R0;
            var v_hkAluRzUV7 = v_hkGAccO91 + v_hkMemVDO7b;
            ctx.C = v_hkAluRzUV7 < v_hkGAccO91;
            ctx.V = (int)((v_hkGAccO91 ^ v_hkAluRzUV7) & (v_hkMemVDO7b ^ v_hkAluRzUV7)) < 0;
            ctx.R0 = v_hkAluRzUV7;
            var v_hkValZTMb1 = 0x1u;
            ctx.N = (int)v_hkValZTMb1 < 0;
            ctx.Z = v_hkValZTMb1 == 0;
            ctx.R1 = v_hkValZTMb1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x02072DBF;
            Recomp.PushActiveCall(0x02072DBE);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072DBE)) return;
            L_02072DBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DA0, 1, true) + CPUTiming.FetchCycles(0x02072DC0, 1, true);
            // Moves to the next four-byte entry and counts it.
            ctx.R5 = ctx.R5 + 4;
            ctx.R7 = ctx.R7 + 1;
            L_02072DC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DC0, 2, true);
            var v___a = ctx.R7;
            var v___lit = 0x9;
            var v___tmp = v___a - v___lit;
            ctx.N = (int)v___tmp < 0;
            ctx.Z = v___tmp == 0;
            ctx.C = v___a >= v___lit;
            ctx.V = (int)((v___a ^ v___lit) & (v___a ^ v___tmp)) < 0;
            // Signed compare: N == V means R7 ≥ 9, so at most nine entries are visited.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072DCC, true);
                goto L_02072DCC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DC0, 3, true);
            ctx.R0 = Loads.Word(ctx.R5);
            var v___word = ctx.R0;
            var v___zero = 0x0u;
            var v___diff = v___word - v___zero;
            ctx.N = (int)v___diff < 0;
            ctx.Z = v___diff == 0x0;
            ctx.C = v___word >= v___zero;
            ctx.V = (int)((v___word ^ v___zero) & (v___word ^ v___diff)) < 0;
            // A nonzero entry word continues the loop; a zero word ends it early.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072D5A, true);
                goto L_02072D5A;
            }
            L_02072DCC:
            uint v___val;
            // The epilogue sits in a one-pass block so the switch below can leave it with goto.
            do
            {
                Scheduler.Cycles += 0x1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072DC0, 1, true);
                var v___weRd_addr = ctx.R13;
                var v___ldmAddr = v___weRd_addr;
                // Pops the eight words pushed at entry; the last one becomes the jump target, and
                // the stack pointer moves back up by 32.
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
                // The usual case: the popped address matches the caller's return address, so the
                // method returns normally.
                if ((v___val & ~0x1u) == v___savedMode) goto L_AfterCall;
                // A popped address inside this method resumes at the matching label.
                switch (v___val & ~0x1u)
                {
                    case 0x02072D5A: goto L_02072D5A;
                    case 0x02072D88: goto L_02072D88;
                    case 0x02072DA2: goto L_02072DA2;
                    case 0x02072DA4: goto L_02072DA4;
                    case 0x02072DBE: goto L_02072DBE;
                    case 0x02072DC2: goto L_02072DC2;
                    case 0x02072DCC: goto L_02072DCC;
                }
                // An address inside the method's range that matches no label is reported as a jump
                // error instead of being followed.
                if ((v___val & ~0x1u) >= 0x02072D4E && (v___val & ~0x1u) < 0x02072DCE)
                    throw Recomp.JumpError("FUN_02072D4C", 0x02072DCC, v___val);
                var v___indRet = ctx.R14;
                // Any other target is followed as an indirect jump, then TailJump settles the
                // return against the caller's saved address.
                Recomp.IndirectJump(ctx, v___val);
                Recomp.TailJump(ctx, v___indRet, v___savedMode);
            } while (false);
            L_AfterCall:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((v___val & 0x1) << 5), 0xFF);
        }
    }
}
