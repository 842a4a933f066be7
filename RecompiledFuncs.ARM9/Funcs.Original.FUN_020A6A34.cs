/*
 * Runs a guest ARM9 Thumb routine against the register file in ctx. It takes an object pointer in
 * r0 and uses the word at offset 0x28 to get a record from FUN_020B0034. It then branches on the
 * record's first word. For most matching constants it builds a two-word pair (0x05000002 plus a
 * value) in a 0x20-byte stack area, passes the object and the pair's address to FUN_020B0008, then
 * passes the pair to FUN_020A414C. Each call site is wrapped in PushActiveCall/PopActiveCall, so
 * an unwind can later resume at the matching label through the pending-resume tests at entry. The
 * exit pops the saved registers and either returns to the caller or dispatches the popped address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads r0 as the object pointer and leaves the result in r0. The result is 1 on every
        /// path through 0x020A6AFA. When FUN_020A6288 returns zero, the result is whatever
        /// FUN_020A5B64 leaves in r0.
        /// </summary>
        public static void FUN_020A6A34(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A6A34);
            // Holds the caller's return address with the Thumb bit cleared. The exit compares the
            // popped address against it to tell a plain return from a jump elsewhere.
            uint lr_tail = ctx.R14 & 0xFFFFFFFE;
            // On re-entry after an unwind, control skips the prologue and jumps straight to the
            // call-return or block label that Recomp recorded. Each TakePendingResume test checks
            // one site, in address order.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A6A40)) goto l_020A6A40;
                if (Recomp.TakePendingResume(0x020A6A56)) goto l_020A6A56;
                if (Recomp.TakePendingResume(0x020A6A5E)) goto l_020A6A5E;
                if (Recomp.TakePendingResume(0x020A6A78)) goto l_020A6A78;
                if (Recomp.TakePendingResume(0x020A6A88)) goto l_020A6A88;
                if (Recomp.TakePendingResume(0x020A6A8A)) goto l_020A6A8A;
                if (Recomp.TakePendingResume(0x020A6A8C)) goto l_020A6A8C;
                if (Recomp.TakePendingResume(0x020A6A9C)) goto l_020A6A9C;
                if (Recomp.TakePendingResume(0x020A6AA2)) goto l_020A6AA2;
                if (Recomp.TakePendingResume(0x020A6AA6)) goto l_020A6AA6;
                if (Recomp.TakePendingResume(0x020A6AAC)) goto l_020A6AAC;
                if (Recomp.TakePendingResume(0x020A6AB4)) goto l_020A6AB4;
                if (Recomp.TakePendingResume(0x020A6AB6)) goto l_020A6AB6;
                if (Recomp.TakePendingResume(0x020A6AC2)) goto l_020A6AC2;
                if (Recomp.TakePendingResume(0x020A6AC4)) goto l_020A6AC4;
                if (Recomp.TakePendingResume(0x020A6ACE)) goto l_020A6ACE;
                if (Recomp.TakePendingResume(0x020A6AD4)) goto l_020A6AD4;
                if (Recomp.TakePendingResume(0x020A6AD6)) goto l_020A6AD6;
                if (Recomp.TakePendingResume(0x020A6ADA)) goto l_020A6ADA;
                if (Recomp.TakePendingResume(0x020A6ADC)) goto l_020A6ADC;
                if (Recomp.TakePendingResume(0x020A6AE6)) goto l_020A6AE6;
                if (Recomp.TakePendingResume(0x020A6AF2)) goto l_020A6AF2;
                if (Recomp.TakePendingResume(0x020A6AFA)) goto l_020A6AFA;
                if (Recomp.TakePendingResume(0x020A6AFC)) goto l_020A6AFC;
            }
            // Charges fetch time for the entry block, then lets the scheduler run any event that
            // is now due before the first instruction executes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A20, 6, true);
            Recomp.NoteBlock(ctx, 0x020A6A34);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A6A34);
            // stmdb sp!, { r4, r5, r6, lr }
            {
                // Pushes r4, r5, r6 and lr as four words at sp-0x10, lowest register at the lowest
                // address. It then drops sp a further 0x20 for locals, so the frame is 0x30 bytes.
                // Pairs are built at sp, sp+8, sp+0x10 and sp+0x18.
                uint nsp = ctx.R13;
                uint ea = nsp - 0x10;
                Memory.Write32(ea, ctx.R4);
                Memory.Write32(ea + 0x4, ctx.R5);
                Memory.Write32(ea + 0x8, ctx.R6);
                Memory.Write32(ea + 0xC, ctx.R14);
                // Four sequential stores cost less than four separate ones, so the saving is
                // subtracted after the writes have been charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
                ctx.R13 = nsp - 0x10;
                ctx.R13 = ctx.R13 - 0x20;
            }
            // movs r5, r0
            {
                // Copies the object pointer into r5, which survives every call below and is passed
                // again as r0 to FUN_020B0008 and FUN_020A5B64. Adding zero makes N and Z reflect
                // r0.
                uint tmp = ctx.R0;
                uint add = 0;
                uint res = tmp + add;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < tmp;
                ctx.V = (int)((tmp ^ res) & (add ^ res)) < 0;
                ctx.R5 = res;
            }
            // ldr r1, [r5, #0x28]
            ctx.R1 = Word(ctx.R5 + 0x28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
            // Return address with bit 0 set, so the callee comes back in Thumb state to the label
            // right after this call.
            ctx.R14 = 0x020A6A41;
            Recomp.PushActiveCall(0x020A6A40);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that is not resumed here, the method returns at
            // once. A later call with a pending resume for 0x020A6A40 lands on the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6A40)) return;
            l_020A6A40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A40, 4, true);
            // ldr r1, [r0, #0]
            ctx.R1 = Word(ctx.R0);
            // Charges the literal-pool read behind the constant load on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6B00);
            // ldr r4, =0x05000004
            ctx.R4 = (uint)0x05000004;
            {
                uint tmp = ctx.R1;
                uint val = ctx.R4;
                // Computes cmp r1, r4 as tmp + ~val + 1. V is set when the operands differ in sign
                // and the result's sign differs from tmp.
                uint res = tmp + (~val) + 1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.V = (int)((tmp ^ val) & (tmp ^ res)) < 0;
            }
            // Signed greater-than: first words above 0x05000004 go to the 0x08000010 test.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6A5E, true);
                goto l_020A6A5E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A40, 3, true);
            // sub r2, r4, #2
            ctx.R2 = ctx.R4 - 2;
            {
                uint tmp = ctx.R1;
                uint val = ctx.R2;
                uint res = tmp + (~val) + 1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.V = (int)((tmp ^ val) & (tmp ^ res)) < 0;
            }
            // Signed less-than: first words below 0x05000002 go to the 0x01000008 test.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6A56, true);
                goto l_020A6A56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A40, 1, true);
            // A first word of exactly 0x05000002 joins the path at 0x020A6AB6.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AB6, true);
                goto l_020A6AB6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A40, 2, true);
            {
                // Only Z is refreshed here. 0x05000004 also goes to 0x020A6AB6, so of
                // 0x05000002..0x05000004 only 0x05000003 reaches the default path at 0x020A6AF2.
                uint val = ctx.R1 - ctx.R4;
                ctx.Z = val == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AB6, true);
                goto l_020A6AB6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AF2, true);
            goto l_020A6AF2;
            l_020A6A56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A40, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6B04);
            // ldr r2, =0x01000008
            ctx.R2 = (uint)0x01000008;
            {
                // Below 0x05000002, only exactly 0x01000008 gets its own path; any other value
                // takes the default at 0x020A6AF2.
                uint val = ctx.R1 - ctx.R2;
                ctx.Z = val == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6ADC, true);
                goto l_020A6ADC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AF2, true);
            goto l_020A6AF2;
            l_020A6A5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A40, 1, true) + CPUTiming.FetchCycles(0x020A6A60, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6B08);
            // ldr r2, =0x08000010
            ctx.R2 = (uint)0x08000010;
            {
                uint val = ctx.R1 - ctx.R2;
                ctx.Z = val == 0;
            }
            // Above 0x05000004, only exactly 0x08000010 continues; any other value takes the
            // default path.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AF2, true);
                goto l_020A6AF2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A60, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6B0C);
            // ldr r1, =0x01000001
            ctx.R1 = (uint)0x01000001;
            // Builds the pair {0x01000001, 0} at sp+0x18 and keeps its address in r6. It then
            // calls FUN_020A6288 with r0 = the record's second word plus 0x1C and r1 = the pair's
            // address.
            ctx.R6 = ctx.R13 + 0x18;
            Memory.Write32(ctx.R13 + 24, ctx.R1);
            ctx.R1 = (uint)0;
            Memory.Write32(ctx.R13 + 28, ctx.R1);
            ctx.R0 = Word(ctx.R0 + 0x4);
            ctx.R1 = ctx.R6;
            {
                uint tmp = ctx.R0;
                uint val = (uint)0x1C;
                uint res = tmp + val;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < tmp;
                ctx.V = (int)((tmp ^ res) & (val ^ res)) < 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6288, true);
            ctx.R14 = 0x020A6A79;
            Recomp.PushActiveCall(0x020A6A78);
            Funcs.FUN_020A6288(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6A78)) return;
            l_020A6A78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A60, 2, true);
            {
                uint val = ctx.R0;
                ctx.Z = val == 0;
            }
            // A zero return from FUN_020A6288 goes to 0x020A6AA6, which calls FUN_020A5B64 instead
            // of FUN_020B0008.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AA6, true);
                goto l_020A6AA6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A60, 2, true) + CPUTiming.FetchCycles(0x020A6A80, 1, true);
            // ldr r0, [r13, #0x18]
            ctx.R0 = Word(ctx.R13 + 0x18);
            {
                // Compares the pair's first word, as FUN_020A6288 left it, with 0x05000004 still
                // held in r4. Only on a match is the pair's second word passed through
                // FUN_020189D8 first.
                uint tmp = ctx.R0;
                uint val = ctx.R4;
                uint res = tmp + (~val) + 1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = tmp >= val;
                ctx.V = (int)((tmp ^ val) & (tmp ^ res)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6A8A, true);
                goto l_020A6A8A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A80, 3, true);
            // ldr r0, [r13, #0x1c]
            ctx.R0 = Word(ctx.R13 + 0x1C);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
            ctx.R14 = 0x020A6A89;
            Recomp.PushActiveCall(0x020A6A88);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6A88)) return;
            l_020A6A88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A80, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6A8C, true);
            goto l_020A6A8C;
            // The first word was not 0x05000004, so the pair's second word is used unchanged.
            l_020A6A8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A80, 1, true);
            // ldr r0, [r13, #0x1c]
            ctx.R0 = Word(ctx.R13 + 0x1C);
            l_020A6A8C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A80, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6B10);
            // ldr r1, =0x05000002
            ctx.R1 = (uint)0x05000002;
            // Stores a second pair {0x05000002, r0} at sp+0x10 and calls FUN_020B0008 with the
            // object and that pair's address. r4 keeps the address for the FUN_020A414C call that
            // follows.
            ctx.R4 = ctx.R13 + 0x10;
            Memory.Write32(ctx.R13 + 16, ctx.R1);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R5;
            {
                uint tmp = ctx.R4;
                uint val = (uint)0;
                uint res = tmp + val;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < tmp;
                ctx.V = (int)((tmp ^ res) & (val ^ res)) < 0;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            ctx.R14 = 0x020A6A9D;
            Recomp.PushActiveCall(0x020A6A9C);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6A9C)) return;
            l_020A6A9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6A80, 2, true) + CPUTiming.FetchCycles(0x020A6AA0, 1, true);
            {
                uint tmp = ctx.R4;
                uint val = (uint)0;
                uint res = tmp + val;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < tmp;
                ctx.V = (int)((tmp ^ res) & (val ^ res)) < 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A6AA3;
            Recomp.PushActiveCall(0x020A6AA2);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6AA2)) return;
            l_020A6AA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AA0, 2, true);
            // add r0, r13, #0x18
            ctx.R0 = ctx.R13 + 0x18;
            // r0 was just set to sp+0x18, so the shared call at 0x020A6AD6 also runs FUN_020A414C
            // on the first pair before returning 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AD6, true);
            goto l_020A6AD6;
            l_020A6AA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AA0, 3, true);
            {
                // r6 still holds sp+0x18, the pair address given to FUN_020A6288.
                uint tmp = ctx.R6;
                uint val = (uint)0;
                uint res = tmp + val;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < tmp;
                ctx.V = (int)((tmp ^ res) & (val ^ res)) < 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A6AAD;
            Recomp.PushActiveCall(0x020A6AAC);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6AAC)) return;
            l_020A6AAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AA0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6B14);
            // ldr r1, =0x0210938E
            ctx.R1 = (uint)0x0210938E;
            {
                // Calls FUN_020A5B64 with the object and the fixed value 0x0210938E. The branch
                // after it skips the movs r0, #1 at 0x020A6AFA, so this path returns
                // FUN_020A5B64's r0.
                uint tmp = ctx.R5;
                uint val = (uint)0;
                uint res = tmp + val;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < tmp;
                ctx.V = (int)((tmp ^ res) & (val ^ res)) < 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
            ctx.R14 = 0x020A6AB5;
            Recomp.PushActiveCall(0x020A6AB4);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6AB4)) return;
            l_020A6AB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AA0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AFC, true);
            goto l_020A6AFC;
            l_020A6AB6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AA0, 4, true);
            // r1 is 0x05000002 or 0x05000004 here, and r0 becomes the record's second word. Only
            // for 0x05000004 is that word first passed through FUN_020189D8, whose r0 replaces it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6B00);
            // ldr r2, =0x05000004
            ctx.R2 = (uint)0x05000004;
            // ldr r0, [r0, #4]
            ctx.R0 = Word(ctx.R0 + 0x4);
            {
                uint tmp = ctx.R1;
                uint val = ctx.R2;
                uint res = tmp + (~val) + 1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = tmp >= val;
                ctx.V = (int)((tmp ^ val) & (tmp ^ res)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AC4, true);
                goto l_020A6AC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AA0, 1, true) + CPUTiming.FetchCycles(0x020A6AC0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
            ctx.R14 = 0x020A6AC3;
            Recomp.PushActiveCall(0x020A6AC2);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6AC2)) return;
            l_020A6AC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AC0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AC4, true);
            l_020A6AC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AC0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6B10);
            // ldr r1, =0x05000002
            ctx.R1 = (uint)0x05000002;
            // Builds {0x05000002, r0} at sp+8 and falls into the shared call block with r4 = sp+8.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            ctx.R0 = ctx.R5;
            // add r4, r13, #8
            ctx.R4 = ctx.R13 + 0x8;
            l_020A6ACE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AC0, 3, true);
            // 0x020A6ACE is also reached by a branch back from 0x020A6AE6, so the block is noted
            // and due events are handled here, as at entry.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A6ACE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A6ACE);
            {
                // Shared tail: FUN_020B0008(object, r4), then FUN_020A414C(r4), then return 1. r4
                // is whichever pair address the incoming path set.
                uint tmp = ctx.R4;
                uint val = (uint)0;
                uint res = tmp + val;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < tmp;
                ctx.V = (int)((tmp ^ res) & (val ^ res)) < 0;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            ctx.R14 = 0x020A6AD5;
            Recomp.PushActiveCall(0x020A6AD4);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6AD4)) return;
            l_020A6AD4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AC0, 1, true);
            {
                uint tmp = ctx.R4;
                uint val = (uint)0;
                uint res = tmp + val;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < tmp;
                ctx.V = (int)((tmp ^ res) & (val ^ res)) < 0;
                ctx.R0 = res;
            }
            l_020A6AD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AC0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020A6ADB;
            Recomp.PushActiveCall(0x020A6ADA);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6ADA)) return;
            l_020A6ADA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AC0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AFA, true);
            goto l_020A6AFA;
            l_020A6ADC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AC0, 2, true) + CPUTiming.FetchCycles(0x020A6AE0, 2, true);
            // ldr r0, [r0, #4]
            ctx.R0 = Word(ctx.R0 + 0x4);
            // mov r1, #1
            ctx.R1 = (uint)1;
            {
                // r1 ends as 1 when the record's second word is nonzero and 0 when it is zero. For
                // example, a second word of 0x20 gives the pair {0x05000002, 1}.
                uint res = ctx.R0;
                ctx.Z = res == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6AE6, true);
                goto l_020A6AE6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AE0, 1, true);
            // mov r1, #0
            ctx.R1 = (uint)0;
            l_020A6AE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AE0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6B10);
            // ldr r0, =0x05000002
            ctx.R0 = (uint)0x05000002;
            // Writes the pair into the lowest slot at sp, then reuses the shared call block at
            // 0x020A6ACE with r4 = sp.
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            // mov r4, r13
            ctx.R4 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6ACE, true);
            goto l_020A6ACE;
            l_020A6AF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AE0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6B18);
            // ldr r1, =0x021A75F8
            ctx.R1 = (uint)0x021A75F8;
            {
                // Default path for unmatched first words. FUN_020B0008 gets the object and the
                // fixed address 0x021A75F8 in r1, where the other paths pass a stack pair. No
                // FUN_020A414C call follows.
                uint tmp = ctx.R5;
                uint val = (uint)0;
                uint res = tmp + val;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < tmp;
                ctx.V = (int)((tmp ^ res) & (val ^ res)) < 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
            ctx.R14 = 0x020A6AFB;
            Recomp.PushActiveCall(0x020A6AFA);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6AFA)) return;
            l_020A6AFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6AE0, 1, true);
            // movs r0, #1
            {
                // Sets the result to 1 for every path that reaches 0x020A6AFA.
                uint res = (uint)1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = res;
            }
            l_020A6AFC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A6AE0, 2, true);
            // add r13, r13, #0x20
            ctx.R13 = ctx.R13 + 0x20;
            // Frees the 0x20 local bytes first so that sp points at the saved r4..lr block.
            uint sp = ctx.R13;
            // ldmia sp!, { r4, r5, r6, pc }
            ctx.R4 = Memory.Read32(sp);
            ctx.R5 = Memory.Read32(sp + 0x4);
            ctx.R6 = Memory.Read32(sp + 0x8);
            // The saved lr becomes the new pc. Its bit 0 selects Thumb or ARM and is kept for the
            // CPSR update at the end.
            uint jump_target_addr = Memory.Read32(sp + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
            ctx.R13 = sp + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_target_addr, (jump_target_addr & 1) != 0);
            // Normal case: the popped address equals the one the caller passed in lr, so the
            // method just returns.
            if ((jump_target_addr & 0xFFFFFFFE) == lr_tail)
            {
                goto l_jump_return_target;
            }
            // A popped address that matches a label inside this method resumes execution at that
            // label.
            switch (jump_target_addr & 0xFFFFFFFE)
            {
                case 0x020A6A56: goto l_020A6A56;
                case 0x020A6A5E: goto l_020A6A5E;
                case 0x020A6A8A: goto l_020A6A8A;
                case 0x020A6A8C: goto l_020A6A8C;
                case 0x020A6AA6: goto l_020A6AA6;
                case 0x020A6AB6: goto l_020A6AB6;
                case 0x020A6AC4: goto l_020A6AC4;
                case 0x020A6ACE: goto l_020A6ACE;
                case 0x020A6AD6: goto l_020A6AD6;
                case 0x020A6ADC: goto l_020A6ADC;
                case 0x020A6AE6: goto l_020A6AE6;
                case 0x020A6AF2: goto l_020A6AF2;
                case 0x020A6AFA: goto l_020A6AFA;
                case 0x020A6AFC: goto l_020A6AFC;
                default:
                    // An address in 0x020A6A36..0x020A6B1B without a label raises a jump error.
                    // For example, 0x020A6A40 - 0x020A6A36 = 0xA < 0xE6, so it throws. Addresses
                    // below the range wrap to a large unsigned value and do not throw. Outside
                    // addresses continue through IndirectJump, then TailJump with the lr saved
                    // before it.
                    if ((jump_target_addr & 0xFFFFFFFE) - 0x020A6A36 < 0xE6)
                    {
                        throw Recomp.JumpError("FUN_020A6A34", 0x020A6AFE, jump_target_addr);
                    }
                    uint saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, jump_target_addr);
                    Recomp.TailJump(ctx, saved_lr, lr_tail);
                    break;
            }
            // CPSR bit 5 is the Thumb flag. It is set from bit 0 of the return address.
            l_jump_return_target:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jump_target_addr) & 1) << 5, 0xFF);
        }
    }
}
