/*
 * Finishes a computation on a context whose pointer arrives in R0, running as ARM9 Thumb code
 * against the shared register context, memory and cycle scheduler. It turns the 64-bit count at
 * offsets 0x10 and 0x14 into that value shifted left by three, then hands the context to
 * FUN_0200CA60. It then passes the rest of the 64-byte buffer at offset 24 to FUN_01FF98E8 with
 * zero, calling FUN_0200C700 one extra time when fewer than eight bytes are free. The shifted
 * count is stored at offsets 80 and 84 before a final FUN_0200C700 call, and FUN_01FF9A60 and
 * FUN_01FF98E8 end the sequence. Any call can unwind, and a later run re-enters through the resume
 * labels.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0200CAF4(RecompContext ctx)
            {
            Recomp.NoteEntry(0x200caf4u);
            // This is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped PC against it to choose between a plain return and an indirect
            // jump.
            uint entryAddress = ctx.R14 & ~1u;
            // When an earlier run unwound out of one of the calls below, the pending resume
            // address names that call's return point, and control jumps straight past it instead
            // of repeating the prologue and the earlier calls.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x200cb0eu)) goto resume_1;
                if (Recomp.TakePendingResume(0x200cb2cu)) goto resume_2;
                if (Recomp.TakePendingResume(0x200cb32u)) goto resume_3;
                if (Recomp.TakePendingResume(0x200cb34u)) goto resume_4;
                if (Recomp.TakePendingResume(0x200cb46u)) goto resume_5;
                if (Recomp.TakePendingResume(0x200cb50u)) goto resume_6;
                if (Recomp.TakePendingResume(0x200cb5au)) goto resume_7;
                if (Recomp.TakePendingResume(0x200cb64u)) goto resume_8;
            }
            Cycles += CPUTiming.FetchCycles(0x200cae0u, 6, true);
            Cycles += CPUTiming.FetchCycles(0x200cb00u, 7, true);

            Recomp.NoteBlock(ctx, 0x200caf4u);
            // Lets the scheduler run due events before the block's work once the cycle counter
            // reaches the next event.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x200caf4u);
            }
            {
                // Pushes R3–R7 and LR as one 24-byte frame, with the lowest register at the lowest
                // address, and lowers SP to match.
                var r13 = ctx.R13;
                var r13_1 = r13 - 24u;
                Write32(r13_1, ctx.R3);
                Write32((r13_1 + 4u), ctx.R4);
                Write32((r13_1 + 8u), ctx.R5);
                Write32((r13_1 + 12u), ctx.R6);
                Write32((r13_1 + 16u), ctx.R7);
                Write32((r13_1 + 20u), ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(r13_1, 6, true);
                ctx.R13 = r13 - 24u;
            }

            {
                // R5 keeps the context pointer from R0 for the whole function; R0 itself is left
                // unchanged as the first argument of FUN_0200CA60.
                uint a = ctx.R0;
                uint b = 0u;
                uint sum = (a + b);
                ctx.V = (int)((a ^ sum) & (b ^ sum)) < 0;
                ctx.R5 = sum;
            }
            ctx.R2 = Word(ctx.R5 + 0x10u);
            ctx.R3 = Word(ctx.R5 + 0x14u);
            // Overwrites the saved R3 slot with the caller's R1 so that R1 survives the calls; it
            // is read back before FUN_01FF9A60, and the epilogue pops it into R3.
            Write32(ctx.R13, ctx.R1);
            // R7:R6 becomes the 64-bit value R3:R2 shifted left by three, with the top three bits
            // of R2 moving into the bottom of R6. Example: R2=0x20000001 and R3=0 give R1=1, R6=1
            // and R7=8.
            ctx.R1 = (uint)ctx.R2 >> 29;
            ctx.R6 = ctx.R3 << 3;
            ctx.R6 = ((uint)ctx.R6 | (byte)ctx.R1);
            {
                var a = ctx.R2;
                uint shift = (0x3 & 0xFF);
                ctx.C = (shift == 0 ? (ctx.CPSR & 0x20000000) != 0u : (((uint)a >> (int)(32 - shift)) & 1u) != 0u);
                ctx.R7 = a <<= (int)(shift);
            }
            Cycles += CPUTiming.ReadWordCycles(0x200cb68u);
            // FUN_0200CA60 gets R0 as the context, R1 as this constant address and R2 = 1.
            ctx.R1 = 0x020f9f18u;
            {
                var val = (uint)1u;
                ctx.N = (int)(val) < 0;
                ctx.Z = (val) == 0;
                ctx.R2 = val;
            }
            Cycles += CPUTiming.JumpCycles(0x200ca60u, true);
            // Bit 0 set in the return address marks a Thumb return, and PushActiveCall records
            // this call site so an unwind can come back to resume_1.
            ctx.R14 = 0x200cb0fu;
            Recomp.PushActiveCall(0x200cb0eu);
            Funcs.FUN_0200CA60(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this site is not the resume target, the whole
            // function returns at once, leaving the frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cb0eu)) return;
            resume_1:;
            Cycles += CPUTiming.FetchCycles(0x200cb00u, 9, true);
            // Offset 0x10 is reloaded because the call may have changed it. R4 takes its low six
            // bits as the fill position in the 64-byte buffer, and R2 = 64 − R4 is the space left.
            // Example: low bits 10 give R4=10 and R2=54.
            ctx.R2 = Word(ctx.R5 + 0x10u);
            ctx.R0 = 0x0000003fu;
            ctx.R4 = ctx.R2;
            ctx.R4 = ctx.R4 & ctx.R0;
            ctx.R0 = 0x00000040u;
            {
                var a = ctx.R0;
                var b = ctx.R4;
                var result = unchecked(a - b);
                ctx.R2 = result;
            }
            ctx.R1 = 0u;
            {
                uint a = ctx.R2;
                uint b = 0x8u;
                // Eight or more free bytes leave room for the count in this buffer, so only the
                // padding from R4 up to offset 56 remains (resume_4).
                ctx.C = (a >= b);
            }
            if (ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(0x200cb34u, true);
                goto resume_4;
            }
            Cycles += CPUTiming.FetchCycles(0x200cb20u, 6, true);
            // With fewer than eight bytes free, R5+24+R4, R1 = 0 and R2 go to FUN_01FF98E8, then
            // FUN_0200C700 runs and work restarts on an empty buffer. Example: R4=60 passes 4
            // bytes here.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 24u;
            ctx.R0 = ctx.R0 + ctx.R4;
            {
                // R4 = R1 + 0 sets R4 to zero, so the second pass starts at the beginning of the
                // buffer.
                uint a = ctx.R1;
                var b = 0;
                uint result = unchecked(a + (uint)b);
                ctx.N = (int)result < 0;
                ctx.Z = (result) == 0;
                ctx.C = result < a;
                ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                ctx.R4 = result;
            }
            Cycles += 2u;
            ctx.R14 = 0x200cb2du;
            Recomp.PushActiveCall(0x200cb2cu);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cb2cu)) return;
            resume_2:;
            Cycles += CPUTiming.FetchCycles(0x200cb20u, 3, true);
            {
                var a = ctx.R5;
                uint b = 0u;
                uint result = (a + b);
                ctx.N = (int)result < 0;
                ctx.Z = (result) == 0;
                ctx.C = result < a;
                ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                ctx.R0 = result;
            }
            Cycles += CPUTiming.JumpCycles(0x200c700u, true);
            ctx.R14 = 0x200cb33u;
            Recomp.PushActiveCall(0x200cb32u);
            Funcs.FUN_0200C700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cb32u)) return;
            resume_3:;
            Cycles += CPUTiming.FetchCycles(0x200cb20u, 1, true);
            // After the extra FUN_0200C700 call, the whole 64-byte buffer counts as free.
            ctx.R2 = 0x00000040u;
            resume_4:;
            Cycles += CPUTiming.FetchCycles(0x200cb20u, 2, true);
            {
                uint a = ctx.R2;
                uint b = 0x8u;
                uint result = unchecked(a - b);
                ctx.Z = (result) == 0;
                ctx.C = (a >= b);
            }
            // Only when more than eight bytes are free are R2 − 8 bytes from R5+24+R4 passed to
            // FUN_01FF98E8; exactly eight (R4=56) skips the call. Example: R4=10 and R2=54 pass 46
            // bytes, ending at offset 56.
            if (!ctx.C || ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x200cb46u, true);
                goto resume_5;
            }
            Cycles += CPUTiming.FetchCycles(0x200cb20u, 4, true) + CPUTiming.FetchCycles(0x200cb40u, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 24u;
            ctx.R0 = ctx.R0 + ctx.R4;
            ctx.R1 = 0x00000000u;
            {
                var a = ctx.R2;
                var b = 0x8u;
                var n = unchecked(a - b);
                ctx.N = (int)n < 0;
                ctx.Z = (n) == 0;
                ctx.C = (a >= b);
                ctx.V = (int)((a ^ b) & (a ^ n)) < 0;
                ctx.R2 = n;
            }
            Cycles += 2u;
            ctx.R14 = 0x200cb47u;
            Recomp.PushActiveCall(0x200cb46u);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cb46u)) return;
            resume_5:;
            Cycles += CPUTiming.FetchCycles(0x200cb40u, 5, true);
            {
                var a = ctx.R5;
                var b = 0u;
                var result = (a + b);
                ctx.N = (int)result < 0;
                ctx.Z = (result) == 0;
                ctx.C = result < a;
                ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                ctx.R0 = result;
            }
            // Stores the shifted count in the last eight bytes of the buffer (24 + 56 = 80), low
            // word at 80 and high word at 84, before FUN_0200C700 runs on the context.
            Write32(ctx.R5 + 80u, ctx.R7);
            Write32(ctx.R5 + 84u, ctx.R6);
            Cycles += CPUTiming.JumpCycles(0x200c700u, true);
            ctx.R14 = 0x200cb51u;
            Recomp.PushActiveCall(0x200cb50u);
            Funcs.FUN_0200C700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cb50u)) return;
            resume_6:;
            Cycles += CPUTiming.FetchCycles(0x200cb40u, 5, true);
            // R1 comes back from the stack slot written at entry, so FUN_01FF9A60 gets the context
            // in R0, the caller's R1 and 16 in R2.
            ctx.R1 = Word(ctx.R13);
            {
                var a = ctx.R5;
                uint b = 0u;
                var result = (a + b);
                ctx.C = result < a;
                ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                ctx.R0 = result;
            }
            {
                var val = (uint)16u;
                ctx.N = (int)(val) < 0;
                ctx.Z = (val) == 0;
                ctx.R2 = val;
            }
            Cycles += 2u;
            ctx.R14 = 0x200cb5bu;
            Recomp.PushActiveCall(0x200cb5au);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cb5au)) return;
            resume_7:;
            Cycles += CPUTiming.FetchCycles(0x200cb40u, 3, true) + CPUTiming.FetchCycles(0x200cb60u, 2, true);
            {
                var a = ctx.R5;
                uint b = 0u;
                var result = (a + b);
                ctx.C = result < a;
                ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                ctx.R0 = result;
            }
            // As the last call, FUN_01FF98E8 receives the context, zero and 88.
            ctx.R1 = 0x00000000u;
            {
                var val = (uint)88u;
                ctx.N = (int)(val) < 0;
                ctx.Z = (val) == 0;
                ctx.R2 = val;
            }
            Cycles += 2u;
            ctx.R14 = 0x200cb65u;
            Recomp.PushActiveCall(0x200cb64u);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cb64u)) return;
            resume_8:;
            Cycles += 1u + CPUTiming.FetchCycles(0x200cb60u, 1, true);
            {
                // Pops R3–R7 and the return PC from the 24-byte frame in the order they were
                // pushed.
                var sp = ctx.R13;
                var taddr = (uint)sp;
                ctx.R3 = Read32(taddr);
                ctx.R4 = Read32(taddr + 4);
                ctx.R5 = Read32(taddr + 8);
                ctx.R6 = Read32(taddr + 12);
                ctx.R7 = Read32(taddr + 16);
                var newPc = Read32(taddr + 20);
                Cycles -= CPUTiming.SequentialSaving(taddr, 6, false);
                ctx.R13 = sp + 24;
                Cycles += CPUTiming.JumpCycles(newPc, (newPc & 1) != 0);
                // A popped PC that is not the caller's return address can be one of this
                // function's resume points, reached by goto, or an unlabeled address inside the
                // function, which throws. Any other address is outside code, run by IndirectJump
                // followed by TailJump with the saved LR.
                if ((newPc & ~1u) != entryAddress)
                {
                    switch (newPc & ~1u)
                    {
                        case 0x200cb34u: goto resume_4;
                        case 0x200cb46u: goto resume_5;
                    }
                    if ((newPc & ~1u) >= 0x200caf6u && (newPc & ~1u) <= 0x200cb6bu) throw Recomp.JumpError("FUN_0200CAF4", 0x200cb64u, newPc);
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, newPc);
                    Recomp.TailJump(ctx, lr, entryAddress);
                }
                // Bit 0 of the popped PC, shifted up to bit 5, sets the CPSR Thumb bit for the
                // return.
                ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~0x20) | (newPc << 5 & 0x20), 0xFF);
                return;
            }
            }
        }
    }
}
