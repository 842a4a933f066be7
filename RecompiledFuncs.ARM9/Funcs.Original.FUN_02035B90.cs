/*
 * Runs the ARM9 guest routine at 0x02035B90 on the shared context, guest memory and scheduler. It
 * saves R3–R5 and the link, reserves a 16-byte local block and fills it from FUN_020A532C's result
 * and the incoming R0. It passes the block's address to FUN_02032D04 with 0 and to FUN_02032CE4
 * with 1. Those two results, with the word read from 0x0219C0B8, go to FUN_0206F5BC. It returns 0,
 * and labels L0–L3 let a pending resume re-enter right after any call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// 0x02035B90 (Size: 60 bytes)<br />
        /// Calls { 0x0206F5BC, 0x020A532C, 0x02032D04, 0x02032CE4 }
        /// </summary>
        public static void FUN_02035B90(RecompContext ctx) {
            Recomp.NoteEntry(0x02035B90);
            // The entry link with bit 0 cleared; the epilogue compares the popped link against it
            // to tell an ordinary return from a jump elsewhere.
            var savedLink = ctx.R14 & 0xFFFFFFFE;
            // With a resume pending, each call's return point is tried in turn, jumping past the
            // prologue and every earlier call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02035B9A))
                    goto L0;
                if (Recomp.TakePendingResume(0x02035BAC))
                    goto L1;
                if (Recomp.TakePendingResume(0x02035BB6))
                    goto L2;
                if (Recomp.TakePendingResume(0x02035BC2))
                    goto L3;
            }
            // Cycles for the entry block are charged first, so events that fall due run before any
            // guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B80, 5, true);
            Recomp.NoteBlock(ctx, 0x02035B90);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02035B90);
            // R3, R4, R5 and R14 go to SP-16 upward, lowest register lowest, then SP drops 16 more
            // for locals, making a 32-byte frame.
            uint oldSP_70 = ctx.R13;
            uint stackAddr_70 = oldSP_70 - (uint)16;
            Memory.Write32(stackAddr_70 + (uint)0U, ctx.R3);
            Memory.Write32(stackAddr_70 + (uint)4U, ctx.R4);
            Memory.Write32(stackAddr_70 + (uint)8U, ctx.R5);
            Memory.Write32(stackAddr_70 + (uint)12U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr_70, 4, true);
            ctx.R13 = oldSP_70 - (uint)16;
            ctx.R13 = ctx.R13 - 0x00000010U;
            // A flag-setting add of zero copies R0 to R4: C and V always end false, and N and Z
            // follow the value, e.g. 0x80000000 sets N and clears Z.
            uint aluX_70 = ctx.R0;
            uint aluY_70 = (uint)0;
            uint aluR_70 = unchecked(aluX_70 + aluY_70);
            ctx.N = unchecked((int)aluR_70) < 0;
            ctx.Z = aluR_70 == 0;
            ctx.C = aluR_70 < aluX_70;
            ctx.V = unchecked((int)((aluX_70 ^ aluR_70) & (aluY_70 ^ aluR_70))) < 0;
            ctx.R4 = aluR_70;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // Bit 0 set in the link marks a Thumb return; the resume point is the same address
            // with that bit cleared.
            ctx.R14 = 0x02035B9B;
            Recomp.PushActiveCall(0x02035B9A);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // An unwind not resuming here skips everything after, including the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035B9A))
                goto __recomp_end;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035B80, 3, true) + CPUTiming.FetchCycles(0x02035BA0, 6, true);
            // Words 0 and 8 of the block get FUN_020A532C's result, words 4 and 12 the incoming R0
            // held in R4. R5 keeps the block address for the next call.
            ctx.R5 = ctx.R13;
            Memory.Write32(ctx.R13 + (uint)8U, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint aluX_11180 = ctx.R5;
            uint aluY_11180 = (uint)0;
            uint aluR_11180 = unchecked(aluX_11180 + aluY_11180);
            ctx.C = aluR_11180 < aluX_11180;
            ctx.V = unchecked((int)((aluX_11180 ^ aluR_11180) & (aluY_11180 ^ aluR_11180))) < 0;
            ctx.R0 = aluR_11180;
            uint aluR_11184 = (uint)0;
            ctx.N = unchecked((int)aluR_11184) < 0;
            ctx.Z = aluR_11184 == 0;
            ctx.R1 = aluR_11184;
            Memory.Write32(ctx.R13 + (uint)12U, ctx.R4);
            Memory.Write32(ctx.R13 + (uint)4U, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02035BAD;
            Recomp.PushActiveCall(0x02035BAC);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035BAC))
                goto __recomp_end;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035BA0, 5, true);
            // FUN_02032D04's result waits in R4 for the last call.
            ctx.R4 = ctx.R0;
            uint aluX_11188 = ctx.R5;
            uint aluY_11188 = (uint)0;
            uint aluR_11188 = unchecked(aluX_11188 + aluY_11188);
            ctx.C = aluR_11188 < aluX_11188;
            ctx.V = unchecked((int)((aluX_11188 ^ aluR_11188) & (aluY_11188 ^ aluR_11188))) < 0;
            ctx.R0 = aluR_11188;
            uint aluR_11192 = (uint)1;
            ctx.N = unchecked((int)aluR_11192) < 0;
            ctx.Z = aluR_11192 == 0;
            ctx.R1 = aluR_11192;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4, true);
            ctx.R14 = 0x02035BB7;
            Recomp.PushActiveCall(0x02035BB6);
            Funcs.FUN_02032CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035BB6))
                goto __recomp_end;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035BA0, 5, true) + CPUTiming.FetchCycles(0x02035BC0, 1, true);
            // Last call: R0 is the word read from 0x0219C0B8, R1 the FUN_02032D04 result, R2 the
            // FUN_02032CE4 result.
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035BC8);
            ctx.R0 = 0x0219C0B8;
            uint aluX_11196 = ctx.R4;
            uint aluY_11196 = (uint)0;
            uint aluR_11196 = unchecked(aluX_11196 + aluY_11196);
            ctx.N = unchecked((int)aluR_11196) < 0;
            ctx.Z = aluR_11196 == 0;
            ctx.C = aluR_11196 < aluX_11196;
            ctx.V = unchecked((int)((aluX_11196 ^ aluR_11196) & (aluY_11196 ^ aluR_11196))) < 0;
            ctx.R1 = aluR_11196;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F5BC, true);
            ctx.R14 = 0x02035BC3;
            Recomp.PushActiveCall(0x02035BC2);
            Funcs.FUN_0206F5BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035BC2))
                goto __recomp_end;
        L3:
            Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x02035BC0, 3, true);
            // The result of FUN_0206F5BC is dropped; R0 is always 0 on return.
            uint zX_11200 = 0u;
            ctx.N = unchecked((int)zX_11200) < 0;
            ctx.Z = zX_11200 == 0u;
            ctx.R0 = zX_11200;
            // The local block is freed before the pop, so SP ends where it was on entry.
            ctx.R13 = ctx.R13 + 16U;
            uint poppedSP_11200 = ctx.R13;
            uint loadAddr_11200 = poppedSP_11200;
            ctx.R3 = Memory.Read32(loadAddr_11200);
            ctx.R4 = Memory.Read32(loadAddr_11200 + 4U);
            ctx.R5 = Memory.Read32(loadAddr_11200 + 8U);
            uint poppedLink_11200 = Memory.Read32(loadAddr_11200 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddr_11200, 4, false);
            ctx.R13 = poppedSP_11200 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(poppedLink_11200, (poppedLink_11200 & 1) != 0);
            // A target from 0x02035B92 to 0x02035BCB, inside this 60-byte routine, throws.
            // Unsigned wrap sends lower addresses past the test, e.g. 0x02035B80 gives 0xFFFFFFEE.
            // Other targets run through IndirectJump, then TailJump.
            if ((poppedLink_11200 & ~1u) != savedLink) {
                if ((poppedLink_11200 & ~1u) - 0x02035B92u < 0x3A) throw Recomp.JumpError("FUN_02035B90", 0x02035BC6, poppedLink_11200);
                uint returnLink_11200 = ctx.R14;
                Recomp.IndirectJump(ctx, poppedLink_11200);
                Recomp.TailJump(ctx, returnLink_11200, savedLink);
            }
            // Copy bit 0 of the popped link into the CPSR T bit (bit 5) so the caller continues in the
            // matching instruction state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedLink_11200 & 1) << 5, 255);
        __recomp_end: ;
        }
    }
}
