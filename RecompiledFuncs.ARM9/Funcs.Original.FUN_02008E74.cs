/*
 * Runs one guest ARM9 routine, in Thumb state, on a RecompContext: it saves r3–r7 and lr on the
 * guest stack, keeps the r1 and r3 arguments in r5 and r7, and branches on r0. With r0 == 1 it
 * returns 0 early only when r2 is zero and the word at 0x02FFFC3C exceeds the word at 0x02115CBC+4
 * by at most 7. Otherwise it may wait on r5, then sets bit 0 of the halfword at 0x04000304 and
 * waits on FUN_02008B7C. With r0 == 0 it waits on FUN_02008B7C, may call FUN_020087F4 twice,
 * clears that bit, stores the 0x02FFFC3C word into 0x02115CBC+4 and waits on r5. Each wait calls
 * FUN_02004A00 with 0x00051D23 between retries until the polled call returns zero, and every path
 * but the early one returns 1.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All inputs and outputs travel through ctx: r0 selects the mode, r1 is the value polled
        /// through FUN_02008A74 or FUN_02008A3C, r2 is tested only when r0 is 1, r3 chooses between
        /// the two polling routines, and r0 holds the result (0 or 1) on return. The guest stack
        /// pointer in R13 must point at writable memory, since 24 bytes are pushed below it before
        /// any other work.
        /// </summary>
        public static void FUN_02008E74(RecompContext ctx)
        {
            NoteEntry(0x02008E74);
            // Return address with the Thumb bit cleared. Both epilogues compare the popped pc with
            // it to tell an ordinary return from a jump somewhere else.
            uint lr = ctx.R14 & 0xFFFFFFFE;
            // When a suspended run is being resumed, control goes straight to the matching label
            // and skips the prologue, because the saved registers are already on the guest stack
            // from the first entry. Each address listed is either a loop head or the point just
            // after a call, and each one has a label of the same name further down.
            if (HasPendingResume) {
                if (TakePendingResume(0x02008E98)) goto _02008E98;
                if (TakePendingResume(0x02008EA6)) goto _02008EA6;
                if (TakePendingResume(0x02008EAC)) goto _02008EAC;
                if (TakePendingResume(0x02008EB2)) goto _02008EB2;
                if (TakePendingResume(0x02008EB8)) goto _02008EB8;
                if (TakePendingResume(0x02008EBE)) goto _02008EBE;
                if (TakePendingResume(0x02008EC8)) goto _02008EC8;
                if (TakePendingResume(0x02008ED0)) goto _02008ED0;
                if (TakePendingResume(0x02008ED6)) goto _02008ED6;
                if (TakePendingResume(0x02008EE0)) goto _02008EE0;
                if (TakePendingResume(0x02008EE4)) goto _02008EE4;
                if (TakePendingResume(0x02008EF6)) goto _02008EF6;
                if (TakePendingResume(0x02008EFC)) goto _02008EFC;
                if (TakePendingResume(0x02008F02)) goto _02008F02;
                if (TakePendingResume(0x02008F08)) goto _02008F08;
                if (TakePendingResume(0x02008F0C)) goto _02008F0C;
                if (TakePendingResume(0x02008F0E)) goto _02008F0E;
                if (TakePendingResume(0x02008F14)) goto _02008F14;
                if (TakePendingResume(0x02008F1C)) goto _02008F1C;
                if (TakePendingResume(0x02008F22)) goto _02008F22;
                if (TakePendingResume(0x02008F28)) goto _02008F28;
                if (TakePendingResume(0x02008F2C)) goto _02008F2C;
                if (TakePendingResume(0x02008F3E)) goto _02008F3E;
                if (TakePendingResume(0x02008F42)) goto _02008F42;
                if (TakePendingResume(0x02008F62)) goto _02008F62;
                if (TakePendingResume(0x02008F68)) goto _02008F68;
                if (TakePendingResume(0x02008F6E)) goto _02008F6E;
                if (TakePendingResume(0x02008F74)) goto _02008F74;
                if (TakePendingResume(0x02008F7A)) goto _02008F7A;
                if (TakePendingResume(0x02008F84)) goto _02008F84;
                if (TakePendingResume(0x02008F8C)) goto _02008F8C;
                if (TakePendingResume(0x02008F92)) goto _02008F92;
                if (TakePendingResume(0x02008F9C)) goto _02008F9C;
                if (TakePendingResume(0x02008FA0)) goto _02008FA0;
            }
            // Charges the fetch cost of the first five instructions before running them. The later
            // blocks add their own fetch, jump and literal-read costs in the same way, so
            // Scheduler.Cycles stays in step with the guest code path actually taken.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008E60, 5, true);
            NoteBlock(ctx, 0x02008E74);
            // Events that have become due run here before the body, so their effects appear as
            // they would at this point in guest time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02008E74);
            // push {r3,r4,r5,r6,r7,r14}
            {
                // Stores the six registers from the lowest address up: r3 at sp-24 and the return
                // address at sp-4. Both pop blocks read them back at the same offsets. The store
                // charge is reduced afterwards by SequentialSaving for the six back-to-back words.
                uint addr = ctx.R13 - 24;
                Memory.Write32(addr, ctx.R3); // r3
                Memory.Write32(addr + 4, ctx.R4); // r4
                Memory.Write32(addr + 8, ctx.R5); // r5
                Memory.Write32(addr + 12, ctx.R6); // r6
                Memory.Write32(addr + 16, ctx.R7); // r7
                Memory.Write32(addr + 20, ctx.R14); // r14
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                ctx.R13 = ctx.R13 - 24;
            }
            // r1 and r3 are moved into r5 and r7, which are pushed above and restored on return,
            // so the copies survive every call below. r0 and r2 are consumed before the first
            // call.
            ctx.R5 = ctx.R1;
            ctx.R7 = ctx.R3;
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // Mode 0 goes to the block at 0x02008F0E. That block waits, may call FUN_020087F4,
            // clears the bit and then polls on r5.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008F0E, true);
                goto _02008F0E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008E60, 1, true) + CPUTiming.FetchCycles(0x02008E80, 1, true);
            // cmp r0, #1
            {
                uint op1 = ctx.R0;
                uint op2 = 1;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // Any r0 other than 0 or 1 (for example 5) jumps to 0x02008F0C, which only reaches the
            // shared epilogue and returns 1 without touching memory.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008F0C, true);
                goto _02008F0C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008E80, 2, true);
            // cmp r2, #0
            ctx.Z = ctx.R2 == 0;
            // A nonzero r2 forces the full mode-1 path. The elapsed-value test below is skipped,
            // so the early return of 0 is not possible.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008E98, true);
                goto _02008E98;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008E80, 7, true);
            // ReadWordCycles charges the literal-pool read at 0x02008FA4 while the constant is
            // assigned directly. Each later literal load pairs a ReadWordCycles call with a
            // constant in the same way.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FA4);
            ctx.R0 = 0x02FFFC3C;
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FA8);
            ctx.R0 = 0x02115CBC;
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            // Unsigned difference between the word at 0x02FFFC3C and the word at 0x02115CBC+4. The
            // second word is rewritten at the end of the mode-0 path, so this difference is
            // measured from that store.
            ctx.R0 = ctx.R1 - ctx.R0;
            // cmp r0, #7
            {
                uint op1 = ctx.R0;
                uint op2 = 7;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // C set with Z clear means the difference is unsigned-higher than 7. With a stored
            // word of 100, a current word of 108 gives 8 and takes the full path, while 107 gives
            // 7 and returns 0. A current word below the stored one wraps to a huge value and also
            // takes the full path.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008E98, true);
                goto _02008E98;
            }
            // Reached only for r0 == 1, r2 == 0 and a difference of 0 to 7. This is the only exit
            // that returns 0.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02008E80, 2, true);
            // mov r0, #0
            {
                uint result = 0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // pop {r3,r4,r5,r6,r7,pc}
            {
                // The pop reads the frame written by the prologue. That frame is still in place
                // because every call below returns with R13 where it was.
                uint sp = ctx.R13;
                ctx.R3 = Memory.Read32(sp); // r3
                ctx.R4 = Memory.Read32(sp + 4); // r4
                ctx.R5 = Memory.Read32(sp + 8); // r5
                ctx.R6 = Memory.Read32(sp + 12); // r6
                ctx.R7 = Memory.Read32(sp + 16); // r7
                uint target = Memory.Read32(sp + 20); // pc
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = sp + 24;
                // Bit 0 of the popped address decides whether the jump cost is charged as Thumb or
                // ARM.
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // When the popped address is the caller's return address, no jump handling is
                // needed. Any other value is treated as a jump to wherever it points.
                if ((target & 0xFFFFFFFE) != lr) {
                    // A popped address equal to one of this method's block labels continues inside
                    // the method instead of leaving it.
                    switch (target & 0xFFFFFFFE) {
                        case 0x02008E98: goto _02008E98;
                        case 0x02008EAC: goto _02008EAC;
                        case 0x02008EBE: goto _02008EBE;
                        case 0x02008ED0: goto _02008ED0;
                        case 0x02008EE4: goto _02008EE4;
                        case 0x02008EFC: goto _02008EFC;
                        case 0x02008F0C: goto _02008F0C;
                        case 0x02008F0E: goto _02008F0E;
                        case 0x02008F1C: goto _02008F1C;
                        case 0x02008F2C: goto _02008F2C;
                        case 0x02008F42: goto _02008F42;
                        case 0x02008F68: goto _02008F68;
                        case 0x02008F7A: goto _02008F7A;
                        case 0x02008F8C: goto _02008F8C;
                        case 0x02008FA0: goto _02008FA0;
                    }
                    // The unsigned subtraction makes this a range test for 0x02008E76 up to
                    // 0x02008FB7. For example, 0x02008E80 gives 0xA, which is below 0x142, and
                    // raises JumpError because it lands inside the routine but not on a known
                    // label. 0x02008E74 wraps to 0xFFFFFFFE and falls through to IndirectJump.
                    if ((target & 0xFFFFFFFE) - 0x02008E76 < 0x142)
                        throw JumpError("FUN_02008E74", 0x02008E96, target);
                    // R14 is read before IndirectJump runs, so TailJump gets the value it held
                    // when the pc was popped.
                    uint indirTarget = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, indirTarget, lr);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is set or cleared from bit 0 of the
                // popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 1) << 5, 255);
            }
            // Return value 0 was placed in R0 above. The restored r3–r7 are back in ctx for the
            // caller.
            return;
            // Start of the mode-1 work, reached from the r2 test or from the elapsed-value test.
            // It polls on r5, and r7 picks which polling routine is used.
            _02008E98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008E80, 2, true);
            // cmp r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // A zero r5 skips all polling on it and goes straight to setting the bit at
            // 0x04000304.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008EE4, true);
                goto _02008EE4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008E80, 2, true);
            // cmp r7, #0
            ctx.Z = ctx.R7 == 0;
            // A zero r7 selects the FUN_02008A3C form of the poll, called with r5 and two zero
            // arguments. A nonzero r7 uses FUN_02008A74 with r5 alone.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008EBE, true);
                goto _02008EBE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EA0, 3, true);
            // add r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02008A74
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008A74, true);
            // R14 receives the return point 0x02008EA6 with bit 0 set to mark Thumb state. Every
            // bl below follows the same pattern.
            ctx.R14 = 0x02008EA7;
            PushActiveCall(0x02008EA6);
            Funcs.FUN_02008A74(ctx);
            PopActiveCall();
            // If the callee left the context unwinding, the method either continues at this return
            // label, when TryResumeAt accepts it, or returns at once so the unwind carries on
            // outward.
            if (IsUnwinding && !TryResumeAt(0x02008EA6)) return;
            _02008EA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EA0, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // The first poll decides whether waiting is needed at all. A zero result skips both
            // the delay call and the loop.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008EE4, true);
                goto _02008EE4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EA0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FAC);
            // The delay argument lives in r4, which callees do not clobber, so each loop pass
            // passes the same 0x00051D23 to FUN_02004A00 without reloading it.
            ctx.R4 = 0x00051D23;
            // Loop head: FUN_02004A00, then FUN_02008A74 on r5, repeated while the poll returns
            // nonzero. Passing through NoteBlock and the event check on each pass lets due events
            // run even during a long wait.
            _02008EAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EA0, 3, true);
            NoteBlock(ctx, 0x02008EAC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02008EAC);
            // add r0, r4, #0
            {
                uint op1 = ctx.R4;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02004A00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A00, true);
            ctx.R14 = 0x02008EB3;
            PushActiveCall(0x02008EB2);
            Funcs.FUN_02004A00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008EB2)) return;
            _02008EB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EA0, 3, true);
            // add r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02008A74
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008A74, true);
            ctx.R14 = 0x02008EB9;
            PushActiveCall(0x02008EB8);
            Funcs.FUN_02008A74(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008EB8)) return;
            _02008EB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EA0, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // A nonzero result means the polled state is still not reached, so the loop runs
            // again.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008EAC, true);
                goto _02008EAC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EA0, 1, true);
            // Loop exit: the wait on r5 is over, and the routine continues with setting the bit at
            // 0x04000304.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008EE4, true);
            goto _02008EE4;
            _02008EBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EA0, 1, true) + CPUTiming.FetchCycles(0x02008EC0, 4, true);
            // add r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0;
                uint result = op1 + op2;
                // N and Z are not updated here because the mov r2, #0 just below overwrites them
                // before any flag is read.
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // mov r1, #0
            ctx.R1 = 0;
            // mov r2, #0
            {
                uint result = 0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            // bl FUN_02008A3C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008A3C, true);
            ctx.R14 = 0x02008EC9;
            PushActiveCall(0x02008EC8);
            Funcs.FUN_02008A3C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008EC8)) return;
            _02008EC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EC0, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // A zero result on the first FUN_02008A3C call skips the delay loop, just as the
            // FUN_02008A74 form does.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008EE4, true);
                goto _02008EE4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EC0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FAC);
            // r6 is zeroed so that every retry below passes r5, 0, 0, matching the first call.
            ctx.R4 = 0x00051D23;
            // mov r6, #0
            ctx.R6 = 0;
            // Loop head for the FUN_02008A3C form. It delays with 0x00051D23 and then polls with
            // r5 and r6 in r1 and r2.
            _02008ED0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EC0, 3, true);
            NoteBlock(ctx, 0x02008ED0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02008ED0);
            // add r0, r4, #0
            {
                uint op1 = ctx.R4;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02004A00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A00, true);
            ctx.R14 = 0x02008ED7;
            PushActiveCall(0x02008ED6);
            Funcs.FUN_02004A00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008ED6)) return;
            _02008ED6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EC0, 5, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // mov r1, r6
            ctx.R1 = ctx.R6;
            // add r2, r6, #0
            {
                uint op1 = ctx.R6;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R2 = result;
            }
            // bl FUN_02008A3C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008A3C, true);
            ctx.R14 = 0x02008EE1;
            PushActiveCall(0x02008EE0);
            Funcs.FUN_02008A3C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008EE0)) return;
            _02008EE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EE0, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // Repeats while FUN_02008A3C returns nonzero. A zero result falls through into
            // 0x02008EE4.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008ED0, true);
                goto _02008ED0;
            }
            // Shared by both mode-1 polling forms and by the r5 == 0 shortcut. From here the
            // routine always ends at 0x02008FA0 and returns 1.
            _02008EE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EE0, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FB0);
            ctx.R2 = 0x04000304;
            // mov r0, #1
            ctx.R0 = 1;
            // ldrh r1, [r2]
            ctx.R1 = Loads.Halfword(ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FA8);
            // r4 now holds the base 0x02115CBC. The word at offset 0x14 is reloaded before every
            // FUN_02008B7C call, so a value changed between passes is seen.
            ctx.R4 = 0x02115CBC;
            // orr r0, r1
            {
                uint result = ctx.R0 | ctx.R1;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // strh r0, [r2]
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            // ldr r0, [r4, #0x14]
            ctx.R0 = Loads.Word(ctx.R4 + 0x14);
            // bl FUN_02008B7C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008B7C, true);
            ctx.R14 = 0x02008EF7;
            PushActiveCall(0x02008EF6);
            Funcs.FUN_02008B7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008EF6)) return;
            _02008EF6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EE0, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // A zero first result skips the delay loop and returns 1 at once.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008FA0, true);
                goto _02008FA0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EE0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FAC);
            // The delay constant goes into r5 here, replacing the copy of r1. That copy is no
            // longer read on this path, which ends at 0x02008FA0.
            ctx.R5 = 0x00051D23;
            // Loop head: delay, reload field 0x14, call FUN_02008B7C, and repeat while the result
            // is nonzero.
            _02008EFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008EE0, 2, true) + CPUTiming.FetchCycles(0x02008F00, 1, true);
            NoteBlock(ctx, 0x02008EFC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02008EFC);
            // add r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02004A00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A00, true);
            ctx.R14 = 0x02008F03;
            PushActiveCall(0x02008F02);
            Funcs.FUN_02004A00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F02)) return;
            _02008F02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F00, 3, true);
            // ldr r0, [r4, #0x14]
            ctx.R0 = Loads.Word(ctx.R4 + 0x14);
            // bl FUN_02008B7C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008B7C, true);
            ctx.R14 = 0x02008F09;
            PushActiveCall(0x02008F08);
            Funcs.FUN_02008B7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F08)) return;
            _02008F08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F00, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008EFC, true);
                goto _02008EFC;
            }
            // Shared exit for out-of-range r0 values and for the end of the FUN_02008B7C wait. It
            // only accounts cycles before jumping to the epilogue.
            _02008F0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F00, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008FA0, true);
            goto _02008FA0;
            // Mode-0 path. FUN_02008B7C is called with a literal 0 here, not with the field at
            // 0x02115CBC+0x14 used in mode 1.
            _02008F0E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F00, 3, true);
            // mov r0, #0
            {
                uint result = 0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // bl FUN_02008B7C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008B7C, true);
            ctx.R14 = 0x02008F15;
            PushActiveCall(0x02008F14);
            Funcs.FUN_02008B7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F14)) return;
            _02008F14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F00, 2, true);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // A zero result skips the delay loop and goes straight to the elapsed-value test.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008F2C, true);
                goto _02008F2C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F00, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FAC);
            ctx.R4 = 0x00051D23;
            // mov r6, #0
            ctx.R6 = 0;
            _02008F1C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F00, 2, true) + CPUTiming.FetchCycles(0x02008F20, 1, true);
            NoteBlock(ctx, 0x02008F1C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02008F1C);
            // add r0, r4, #0
            {
                uint op1 = ctx.R4;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02004A00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A00, true);
            ctx.R14 = 0x02008F23;
            PushActiveCall(0x02008F22);
            Funcs.FUN_02004A00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F22)) return;
            _02008F22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F20, 3, true);
            // add r0, r6, #0
            {
                uint op1 = ctx.R6;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02008B7C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008B7C, true);
            ctx.R14 = 0x02008F29;
            PushActiveCall(0x02008F28);
            Funcs.FUN_02008B7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F28)) return;
            _02008F28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F20, 2, true);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // Repeats while FUN_02008B7C returns nonzero.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008F1C, true);
                goto _02008F1C;
            }
            _02008F2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F20, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FA4);
            ctx.R0 = 0x02FFFC3C;
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FA8);
            ctx.R0 = 0x02115CBC;
            // This reads offset 8 of 0x02115CBC. The mode-1 test reads offset 4, and this path
            // writes offset 4 further on.
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            ctx.R0 = ctx.R1 - ctx.R0;
            // cmp r0, #2
            {
                uint op1 = ctx.R0;
                uint op2 = 2;
                uint result = op1 - op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // A difference above 2 skips both FUN_020087F4 calls. For example, 3 jumps to
            // 0x02008F42, while 0, 1 or 2 makes both calls first.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008F42, true);
                goto _02008F42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F20, 2, true);
            // bl FUN_020087F4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020087F4, true);
            ctx.R14 = 0x02008F3F;
            PushActiveCall(0x02008F3E);
            Funcs.FUN_020087F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F3E)) return;
            // After the first call returns, the second call follows directly. Its return point is
            // 0x02008F42, so both the skip and the two-call path continue there.
            _02008F3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F20, 1, true) + CPUTiming.FetchCycles(0x02008F40, 1, true);
            // bl FUN_020087F4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020087F4, true);
            ctx.R14 = 0x02008F43;
            PushActiveCall(0x02008F42);
            Funcs.FUN_020087F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F42)) return;
            _02008F42:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F40, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FB0);
            ctx.R2 = 0x04000304;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FB4);
            // The mask clears only bit 0 of the halfword at 0x04000304, undoing the set done in
            // mode 1. The other bits are stored back as read.
            ctx.R0 = 0xFFFE;
            // ldrh r1, [r2]
            ctx.R1 = Loads.Halfword(ctx.R2);
            ctx.R0 = ctx.R0 & ctx.R1;
            // strh r0, [r2]
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FA4);
            ctx.R0 = 0x02FFFC3C;
            // cmp r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FA8);
            ctx.R0 = 0x02115CBC;
            // Copies the current word at 0x02FFFC3C into 0x02115CBC+4. The mode-1 test later
            // measures its difference from this stored value.
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            // With r5 zero there is nothing to poll, so the routine returns 1 right after the
            // store.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008FA0, true);
                goto _02008FA0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F40, 2, true);
            // cmp r7, #0
            ctx.Z = ctx.R7 == 0;
            // As in mode 1, r7 chooses the FUN_02008A3C form when it is zero and the FUN_02008A74
            // form otherwise.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008F7A, true);
                goto _02008F7A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F40, 2, true) + CPUTiming.FetchCycles(0x02008F60, 1, true);
            // add r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02008A74
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008A74, true);
            ctx.R14 = 0x02008F63;
            PushActiveCall(0x02008F62);
            Funcs.FUN_02008A74(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F62)) return;
            _02008F62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F60, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // A zero first result means no wait is needed, and the routine returns 1.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008FA0, true);
                goto _02008FA0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F60, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FAC);
            ctx.R4 = 0x00051D23;
            // Loop head: delay with 0x00051D23 in r4, then poll FUN_02008A74 on r5 again.
            _02008F68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F60, 3, true);
            NoteBlock(ctx, 0x02008F68);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02008F68);
            // add r0, r4, #0
            {
                uint op1 = ctx.R4;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02004A00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A00, true);
            ctx.R14 = 0x02008F6F;
            PushActiveCall(0x02008F6E);
            Funcs.FUN_02004A00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F6E)) return;
            _02008F6E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F60, 3, true);
            // add r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02008A74
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008A74, true);
            ctx.R14 = 0x02008F75;
            PushActiveCall(0x02008F74);
            Funcs.FUN_02008A74(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F74)) return;
            _02008F74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F60, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // Keeps waiting while FUN_02008A74 returns nonzero. A zero result leaves through
            // 0x02008FA0.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008F68, true);
                goto _02008F68;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008FA0, true);
            goto _02008FA0;
            // FUN_02008A3C form of the mode-0 wait, called first with r5, 0, 0.
            _02008F7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F60, 3, true) + CPUTiming.FetchCycles(0x02008F80, 2, true);
            // add r0, r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0;
                uint result = op1 + op2;
                // N and Z are skipped for the same reason as in the mode-1 copy: the following mov
                // r2, #0 sets them.
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // mov r1, #0
            ctx.R1 = 0;
            // mov r2, #0
            {
                uint result = 0;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R2 = result;
            }
            // bl FUN_02008A3C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008A3C, true);
            ctx.R14 = 0x02008F85;
            PushActiveCall(0x02008F84);
            Funcs.FUN_02008A3C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F84)) return;
            _02008F84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F80, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // A zero first result returns 1 without entering the delay loop.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008FA0, true);
                goto _02008FA0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F80, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008FAC);
            ctx.R4 = 0x00051D23;
            // mov r6, #0
            ctx.R6 = 0;
            // Loop head: delay, then FUN_02008A3C with r5 and the zero held in r6 in both r1 and
            // r2.
            _02008F8C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F80, 3, true);
            NoteBlock(ctx, 0x02008F8C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02008F8C);
            // add r0, r4, #0
            {
                uint op1 = ctx.R4;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // bl FUN_02004A00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A00, true);
            ctx.R14 = 0x02008F93;
            PushActiveCall(0x02008F92);
            Funcs.FUN_02004A00(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F92)) return;
            _02008F92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F80, 5, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // mov r1, r6
            ctx.R1 = ctx.R6;
            // add r2, r6, #0
            {
                uint op1 = ctx.R6;
                uint op2 = 0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                ctx.R2 = result;
            }
            // bl FUN_02008A3C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008A3C, true);
            ctx.R14 = 0x02008F9D;
            PushActiveCall(0x02008F9C);
            Funcs.FUN_02008A3C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008F9C)) return;
            _02008F9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02008F80, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                uint op2 = 0;
                uint result = op1 - op2;
                ctx.Z = result == 0;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            }
            // Repeats while FUN_02008A3C returns nonzero. A zero result falls through into the
            // shared epilogue.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008F8C, true);
                goto _02008F8C;
            }
            // Common epilogue for every path except the early return of 0. It always sets R0 to 1
            // before popping.
            _02008FA0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02008FA0, 2, true);
            // mov r0, #1
            {
                uint result = 1;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // pop {r3,r4,r5,r6,r7,pc}
            {
                uint sp = ctx.R13;
                ctx.R3 = Memory.Read32(sp); // r3
                ctx.R4 = Memory.Read32(sp + 4); // r4
                ctx.R5 = Memory.Read32(sp + 8); // r5
                ctx.R6 = Memory.Read32(sp + 12); // r6
                ctx.R7 = Memory.Read32(sp + 16); // r7
                uint target = Memory.Read32(sp + 20); // pc
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = sp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // Same handling as the first epilogue. The only differences are the pc reported to
                // JumpError and the return value already placed in R0.
                if ((target & 0xFFFFFFFE) != lr) {
                    switch (target & 0xFFFFFFFE) {
                        case 0x02008E98: goto _02008E98;
                        case 0x02008EAC: goto _02008EAC;
                        case 0x02008EBE: goto _02008EBE;
                        case 0x02008ED0: goto _02008ED0;
                        case 0x02008EE4: goto _02008EE4;
                        case 0x02008EFC: goto _02008EFC;
                        case 0x02008F0C: goto _02008F0C;
                        case 0x02008F0E: goto _02008F0E;
                        case 0x02008F1C: goto _02008F1C;
                        case 0x02008F2C: goto _02008F2C;
                        case 0x02008F42: goto _02008F42;
                        case 0x02008F68: goto _02008F68;
                        case 0x02008F7A: goto _02008F7A;
                        case 0x02008F8C: goto _02008F8C;
                        case 0x02008FA0: goto _02008FA0;
                    }
                    // Range test for 0x02008E76 to 0x02008FB7, as in the first epilogue. An
                    // address inside the routine that is not a listed label raises JumpError.
                    if ((target & 0xFFFFFFFE) - 0x02008E76 < 0x142)
                        throw JumpError("FUN_02008E74", 0x02008FA2, target);
                    uint indirTarget = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, indirTarget, lr);
                }
                // Sets or clears the Thumb bit (bit 5 of CPSR) from bit 0 of the popped return
                // address, so the caller resumes in the instruction set that address encodes.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 1) << 5, 255);
            }
        }
    }
}
