/*
 * Runs a Thumb routine on the emulated ARM9 state in ctx. It saves r4–r6 and lr, then builds a
 * 16-byte stack area holding the incoming r0 and FUN_020A532C's result, and passes that area to
 * FUN_02032D04 and FUN_02032CE4. FUN_02032D04's answer picks a 0/1 flag, which FUN_0205B368
 * receives together with FUN_020281F0's result and FUN_02032CE4's result. When the flag is 1, it
 * calls FUN_020C2D4C once and then FUN_020C2DFC for indices 1 to 3. Both paths return 0 in r0, and
 * Scheduler.Cycles is charged block by block along the way.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02039418(RecompContext ctx)
        {
            Recomp.NoteEntry(33788952);
            // The entry lr with its Thumb bit cleared; the epilogue compares the popped pc against
            // it to tell a normal return from any other jump.
            uint savedReturn = ctx.R14 & ~1U;
            // A pending resume enters at the matching label instead of the top, skipping the
            // prologue. The seven call-return points and the branch targets L3, L7 and L9 are each
            // checked in turn.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33788962)) goto L0;
                if (Recomp.TakePendingResume(33788980)) goto L1;
                if (Recomp.TakePendingResume(33788992)) goto L2;
                if (Recomp.TakePendingResume(33788998)) goto L3;
                if (Recomp.TakePendingResume(33789006)) goto L4;
                if (Recomp.TakePendingResume(33789016)) goto L5;
                if (Recomp.TakePendingResume(33789032)) goto L6;
                if (Recomp.TakePendingResume(33789034)) goto L7;
                if (Recomp.TakePendingResume(33789046)) goto L8;
                if (Recomp.TakePendingResume(33789056)) goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33788928u, 4, true) + CPUTiming.FetchCycles(33788960u, 1, true);
            Recomp.NoteBlock(ctx, 33788952);
            // Events are polled only here and at the loop head L7, once the accumulated cycles
            // reach Scheduler.NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33788952);
        /* 0x02039418: push {r4, r5, r6, lr} */
            {
                // The push stores r4, r5, r6 and lr at ascending addresses from sp-16, so the pop
                // at the end reads them back in the same order.
                uint addr = (ctx.R13) - 16U;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4U, ctx.R5);
                Memory.Write32(addr + 8U, ctx.R6);
                Memory.Write32(addr + 12U, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = ctx.R13 - 16U;
            }
        /* 0x0203941a: sub sp, sp, #16 */
    ctx.R13 = ctx.R13 - 16U;
        /* 0x0203941c: adds r4, r0, #0 */
    {
        // Adding zero copies r0 into r4 and sets N and Z from it. C and V always come out false
        // because the result equals the operand.
        uint rn = ctx.R0, op = (0 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < rn;
        ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R4 = r;
    }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // The callee gets a return address one above the call site, marking Thumb state. The
            // active-call record uses the even address that matches label L0.
            ctx.R14 = 33788963; Recomp.PushActiveCall(33788962);
            Funcs.FUN_020A532C(ctx); Recomp.PopActiveCall();
            // If an unwind passes through and this return point is not the resume target, the
            // function exits without running the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788962)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788960u, 9, true);
            // After this step and the stores below, the frame holds FUN_020A532C's result at sp+0
            // and sp+8, and the original r0 at sp+4 and sp+12. r5 keeps sp as a pointer to it.
            Memory.Write32((ctx.R13) + 8U, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
        /* 0x02039426: mov r5, sp */
    ctx.R5 = ctx.R13;
        /* 0x02039428: movs r0, #0 */
    ctx.R0 = 0; ctx.N = 0 < 0; ctx.Z = 0 == 0;
            Memory.Write32((ctx.R13) + 12U, ctx.R4);
            Memory.Write32((ctx.R13) + 4U, ctx.R4);
        /* 0x0203942e: movs r6, r0 */
    {
        uint v = 0; ctx.N = (int)v < 0; ctx.Z = v == 0;
        ctx.R6 = v;
    }
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768u, false);
            ctx.R14 = 33788981; Recomp.PushActiveCall(33788980);
            // FUN_020281F0 is called with r0 = 0, and its result is kept in r4 for FUN_0205B368.
            Funcs.FUN_020281F0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788980)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788960u, 6, true);
        /* 0x02039434: adds r4, r0, #0 */
    {
        uint rn = ctx.R0, op = (0 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < rn;
        ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R4 = r;
    }
        /* 0x02039436: adds r0, r5, #0 */
    {
        uint rn = ctx.R5, op = (0 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.C = r < rn; ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R0 = r;
    }
        /* 0x02039438: movs r1, #1 */
    ctx.R1 = 1;
        /* 0x0203943a: movs r5, #1 */
    {
        uint v = 1; ctx.N = (int)v < 0; ctx.Z = v == 0;
        ctx.R5 = v;
    }
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33788993; Recomp.PushActiveCall(33788992);
            // Called with r0 = the stack area and r1 = 1. r5 is preset to 1 before the call, so a
            // nonzero result keeps the flag at 1.
            Funcs.FUN_02032D04(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788992)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788992u, 2, true);
        /* 0x02039440: cmp r0, #0 */
    {
        uint l = ctx.R0, rv = 0 & 0xFFFFFFFFU, rr = (l - rv) & 0xFFFFFFFFU;
        ctx.Z = rr == 0; ctx.C = l >= rv;
        ctx.V = ((((l ^ rv) & (l ^ rr)) >> 31) & 1U) != 0;
    }
            // A nonzero result skips the next step and leaves r5 = 1.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33788998u, true);
    goto L3; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33788992u, 1, true);
        /* 0x02039444: adds r5, r6, #0 */
    {
        // On a zero result, r5 takes r6, which still holds 0 from earlier, so the flag becomes 0.
        uint rn = ctx.R6, op = (0 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.C = r < rn; ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R5 = r;
    }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788992u, 4, true);
        /* 0x02039446: mov r0, sp */
    ctx.R0 = ctx.R13;
        /* 0x02039448: movs r1, #0 */
    ctx.R1 = 0; ctx.N = 0 < 0; ctx.Z = 0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762532u, true);
            ctx.R14 = 33789007; Recomp.PushActiveCall(33789006);
            // Called with r0 = the stack area and r1 = 0, and its result becomes r1 for the next
            // call.
            Funcs.FUN_02032CE4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789006)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788992u, 5, true);
        /* 0x0203944e: adds r1, r0, #0 */
    {
        uint rn = ctx.R0, op = (0 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < rn;
        ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R1 = r;
    }
        /* 0x02039450: adds r0, r4, #0 */
    {
        uint rn = ctx.R4, op = (0 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.C = r < rn; ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R0 = r;
    }
        /* 0x02039452: adds r2, r5, #0 */
    {
        uint rn = ctx.R5, op = (0 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < rn;
        ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R2 = r;
    }
            Scheduler.Cycles += CPUTiming.JumpCycles(33928040u, true);
            ctx.R14 = 33789017; Recomp.PushActiveCall(33789016);
            // Arguments are r0 = FUN_020281F0's result, r1 = FUN_02032CE4's result, and r2 = the
            // 0/1 flag.
            Funcs.FUN_0205B368(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789016)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33788992u, 2, true);
        /* 0x02039458: cmp r5, #0 */
    {
        uint l = ctx.R5, rv = 0 & 0xFFFFFFFFU, rr = (l - rv) & 0xFFFFFFFFU;
        ctx.Z = rr == 0; ctx.C = l >= rv;
        ctx.V = ((((l ^ rv) & (l ^ rr)) >> 31) & 1U) != 0;
    }
            // A zero flag skips both table calls and goes straight to the return of 0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33789056u, true);
    goto L9; }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(33788992u, 2, true) +
                CPUTiming.FetchCycles(33789024u, 4, true);
            // The pc-relative literal load is charged as a word read, and its value is placed
            // directly into r5 as the table base.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33789064u);
        /* 0x0203945c: ldr r5, [pc, #40] */
    ctx.R5 = 35244460u;
        /* 0x0203945e: adds r4, #0xf4 */
    {
        // r4 still holds FUN_020281F0's result, so r1 for FUN_020C2D4C becomes that value plus
        // 244. The table base in r5 is passed as r0.
        uint rn = ctx.R4, op = (244 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < rn;
        ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R4 = r;
    }
        /* 0x02039460: adds r0, r5, #0 */
    {
        uint rn = ctx.R5, op = (0 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.C = r < rn; ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R0 = r;
    }
        /* 0x02039462: adds r1, r4, #0 */
    {
        uint rn = ctx.R4, op = (0 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < rn;
        ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R1 = r;
    }
            Scheduler.Cycles += CPUTiming.JumpCycles(34352460u, true);
            ctx.R14 = 33789033; Recomp.PushActiveCall(33789032);
            Funcs.FUN_020C2D4C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789032)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33789024u, 1, true);
        /* 0x02039468: movs r4, #1 */
    ctx.R4 = 1;
            // The loop head starts with r4 = 1 and is re-entered for each index up to 3.
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33789024u, 6, true);
            Recomp.NoteBlock(ctx, 33789034);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33789034);
        /* 0x0203946a: lsls r0, r4, #2 */
    ctx.R0 = ctx.R4 << 2;
        /* 0x0203946c: adds r0, r4, r0 */
    {
        // Together with the shifts around it, this computes r0 = base + r4 * 320. For example, r4
        // = 2 gives 2<<2 = 8, then 8+2 = 10, then 10<<6 = 640, so r0 = base + 640.
        uint rn = ctx.R4, op = ctx.R0, r = (rn + op) & 0xFFFFFFFFU;
        ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < rn;
        ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R0 = r;
    }
        /* 0x0203946e: lsls r0, r0, #6 */
    ctx.R0 = ctx.R0 << 6;
        /* 0x02039470: adds r0, r5, r0 */
    {
        uint rn = ctx.R5, op = ctx.R0, r = (rn + op) & 0xFFFFFFFFU;
        ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < rn;
        ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R0 = r;
    }
            Scheduler.Cycles += CPUTiming.JumpCycles(34352636u, true);
            ctx.R14 = 33789047; Recomp.PushActiveCall(33789046);
            Funcs.FUN_020C2DFC(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789046)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33789024u, 5, true);
        /* 0x02039476: adds r0, r4, #1 */
    {
        uint rn = ctx.R4, op = (1 + 0U) & 0xFFFFFFFFU, r = (rn + op) & 0xFFFFFFFFU;
        ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < rn;
        ctx.V = ((((rn ^ r) & (op ^ r)) >> 31) & 1U) != 0;
        ctx.R0 = r;
    }
        /* 0x02039478: lsls r0, r0, #0x10 */
    ctx.R0 = ctx.R0 << 16;
        /* 0x0203947a: lsrs r4, r0, #0x10 */
    {
        // Shifting left and then right by 16 keeps only the low 16 bits of r4+1. Values here stay
        // small: the loop ends when r4 reaches 4.
        uint v = ctx.R0 >> 16; ctx.N = (int)v < 0; ctx.Z = v == 0;
        ctx.R4 = v;
    }
        /* 0x0203947c: cmp r4, #4 */
    {
        uint l = ctx.R4, rv = 4 & 0xFFFFFFFFU, rr = (l - rv) & 0xFFFFFFFFU;
        ctx.C = l >= rv;
        ctx.V = ((((l ^ rv) & (l ^ rr)) >> 31) & 1U) != 0;
    }
            // Carry is clear only when r4 < 4 unsigned, so the loop runs with indices 1, 2 and 3
            // and stops once r4 is 4.
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33789034u, true);
    goto L7; }
            L9:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33789056u, 3, true);
        /* 0x02039480: movs r0, #0 */
    ctx.R0 = 0; ctx.N = 0 < 0; ctx.Z = 0 == 0;
        /* 0x02039482: add sp, #0x10 */
    ctx.R13 = ctx.R13 + 16U;
            // Pops r4–r6 and the return target from just above the released 16-byte area,
            // restoring the caller's registers.
            uint mw3 = ctx.R13;
            ctx.R4 = Memory.Read32(mw3);
            ctx.R5 = Memory.Read32(mw3 + 4U);
            ctx.R6 = Memory.Read32(mw3 + 8U);
            uint mwt = Memory.Read32(mw3 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mw3, 4, false);
            ctx.R13 = mw3 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(mwt, (mwt & 1U) != 0);
            // The usual exit: the popped target matches the entry lr, and control goes to L10 to
            // set the Thumb state.
            if ((mwt & ~1U) == savedReturn) goto L10;
            uint mwb = mwt & ~1U;
            switch (mwb)
            {
                case 33788998U: goto L3;
                case 33789034U: goto L7;
                case 33789056U: goto L9;
                default:
                    // Any other target inside this function's code, 33788954 to 33789067 inclusive
                    // (for example, 33789000 - 33788954 = 46 ≤ 113), throws a jump error. Targets
                    // below the range wrap around in the unsigned subtraction and are not caught
                    // here.
                    if (((mwt & ~1U) - 33788954U) <= 113U) throw Recomp.JumpError("FUN_02039418", 33789060u, mwt);
                    uint mwlr = ctx.R14;
                    // Targets outside the function are run as an indirect jump, and then TailJump
                    // is given the current lr and the entry return address to continue from there.
                    Recomp.IndirectJump(ctx, mwt);
                    Recomp.TailJump(ctx, mwlr, savedReturn);
                    break;
            }
            // Bit 5 of CPSR (the Thumb state) is set from bit 0 of the popped return target.
            L10:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((mwt & 1U) << 5), 0xFF);
        }
    }
}
