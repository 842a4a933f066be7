/*
 * Runs one guest routine on the emulated ARM9 registers in ctx and charges its cycles to
 * Scheduler. Given an object pointer in R0, it calls FUN_020B0034 with the word at offset 40,
 * reads a count through the returned pointer, and returns 0 if the count is zero. Otherwise it
 * fills stack buffers and loops over indices 1 to count minus one, chaining FUN_ calls on the
 * object and buffers. It returns 1 when done, or -1 as soon as FUN_020A5BA0 reports a negative
 * result. Each call site's return address goes to PushActiveCall, TryResumeAt and the entry
 * dispatch, and one shared epilogue pops the saved registers and returns or jumps.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the object pointer and R13 to have at least 48 bytes free below it.
        /// The result comes back in R0 as 0, 1 or 0xFFFFFFFF, with R4 to R7 and R13 reloaded from
        /// the stack before the method leaves.
        /// </summary>
        public static void FUN_020A7064(RecompContext ctx)
        {
            NoteEntry(0x020a7064);
            // Holds the caller's return address with bit 0 cleared, so 0x02001235 and 0x02001234
            // both become 0x02001234. The epilogue compares the popped return address against it
            // to tell a plain return from a jump elsewhere.
            uint tailBits = ctx.R14 & 4294967294u;
            // Each candidate is one of this method's call-return points or branch targets, and the
            // first one TakePendingResume accepts picks the label to continue at. That path skips
            // the prologue and its register saves, so it continues with the R13 already in ctx. If
            // none matches, execution falls through to a fresh start.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A7070u))
                    goto L0;
                if (TakePendingResume(0x020A707Eu))
                    goto L1;
                if (TakePendingResume(0x020A7090u))
                    goto L2;
                if (TakePendingResume(0x020A709Eu))
                    goto L3;
                if (TakePendingResume(0x020A70A8u))
                    goto L4;
                if (TakePendingResume(0x020A70B0u))
                    goto L5;
                if (TakePendingResume(0x020A70B8u))
                    goto L6;
                if (TakePendingResume(0x020A70BEu))
                    goto L7;
                if (TakePendingResume(0x020A70C6u))
                    goto L8;
                if (TakePendingResume(0x020A70CEu))
                    goto L9;
                if (TakePendingResume(0x020A70DAu))
                    goto L10;
                if (TakePendingResume(0x020A70E4u))
                    goto L11;
                if (TakePendingResume(0x020A70EAu))
                    goto L12;
                if (TakePendingResume(0x020A70F0u))
                    goto L13;
                if (TakePendingResume(0x020A70FAu))
                    goto L14;
                if (TakePendingResume(0x020A7102u))
                    goto L15;
                if (TakePendingResume(0x020A7108u))
                    goto L16;
                if (TakePendingResume(0x020A710Au))
                    goto L17;
                if (TakePendingResume(0x020A7114u))
                    goto L18;
                if (TakePendingResume(0x020A711Eu))
                    goto L19;
                if (TakePendingResume(0x020A7124u))
                    goto L20;
                if (TakePendingResume(0x020A7126u))
                    goto L21;
            }
            // Events are polled only at this entry block and at the loop head L3, so a long loop
            // still gives due scheduler events a chance to run once per pass.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7060u, 6, true);
            NoteBlock(ctx, 0x020a7064u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020a7064u);
            // Stores R4, R5, R6, R7 and R14 as five consecutive words below SP, lowest register at
            // the lowest address. The epilogue reads them back in the same order.
            uint sp = ctx.R13;
            uint a = sp - 20u;
            Memory.Write32(a, ctx.R4);
            Memory.Write32(a + 4u, ctx.R5);
            Memory.Write32(a + 8u, ctx.R6);
            Memory.Write32(a + 12u, ctx.R7);
            Memory.Write32(a + 16u, ctx.R14);
            // The five stores count as one sequential burst, so the saving for sequential word
            // access is taken off the cycle total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a, 5, true);
            ctx.R13 = sp - 20u;
            // Reserves 28 more bytes of locals. [SP] keeps the FUN_020B0034 result, SP+4, SP+12
            // and SP+20 are buffers whose addresses are passed to callees, and SP+16 and SP+24 are
            // zeroed.
            ctx.R13 -= 28u;
            // Adding zero copies R0 while setting N, Z, C and V as a flag-setting move would, and
            // C and V always come out clear. R5 keeps the object pointer for the rest of the
            // method, and the later adds of zero follow the same pattern.
            uint x = ctx.R0;
            uint y1 = 0u;
            uint v1 = x + y1;
            ctx.N = (int)v1 < 0;
            ctx.Z = v1 == 0u;
            ctx.C = v1 < x;
            ctx.V = (int)((x ^ v1) & (y1 ^ v1)) < 0;
            ctx.R5 = v1;
            // The word at offset 40 of the object becomes the second argument.
            ctx.R1 = Word(ctx.R5 + 40u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0034u, true);
            // The return address is the next instruction with bit 0 set, following the ARM
            // convention for returning in Thumb state. Every call below follows the same pattern.
            ctx.R14 = 0x020a7071u;
            PushActiveCall(0x020A7070u);
            Funcs.FUN_020B0034(ctx);
            PopActiveCall();
            // After a call, a set IsUnwinding makes the method return at once unless TryResumeAt
            // accepts this call site's address. When it does, execution carries on at the next
            // label as after a normal return.
            if (IsUnwinding && !TryResumeAt(0x020A7070u))
                return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7060u, 5, true);
            // R7 gets the word at offset 4 of the returned structure, and R6 gets the count at
            // offset 28 of that. R6 bounds the loop below.
            ctx.R7 = Word(ctx.R0 + 4u);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R6 = Word(ctx.R7 + 28u);
            uint v2 = ctx.R6;
            uint y2 = 0u;
            uint v3 = v2 - y2;
            ctx.Z = v3 == 0u;
            ctx.C = v2 >= y2;
            ctx.V = (int)((v2 ^ y2) & (v2 ^ v3)) < 0;
            // A zero count skips all buffer setup and returns 0 through the shared epilogue.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a707eu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7060u, 2, true);
                uint v4 = 0u;
                ctx.N = (int)v4 < 0;
                ctx.Z = v4 == 0u;
                ctx.R0 = v4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a7126u, true);
                goto L21;
            }
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7060u, 1, true) + CPUTiming.FetchCycles(0x020a7080u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a712cu);
            // The same constant is written to the first word of SP+20 here and of SP+12 before the
            // loop, each time ahead of the FUN_020A6E50 call that is given that buffer.
            ctx.R4 = 16777217u;
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            uint x3 = ctx.R7;
            uint y3 = 0u;
            uint v5 = x3 + y3;
            ctx.C = v5 < x3;
            ctx.V = (int)((x3 ^ v5) & (y3 ^ v5)) < 0;
            ctx.R0 = v5;
            uint v6 = 0u;
            ctx.N = (int)v6 < 0;
            ctx.Z = v6 == 0u;
            ctx.R1 = v6;
            // Calls FUN_020A6E50 with R7, index 0 and the SP+20 buffer. The loop later calls it
            // with the same R7, indices from 1 upward and SP+12.
            ctx.R2 = ctx.R13 + 20u;
            Memory.Write32(ctx.R13 + 20u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a6e50u, true);
            ctx.R14 = 0x020a7091u;
            PushActiveCall(0x020A7090u);
            Funcs.FUN_020A6E50(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7090u))
                return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7080u, 2, true);
            uint x4 = ctx.R6;
            uint y4 = 1u;
            uint v7 = x4 - y4;
            ctx.N = (int)v7 < 0;
            ctx.Z = v7 == 0u;
            ctx.V = (int)((x4 ^ y4) & (x4 ^ v7)) < 0;
            // This is the signed test R6 - 1 <= 0, meaning count <= 1. With no index left to
            // visit, it goes straight to L18 and never sets up SP+12, so only the loop path
            // releases SP+12.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a7114u, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7080u, 5, true);
            // SP+12 gets the same constant as SP+20, SP+16 is zeroed, and R4 becomes the index
            // starting at 1. Control enters at the L17 bound test, not at the body.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R4 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a710au, true);
            goto L17;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7080u, 1, true) + CPUTiming.FetchCycles(0x020a70a0u, 4, true);
            NoteBlock(ctx, 0x020a709eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020a709eu);
            ctx.R0 = ctx.R7;
            uint x5 = ctx.R4;
            uint y5 = 0u;
            uint v8 = x5 + y5;
            ctx.N = (int)v8 < 0;
            ctx.Z = v8 == 0u;
            ctx.C = v8 < x5;
            ctx.V = (int)((x5 ^ v8) & (y5 ^ v8)) < 0;
            ctx.R1 = v8;
            ctx.R2 = ctx.R13 + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a6e50u, true);
            ctx.R14 = 0x020a70a9u;
            PushActiveCall(0x020A70A8u);
            Funcs.FUN_020A6E50(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A70A8u))
                return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70a0u, 4, true);
            ctx.R1 = Word(ctx.R13);
            ctx.R0 = ctx.R13 + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4810u, true);
            ctx.R14 = 0x020a70b1u;
            PushActiveCall(0x020A70B0u);
            Funcs.FUN_020A4810(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A70B0u))
                return;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70a0u, 4, true);
            uint x6 = ctx.R5;
            uint y6 = 0u;
            uint v9 = x6 + y6;
            ctx.N = (int)v9 < 0;
            ctx.Z = v9 == 0u;
            ctx.C = v9 < x6;
            ctx.V = (int)((x6 ^ v9) & (y6 ^ v9)) < 0;
            ctx.R0 = v9;
            ctx.R1 = ctx.R13 + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008u, true);
            ctx.R14 = 0x020a70b9u;
            PushActiveCall(0x020A70B8u);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A70B8u))
                return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70a0u, 3, true);
            ctx.R0 = ctx.R13 + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cu, true);
            ctx.R14 = 0x020a70bfu;
            PushActiveCall(0x020A70BEu);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A70BEu))
                return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70a0u, 1, true) + CPUTiming.FetchCycles(0x020a70c0u, 3, true);
            uint x7 = ctx.R5;
            uint y7 = 0u;
            uint v10 = x7 + y7;
            ctx.N = (int)v10 < 0;
            ctx.Z = v10 == 0u;
            ctx.C = v10 < x7;
            ctx.V = (int)((x7 ^ v10) & (y7 ^ v10)) < 0;
            ctx.R0 = v10;
            ctx.R1 = ctx.R13 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008u, true);
            ctx.R14 = 0x020a70c7u;
            PushActiveCall(0x020A70C6u);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A70C6u))
                return;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70c0u, 4, true);
            uint x8 = ctx.R5;
            uint y8 = 0u;
            uint v11 = x8 + y8;
            ctx.N = (int)v11 < 0;
            ctx.Z = v11 == 0u;
            ctx.C = v11 < x8;
            ctx.V = (int)((x8 ^ v11) & (y8 ^ v11)) < 0;
            ctx.R0 = v11;
            ctx.R1 = ctx.R13 + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008u, true);
            ctx.R14 = 0x020a70cfu;
            PushActiveCall(0x020A70CEu);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A70CEu))
                return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70c0u, 6, true);
            // Calls FUN_020A5BA0 with the object and the fixed arguments 3, 1 and 0. Its R0 result
            // decides whether the pass goes on.
            uint x9 = ctx.R5;
            uint y9 = 0u;
            uint v12 = x9 + y9;
            ctx.C = v12 < x9;
            ctx.V = (int)((x9 ^ v12) & (y9 ^ v12)) < 0;
            ctx.R0 = v12;
            ctx.R1 = 3u;
            ctx.R2 = 1u;
            uint v13 = 0u;
            ctx.N = (int)v13 < 0;
            ctx.Z = v13 == 0u;
            ctx.R3 = v13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5ba0u, true);
            ctx.R14 = 0x020a70dbu;
            PushActiveCall(0x020A70DAu);
            Funcs.FUN_020A5BA0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A70DAu))
                return;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70c0u, 2, true);
            uint x10 = ctx.R0;
            uint y10 = 0u;
            uint v14 = x10 - y10;
            ctx.N = (int)v14 < 0;
            ctx.Z = v14 == 0u;
            ctx.C = x10 >= y10;
            ctx.V = (int)((x10 ^ y10) & (x10 ^ v14)) < 0;
            // N equal to V after subtracting zero is a signed test for >= 0. A result of 0 or any
            // positive value continues at L13, while 0xFFFFFFFF (-1) takes the failure path.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a70f0u, true);
                goto L13;
            }
            // The failure path releases SP+12 and then SP+20 through FUN_020A414C, because it
            // bypasses the L17 and L18 cleanup.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70c0u, 1, true) + CPUTiming.FetchCycles(0x020a70e0u, 2, true);
            ctx.R0 = ctx.R13 + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cu, true);
            ctx.R14 = 0x020a70e5u;
            PushActiveCall(0x020A70E4u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A70E4u))
                return;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70e0u, 3, true);
            ctx.R0 = ctx.R13 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cu, true);
            ctx.R14 = 0x020a70ebu;
            PushActiveCall(0x020A70EAu);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A70EAu))
                return;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70e0u, 3, true);
            // NOT of 0 gives 0xFFFFFFFF, so this path returns -1.
            ctx.R0 = 0u;
            uint v15 = ~ctx.R0;
            ctx.N = (int)v15 < 0;
            ctx.Z = v15 == 0u;
            ctx.R0 = v15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a7126u, true);
            goto L21;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70e0u, 5, true);
            // Passes the object and 0xFFFFFFFF (NOT of 0) to FUN_020B0028. FUN_020A4174 then gets
            // SP+20 as its first argument and that call's R0 result as its second.
            ctx.R1 = 0u;
            uint x11 = ctx.R5;
            uint y11 = 0u;
            uint v16 = x11 + y11;
            ctx.C = v16 < x11;
            ctx.V = (int)((x11 ^ v16) & (y11 ^ v16)) < 0;
            ctx.R0 = v16;
            uint v17 = ~ctx.R1;
            ctx.N = (int)v17 < 0;
            ctx.Z = v17 == 0u;
            ctx.R1 = v17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0028u, true);
            ctx.R14 = 0x020a70fbu;
            PushActiveCall(0x020A70FAu);
            Funcs.FUN_020B0028(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A70FAu))
                return;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a70e0u, 3, true) + CPUTiming.FetchCycles(0x020a7100u, 1, true);
            uint x12 = ctx.R0;
            uint y12 = 0u;
            uint v18 = x12 + y12;
            ctx.N = (int)v18 < 0;
            ctx.Z = v18 == 0u;
            ctx.C = v18 < x12;
            ctx.V = (int)((x12 ^ v18) & (y12 ^ v18)) < 0;
            ctx.R1 = v18;
            ctx.R0 = ctx.R13 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4174u, true);
            ctx.R14 = 0x020a7103u;
            PushActiveCall(0x020A7102u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7102u))
                return;
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7100u, 3, true);
            // Each pass ends with FUN_020AFFCC on the object, and then the index advances.
            uint x13 = ctx.R5;
            uint y13 = 0u;
            uint v19 = x13 + y13;
            ctx.N = (int)v19 < 0;
            ctx.Z = v19 == 0u;
            ctx.C = v19 < x13;
            ctx.V = (int)((x13 ^ v19) & (y13 ^ v19)) < 0;
            ctx.R0 = v19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020affcc, true);
            ctx.R14 = 0x020a7109u;
            PushActiveCall(0x020A7108u);
            Funcs.FUN_020AFFCC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7108u))
                return;
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7100u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7100u, 2, true);
            uint x14 = ctx.R4;
            uint y14 = ctx.R6;
            uint v20 = x14 - y14;
            ctx.N = (int)v20 < 0;
            ctx.Z = v20 == 0u;
            ctx.C = x14 >= y14;
            ctx.V = (int)((x14 ^ y14) & (x14 ^ v20)) < 0;
            // A signed R4 < R6 loops back to L3 through its event check. Traced with R6 = 3: R4 =
            // 1 runs the body, R4 = 2 runs it again, and R4 = 3 fails the test, so the body runs
            // R6 - 1 times.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a709eu, true);
                goto L3;
            }
            // After the last pass, SP+12 is released once.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7100u, 3, true);
            ctx.R0 = ctx.R13 + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cu, true);
            ctx.R14 = 0x020a7115u;
            PushActiveCall(0x020A7114u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7114u))
                return;
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7100u, 5, true);
            // Both the count <= 1 case and the finished loop end here. SP+20 goes to FUN_020B0008
            // with the object and is then released, and the method returns 1. R4 holds SP+20
            // across the first call.
            ctx.R4 = ctx.R13 + 20u;
            ctx.R0 = ctx.R5;
            uint x15 = ctx.R4;
            uint y15 = 0u;
            uint v21 = x15 + y15;
            ctx.N = (int)v21 < 0;
            ctx.Z = v21 == 0u;
            ctx.C = v21 < x15;
            ctx.V = (int)((x15 ^ v21) & (y15 ^ v21)) < 0;
            ctx.R1 = v21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008u, true);
            ctx.R14 = 0x020a711fu;
            PushActiveCall(0x020A711Eu);
            Funcs.FUN_020B0008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A711Eu))
                return;
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7100u, 1, true) + CPUTiming.FetchCycles(0x020a7120u, 2, true);
            uint x16 = ctx.R4;
            uint y16 = 0u;
            uint v22 = x16 + y16;
            ctx.N = (int)v22 < 0;
            ctx.Z = v22 == 0u;
            ctx.C = v22 < x16;
            ctx.V = (int)((x16 ^ v22) & (y16 ^ v22)) < 0;
            ctx.R0 = v22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414cu, true);
            ctx.R14 = 0x020a7125u;
            PushActiveCall(0x020A7124u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020A7124u))
                return;
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a7120u, 1, true);
            uint v23 = 1u;
            ctx.N = (int)v23 < 0;
            ctx.Z = v23 == 0u;
            ctx.R0 = v23;
        L21:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a7120u, 2, true);
            ctx.R13 = ctx.R13 + 28u;
            uint lrSrc = ctx.R13;
            uint a24 = lrSrc;
            ctx.R4 = Memory.Read32(a24);
            ctx.R5 = Memory.Read32(a24 + 4u);
            ctx.R6 = Memory.Read32(a24 + 8u);
            ctx.R7 = Memory.Read32(a24 + 12u);
            uint nextPc = Memory.Read32(a24 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(a24, 5, false);
            ctx.R13 = lrSrc + 20u;
            // The branch cost depends on bit 0 of the popped address.
            Scheduler.Cycles += CPUTiming.JumpCycles(nextPc, (nextPc & 1u) != 0u);
            // A popped address equal to the caller's return address, ignoring bit 0, is a plain
            // return. Any other address is handled as a jump to that address.
            if ((nextPc & 4294967294u) == tailBits)
                goto L22;
            else
            {
                uint target = (nextPc & 4294967294u);
                // A popped address that matches one of this method's labels resumes at that label.
                switch (target)
                {
                    case 0x020a707eu:
                        goto L1;
                    case 0x020a709eu:
                        goto L3;
                    case 0x020a70f0u:
                        goto L13;
                    case 0x020a710au:
                        goto L17;
                    case 0x020a7114u:
                        goto L18;
                    case 0x020a7126u:
                        goto L21;
                    default:
                        {
                            // Unsigned range check: any address from 0x020a7066 to 0x020a712f that
                            // is not a listed label throws JumpError. For example, 0x020a7100
                            // gives 0x9A = 154 < 202 and throws, while 0x020a7064 wraps to a huge
                            // value and goes on to the indirect jump.
                            if ((nextPc & 4294967294u) - 0x020a7066u < 202u)
                                throw JumpError("FUN_020A7064", 0x020a7128u, nextPc);
                            // R14 is saved before IndirectJump runs code at the popped address, so
                            // TailJump gets this method's return register along with tailBits.
                            uint retReg = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, nextPc);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, retReg, tailBits);
                            goto L22;
                        }
                }
            }
        // 4294967263 clears CPSR bit 5. The expression then sets that bit from bit 0 of the return
        // address.
        L22:
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((nextPc & 1u) << 5), 0xFF);
        }
    }
}
