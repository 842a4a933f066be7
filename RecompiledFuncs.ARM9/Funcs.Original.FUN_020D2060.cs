/*
 * Emulates a Thumb routine that saves r4 and lr, reserves 16 bytes of stack and calls FUN_020A532C
 * with the incoming r0. It then fills the 16 bytes with that call's result and the incoming r0,
 * and passes the block to FUN_02032D04 with r1 = 0. That result is kept in r4 across
 * FUN_02024700(8, 3, 0), is passed to FUN_020D1EE0, and then FUN_02024758(8, 3) runs; the routine
 * returns 0 in r0. Cycle costs are added to Scheduler.Cycles around every step. Each call has a
 * label after it, so an unwinding run can resume there through the pending-resume checks at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // thumb_func_start FUN_020d2060
        public static void FUN_020D2060(RecompContext ctx)
        {
            // Recorded before the resume dispatch, so it runs on both a fresh entry and a resumed
            // one.
            Recomp.NoteEntry(0x020D2060 /* FUN_020d2060 */);
            // The caller's return address with the Thumb bit cleared. The final pop compares
            // against it to tell a plain return from a tail-call.
            var ldr_ret = ctx.R14 & ~1U; // cache: ldmia

            // A pending resume jumps straight to the label after the call that was interrupted.
            // The push and sub are skipped, so the stack frame from the interrupted run is used as
            // it stands.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D206A /* _020d206a */)) goto _020d206a;
                if (Recomp.TakePendingResume(0x020D207C /* _020d207c */)) goto _020d207c;
                if (Recomp.TakePendingResume(0x020D2088 /* _020d2088 */)) goto _020d2088;
                if (Recomp.TakePendingResume(0x020D208E /* _020d208e */)) goto _020d208e;
                if (Recomp.TakePendingResume(0x020D2096 /* _020d2096 */)) goto _020d2096;
            }

            // Charges fetch cost for the five instructions of the entry block.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D2060 /* FUN_020d2060 */, 5, true);

            Recomp.NoteBlock(ctx, 0x020D2060 /* FUN_020d2060 */);
            // Scheduled events are serviced once the cycle count reaches NextEvent, before any of
            // the block's memory writes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D2060 /* FUN_020d2060 */);

            {
                // push {r4,r14}
                uint sp = ctx.R13;
                // Descending stack: r4 goes to sp-8 and lr to sp-4, the same order the pop reads
                // them back.
                uint addr = sp - 8u;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4, ctx.R14);
                // Subtracts the amount SequentialSaving returns for the two-word burst, so the
                // pair costs less than two separate stores.
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = sp - 8u;
            }

            // sub sp,#0x10
            ctx.R13 = ctx.R13 - 0x10;
            {
                // adds r4,r0,#0
                uint lhs = ctx.R0;
                // Adding 0 copies r0, so C and V always come out false. N and Z follow the copied
                // value; for example, r0 = 0 gives Z = true.
                uint imm = 0u;
                uint result = lhs + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R4 = result;
            }

            // lr gets the return label with bit 0 set, marking a Thumb return; the branch cost is
            // charged before the call.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A532C /* FUN_020a532c */, true);
            ctx.R14 = 0x020D206B /* _020d206a+1 */;
            // Registers this return site while the callee runs, so an unwind can locate this
            // frame.
            Recomp.PushActiveCall(0x020D206A /* _020d206a */);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // During an unwind this frame returns at once unless it is the resume target; if it is
            // the target, execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D206A /* _020d206a */)) return;
            _020d206a:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D2060 /* FUN_020d2060 */, 9, true);

            // mov r1,sp
            ctx.R1 = ctx.R13;

            // str r0,[sp,#8]
            Memory.Write32(ctx.R13 + 8u, ctx.R0);

            // str r0,[sp,#0]
            Memory.Write32(ctx.R13, ctx.R0);
            {
                // adds r0,r1,#0
                uint lhs = ctx.R1;
                // r0 now holds sp, the base of the block {FUN_020A532C result, incoming r0,
                // result, incoming r0}. Only C and V are updated here; the following movs sets N
                // and Z before anything reads them.
                uint imm = 0u;
                uint result = lhs + imm;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            {
                // movs r1,#0
                uint imm = 0u;
                // r1 = 0 is the second argument to FUN_02032D04.
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R1 = imm;
            }

            // str r4,[sp,#0xc]
            Memory.Write32(ctx.R13 + 12u, ctx.R4);

            // str r4,[sp,#4]
            Memory.Write32(ctx.R13 + 4u, ctx.R4);

            // FUN_02032D04 receives the stack block address in r0 and 0 in r1.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02032D04 /* FUN_02032d04 */, true);
            ctx.R14 = 0x020D207D /* _020d207c+1 */;
            Recomp.PushActiveCall(0x020D207C /* _020d207c */);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D207C /* _020d207c */)) return;
            _020d207c:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020D2060 /* FUN_020d2060 */, 2, true) + CPUTiming.FetchCycles(0x020D2080 /* DAT_020d2080 */, 4, true));
            {
                // adds r4,r0,#0
                uint lhs = ctx.R0;
                // Keeps FUN_02032D04's result in r4 through the FUN_02024700 call, overwriting the
                // incoming r0 that r4 held. The caller's r4 is still on the stack.
                uint imm = 0u;
                uint result = lhs + imm;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R4 = result;
            }

            // movs r0,#8
            ctx.R0 = 8u;

            // movs r1,#3
            ctx.R1 = 3u;
            {
                // movs r2,#0
                uint imm = 0u;
                // The arguments to FUN_02024700 are r0 = 8, r1 = 3 and r2 = 0.
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R2 = imm;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02024700 /* FUN_02024700 */, true);
            ctx.R14 = 0x020D2089 /* _020d2088+1 */;
            Recomp.PushActiveCall(0x020D2088 /* _020d2088 */);
            FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2088 /* _020d2088 */)) return;
            _020d2088:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D2080 /* DAT_020d2080 */, 3, true);
            {
                // adds r0,r4,#0
                uint lhs = ctx.R4;
                // Passes the saved FUN_02032D04 result to FUN_020D1EE0.
                uint imm = 0u;
                uint result = lhs + imm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (imm ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D1EE0 /* FUN_020d1ee0 */, true);
            ctx.R14 = 0x020D208F /* _020d208e+1 */;
            Recomp.PushActiveCall(0x020D208E /* _020d208e */);
            FUN_020D1EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D208E /* _020d208e */)) return;
            _020d208e:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D2080 /* DAT_020d2080 */, 4, true);

            // movs r0,#8
            ctx.R0 = 8u;
            {
                // movs r1,#3
                uint imm = 3u;
                // FUN_02024758 gets r0 = 8 and r1 = 3, the same first two values as FUN_02024700;
                // r2 is not set again.
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R1 = imm;
            }

            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02024758 /* FUN_02024758 */, true);
            ctx.R14 = 0x020D2097 /* _020d2096+1 */;
            Recomp.PushActiveCall(0x020D2096 /* _020d2096 */);
            FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2096 /* _020d2096 */)) return;
            _020d2096:
            Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(0x020D2080 /* DAT_020d2080 */, 3, true);
            {
                // movs r0,#0
                uint imm = 0u;
                // The routine returns 0 in r0 on every path that reaches the pop.
                ctx.N = (int)imm < 0;
                ctx.Z = imm == 0;
                ctx.R0 = imm;
            }

            // add sp,#0x10
            ctx.R13 = ctx.R13 + 0x10;

            {
                // pop {r4,pc}
                uint sp = ctx.R13;
                // After add sp,#0x10 releases the block, sp points back at the saved r4 and lr.
                uint addr = sp;
                ctx.R4 = Memory.Read32(addr);
                uint pop_1 = Memory.Read32(addr + 4);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = sp + 8u;
                // Bit 0 of the popped word selects Thumb or ARM timing for the jump.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(pop_1, (pop_1 & 1) != 0);
                // If the popped address equals the entry lr, ignoring bit 0, the method just
                // returns to its C# caller.
                if ((pop_1 & ~1U) != ldr_ret) {
                    // Tail-call: pop target differs from return address.
                    if ((pop_1 & ~1U) >= 0x020D2062 /* _020d2062 */ && (pop_1 & ~1U) < 0x020D209C /* FUN_020d209c */) {
                        // A popped target inside this routine has no label to jump to, so it is
                        // raised as an error. For example, 0x020D2070 falls in [0x020D2062,
                        // 0x020D209C) and throws.
                        throw Recomp.JumpError("FUN_020D2060", 0x020D209A /* _020d209a */, pop_1);
                    }
                    // Any other target is run through IndirectJump, and then TailJump receives the
                    // lr as it was before that jump together with ldr_ret.
                    var saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, pop_1);
                    Recomp.TailJump(ctx, saved_lr, ldr_ret);
                }
                // CPSR bit 5 (Thumb state) follows bit 0 of the return address. The 0xFF mask
                // limits the write to the control byte.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((pop_1 & 1U) << 5), 0xFF);
            }
        }
    }
}
