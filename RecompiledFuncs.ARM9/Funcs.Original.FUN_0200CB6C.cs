/*
 * Reserves 24 bytes to save R3-R7 and LR, plus an 88-byte buffer below them, then calls
 * FUN_0200CA38, FUN_0200CA60 and FUN_0200CAF4 in that order. Each call gets the buffer address as
 * R0. The caller's R0-R2 are held in R5, R4 and R6 so each call can be given its share. The two
 * earlier calls run on the same buffer before FUN_0200CAF4 reads its words at +0x10 and +0x14. A
 * pause inside any call resumes at that call's return point and skips the prologue, because the
 * frame is already on the stack.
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
            /// <summary>
            /// Runs FUN_0200CA38, FUN_0200CA60 and FUN_0200CAF4 on an 88-byte stack buffer.
            /// Incoming R1 and R2 go to FUN_0200CA60 unchanged. Incoming R0 reaches FUN_0200CAF4 as
            /// R1.
            /// </summary>
            public static void FUN_0200CB6C(RecompContext ctx)
            {
            Recomp.NoteEntry(0x200cb6cu);
            // The caller's return address with bit 0 cleared. The epilogue compares the popped LR
            // against it to tell a normal return from a jump.
            uint entryAddress = ctx.R14 & ~1u;
            // There are three resumable call sites, and each key is its call's R14 minus the Thumb
            // bit. Resuming lands after that call with R4-R7 and the stack taken from the resumed
            // state.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x200cb7eu)) goto resume_1;
                if (Recomp.TakePendingResume(0x200cb88u)) goto resume_2;
                if (Recomp.TakePendingResume(0x200cb90u)) goto resume_3;
            }
            Cycles += CPUTiming.FetchCycles(0x200cb60u, 9, true);

            Recomp.NoteBlock(ctx, 0x200cb6cu);
            // Pending scheduler events are handled once the cycle count reaches the next event,
            // before anything is pushed.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x200cb6cu);
            }
            {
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
            // 88 bytes matches what FUN_0200CAF4 touches: its last call covers R0 to R0+87. A
            // smaller buffer would reach into the saved registers above it.
            ctx.R13 = ctx.R13 - 88u;
            // R7 keeps the buffer address for the whole body, because each call's R0 is reloaded
            // from it. This depends on the callees leaving R7 unchanged.
            ctx.R7 = ctx.R13;
            // R4-R7 carry values across the calls, because R0-R2 are reused as arguments each
            // time.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            {
                var a = ctx.R7;
                uint b = 0u;
                uint sum = (a + b);
                ctx.N = (int)sum < 0;
                ctx.Z = (sum) == 0;
                ctx.C = sum < a;
                ctx.V = (int)((a ^ sum) & (b ^ sum)) < 0;
                ctx.R0 = sum;
            }
            // FUN_0200CA38 receives only the buffer address. R1 and R2 still hold the caller's
            // values here.
            Cycles += CPUTiming.JumpCycles(0x200ca38u, true);
            ctx.R14 = 0x200cb7fu;
            Recomp.PushActiveCall(0x200cb7eu);
            Funcs.FUN_0200CA38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cb7eu)) return;
            resume_1:;
            Cycles += CPUTiming.FetchCycles(0x200cb60u, 1, true) + CPUTiming.FetchCycles(0x200cb80u, 4, true);
            ctx.R0 = ctx.R7;
            // The caller's R1 and R2 are handed on unchanged, with the buffer as the first
            // argument.
            ctx.R1 = ctx.R4;
            {
                var a = ctx.R6;
                uint b = 0u;
                uint sum = (a + b);
                ctx.N = (int)sum < 0;
                ctx.Z = (sum) == 0;
                ctx.C = sum < a;
                ctx.V = (int)((a ^ sum) & (b ^ sum)) < 0;
                ctx.R2 = sum;
            }
            Cycles += CPUTiming.JumpCycles(0x200ca60u, true);
            ctx.R14 = 0x200cb89u;
            Recomp.PushActiveCall(0x200cb88u);
            Funcs.FUN_0200CA60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cb88u)) return;
            resume_2:;
            Cycles += CPUTiming.FetchCycles(0x200cb80u, 4, true);
            // The caller's R0 arrives in FUN_0200CAF4 as R1. FUN_0200CAF4 later passes it to
            // FUN_01FF9A60 with R2 = 16.
            ctx.R0 = ctx.R7;
            {
                var a = ctx.R5;
                var b = 0u;
                var result = (a + b);
                ctx.N = (int)result < 0;
                ctx.Z = (result) == 0;
                ctx.C = result < a;
                ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                ctx.R1 = result;
            }
            Cycles += CPUTiming.JumpCycles(0x200caf4u, true);
            ctx.R14 = 0x200cb91u;
            Recomp.PushActiveCall(0x200cb90u);
            Funcs.FUN_0200CAF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cb90u)) return;
            resume_3:;
            Cycles += 1u + CPUTiming.FetchCycles(0x200cb80u, 2, true);
            // Must release exactly the 88 bytes taken at entry, or the pop reads the wrong slots.
            ctx.R13 = ctx.R13 + 88u;
            {
                // This pop restores the caller's R3-R7 and reads the saved LR. After it, the stack
                // pointer is back at its entry value, since 88 + 24 bytes have been released.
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
                if ((newPc & ~1u) != entryAddress)
                {
                    // This function has no in-body labels to continue at, so any target inside it
                    // is rejected.
                    if ((newPc & ~1u) >= 0x200cb6eu && (newPc & ~1u) <= 0x200cb93u) throw Recomp.JumpError("FUN_0200CB6C", 0x200cb92u, newPc);
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, newPc);
                    Recomp.TailJump(ctx, lr, entryAddress);
                }
                // Sets the Thumb bit from bit 0 of the popped address. An odd address returns in
                // Thumb state, and an even one in ARM state.
                ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~0x20) | (newPc << 5 & 0x20), 0xFF);
                return;
            }
            }
        }
    }
}
