/*
 * Four routines run ARM9 Thumb functions on a shared RecompContext. Guest registers and flags live
 * in ctx, the stack lives in emulated Memory, and a running count in Scheduler.Cycles triggers
 * HandleEvents once it reaches Scheduler.NextEvent. Three of the routines save R4 and LR, pass the
 * incoming R0 to one or two callees and return that same R0. FUN_020B499C walks four 0x38-byte
 * records at 0x021A8048, runs up to three check-and-act call pairs on each active record, and
 * finishes by storing 0 or 1 at offset 0x18 of the structure passed in R0. Each guest call is
 * wrapped in PushActiveCall and PopActiveCall, and a pending resume whose key matches a
 * call-return or block address jumps straight to that point instead of running the prologue again.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R4 and LR, keeps the argument in R4, calls FUN_020250AC and then FUN_0205799C with
        /// it in R0, and returns it unchanged in R0.
        /// </summary>
        public static void FUN_020B499C(RecompContext ctx)
        {
            // The argument 34294172 is the entry address 0x020B499C in decimal. The resume keys
            // below use the same form: 34294180 = 0x020B49A4 and 34294186 = 0x020B49AA, the
            // addresses given to PushActiveCall for the two calls.
            LibRecomp.ARM9.Recomp.NoteEntry(34294172u);
            // The entry LR is captured with bit 0 cleared before the first call overwrites R14, so
            // the closing pop can check whether it returns to the same caller.
            uint returnAddr = ctx.R14 & ~0x1u;
            // Resume dispatch: callee leaf-chain continuations
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Code from L0 on reads R4 and pops a frame without pushing one, so resuming here
                // relies on ctx still holding the R4 and R13 set up before the interrupted call.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294180u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294186u)) goto L1;
            }
            // Fetch cost for the block is charged before the event check, so HandleEvents sees a
            // count that includes it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4980, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49A0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B499C);
            // Pending events are handled at block entry, before the push writes to memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B499C); }
            // push {r4, r14}
            uint addr = ctx.R13;
            // The stack grows downward: R4 goes to the lower word and LR to the word above it, the
            // same order the pop reads them back.
            addr -= 8;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            // The two stores hit consecutive words, and the SequentialSaving credit for that is
            // taken off the running count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            // SP is lowered only after both stores, which use addresses computed from the old SP.
            ctx.R13 -= 8;
            // add r0, r0, #0x0
            uint op0__3 = ctx.R0;
            uint op1__0 = 0x0;
            // Adding zero copies R0 while setting flags. C and V always come out false, because
            // adding 0 can neither wrap nor change sign; for example, R0 = 0x80000000 gives N=1
            // and Z=0.
            uint addResult = (uint)(op0__3 + op1__0);
            ctx.N = (int)(addResult) < 0;
            ctx.Z = addResult == 0;
            ctx.C = addResult < op0__3;
            ctx.V = ((((op0__3 ^ addResult) & (op1__0 ^ addResult)))) >> 31 != 0;
            // R0 is reloaded from R4 before each later use, so the argument survives whatever the
            // callees leave in R0.
            ctx.R4 = addResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
            // Bit 0 set in the return address marks a Thumb return. PushActiveCall records the
            // same call site without that bit.
            ctx.R14 = 0x020B49A5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B49A4);
            Funcs.FUN_020250AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While unwinding, the function returns at once unless TryResumeAt accepts this call
            // site's key, in which case it carries on at L0 as if after a normal return.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294180u)) return;
            // L0 is reached both by falling through after the first call and from resume dispatch.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49A0, 3, true);
            // add r0, r4, #0x0
            uint op0__0 = ctx.R4;
            uint op1__4 = 0x0;
            uint addResult_1 = (uint)(op0__0 + op1__4);
            ctx.N = (int)(addResult_1) < 0;
            ctx.Z = addResult_1 == 0;
            ctx.C = addResult_1 < op0__0;
            ctx.V = ((((op0__0 ^ addResult_1) & (op1__4 ^ addResult_1)))) >> 31 != 0;
            ctx.R0 = addResult_1;
            // The second call gets the saved argument in R0, not the first callee's result.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020B49AB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B49AA);
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // Same unwinding rule as the first call, keyed to 0x020B49AA.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294186u)) return;
            L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B49A0, 2, true);
            // add r0, r4, #0x0
            uint op0__2 = ctx.R4;
            uint op1__5 = 0x0;
            uint addResult_2 = (uint)(op0__2 + op1__5);
            ctx.N = (int)(addResult_2) < 0;
            ctx.Z = addResult_2 == 0;
            ctx.C = addResult_2 < op0__2;
            ctx.V = ((((op0__2 ^ addResult_2) & (op1__5 ^ addResult_2)))) >> 31 != 0;
            // The value returned is the argument as it arrived.
            ctx.R0 = addResult_2;
            // pop {r4, r14}
            uint val = ctx.R13;
            addr = val;
            ctx.R4 = Memory.Read32(addr);
            // The popped LR goes into tmp, not R14, so __target below is whatever R14 holds after
            // the last call.
            uint tmp = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = val + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
            // In the usual case the popped address equals the entry LR, and only the CPSR update
            // follows.
            if ((tmp & ~0x1u) != returnAddr)
            {
                // A popped address inside this function's own range 0x020B499E–0x020B49AD has no
                // label to land on and raises JumpError. Addresses outside it go through
                // IndirectJump and then TailJump.
                if (((tmp & ~0x1u) >= 0x020B499Eu && (tmp & ~0x1u) <= 0x020B49ADu)) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B499C", 0x020B49ACu, tmp); }
                uint __target = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __target, returnAddr);
            }
            // Bit 5 of CPSR is the Thumb state bit, and it is set from bit 0 of the return address.
            // Returning to an address with the low bit set therefore keeps Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(tmp & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Scans four records and calls action functions for those whose checks pass. It stores the
        /// resulting 0/1 flag into the argument structure and returns 1.
        /// </summary>
        public static void FUN_020B49B0(RecompContext ctx)
        {
            // 34294192 = 0x020B49B0. The twelve resume keys map to L0–L11 and mix block starts
            // (34294208 = 0x020B49C0 for L0, 34294304 = 0x020B4A20 for L10) with call-return sites
            // (34294238 = 0x020B49DE for L2).
            LibRecomp.ARM9.Recomp.NoteEntry(34294192u);
            uint returnAddr = ctx.R14 & ~0x1u;
            // Resume dispatch: callee leaf-chain continuations
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294208u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294214u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294238u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294248u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294250u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294260u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294270u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294272u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294292u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294302u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294304u)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294310u)) goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49A0, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B49B0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B49B0); }
            // push {r3, r4, r5, r6, r7, r14}
            uint addr = ctx.R13;
            // The push saves six registers in 24 bytes, with R3 at the lowest address.
            addr -= 24;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 -= 24;
            // The argument in R0 overwrites the slot just filled with R3. It is read back at L11,
            // and the closing pop loads it into R3, so on return R3 holds the argument rather than
            // the caller's R3.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4A30);
            ctx.R0 = 0x021A80C8;
            // 0x021A80C8 + 0x60 reads the word at 0x021A8128, which is exactly 0x021A8048 + 4 ×
            // 0x38, the address just past the four records the loop visits.
            ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)((int)ctx.R0 + 0x60));
            uint op0__6 = ctx.R0;
            uint op1__3 = 0x0;
            uint sub = op0__6 - op1__3;
            ctx.Z = sub == 0;
            ctx.C = op0__6 >= op1__3;
            ctx.V = ((((op0__6 ^ op1__3) & (op0__6 ^ sub)))) >> 31 != 0;
            // A nonzero word falls through into the record loop at L0. A zero word clears the
            // result flag R6 and jumps to L11, so 0 is stored.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B49C0, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49A0, 2, true);
                // mov r6, #0x0
                ctx.R6 = 0x0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A26, true);
                goto L11;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49C0, 3, true);
            // R7 holds the table base, R6 is the result flag starting at 0, and R5 is the record
            // index counting from 0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4A34);
            // ldr r7, [pc, #0x70]
            ctx.R7 = 0x021A8048;
            // mov r6, #0x0
            ctx.R6 = 0x0;
            // mov r5, #0x0
            ctx.R5 = 0x0;
            // L1 is the loop head, re-entered from the compare after L10 and from resume dispatch.
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49C0, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B49C6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B49C6); }
            // mov r0, #0x38
            ctx.R0 = 0x38;
            ctx.R4 = ctx.R5;
            // The record offset is index × 0x38. For example, R5 = 2 gives R4 = 0x70, so the
            // record starts at 0x021A8048 + 0x70 = 0x021A80B8.
            uint op2 = ctx.R0 * ctx.R4;
            ctx.R4 = op2;
            // ldrh r0, [r7, r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword((uint)((int)ctx.R7 + ctx.R4));
            // lsl r0, r0, #0x1f
            ctx.R0 = (uint)(ctx.R0 << 31 & 0xFFFFFFFF);
            // The shift pair keeps only bit 0 of the record's first halfword. For example, 0x0003
            // gives 0x80000000 and then 1, while any even halfword gives 0 and skips the record by
            // going to L10.
            uint lsr = (uint)(ctx.R0 >> 31);
            ctx.Z = lsr == 0x0;
            ctx.R0 = lsr;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A20, true); goto L10; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49C0, 5, true);
            // add r0, r7, r4
            ctx.R0 = (uint)((int)ctx.R7 + ctx.R4);
            uint op0__7 = ctx.R0;
            uint op1__6 = 0x14;
            uint addResult_3 = (uint)(op0__7 + op1__6);
            // This add writes only C and V. N and Z are set by the following move into R1, so
            // after both steps they reflect R1 = 0.
            ctx.C = addResult_3 < op0__7;
            ctx.V = ((((op0__7 ^ addResult_3) & (op1__6 ^ addResult_3)))) >> 31 != 0;
            ctx.R0 = addResult_3;
            // mov r1, #0x0
            uint movResult = 0x0;
            ctx.N = (int)(movResult) < 0;
            ctx.Z = movResult == 0;
            ctx.R1 = movResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B46A0, true);
            ctx.R14 = 0x020B49DF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B49DE);
            Funcs.FUN_020B46A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // Unwinding here resumes at L2 via key 0x020B49DE.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294238u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49C0, 1, true) + CPUTiming.FetchCycles(0x020B49E0, 1, true);
            // A zero result skips to L4 without touching R6. A nonzero result calls FUN_020B33F0
            // with the record index and then sets R6.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B49EA, true); goto L4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49E0, 3, true);
            // add r0, r5, #0x0
            uint op0__8 = ctx.R5;
            uint op1__7 = 0x0;
            uint addResult_4 = (uint)(op0__8 + op1__7);
            ctx.N = (int)(addResult_4) < 0;
            ctx.Z = addResult_4 == 0;
            ctx.C = addResult_4 < op0__8;
            ctx.V = ((((op0__8 ^ addResult_4) & (op1__7 ^ addResult_4)))) >> 31 != 0;
            ctx.R0 = addResult_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B33F0, true);
            ctx.R14 = 0x020B49E9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B49E8);
            Funcs.FUN_020B33F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // Return-site key 0x020B49E8, label L3.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294248u)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49E0, 1, true);
            // mov r6, #0x1
            ctx.R6 = 0x1;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49E0, 5, true);
            // add r0, r7, r4
            ctx.R0 = (uint)((int)ctx.R7 + ctx.R4);
            uint op0__9 = ctx.R0;
            uint op1__8 = 0x20;
            uint addResult_5 = (uint)(op0__9 + op1__8);
            ctx.C = addResult_5 < op0__9;
            ctx.V = ((((op0__9 ^ addResult_5) & (op1__8 ^ addResult_5)))) >> 31 != 0;
            ctx.R0 = addResult_5;
            // mov r1, #0x1
            uint movResult_1 = 0x1;
            ctx.N = (int)(movResult_1) < 0;
            ctx.Z = movResult_1 == 0;
            ctx.R1 = movResult_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B46A0, true);
            ctx.R14 = 0x020B49F5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B49F4);
            Funcs.FUN_020B46A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294260u)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49E0, 2, true);
            // As with the first check, zero skips the action and leaves R6 as it was.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A00, true); goto L7; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49E0, 3, true);
            // add r0, r5, #0x0
            uint op0__10 = ctx.R5;
            uint op1__9 = 0x0;
            uint addResult_6 = (uint)(op0__10 + op1__9);
            ctx.N = (int)(addResult_6) < 0;
            ctx.Z = addResult_6 == 0;
            ctx.C = addResult_6 < op0__10;
            ctx.V = ((((op0__10 ^ addResult_6) & (op1__9 ^ addResult_6)))) >> 31 != 0;
            ctx.R0 = addResult_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3484, true);
            ctx.R14 = 0x020B49FF;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B49FE);
            Funcs.FUN_020B3484(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294270u)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B49E0, 1, true);
            // mov r6, #0x1
            ctx.R6 = 0x1;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A00, 5, true);
            // ldrh r0, [r7, r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword((uint)((int)ctx.R7 + ctx.R4));
            // lsl r0, r0, #0x19
            ctx.R0 = (uint)(ctx.R0 << 25 & 0xFFFFFFFF);
            uint tmp_1 = ctx.R0;
            // Shifting left by 25 and right by 30 extracts bits 5–6 as a value from 0 to 3. For
            // example, 0x0021 becomes 0x42000000 and then 1, so the third check runs; 0x0061 gives
            // 3 and skips it.
            ctx.R0 = tmp_1 >> 30;
            uint sub_3 = ctx.R0 - 0x1;
            ctx.Z = sub_3 == 0;
            // Only the value 1 runs the third check; any other value goes straight to L10.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A20, true); goto L10; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A00, 5, true);
            // add r0, r7, r4
            ctx.R0 = (uint)((int)ctx.R7 + ctx.R4);
            uint op0__11 = ctx.R0;
            uint op1__10 = 0x2C;
            uint addResult_7 = (uint)(op0__11 + op1__10);
            ctx.C = addResult_7 < op0__11;
            ctx.V = ((((op0__11 ^ addResult_7) & (op1__10 ^ addResult_7)))) >> 31 != 0;
            ctx.R0 = addResult_7;
            // mov r1, #0x0
            uint movResult_2 = 0x0;
            ctx.N = (int)(movResult_2) < 0;
            ctx.Z = movResult_2 == 0;
            ctx.R1 = movResult_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B46A0, true);
            ctx.R14 = 0x020B4A15;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B4A14);
            Funcs.FUN_020B46A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294292u)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A00, 2, true);
            ctx.Z = ctx.R0 == 0;
            // A zero result from the third check leaves R6 unchanged and moves to the next record.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A20, true); goto L10; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A00, 3, true);
            // add r0, r5, #0x0
            uint op0__12 = ctx.R5;
            uint op1__11 = 0x0;
            uint addResult_8 = (uint)(op0__12 + op1__11);
            ctx.N = (int)(addResult_8) < 0;
            ctx.Z = addResult_8 == 0;
            ctx.C = addResult_8 < op0__12;
            ctx.V = ((((op0__12 ^ addResult_8) & (op1__11 ^ addResult_8)))) >> 31 != 0;
            ctx.R0 = addResult_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3504, true);
            ctx.R14 = 0x020B4A1F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B4A1E);
            Funcs.FUN_020B3504(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294302u)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A00, 1, true);
            // mov r6, #0x1
            ctx.R6 = 0x1;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A20, 3, true);
            // add r5, r5, #0x1
            ctx.R5 = (uint)(ctx.R5 + 0x1);
            // cmp r5, #0x4
            uint op0__13 = ctx.R5;
            uint op1__12 = 0x4;
            uint sub_2 = op0__13 - op1__12;
            ctx.N = (int)(sub_2) < 0;
            ctx.C = op0__13 >= op1__12;
            ctx.V = ((((op0__13 ^ op1__12) & (op0__13 ^ sub_2)))) >> 31 != 0;
            // N != V is the signed less-than test. After index 2, R5 = 3 gives a difference of -1
            // (N=1, V=0) and the loop repeats. After index 3, R5 = 4 gives 0 and the loop ends, so
            // exactly indices 0–3 are visited.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B49C6, true); goto L1; }
            L11:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4A20, 4, true);
            // ldr r0, [sp, #0x0]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            // The argument pointer saved at [sp] is reloaded, and the flag is stored at offset
            // 0x18 of the structure it points to.
            Memory.Write32(ctx.R0 + 0x18, ctx.R6);
            // mov r0, #0x1
            uint movResult_3 = 0x1;
            ctx.N = (int)(movResult_3) < 0;
            ctx.Z = movResult_3 == 0;
            // Every completed path returns 1 in R0, whatever the flag value.
            ctx.R0 = movResult_3;
            // pop {r3, r4, r5, r6, r7, r14}
            uint val_1 = ctx.R13;
            addr = val_1;
            // R3 receives the saved argument, because that slot was overwritten after the push.
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            ctx.R6 = Memory.Read32(addr + 12);
            ctx.R7 = Memory.Read32(addr + 16);
            uint tmp_2 = Memory.Read32(addr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = val_1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2, (tmp_2 & 1) != 0);
            if ((tmp_2 & ~0x1u) != returnAddr)
            {
                // A popped address equal to one of this function's block starts continues at the
                // matching label, so control re-enters the body here instead of leaving.
                switch (tmp_2 & ~0x1u)
                {
                    case 0x020B49C0u: goto L0;
                    case 0x020B49C6u: goto L1;
                    case 0x020B49EAu: goto L4;
                    case 0x020B4A00u: goto L7;
                    case 0x020B4A20u: goto L10;
                    case 0x020B4A26u: goto L11;
                }
                // Other addresses in 0x020B49B2–0x020B4A37, a range that also covers the literal
                // words read at 0x020B4A30 and 0x020B4A34, have no label and raise JumpError.
                if (((tmp_2 & ~0x1u) >= 0x020B49B2u && (tmp_2 & ~0x1u) <= 0x020B4A37u)) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B49B0", 0x020B4A2Cu, tmp_2); }
                uint __target = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __target, returnAddr);
            }
            // The Thumb bit is updated only after the return address has been checked, so a
            // redirected jump above does not reach this write.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(tmp_2 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R4 and LR, calls FUN_020250AC with the incoming R0 kept in R4, and returns that
        /// value unchanged in R0.
        /// </summary>
        public static void FUN_020B4A38(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34294328u);
            uint returnAddr = ctx.R14 & ~0x1u;
            // The locals are declared before the if because both the normal path and the resume
            // path use them after it.
            uint addr; uint val_2; uint op0_7; uint op1_11; uint addResult_9; uint tmp_3;
            // There is a single resume point, key 34294336 = 0x020B4A40, the call's return site.
            // When it is taken, the prologue and the call are skipped and execution starts at the
            // epilogue with ctx as the interrupted run left it.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34294336u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A20, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B4A38);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B4A38); }
                // push {r4, r14}
                addr = ctx.R13;
                addr -= 8;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 -= 8;
                // add r0, r0, #0x0
                op0_7 = ctx.R0;
                op1_11 = 0x0;
                addResult_9 = (uint)(op0_7 + op1_11);
                ctx.N = (int)(addResult_9) < 0;
                ctx.Z = addResult_9 == 0;
                ctx.C = addResult_9 < op0_7;
                ctx.V = ((((op0_7 ^ addResult_9) & (op1_11 ^ addResult_9)))) >> 31 != 0;
                ctx.R4 = addResult_9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
                ctx.R14 = 0x020B4A41;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020B4A40);
                Funcs.FUN_020250AC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If unwinding and the key is not accepted, the frame is left on the stack and the
                // function returns at once.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294336u)) return;
            }
            // The epilogue is shared by both paths; R4 must still hold the argument here.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4A40, 2, true);
            // add r0, r4, #0x0
            op0_7 = ctx.R4;
            op1_11 = 0x0;
            addResult_9 = (uint)(op0_7 + op1_11);
            ctx.N = (int)(addResult_9) < 0;
            ctx.Z = addResult_9 == 0;
            ctx.C = addResult_9 < op0_7;
            ctx.V = ((((op0_7 ^ addResult_9) & (op1_11 ^ addResult_9)))) >> 31 != 0;
            ctx.R0 = addResult_9;
            // pop {r4, r14}
            val_2 = ctx.R13;
            addr = val_2;
            ctx.R4 = Memory.Read32(addr);
            tmp_3 = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = val_2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_3, (tmp_3 & 1) != 0);
            if ((tmp_3 & ~0x1u) != returnAddr)
            {
                // Addresses inside 0x020B4A3A–0x020B4A43 raise JumpError, and any other mismatch
                // is handed to IndirectJump and TailJump.
                if (((tmp_3 & ~0x1u) >= 0x020B4A3Au && (tmp_3 & ~0x1u) <= 0x020B4A43u)) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B4A38", 0x020B4A42u, tmp_3); }
                uint __target = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __target, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(tmp_3 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R4 and LR, keeps the argument in R4, calls FUN_020B4A68 and then FUN_0205799C with
        /// it in R0, and returns it unchanged.
        /// </summary>
        public static void FUN_020B4A44(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34294340u);
            uint returnAddr = ctx.R14 & ~0x1u;
            // Resume dispatch: callee leaf-chain continuations
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Keys 34294348 = 0x020B4A4C and 34294354 = 0x020B4A52 are the return sites of the
                // two calls below.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294348u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34294354u)) goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A40, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B4A44);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B4A44); }
            // push {r4, r14}
            uint addr = ctx.R13;
            addr -= 8;
            Memory.Write32(addr, ctx.R4);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 -= 8;
            // add r0, r0, #0x0
            uint op0__3 = ctx.R0;
            uint op1__13 = 0x0;
            uint addResult_10 = (uint)(op0__3 + op1__13);
            ctx.N = (int)(addResult_10) < 0;
            ctx.Z = addResult_10 == 0;
            ctx.C = addResult_10 < op0__3;
            ctx.V = ((((op0__3 ^ addResult_10) & (op1__13 ^ addResult_10)))) >> 31 != 0;
            // Adding zero copies R0 into R4, so the argument survives both calls. C and V come out
            // false.
            ctx.R4 = addResult_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4A68, true);
            ctx.R14 = 0x020B4A4D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B4A4C);
            Funcs.FUN_020B4A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While unwinding, the function returns unless the first call site's key is accepted,
            // in which case it continues at L0.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294348u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4A40, 3, true);
            // add r0, r4, #0x0
            uint op0__0 = ctx.R4;
            uint op1__14 = 0x0;
            uint addResult_11 = (uint)(op0__0 + op1__14);
            ctx.N = (int)(addResult_11) < 0;
            ctx.Z = addResult_11 == 0;
            ctx.C = addResult_11 < op0__0;
            ctx.V = ((((op0__0 ^ addResult_11) & (op1__14 ^ addResult_11)))) >> 31 != 0;
            ctx.R0 = addResult_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020B4A53;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020B4A52);
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // The same unwinding rule applies to the second call, keyed to 0x020B4A52.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34294354u)) return;
            L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4A40, 2, true);
            // add r0, r4, #0x0
            uint op0__2 = ctx.R4;
            uint op1__15 = 0x0;
            uint addResult_12 = (uint)(op0__2 + op1__15);
            ctx.N = (int)(addResult_12) < 0;
            ctx.Z = addResult_12 == 0;
            ctx.C = addResult_12 < op0__2;
            ctx.V = ((((op0__2 ^ addResult_12) & (op1__15 ^ addResult_12)))) >> 31 != 0;
            ctx.R0 = addResult_12;
            // pop {r4, r14}
            uint val = ctx.R13;
            addr = val;
            ctx.R4 = Memory.Read32(addr);
            uint tmp = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = val + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) != 0);
            if ((tmp & ~0x1u) != returnAddr)
            {
                // A return into this function's own range 0x020B4A46–0x020B4A55 raises JumpError;
                // other mismatches go through IndirectJump and TailJump.
                if (((tmp & ~0x1u) >= 0x020B4A46u && (tmp & ~0x1u) <= 0x020B4A55u)) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B4A44", 0x020B4A54u, tmp); }
                uint __target = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __target, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(tmp & 0x1u) << 5), 0xFF);
        }
    }
}
